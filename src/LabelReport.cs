/*
 * Prints one label per input row on an A4 page at tenths of a millimetre, with one code path for
 * fresh prints and one for reprints. Construction only stores the rows and the mode string.
 * BeforePrint then runs one of two builders, chosen by the mode string. Each builder fills a new
 * "Detail" table and binds the cells, barcode and label to it. On a fresh print, PrintProgress
 * hands that same table to LabelInfoRecord.Save, so the builders must run before PrintProgress
 * fires.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Data.SQLite;
using Pivots.Commons;
namespace 生成二维码
{
    public partial class LabelReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Source rows from the caller. The builders read them by column header, so a header that
        /// is absent makes the DataRow indexer throw ArgumentException.
        /// </summary>
        DataTable dtExecl;
        /// <summary>
        /// Replaced by each builder call and read later by PrintProgress, so it holds rows only
        /// after BeforePrint has run.
        /// </summary>
        DataTable table;
        /// <summary>
        /// Selects the print path. The one-argument constructor leaves it null, and null compares
        /// unequal to "查询补打标签", so that constructor always takes the fresh-print path.
        /// </summary>
        string str;
        /// <summary>
        /// Counts PrintProgress calls on a fresh print; only the call that sees zero saves.
        /// </summary>
        int count;
        public LabelReport(DataTable _dt)
        {
            InitializeComponent();
            dtExecl = _dt;
        }
        public LabelReport(DataTable _dt, string _str)
        {
            InitializeComponent();
            dtExecl = _dt;
            str = _str;
        }
        private void XRSZJL_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The logo path is resolved against the application base directory at print time, so
            // the image file must sit beside the executable.
            xrPictureBox1.ImageUrl= AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "drabelio_logo.png";
            if(str!= "查询补打标签")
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
        private void XRSZJL_PrintProgress(object sender, DevExpress.XtraPrinting.PrintProgressEventArgs e)
        {
            // With post-increment, the first call compares 0 > 0, which is false, and sets count
            // to 1, so Save runs. Every later call sees a count above zero and returns. On a
            // reprint the || short-circuits, so count never changes.
            if (str == "查询补打标签" || count++ > 0)
            {
                return;
            }
            LabelInfoRecord.Save(table);
        }
        void dybq()
        {
            DataSet dttable = new DataSet();
            dttable.DataSetName = "myDataSet";
            table = new DataTable("Detail");
            dttable.Tables.Add(table);
            // Rows.Add below fills these columns by position, so the order of its arguments must
            // match this column order. For example, the value of bzdh lands in column bzdm, and
            // the 规格 value lands in column snp.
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
            // A single print date is used for every row in the batch, formatted as two-digit year,
            // month and day separated by dots.
            DateTime now = DateTime.Now.Date;
            var datetime = now.ToString("yy.MM.dd");
            // Fonts are control properties, not per-row settings. If any one row is too long, its
            // flag shrinks that cell's font on every label in the batch.
            bool ZFLG = false, NFLG = false;
            for (int i = 0; i < dtExecl.Rows.Count; i++)
            {
                var wym = Snowflake.Instance().GetId().ToString().Trim();
                string zljy = dtExecl.Rows[i]["质量检验"].ToString().Trim();
                string shk = dtExecl.Rows[i]["收货口"].ToString().Trim();
                // A value of six characters, such as "ABCDEF", sets ZFLG; a value of exactly five
                // characters does not.
                if (shk.Length > 5)
                {
                    ZFLG = true;
                }
                string bzdh = dtExecl.Rows[i]["包装序号"].ToString().Trim();
                string sz = dtExecl.Rows[i]["实装"].ToString().Trim();
                string bzdm = dtExecl.Rows[i]["规格"].ToString().Trim();
                string dyrq = datetime;
                string ddh = dtExecl.Rows[i]["订单号"].ToString().Trim();
                string wlh = dtExecl.Rows[i]["物料号"].ToString().Trim();
                string gyswlh = dtExecl.Rows[i]["供应商物料号"].ToString().Trim();
                string wlmc = dtExecl.Rows[i]["物料名称"].ToString().Trim();
                string kwh = dtExecl.Rows[i]["库位号"].ToString().Trim();
                string gysmc = dtExecl.Rows[i]["供应商名称"].ToString().Trim();
                if (wlmc.Length > 25)
                {
                    NFLG = true;
                }
                string gysbm = dtExecl.Rows[i]["供应商编码"].ToString().Trim();
                string ckdm = dtExecl.Rows[i]["仓库代码"].ToString().Trim();
                // Unlike the other fields, pch, zxs and ewm are not trimmed, so any surrounding
                // spaces carry into the QR text.
                string pch = dtExecl.Rows[i]["批次号"].ToString();
                string zxs = dtExecl.Rows[i]["总箱数"].ToString();
                string ewm = dtExecl.Rows[i]["唯一码"].ToString();
                // With ddh="A1", wlh="W2", kwh="K3", sz="10", pch="P", gysmc="S", gysbm="G",
                // bzdh="1", zxs="5" and ewm="U", this gives "(||A1|W2|K3|10|P|S|G|1|5|U)".
                string dycode = "(||" + ddh + "|" + wlh + "|" + kwh + "|" + sz + "|" + pch + "|" + gysmc + "|" + gysbm + "|" + bzdh + "|" + zxs + "|" + ewm + ")";
                // Seventeen values go in column order. Column wym receives the 唯一码 value, and
                // column ewm receives dycode, which the barcode is bound to.
                table.Rows.Add(zljy, shk, bzdh, sz, bzdm, dyrq, ewm, ddh, wlh, gyswlh, wlmc, kwh, gysmc, gysbm, ckdm, pch, dycode);
            }
            if (ZFLG)
            {
                this.xrtc_shk.Font = new System.Drawing.Font("微软雅黑", 10.8f);
                this.xrtc_zljy.Font = new System.Drawing.Font("微软雅黑", 10.8f);
            }
            if (NFLG)
            {
                this.xrtc_wlmc.Font = new System.Drawing.Font("微软雅黑", 10f);
            }
            // Setting DataMember to "Detail" makes the detail band repeat once per table row, so
            // each source row becomes one label.
            DataSource = dttable;
            DataMember = "Detail";
            this.xrtc_zljy.DataBindings.Add("Text", dttable, "zljy");
            this.xrtc_shk.DataBindings.Add("Text", dttable, "shk");
            this.xrtc_bzdm.DataBindings.Add("Text", dttable, "bzdm");
            this.xrtc_sz.DataBindings.Add("Text", dttable, "sz");
            this.xrtc_snp.DataBindings.Add("Text", dttable, "snp");
            this.xrtc_dyrq.DataBindings.Add("Text", dttable, "dyrq");
            this.xrtc_wym.DataBindings.Add("Text", dttable, "wym");
            this.xrtc_ddh.DataBindings.Add("Text", dttable, "ddh");
            this.xrtc_wlh.DataBindings.Add("Text", dttable, "wlh");
            this.xrtc_gyswlh.DataBindings.Add("Text", dttable, "gyswlh");
            this.xrtc_wlmc.DataBindings.Add("Text", dttable, "wlmc");
            this.xrtc_kwh.DataBindings.Add("Text", dttable, "kwh");
            this.xrtc_gysmc.DataBindings.Add("Text", dttable, "gysmc");
            this.xrtc_gysbm.DataBindings.Add("Text", dttable, "gysbm");
            this.xrtc_ckdm.DataBindings.Add("Text", dttable, "ckdm");
            // The barcode's designer Text "0" is only a placeholder until this binding supplies
            // the pipe-joined string.
            this.xrbc_ewm.DataBindings.Add("Text", dttable, "ewm");
            this.xrlb_pch.DataBindings.Add("Text", dttable, "pch");
        }
        /// <summary>
        /// Builds the label rows from stored records, reading columns by their English field names.
        /// Unlike the fresh path, no fonts are shrunk.
        /// </summary>
        void bbxdy()
        {
            DataSet dttable = new DataSet();
            dttable.DataSetName = "myDataSet";
            table = new DataTable("Detail");
            dttable.Tables.Add(table);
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
            // Rows must come with the English-named stored columns listed below; the Chinese
            // import headers used by the fresh path are not read here.
            for (int i = 0; i < dtExecl.Rows.Count; i++)
            {
                string zljy = dtExecl.Rows[i]["QualityTest"].ToString().Trim();
                string shk = dtExecl.Rows[i]["ReceivingMouth"].ToString().Trim();
                string bzdh = dtExecl.Rows[i]["PackagingCode"].ToString().Trim();
                string sz = dtExecl.Rows[i]["PracticalLoadingQuantity"].ToString().Trim();
                string bzdm = dtExecl.Rows[i]["SNP"].ToString().Trim();
                // Convert.ToDateTime parses with the current culture, so an empty or unparseable
                // PrintTime throws FormatException and the report is not built.
                var datetime = Convert.ToDateTime(dtExecl.Rows[i]["PrintTime"].ToString().Trim()).ToString("yy.MM.dd");
                var wym = dtExecl.Rows[i]["UniqueCode"].ToString().Trim();
                string ddh = dtExecl.Rows[i]["OrderNumber"].ToString().Trim();
                string wlh = dtExecl.Rows[i]["MaterialCode"].ToString().Trim();
                string wlmc = dtExecl.Rows[i]["MaterialName"].ToString().Trim();
                string kwh = dtExecl.Rows[i]["StoragePositionName"].ToString().Trim();
                string gysmc = dtExecl.Rows[i]["SupplierName"].ToString().Trim();
                string gysbm = dtExecl.Rows[i]["SupplierCode"].ToString().Trim();
                string ckdm = dtExecl.Rows[i]["WarehouseCode"].ToString().Trim();
                // The stored LabelCode is bound to the QR code as it is, rather than rebuilt from
                // the other fields.
                string ewm = dtExecl.Rows[i]["LabelCode"].ToString().Trim();
                string pch = dtExecl.Rows[i]["Lot"].ToString();
                // Sixteen values go in column order. There is no gyswlh column, so xrtc_gyswlh
                // stays unbound on a reprint and keeps its empty designer text.
                table.Rows.Add(zljy, shk, bzdh, sz, bzdm, datetime, wym, ddh, wlh, wlmc, kwh, gysmc, gysbm, ckdm, pch, ewm);
            }

            // Binding mirrors the fresh path, except that no gyswlh binding is added.
            DataSource = dttable;
            DataMember = "Detail";
            this.xrtc_zljy.DataBindings.Add("Text", dttable, "zljy");
            this.xrtc_shk.DataBindings.Add("Text", dttable, "shk");
            this.xrtc_bzdm.DataBindings.Add("Text", dttable, "bzdm");
            this.xrtc_sz.DataBindings.Add("Text", dttable, "sz");
            this.xrtc_snp.DataBindings.Add("Text", dttable, "snp");
            this.xrtc_dyrq.DataBindings.Add("Text", dttable, "dyrq");
            this.xrtc_wym.DataBindings.Add("Text", dttable, "wym");
            this.xrtc_ddh.DataBindings.Add("Text", dttable, "ddh");
            this.xrtc_wlh.DataBindings.Add("Text", dttable, "wlh");
            this.xrtc_wlmc.DataBindings.Add("Text", dttable, "wlmc");
            this.xrtc_kwh.DataBindings.Add("Text", dttable, "kwh");
            this.xrtc_gysmc.DataBindings.Add("Text", dttable, "gysmc");
            this.xrtc_gysbm.DataBindings.Add("Text", dttable, "gysbm");
            this.xrtc_ckdm.DataBindings.Add("Text", dttable, "ckdm");
            this.xrbc_ewm.DataBindings.Add("Text", dttable, "ewm");
            this.xrlb_pch.DataBindings.Add("Text", dttable, "pch");
        }
    }
}
