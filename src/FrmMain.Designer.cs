namespace 生成二维码
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tc_From = new System.Windows.Forms.TabControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_SettingAgency = new System.Windows.Forms.Button();
            this.btn_UpRegister = new System.Windows.Forms.Button();
            this.btn_About = new System.Windows.Forms.Button();
            this.btn_All = new System.Windows.Forms.Button();
            this.btn_Current = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(186, 703);
            this.treeView1.TabIndex = 0;
            // 
            // tc_From
            // 
            this.tc_From.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_From.Location = new System.Drawing.Point(4, 54);
            this.tc_From.Margin = new System.Windows.Forms.Padding(4);
            this.tc_From.Name = "tc_From";
            this.tc_From.SelectedIndex = 0;
            this.tc_From.Size = new System.Drawing.Size(1176, 645);
            this.tc_From.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.89291F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 86.10709F));
            this.tableLayoutPanel1.Controls.Add(this.treeView1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1382, 709);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tc_From, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(195, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1184, 703);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_SettingAgency);
            this.panel1.Controls.Add(this.btn_UpRegister);
            this.panel1.Controls.Add(this.btn_About);
            this.panel1.Controls.Add(this.btn_All);
            this.panel1.Controls.Add(this.btn_Current);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1178, 44);
            this.panel1.TabIndex = 3;
            // 
            // btn_SettingAgency
            // 
            this.btn_SettingAgency.Location = new System.Drawing.Point(409, 7);
            this.btn_SettingAgency.Margin = new System.Windows.Forms.Padding(4);
            this.btn_SettingAgency.Name = "btn_SettingAgency";
            this.btn_SettingAgency.Size = new System.Drawing.Size(140, 30);
            this.btn_SettingAgency.TabIndex = 6;
            this.btn_SettingAgency.Text = "Setting Agency";
            this.btn_SettingAgency.UseVisualStyleBackColor = true;
            this.btn_SettingAgency.Click += new System.EventHandler(this.btn_SettingAgency_Click);
            // 
            // btn_UpRegister
            // 
            this.btn_UpRegister.Location = new System.Drawing.Point(577, 7);
            this.btn_UpRegister.Margin = new System.Windows.Forms.Padding(4);
            this.btn_UpRegister.Name = "btn_UpRegister";
            this.btn_UpRegister.Size = new System.Drawing.Size(120, 30);
            this.btn_UpRegister.TabIndex = 5;
            this.btn_UpRegister.Text = "修改注册信息";
            this.btn_UpRegister.UseVisualStyleBackColor = true;
            this.btn_UpRegister.Visible = false;
            this.btn_UpRegister.Click += new System.EventHandler(this.btn_UpRegister_Click);
            // 
            // btn_About
            // 
            this.btn_About.Location = new System.Drawing.Point(311, 7);
            this.btn_About.Margin = new System.Windows.Forms.Padding(4);
            this.btn_About.Name = "btn_About";
            this.btn_About.Size = new System.Drawing.Size(70, 30);
            this.btn_About.TabIndex = 4;
            this.btn_About.Text = "about";
            this.btn_About.UseVisualStyleBackColor = true;
            this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
            // 
            // btn_All
            // 
            this.btn_All.Location = new System.Drawing.Point(183, 7);
            this.btn_All.Margin = new System.Windows.Forms.Padding(4);
            this.btn_All.Name = "btn_All";
            this.btn_All.Size = new System.Drawing.Size(100, 30);
            this.btn_All.TabIndex = 2;
            this.btn_All.Text = "Close all";
            this.btn_All.UseVisualStyleBackColor = true;
            this.btn_All.Click += new System.EventHandler(this.btn_All_Click);
            // 
            // btn_Current
            // 
            this.btn_Current.Location = new System.Drawing.Point(35, 7);
            this.btn_Current.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Current.Name = "btn_Current";
            this.btn_Current.Size = new System.Drawing.Size(120, 30);
            this.btn_Current.TabIndex = 3;
            this.btn_Current.Text = "Close current";
            this.btn_Current.UseVisualStyleBackColor = true;
            this.btn_Current.Click += new System.EventHandler(this.btn_Current_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1382, 709);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Main";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabControl tc_From;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_All;
        private System.Windows.Forms.Button btn_Current;
        private System.Windows.Forms.Button btn_About;
        private System.Windows.Forms.Button btn_UpRegister;
        private System.Windows.Forms.Button btn_SettingAgency;
    }
}
