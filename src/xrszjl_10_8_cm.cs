/*
 * Lays out and fills a label report of 1000 by 800 tenths of a millimetre (100 by 80 mm) with zero
 * margins, giving one label per source row with a QR code, a batch label and a logo. The
 * constructor stores the source DataTable and an optional mode string. On BeforePrint, the mode
 * string picks one of two builders. One builds rows from Chinese-named columns and assembles the
 * QR text itself; the other reads English-named columns that already carry the QR text and print
 * time. Both builders create the shared table field, set it as the data source and bind each value
 * cell to one of its columns. PrintProgress then hands that same table to LabelInfoRecord.Save, so
 * BeforePrint must run before it.
 */
using System;
using System.Web;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Sockets;
using System.Drawing;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using System.Data;

namespace 生成二维码
{
    /// <summary>
    /// Summary description for XRSZJL_10_8_cm.
    /// </summary>
    public partial class XRSZJL_10_8_cm : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Holds the rows to print; it is read by whichever of dybq or bbxdy runs and is not
        /// modified here.
        /// </summary>
        private System.Data.DataTable dtExecl;
        /// <summary>
        /// Holds the Detail table built during BeforePrint and bound as the data source;
        /// PrintProgress passes this same instance to LabelInfoRecord.Save, and it stays null until
        /// BeforePrint has run.
        /// </summary>
        private System.Data.DataTable table;
        /// <summary>
        /// Holds the mode string that both event handlers compare to "查询补打标签"; the one-argument
        /// constructor leaves it null, which does not match and so takes the dybq path.
        /// </summary>
        private string str;
        /// <summary>
        /// Counts PrintProgress calls that got past the mode check; only the call that sees 0
        /// saves.
        /// </summary>
        private int count;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_zljy;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_shk;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_bzdm;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_sz;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_snp;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_dyrq;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_wym;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ddh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_wlh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gyswlh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_wlmc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_kwh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysmc;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysbm;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        /// <summary>
        /// Shows the batch value (pch) under the QR code.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlb_pch;
        /// <summary>
        /// Shows the ewm column as a QR code in byte compaction with its human-readable text
        /// hidden.
        /// </summary>
        private DevExpress.XtraReports.UI.XRBarCode xrbc_ewm;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ckdm;

