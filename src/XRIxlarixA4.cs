/*
 * Prints one A4 label block per input row with DevExpress XtraReports, showing a logo, ID and
 * order cells, package, quantity, batch and material cells, and a QR code. The caller passes a
 * DataTable and a mode string to the constructor. When printing starts, BeforePrint picks dybq for
 * new labels or bbxdy for the mode "查询补打标签". Either method copies the input rows into a fresh
 * Detail table, makes it the report's data source and binds the cells to its columns.
 * PrintProgress then passes that same table to LabelInfoRecord.Save, once and only on a new print,
 * so the table field links the two events.
 */
namespace 生成二维码
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class XRIxlarixA4 : XtraReport
    {
        /// <summary>
        /// Input rows. The column names read depend on the mode. A missing column makes the DataRow
        /// indexer throw ArgumentException while the report is being built.
        /// </summary>
        private DataTable dtExecl;
        /// <summary>
        /// Mode text. Only the exact value "查询补打标签" selects bbxdy. Any other value, null included,
        /// selects dybq.
        /// </summary>
        private string str;
        /// <summary>
        /// Detail table rebuilt in BeforePrint and read in PrintProgress, so saving relies on
        /// BeforePrint having run first.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Counts PrintProgress events on a new print. It starts at 0, so only the first event
        /// saves.
        /// </summary>
        private int count;
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell2;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell3;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell4;
        private XRTable xrTable4;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell5;
        private XRTableRow xrTableRow6;
        private XRTableCell xrtc_PackageNO;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableRow xrTableRow8;
        private XRTableCell xrtc_QT;
        private XRTableCell xrtc_SNP;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell11;
        private XRTableRow xrTableRow10;
        private XRTableCell xrtc_Batch;
        private XRTable xrTable5;
        private XRTableRow xrTableRow11;
        private XRTableCell xrtc_ID;
        private XRTableRow xrTableRow12;
        private XRTableCell xrtc_LOT;
        private XRTable xrTable6;
        private XRTableRow xrTableRow13;
        private XRTableCell xrtc_MaterialCode;
        private XRTableRow xrTableRow14;
        private XRTableCell xrtc_MaterialName;
        private XRTable xrTable7;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell17;
        private XRBarCode xrbc_ewm;
        private XRPictureBox xrPictureBox1;

        /// <summary>
        /// Leaves dtExecl and str null. With str null, BeforePrint takes the dybq path, which reads
        /// dtExecl.Rows, so printing needs the data that only the other constructor sets.
        /// </summary>
        public XRIxlarixA4()
        {
            this.InitializeComponent();
        }

        public XRIxlarixA4(DataTable _dt, string _str)
        {
            this.InitializeComponent();
            this.dtExecl = _dt;
            this.str = _str;
        }

        /// <summary>
        /// Builds new-label data: 17 string columns and one row per input row. Every label gets
        /// today's date as yy.MM.dd. Cells are trimmed, except ID.
        /// </summary>
        private void dybq()
        {
            DataSet dataSource = new DataSet();
            dataSource.DataSetName = "myDataSet";
            this.table = new DataTable("Detail");
            dataSource.Tables.Add(this.table);
            this.table.Columns.Add("zljy", typeof(string));
            this.table.Columns.Add("shk", typeof(string));
            this.table.Columns.Add("bzdm", typeof(string));
            this.table.Columns.Add("sz", typeof(string));
            this.table.Columns.Add("snp", typeof(string));
            this.table.Columns.Add("dyrq", typeof(string));
            this.table.Columns.Add("wym", typeof(string));
            this.table.Columns.Add("ddh", typeof(string));
            this.table.Columns.Add("wlh", typeof(string));
            this.table.Columns.Add("gyswlh", typeof(string));
            this.table.Columns.Add("wlmc", typeof(string));
            this.table.Columns.Add("kwh", typeof(string));
            this.table.Columns.Add("gysmc", typeof(string));
            this.table.Columns.Add("gysbm", typeof(string));
            this.table.Columns.Add("ckdm", typeof(string));
            this.table.Columns.Add("pch", typeof(string));
            this.table.Columns.Add("ewm", typeof(string));
            // Taken once before the loop, so every label of one print shares a single date, even
            // if the loop runs past midnight.
            DateTime date = DateTime.Now.Date;
            string str = date.ToString("yy.MM.dd");
            for (int i = 0; i < this.dtExecl.Rows.Count; i++)
            {
                string zlrq = string.Empty;
                string zlyj = string.Empty;
                string str7 = this.dtExecl.Rows[i]["Package NO"].ToString().Trim();
                string str8 = this.dtExecl.Rows[i]["QT"].ToString().Trim();
                string str9 = this.dtExecl.Rows[i]["Spec"].ToString().Trim();
                string str10 = this.dtExecl.Rows[i]["Batch"].ToString().Trim();
                string str11 = this.dtExecl.Rows[i]["LOT"].ToString().Trim();
                string str12 = this.dtExecl.Rows[i]["Material Code"].ToString().Trim();
                string wlmc = this.dtExecl.Rows[i]["Material Name"].ToString().Trim();
                string str14 = this.dtExecl.Rows[i]["Supplier Name"].ToString().Trim();
                string str15 = this.dtExecl.Rows[i]["Supplier Code"].ToString().Trim();
                string str2 = this.dtExecl.Rows[i]["Total PCS"].ToString().Trim();
                string str16 = this.dtExecl.Rows[i]["Total BOX"].ToString().Trim();
                string str17 = this.dtExecl.Rows[i]["ID"].ToString();
                string dyrq = str;
                string kwh = string.Empty;
                string ckdm = string.Empty;
                string str20 = string.Empty;
                // QR payload of pipe-separated fields with an empty slot for ckdm. For example,
                // LOT L1, Material Code M2, QT 10, Batch B3, Supplier Name S, Supplier Code C,
                // Package NO P1, Total BOX 5 and ID 7 give "(||L1|M2||10|B3|S|C|P1|5|7||||)".
                string str21 = "(||" + str11 + "|" + str12 + "|" + ckdm + "|" + str8 + "|" + str10 + "|" + str14 + "|" + str15 + "|" + str7 + "|" + str16 + "|" + str17 + "||||)";
                // Values fill columns by position, so this order must track the column order
                // above. Package NO goes to bzdm, QT to sz, Spec to snp, ID to wym, LOT to ddh,
                // Material Code to wlh, Batch to pch and the payload to ewm.
                this.table.Rows.Add(new object[] { zlrq, zlyj, str7, str8, str9, dyrq, str17, str11, str12, kwh, wlmc, ckdm, str14, str15, str20, str10, str21 });
            }
            // The Detail band repeats once per row of the Detail table. Each binding below names
            // one of its columns, so a renamed column breaks the matching cell.
            base.DataSource = dataSource;
            base.DataMember = "Detail";
            this.xrtc_PackageNO.DataBindings.Add("Text", dataSource, "bzdm");
            this.xrtc_QT.DataBindings.Add("Text", dataSource, "sz");
            this.xrtc_SNP.DataBindings.Add("Text", dataSource, "snp");
            this.xrtc_Batch.DataBindings.Add("Text", dataSource, "pch");
            this.xrtc_ID.DataBindings.Add("Text", dataSource, "wym");
            this.xrtc_LOT.DataBindings.Add("Text", dataSource, "ddh");
            this.xrtc_MaterialCode.DataBindings.Add("Text", dataSource, "wlh");
            this.xrtc_MaterialName.DataBindings.Add("Text", dataSource, "wlmc");
            this.xrbc_ewm.DataBindings.Add("Text", dataSource, "ewm");
        }

        /// <summary>
        /// Builds reprint data from stored label rows: 16 columns, without gyswlh. The date comes
        /// from each row's PrintTime rather than from today.
        /// </summary>
        private void bbxdy()
        {
            DataSet dataSource = new DataSet();
            dataSource.DataSetName = "myDataSet";
            this.table = new DataTable("Detail");
            dataSource.Tables.Add(this.table);
            this.table.Columns.Add("zljy", typeof(string));
            this.table.Columns.Add("shk", typeof(string));
            this.table.Columns.Add("bzdm", typeof(string));
            this.table.Columns.Add("sz", typeof(string));
            this.table.Columns.Add("snp", typeof(string));
            this.table.Columns.Add("dyrq", typeof(string));
            this.table.Columns.Add("wym", typeof(string));
            this.table.Columns.Add("ddh", typeof(string));
            this.table.Columns.Add("wlh", typeof(string));
            this.table.Columns.Add("wlmc", typeof(string));
            this.table.Columns.Add("kwh", typeof(string));
            this.table.Columns.Add("gysmc", typeof(string));
            this.table.Columns.Add("gysbm", typeof(string));
            this.table.Columns.Add("ckdm", typeof(string));
            this.table.Columns.Add("pch", typeof(string));
            this.table.Columns.Add("ewm", typeof(string));
            for (int i = 0; i < this.dtExecl.Rows.Count; i++)
            {
                string str = this.dtExecl.Rows[i]["QualityTest"].ToString().Trim();
                string str2 = this.dtExecl.Rows[i]["ReceivingMouth"].ToString().Trim();
                string str3 = this.dtExecl.Rows[i]["PackagingCode"].ToString().Trim();
                string snp = this.dtExecl.Rows[i]["PracticalLoadingQuantity"].ToString().Trim();
                string str5 = this.dtExecl.Rows[i]["SNP"].ToString().Trim();
                // Convert.ToDateTime throws FormatException on text it cannot parse, an empty cell
                // included, and that stops the whole report.
                string dyrq = Convert.ToDateTime(this.dtExecl.Rows[i]["PrintTime"].ToString().Trim()).ToString("yy.MM.dd");
                string ewm = this.dtExecl.Rows[i]["UniqueCode"].ToString().Trim();
                string ddh = this.dtExecl.Rows[i]["OrderNumber"].ToString().Trim();
                string wlh = this.dtExecl.Rows[i]["MaterialCode"].ToString().Trim();
                string wlmc = this.dtExecl.Rows[i]["MaterialName"].ToString().Trim();
                string kwh = this.dtExecl.Rows[i]["StoragePositionName"].ToString().Trim();
                string gysmc = this.dtExecl.Rows[i]["SupplierName"].ToString().Trim();
                string gysbm = this.dtExecl.Rows[i]["SupplierCode"].ToString().Trim();
                string ckdm = this.dtExecl.Rows[i]["WarehouseCode"].ToString().Trim();
                string pch = this.dtExecl.Rows[i]["LabelCode"].ToString().Trim();
                string wym = this.dtExecl.Rows[i]["Lot"].ToString();
                // Positional again. PracticalLoadingQuantity lands in sz (xrtc_QT), UniqueCode in
                // wym (xrtc_ID), Lot in pch (xrtc_Batch) and LabelCode in ewm, the QR code text.
                this.table.Rows.Add(new object[] { str, str2, str3, snp, str5, dyrq, ewm, ddh, wlh, wlmc, kwh, gysmc, gysbm, ckdm, wym, pch });
            }
            base.DataSource = dataSource;
            base.DataMember = "Detail";
            this.xrtc_PackageNO.DataBindings.Add("Text", dataSource, "bzdm");
            this.xrtc_QT.DataBindings.Add("Text", dataSource, "sz");
            this.xrtc_SNP.DataBindings.Add("Text", dataSource, "snp");
            this.xrtc_Batch.DataBindings.Add("Text", dataSource, "pch");
            this.xrtc_ID.DataBindings.Add("Text", dataSource, "wym");
            this.xrtc_LOT.DataBindings.Add("Text", dataSource, "ddh");
            this.xrtc_MaterialCode.DataBindings.Add("Text", dataSource, "wlh");
            this.xrtc_MaterialName.DataBindings.Add("Text", dataSource, "wlmc");
            this.xrbc_ewm.DataBindings.Add("Text", dataSource, "ewm");
        }

        /// <summary>
        /// Releases components when disposing explicitly, then defers to XtraReport's own Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the label in tenths of a millimetre: Dpi 254 means one unit per 0.1 mm. The
        /// page is A4 at 2100 × 2970 (0x834 is 2100), with a 500 left and 200 top margin. Inside a
        /// 1000 × 500 table, the top strip holds the logo (0–235), ID/LOT headers (235–400) and
        /// their values (400–1000). The lower strip holds package, quantity and batch (0–400),
        /// material (400–750) and a 230 × 230 byte-mode QR code without text (750–1000). Both print
        /// events are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            QRCodeGenerator generator = new QRCodeGenerator();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(XRIxlarixA4));
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrTable7 = new XRTable();
            this.xrTableRow15 = new XRTableRow();
            this.xrTableCell17 = new XRTableCell();
            this.xrbc_ewm = new XRBarCode();
            this.xrTable6 = new XRTable();
            this.xrTableRow13 = new XRTableRow();
            this.xrtc_MaterialCode = new XRTableCell();
            this.xrTableRow14 = new XRTableRow();
            this.xrtc_MaterialName = new XRTableCell();
            this.xrTable4 = new XRTable();
            this.xrTableRow5 = new XRTableRow();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableRow6 = new XRTableRow();
            this.xrtc_PackageNO = new XRTableCell();
            this.xrTableRow7 = new XRTableRow();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableRow8 = new XRTableRow();
            this.xrtc_QT = new XRTableCell();
            this.xrtc_SNP = new XRTableCell();
            this.xrTableRow9 = new XRTableRow();
            this.xrTableCell11 = new XRTableCell();
            this.xrTableRow10 = new XRTableRow();
            this.xrtc_Batch = new XRTableCell();
            this.xrTable3 = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableRow4 = new XRTableRow();
            this.xrTableCell4 = new XRTableCell();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCell2 = new XRTableCell();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrTable5 = new XRTable();
            this.xrTableRow11 = new XRTableRow();
            this.xrtc_ID = new XRTableCell();
            this.xrTableRow12 = new XRTableRow();
            this.xrtc_LOT = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            ((ISupportInitialize)this.xrTable1).BeginInit();
            ((ISupportInitialize)this.xrTable7).BeginInit();
            ((ISupportInitialize)this.xrTable6).BeginInit();
            ((ISupportInitialize)this.xrTable4).BeginInit();
            ((ISupportInitialize)this.xrTable3).BeginInit();
            ((ISupportInitialize)this.xrTable2).BeginInit();
            ((ISupportInitialize)this.xrTable5).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.Detail.Dpi = 254f;
            this.Detail.HeightF = 675f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.xrTable1.Borders = BorderSide.None;
            this.xrTable1.Dpi = 254f;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 50f);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTable1.SizeF = new SizeF(1000f, 500f);
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.xrTableCell1 });
            this.xrTableRow1.Dpi = 254f;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1.0;
            this.xrTableCell1.Controls.AddRange(new XRControl[] { this.xrTable7, this.xrTable6, this.xrTable4, this.xrTable3, this.xrTable2, this.xrTable5 });
            this.xrTableCell1.Dpi = 254f;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Weight = 1.0;
            this.xrTable7.Dpi = 254f;
            this.xrTable7.Font = new Font("Calibri", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrTable7.LocationFloat = new DevExpress.Utils.PointFloat(750f, 125f);
            this.xrTable7.Name = "xrTable7";
            this.xrTable7.Rows.AddRange(new XRTableRow[] { this.xrTableRow15 });
            this.xrTable7.SizeF = new SizeF(250f, 375f);
            this.xrTable7.StylePriority.UseFont = false;
            this.xrTable7.StylePriority.UseTextAlignment = false;
            this.xrTable7.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRow15.Cells.AddRange(new XRTableCell[] { this.xrTableCell17 });
            this.xrTableRow15.Dpi = 254f;
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Weight = 0.74600001017252603;
            this.xrTableCell17.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell17.Controls.AddRange(new XRControl[] { this.xrbc_ewm });
            this.xrTableCell17.Dpi = 254f;
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.StylePriority.UseBorders = false;
            this.xrTableCell17.Weight = 1.0;
            this.xrbc_ewm.AutoModule = true;
            this.xrbc_ewm.Borders = BorderSide.None;
            this.xrbc_ewm.Dpi = 254f;
            this.xrbc_ewm.Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrbc_ewm.LocationFloat = new DevExpress.Utils.PointFloat(10f, 72.5f);
            this.xrbc_ewm.Module = 5.08f;
            this.xrbc_ewm.Name = "xrbc_ewm";
            this.xrbc_ewm.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.xrbc_ewm.ShowText = false;
            this.xrbc_ewm.SizeF = new SizeF(230f, 230f);
            this.xrbc_ewm.StylePriority.UseBorders = false;
            this.xrbc_ewm.StylePriority.UseFont = false;
            this.xrbc_ewm.StylePriority.UsePadding = false;
            generator.CompactionMode = QRCodeCompactionMode.Byte;
            this.xrbc_ewm.Symbology = generator;
            this.xrbc_ewm.Text = "0";
            this.xrTable6.Dpi = 254f;
            this.xrTable6.Font = new Font("Calibri", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrTable6.LocationFloat = new DevExpress.Utils.PointFloat(400f, 125f);
            this.xrTable6.Name = "xrTable6";
            this.xrTable6.Rows.AddRange(new XRTableRow[] { this.xrTableRow13, this.xrTableRow14 });
            this.xrTable6.SizeF = new SizeF(350f, 375f);
            this.xrTable6.StylePriority.UseFont = false;
            this.xrTable6.StylePriority.UseTextAlignment = false;
            this.xrTable6.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRow13.Cells.AddRange(new XRTableCell[] { this.xrtc_MaterialCode });
            this.xrTableRow13.Dpi = 254f;
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 0.74600001017252603;
            this.xrtc_MaterialCode.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrtc_MaterialCode.Dpi = 254f;
            this.xrtc_MaterialCode.Font = new Font("Arial", 10.8f);
            this.xrtc_MaterialCode.Name = "xrtc_MaterialCode";
            this.xrtc_MaterialCode.StylePriority.UseBorders = false;
            this.xrtc_MaterialCode.StylePriority.UseFont = false;
            this.xrtc_MaterialCode.Text = "物料号";
            this.xrtc_MaterialCode.Weight = 2.1212121212121211;
            this.xrTableRow14.Cells.AddRange(new XRTableCell[] { this.xrtc_MaterialName });
            this.xrTableRow14.Dpi = 254f;
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Weight = 0.74600001017252603;
            this.xrtc_MaterialName.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrtc_MaterialName.Dpi = 254f;
            this.xrtc_MaterialName.Font = new Font("微软雅黑", 10.8f);
            this.xrtc_MaterialName.Name = "xrtc_MaterialName";
            this.xrtc_MaterialName.StylePriority.UseBorders = false;
            this.xrtc_MaterialName.StylePriority.UseFont = false;
            this.xrtc_MaterialName.Text = "物料名称";
            this.xrtc_MaterialName.Weight = 2.1212121212121211;
            this.xrTable4.Dpi = 254f;
            this.xrTable4.Font = new Font("Calibri", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(0f, 125f);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new XRTableRow[] { this.xrTableRow5, this.xrTableRow6, this.xrTableRow7, this.xrTableRow8, this.xrTableRow9, this.xrTableRow10 });
            this.xrTable4.SizeF = new SizeF(400f, 375f);
            this.xrTable4.StylePriority.UseFont = false;
            this.xrTable4.StylePriority.UseTextAlignment = false;
            this.xrTable4.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRow5.Cells.AddRange(new XRTableCell[] { this.xrTableCell5 });
            this.xrTableRow5.Dpi = 254f;
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.74600001017252603;
            this.xrTableCell5.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrTableCell5.Dpi = 254f;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.Text = "Package NO";
            this.xrTableCell5.Weight = 2.0;
            this.xrTableRow6.Cells.AddRange(new XRTableCell[] { this.xrtc_PackageNO });
            this.xrTableRow6.Dpi = 254f;
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.74600001017252603;
            this.xrtc_PackageNO.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrtc_PackageNO.Dpi = 254f;
            this.xrtc_PackageNO.Font = new Font("Arial", 10.8f);
            this.xrtc_PackageNO.Name = "xrtc_PackageNO";
            this.xrtc_PackageNO.StylePriority.UseBorders = false;
            this.xrtc_PackageNO.StylePriority.UseFont = false;
            this.xrtc_PackageNO.Text = "包装序号";
            this.xrtc_PackageNO.Weight = 2.0;
            this.xrTableRow7.Cells.AddRange(new XRTableCell[] { this.xrTableCell9, this.xrTableCell10 });
            this.xrTableRow7.Dpi = 254f;
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 0.74600001017252603;
            this.xrTableCell9.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrTableCell9.Dpi = 254f;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.Text = "QT";
            this.xrTableCell9.Weight = 1.175;
            this.xrTableCell10.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrTableCell10.Dpi = 254f;
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseBorders = false;
            this.xrTableCell10.Text = "SNP";
            this.xrTableCell10.Weight = 0.825;
            this.xrTableRow8.Cells.AddRange(new XRTableCell[] { this.xrtc_QT, this.xrtc_SNP });
            this.xrTableRow8.Dpi = 254f;
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 0.74600001017252603;
            this.xrtc_QT.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrtc_QT.Dpi = 254f;
            this.xrtc_QT.Font = new Font("Arial", 10.8f);
            this.xrtc_QT.Name = "xrtc_QT";
            this.xrtc_QT.StylePriority.UseBorders = false;
            this.xrtc_QT.StylePriority.UseFont = false;
            this.xrtc_QT.Text = "实装";
            this.xrtc_QT.Weight = 1.175;
            this.xrtc_SNP.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrtc_SNP.Dpi = 254f;
            this.xrtc_SNP.Font = new Font("Arial", 10.8f);
            this.xrtc_SNP.Name = "xrtc_SNP";
            this.xrtc_SNP.StylePriority.UseBorders = false;
            this.xrtc_SNP.StylePriority.UseFont = false;
            this.xrtc_SNP.Text = "SNP";
            this.xrtc_SNP.Weight = 0.825;
            this.xrTableRow9.Cells.AddRange(new XRTableCell[] { this.xrTableCell11 });
            this.xrTableRow9.Dpi = 254f;
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 0.74600001017252603;
            this.xrTableCell11.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrTableCell11.Dpi = 254f;
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.StylePriority.UseBorders = false;
            this.xrTableCell11.Text = "Batch";
            this.xrTableCell11.Weight = 2.0;
            this.xrTableRow10.Cells.AddRange(new XRTableCell[] { this.xrtc_Batch });
            this.xrTableRow10.Dpi = 254f;
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 0.74600001017252603;
            this.xrtc_Batch.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrtc_Batch.Dpi = 254f;
            this.xrtc_Batch.Font = new Font("Arial", 10.8f);
            this.xrtc_Batch.Name = "xrtc_Batch";
            this.xrtc_Batch.StylePriority.UseBorders = false;
            this.xrtc_Batch.StylePriority.UseFont = false;
            this.xrtc_Batch.Text = "批次号";
            this.xrtc_Batch.Weight = 2.0;
            this.xrTable3.Dpi = 254f;
            this.xrTable3.Font = new Font("Calibri", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(235f, 0f);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new XRTableRow[] { this.xrTableRow3, this.xrTableRow4 });
            this.xrTable3.SizeF = new SizeF(165f, 125f);
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.StylePriority.UseTextAlignment = false;
            this.xrTable3.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] { this.xrTableCell3 });
            this.xrTableRow3.Dpi = 254f;
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.74600001017252603;
            this.xrTableCell3.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Bottom;
            this.xrTableCell3.Dpi = 254f;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.Text = "ID";
            this.xrTableCell3.Weight = 1.0;
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] { this.xrTableCell4 });
            this.xrTableRow4.Dpi = 254f;
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.74600001017252603;
            this.xrTableCell4.Borders = BorderSide.Left | BorderSide.Bottom;
            this.xrTableCell4.Dpi = 254f;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.Text = "LOT";
            this.xrTableCell4.Weight = 1.0;
            this.xrTable2.Dpi = 254f;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTable2.SizeF = new SizeF(235f, 125f);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] { this.xrTableCell2 });
            this.xrTableRow2.Dpi = 254f;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.74600001017252603;
            this.xrTableCell2.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Bottom;
            this.xrTableCell2.Controls.AddRange(new XRControl[] { this.xrPictureBox1 });
            this.xrTableCell2.Dpi = 254f;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.Weight = 1.0;
            this.xrPictureBox1.Borders = BorderSide.None;
            this.xrPictureBox1.Dpi = 254f;
            this.xrPictureBox1.Image = (Image)manager.GetObject("xrPictureBox1.Image");
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 25f);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new SizeF(235f, 70f);
            this.xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            this.xrPictureBox1.StylePriority.UseBorders = false;
            this.xrTable5.Dpi = 254f;
            this.xrTable5.Font = new Font("Arial", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(400f, 0f);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new XRTableRow[] { this.xrTableRow11, this.xrTableRow12 });
            this.xrTable5.SizeF = new SizeF(600f, 125f);
            this.xrTable5.StylePriority.UseFont = false;
            this.xrTable5.StylePriority.UseTextAlignment = false;
            this.xrTable5.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableRow11.Cells.AddRange(new XRTableCell[] { this.xrtc_ID });
            this.xrTableRow11.Dpi = 254f;
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 0.74600001017252603;
            this.xrtc_ID.Borders = BorderSide.All;
            this.xrtc_ID.Dpi = 254f;
            this.xrtc_ID.Name = "xrtc_ID";
            this.xrtc_ID.StylePriority.UseBorders = false;
            this.xrtc_ID.StylePriority.UseFont = false;
            this.xrtc_ID.Text = "唯一码";
            this.xrtc_ID.Weight = 2.4766950089319897;
            this.xrTableRow12.Cells.AddRange(new XRTableCell[] { this.xrtc_LOT });
            this.xrTableRow12.Dpi = 254f;
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 0.74600001017252603;
            this.xrtc_LOT.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrtc_LOT.Dpi = 254f;
            this.xrtc_LOT.Font = new Font("Arial", 10.8f);
            this.xrtc_LOT.Name = "xrtc_LOT";
            this.xrtc_LOT.StylePriority.UseBorders = false;
            this.xrtc_LOT.StylePriority.UseFont = false;
            this.xrtc_LOT.Text = "订单号";
            this.xrtc_LOT.Weight = 2.4766950089319897;
            this.TopMargin.Dpi = 254f;
            this.TopMargin.HeightF = 200f;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            this.BottomMargin.Dpi = 254f;
            this.BottomMargin.HeightF = 0f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            base.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Dpi = 254f;
            base.Margins = new Margins(500, 0, 200, 0);
            base.PageHeight = 2970;
            base.PageWidth = 0x834;
            base.PaperKind = PaperKind.A4;
            base.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            base.ShowPrintMarginsWarning = false;
            base.SnapGridSize = 25f;
            base.Version = "16.1";
            base.PrintProgress += new PrintProgressEventHandler(this.XRIxlarixA4_PrintProgress);
            base.BeforePrint += new PrintEventHandler(this.XRIxlarixA4_BeforePrint);
            ((ISupportInitialize)this.xrTable1).EndInit();
            ((ISupportInitialize)this.xrTable7).EndInit();
            ((ISupportInitialize)this.xrTable6).EndInit();
            ((ISupportInitialize)this.xrTable4).EndInit();
            ((ISupportInitialize)this.xrTable3).EndInit();
            ((ISupportInitialize)this.xrTable2).EndInit();
            ((ISupportInitialize)this.xrTable5).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
        /// <summary>
        /// Runs before the document is generated, so the data source and bindings exist by the time
        /// the Detail band is laid out.
        /// </summary>
        private void XRIxlarixA4_BeforePrint(object sender, PrintEventArgs e)
        {
            if (this.str != "查询补打标签")
            {
                this.dybq();
            }
            else
            {
                this.bbxdy();
            }
        }
        /// <summary>
        /// A fresh print records its labels and marks the list printed, once, on its first page;
        /// a reprint ("查询补打标签") records nothing.
        /// </summary>
        private void XRIxlarixA4_PrintProgress(object sender, PrintProgressEventArgs e)
        {
            // Post-increment: the first event sees 0, bumps count to 1 and saves, and later events
            // see 1, 2 and so on and return. In reprint mode the first test short-circuits, so
            // count never moves.
            if (this.str == "查询补打标签" || this.count++ > 0)
            {
                return;
            }
            // Passes the table dybq filled in BeforePrint, one row per printed label.
            LabelInfoRecord.Save(this.table);
        }
    }
}
