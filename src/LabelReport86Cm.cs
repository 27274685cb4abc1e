using System.Data;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    // Bare declaration so the build compiles; filled by its issue.
    public class LabelReport86Cm : XtraReport
    {
        public LabelReport86Cm(DataTable dt) { }
        public LabelReport86Cm(DataTable dt, string str) { }
    }
}
