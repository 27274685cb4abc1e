/*
 * Prints copies of one label built from a single table row and values typed on the screen. The
 * constructor keeps the table and those values. The BeforePrint handler, wired in
 * InitializeComponent, builds a Detail table of count identical rows and binds each value cell and
 * the QR barcode to one of its columns. The page is 100 by 60 mm with zero margins and the Detail
 * band is 58 mm high and kept together, so only one band fits per page and each row prints as its
 * own label.
 */
using System.Data;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// velrarix QR label: the selected ASN line printed as many times as asked, with the supplier
    /// material number, supplier code and name and the quantity typed on the screen.
    /// </summary>
    public class QrCodeLabelReport : XtraReport
    {
        /// <summary>
        /// Read only through Rows[0], so it must hold at least one row with the five named columns,
        /// or BeforePrint throws.
        /// </summary>
        private DataTable dtExecl;
        private string gyswlh;
        private string gysdm;
        private string gys;
        private string sl;
        /// <summary>
        /// Number of identical labels; zero or less adds no rows, so nothing prints.
        /// </summary>
        private int count;
        /// <summary>
        /// The screen values are stored as given and are not trimmed, unlike the values read from
        /// the row.
        /// </summary>
        public QrCodeLabelReport(DataTable _dt, string _gyswlh, string _gysdm, string _gys, string _sl, int _count)
        {
            InitializeComponent();
            dtExecl = _dt;
            gyswlh = _gyswlh;
            gysdm = _gysdm;
            gys = _gys;
            sl = _sl;
            count = _count;
        }

        /// <summary>
        /// The first row of the table is the one to print; it is added count times, so each copy
        /// is one label with the same values and QR code.
        /// </summary>
        private void QrCodeLabelReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DataSet ds = new DataSet();
            ds.DataSetName = "myDataSet";
            DataTable dtDetail = new DataTable("Detail");
            ds.Tables.Add(dtDetail);
            dtDetail.Columns.Add("asn", typeof(string));//ASN提货单号
            dtDetail.Columns.Add("hh", typeof(string));//ASN行号
            dtDetail.Columns.Add("wlh", typeof(string));//物料号
            dtDetail.Columns.Add("wlmc", typeof(string));//物料名称
            dtDetail.Columns.Add("gyswlh", typeof(string));//供应商物料号
            dtDetail.Columns.Add("sl", typeof(string));//数量
            dtDetail.Columns.Add("pch", typeof(string));//批次号
            dtDetail.Columns.Add("gysdm", typeof(string));//供应商代码
            dtDetail.Columns.Add("gysmc", typeof(string));//供应商名称
            dtDetail.Columns.Add("ewm", typeof(string));
            // Values from the row are trimmed so stray spaces do not reach the label cells or the
            // QR text.
            DataRow row = dtExecl.Rows[0];
            string asn = row["ASN提货单号"].ToString().Trim();
            string hh = row["ASN行号"].ToString().Trim();
            string wlh = row["物料号"].ToString().Trim();
            string wlmc = row["物料名称"].ToString().Trim();
            string pch = row["批次号"].ToString().Trim();
            // The QR payload: ASN, line, material, supplier material, quantity, batch and supplier
            // code, pipe-separated inside parentheses, e.g. "(A1|1|M1|S1|10|B1|G1001)".
            string ewm = "(" + asn + "|" + hh + "|" + wlh + "|" + gyswlh + "|" + sl + "|" + pch + "|" + gysdm + ")";
            // For example, count 3 adds three equal rows, giving three labels that all carry the
            // same ewm payload.
            for (int i = 0; i < count; i++)
            {
                dtDetail.Rows.Add(asn, hh, wlh, wlmc, gyswlh, sl, pch, gysdm, gys, ewm);
            }
            // The report walks the Detail table of ds, so each added row becomes one Detail band.
            DataSource = ds;
            DataMember = "Detail";
            // The Text of each value cell is bound to the column with its matching name.
            xrtc_asn.DataBindings.Add("Text", ds, "asn");
            xrtc_hh.DataBindings.Add("Text", ds, "hh");
            xrtc_wlh.DataBindings.Add("Text", ds, "wlh");
            xrtc_wlmc.DataBindings.Add("Text", ds, "wlmc");
            xrtc_gyswlh.DataBindings.Add("Text", ds, "gyswlh");
            xrtc_sl.DataBindings.Add("Text", ds, "sl");
            xrtc_pch.DataBindings.Add("Text", ds, "pch");
            xrtc_gysdm.DataBindings.Add("Text", ds, "gysdm");
            xrtc_gysmc.DataBindings.Add("Text", ds, "gysmc");
            // ShowText is off for this barcode, so the ewm payload appears only as the QR symbol
            // and never as printed text.
            xrbc_ewm.DataBindings.Add("Text", ds, "ewm");
        }

        /// <summary>
        /// Layout is in tenths of a millimetre at 254 dpi: a nine-row, 65 mm wide table of caption
        /// and value cells, captions weight 1 and values weight 2, so values get two thirds of the
        /// width, with a 27.5 mm QR code in byte compaction mode to its right.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrbc_ewm = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_asn = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_hh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_wlh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_wlmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gyswlh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_sl = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_pch = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysdm = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.xrbc_ewm});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 580F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // xrbc_ewm
            // 
            this.xrbc_ewm.AutoModule = true;
            this.xrbc_ewm.Dpi = 254F;
            this.xrbc_ewm.LocationFloat = new DevExpress.Utils.PointFloat(700F, 25F);
            this.xrbc_ewm.Module = 5.08F;
            this.xrbc_ewm.Name = "xrbc_ewm";
            this.xrbc_ewm.ShowText = false;
            this.xrbc_ewm.SizeF = new System.Drawing.SizeF(275F, 275F);
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            this.xrbc_ewm.Symbology = qrCodeGenerator1;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(25F, 25F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow7,
            this.xrTableRow8,
            this.xrTableRow9});
            this.xrTable1.SizeF = new System.Drawing.SizeF(650F, 530F);
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrtc_asn});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = "ASN提货单号";
            this.xrTableCell1.Weight = 1D;
            this.xrtc_asn.Name = "xrtc_asn";
            this.xrtc_asn.Weight = 2D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2,
            this.xrtc_hh});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "ASN行号";
            this.xrTableCell2.Weight = 1D;
            this.xrtc_hh.Name = "xrtc_hh";
            this.xrtc_hh.Weight = 2D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrtc_wlh});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = "物料号";
            this.xrTableCell3.Weight = 1D;
            this.xrtc_wlh.Name = "xrtc_wlh";
            this.xrtc_wlh.Weight = 2D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4,
            this.xrtc_wlmc});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "物料名称";
            this.xrTableCell4.Weight = 1D;
            this.xrtc_wlmc.Name = "xrtc_wlmc";
            this.xrtc_wlmc.Weight = 2D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.xrtc_gyswlh});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = "供应商物料号";
            this.xrTableCell5.Weight = 1D;
            this.xrtc_gyswlh.Name = "xrtc_gyswlh";
            this.xrtc_gyswlh.Weight = 2D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrtc_sl});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "数量";
            this.xrTableCell6.Weight = 1D;
            this.xrtc_sl.Name = "xrtc_sl";
            this.xrtc_sl.Weight = 2D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.xrtc_pch});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "批次号";
            this.xrTableCell7.Weight = 1D;
            this.xrtc_pch.Name = "xrtc_pch";
            this.xrtc_pch.Weight = 2D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8,
            this.xrtc_gysdm});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = "供应商代码";
            this.xrTableCell8.Weight = 1D;
            this.xrtc_gysdm.Name = "xrtc_gysdm";
            this.xrtc_gysdm.Weight = 2D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9,
            this.xrtc_gysmc});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 1D;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Text = "供应商名称";
            this.xrTableCell9.Weight = 1D;
            this.xrtc_gysmc.Name = "xrtc_gysmc";
            this.xrtc_gysmc.Weight = 2D;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // QrCodeLabelReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageHeight = 600;
            this.PageWidth = 1000;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ShowPrintMarginsWarning = false;
            this.Version = "16.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.QrCodeLabelReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// The xrtc_ cells and xrbc_ewm receive bound values in BeforePrint; the xrTableCellN cells
        /// hold the fixed captions.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRBarCode xrbc_ewm;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_asn;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_hh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_wlh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_wlmc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gyswlh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_sl;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_pch;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysdm;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysmc;
    }
}
