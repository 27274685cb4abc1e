/*
 * Drives the main window's About and agency-settings buttons and checks what the two dialogs show
 * and save. Each test calls Reset, then opens a dialog through WhenShown. WhenShown is given the
 * dialog's name, a handler that works the dialog, and the action that clicks the opening button
 * through Call. The settings test then reads the configuration file back and opens a new settings
 * form to check that the saved values reappear in its text boxes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class DialogTests
    {
        [Fact]
        public void AboutShowsNameAndVersionFromMainWindow()
        {
            Reset();
            using (FrmMain main = new FrmMain())
            {
                string name = null, version = null;
                // The label texts are copied into locals inside the handler, and they are asserted
                // only after WhenShown returns.
                WhenShown("About", f =>
                {
                    name = f.Controls["lbl_Name"].Text;
                    version = f.Controls["lbl_Version"].Text;
                    ((Button)f.Controls["btn_OK"]).PerformClick();
                }, () => Call(main, "btn_About_Click", null, EventArgs.Empty));
                Assert.Equal("LabelPrinting", name);
                // The expected text is "Version " plus the program assembly's own version, so it
                // follows whatever version the build stamps.
                Assert.Equal("Version " + typeof(FrmMain).Assembly.GetName().Version, version);
            }
        }

        [Fact]
        public void AgencySettingsAreSavedToConfigurationAndShownOnReopen()
        {
            Reset();
            // Each name is used both as the text box suffix (txt_ + name) and as the element
            // looked up in the configuration file, so names and values must stay in the same
            // order.
            string[] names = { "agencyname", "agencypassword", "agencyterritory", "agencysite", "agencyport" };
            string[] values = { "proxyuser", "secret", "CORP", "http://127.0.0.1", "8080" };
            using (FrmMain main = new FrmMain())
            {
                Assert.Equal(new[] { "保存成功" }, Messages(() => WhenShown("FrmSettingAgency", f =>
                {
                    for (int i = 0; i < names.Length; i++)
                    {
                        f.Controls["txt_" + names[i]].Text = values[i];
                    }
                    Call(f, "btn_Save_Click", null, EventArgs.Empty);
                }, () => Call(main, "btn_SettingAgency_Click", null, EventArgs.Empty))));
            }
            XmlDocument config = new XmlDocument();
            config.Load(Pivots.ConfigurationManager.ConfigurationFilePath);
            using (FrmSettingAgency form = new FrmSettingAgency())
            {
                // Show raises the form's Load event, so anything the form fills in on load is
                // already in the boxes when they are read.
                form.Show();
                for (int i = 0; i < names.Length; i++)
                {
                    // The XPath "//" + name finds the element anywhere in the configuration file,
                    // whatever its parent is.
                    Assert.Equal(values[i], config.SelectSingleNode("//" + names[i]).InnerText);
                    Assert.Equal(values[i], form.Controls["txt_" + names[i]].Text);
                }
            }
        }
    }
}
