namespace 生成二维码
{
    partial class FrmSettingAgency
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_agencyname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_agencypassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_agencyterritory = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_agencysite = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_agencyport = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "代理用户名：";
            // 
            // txt_agencyname
            // 
            this.txt_agencyname.Location = new System.Drawing.Point(135, 25);
            this.txt_agencyname.Name = "txt_agencyname";
            this.txt_agencyname.Size = new System.Drawing.Size(200, 25);
            this.txt_agencyname.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "代理密码：";
            // 
            // txt_agencypassword
            // 
            this.txt_agencypassword.Location = new System.Drawing.Point(135, 65);
            this.txt_agencypassword.Name = "txt_agencypassword";
            this.txt_agencypassword.Size = new System.Drawing.Size(200, 25);
            this.txt_agencypassword.TabIndex = 3;
            this.txt_agencypassword.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "代理域：";
            // 
            // txt_agencyterritory
            // 
            this.txt_agencyterritory.Location = new System.Drawing.Point(135, 105);
            this.txt_agencyterritory.Name = "txt_agencyterritory";
            this.txt_agencyterritory.Size = new System.Drawing.Size(200, 25);
            this.txt_agencyterritory.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "代理地址：";
            // 
            // txt_agencysite
            // 
            this.txt_agencysite.Location = new System.Drawing.Point(135, 145);
            this.txt_agencysite.Name = "txt_agencysite";
            this.txt_agencysite.Size = new System.Drawing.Size(200, 25);
            this.txt_agencysite.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "代理端口：";
            // 
            // txt_agencyport
            // 
            this.txt_agencyport.Location = new System.Drawing.Point(135, 185);
            this.txt_agencyport.Name = "txt_agencyport";
            this.txt_agencyport.Size = new System.Drawing.Size(200, 25);
            this.txt_agencyport.TabIndex = 9;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(235, 225);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(100, 29);
            this.btn_Save.TabIndex = 10;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // FrmSettingAgency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 275);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_agencyname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_agencypassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_agencyterritory);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_agencysite);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_agencyport);
            this.Controls.Add(this.btn_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettingAgency";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting Agency";
            this.Load += new System.EventHandler(this.FrmSettingAgency_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_agencyname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_agencypassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_agencyterritory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_agencysite;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_agencyport;
        private System.Windows.Forms.Button btn_Save;
    }
}
