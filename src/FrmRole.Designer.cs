namespace 生成二维码
{
    partial class FrmRole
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRole));
            this.label1 = new System.Windows.Forms.Label();
            this.cbx_role = new System.Windows.Forms.ComboBox();
            this.panel_yh = new System.Windows.Forms.Panel();
            this.txt_yhmc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_gys = new System.Windows.Forms.Panel();
            this.txt_gysbm = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_gysmc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnReg = new System.Windows.Forms.Button();
            this.panel_yh.SuspendLayout();
            this.panel_gys.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(95, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "注册角色：";
            // 
            // cbx_role
            // 
            this.cbx_role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_role.FormattingEnabled = true;
            this.cbx_role.Location = new System.Drawing.Point(183, 52);
            this.cbx_role.Name = "cbx_role";
            this.cbx_role.Size = new System.Drawing.Size(120, 23);
            this.cbx_role.TabIndex = 1;
            this.cbx_role.SelectedIndexChanged += new System.EventHandler(this.cbx_role_SelectedIndexChanged);
            // 
            // panel_yh
            // 
            this.panel_yh.Controls.Add(this.txt_yhmc);
            this.panel_yh.Controls.Add(this.label2);
            this.panel_yh.Location = new System.Drawing.Point(12, 81);
            this.panel_yh.Name = "panel_yh";
            this.panel_yh.Size = new System.Drawing.Size(428, 103);
            this.panel_yh.TabIndex = 2;
            this.panel_yh.Visible = false;
            // 
            // txt_yhmc
            // 
            this.txt_yhmc.Location = new System.Drawing.Point(145, 21);
            this.txt_yhmc.Name = "txt_yhmc";
            this.txt_yhmc.Size = new System.Drawing.Size(180, 25);
            this.txt_yhmc.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "用户名称：";
            // 
            // panel_gys
            // 
            this.panel_gys.Controls.Add(this.txt_gysbm);
            this.panel_gys.Controls.Add(this.label4);
            this.panel_gys.Controls.Add(this.txt_gysmc);
            this.panel_gys.Controls.Add(this.label3);
            this.panel_gys.Location = new System.Drawing.Point(12, 81);
            this.panel_gys.Name = "panel_gys";
            this.panel_gys.Size = new System.Drawing.Size(428, 126);
            this.panel_gys.TabIndex = 3;
            this.panel_gys.Visible = false;
            // 
            // txt_gysbm
            // 
            this.txt_gysbm.Location = new System.Drawing.Point(145, 47);
            this.txt_gysbm.Name = "txt_gysbm";
            this.txt_gysbm.Size = new System.Drawing.Size(180, 25);
            this.txt_gysbm.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "供应商编码：";
            // 
            // txt_gysmc
            // 
            this.txt_gysmc.Location = new System.Drawing.Point(145, 16);
            this.txt_gysmc.Name = "txt_gysmc";
            this.txt_gysmc.Size = new System.Drawing.Size(180, 25);
            this.txt_gysmc.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "供应商名称：";
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(183, 213);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(75, 30);
            this.btnReg.TabIndex = 4;
            this.btnReg.Text = "注册";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // FrmRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 265);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.panel_gys);
            this.Controls.Add(this.panel_yh);
            this.Controls.Add(this.cbx_role);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmRole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRole_FormClosing);
            this.Load += new System.EventHandler(this.FrmRole_Load);
            this.panel_yh.ResumeLayout(false);
            this.panel_yh.PerformLayout();
            this.panel_gys.ResumeLayout(false);
            this.panel_gys.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbx_role;
        private System.Windows.Forms.Panel panel_yh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_yhmc;
        private System.Windows.Forms.Panel panel_gys;
        private System.Windows.Forms.TextBox txt_gysmc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_gysbm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnReg;
    }
}
