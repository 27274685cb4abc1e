using System.Reflection;
using System.Windows.Forms;

namespace 生成二维码
{
    /// <summary>
    /// The program's name and version, read from the assembly.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            lbl_Name.Text = assembly.Name;
            lbl_Version.Text = "Version " + assembly.Version;
        }
    }
}
