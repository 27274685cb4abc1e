/*
 * Edits five agency settings kept in the shared configuration document. Loading the form reloads
 * the configuration and copies the text of the agencyname, agencypassword, agencyterritory,
 * agencysite and agencyport elements into text boxes. Saving reloads it, writes the trimmed box
 * text back into those elements, saves the document to the configuration file, reloads once more,
 * confirms and closes.
 */
using System;
using System.Windows.Forms;

namespace 生成二维码
{
    /// <summary>
    /// The agency (reverse proxy) settings in CONFIGURATION.XML that UpLocalMaterialInfo reads.
    /// </summary>
    public partial class FrmSettingAgency : Form
    {
        public FrmSettingAgency()
        {
            InitializeComponent();
        }

        private void FrmSettingAgency_Load(object sender, EventArgs e)
        {
            Pivots.ConfigurationManager.Instance.LoadConfig();
            // Each XPath takes the first matching element anywhere in the document. If the element
            // is absent, SelectSingleNode returns null and reading InnerText throws, so the form
            // fails to load.
            txt_agencyname.Text = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyname").InnerText;
            txt_agencypassword.Text = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencypassword").InnerText;
            txt_agencyterritory.Text = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyterritory").InnerText;
            txt_agencysite.Text = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencysite").InnerText;
            txt_agencyport.Text = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyport").InnerText;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            Pivots.ConfigurationManager.Instance.LoadConfig();
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyname").InnerText = txt_agencyname.Text.Trim();
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencypassword").InnerText = txt_agencypassword.Text.Trim();
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyterritory").InnerText = txt_agencyterritory.Text.Trim();
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencysite").InnerText = txt_agencysite.Text.Trim();
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyport").InnerText = txt_agencyport.Text.Trim();
            Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
            // Reloading after the save leaves the shared instance holding exactly what was just
            // written to the file.
            Pivots.ConfigurationManager.Instance.LoadConfig();
            MessageBox.Show("保存成功");
            Close();
        }
    }
}
