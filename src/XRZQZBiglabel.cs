/*
 * Prints small Code 128 package labels, 100 by 50 mm with no margins, where the 500-high detail
 * band equals the page height, so each bound row fills one page. BeforePrint turns the
 * print-screen grid into a two-column table of trimmed barcode and part number. It hands a copy of
 * that table to DALTETECLabelTable.SplitData with barcodeType and binds the barcode and the split
 * text cells to the table it returns. PrintProgress then sends the unsplit table to
 * DALTETECLabelTable.SaveDALTETECBarcode and calls LabelInfoRecord.MarkPrinted, once per report
 * instance. It depends on BeforePrint having filled printedTable first.
 */
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// 张家口大标签: each package row gives copies of a label with its barcode and part number,
    /// split into the pieces printed on the label (see DALTETECLabelTable.SplitData).
    /// </summary>
    public class XRZQZBiglabel : DevExpress.XtraReports.UI.XtraReport
    {
        private DataTable dtExecl;
        /// <summary>
        /// "big" gives 2 copies a package, any other value 4.
        /// </summary>
        private string barcodeType;
        /// <summary>
        /// One row per package (BARCODE, PART_NO): what is sent to the service once printed.
        /// </summary>
        private DataTable printedTable;
        /// <summary>
        /// This flag is false until the first PrintProgress call and is never reset, so printing
        /// the same instance again neither saves nor marks the list a second time.
        /// </summary>
        private bool saved;
        private System.ComponentModel.IContainer components = null;
        protected DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// The barcode is bound to the full value with ShowText off, so the readable text comes
        /// only from the split cells in xrTable1.
        /// </summary>
        protected DevExpress.XtraReports.UI.XRBarCode xrbc_BARCODE;
        protected DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_BARCODELEFT;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_BARCODECENTER;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_BARCODERIGHT;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_PART_NOLEFT;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_PART_NORIGHT;

        /// <summary>
        /// _dt is the grid of the print screen: 唯一码 is the barcode and 物料号 the part number.
        /// </summary>
        public XRZQZBiglabel(DataTable _dt, string _type)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Both values are only stored here and are read in BeforePrint, so the grid's contents
            // at print time are what gets printed.
            dtExecl = _dt;
            barcodeType = _type;
        }

        private void XRZQZBiglabel_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The DataMember set below names Detail, so the table SplitData returns has to keep
            // this name.
            printedTable = new DataTable("Detail");
            printedTable.Columns.Add("BARCODE", typeof(string));
            printedTable.Columns.Add("PART_NO", typeof(string));
            for (int i = 0; i < dtExecl.Rows.Count; i++)
            {
                // Columns are looked up by the grid's header text, so a grid without 唯一码 or 物料号
                // makes this throw. Values are trimmed so that stray spaces reach neither the
                // barcode nor the saved record.
                printedTable.Rows.Add(new object[] { dtExecl.Rows[i]["唯一码"].ToString().Trim(), dtExecl.Rows[i]["物料号"].ToString().Trim() });
            }
            // SplitData adds its columns to the table it is given, so it gets a copy and the
            // table sent to the service keeps the two plain columns.
            DataTable table = DALTETECLabelTable.SplitData(printedTable.Copy(), barcodeType);
            DataSet myDataSet = new DataSet();
            myDataSet.DataSetName = "myDataSet";
            myDataSet.Tables.Add(table);
            this.DataSource = myDataSet;
            this.DataMember = "Detail";
            // Apart from BARCODE, these columns come from SplitData, and the names here must match
            // the ones it adds.
            this.xrbc_BARCODE.DataBindings.Add("Text", myDataSet, "BARCODE");
            this.xrtc_BARCODELEFT.DataBindings.Add("Text", myDataSet, "BARCODELEFT");
            this.xrtc_BARCODECENTER.DataBindings.Add("Text", myDataSet, "BARCODECENTER");
            this.xrtc_BARCODERIGHT.DataBindings.Add("Text", myDataSet, "BARCODERIGHT");
            this.xrtc_PART_NOLEFT.DataBindings.Add("Text", myDataSet, "PART_NOLEFT");
            this.xrtc_PART_NORIGHT.DataBindings.Add("Text", myDataSet, "PART_NORIGHT");
        }

        /// <summary>
        /// On the first printed page the printed barcodes go to the service and the list is marked
        /// printed, so the print screen refuses to print it again.
        /// </summary>
        private void XRZQZBiglabel_PrintProgress(object sender, PrintProgressEventArgs e)
        {
            // PrintProgress runs for each printed page, and each label is one page. A run of 6
            // label rows calls this 6 times, and only the first passes this check.
            if (saved)
            {
                return;
            }
            // The flag is set before the calls, so if saving throws, later pages do not try again
            // and MarkPrinted is not reached.
            saved = true;
            DALTETECLabelTable.SaveDALTETECBarcode(printedTable);
            // This runs only after the save has returned, so a list is marked printed only once
            // its barcodes were sent.
            LabelInfoRecord.MarkPrinted();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator1 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrbc_BARCODE = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_BARCODELEFT = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_BARCODECENTER = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_BARCODERIGHT = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_PART_NOLEFT = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_PART_NORIGHT = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrbc_BARCODE,
            this.xrTable1});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 500F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrbc_BARCODE
            // 
            this.xrbc_BARCODE.AutoModule = true;
            this.xrbc_BARCODE.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrbc_BARCODE.Dpi = 254F;
            this.xrbc_BARCODE.LocationFloat = new DevExpress.Utils.PointFloat(50F, 40F);
            this.xrbc_BARCODE.Name = "xrbc_BARCODE";
            this.xrbc_BARCODE.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_BARCODE.ShowText = false;
            this.xrbc_BARCODE.SizeF = new System.Drawing.SizeF(900F, 180F);
            this.xrbc_BARCODE.StylePriority.UseBorders = false;
            this.xrbc_BARCODE.StylePriority.UsePadding = false;
            code128Generator1.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.xrbc_BARCODE.Symbology = code128Generator1;
            // 
            // xrTable1
            // 
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 240F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(900F, 220F);
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_BARCODELEFT,
            this.xrtc_BARCODECENTER,
            this.xrtc_BARCODERIGHT});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // xrtc_BARCODELEFT
            // 
            this.xrtc_BARCODELEFT.Dpi = 254F;
            this.xrtc_BARCODELEFT.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_BARCODELEFT.Name = "xrtc_BARCODELEFT";
            this.xrtc_BARCODELEFT.StylePriority.UseFont = false;
            this.xrtc_BARCODELEFT.StylePriority.UseTextAlignment = false;
            this.xrtc_BARCODELEFT.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrtc_BARCODELEFT.Weight = 1.6D;
            // 
            // xrtc_BARCODECENTER
            // 
            this.xrtc_BARCODECENTER.Dpi = 254F;
            this.xrtc_BARCODECENTER.Name = "xrtc_BARCODECENTER";
            this.xrtc_BARCODECENTER.Weight = 0.8D;
            // 
            // xrtc_BARCODERIGHT
            // 
            this.xrtc_BARCODERIGHT.Dpi = 254F;
            this.xrtc_BARCODERIGHT.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_BARCODERIGHT.Name = "xrtc_BARCODERIGHT";
            this.xrtc_BARCODERIGHT.StylePriority.UseFont = false;
            this.xrtc_BARCODERIGHT.Weight = 0.6D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_PART_NOLEFT,
            this.xrtc_PART_NORIGHT});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1.2D;
            // 
            // xrtc_PART_NOLEFT
            // 
            this.xrtc_PART_NOLEFT.Dpi = 254F;
            this.xrtc_PART_NOLEFT.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_PART_NOLEFT.Name = "xrtc_PART_NOLEFT";
            this.xrtc_PART_NOLEFT.StylePriority.UseFont = false;
            this.xrtc_PART_NOLEFT.StylePriority.UseTextAlignment = false;
            this.xrtc_PART_NOLEFT.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrtc_PART_NOLEFT.Weight = 1D;
            // 
            // xrtc_PART_NORIGHT
            // 
            this.xrtc_PART_NORIGHT.Dpi = 254F;
            this.xrtc_PART_NORIGHT.Name = "xrtc_PART_NORIGHT";
            this.xrtc_PART_NORIGHT.Weight = 2D;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // XRZQZBiglabel
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageHeight = 500;
            this.PageWidth = 1000;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 25F;
            this.Version = "16.1";
            this.PrintProgress += new DevExpress.XtraPrinting.PrintProgressEventHandler(this.XRZQZBiglabel_PrintProgress);
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XRZQZBiglabel_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
