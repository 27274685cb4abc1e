using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Aspose.Cells;

namespace 生成二维码
{
    /// <summary>
    /// 张家港客户箱标签: imports the box lines of a sheet laid out like the template named by the
    /// form's Text and prints one box label per line with the 目标库位 typed here.
    /// frmTxtZJGCGHYD takes the same import and prints the shipping note instead.
    /// </summary>
    public partial class frmTxtZJGXBQ : Form
    {
        /// <summary>
        /// The template's columns; every import fills a clone of it.
        /// </summary>
        private DataTable _dgvExecl;
        public frmTxtZJGXBQ()
        {
            InitializeComponent();
        }

        private void frmTxtZJGXBQ_Load(object sender, EventArgs e)
        {
            string fileName = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "ExeclTemplate", Text + ".xlsx");
            _dgvExecl = GetDataFromExcel(fileName).Clone();
            dgv_execl.DataSource = _dgvExecl;
        }

        /// <summary>
        /// The first sheet as strings; its first row gives the column names.
        /// </summary>
        private static DataTable GetDataFromExcel(string fileName)
        {
            LoadFormat format = Path.GetExtension(fileName).ToLower() == ".xls" ? LoadFormat.Excel97To2003 : LoadFormat.Xlsx;
            Worksheet sheet = new Workbook(fileName, new LoadOptions(format)).Worksheets[0];
            return sheet.Cells.ExportDataTableAsString(0, 0, sheet.Cells.MaxRow + 1, sheet.Cells.MaxColumn + 1, true);
        }

        private void btn_execl_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (ofd.ShowDialog() == DialogResult.Cancel) return;

            DataTable data = GetDataFromExcel(ofd.FileName);
            DataTable dt = _dgvExecl.Clone();
            foreach (DataColumn column in dt.Columns)
            {
                if (!data.Columns.Contains(column.ColumnName))
                {
                    MessageBox.Show("导入Excel模板错误，规定Excel模板中不存在：" + column.ColumnName);
                    return;
                }
            }
            // Columns are taken by name; rows with no value in any template column are left out.
            foreach (DataRow row in data.Rows)
            {
                DataRow dr = dt.NewRow();
                bool isEmpty = true;
                foreach (DataColumn column in dt.Columns)
                {
                    string value = row[column.ColumnName].ToString().Trim();
                    isEmpty = isEmpty && value == "";
                    dr[column] = value;
                }
                if (!isEmpty)
                {
                    dt.Rows.Add(dr);
                }
            }
            dgv_execl.DataSource = dt;
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgv_execl.DataSource;
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }
            Print(dt);
        }

        /// <summary>
        /// One box label per imported line, each carrying the same 目标库位.
        /// </summary>
        protected virtual void Print(DataTable dt)
        {
            new BarcodeLabelReport(dt, txt_mbkw.Text.Trim()).ShowPreviewDialog();
        }
    }
}
