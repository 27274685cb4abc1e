using System.Data;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    // Bare declaration so the build compiles; filled by its issue.
    public class QrCodeLabelReport : XtraReport
    {
        public QrCodeLabelReport(DataTable dt, string gyswlh, string gysdm, string gys, string sl, int count) { }
    }
}
