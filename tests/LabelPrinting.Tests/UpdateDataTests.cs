/*
 * Tests that pressing the material-update button on each label screen reports the right message
 * and leaves the Material table as expected. Each test prepares state through TestEnvironment's
 * Reset, Sql and StartService or StopService. It then opens a screen, invokes its private
 * btn_UpMaterialInfo_Click through Call, and captures the shown messages with Messages. Afterwards
 * it reads the table back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class UpdateDataTests
    {
        /// <summary>
        /// Any name other than the first three falls through to FrmIxlarix, and the form is shown
        /// before it is returned.
        /// </summary>
        private static Form Open(string form)
        {
            Form screen = form == "FrmCALNETIA" ? new FrmCALNETIA { Text = "打印迈睿达标签" }
                : form == "FrmNGBJalnolia" ? new FrmNGBJalnolia { Text = "宁波英瑞杰" }
                : form == "FrmPrintDALTETECLabel" ? new FrmPrintDALTETECLabel { Text = "打印吉利标签" }
                : (Form)new FrmIxlarix { Text = "Ixlarix" };
            screen.Show();
            return screen;
        }

        private static string[] Materials()
        {
            // Names come back sorted by Name, so the expected lists must be given in ascending
            // order.
            return Sql("select Name from Material order by Name").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Theory]
        [InlineData("FrmCALNETIA", "客户", "", "更新数据成功！", "6600012345,6600012346,6600023456")]
        [InlineData("FrmNGBJalnolia", "供应商", "N2001", "更新数据成功！", "7700034567,7700034568")]
        [InlineData("FrmPrintDALTETECLabel", "供应商", "G1001", "更新数据成功！", "6600012345,6600012346")]
        [InlineData("FrmIxlarix", "客户", "", "Update data succeed!", "6600012345,6600012346,6600023456,7700034567,7700034568")]
        public void UpdateDataReplacesTheCatalogueWithTheService(string form, string role, string code, string message, string names)
        {
            Reset(role: role, name: "测试", code: code);
            // This row appears in none of the expected lists, so each case shows the update
            // replaces the table instead of adding to it.
            Sql("insert into Material(Name,SupplierCode,Spec) values('9900000001','G9999','5')");
            StartService();
            using (Form screen = Open(form))
            {
                Assert.Equal(new[] { message }, Messages(() => Call(screen, "btn_UpMaterialInfo_Click", null, EventArgs.Empty)));
            }
            // The split list must match exactly in order and count.
            Assert.Equal(names.Split(','), Materials());
        }

        [Fact]
        public void UnregisteredMachineIsToldToRegister()
        {
            Reset(registered: false);
            StartService();
            using (Form screen = Open("FrmPrintDALTETECLabel"))
            {
                Assert.Equal(new[] { "注册信息未找到！" }, Messages(() => Call(screen, "btn_UpMaterialInfo_Click", null, EventArgs.Empty)));
                // The import path must give the same registration message.
                Assert.Equal(new[] { "注册信息未找到！" }, Import(screen, SupplierHeader, new[] { "6600012345", "", "", "260105", "120" }));
            }
            Assert.Empty(Materials());
        }

        [Fact]
        public void StoppedServiceIsReportedAndKeepsTheCatalogue()
        {
            Reset();
            Sql("insert into Material(Name,SupplierCode,Spec) values('6600012345','G1001','50')");
            StopService();
            using (Form screen = Open("FrmCALNETIA"))
            {
                DateTime start = DateTime.Now;
                string message = Assert.Single(Messages(() => Call(screen, "btn_UpMaterialInfo_Click", null, EventArgs.Empty)));
                Assert.Matches("^请求异常，.+", message);
                // The failure must be reported within ten seconds of the click.
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(10));
            }
            // The row seeded before the failed request is still the only one.
            Assert.Equal(new[] { "6600012345" }, Materials());
        }
    }
}
