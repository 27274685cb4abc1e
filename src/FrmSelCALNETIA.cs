using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// 张家口吉利查询 / 宁波英瑞杰查询: finds printed labels in LabelInfo and reprints them.
    /// </summary>
    public partial class FrmSelCALNETIA : Form
    {
        public FrmSelCALNETIA()
        {
            InitializeComponent();
        }

        private void FrmSelCALNETIA_Load(object sender, EventArgs e)
        {
            // FrmMain sets the tag as Text; 宁波英瑞杰 also prints 10*7 packing labels.
            if (Text == "宁波英瑞杰查询")
            {
                cbx_Size.Items.Add("10*7(cm)");
            }
            cbx_Size.SelectedIndex = 0;
        }

        private void btn_Select_Click(object sender, EventArgs e)
        {
            if (!SelectLabelInfo(dgv_LabelInfo, txt_OrderNumber.Text.Trim(), txt_MaterialCode.Text.Trim()))
            {
                MessageBox.Show("未查询到数据");
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            DataTable dt = GetSelectedTable(dgv_LabelInfo);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }
            switch (cbx_Size.Text.Trim())
            {
                case "A4":
                    new LabelReport(dt, "查询补打标签").ShowPreviewDialog();
                    break;
                case "10*8(cm)":
                    new XRSZJL_10_8_cm(dt, "查询补打标签").ShowPreviewDialog();
                    break;
                case "8*6(cm)":
                    new LabelReport86Cm(dt, "查询补打标签").ShowPreviewDialog();
                    break;
                case "10*7(cm)":
                    new PackingLabelReport(dt, "查询补打标签").ShowPreviewDialog();
                    break;
            }
        }

        /// <summary>
        /// Shows the LabelInfo rows of the order number and material code (a blank one does not
        /// narrow) in the grid, with no row selected; false when nothing matches.
        /// </summary>
        internal static bool SelectLabelInfo(DataGridView dgv, string orderNumber, string materialCode)
        {
            string sql = "select * from LabelInfo where (@OrderNumber = '' or OrderNumber = @OrderNumber) and (@MaterialCode = '' or MaterialCode = @MaterialCode) order by Oid";
            DataTable dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@OrderNumber", DbType.String, orderNumber),
                SQLiteHelper.MakeSQLiteParameter("@MaterialCode", DbType.String, materialCode));
            dgv.DataSource = dt;
            dgv.ClearSelection();
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// The selected rows of the grid in grid order, or all rows when none is selected.
        /// </summary>
        internal static DataTable GetSelectedTable(DataGridView dgv)
        {
            DataTable source = dgv.DataSource as DataTable;
            if (source == null)
            {
                return new DataTable();
            }
            DataTable dt = source.Clone();
            IEnumerable<DataGridViewRow> rows = dgv.SelectedRows.Count == 0 ? dgv.Rows.Cast<DataGridViewRow>() : dgv.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index);
            foreach (DataGridViewRow row in rows)
            {
                dt.ImportRow(((DataRowView)row.DataBoundItem).Row);
            }
            return dt;
        }
    }
}