        /// <summary>
        /// Leaves str null, so printing takes the dybq path and PrintProgress saves the rows.
        /// </summary>
        public XRSZJL_10_8_cm(System.Data.DataTable _dt)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            dtExecl = _dt;
        }

        /// <summary>
        /// Passing "查询补打标签" as _str selects bbxdy and suppresses saving; any other value behaves
        /// like the one-argument constructor.
        /// </summary>
        public XRSZJL_10_8_cm(System.Data.DataTable _dt, string _str)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            dtExecl = _dt;
            str = _str;
        }
        /// <summary>
        /// Builds the data only when the report is rendered, so dtExecl is not read at construction
        /// time.
        /// </summary>
        private void XRSZJL_10_8_cm_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The logo is loaded by file path from the application's base directory, so the PNG
            // named here must sit there.
            xrPictureBox1.ImageUrl = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "drabelio_logo.png";
            if (str != "查询补打标签")
            {
                dybq();
            }
            else
            {
                bbxdy();
            }
        }
        /// <summary>
        /// A fresh print records its labels and marks the list printed, once, on its first page;
        /// a reprint ("查询补打标签") records nothing.
        /// </summary>
        private void XRSZJL_10_8_cm_PrintProgress(object sender, DevExpress.XtraPrinting.PrintProgressEventArgs e)
        {
            // The order of the tests matters. On a reprint the comparison is true and count is
            // never incremented. Otherwise the first call tests 0 > 0, which is false, so count
            // becomes 1 and the rows are saved; each later call tests a value of 1 or more and
            // returns.
            if (str == "查询补打标签" || count++ > 0)
            {
                return;
            }
            // Saves the table built by dybq, including the generated ewm strings and the date in
            // dyrq.
            LabelInfoRecord.Save(table);
        }
        /// <summary>
        /// Builds one Detail row per source row from Chinese-named columns, computing the print
        /// date and QR text itself, then shrinks fonts for long values and binds the cells. A
        /// column name missing from dtExecl makes the row indexer throw ArgumentException; DBNull
        /// values become empty strings.
        /// </summary>
        private void dybq()
        {
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            myDataSet.DataSetName = "myDataSet";
            // Assigned to the field so PrintProgress can later save these same rows.
            table = new System.Data.DataTable("Detail");
            myDataSet.Tables.Add(table);
            // Table.Rows.Add below fills columns by position, so this column order must match the
            // order of its object array.
            table.Columns.Add("zljy", typeof(string));
            table.Columns.Add("shk", typeof(string));
            table.Columns.Add("bzdm", typeof(string));
            table.Columns.Add("sz", typeof(string));
            table.Columns.Add("snp", typeof(string));
            table.Columns.Add("dyrq", typeof(string));
            table.Columns.Add("wym", typeof(string));
            table.Columns.Add("ddh", typeof(string));
            table.Columns.Add("wlh", typeof(string));
            table.Columns.Add("gyswlh", typeof(string));
            table.Columns.Add("wlmc", typeof(string));
            table.Columns.Add("kwh", typeof(string));
            table.Columns.Add("gysmc", typeof(string));
            table.Columns.Add("gysbm", typeof(string));
            table.Columns.Add("ckdm", typeof(string));
            table.Columns.Add("pch", typeof(string));
            table.Columns.Add("ewm", typeof(string));
            // Computes one date string once and shares it across all rows: two-digit year, month
            // and day separated by dots.
            DateTime dt = DateTime.Now.Date;
            string systime = dt.ToString("yy.MM.dd");
            // These flags are set when any row exceeds its limit and are never reset. Fonts belong
            // to the cell control, not to a row, so one long value shrinks that field on every
            // label in the batch.
            bool box = false;
            bool wlmclength = false;
            for (int m = 0; m < dtExecl.Rows.Count; m++)//查询及打印
            {
                string dryear = Pivots.Commons.Snowflake.Instance().GetId().ToString().Trim();
                #region
                string zljy = dtExecl.Rows[m]["质量检验"].ToString().Trim();
                string shk = dtExecl.Rows[m]["收货口"].ToString().Trim();
                // A receiving value of 6 characters, for example, exceeds 5 and sets box.
                if (shk.Length > 5)
                {
                    box = true;
                }
                string bzdm = dtExecl.Rows[m]["包装序号"].ToString().Trim();
                string sz = dtExecl.Rows[m]["实装"].ToString().Trim();
                string snp = dtExecl.Rows[m]["规格"].ToString().Trim();
                string dyrq = systime;
                string ddh = dtExecl.Rows[m]["订单号"].ToString().Trim();
                string wlh = dtExecl.Rows[m]["物料号"].ToString().Trim();
                string gyswlh = dtExecl.Rows[m]["供应商物料号"].ToString().Trim();
                string wlmc = dtExecl.Rows[m]["物料名称"].ToString().Trim();
                string kwh = dtExecl.Rows[m]["库位号"].ToString().Trim();
                string gysmc = dtExecl.Rows[m]["供应商名称"].ToString().Trim();
                // Any material name over 25 characters sets wlmclength.
                if (wlmc.Length > 25)
                {
                    wlmclength = true;
                }
                string gysbm = dtExecl.Rows[m]["供应商编码"].ToString().Trim();
                string ckdm = dtExecl.Rows[m]["仓库代码"].ToString().Trim();
                string pch = dtExecl.Rows[m]["批次号"].ToString();
                string lssl = dtExecl.Rows[m]["总箱数"].ToString();
                string wym = dtExecl.Rows[m]["唯一码"].ToString();
                // Builds the QR text as "(||", then ten fields joined by "|", then ")". For
                // example, ddh A1, wlh W2, kwh K3, sz 5, pch P, gysmc S, gysbm C, bzdm 1, lssl 10
                // and wym U give "(||A1|W2|K3|5|P|S|C|1|10|U)". Values are inserted as they are,
                // so a "|" inside one of them adds another separator.
                string ewm = "(||" + ddh + "|" + wlh + "|" + kwh + "|" + sz + "|" + pch + "|" + gysmc + "|" + gysbm + "|" + bzdm + "|" + lssl + "|" + wym + ")";
                #endregion
                // Adds 17 values in the column order declared above.
                table.Rows.Add(new object[]{ zljy,shk,bzdm,sz,snp,dyrq,wym,ddh,wlh,gyswlh,wlmc,kwh,gysmc,gysbm,ckdm,pch,ewm});
            }
            if (box == true)
            {
                // Both cells shrink from the designer's 10.8 points to 7.8 points.
                xrtc_shk.Font = new System.Drawing.Font("微软雅黑", 7.8F);
                xrtc_zljy.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            }
            if (wlmclength == true)
            {
                // Shrinks from the designer's 9 points to 7.8 points.
                xrtc_wlmc.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            }
            #region
            // With DataMember "Detail", the Detail band repeats once per table row. The band is
            // 800 tall, matching the page height with zero margins, so each row becomes its own
            // page.
            this.DataSource = myDataSet;
            this.DataMember = "Detail";
            // Each binding copies one column into a cell's Text; cells without a binding keep
            // their designer text.
            this.xrtc_zljy.DataBindings.Add("Text", myDataSet, "zljy");
            this.xrtc_shk.DataBindings.Add("Text", myDataSet, "shk");
            this.xrtc_bzdm.DataBindings.Add("Text", myDataSet, "bzdm");
            this.xrtc_sz.DataBindings.Add("Text", myDataSet, "sz");
            this.xrtc_snp.DataBindings.Add("Text", myDataSet, "snp");
            this.xrtc_dyrq.DataBindings.Add("Text", myDataSet, "dyrq");
            this.xrtc_wym.DataBindings.Add("Text", myDataSet, "wym");
            this.xrtc_ddh.DataBindings.Add("Text", myDataSet, "ddh");
            this.xrtc_wlh.DataBindings.Add("Text", myDataSet, "wlh");
            this.xrtc_gyswlh.DataBindings.Add("Text", myDataSet, "gyswlh");
            this.xrtc_wlmc.DataBindings.Add("Text", myDataSet, "wlmc");
            this.xrtc_kwh.DataBindings.Add("Text", myDataSet, "kwh");
            this.xrtc_gysmc.DataBindings.Add("Text", myDataSet, "gysmc");
            this.xrtc_gysbm.DataBindings.Add("Text", myDataSet, "gysbm");
            this.xrtc_ckdm.DataBindings.Add("Text", myDataSet, "ckdm");
            this.xrbc_ewm.DataBindings.Add("Text", myDataSet, "ewm");
            this.xrlb_pch.DataBindings.Add("Text", myDataSet, "pch");
            #endregion
        }
        /// <summary>
        /// Builds the reprint rows from English-named columns that already carry the print time and
        /// QR text. The stored code is reused rather than rebuilt, and no font shrinking is done on
        /// this path.
        /// </summary>
        private void bbxdy()
        {
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            myDataSet.DataSetName = "myDataSet";
            table = new System.Data.DataTable("Detail");
            myDataSet.Tables.Add(table);
            // Declares 16 columns, with no gyswlh, so xrtc_gyswlh has no binding here and prints
            // blank.
            table.Columns.Add("zljy", typeof(string));
            table.Columns.Add("shk", typeof(string));
            table.Columns.Add("bzdm", typeof(string));
            table.Columns.Add("sz", typeof(string));
            table.Columns.Add("snp", typeof(string));
            table.Columns.Add("dyrq", typeof(string));
            table.Columns.Add("wym", typeof(string));
            table.Columns.Add("ddh", typeof(string));
            table.Columns.Add("wlh", typeof(string));
            table.Columns.Add("wlmc", typeof(string));
            table.Columns.Add("kwh", typeof(string));
            table.Columns.Add("gysmc", typeof(string));
            table.Columns.Add("gysbm", typeof(string));
            table.Columns.Add("ckdm", typeof(string));
            table.Columns.Add("pch", typeof(string));
            table.Columns.Add("ewm", typeof(string));
            for (int m = 0; m < dtExecl.Rows.Count; m++)//查询及打印
            {

                #region
                string zljy = dtExecl.Rows[m]["QualityTest"].ToString().Trim();
                string shk = dtExecl.Rows[m]["ReceivingMouth"].ToString().Trim();
                string bzdm = dtExecl.Rows[m]["PackagingCode"].ToString().Trim();
                string sz = dtExecl.Rows[m]["PracticalLoadingQuantity"].ToString().Trim();
                string snp = dtExecl.Rows[m]["SNP"].ToString().Trim();
                // Convert.ToDateTime parses the stored time with the current culture and throws
                // FormatException on an empty or unparseable value, which stops the whole report.
                string dyrq = Convert.ToDateTime(dtExecl.Rows[m]["PrintTime"].ToString().Trim()).ToString("yy.MM.dd");
                string wym = dtExecl.Rows[m]["UniqueCode"].ToString().Trim();
                string ddh = dtExecl.Rows[m]["OrderNumber"].ToString().Trim();
                string wlh = dtExecl.Rows[m]["MaterialCode"].ToString().Trim();
                string wlmc = dtExecl.Rows[m]["MaterialName"].ToString().Trim();
                string kwh = dtExecl.Rows[m]["StoragePositionName"].ToString().Trim();
                string gysmc = dtExecl.Rows[m]["SupplierName"].ToString().Trim();
                string gysbm = dtExecl.Rows[m]["SupplierCode"].ToString().Trim();
                string ckdm = dtExecl.Rows[m]["WarehouseCode"].ToString().Trim();
                // Uses the stored QR text unchanged, so a reprinted code encodes the same content
                // as the code stored with the record.
                string ewm = dtExecl.Rows[m]["LabelCode"].ToString().Trim();
                string pch = dtExecl.Rows[m]["Lot"].ToString();
                #endregion
                // Adds 16 values, matching the columns declared above.
                table.Rows.Add(new object[]{ zljy,shk,bzdm,sz,snp,dyrq,wym,ddh,wlh,wlmc,kwh,gysmc,gysbm,ckdm,pch,ewm});
            }
            #region
            this.DataSource = myDataSet;
            this.DataMember = "Detail";
            this.xrtc_zljy.DataBindings.Add("Text", myDataSet, "zljy");
            this.xrtc_shk.DataBindings.Add("Text", myDataSet, "shk");
            this.xrtc_bzdm.DataBindings.Add("Text", myDataSet, "bzdm");
            this.xrtc_sz.DataBindings.Add("Text", myDataSet, "sz");
            this.xrtc_snp.DataBindings.Add("Text", myDataSet, "snp");
            this.xrtc_dyrq.DataBindings.Add("Text", myDataSet, "dyrq");
            this.xrtc_wym.DataBindings.Add("Text", myDataSet, "wym");
            this.xrtc_ddh.DataBindings.Add("Text", myDataSet, "ddh");
            this.xrtc_wlh.DataBindings.Add("Text", myDataSet, "wlh");
            this.xrtc_wlmc.DataBindings.Add("Text", myDataSet, "wlmc");
            this.xrtc_kwh.DataBindings.Add("Text", myDataSet, "kwh");
            this.xrtc_gysmc.DataBindings.Add("Text", myDataSet, "gysmc");
            this.xrtc_gysbm.DataBindings.Add("Text", myDataSet, "gysbm");
            this.xrtc_ckdm.DataBindings.Add("Text", myDataSet, "ckdm");
            this.xrbc_ewm.DataBindings.Add("Text", myDataSet, "ewm");
            this.xrlb_pch.DataBindings.Add("Text", myDataSet, "pch");
            #endregion
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not during
            // finalization; base.Dispose then releases the report itself.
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
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_ckdm = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrlb_pch = new DevExpress.XtraReports.UI.XRLabel();
            this.xrbc_ewm = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_wym = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_ddh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_wlh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_gyswlh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_wlmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_kwh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_gysmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysbm = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_zljy = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_shk = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_bzdm = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_sz = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_snp = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrtc_dyrq = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrTable2,
            this.xrTable1});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 800F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable3
            // 
            this.xrTable3.Dpi = 254F;
            this.xrTable3.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(725F, 50F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow14,
            this.xrTableRow15});
            this.xrTable3.SizeF = new System.Drawing.SizeF(250F, 700F);
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.StylePriority.UseTextAlignment = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_ckdm});
            this.xrTableRow14.Dpi = 254F;
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Weight = 1.3261499166506228D;
            // 
            // xrtc_ckdm
            // 
            this.xrtc_ckdm.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_ckdm.Dpi = 254F;
            this.xrtc_ckdm.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_ckdm.Name = "xrtc_ckdm";
            this.xrtc_ckdm.StylePriority.UseBorders = false;
            this.xrtc_ckdm.StylePriority.UseFont = false;
            this.xrtc_ckdm.Text = "仓库代码";
            this.xrtc_ckdm.Weight = 0.9615384615384616D;
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell22});
            this.xrTableRow15.Dpi = 254F;
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Weight = 8.752591202013255D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCell22.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrlb_pch,
            this.xrbc_ewm});
            this.xrTableCell22.Dpi = 254F;
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseBorders = false;
            this.xrTableCell22.Weight = 0.9615384615384616D;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox1.Dpi = 254F;
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(15F, 483.45F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(220F, 60F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox1.StylePriority.UseBorders = false;
            // 
            // xrlb_pch
            // 
            this.xrlb_pch.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlb_pch.Dpi = 254F;
            this.xrlb_pch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrlb_pch.LocationFloat = new DevExpress.Utils.PointFloat(15F, 381.69F);
            this.xrlb_pch.Name = "xrlb_pch";
            this.xrlb_pch.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrlb_pch.SizeF = new System.Drawing.SizeF(220F, 60F);
            this.xrlb_pch.StylePriority.UseBorders = false;
            this.xrlb_pch.StylePriority.UseFont = false;
            this.xrlb_pch.StylePriority.UsePadding = false;
            // 
            // xrbc_ewm
            // 
            this.xrbc_ewm.AutoModule = true;
            this.xrbc_ewm.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrbc_ewm.Dpi = 254F;
            this.xrbc_ewm.LocationFloat = new DevExpress.Utils.PointFloat(5F, 84.21F);
            this.xrbc_ewm.Module = 5.08F;
            this.xrbc_ewm.Name = "xrbc_ewm";
            this.xrbc_ewm.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrbc_ewm.ShowText = false;
            this.xrbc_ewm.SizeF = new System.Drawing.SizeF(240F, 240F);
            this.xrbc_ewm.StylePriority.UseBorders = false;
            this.xrbc_ewm.StylePriority.UsePadding = false;
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            this.xrbc_ewm.Symbology = qrCodeGenerator1;
            this.xrbc_ewm.Text = "0";
            // 
            // xrTable2
            // 
            this.xrTable2.Dpi = 254F;
            this.xrTable2.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(265F, 50F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8,
            this.xrTableRow9,
            this.xrTableRow10,
            this.xrTableRow16,
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow13});
            this.xrTable2.SizeF = new System.Drawing.SizeF(460F, 700F);
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.StylePriority.UseTextAlignment = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_wym});
            this.xrTableRow8.Dpi = 254F;
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1.0666662651909395D;
            // 
            // xrtc_wym
            // 
            this.xrtc_wym.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_wym.Dpi = 254F;
            this.xrtc_wym.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.xrtc_wym.Name = "xrtc_wym";
            this.xrtc_wym.StylePriority.UseBorders = false;
            this.xrtc_wym.StylePriority.UseFont = false;
            this.xrtc_wym.StylePriority.UseTextAlignment = false;
            this.xrtc_wym.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_wym.Weight = 2.2959057094620268D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrtc_ddh});
            this.xrTableRow9.Dpi = 254F;
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 1.066667241753519D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "订单号:";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 1.0768247954966998D;
            // 
            // xrtc_ddh
            // 
            this.xrtc_ddh.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_ddh.Dpi = 254F;
            this.xrtc_ddh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_ddh.Name = "xrtc_ddh";
            this.xrtc_ddh.StylePriority.UseBorders = false;
            this.xrtc_ddh.StylePriority.UseFont = false;
            this.xrtc_ddh.StylePriority.UseTextAlignment = false;
            this.xrtc_ddh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrtc_ddh.Weight = 2.4345604072099296D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_wlh});
            this.xrTableRow10.Dpi = 254F;
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 1.4933334604899215D;
            // 
            // xrtc_wlh
            // 
            this.xrtc_wlh.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrtc_wlh.Dpi = 254F;
            this.xrtc_wlh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_wlh.Name = "xrtc_wlh";
            this.xrtc_wlh.StylePriority.UseBorders = false;
            this.xrtc_wlh.StylePriority.UseFont = false;
            this.xrtc_wlh.StylePriority.UseTextAlignment = false;
            this.xrtc_wlh.Text = "物料号";
            this.xrtc_wlh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_wlh.Weight = 3.511385202706629D;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_gyswlh});
            this.xrTableRow16.Dpi = 254F;
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Weight = 0.6400000652172071D;
            // 
            // xrtc_gyswlh
            // 
            this.xrtc_gyswlh.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_gyswlh.Dpi = 254F;
            this.xrtc_gyswlh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_gyswlh.Name = "xrtc_gyswlh";
            this.xrtc_gyswlh.StylePriority.UseBorders = false;
            this.xrtc_gyswlh.StylePriority.UseFont = false;
            this.xrtc_gyswlh.StylePriority.UseTextAlignment = false;
            this.xrtc_gyswlh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_gyswlh.Weight = 3.511385202706629D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_wlmc});
            this.xrTableRow11.Dpi = 254F;
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 1.1001905700796695D;
            // 
            // xrtc_wlmc
            // 
            this.xrtc_wlmc.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_wlmc.Dpi = 254F;
            this.xrtc_wlmc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_wlmc.Name = "xrtc_wlmc";
            this.xrtc_wlmc.StylePriority.UseBorders = false;
            this.xrtc_wlmc.StylePriority.UseFont = false;
            this.xrtc_wlmc.StylePriority.UseTextAlignment = false;
            this.xrtc_wlmc.Text = "物料名称";
            this.xrtc_wlmc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_wlmc.Weight = 3.511385202706629D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_kwh});
            this.xrTableRow12.Dpi = 254F;
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 1.0422858039718805D;
            // 
            // xrtc_kwh
            // 
            this.xrtc_kwh.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_kwh.Dpi = 254F;
            this.xrtc_kwh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_kwh.Name = "xrtc_kwh";
            this.xrtc_kwh.StylePriority.UseBorders = false;
            this.xrtc_kwh.StylePriority.UseFont = false;
            this.xrtc_kwh.StylePriority.UseTextAlignment = false;
            this.xrtc_kwh.Text = "库位号";
            this.xrtc_kwh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_kwh.Weight = 3.511385202706629D;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_gysmc,
            this.xrtc_gysbm});
            this.xrTableRow13.Dpi = 254F;
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 1.6975238483876525D;
            // 
            // xrtc_gysmc
            // 
            this.xrtc_gysmc.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_gysmc.Dpi = 254F;
            this.xrtc_gysmc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_gysmc.Name = "xrtc_gysmc";
            this.xrtc_gysmc.StylePriority.UseBorders = false;
            this.xrtc_gysmc.StylePriority.UseFont = false;
            this.xrtc_gysmc.StylePriority.UseTextAlignment = false;
            this.xrtc_gysmc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_gysmc.Weight = 1.6797899168463846D;
            // 
            // xrtc_gysbm
            // 
            this.xrtc_gysbm.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtc_gysbm.Dpi = 254F;
            this.xrtc_gysbm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_gysbm.Name = "xrtc_gysbm";
            this.xrtc_gysbm.StylePriority.UseBorders = false;
            this.xrtc_gysbm.StylePriority.UseFont = false;
            this.xrtc_gysbm.StylePriority.UseTextAlignment = false;
            this.xrtc_gysbm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrtc_gysbm.Weight = 0.6824146560251153D;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(25F, 50F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow7});
            this.xrTable1.SizeF = new System.Drawing.SizeF(240F, 700F);
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell4});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1.25D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.Text = "质量检验";
            this.xrTableCell1.Weight = 0.8661417322834646D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "DOCK";
            this.xrTableCell4.Weight = 0.8661417322834648D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_zljy,
            this.xrtc_shk});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1.25D;
            // 
            // xrtc_zljy
            // 
            this.xrtc_zljy.Dpi = 254F;
            this.xrtc_zljy.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_zljy.Name = "xrtc_zljy";
            this.xrtc_zljy.StylePriority.UseBorders = false;
            this.xrtc_zljy.StylePriority.UseFont = false;
            this.xrtc_zljy.Weight = 0.8661417322834645D;
            // 
            // xrtc_shk
            // 
            this.xrtc_shk.Dpi = 254F;
            this.xrtc_shk.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_shk.Name = "xrtc_shk";
            this.xrtc_shk.StylePriority.UseFont = false;
            this.xrtc_shk.Weight = 0.8661417322834648D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5});
            this.xrTableRow3.Dpi = 254F;
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1.25D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Dpi = 254F;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.Text = "包装序号";
            this.xrTableCell5.Weight = 1.7322834645669292D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_bzdm});
            this.xrTableRow4.Dpi = 254F;
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1.25D;
            // 
            // xrtc_bzdm
            // 
            this.xrtc_bzdm.Dpi = 254F;
            this.xrtc_bzdm.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_bzdm.Name = "xrtc_bzdm";
            this.xrtc_bzdm.StylePriority.UseFont = false;
            this.xrtc_bzdm.Weight = 1.7322834645669292D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.xrTableCell8});
            this.xrTableRow5.Dpi = 254F;
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1.2892857197352818D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Dpi = 254F;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.Text = "实装";
            this.xrTableCell7.Weight = 0.8661417322834645D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Dpi = 254F;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.Text = "SNP";
            this.xrTableCell8.Weight = 0.8661417322834648D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_sz,
            this.xrtc_snp});
            this.xrTableRow6.Dpi = 254F;
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1.221428576878139D;
            // 
            // xrtc_sz
            // 
            this.xrtc_sz.Dpi = 254F;
            this.xrtc_sz.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_sz.Name = "xrtc_sz";
            this.xrtc_sz.StylePriority.UseFont = false;
            this.xrtc_sz.Weight = 0.8661417322834645D;
            // 
            // xrtc_snp
            // 
            this.xrtc_snp.Dpi = 254F;
            this.xrtc_snp.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_snp.Name = "xrtc_snp";
            this.xrtc_snp.StylePriority.UseFont = false;
            this.xrtc_snp.Weight = 0.8661417322834648D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrtc_dyrq});
            this.xrTableRow7.Dpi = 254F;
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1.9892857033865792D;
            // 
            // xrtc_dyrq
            // 
            this.xrtc_dyrq.Dpi = 254F;
            this.xrtc_dyrq.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrtc_dyrq.Name = "xrtc_dyrq";
            this.xrtc_dyrq.StylePriority.UseFont = false;
            this.xrtc_dyrq.Text = "打印日期";
            this.xrtc_dyrq.Weight = 1.7322834645669292D;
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
            // XRSZJL_10_8_cm
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageHeight = 800;
            this.PageWidth = 1000;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 25F;
            this.Version = "16.1";
            this.PrintProgress += new DevExpress.XtraPrinting.PrintProgressEventHandler(this.XRSZJL_10_8_cm_PrintProgress);

            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XRSZJL_10_8_cm_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
