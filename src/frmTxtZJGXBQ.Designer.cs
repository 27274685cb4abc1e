namespace 生成二维码
{
    partial class frmTxtZJGXBQ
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_mbkw = new System.Windows.Forms.Panel();
            this.txt_mbkw = new System.Windows.Forms.TextBox();
            this.label_mbkw = new System.Windows.Forms.Label();
            this.btn_execl = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.dgv_execl = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_mbkw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgv_execl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1420, 700);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_mbkw);
            this.panel1.Controls.Add(this.btn_execl);
            this.panel1.Controls.Add(this.btn_Print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // panel_mbkw
            // 
            this.panel_mbkw.Controls.Add(this.txt_mbkw);
            this.panel_mbkw.Controls.Add(this.label_mbkw);
            this.panel_mbkw.Location = new System.Drawing.Point(290, 0);
            this.panel_mbkw.Name = "panel_mbkw";
            this.panel_mbkw.Size = new System.Drawing.Size(320, 74);
            this.panel_mbkw.TabIndex = 32;
            // 
            // txt_mbkw
            // 
            this.txt_mbkw.Location = new System.Drawing.Point(110, 22);
            this.txt_mbkw.Name = "txt_mbkw";
            this.txt_mbkw.Size = new System.Drawing.Size(175, 25);
            this.txt_mbkw.TabIndex = 1;
            // 
            // label_mbkw
            // 
            this.label_mbkw.AutoSize = true;
            this.label_mbkw.Location = new System.Drawing.Point(10, 27);
            this.label_mbkw.Name = "label_mbkw";
            this.label_mbkw.Size = new System.Drawing.Size(97, 15);
            this.label_mbkw.TabIndex = 0;
            this.label_mbkw.Text = "目标库位：";
            // 
            // btn_execl
            // 
            this.btn_execl.Location = new System.Drawing.Point(34, 20);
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
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(100, 29);
            this.btn_Print.TabIndex = 30;
            this.btn_Print.Text = "打印";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // dgv_execl
            // 
            this.dgv_execl.AllowUserToAddRows = false;
            this.dgv_execl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgv_execl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_execl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_execl.Name = "dgv_execl";
            this.dgv_execl.ReadOnly = true;
            this.dgv_execl.RowTemplate.Height = 23;
            this.dgv_execl.TabIndex = 1;
            // 
            // frmTxtZJGXBQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1420, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTxtZJGXBQ";
            this.Text = "张家港客户箱标签";
            this.Load += new System.EventHandler(this.frmTxtZJGXBQ_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_mbkw.ResumeLayout(false);
            this.panel_mbkw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panel_mbkw;
        private System.Windows.Forms.TextBox txt_mbkw;
        private System.Windows.Forms.Label label_mbkw;
        private System.Windows.Forms.Button btn_execl;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.DataGridView dgv_execl;
    }
}
