/*
 * Search and reprint use FrmSelCALNETIA's static helpers, so this form differs from that one only
 * in its English messages and its single report, with no paper-size choice.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// IxlarixLabelInfo: finds printed labels in LabelInfo and reprints them on A4.
    /// </summary>
    public partial class FrmSelLabelInfo_English : Form
    {
        public FrmSelLabelInfo_English()
        {
            InitializeComponent();
        }

        private void btn_Select_Click(object sender, EventArgs e)
        {
            if (!FrmSelCALNETIA.SelectLabelInfo(dgv_LabelInfo, txt_OrderNumber.Text.Trim(), txt_MaterialCode.Text.Trim()))
            {
                MessageBox.Show("No data found!");
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Gets the selected rows in grid order, or every row when none is selected; the table
            // is empty before any search has run.
            DataTable dt = FrmSelCALNETIA.GetSelectedTable(dgv_LabelInfo);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("The information list cannot be empty!");
                return;
            }
            new XRIxlarixA4(dt, "查询补打标签").ShowPreviewDialog();
        }
    }
}
