/*
 * Builds the main window: it reads the configuration at load, sets the database connection, and
 * turns each file name found under the template folder into a node of the left-hand tree. Clicking
 * a tree node drives everything else. The node's Tag picks a screen, which is hosted as a
 * borderless child form inside a page of the tab control. TabPageShou reuses an open page whose
 * Text equals the tag, or creates one. Unlisted tags clear every page first and then open a
 * generic print screen. The buttons close pages or open modal dialogs, and closing this form ends
 * the whole application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace 生成二维码
{
    public partial class FrmMain : Form
    {

        public FrmMain()
        {
            InitializeComponent();
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // ApplicationBase is the folder the program runs from. Both the data source path and
            // the template folder are built by appending to it.
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            Pivots.ConfigurationManager.Instance.LoadConfig();
            // The datasource node holds a path relative to the program folder. SelectSingleNode
            // returns null when a node is absent, so a missing datasource, password or version
            // element makes these lines throw.
            string sourec = path + Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//datasource").InnerText;
            string password = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//password").InnerText;
            // Convert.ToInt32 throws a FormatException if the version text is not an integer.
            int version = Convert.ToInt32(Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//version").InnerText);
            Pivots.ConfigurationManager.Instance.LoadConfig();
            // The connection string is set here, before the tree and any screen that might query
            // the database exist.
            SQLiteHelper.SetConnectionString(sourec, password, version);
            // Plain concatenation: the template folder name is appended directly to the program
            // base path.
            path = path + "ExeclTemplate";
            List<string> list = new List<string>();
            // If the folder does not exist, the list stays empty and the tree is built with no
            // nodes.
            if (Directory.Exists(path))
            {
                //获取目录及子目录文件
                string[] files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
                // Every file counts, whatever its extension or subfolder. Two files with the same
                // trimmed name give two identical top-level nodes.
                foreach (string f in files)
                {
                    //去除扩展名并添加到List<string>中
                    string fileNameWOExt = Path.GetFileNameWithoutExtension(f);
                    // Only a '$' in the second character counts as a prefix marker. The part after
                    // the first '$' is kept, so "1$Ixlarix" becomes "Ixlarix", while "AB$X"
                    // stays unchanged. With a second '$', only the text between the first and
                    // second is kept.
                    fileNameWOExt = fileNameWOExt.IndexOf('$') == 1 ? fileNameWOExt.Split('$')[1] : fileNameWOExt;
                    list.Add(fileNameWOExt);
                }
            }
            // Three names get hand-built node sets whose child Tags match cases in
            // TreeView1_NodeMouseClick. Any other name gets one child whose Tag is the name
            // itself, which falls to the generic print screen.
            foreach (string item in list)
            {
                //写死
                if (item == "张家口吉利")
                {
                    // The window caption becomes the Role value. If both role-reading names are
                    // present, the later one in the list sets the final caption.
                    string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role");
                    Text = role;
                    if (role == "供应商")
                    {
                        // The registration button is hidden in the designer and shown only when
                        // the role matches this fixed value.
                        btn_UpRegister.Visible = true;
                    }
                    // The top-level node has no Tag, so clicking it does nothing beyond expanding
                    // or collapsing.
                    TreeNode treeNode1 = new TreeNode();
                    treeNode1.Text = item;

                    TreeNode treeNode111 = new TreeNode();
                    treeNode111.Text = "打印迈睿达标签";
                    treeNode111.Tag = "打印迈睿达标签";

                    TreeNode treeNode112 = new TreeNode();
                    treeNode112.Text = "打印吉利标签";
                    treeNode112.Tag = "打印吉利标签";

                    TreeNode treeNode12 = new TreeNode();
                    treeNode12.Text = "查询";
                    // The query child's Tag is the name plus a suffix. This keeps it distinct from
                    // the print children and lets it match its own switch case.
                    treeNode12.Tag = item + "查询";
                    treeNode1.Nodes.Add(treeNode111);
                    treeNode1.Nodes.Add(treeNode112);
                    treeNode1.Nodes.Add(treeNode12);
                    treeView1.Nodes.Add(treeNode1);
                }
                else if (item == "宁波英瑞杰")
                {
                    string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role");
                    Text = role;
                    if (role == "供应商")
                    {
                        btn_UpRegister.Visible = true;
                    }
                    TreeNode treeNode1 = new TreeNode();
                    treeNode1.Text = item;

                    TreeNode treeNode111 = new TreeNode();
                    treeNode111.Text = "打印标签";
                    // Here the print child's Tag is just the item name, so the name itself must
                    // appear as a case in both switches.
                    treeNode111.Tag = item;

                    TreeNode treeNode12 = new TreeNode();
                    treeNode12.Text = "查询";
                    treeNode12.Tag = item + "查询";
                    treeNode1.Nodes.Add(treeNode111);
                    treeNode1.Nodes.Add(treeNode12);
                    treeView1.Nodes.Add(treeNode1);
                }
                else if(item == "Ixlarix")
                {
                    TreeNode treeNode1 = new TreeNode();
                    treeNode1.Text = item;

                    TreeNode treeNode111 = new TreeNode();
                    treeNode111.Text = "Print Label";
                    treeNode111.Tag = item;

                    TreeNode treeNode12 = new TreeNode();
                    treeNode12.Text = "LabelInfo";
                    // Same pattern as above: the name plus a suffix gives the second screen its
                    // own tag.
                    treeNode12.Tag = item + "LabelInfo";
                    treeNode1.Nodes.Add(treeNode111);
                    treeNode1.Nodes.Add(treeNode12);
                    treeView1.Nodes.Add(treeNode1);
                }
                else
                {
                    TreeNode treeNode1 = new TreeNode();
                    treeNode1.Text = item;

                    TreeNode treeNode111 = new TreeNode();
                    treeNode111.Text = "打印标签";
                    // In the fallback branch the Tag equals the name. Unless that name is one of
                    // the listed cases, a click opens frmPrintout.
                    treeNode111.Tag = item;

                    treeNode1.Nodes.Add(treeNode111);
                    treeView1.Nodes.Add(treeNode1);
                }
            }
            // The click handler is attached only after the tree is fully built.
            treeView1.NodeMouseClick += TreeView1_NodeMouseClick;
            // Runs last, after the connection and the tree are in place.
            UpdateConfiguration();
        }

        private void UpdateConfiguration()
        {
            // ReadValueByKey's result is lowered before comparing, so any letter case of the fixed
            // value matches. A null result would throw on ToLower.
            var password = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password");
            if (password.ToLower() == "default_password_placeholder")
            {
                // The stored value is replaced with the output of AESEncrypt and written back. On
                // later starts the stored value no longer matches, so this branch is skipped.
                password = password.AESEncrypt();
                ConfigManager.UpdateOrCreateAppSetting(ConfigurationFile.AppConfig, "Password", password);
            }
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Clearing the selection when the window first appears means no node is shown
            // highlighted until the user clicks one.
            treeView1.SelectedNode = null;
        }

        private void TreeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Nodes without a Tag, such as the top-level ones, are ignored.
            if (e.Node.Tag != null && e.Node.Tag.ToString() != "")
            {
                var tag = e.Node.Tag.ToString();
                // Each listed tag goes to TabPageShou, which reuses or creates a dedicated page
                // and keeps the other pages open.
                switch (tag)
                {
                    case "张家港客户箱标签":
                        TabPageShou(tag);
                        return;
                    case "张家港采购货运单":
                        TabPageShou(tag);
                        return;
                    case "打印迈睿达标签":
                        TabPageShou(tag);
                        return;
                    case "打印吉利标签":
                        TabPageShou(tag);
                        return;
                    case "张家口吉利查询":
                        TabPageShou(tag);
                        return;
                    case "宁波英瑞杰":
                        TabPageShou(tag);
                        return;
                    case "宁波英瑞杰查询":
                        TabPageShou(tag);
                        return;
                    case "Ixlarix":
                        TabPageShou(tag);
                        return;
                    case "IxlarixLabelInfo":
                        TabPageShou(tag);
                        return;
                    default:
                        break;
                }
                // Unlisted tags close and dispose every open page first. For example, a template
                // file named Foo gives a node tagged Foo. Clicking it clears all tabs and opens
                // one page titled Foo holding frmPrintout. Clicking it again clears and rebuilds
                // that page rather than reusing it.
                TabPageRemove();
                TabPage tabPage = new TabPage();
                tabPage.Name = "bomo";
                tabPage.Text = tag;

                // frmPrintout receives the tag only through its Text.
                frmPrintout _frmPrintout = new frmPrintout();
                _frmPrintout.Text = tag;
                // A form must have TopLevel false before it can be added to another control's
                // Controls collection. Otherwise Add throws.
                _frmPrintout.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                _frmPrintout.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                tabPage.Controls.Add(_frmPrintout);
                tc_From.TabPages.Add(tabPage);
                tc_From.SelectedTab = tabPage;
                // An embedded form stays invisible until Show is called, so this comes after it is
                // placed and selected.
                _frmPrintout.Show();
            }
        }
        /// <summary>
        /// 如果已经打开了页面（选项卡）就跳到那一页（选项卡）
        /// </summary>
        private void TabPageShou(string tag)
        {
            // Lookup is by the page's Text, which is always set to the tag below. Changing either
            // side breaks reuse. The Name is the same for every page, so it cannot identify one.
            bool flag = true;
            for (int i = 0; i < tc_From.TabCount; i++)
            {
                if (tc_From.TabPages[i].Text == tag)
                {
                    flag = false;
                    tc_From.SelectedTab = tc_From.TabPages[i];//跳转
                    // Only the first page with a matching Text is used.
                    break;
                }
            }
            if (flag)
            {
                TabPage tabPage = new TabPage();
                tabPage.Name = "bomo";
                tabPage.Text = tag;

                // A tag with no case here leaves tabPage created but never added, so nothing
                // appears.
                switch (tag)
                {
                    case "张家港客户箱标签":
                        #region
                        frmTxtZJGXBQ _frmTxtZJGXBQ = new frmTxtZJGXBQ();
                        _frmTxtZJGXBQ.Text = tag;
                        _frmTxtZJGXBQ.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _frmTxtZJGXBQ.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_frmTxtZJGXBQ);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _frmTxtZJGXBQ.Show();
                        #endregion
                        break;
                    case "张家港采购货运单":
                        #region
                        frmTxtZJGCGHYD _frmTxtZJGCGHYD = new frmTxtZJGCGHYD();
                        _frmTxtZJGCGHYD.Text = tag;
                        _frmTxtZJGCGHYD.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _frmTxtZJGCGHYD.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_frmTxtZJGCGHYD);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _frmTxtZJGCGHYD.Show();
                        #endregion
                        break;
                    case "打印迈睿达标签":
                        #region
                        FrmCALNETIA _FrmCALNETIA = new FrmCALNETIA();
                        _FrmCALNETIA.Text = tag;
                        _FrmCALNETIA.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _FrmCALNETIA.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_FrmCALNETIA);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _FrmCALNETIA.Show();
                        #endregion
                        break;
                    case "打印吉利标签":
                        #region
                        FrmPrintDALTETECLabel _frmPrint = new FrmPrintDALTETECLabel();
                        _frmPrint.Text = tag;
                        _frmPrint.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _frmPrint.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_frmPrint);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _frmPrint.Show();
                        #endregion
                        break;
                    case "张家口吉利查询":
                        #region
                        FrmSelCALNETIA _FrmSelCALNETIA = new FrmSelCALNETIA();
                        _FrmSelCALNETIA.Text = tag;
                        _FrmSelCALNETIA.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _FrmSelCALNETIA.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_FrmSelCALNETIA);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _FrmSelCALNETIA.Show();
                        #endregion
                        break;
                    case "宁波英瑞杰":
                        #region
                        FrmNGBJalnolia _frmMCT = new FrmNGBJalnolia();
                        _frmMCT.Text = tag;
                        _frmMCT.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _frmMCT.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_frmMCT);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _frmMCT.Show();
                        #endregion
                        break;
                    case "宁波英瑞杰查询":
                        #region
                        // The same screen type serves both query tags; only the Text set from the
                        // tag differs.
                        FrmSelCALNETIA _FrmSelNGBINERGY = new FrmSelCALNETIA();
                        _FrmSelNGBINERGY.Text = tag;
                        _FrmSelNGBINERGY.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _FrmSelNGBINERGY.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_FrmSelNGBINERGY);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _FrmSelNGBINERGY.Show();
                        #endregion
                        break;
                    case "Ixlarix":
                        #region
                        FrmIxlarix _FrmIxlarix = new FrmIxlarix();
                        _FrmIxlarix.Text = tag;
                        _FrmIxlarix.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _FrmIxlarix.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_FrmIxlarix);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _FrmIxlarix.Show();
                        #endregion
                        break;
                    case "IxlarixLabelInfo":
                        #region
                        FrmSelLabelInfo_English _FrmSelLabelInfo = new FrmSelLabelInfo_English();
                        _FrmSelLabelInfo.Text = tag;
                        _FrmSelLabelInfo.TopLevel = false;//设置窗口是否为顶级窗口。一个窗口只能包含另外一个顶级窗口。
                        _FrmSelLabelInfo.Dock = DockStyle.Fill;//这个子窗口填充整个主窗口
                        tabPage.Controls.Add(_FrmSelLabelInfo);
                        tc_From.TabPages.Add(tabPage);
                        tc_From.SelectedTab = tabPage;
                        _FrmSelLabelInfo.Show();
                        #endregion
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 删除所有页面（选项卡）
        /// </summary>
        private void TabPageRemove()
        {
            // Removing from the end keeps the remaining indices valid while the collection
            // shrinks. Disposing a page also disposes the screen it holds.
            for (int i = tc_From.TabCount - 1; i >= 0; i--)
            {
                // The page reference is read before RemoveAt so it can still be disposed
                // afterwards.
                TabPage tabPage = tc_From.TabPages[i];
                tc_From.TabPages.RemoveAt(i);
                tabPage.Dispose();
            }
        }

        private void btn_Current_Click(object sender, EventArgs e)
        {
            // With no pages, SelectedTab would be null, so the method returns early.
            if (tc_From.TabCount == 0)
            {
                return;
            }
            TabPage tabPage = tc_From.SelectedTab;
            // Only the selected page is removed. The control then selects another page, if any are
            // left.
            tc_From.TabPages.Remove(tabPage);
            tabPage.Dispose();
        }

        private void btn_All_Click(object sender, EventArgs e)
        {
            // Shares the removal loop used before a generic print screen opens.
            TabPageRemove();
        }

        private void btn_About_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this window until the About dialog is closed.
            new About().ShowDialog();
        }

        private void btn_UpRegister_Click(object sender, EventArgs e)
        {
            // Modal dialog opened with the upregister argument. Its button is visible only for the
            // matching role.
            new FrmRole("upregister").ShowDialog();
        }

        /// <summary>
        /// Closing this window by any means ends the application. Application.Exit raises
        /// FormClosing again with ApplicationExitCall as the reason, and the check below stops that
        /// second call from recursing.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //放弃保存退出，结束进程
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        private void btn_SettingAgency_Click(object sender, EventArgs e)
        {
            // Modal, like the other dialog buttons: the main window waits until it closes.
            new FrmSettingAgency().ShowDialog();
        }
    }
}
