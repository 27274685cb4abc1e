/*
 * Prints one label per row of a DataTable. The constructor builds the layout and keeps the table.
 * Just before printing, the handler puts a copy of it into a DataSet as table Detail, makes that
 * the report's data member and binds nine value cells to columns named by the template's Chinese
 * headers, which must match the sheet's headers exactly.
 */
using System.Data;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// 合肥 material label: one label per row of the imported sheet, showing the columns of the
    /// 合肥 template.
    /// </summary>
    public class MaterialLabelReport : XtraReport
    {
        private DataTable dtExecl;
        public MaterialLabelReport(DataTable _dt)
        {
            InitializeComponent();
            dtExecl = _dt;
        }

        /// <summary>
        /// The rows are bound as they are, so each cell reads its column by the template's header
        /// name.
        /// </summary>
        private void MaterialLabelReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DataSet ds = new DataSet();
            ds.DataSetName = "myDataSet";
            // A copy is renamed and added so the caller's table keeps its name. A DataTable can
            // belong to only one DataSet, so adding the caller's own table would throw if it
            // already had one.
            DataTable dtDetail = dtExecl.Copy();
            dtDetail.TableName = "Detail";
            ds.Tables.Add(dtDetail);
            DataSource = ds;
            DataMember = "Detail";
            xrtc_wlh.DataBindings.Add("Text", ds, "物料号");
            xrtc_wlmc.DataBindings.Add("Text", ds, "物料名称");
            xrtc_ggxh.DataBindings.Add("Text", ds, "规格型号");
            xrtc_sl.DataBindings.Add("Text", ds, "数量");
            xrtc_dw.DataBindings.Add("Text", ds, "单位");
            xrtc_pch.DataBindings.Add("Text", ds, "批次号");
            xrtc_gysbm.DataBindings.Add("Text", ds, "供应商编码");
            xrtc_gysmc.DataBindings.Add("Text", ds, "供应商名称");
            xrtc_scrq.DataBindings.Add("Text", ds, "生产日期");
        }

        /// <summary>
        /// Lays out one bordered table, 950 x 520 at (25, 25), inside a 580-high detail band on a
        /// 1000 x 600 page with zero margins, all in tenths of a millimetre. Every row's cell
        /// weights total 4: a caption of 1 and a value of 3, or in the quantity row 1 + 1.5 + 0.75
        /// + 0.75, so the column edges line up.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_wlh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_wlmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_ggxh = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_sl = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_dw = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_pch = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysbm = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrtc_gysmc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrtc_wlh});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = "物料号";
            this.xrTableCell1.Weight = 1D;
            this.xrtc_wlh.Name = "xrtc_wlh";
            this.xrtc_wlh.Weight = 3D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2,
            this.xrtc_wlmc});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "物料名称";
            this.xrTableCell2.Weight = 1D;
            this.xrtc_wlmc.Name = "xrtc_wlmc";
            this.xrtc_wlmc.Weight = 3D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrtc_ggxh});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = "规格型号";
            this.xrTableCell3.Weight = 1D;
            this.xrtc_ggxh.Name = "xrtc_ggxh";
            this.xrtc_ggxh.Weight = 3D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4,
            this.xrtc_sl,
            this.xrTableCell5,
            this.xrtc_dw});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "数量";
            this.xrTableCell4.Weight = 1D;
            this.xrtc_sl.Name = "xrtc_sl";
            this.xrtc_sl.Weight = 1.5D;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = "单位";
            this.xrTableCell5.Weight = 0.75D;
            this.xrtc_dw.Name = "xrtc_dw";
            this.xrtc_dw.Weight = 0.75D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrtc_pch});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "批次号";
            this.xrTableCell6.Weight = 1D;
            this.xrtc_pch.Name = "xrtc_pch";
            this.xrtc_pch.Weight = 3D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.xrtc_gysbm});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "供应商编码";
            this.xrTableCell7.Weight = 1D;
            this.xrtc_gysbm.Name = "xrtc_gysbm";
            this.xrtc_gysbm.Weight = 3D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8,
            this.xrtc_gysmc});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = "供应商名称";
            this.xrTableCell8.Weight = 1D;
            this.xrtc_gysmc.Name = "xrtc_gysmc";
            this.xrtc_gysmc.Weight = 3D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9,
            this.xrtc_scrq});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Text = "生产日期";
            this.xrTableCell9.Weight = 1D;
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
            // MaterialLabelReport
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
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.MaterialLabelReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// The xrtc_ cells receive bound values, while the xrTableCell ones hold fixed captions.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_wlh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_wlmc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_ggxh;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_sl;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_dw;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_pch;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysbm;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_gysmc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrtc_scrq;
    }
}
