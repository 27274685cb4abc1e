using DevExpress.XtraPrinting;

namespace 生成二维码
{
    // Bare declarations so the build compiles; filled by the printing issue.
    public partial class LabelReport { private void XRSZJL_PrintProgress(object sender, PrintProgressEventArgs e) { } }
    public partial class PackingLabelReport { private void XRSZJL_10_7_cm_PrintProgress(object sender, PrintProgressEventArgs e) { } }
    public partial class XRIxlarixA4 { private void XRIxlarixA4_PrintProgress(object sender, PrintProgressEventArgs e) { } }
    public partial class XRSZJL_10_8_cm { private void XRSZJL_10_8_cm_PrintProgress(object sender, PrintProgressEventArgs e) { } }
}
