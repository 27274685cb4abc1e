using System.Windows.Forms;

namespace 生成二维码
{
    // Bare declaration so the build compiles; filled by its issue.
    public class frmTxtZJGCGHYD : Form
    {
    }
}
