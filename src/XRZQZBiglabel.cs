using System.Data;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    // Bare declaration so the build compiles; filled by its issue.
    public class XRZQZBiglabel : XtraReport
    {
        public XRZQZBiglabel(DataTable dt, string type) { }
    }
}
