using System.Data;

namespace 生成二维码
{
    /// <summary>
    /// 张家口小标签: the same pieces as the big label on a smaller label, 4 copies a package.
    /// </summary>
    public class XRZQZSmallLabel : XRZQZBiglabel
    {
        public XRZQZSmallLabel(DataTable _dt, string _type)
            : base(_dt, _type)
        {
            this.Detail.HeightF = 300F;
            this.xrbc_BARCODE.LocationFloat = new DevExpress.Utils.PointFloat(25F, 20F);
            this.xrbc_BARCODE.SizeF = new System.Drawing.SizeF(550F, 120F);
            this.xrTable1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(25F, 150F);
            this.xrTable1.SizeF = new System.Drawing.SizeF(550F, 130F);
            this.PageHeight = 300;
            this.PageWidth = 600;
        }
    }
}
