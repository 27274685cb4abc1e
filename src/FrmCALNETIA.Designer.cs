namespace 生成二维码
{
    partial class FrmCALNETIA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCALNETIA));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_execl = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbx_Size = new System.Windows.Forms.ComboBox();
            this.btn_UpMaterialInfo = new System.Windows.Forms.Button();
            this.btn_execl = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgv_execl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1300, 700);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dgv_execl
            // 
            this.dgv_execl.AllowUserToAddRows = false;
            this.dgv_execl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_execl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_execl.Location = new System.Drawing.Point(4, 84);
            this.dgv_execl.Margin = new System.Windows.Forms.Padding(4);
            this.dgv_execl.Name = "dgv_execl";
            this.dgv_execl.ReadOnly = true;
            this.dgv_execl.RowTemplate.Height = 23;
            this.dgv_execl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_execl.Size = new System.Drawing.Size(1292, 612);
            this.dgv_execl.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbx_Size);
            this.panel1.Controls.Add(this.btn_UpMaterialInfo);
            this.panel1.Controls.Add(this.btn_execl);
            this.panel1.Controls.Add(this.btn_Print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1294, 74);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(141, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 34;
            this.label1.Text = "纸张大小：";
            // 
            // cbx_Size
            // 
            this.cbx_Size.FormattingEnabled = true;
            this.cbx_Size.Items.AddRange(new object[] {
            "A4",
            "10*8(cm)",
            "8*6(cm)"});
            this.cbx_Size.Location = new System.Drawing.Point(229, 24);
            this.cbx_Size.Name = "cbx_Size";
            this.cbx_Size.Size = new System.Drawing.Size(150, 23);
            this.cbx_Size.TabIndex = 33;
            // 
            // btn_UpMaterialInfo
            // 
            this.btn_UpMaterialInfo.Location = new System.Drawing.Point(536, 20);
            this.btn_UpMaterialInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btn_UpMaterialInfo.Name = "btn_UpMaterialInfo";
            this.btn_UpMaterialInfo.Size = new System.Drawing.Size(100, 29);
            this.btn_UpMaterialInfo.TabIndex = 32;
            this.btn_UpMaterialInfo.Text = "更新数据";
            this.btn_UpMaterialInfo.UseVisualStyleBackColor = true;
            this.btn_UpMaterialInfo.Click += new System.EventHandler(this.btn_UpMaterialInfo_Click);
            // 
            // btn_execl
            // 
            this.btn_execl.Location = new System.Drawing.Point(34, 20);
            this.btn_execl.Margin = new System.Windows.Forms.Padding(4);
            this.btn_execl.Name = "btn_execl";
            this.btn_execl.Size = new System.Drawing.Size(100, 29);
            this.btn_execl.TabIndex = 31;
            this.btn_execl.Text = "导入Excel";
            this.btn_execl.UseVisualStyleBackColor = true;
            this.btn_execl.Click += new System.EventHandler(this.btn_execl_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(409, 20);
            this.btn_Print.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(100, 29);
            this.btn_Print.TabIndex = 30;
            this.btn_Print.Text = "打印";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // FrmCALNETIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCALNETIA";
            this.Text = "FrmCALNETIA";
            this.Load += new System.EventHandler(this.FrmCALNETIA_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_execl;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.DataGridView dgv_execl;
        private System.Windows.Forms.Button btn_UpMaterialInfo;
        private System.Windows.Forms.ComboBox cbx_Size;
        private System.Windows.Forms.Label label1;
    }
}
