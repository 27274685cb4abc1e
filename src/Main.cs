/*
 * Hosts one print screen at a time inside the tab control below the menu. Every handler follows
 * the same order: clear all existing pages, create a page titled with the site name, embed a new
 * frmPrintout that fills it, add and select the page, then show the form. The site is carried only
 * as the page and form Text, and the page Name is the same in every handler.
 */
using System;
using System.Windows.Forms;

namespace 生成二维码
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }
        #region tabcontrol 删除对应的tabpage
        /// <summary>
        /// Removes from the end so the remaining indices stay valid while the collection shrinks.
        /// Only one screen is shown at a time. Disposing a page also disposes the screen it holds.
        /// </summary>
        private void TabPageRemove()
        {
            for (int i = tc_From.TabCount - 1; i >= 0; i--)
            {
                TabPage tb = this.tc_From.TabPages[i];
                this.tc_From.TabPages.RemoveAt(i);
                tb.Dispose();
            }
        }

        #endregion
        private void btn_DGT_Click(object sender, EventArgs e)
        {
            // Clearing first means any state in the previous screen is lost when another site is
            // opened.
            TabPageRemove();
            //实现tabpage和子窗体的绑定代码
            TabPage tb = new TabPage();
            tb.Name = "bomo";
            tb.Text = "velrarix";
            frmPrintout frmzh = new frmPrintout { Text = tb.Text };
            // A Form must be non-top-level before it can be added to another control's Controls
            // collection; adding a top-level form throws ArgumentException.
            frmzh.TopLevel = false;
            frmzh.Dock = DockStyle.Fill;
            tb.Controls.Add(frmzh);
            this.tc_From.TabPages.Add(tb);
            this.tc_From.SelectedTab = tb;
            // Embedded forms start hidden, so Show is needed after the page is in place.
            frmzh.Show();
        }

        private void btn_HEF_Click(object sender, EventArgs e)
        {
            // Same steps as btn_DGT_Click, with the site text 合肥.
            TabPageRemove();

            TabPage tb = new TabPage();
            tb.Name = "bomo";
            tb.Text = "合肥";
            // The Text given to frmPrintout is the only per-site input it receives here.
            frmPrintout frmzh = new frmPrintout { Text = tb.Text };
            frmzh.TopLevel = false;
            frmzh.Dock = DockStyle.Fill;
            tb.Controls.Add(frmzh);
            this.tc_From.TabPages.Add(tb);
            this.tc_From.SelectedTab = tb;
            frmzh.Show();
        }

        /// <summary>
        /// Opens frmPrintout as velrarix for the menu entry.
        /// </summary>
        private void 入库前打印标签ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The page and form text match btn_DGT_Click, so both entry points open the same
            // velrarix screen.
            TabPageRemove();

            TabPage tb = new TabPage();
            tb.Name = "bomo";
            tb.Text = "velrarix";
            frmPrintout frmzh = new frmPrintout { Text = tb.Text };
            frmzh.TopLevel = false;
            frmzh.Dock = DockStyle.Fill;
            tb.Controls.Add(frmzh);
            this.tc_From.TabPages.Add(tb);
            this.tc_From.SelectedTab = tb;
            frmzh.Show();
        }

        /// <summary>
        /// Opens frmPrintout as 合肥 for the menu entry.
        /// </summary>
        private void 入库前打印标签ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Identical to btn_HEF_Click.
            TabPageRemove();

            TabPage tb = new TabPage();
            tb.Name = "bomo";
            tb.Text = "合肥";
            frmPrintout frmzh = new frmPrintout { Text = tb.Text };
            frmzh.TopLevel = false;
            frmzh.Dock = DockStyle.Fill;
            tb.Controls.Add(frmzh);
            this.tc_From.TabPages.Add(tb);
            this.tc_From.SelectedTab = tb;
            frmzh.Show();
        }

        /// <summary>
        /// Opens frmPrintout as 张家港. The 自动生成 entry opens the same screen.
        /// </summary>
        private void 天合标签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabPageRemove();

            TabPage tb = new TabPage();
            tb.Name = "bomo";
            tb.Text = "张家港";
            frmPrintout frmzh = new frmPrintout { Text = tb.Text };
            frmzh.TopLevel = false;
            frmzh.Dock = DockStyle.Fill;
            tb.Controls.Add(frmzh);
            this.tc_From.TabPages.Add(tb);
            this.tc_From.SelectedTab = tb;
            frmzh.Show();
        }

        private void 自动生成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same page and form text as 天合标签ToolStripMenuItem_Click.
            TabPageRemove();

            TabPage tb = new TabPage();
            tb.Name = "bomo";
            tb.Text = "张家港";
            frmPrintout frmzh = new frmPrintout { Text = tb.Text };
            frmzh.TopLevel = false;
            frmzh.Dock = DockStyle.Fill;
            tb.Controls.Add(frmzh);
            this.tc_From.TabPages.Add(tb);
            this.tc_From.SelectedTab = tb;
            frmzh.Show();
        }
    }
}
