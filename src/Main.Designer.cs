namespace 生成二维码
{
    partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.格特拉克ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库前打印标签ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.合肥ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库前打印标签ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.张家港ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库前打印标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自动生成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.天合标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tc_From = new System.Windows.Forms.TabControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tc_From, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.876543F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.12346F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(905, 567);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(899, 49);
            this.panel1.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.格特拉克ToolStripMenuItem,
            this.合肥ToolStripMenuItem,
            this.张家港ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(899, 25);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 格特拉克ToolStripMenuItem
            // 
            this.格特拉克ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.入库前打印标签ToolStripMenuItem2});
            this.格特拉克ToolStripMenuItem.Name = "格特拉克ToolStripMenuItem";
            this.格特拉克ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.格特拉克ToolStripMenuItem.Text = "velrarix";
            // 
            // 入库前打印标签ToolStripMenuItem2
            // 
            this.入库前打印标签ToolStripMenuItem2.Name = "入库前打印标签ToolStripMenuItem2";
            this.入库前打印标签ToolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.入库前打印标签ToolStripMenuItem2.Text = "打印标签";
            this.入库前打印标签ToolStripMenuItem2.Click += new System.EventHandler(this.入库前打印标签ToolStripMenuItem2_Click);
            // 
            // 合肥ToolStripMenuItem
            // 
            this.合肥ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.入库前打印标签ToolStripMenuItem1});
            this.合肥ToolStripMenuItem.Name = "合肥ToolStripMenuItem";
            this.合肥ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.合肥ToolStripMenuItem.Text = "合肥";
            // 
            // 入库前打印标签ToolStripMenuItem1
            // 
            this.入库前打印标签ToolStripMenuItem1.Name = "入库前打印标签ToolStripMenuItem1";
            this.入库前打印标签ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.入库前打印标签ToolStripMenuItem1.Text = "打印标签";
            this.入库前打印标签ToolStripMenuItem1.Click += new System.EventHandler(this.入库前打印标签ToolStripMenuItem1_Click);
            // 
            // 张家港ToolStripMenuItem
            // 
            this.张家港ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.入库前打印标签ToolStripMenuItem});
            this.张家港ToolStripMenuItem.Name = "张家港ToolStripMenuItem";
            this.张家港ToolStripMenuItem.Size = new System.Drawing.Size(56, 21);
            this.张家港ToolStripMenuItem.Text = "张家港";
            // 
            // 入库前打印标签ToolStripMenuItem
            // 
            this.入库前打印标签ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.自动生成ToolStripMenuItem,
            this.天合标签ToolStripMenuItem});
            this.入库前打印标签ToolStripMenuItem.Name = "入库前打印标签ToolStripMenuItem";
            this.入库前打印标签ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.入库前打印标签ToolStripMenuItem.Text = "入库前打印标签";
            // 
            // 自动生成ToolStripMenuItem
            // 
            this.自动生成ToolStripMenuItem.Name = "自动生成ToolStripMenuItem";
            this.自动生成ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.自动生成ToolStripMenuItem.Text = "自动生成";
            this.自动生成ToolStripMenuItem.Click += new System.EventHandler(this.自动生成ToolStripMenuItem_Click);
            // 
            // 天合标签ToolStripMenuItem
            // 
            this.天合标签ToolStripMenuItem.Name = "天合标签ToolStripMenuItem";
            this.天合标签ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.天合标签ToolStripMenuItem.Text = "天合标签";
            this.天合标签ToolStripMenuItem.Click += new System.EventHandler(this.天合标签ToolStripMenuItem_Click);
            // 
            // tc_From
            // 
            this.tc_From.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_From.Location = new System.Drawing.Point(3, 58);
            this.tc_From.Name = "tc_From";
            this.tc_From.SelectedIndex = 0;
            this.tc_From.Size = new System.Drawing.Size(899, 506);
            this.tc_From.TabIndex = 1;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 567);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Main";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tc_From;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 格特拉克ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库前打印标签ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 合肥ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库前打印标签ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 张家港ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库前打印标签ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自动生成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 天合标签ToolStripMenuItem;
    }
}
