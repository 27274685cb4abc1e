/*
 * Tests a start on a registered machine. The start form is the main window, titled with the role.
 * The App.config Password holds the AES-encrypted form of the expected value, and the tree holds
 * every site entry. Clicking the same node twice opens one tab, and a second node adds a tab and
 * selects it. Closing the current tab removes only that one, and closing all leaves none. Closing
 * the main window ends with it disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class StartTests
    {
        [Fact]
        public void RegisteredMachineOpensMainWindowWithTreeTabsAndEncryptedPassword()
        {
            Reset();
            using (FrmMain main = Assert.IsType<FrmMain>(Program.CreateStartForm()))
            {
                main.Show();
                // The title is the role that Reset wrote to Role.txt.
                Assert.Equal("供应商", main.Text);
                Assert.Equal("default_password_placeholder".AESEncrypt(),
                    ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password"));
                TreeView tree = Field<TreeView>(main, "treeView1");
                string[] entries = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // This is a subset check, so the tree may hold more entries than these.
                Assert.Subset(entries.ToHashSet(), new[] { "张家口吉利", "宁波英瑞杰", "Ixlarix", "velrarix", "合肥", "张家港", "张家港客户箱标签", "张家港采购货运单" }.ToHashSet());

                TabControl tabs = Field<TabControl>(main, "tc_From");
                TreeNode ixlarix = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Ixlarix");
                ClickNode(main, ixlarix.Nodes[0]);
                // A second click on an open node adds no tab.
                ClickNode(main, ixlarix.Nodes[0]);
                // The tab is titled with the entry, not with the child node clicked.
                Assert.Equal(new[] { "Ixlarix" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                ClickNode(main, ixlarix.Nodes[1]);
                Assert.Equal(2, tabs.TabCount);
                // The new tab becomes the selected one, so the close-current button below acts on
                // it.
                Assert.Same(tabs.TabPages[1], tabs.SelectedTab);
                Call(main, "btn_Current_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Ixlarix" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                ClickNode(main, ixlarix.Nodes[1]);
                // The second node is reopened first so that close-all has more than one tab to
                // remove.
                Call(main, "btn_All_Click", null, EventArgs.Empty);
                Assert.Equal(0, tabs.TabCount);

                // Closing the main window ends the program through Application.Exit, whose quit
                // message DoEvents takes here so that later tests' dialogs still run.
                main.Close();
                Application.DoEvents();
                Assert.True(main.IsDisposed);
            }
        }
    }
}
