/*
 * Prints one label per row of a supplied table, using a DevExpress report whose layout is built in
 * InitializeComponent. The constructor stores the table and a target-location string, then records
 * the designer's page height as the height of one label. When printing starts, the BeforePrint
 * handler copies each source row into a fresh "Detail" table of string columns. It adds prefixed
 * texts for the Code 128 barcodes and a pipe-joined text for the QR codes, stretches the page to
 * one label per row, and binds the report's cells, barcodes and rotated labels to those columns.
 */
using DevExpress.XtraPrinting.BarCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace 生成二维码
{
    public class BarcodeLabelReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Source rows, one per label, read in BeforePrint by their Chinese column headers; a
        /// header that is absent makes the DataRow indexer throw.
        /// </summary>
        private System.Data.DataTable dtExecl;
        /// <summary>
        /// Copied unchanged into every label's "mbkw" column, so all labels of one run show the
        /// same value.
        /// </summary>
        private string mbkw;
        /// <summary>
        /// The designer's page height, one label.
        /// </summary>
        private int labelHeight;
        /// <summary>
        /// InitializeComponent must run before PageHeight is read, because it is what sets the page
        /// height to 550; reading it earlier would capture the default height instead.
        /// </summary>
        public BarcodeLabelReport(System.Data.DataTable _dt, string _mbkw)
        {
            InitializeComponent();
            this.dtExecl = _dt;
            this.mbkw = _mbkw;
            this.labelHeight = this.PageHeight;
        }

        /// <summary>
        /// Wired to BeforePrint at the end of InitializeComponent, so the data source and bindings
        /// are set up just before the document is built.
        /// </summary>
        private void BarcodeLabelReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A new DataSet is built on every run, so rows from an earlier print are not carried
            // over.
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.DataSetName = "myDataSet";
            System.Data.DataTable dtDetail = new System.Data.DataTable("Detail");
            ds.Tables.Add(dtDetail);
            // Every column is a string; the bindings below refer to these exact names, and the row
            // array in the loop must follow this column order.
            dtDetail.Columns.Add("ljh", typeof(string)); //零件号
            dtDetail.Columns.Add("ljhewm", typeof(string));//零件码
            dtDetail.Columns.Add("cgddh", typeof(string));//采购订单号
            dtDetail.Columns.Add("kw", typeof(string));//库位
            dtDetail.Columns.Add("ljms", typeof(string));//零件描述
            dtDetail.Columns.Add("gysmc", typeof(string));//供应商名称
            dtDetail.Columns.Add("gysbm", typeof(string));//供应商编码
            dtDetail.Columns.Add("sl", typeof(string));//数量
            dtDetail.Columns.Add("slewm", typeof(string));//数量码
            dtDetail.Columns.Add("dyrq", typeof(string));//日期
            dtDetail.Columns.Add("revision", typeof(string));//版本号
            dtDetail.Columns.Add("revisionewm", typeof(string));//版本号码
            dtDetail.Columns.Add("pch", typeof(string));//批次号
            dtDetail.Columns.Add("cghydh", typeof(string));//货运单号
            dtDetail.Columns.Add("bqxlh", typeof(string));//标签序列号
            dtDetail.Columns.Add("bqxlhewm", typeof(string));//标签序列号码
            dtDetail.Columns.Add("bqlx", typeof(string));//标签类型
            dtDetail.Columns.Add("zhou", typeof(string));//周
            dtDetail.Columns.Add("site", typeof(string));//地点
            dtDetail.Columns.Add("mbkw", typeof(string));//目标库位
            dtDetail.Columns.Add("ewm", typeof(string));

            System.DateTime dt = DateTime.Now.Date;

            // With CalendarWeekRule.FirstDay and Monday as the week start, week 1 runs from the
            // first day of the year up to the day before the next Monday. If that first day is a
            // Sunday, it alone is W1 and the Monday after it begins W2.
            int weekOfYear = new System.Globalization.GregorianCalendar().GetWeekOfYear(dt, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

            // Date and week are worked out once, so every label in a run carries the same
            // two-digit-year "yy-MM-dd" text and "W" number.
            string rq = dt.ToString("yy-MM-dd");
            string zhou = @"W" + weekOfYear;
            for (int i = 0; i < dtExecl.Rows.Count; i++)
            {


                // ToString turns a DBNull cell into an empty string, so blank source cells print
                // as empty text rather than failing.
                string ljh = dtExecl.Rows[i]["零件号"].ToString();
                // The barcode texts are the plain values with a fixed lead: "P" on the part
                // number, "Q" on the quantity, "2P" on the revision and "T" on the serial. A part
                // number X is encoded as "PX", while the text cell shows "X".
                string ljhewm = "P" + dtExecl.Rows[i]["零件号"].ToString();
                string cgddh = dtExecl.Rows[i]["采购订单号"].ToString();
                string kw = dtExecl.Rows[i]["库位"].ToString();
                string ljms = dtExecl.Rows[i]["零件描述1"].ToString();
                string gysmc = dtExecl.Rows[i]["供应商名称"].ToString();
                string gysbm = dtExecl.Rows[i]["供应商编码"].ToString();
                string sl = dtExecl.Rows[i]["数量"].ToString();
                string slewm = "Q" + dtExecl.Rows[i]["数量"].ToString();
                string dyrq = rq;
                string re = dtExecl.Rows[i]["版本号"].ToString();
                string ree = "2P" + dtExecl.Rows[i]["版本号"].ToString();
                string pch = dtExecl.Rows[i]["批次号"].ToString();
                string cghyd = dtExecl.Rows[i]["货运单号"].ToString();
                string bqxlh = dtExecl.Rows[i]["标签序列号"].ToString();
                string bqxlhewm = "T" + dtExecl.Rows[i]["标签序列号"].ToString();
                string bqlx = dtExecl.Rows[i]["标签类型"].ToString();
                string dd = dtExecl.Rows[i]["地点"].ToString();


                // The QR text holds eleven pipe-separated slots in parentheses, and the eighth is
                // always empty. Serial S1, type A, order PO1, part X, location K, quantity 10,
                // batch B, supplier V, site D and revision C give "(S1|A|PO1|X|K|10|B||V|D|C)".
                // Description, supplier name, shipment number and mbkw are not included.
                string XuLiu = "(" + bqxlh + "|" + bqlx + "|" + cgddh + "|" + ljh + "|" + kw + "|" + sl + "|" + pch + "||" + gysbm + "|" + dd + "|" + re + ")";


                // Values are matched to columns by position, not by name, so this array must list
                // its 21 values in the same order as the Columns.Add calls above.
                dtDetail.Rows.Add(new object[] {
                    ljh, ljhewm, cgddh, kw, ljms, gysmc, gysbm, sl, slewm, rq, re, ree
                    , pch, cghyd, bqxlh, bqxlhewm, bqlx, zhou, dd, mbkw,XuLiu
                });
            }


            // This reads the page height set by the designer (550 tenths of a millimetre), which
            // is one label, so a document made again is not stretched twice.
            int d = this.labelHeight;

            // One label height per row: three rows give 550 × 3 = 1650 tenths of a millimetre.
            // With no rows the height becomes 0.
            this.PageHeight = d * dtExecl.Rows.Count;
            // Setting DataMember to "Detail" makes the Detail band repeat once for each row added
            // above.
            this.DataSource = ds;
            this.DataMember = "Detail";
            // Both QR codes take the pipe-joined "ewm" text. Each Code 128 barcode takes its
            // prefixed column, and the neighbouring text cell shows the unprefixed value.
            xrbc_ewm.DataBindings.Add("Text", ds, "ewm");
            xrbc_ljh.DataBindings.Add("Text", ds, "ljhewm");
            xrtc_ljh.DataBindings.Add("Text", ds, "ljh");
            xrtc_ljms.DataBindings.Add("Text", ds, "ljms");
            xrtc_gysmc.DataBindings.Add("Text", ds, "gysmc");
            xrtc_sl.DataBindings.Add("Text", ds, "sl");
            xrbc_slewm.DataBindings.Add("Text", ds, "slewm");
            xrtc_dyrq.DataBindings.Add("Text", ds, "dyrq");
            xrtc_revision.DataBindings.Add("Text", ds, "revision");
            xrbc_revisionewm.DataBindings.Add("Text", ds, "revisionewm");
            xrtc_pch.DataBindings.Add("Text", ds, "pch");
            xrtc_cghydh.DataBindings.Add("Text", ds, "cghydh");
            xrbc_bqxlhewm.DataBindings.Add("Text", ds, "bqxlhewm");
            xrtc_bqxlh.DataBindings.Add("Text", ds, "bqxlh");
            xrtc_rq.DataBindings.Add("Text", ds, "dyrq");
            xrtc_zhou.DataBindings.Add("Text", ds, "zhou");
            xrtc_site.DataBindings.Add("Text", ds, "site");
            xrtc_mbkw.DataBindings.Add("Text", ds, "mbkw");

            // These labels sit in the right-hand cell and are rotated 270 degrees, giving a
            // sideways copy of part number, quantity, revision, batch, serial, date and site.
            xrlb_ljh.DataBindings.Add("Text", ds, "ljh");
            xrlb_sl.DataBindings.Add("Text", ds, "sl");
            xrlb_revision.DataBindings.Add("Text", ds, "revision");
            xr_pch.DataBindings.Add("Text", ds, "pch");
            xrlb_bqxlh.DataBindings.Add("Text", ds, "bqxlh");
            xrlb_rq.DataBindings.Add("Text", ds, "dyrq");
            xrlb_site.DataBindings.Add("Text", ds, "site");
            xrbc_ewm2.DataBindings.Add("Text", ds, "ewm");
        

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose call, not when the finalizer runs
            // with disposing false.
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
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator2 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator3 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator4 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator2 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrtb_mian = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtb_Left = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_rq = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_zhou = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_site = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtb_ljh = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrbc_ljh = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_ljh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_ljms = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow31 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_sl = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrbc_slewm = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtb_mbkw = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_mbkw = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_dyrq = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_revision = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrbc_revisionewm = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtb_isbound = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_isbound = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtb_quality = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_quality = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_pch = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_cghydh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrbc_bqxlhewm = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_bqxlh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrbc_ewm = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrbc_ewm2 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrlb_site = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlb_rq = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlb_bqxlh = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlb_ljh = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlb_sl = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlb_revision = new DevExpress.XtraReports.UI.XRLabel();
            this.xr_pch = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_mian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_ljh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_mbkw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_isbound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_quality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrtb_mian});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 488F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrtb_mian
            // 
            this.xrtb_mian.Dpi = 254F;
            this.xrtb_mian.KeepTogether = true;
            this.xrtb_mian.LocationFloat = new DevExpress.Utils.PointFloat(28F, 18F);
            this.xrtb_mian.Name = "xrtb_mian";
            this.xrtb_mian.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 10, 0, 254F);
            this.xrtb_mian.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrtb_mian.SizeF = new System.Drawing.SizeF(1007.3F, 470F);
            this.xrtb_mian.StylePriority.UsePadding = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1.0828888600396034D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrtb_Left});
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Weight = 1.5098039215686274D;
            // 
            // xrtb_Left
            // 
            this.xrtb_Left.Dpi = 254F;
            this.xrtb_Left.LocationFloat = new DevExpress.Utils.PointFloat(40F, 62F);
            this.xrtb_Left.Name = "xrtb_Left";
            this.xrtb_Left.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2,
            this.xrTableRow31});
            this.xrtb_Left.SizeF = new System.Drawing.SizeF(730F, 400F);
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableRow2.BorderWidth = 1F;
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.StylePriority.UseBorders = false;
            this.xrTableRow2.StylePriority.UseBorderWidth = false;
            this.xrTableRow2.Weight = 0.7114624806800592D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell3.BorderWidth = 1F;
            this.xrTableCell3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2,
            this.xrTable1});
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseBorderWidth = false;
            this.xrTableCell3.Weight = 1D;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable2.Dpi = 254F;
            this.xrTable2.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(560F, 20F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8,
            this.xrTableRow9,
            this.xrTableRow10});
            this.xrTable2.SizeF = new System.Drawing.SizeF(170F, 140F);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.StylePriority.UsePadding = false;
            this.xrTable2.StylePriority.UseTextAlignment = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_rq});
            this.xrTableRow8.Dpi = 254F;
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 0.900000015347669D;
            // 
            // xrtc_rq
            // 
            this.xrtc_rq.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrtc_rq.Dpi = 254F;
            this.xrtc_rq.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_rq.Name = "xrtc_rq";
            this.xrtc_rq.StylePriority.UseBorders = false;
            this.xrtc_rq.StylePriority.UseFont = false;
            this.xrtc_rq.StylePriority.UseTextAlignment = false;
            this.xrtc_rq.Text = "xrtc_rq";
            this.xrtc_rq.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.xrtc_rq.Weight = 1D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_zhou});
            this.xrTableRow9.Dpi = 254F;
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.StylePriority.UseTextAlignment = false;
            this.xrTableRow9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrTableRow9.Weight = 0.8999999878107449D;
            // 
            // xrtc_zhou
            // 
            this.xrtc_zhou.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrtc_zhou.Dpi = 254F;
            this.xrtc_zhou.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_zhou.Name = "xrtc_zhou";
            this.xrtc_zhou.StylePriority.UseBorders = false;
            this.xrtc_zhou.StylePriority.UseFont = false;
            this.xrtc_zhou.Text = "xrtc_zhou";
            this.xrtc_zhou.Weight = 1D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_site});
            this.xrTableRow10.Dpi = 254F;
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 0.9999999968415861D;
            // 
            // xrtc_site
            // 
            this.xrtc_site.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrtc_site.Dpi = 254F;
            this.xrtc_site.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_site.Name = "xrtc_site";
            this.xrtc_site.StylePriority.UseBorders = false;
            this.xrtc_site.StylePriority.UseFont = false;
            this.xrtc_site.StylePriority.UseTextAlignment = false;
            this.xrtc_site.Text = "xrtc_site";
            this.xrtc_site.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_site.Weight = 1D;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrTable1.KeepTogether = true;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5});
            this.xrTable1.SizeF = new System.Drawing.SizeF(560F, 160F);
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UsePadding = false;
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4,
            this.xrTableCell5});
            this.xrTableRow3.Dpi = 254F;
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1.0321029000586972D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.Text = "零件号:";
            this.xrTableCell4.Weight = 0.32794024992293874D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrtb_ljh});
            this.xrTableCell5.Dpi = 254F;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Weight = 1.5085252020787037D;
            // 
            // xrtb_ljh
            // 
            this.xrtb_ljh.Dpi = 254F;
            this.xrtb_ljh.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtb_ljh.LocationFloat = new DevExpress.Utils.PointFloat(3.683335F, 0F);
            this.xrtb_ljh.Name = "xrtb_ljh";
            this.xrtb_ljh.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6,
            this.xrTableRow7});
            this.xrtb_ljh.SizeF = new System.Drawing.SizeF(400F, 80F);
            this.xrtb_ljh.StylePriority.UseFont = false;
            this.xrtb_ljh.StylePriority.UseTextAlignment = false;
            this.xrtb_ljh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8});
            this.xrTableRow6.Dpi = 254F;
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.7D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrbc_ljh});
            this.xrTableCell8.Dpi = 254F;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Weight = 1D;
            // 
            // xrbc_ljh
            // 
            this.xrbc_ljh.AutoModule = true;
            this.xrbc_ljh.Dpi = 254F;
            this.xrbc_ljh.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrbc_ljh.Module = 5.08F;
            this.xrbc_ljh.Name = "xrbc_ljh";
            this.xrbc_ljh.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_ljh.ShowText = false;
            this.xrbc_ljh.SizeF = new System.Drawing.SizeF(310F, 40F);
            this.xrbc_ljh.StylePriority.UsePadding = false;
            code128Generator1.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.xrbc_ljh.Symbology = code128Generator1;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_ljh});
            this.xrTableRow7.Dpi = 254F;
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 0.7000000000000001D;
            // 
            // xrtc_ljh
            // 
            this.xrtc_ljh.Dpi = 254F;
            this.xrtc_ljh.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xrtc_ljh.Name = "xrtc_ljh";
            this.xrtc_ljh.StylePriority.UseFont = false;
            this.xrtc_ljh.StylePriority.UsePadding = false;
            this.xrtc_ljh.StylePriority.UseTextAlignment = false;
            this.xrtc_ljh.Text = "xrtc_ljh";
            this.xrtc_ljh.Weight = 1D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrtc_ljms});
            this.xrTableRow4.Dpi = 254F;
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.5160514584571925D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Dpi = 254F;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "零件描述:";
            this.xrTableCell6.Weight = 0.4263223351082439D;
            // 
            // xrtc_ljms
            // 
            this.xrtc_ljms.Dpi = 254F;
            this.xrtc_ljms.Name = "xrtc_ljms";
            this.xrtc_ljms.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrtc_ljms.StylePriority.UsePadding = false;
            this.xrtc_ljms.Text = "xrtc_ljms";
            this.xrtc_ljms.Weight = 1.4101431168933984D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.xrtc_gysmc});
            this.xrTableRow5.Dpi = 254F;
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.StylePriority.UseBorders = false;
            this.xrTableRow5.Weight = 0.5160514705900741D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell7.Dpi = 254F;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseBorders = false;
            this.xrTableCell7.Text = "供应商名称:";
            this.xrTableCell7.Weight = 0.5083073783609043D;
            // 
            // xrtc_gysmc
            // 
            this.xrtc_gysmc.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrtc_gysmc.Dpi = 254F;
            this.xrtc_gysmc.Name = "xrtc_gysmc";
            this.xrtc_gysmc.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrtc_gysmc.StylePriority.UseBorders = false;
            this.xrtc_gysmc.StylePriority.UsePadding = false;
            this.xrtc_gysmc.Text = "xrtc_gysmc";
            this.xrtc_gysmc.Weight = 1.328158073640738D;
            // 
            // xrTableRow31
            // 
            this.xrTableRow31.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrTableRow31.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell38});
            this.xrTableRow31.Dpi = 254F;
            this.xrTableRow31.Name = "xrTableRow31";
            this.xrTableRow31.StylePriority.UseBorders = false;
            this.xrTableRow31.Weight = 1.0671936485435818D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell38.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            this.xrTableCell38.Dpi = 254F;
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.StylePriority.UseBorders = false;
            this.xrTableCell38.Weight = 1D;
            // 
            // xrTable3
            // 
            this.xrTable3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable3.Dpi = 254F;
            this.xrTable3.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrTable3.KeepTogether = true;
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow19});
            this.xrTable3.SizeF = new System.Drawing.SizeF(730F, 240F);
            this.xrTable3.StylePriority.UseBorders = false;
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.StylePriority.UsePadding = false;
            this.xrTable3.StylePriority.UseTextAlignment = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9,
            this.xrtc_sl,
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell13});
            this.xrTableRow11.Dpi = 254F;
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.StylePriority.UseBorders = false;
            this.xrTableRow11.Weight = 1.7456895980145932D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Dpi = 254F;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "数量：";
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell9.Weight = 0.43052640386185D;
            // 
            // xrtc_sl
            // 
            this.xrtc_sl.Dpi = 254F;
            this.xrtc_sl.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xrtc_sl.Name = "xrtc_sl";
            this.xrtc_sl.StylePriority.UseFont = false;
            this.xrtc_sl.StylePriority.UseTextAlignment = false;
            this.xrtc_sl.Text = "xrtc_sl";
            this.xrtc_sl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrtc_sl.Weight = 0.9686843849790606D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrbc_slewm});
            this.xrTableCell10.Dpi = 254F;
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Weight = 0.6457895656963469D;
            // 
            // xrbc_slewm
            // 
            this.xrbc_slewm.AutoModule = true;
            this.xrbc_slewm.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrbc_slewm.Dpi = 254F;
            this.xrbc_slewm.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrbc_slewm.Module = 5.08F;
            this.xrbc_slewm.Name = "xrbc_slewm";
            this.xrbc_slewm.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_slewm.ShowText = false;
            this.xrbc_slewm.SizeF = new System.Drawing.SizeF(120F, 40F);
            this.xrbc_slewm.StylePriority.UseBorders = false;
            this.xrbc_slewm.StylePriority.UsePadding = false;
            code128Generator2.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.xrbc_slewm.Symbology = code128Generator2;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Dpi = 254F;
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Weight = 0.8233816984078118D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTableCell13.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrtb_mbkw});
            this.xrTableCell13.Dpi = 254F;
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.StylePriority.UseBorders = false;
            this.xrTableCell13.Weight = 1.0601712285644591D;
            // 
            // xrtb_mbkw
            // 
            this.xrtb_mbkw.Dpi = 254F;
            this.xrtb_mbkw.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtb_mbkw.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrtb_mbkw.Name = "xrtb_mbkw";
            this.xrtb_mbkw.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow13,
            this.xrTableRow14});
            this.xrtb_mbkw.SizeF = new System.Drawing.SizeF(190F, 45F);
            this.xrtb_mbkw.StylePriority.UseFont = false;
            this.xrtb_mbkw.StylePriority.UseTextAlignment = false;
            this.xrtb_mbkw.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell17,
            this.xrTableCell18});
            this.xrTableRow13.Dpi = 254F;
            this.xrTableRow13.Font = new System.Drawing.Font("微软雅黑", 6F);
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.StylePriority.UseFont = false;
            this.xrTableRow13.Weight = 0.5249999904632567D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell17.Dpi = 254F;
            this.xrTableCell17.Font = new System.Drawing.Font("宋体", 6F);
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.StylePriority.UseBorders = false;
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.Text = "UNIT:";
            this.xrTableCell17.Weight = 1.1550000304257806D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell18.Dpi = 254F;
            this.xrTableCell18.Font = new System.Drawing.Font("宋体", 6F);
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.StylePriority.UseBorders = false;
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.Text = "LOCATION";
            this.xrTableCell18.Weight = 2.144999969574219D;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell20,
            this.xrTableCell21,
            this.xrtc_mbkw});
            this.xrTableRow14.Dpi = 254F;
            this.xrTableRow14.Font = new System.Drawing.Font("微软雅黑", 5.5F);
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.StylePriority.UseFont = false;
            this.xrTableRow14.Weight = 1.050000009536743D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableCell20.Dpi = 254F;
            this.xrTableCell20.Font = new System.Drawing.Font("微软雅黑", 5F);
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.StylePriority.UseBorders = false;
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.StylePriority.UseTextAlignment = false;
            this.xrTableCell20.Text = "EA";
            this.xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell20.Weight = 0.6078947319360374D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Dpi = 254F;
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Weight = 0.17368421052631583D;
            // 
            // xrtc_mbkw
            // 
            this.xrtc_mbkw.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrtc_mbkw.Dpi = 254F;
            this.xrtc_mbkw.Font = new System.Drawing.Font("微软雅黑", 5.5F);
            this.xrtc_mbkw.Name = "xrtc_mbkw";
            this.xrtc_mbkw.StylePriority.UseBorders = false;
            this.xrtc_mbkw.StylePriority.UseFont = false;
            this.xrtc_mbkw.StylePriority.UsePadding = false;
            this.xrtc_mbkw.Weight = 2.5184210575376467D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell12,
            this.xrtc_dyrq,
            this.xrTableCell14,
            this.xrtc_revision,
            this.xrTableCell15,
            this.xrTableCell23,
            this.xrTableCell16});
            this.xrTableRow12.Dpi = 254F;
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 2.133620675561464D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Dpi = 254F;
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Text = "打印日期:";
            this.xrTableCell12.Weight = 0.7900336911543854D;
            // 
            // xrtc_dyrq
            // 
            this.xrtc_dyrq.Dpi = 254F;
            this.xrtc_dyrq.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrtc_dyrq.Name = "xrtc_dyrq";
            this.xrtc_dyrq.StylePriority.UseFont = false;
            this.xrtc_dyrq.Text = "xrtc_dyrq";
            this.xrtc_dyrq.Weight = 0.9115773773735611D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Dpi = 254F;
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.Text = "版本号:";
            this.xrTableCell14.Weight = 0.6077182592985717D;
            // 
            // xrtc_revision
            // 
            this.xrtc_revision.Dpi = 254F;
            this.xrtc_revision.Name = "xrtc_revision";
            this.xrtc_revision.StylePriority.UseFont = false;
            this.xrtc_revision.StylePriority.UsePadding = false;
            this.xrtc_revision.StylePriority.UseTextAlignment = false;
            this.xrtc_revision.Text = "C";
            this.xrtc_revision.Weight = 0.24308729358830208D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrbc_revisionewm});
            this.xrTableCell15.Dpi = 254F;
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Weight = 0.7292618693019035D;
            // 
            // xrbc_revisionewm
            // 
            this.xrbc_revisionewm.AutoModule = true;
            this.xrbc_revisionewm.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrbc_revisionewm.Dpi = 254F;
            this.xrbc_revisionewm.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            this.xrbc_revisionewm.Module = 5.08F;
            this.xrbc_revisionewm.Name = "xrbc_revisionewm";
            this.xrbc_revisionewm.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_revisionewm.ShowText = false;
            this.xrbc_revisionewm.SizeF = new System.Drawing.SizeF(120F, 40F);
            this.xrbc_revisionewm.StylePriority.UseBorders = false;
            this.xrbc_revisionewm.StylePriority.UsePadding = false;
            code128Generator3.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.xrbc_revisionewm.Symbology = code128Generator3;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Dpi = 254F;
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.StylePriority.UseBorders = false;
            this.xrTableCell23.Weight = 0.08994226419353646D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTableCell16.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrtb_isbound,
            this.xrtb_quality});
            this.xrTableCell16.Dpi = 254F;
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.StylePriority.UseBorders = false;
            this.xrTableCell16.Weight = 1.0647223697744135D;
            // 
            // xrtb_isbound
            // 
            this.xrtb_isbound.Dpi = 254F;
            this.xrtb_isbound.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtb_isbound.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrtb_isbound.Name = "xrtb_isbound";
            this.xrtb_isbound.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow15,
            this.xrTableRow16});
            this.xrtb_isbound.SizeF = new System.Drawing.SizeF(80F, 50F);
            this.xrtb_isbound.StylePriority.UseFont = false;
            this.xrtb_isbound.StylePriority.UseTextAlignment = false;
            this.xrtb_isbound.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell19});
            this.xrTableRow15.Dpi = 254F;
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.StylePriority.UseFont = false;
            this.xrTableRow15.Weight = 0.5599999923706054D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell19.Dpi = 254F;
            this.xrTableCell19.Font = new System.Drawing.Font("宋体", 5.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseBorders = false;
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "IsBound";
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell19.Weight = 0.6729930280767847D;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_isbound});
            this.xrTableRow16.Dpi = 254F;
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Weight = 0.8400000076293948D;
            // 
            // xrtc_isbound
            // 
            this.xrtc_isbound.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrtc_isbound.Dpi = 254F;
            this.xrtc_isbound.Font = new System.Drawing.Font("宋体", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_isbound.Name = "xrtc_isbound";
            this.xrtc_isbound.StylePriority.UseBorders = false;
            this.xrtc_isbound.StylePriority.UseFont = false;
            this.xrtc_isbound.Weight = 0.6729930280767847D;
            // 
            // xrtb_quality
            // 
            this.xrtb_quality.Dpi = 254F;
            this.xrtb_quality.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtb_quality.LocationFloat = new DevExpress.Utils.PointFloat(85F, 0F);
            this.xrtb_quality.Name = "xrtb_quality";
            this.xrtb_quality.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow17,
            this.xrTableRow18});
            this.xrtb_quality.SizeF = new System.Drawing.SizeF(75F, 55F);
            this.xrtb_quality.StylePriority.UseFont = false;
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell24});
            this.xrTableRow17.Dpi = 254F;
            this.xrTableRow17.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTableRow17.Name = "xrTableRow17";
            this.xrTableRow17.StylePriority.UseFont = false;
            this.xrTableRow17.StylePriority.UseTextAlignment = false;
            this.xrTableRow17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableRow17.Weight = 0.31496060816218374D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell24.Dpi = 254F;
            this.xrTableCell24.Font = new System.Drawing.Font("宋体", 6F);
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.StylePriority.UseBorders = false;
            this.xrTableCell24.StylePriority.UseFont = false;
            this.xrTableCell24.Text = "QUALITY";
            this.xrTableCell24.Weight = 0.2952756220860785D;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell25,
            this.xrtc_quality,
            this.xrTableCell29});
            this.xrTableRow18.Dpi = 254F;
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Weight = 0.5511811009956915D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Dpi = 254F;
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Weight = 0.07874016505526013D;
            // 
            // xrtc_quality
            // 
            this.xrtc_quality.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrtc_quality.Dpi = 254F;
            this.xrtc_quality.Name = "xrtc_quality";
            this.xrtc_quality.StylePriority.UseBorders = false;
            this.xrtc_quality.StylePriority.UseFont = false;
            this.xrtc_quality.Weight = 0.13779528446631092D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell29.Dpi = 254F;
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.StylePriority.UseBorders = false;
            this.xrTableCell29.Weight = 0.07874017256450748D;
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell22,
            this.xrTableCell26});
            this.xrTableRow19.Dpi = 254F;
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Weight = 5.431034554010149D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable4});
            this.xrTableCell22.Dpi = 254F;
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Weight = 3.099363063208118D;
            // 
            // xrTable4
            // 
            this.xrTable4.Dpi = 254F;
            this.xrTable4.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow20,
            this.xrTableRow21,
            this.xrTableRow22});
            this.xrTable4.SizeF = new System.Drawing.SizeF(500F, 140F);
            this.xrTable4.StylePriority.UseFont = false;
            this.xrTable4.StylePriority.UseTextAlignment = false;
            this.xrTable4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell27,
            this.xrtc_pch});
            this.xrTableRow20.Dpi = 254F;
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Weight = 0.47238370802413204D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Dpi = 254F;
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Text = "批次号:";
            this.xrTableCell27.Weight = 0.5999999894434573D;
            // 
            // xrtc_pch
            // 
            this.xrtc_pch.Dpi = 254F;
            this.xrtc_pch.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.xrtc_pch.Name = "xrtc_pch";
            this.xrtc_pch.StylePriority.UseFont = false;
            this.xrtc_pch.StylePriority.UsePadding = false;
            this.xrtc_pch.Text = "xrtc_pch";
            this.xrtc_pch.Weight = 2.4000000105565427D;
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell31,
            this.xrtc_cghydh});
            this.xrTableRow21.Dpi = 254F;
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Weight = 0.47238373580372117D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Dpi = 254F;
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Text = "采购货运号:";
            this.xrTableCell31.Weight = 0.9600000375474361D;
            // 
            // xrtc_cghydh
            // 
            this.xrtc_cghydh.Dpi = 254F;
            this.xrtc_cghydh.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.xrtc_cghydh.Name = "xrtc_cghydh";
            this.xrtc_cghydh.StylePriority.UseFont = false;
            this.xrtc_cghydh.StylePriority.UsePadding = false;
            this.xrtc_cghydh.Text = "xrtc_cghydh";
            this.xrtc_cghydh.Weight = 2.0399999624525633D;
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell34,
            this.xrTableCell35});
            this.xrTableRow22.Dpi = 254F;
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Weight = 0.9447674648438581D;
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Dpi = 254F;
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.StylePriority.UseFont = false;
            this.xrTableCell34.Text = "标签序列号:";
            this.xrTableCell34.Weight = 0.9599999832364922D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable5});
            this.xrTableCell35.Dpi = 254F;
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Weight = 2.040000016763508D;
            // 
            // xrTable5
            // 
            this.xrTable5.Dpi = 254F;
            this.xrTable5.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow23,
            this.xrTableRow24});
            this.xrTable5.SizeF = new System.Drawing.SizeF(300F, 70F);
            this.xrTable5.StylePriority.UseFont = false;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell28});
            this.xrTableRow23.Dpi = 254F;
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Weight = 2.133333333333333D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrbc_bqxlhewm});
            this.xrTableCell28.Dpi = 254F;
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Weight = 1D;
            // 
            // xrbc_bqxlhewm
            // 
            this.xrbc_bqxlhewm.AutoModule = true;
            this.xrbc_bqxlhewm.Dpi = 254F;
            this.xrbc_bqxlhewm.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrbc_bqxlhewm.Module = 5.08F;
            this.xrbc_bqxlhewm.Name = "xrbc_bqxlhewm";
            this.xrbc_bqxlhewm.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_bqxlhewm.ShowText = false;
            this.xrbc_bqxlhewm.SizeF = new System.Drawing.SizeF(265F, 40F);
            this.xrbc_bqxlhewm.StylePriority.UsePadding = false;
            code128Generator4.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.xrbc_bqxlhewm.Symbology = code128Generator4;
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_bqxlh});
            this.xrTableRow24.Dpi = 254F;
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.StylePriority.UseFont = false;
            this.xrTableRow24.StylePriority.UseTextAlignment = false;
            this.xrTableRow24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableRow24.Weight = 1.6D;
            // 
            // xrtc_bqxlh
            // 
            this.xrtc_bqxlh.Dpi = 254F;
            this.xrtc_bqxlh.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.xrtc_bqxlh.Name = "xrtc_bqxlh";
            this.xrtc_bqxlh.StylePriority.UseFont = false;
            this.xrtc_bqxlh.StylePriority.UsePadding = false;
            this.xrtc_bqxlh.StylePriority.UseTextAlignment = false;
            this.xrtc_bqxlh.Text = "xrtc_bqxlh";
            this.xrtc_bqxlh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrtc_bqxlh.Weight = 1D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTableCell26.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1});
            this.xrTableCell26.Dpi = 254F;
            this.xrTableCell26.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.StylePriority.UseBorders = false;
            this.xrTableCell26.StylePriority.UseFont = false;
            this.xrTableCell26.Weight = 1.336980061476556D;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrbc_ewm});
            this.xrPanel1.Dpi = 254F;
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(87F, 10F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(130F, 130F);
            this.xrPanel1.StylePriority.UseBorders = false;
            // 
            // xrbc_ewm
            // 
            this.xrbc_ewm.AutoModule = true;
            this.xrbc_ewm.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrbc_ewm.Dpi = 254F;
            this.xrbc_ewm.LocationFloat = new DevExpress.Utils.PointFloat(10F, 10F);
            this.xrbc_ewm.Module = 5.08F;
            this.xrbc_ewm.Name = "xrbc_ewm";
            this.xrbc_ewm.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_ewm.ShowText = false;
            this.xrbc_ewm.SizeF = new System.Drawing.SizeF(120F, 120F);
            this.xrbc_ewm.StylePriority.UseBorders = false;
            this.xrbc_ewm.StylePriority.UsePadding = false;
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            this.xrbc_ewm.Symbology = qrCodeGenerator1;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrbc_ewm2,
            this.xrlb_site,
            this.xrlb_rq,
            this.xrlb_bqxlh,
            this.xrlb_ljh,
            this.xrLabel2,
            this.xrlb_sl,
            this.xrLabel3,
            this.xrlb_revision,
            this.xr_pch,
            this.xrLabel5,
            this.xrLabel4,
            this.xrLabel1});
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.KeepTogether = true;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.Weight = 0.46529397403492645D;
            // 
            // xrbc_ewm2
            // 
            this.xrbc_ewm2.AutoModule = true;
            this.xrbc_ewm2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrbc_ewm2.Dpi = 254F;
            this.xrbc_ewm2.LocationFloat = new DevExpress.Utils.PointFloat(10F, 385F);
            this.xrbc_ewm2.Module = 5.08F;
            this.xrbc_ewm2.Name = "xrbc_ewm2";
            this.xrbc_ewm2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_ewm2.ShowText = false;
            this.xrbc_ewm2.SizeF = new System.Drawing.SizeF(120F, 120F);
            this.xrbc_ewm2.StylePriority.UseBorders = false;
            this.xrbc_ewm2.StylePriority.UsePadding = false;
            qrCodeGenerator2.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            this.xrbc_ewm2.Symbology = qrCodeGenerator2;
            // 
            // xrlb_site
            // 
            this.xrlb_site.Angle = 270F;
            this.xrlb_site.Dpi = 254F;
            this.xrlb_site.Font = new System.Drawing.Font("微软雅黑", 6.5F);
            this.xrlb_site.LocationFloat = new DevExpress.Utils.PointFloat(139F, 395F);
            this.xrlb_site.Name = "xrlb_site";
            this.xrlb_site.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrlb_site.SizeF = new System.Drawing.SizeF(20F, 100F);
            this.xrlb_site.StylePriority.UseFont = false;
            this.xrlb_site.StylePriority.UsePadding = false;
            this.xrlb_site.StylePriority.UseTextAlignment = false;
            this.xrlb_site.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlb_rq
            // 
            this.xrlb_rq.Angle = 270F;
            this.xrlb_rq.Dpi = 254F;
            this.xrlb_rq.Font = new System.Drawing.Font("微软雅黑", 6.5F);
            this.xrlb_rq.LocationFloat = new DevExpress.Utils.PointFloat(164F, 385F);
            this.xrlb_rq.Name = "xrlb_rq";
            this.xrlb_rq.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrlb_rq.SizeF = new System.Drawing.SizeF(20.00002F, 120F);
            this.xrlb_rq.StylePriority.UseFont = false;
            this.xrlb_rq.StylePriority.UsePadding = false;
            this.xrlb_rq.StylePriority.UseTextAlignment = false;
            this.xrlb_rq.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlb_bqxlh
            // 
            this.xrlb_bqxlh.Angle = 270F;
            this.xrlb_bqxlh.Dpi = 254F;
            this.xrlb_bqxlh.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.xrlb_bqxlh.LocationFloat = new DevExpress.Utils.PointFloat(5F, 85F);
            this.xrlb_bqxlh.Name = "xrlb_bqxlh";
            this.xrlb_bqxlh.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.xrlb_bqxlh.SizeF = new System.Drawing.SizeF(29.99999F, 260F);
            this.xrlb_bqxlh.StylePriority.UseFont = false;
            this.xrlb_bqxlh.StylePriority.UsePadding = false;
            this.xrlb_bqxlh.StylePriority.UseTextAlignment = false;
            this.xrlb_bqxlh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlb_ljh
            // 
            this.xrlb_ljh.Angle = 270F;
            this.xrlb_ljh.Dpi = 254F;
            this.xrlb_ljh.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrlb_ljh.LocationFloat = new DevExpress.Utils.PointFloat(180F, 185.0001F);
            this.xrlb_ljh.Name = "xrlb_ljh";
            this.xrlb_ljh.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrlb_ljh.SizeF = new System.Drawing.SizeF(29.99998F, 170F);
            this.xrlb_ljh.StylePriority.UseFont = false;
            this.xrlb_ljh.StylePriority.UsePadding = false;
            this.xrlb_ljh.StylePriority.UseTextAlignment = false;
            this.xrlb_ljh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Angle = 270F;
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(135F, 85F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(30F, 75F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UsePadding = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "数量:";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlb_sl
            // 
            this.xrlb_sl.Angle = 270F;
            this.xrlb_sl.Dpi = 254F;
            this.xrlb_sl.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrlb_sl.LocationFloat = new DevExpress.Utils.PointFloat(135F, 160.0001F);
            this.xrlb_sl.Name = "xrlb_sl";
            this.xrlb_sl.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrlb_sl.SizeF = new System.Drawing.SizeF(30F, 69.99999F);
            this.xrlb_sl.StylePriority.UseFont = false;
            this.xrlb_sl.StylePriority.UsePadding = false;
            this.xrlb_sl.StylePriority.UseTextAlignment = false;
            this.xrlb_sl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Angle = 270F;
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(135F, 229.9999F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(30F, 99.99998F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "版本号:";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlb_revision
            // 
            this.xrlb_revision.Angle = 270F;
            this.xrlb_revision.Dpi = 254F;
            this.xrlb_revision.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrlb_revision.LocationFloat = new DevExpress.Utils.PointFloat(135F, 329.9999F);
            this.xrlb_revision.Name = "xrlb_revision";
            this.xrlb_revision.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrlb_revision.SizeF = new System.Drawing.SizeF(30F, 40F);
            this.xrlb_revision.StylePriority.UseFont = false;
            this.xrlb_revision.StylePriority.UsePadding = false;
            this.xrlb_revision.StylePriority.UseTextAlignment = false;
            this.xrlb_revision.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xr_pch
            // 
            this.xr_pch.Angle = 270F;
            this.xr_pch.Dpi = 254F;
            this.xr_pch.Font = new System.Drawing.Font("微软雅黑", 6.5F);
            this.xr_pch.LocationFloat = new DevExpress.Utils.PointFloat(95F, 185F);
            this.xr_pch.Name = "xr_pch";
            this.xr_pch.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 254F);
            this.xr_pch.SizeF = new System.Drawing.SizeF(20F, 190F);
            this.xr_pch.StylePriority.UseFont = false;
            this.xr_pch.StylePriority.UsePadding = false;
            this.xr_pch.StylePriority.UseTextAlignment = false;
            this.xr_pch.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Angle = 270F;
            this.xrLabel5.Dpi = 254F;
            this.xrLabel5.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(90F, 85F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(30.00001F, 100F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UsePadding = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "批次号:";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Angle = 270F;
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(45F, 85F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(30F, 160F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UsePadding = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "标签序列号:";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Angle = 270F;
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(180F, 85F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(29.99998F, 100F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "零件号:";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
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
            // xrControlStyle1
            // 
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // BarcodeLabelReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageHeight = 550;
            this.PageWidth = 1110;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ShowPrintMarginsWarning = false;
            this.SnapGridSize = 25F;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "16.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.BarcodeLabelReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_mian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_ljh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_mbkw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_isbound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtb_quality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Report Dpi is 254 and ReportUnit is tenths of a millimetre, so sizes and positions below
        /// are in tenths of a millimetre. The page is 1110 × 550, and the Detail band, kept
        /// together on one page, is 488 high.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRTable xrtb_mian;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTable xrtb_Left;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_rq;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_zhou;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_site;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTable xrtb_ljh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        /// <summary>
        /// The four Code 128 barcodes use the automatic character set and hide their own text, so
        /// the readable value comes from the adjacent bound cell.
        /// </summary>
        private DevExpress.XtraReports.UI.XRBarCode xrbc_ljh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ljh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ljms;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysmc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell38;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_sl;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRBarCode xrbc_slewm;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTable xrtb_mbkw;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_mbkw;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_dyrq;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_revision;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRBarCode xrbc_revisionewm;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTable xrtb_isbound;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        /// <summary>
        /// The IsBound and quality boxes have no binding and print as empty bordered cells.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrtc_isbound;
        private DevExpress.XtraReports.UI.XRTable xrtb_quality;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_quality;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_pch;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_cghydh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell34;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell35;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRBarCode xrbc_bqxlhewm;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow24;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_bqxlh;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        /// <summary>
        /// Both QR barcodes use byte compaction and are 120 × 120. This one sits in a bordered
        /// panel on the left part, and xrbc_ewm2 sits low in the rotated right-hand strip.
        /// </summary>
        private DevExpress.XtraReports.UI.XRBarCode xrbc_ewm;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRBarCode xrbc_ewm2;
        /// <summary>
        /// Rotated labels without fixed text get their values from the bindings in BeforePrint; the
        /// others carry fixed Chinese captions.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlb_site;
        private DevExpress.XtraReports.UI.XRLabel xrlb_rq;
        private DevExpress.XtraReports.UI.XRLabel xrlb_bqxlh;
        private DevExpress.XtraReports.UI.XRLabel xrlb_ljh;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrlb_sl;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrlb_revision;
        private DevExpress.XtraReports.UI.XRLabel xr_pch;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    }
}
