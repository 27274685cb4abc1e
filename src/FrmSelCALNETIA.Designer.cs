namespace 生成二维码
{
    partial class FrmSelCALNETIA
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_LabelInfo = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_OrderNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_MaterialCode = new System.Windows.Forms.TextBox();
            this.btn_Select = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbx_Size = new System.Windows.Forms.ComboBox();
            this.btn_Print = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_LabelInfo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgv_LabelInfo, 0, 1);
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
            // dgv_LabelInfo
            // 
            this.dgv_LabelInfo.AllowUserToAddRows = false;
            this.dgv_LabelInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_LabelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_LabelInfo.Location = new System.Drawing.Point(4, 84);
            this.dgv_LabelInfo.Margin = new System.Windows.Forms.Padding(4);
            this.dgv_LabelInfo.Name = "dgv_LabelInfo";
            this.dgv_LabelInfo.ReadOnly = true;
            this.dgv_LabelInfo.RowTemplate.Height = 23;
            this.dgv_LabelInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_LabelInfo.Size = new System.Drawing.Size(1292, 612);
            this.dgv_LabelInfo.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_OrderNumber);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txt_MaterialCode);
            this.panel1.Controls.Add(this.btn_Select);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbx_Size);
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
            this.label1.Location = new System.Drawing.Point(34, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 30;
            this.label1.Text = "订单号：";
            // 
            // txt_OrderNumber
            // 
            this.txt_OrderNumber.Location = new System.Drawing.Point(107, 24);
            this.txt_OrderNumber.Name = "txt_OrderNumber";
            this.txt_OrderNumber.Size = new System.Drawing.Size(150, 25);
            this.txt_OrderNumber.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(277, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 32;
            this.label2.Text = "物料编码：";
            // 
            // txt_MaterialCode
            // 
            this.txt_MaterialCode.Location = new System.Drawing.Point(365, 24);
            this.txt_MaterialCode.Name = "txt_MaterialCode";
            this.txt_MaterialCode.Size = new System.Drawing.Size(150, 25);
            this.txt_MaterialCode.TabIndex = 33;
            // 
            // btn_Select
            // 
            this.btn_Select.Location = new System.Drawing.Point(536, 20);
            this.btn_Select.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(100, 29);
            this.btn_Select.TabIndex = 34;
            this.btn_Select.Text = "查询";
            this.btn_Select.UseVisualStyleBackColor = true;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(661, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 35;
            this.label3.Text = "纸张大小：";
            // 
            // cbx_Size
            // 
            this.cbx_Size.FormattingEnabled = true;
            this.cbx_Size.Items.AddRange(new object[] {
            "A4",
            "10*8(cm)",
            "8*6(cm)"});
            this.cbx_Size.Location = new System.Drawing.Point(749, 24);
            this.cbx_Size.Name = "cbx_Size";
            this.cbx_Size.Size = new System.Drawing.Size(150, 23);
            this.cbx_Size.TabIndex = 36;
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(920, 20);
            this.btn_Print.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(100, 29);
            this.btn_Print.TabIndex = 37;
            this.btn_Print.Text = "补打";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // FrmSelCALNETIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSelCALNETIA";
            this.Text = "FrmSelCALNETIA";
            this.Load += new System.EventHandler(this.FrmSelCALNETIA_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_LabelInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgv_LabelInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_OrderNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_MaterialCode;
        private System.Windows.Forms.Button btn_Select;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbx_Size;
        private System.Windows.Forms.Button btn_Print;
    }
}
