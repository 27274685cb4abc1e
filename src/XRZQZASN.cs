/*
 * Prints one ASN as an A4 list: the ASN number and supplier sit in a boxed header in the top
 * margin band, and the detail band repeats one row per line of the caller's table with material,
 * lot, total quantity, SNP and package count. The constructor only stores the table. All binding
 * happens in BeforePrint, which copies the table, wraps the copy in a DataSet and binds every data
 * cell to a column by name. Units are tenths of a millimetre, so the 2100-wide page less 100 on
 * each side leaves the 1900 that both tables span.
 */
using System.Data;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// ASN sheet: the ASN and its supplier at the top, then one line per material and lot with the
    /// total quantity, the SNP and the number of packages.
    /// </summary>
    public class XRZQZASN : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// The caller's table is read only once printing starts, when BeforePrint copies it, and
        /// the constructor does not check its columns.
        /// </summary>
        private DataTable dtExecl;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrlb_Title;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ASN;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_SupplierId;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_SupplierName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// These are the caption cells. Their six weights (1.2, 2, 0.8, 0.8, 0.6, 0.6) equal those
        /// of the detail cells below, so over the common 1900 width each caption sits above its
        /// column. The material code column, for example, gets 1900 × 1.2 / 6 = 380, which is 38
        /// mm.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        /// <summary>
        /// Each detail cell prints once per row of the 80-high (8 mm) detail band. Changing one
        /// weight here without the matching caption cell shifts the columns apart.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrtc_MaterialCode;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_MaterialName;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_LOT;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_TotalQty;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_SNP;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_TotalPackages;

        /// <summary>
        /// _dt holds one ASN's lines: ASN, MaterialCode, MaterialName, TotalQty, SNP, TotalPackages,
        /// LOT, SupplierId, SupplierName.
        /// </summary>
        public XRZQZASN(DataTable _dt)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // The table is only stored here and is read when printing begins, so changes the
            // caller makes before then still appear on the sheet.
            dtExecl = _dt;
        }

        private void XRZQZASN_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The batch print clears and refills the caller's table for the next ASN, so the
            // report binds to its own copy.
            DataSet myDataSet = new DataSet();
            myDataSet.DataSetName = "myDataSet";
            DataTable table = dtExecl.Copy();
            // The name has to equal the DataMember set below, which picks this table out of the
            // DataSet as the source of detail rows.
            table.TableName = "Detail";
            myDataSet.Tables.Add(table);
            this.DataSource = myDataSet;
            this.DataMember = "Detail";
            // The three header cells take their text from the same table as the detail rows. The
            // header therefore relies on every row carrying the same ASN and supplier, as one
            // ASN's lines do.
            this.xrtc_ASN.DataBindings.Add("Text", myDataSet, "ASN");
            this.xrtc_SupplierId.DataBindings.Add("Text", myDataSet, "SupplierId");
            this.xrtc_SupplierName.DataBindings.Add("Text", myDataSet, "SupplierName");
            // Each name must be a column of dtExecl as listed in the constructor's summary.
            this.xrtc_MaterialCode.DataBindings.Add("Text", myDataSet, "MaterialCode");
            this.xrtc_MaterialName.DataBindings.Add("Text", myDataSet, "MaterialName");
            this.xrtc_LOT.DataBindings.Add("Text", myDataSet, "LOT");
            this.xrtc_TotalQty.DataBindings.Add("Text", myDataSet, "TotalQty");
            this.xrtc_SNP.DataBindings.Add("Text", myDataSet, "SNP");
            this.xrtc_TotalPackages.DataBindings.Add("Text", myDataSet, "TotalPackages");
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
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_MaterialCode = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_MaterialName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_LOT = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_TotalQty = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_SNP = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_TotalPackages = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrlb_Title = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_ASN = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_SupplierId = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_SupplierName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 80F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable2.Dpi = 254F;
            this.xrTable2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xrTable2.SizeF = new System.Drawing.SizeF(1900F, 80F);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.StylePriority.UseTextAlignment = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_MaterialCode,
            this.xrtc_MaterialName,
            this.xrtc_LOT,
            this.xrtc_TotalQty,
            this.xrtc_SNP,
            this.xrtc_TotalPackages});
            this.xrTableRow3.Dpi = 254F;
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // xrtc_MaterialCode
            // 
            this.xrtc_MaterialCode.Dpi = 254F;
            this.xrtc_MaterialCode.Name = "xrtc_MaterialCode";
            this.xrtc_MaterialCode.Weight = 1.2D;
            // 
            // xrtc_MaterialName
            // 
            this.xrtc_MaterialName.Dpi = 254F;
            this.xrtc_MaterialName.Name = "xrtc_MaterialName";
            this.xrtc_MaterialName.Weight = 2D;
            // 
            // xrtc_LOT
            // 
            this.xrtc_LOT.Dpi = 254F;
            this.xrtc_LOT.Name = "xrtc_LOT";
            this.xrtc_LOT.Weight = 0.8D;
            // 
            // xrtc_TotalQty
            // 
            this.xrtc_TotalQty.Dpi = 254F;
            this.xrtc_TotalQty.Name = "xrtc_TotalQty";
            this.xrtc_TotalQty.Weight = 0.8D;
            // 
            // xrtc_SNP
            // 
            this.xrtc_SNP.Dpi = 254F;
            this.xrtc_SNP.Name = "xrtc_SNP";
            this.xrtc_SNP.Weight = 0.6D;
            // 
            // xrtc_TotalPackages
            // 
            this.xrtc_TotalPackages.Dpi = 254F;
            this.xrtc_TotalPackages.Name = "xrtc_TotalPackages";
            this.xrtc_TotalPackages.Weight = 0.6D;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlb_Title,
            this.xrTable1});
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 400F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlb_Title
            // 
            this.xrlb_Title.Dpi = 254F;
            this.xrlb_Title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrlb_Title.LocationFloat = new DevExpress.Utils.PointFloat(100F, 60F);
            this.xrlb_Title.Name = "xrlb_Title";
            this.xrlb_Title.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrlb_Title.SizeF = new System.Drawing.SizeF(1900F, 100F);
            this.xrlb_Title.StylePriority.UseFont = false;
            this.xrlb_Title.StylePriority.UsePadding = false;
            this.xrlb_Title.StylePriority.UseTextAlignment = false;
            this.xrlb_Title.Text = "ASN发货清单";
            this.xrlb_Title.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(100F, 240F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(1900F, 160F);
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrtc_ASN,
            this.xrTableCell2,
            this.xrtc_SupplierId,
            this.xrtc_SupplierName});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = "ASN";
            this.xrTableCell1.Weight = 0.6D;
            // 
            // xrtc_ASN
            // 
            this.xrtc_ASN.Dpi = 254F;
            this.xrtc_ASN.Name = "xrtc_ASN";
            this.xrtc_ASN.Weight = 1.8D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "供应商";
            this.xrTableCell2.Weight = 0.6D;
            // 
            // xrtc_SupplierId
            // 
            this.xrtc_SupplierId.Dpi = 254F;
            this.xrtc_SupplierId.Name = "xrtc_SupplierId";
            this.xrtc_SupplierId.Weight = 0.8D;
            // 
            // xrtc_SupplierName
            // 
            this.xrtc_SupplierName.Dpi = 254F;
            this.xrtc_SupplierName.Name = "xrtc_SupplierName";
            this.xrtc_SupplierName.Weight = 2.2D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell5,
            this.xrTableCell6,
            this.xrTableCell7,
            this.xrTableCell8});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = "物料号";
            this.xrTableCell3.Weight = 1.2D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "物料名称";
            this.xrTableCell4.Weight = 2D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Dpi = 254F;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = "批次号";
            this.xrTableCell5.Weight = 0.8D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Dpi = 254F;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "总数量";
            this.xrTableCell6.Weight = 0.8D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Dpi = 254F;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "SNP";
            this.xrTableCell7.Weight = 0.6D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Dpi = 254F;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = "箱数";
            this.xrTableCell8.Weight = 0.6D;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 100F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // XRZQZASN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 400, 100);
            this.PageHeight = 2970;
            this.PageWidth = 2100;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 25F;
            this.Version = "16.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XRZQZASN_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
