namespace 生成二维码
{
    partial class frmPrintout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintout));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_bridavan = new System.Windows.Forms.Panel();
            this.txt_gysdm = new System.Windows.Forms.TextBox();
            this.label_gysdm = new System.Windows.Forms.Label();
            this.txt_sl = new System.Windows.Forms.TextBox();
            this.label_sl = new System.Windows.Forms.Label();
            this.txt_gyswlh = new System.Windows.Forms.TextBox();
            this.label_gyswlh = new System.Windows.Forms.Label();
            this.nud_dysl = new System.Windows.Forms.NumericUpDown();
            this.label_dysl = new System.Windows.Forms.Label();
            this.btn_execl = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_execl = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.panel_bridavan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_dysl)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_bridavan);
            this.panel1.Controls.Add(this.btn_execl);
            this.panel1.Controls.Add(this.btn_Print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1414, 74);
            this.panel1.TabIndex = 0;
            // 
            // panel_bridavan
            // 
            this.panel_bridavan.Controls.Add(this.txt_gysdm);
            this.panel_bridavan.Controls.Add(this.label_gysdm);
            this.panel_bridavan.Controls.Add(this.txt_sl);
            this.panel_bridavan.Controls.Add(this.label_sl);
            this.panel_bridavan.Controls.Add(this.txt_gyswlh);
            this.panel_bridavan.Controls.Add(this.label_gyswlh);
            this.panel_bridavan.Controls.Add(this.nud_dysl);
            this.panel_bridavan.Controls.Add(this.label_dysl);
            this.panel_bridavan.Location = new System.Drawing.Point(290, 0);
            this.panel_bridavan.Name = "panel_bridavan";
            this.panel_bridavan.Size = new System.Drawing.Size(624, 74);
            this.panel_bridavan.TabIndex = 41;
            this.panel_bridavan.Visible = false;
            // 
            // txt_gysdm
            // 
            this.txt_gysdm.Location = new System.Drawing.Point(116, 10);
            this.txt_gysdm.Margin = new System.Windows.Forms.Padding(4);
            this.txt_gysdm.Name = "txt_gysdm";
            this.txt_gysdm.ReadOnly = true;
            this.txt_gysdm.Size = new System.Drawing.Size(175, 25);
            this.txt_gysdm.TabIndex = 47;
            // 
            // label_gysdm
            // 
            this.label_gysdm.AutoSize = true;
            this.label_gysdm.Location = new System.Drawing.Point(10, 17);
            this.label_gysdm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_gysdm.Name = "label_gysdm";
            this.label_gysdm.Size = new System.Drawing.Size(97, 15);
            this.label_gysdm.TabIndex = 46;
            this.label_gysdm.Text = "供应商编码：";
            // 
            // txt_sl
            // 
            this.txt_sl.Location = new System.Drawing.Point(116, 41);
            this.txt_sl.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sl.Name = "txt_sl";
            this.txt_sl.Size = new System.Drawing.Size(132, 25);
            this.txt_sl.TabIndex = 45;
            // 
            // label_sl
            // 
            this.label_sl.AutoSize = true;
            this.label_sl.Location = new System.Drawing.Point(56, 44);
            this.label_sl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_sl.Name = "label_sl";
            this.label_sl.Size = new System.Drawing.Size(52, 15);
            this.label_sl.TabIndex = 44;
            this.label_sl.Text = "数量：";
            // 
            // txt_gyswlh
            // 
            this.txt_gyswlh.Location = new System.Drawing.Point(437, 11);
            this.txt_gyswlh.Margin = new System.Windows.Forms.Padding(4);
            this.txt_gyswlh.Name = "txt_gyswlh";
            this.txt_gyswlh.Size = new System.Drawing.Size(175, 25);
            this.txt_gyswlh.TabIndex = 43;
            // 
            // label_gyswlh
            // 
            this.label_gyswlh.AutoSize = true;
            this.label_gyswlh.Location = new System.Drawing.Point(317, 14);
            this.label_gyswlh.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_gyswlh.Name = "label_gyswlh";
            this.label_gyswlh.Size = new System.Drawing.Size(112, 15);
            this.label_gyswlh.TabIndex = 42;
            this.label_gyswlh.Text = "供应商物料号：";
            // 
            // nud_dysl
            // 
            this.nud_dysl.Location = new System.Drawing.Point(437, 41);
            this.nud_dysl.Margin = new System.Windows.Forms.Padding(4);
            this.nud_dysl.Name = "nud_dysl";
            this.nud_dysl.Size = new System.Drawing.Size(133, 25);
            this.nud_dysl.TabIndex = 41;
            // 
            // label_dysl
            // 
            this.label_dysl.AutoSize = true;
            this.label_dysl.Location = new System.Drawing.Point(347, 44);
            this.label_dysl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_dysl.Name = "label_dysl";
            this.label_dysl.Size = new System.Drawing.Size(82, 15);
            this.label_dysl.TabIndex = 40;
            this.label_dysl.Text = "打印数量：";
            // 
            // btn_execl
            // 
            this.btn_execl.Location = new System.Drawing.Point(34, 20);
            this.btn_execl.Margin = new System.Windows.Forms.Padding(4);
            this.btn_execl.Name = "btn_execl";
            this.btn_execl.Size = new System.Drawing.Size(100, 29);
            this.btn_execl.TabIndex = 31;
            this.btn_execl.Text = "导入execl";
            this.btn_execl.UseVisualStyleBackColor = true;
            this.btn_execl.Click += new System.EventHandler(this.btn_execl_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(156, 20);
            this.btn_Print.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(100, 29);
            this.btn_Print.TabIndex = 30;
            this.btn_Print.Text = "打印";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1420, 700);
            this.tableLayoutPanel1.TabIndex = 1;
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
            this.dgv_execl.Size = new System.Drawing.Size(1412, 612);
            this.dgv_execl.TabIndex = 2;
            // 
            // frmPrintout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1420, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPrintout";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmPrintout_Load);
            this.panel1.ResumeLayout(false);
            this.panel_bridavan.ResumeLayout(false);
            this.panel_bridavan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_dysl)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_execl;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dgv_execl;
        private System.Windows.Forms.Panel panel_bridavan;
        private System.Windows.Forms.TextBox txt_gysdm;
        private System.Windows.Forms.Label label_gysdm;
        private System.Windows.Forms.TextBox txt_sl;
        private System.Windows.Forms.Label label_sl;
        private System.Windows.Forms.TextBox txt_gyswlh;
        private System.Windows.Forms.Label label_gyswlh;
        private System.Windows.Forms.NumericUpDown nud_dysl;
        private System.Windows.Forms.Label label_dysl;
    }
}
