using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void UnregisteredMachineRegistersAsSupplierAndNextStartOpensMainWindow()
        {
            // Leaving Register empty makes CreateStartForm return the role form instead of the
            // main window.
            Reset(registered: false);
            using (FrmRole role = Assert.IsType<FrmRole>(Program.CreateStartForm()))
            {
                role.Show();
                Field<TextBox>(role, "txt_gysmc").Text = "恒达汽车零部件有限公司";
                // With only the name filled in, registration is refused and the role form stays
                // visible.
                Assert.Equal(new[] { "供应商名称和供应商编码不能为空！" }, Messages(() => Call(role, "btnReg_Click", null, EventArgs.Empty)));
                Assert.True(role.Visible);

                Field<TextBox>(role, "txt_gysbm").Text = "G1001";
                Assert.Equal(new[] { "注册成功" }, Messages(() => Call(role, "btnReg_Click", null, EventArgs.Empty)));
                Assert.False(role.Visible);
                // The main window that registration opened was not created by the test, so it is
                // found among the open forms and disposed here.
                FrmMain main = Application.OpenForms.OfType<FrmMain>().Single();
                main.Dispose();
            }
            // The typed code is stored under the role that Reset wrote to Role.txt.
            Assert.Equal("G1001", Sql("select Code from Register where Role='供应商'").Rows[0][0]);
            using (Form next = Program.CreateStartForm())
            {
                Assert.IsType<FrmMain>(next);
            }
        }

        [Fact]
        public void ChangingRegistrationUpdatesTheCodeTheNextUpdateSends()
        {
            Reset();
            // The material update below calls the service, which must be listening before the
            // button is pressed.
            StartService();
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                string title = null, code = null;
                // FrmMain opens the change as a modal dialog, which must give the main window back.
                Assert.Equal(new[] { "更新注册信息成功" }, Messages(() => WhenShown("FrmRole", role =>
                {
                    // The dialog opens under this title and prefilled with the code Reset
                    // registered, which the assertions after the dialog check.
                    title = role.Text;
                    code = Field<TextBox>(role, "txt_gysbm").Text;
                    Field<TextBox>(role, "txt_gysbm").Text = "G1002";
                    Click(role, "btnReg");
                }, () => Click(main, "btn_UpRegister"))));
                Assert.Equal("修改注册信息", title);
                Assert.Equal("G1001", code);
                // The main window is enabled again after the modal dialog closes.
                Assert.True(main.Enabled);
                Form form = Open(main, "张家口吉利");
                Assert.Equal(new[] { "更新数据成功！" }, Messages(() => Click(form, "btn_UpMaterialInfo")));
            }
            // Distinct collapses the rows, so every Material row must carry the changed code and
            // none the old one.
            Assert.Equal(new object[] { "G1002" }, Sql("select distinct SupplierCode from Material").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        }
    }
}
