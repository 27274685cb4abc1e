/*
 * Prints one label per row of the passed table. The constructor keeps the table, and the
 * BeforePrint handler copies it into a DataSet as Detail and binds eight value cells to columns
 * named like their captions. The page is 100 by 60 mm with zero margins and the Detail band is 58
 * mm high and kept together, so each row lands on its own label; there is no barcode.
 */
using System.Data;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// 张家港 label: one label per row of the imported sheet, showing the columns of the 张家港
    /// template.
    /// </summary>
    public class XRZHJWelvonor : XtraReport
    {
        /// <summary>
        /// Never changed here; BeforePrint works only on a copy of it.
        /// </summary>
        private DataTable dtExecl;
        public XRZHJWelvonor(DataTable _dt)
        {
            InitializeComponent();
            dtExecl = _dt;
        }

        /// <summary>
        /// The rows are bound as they are, so each cell reads its column by the template's header
        /// name.
        /// </summary>
        private void XRZHJWelvonor_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DataSet ds = new DataSet();
            ds.DataSetName = "myDataSet";
            // Copying keeps the rename and the DataSet membership off the caller's table; a
            // DataTable that already belongs to one DataSet cannot be added to another.
            DataTable dtDetail = dtExecl.Copy();
            dtDetail.TableName = "Detail";
            ds.Tables.Add(dtDetail);
            DataSource = ds;
            DataMember = "Detail";
            // These column names must match the headers in the caller's table exactly, Chinese
            // text included.
            xrtc_ljh.DataBindings.Add("Text", ds, "零件号");
            xrtc_ljmc.DataBindings.Add("Text", ds, "零件名称");
            xrtc_sl.DataBindings.Add("Text", ds, "数量");
            xrtc_pch.DataBindings.Add("Text", ds, "批次号");
            xrtc_gysbm.DataBindings.Add("Text", ds, "供应商编码");
            xrtc_gysmc.DataBindings.Add("Text", ds, "供应商名称");
            xrtc_shdh.DataBindings.Add("Text", ds, "送货单号");
            xrtc_scrq.DataBindings.Add("Text", ds, "生产日期");
        }

        /// <summary>
        /// Layout is in tenths of a millimetre: an eight-row table 95 by 52 mm placed 2.5 mm from
        /// the top left corner, with captions weight 1 and values weight 3, so values take three
        /// quarters of the width, in 9 point text.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_ljh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_ljmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_sl = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_pch = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysbm = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_shdh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_scrq = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 580F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Dpi = 254F;
            this.xrTable1.Font = new System.Drawing.Font("微软雅黑", 9F);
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
            this.xrTableRow8});
            this.xrTable1.SizeF = new System.Drawing.SizeF(950F, 520F);
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrtc_ljh});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = "零件号";
            this.xrTableCell1.Weight = 1D;
            this.xrtc_ljh.Name = "xrtc_ljh";
            this.xrtc_ljh.Weight = 3D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2,
            this.xrtc_ljmc});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "零件名称";
            this.xrTableCell2.Weight = 1D;
            this.xrtc_ljmc.Name = "xrtc_ljmc";
            this.xrtc_ljmc.Weight = 3D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrtc_sl});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = "数量";
            this.xrTableCell3.Weight = 1D;
            this.xrtc_sl.Name = "xrtc_sl";
            this.xrtc_sl.Weight = 3D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4,
            this.xrtc_pch});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "批次号";
            this.xrTableCell4.Weight = 1D;
            this.xrtc_pch.Name = "xrtc_pch";
            this.xrtc_pch.Weight = 3D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.xrtc_gysbm});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = "供应商编码";
            this.xrTableCell5.Weight = 1D;
            this.xrtc_gysbm.Name = "xrtc_gysbm";
            this.xrtc_gysbm.Weight = 3D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrtc_gysmc});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "供应商名称";
            this.xrTableCell6.Weight = 1D;
            this.xrtc_gysmc.Name = "xrtc_gysmc";
            this.xrtc_gysmc.Weight = 3D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.xrtc_shdh});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "送货单号";
            this.xrTableCell7.Weight = 1D;
            this.xrtc_shdh.Name = "xrtc_shdh";
            this.xrtc_shdh.Weight = 3D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8,
            this.xrtc_scrq});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = "生产日期";
            this.xrTableCell8.Weight = 1D;
            this.xrtc_scrq.Name = "xrtc_scrq";
            this.xrtc_scrq.Weight = 3D;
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
            // XRZHJWelvonor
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
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.XRZHJWelvonor_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// The xrtc_ cells receive the bound values in BeforePrint; the xrTableCellN cells hold the
        /// fixed captions.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ljh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ljmc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_sl;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_pch;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysbm;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysmc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_shdh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_scrq;
    }
}
