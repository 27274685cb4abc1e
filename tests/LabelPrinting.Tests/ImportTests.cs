/*
 * Imports sheets into each label screen and checks how totals split into packages, what each
 * package row holds, and which messages bad sheets or templates produce. Each test resets the
 * environment and registers catalogue materials with Material before it opens a screen. Import's
 * result is compared with the expected messages, and an empty result means the sheet was accepted.
 * AssertPackages holds the shared package checks. The template tests change files under
 * ExeclTemplate, either through WithTemplate or by moving a file and moving it back in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class ImportTests
    {
        private static string[] Column(IEnumerable<DataRow> rows, string column)
        {
            // ToString turns every cell into text, so DBNull becomes "" and all columns compare as
            // strings.
            return rows.Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>One order number for the rows, packages numbered 00001…, 唯一码 = supplier code + id.</summary>
        private static void AssertPackages(DataRow[] rows, string supplier, string order, params string[] quantities)
        {
            // The quantities are package sizes in import order. For example, a total of 120 with
            // spec 50 passes "50", "50", "20".
            Assert.Equal(quantities, Column(rows, "实装"));
            // Package numbers are the 1-based position padded to five digits, so the third package
            // is "00003".
            Assert.Equal(quantities.Select((q, i) => (i + 1).ToString("D5")), Column(rows, "包装序号"));
            // 总箱数 is the package count on every row, "3" when three quantities are given.
            Assert.All(Column(rows, "总箱数"), n => Assert.Equal(quantities.Length.ToString(), n));
            // The order argument is a regex that every row must match, and all rows must share one
            // value.
            Assert.All(Column(rows, "订单号"), o => Assert.Matches(order, o));
            Assert.Single(Column(rows, "订单号").Distinct());
            // 唯一码 is the supplier code followed by at least 15 digits. The supplier is inserted as
            // a regex fragment, so it must contain no regex characters.
            Assert.All(Column(rows, "唯一码"), u => Assert.Matches("^" + supplier + @"\d{15,}$", u));
            Assert.Equal(rows.Length, Column(rows, "唯一码").Distinct().Count());
        }

        [Fact]
        public void CalnetiaSupplierAndCustomerImportsSplitTotalsIntoPackages()
        {
            Reset();
            Material("6600012345", "前保险杠支架", "50", "G1001");
            using (FrmCALNETIA form = new FrmCALNETIA { Text = "打印迈睿达标签" })
            {
                form.Show();
                // A blank 批次号 in the fourth cell is reported with one-based column 4 and with row
                // 1 for the first data row.
                Assert.Equal(new[] { "第4列，第1行批次号为空！\r\n" }, Import(form, SupplierHeader, new[] { "6600012345", "", "", "", "120" }));
                Assert.Empty(Import(form, SupplierHeader, new[] { "6600012345", "", "", "20260105", "120" }));
                DataRow[] rows = Rows(form);
                // A total of 120 with the catalogue spec 50 (Material's third value) gives 50, 50,
                // 20, and the order number is G1001 plus 16 digits.
                AssertPackages(rows, "G1001", @"^G1001\d{16}$", "50", "50", "20");
                Assert.Equal(new[] { "前保险杠支架", "恒达汽车零部件有限公司", "50" }, new[] { "物料名称", "供应商名称", "规格" }.Select(c => rows[0][c].ToString()));
            }

            // In the customer role with a blank code, each row carries its own supplier code in
            // the third cell.
            Reset(role: "客户", name: "张家口工厂", code: "");
            Material("6600012345", "前保险杠支架", "50", "G1001");
            Material("6600023456", "缓冲泡沫垫", "100", "G1002");
            using (FrmCALNETIA form = new FrmCALNETIA { Text = "打印迈睿达标签" })
            {
                form.Show();
                // 打印标签: no order number, each supplier gets its own.
                Assert.Empty(Import(form, CustomerHeader, new[] { "6600012345", "", "G1001", "", "20260105", "120" }, new[] { "6600023456", "", "G1002", "", "20260105", "150" }));
                AssertPackages(Rows(form).Where(r => r["供应商编码"].Equals("G1001")).ToArray(), "G1001", @"^G1001\d{16}$", "50", "50", "20");
                // G1002's total of 150 with spec 100 gives packages of 100 and 50.
                AssertPackages(Rows(form).Where(r => r["供应商编码"].Equals("G1002")).ToArray(), "G1002", @"^G1002\d{16}$", "100", "50");
                // 有订单号打印标签: the sheet's order number is kept.
                Assert.Empty(Import(form, CustomerHeader, new[] { "6600012345", "", "G1001", "", "20260105", "120", "", "PO-7" }));
                AssertPackages(Rows(form), "G1001", "^PO-7$", "50", "50", "20");
                // 客户补标签打印: packages as given, the package number padded.
                Assert.Empty(Import(form, CustomerHeader, new[] { "6600012345", "", "G1001", "", "20260105", "", "30", "PO-7", "2", "3" }));
                Assert.Equal(new[] { "00002", "30", "PO-7", "3" }, new[] { "包装序号", "实装", "订单号", "总箱数" }.Select(c => Rows(form)[0][c].ToString()));
                // A sheet that mixes a row without an order number and a row with one is refused
                // by naming the 有订单号 template.
                Assert.Equal(new[] { "当前导入Excel模板是有订单号打印标签模板，不能与其他打印模板同时存在！" },
                    Import(form, CustomerHeader, new[] { "6600012345", "", "G1001", "", "20260105", "120" }, new[] { "6600023456", "", "G1002", "", "20260106", "150", "", "PO-8" }));
            }
        }

        [Fact]
        public void NgbJalnoliaSupplierAndCustomerImportsSplitTotalsIntoPackages()
        {
            Reset(name: "华宇塑料制品有限公司", code: "N2001");
            Material("7700034567", "燃油箱加注管", "20", "N2001");
            using (FrmNGBJalnolia form = new FrmNGBJalnolia { Text = "宁波英瑞杰" })
            {
                form.Show();
                // The unknown part number is reported together with the row's supplier code.
                Assert.Equal(new[] { "第1行，供应商编码为:N2001物料号为:7700099999数据不存在，请重新填写数据或更新数据" },
                    Import(form, SupplierHeader, new[] { "7700099999", "", "N2001", "20260105", "50" }));
                Assert.Empty(Import(form, SupplierHeader, new[] { "7700034567", "", "N2001", "20260105", "50" }));
                // A total of 50 with spec 20 gives 20, 20, 10.
                AssertPackages(Rows(form), "N2001", @"^N2001\d{16}$", "20", "20", "10");
            }

            Reset(role: "客户", name: "宁波工厂", code: "");
            Material("7700034567", "燃油箱加注管", "20", "N2001");
            using (FrmNGBJalnolia form = new FrmNGBJalnolia { Text = "宁波英瑞杰" })
            {
                form.Show();
                // 打印标签 here takes the package size from the sheet's 实装.
                Assert.Empty(Import(form, CustomerHeader, new[] { "7700034567", "", "N2001", "", "20260105", "50", "25" }));
                // 50 in packages of 25 gives two packages, and the catalogue's 20 is not used.
                AssertPackages(Rows(form), "N2001", @"^N2001\d{16}$", "25", "25");
            }

            // A template without a sheet for the role gives the screen no columns to import into.
            WithTemplate("宁波英瑞杰.xlsx", book => book.RemoveSheetAt(book.GetSheetIndex("客户")), () =>
            {
                using (FrmNGBJalnolia form = new FrmNGBJalnolia { Text = "宁波英瑞杰" })
                {
                    form.Show();
                    Assert.Equal(new[] { "导入Excel模板错误，规定Excel模板不存在" },
                        Import(form, CustomerHeader, new[] { "7700034567", "", "N2001", "", "20260105", "50", "25" }));
                }
            });
        }

        private static Form Screen(string form, string text)
        {
            // The form type is looked up by name in the program assembly and created through its
            // parameterless constructor. An unknown name makes GetType return null, and
            // CreateInstance then throws.
            Form screen = (Form)Activator.CreateInstance(typeof(FrmMain).Assembly.GetType("生成二维码." + form));
            screen.Text = text;
            return screen;
        }

        [Theory]
        [InlineData("Ixlarix.xlsx", "FrmIxlarix", "Ixlarix", "Material Code")]
        [InlineData("合肥.xlsx", "frmPrintout", "合肥", "物料号")]
        [InlineData("宁波英瑞杰.xlsx", "FrmNGBJalnolia", "宁波英瑞杰", "物料号")]
        [InlineData("telranex.xlsx", "FrmCALNETIA", "打印迈睿达标签", "物料号")]
        [InlineData("telranex.xlsx", "FrmPrintDALTETECLabel", "打印吉利标签", "物料号")]
        public void TemplateWithAPrefixInASubfolderGivesTheScreenItsColumns(string file, string form, string text, string first)
        {
            Reset();
            string folder = Path.Combine(Base, "ExeclTemplate");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            // The template is moved into a sub folder under a "1$" prefix. The screen can only get
            // its columns if it finds the file there.
            File.Move(Path.Combine(folder, file), Path.Combine(folder, "sub", "1$" + file));
            try
            {
                using (Form screen = Screen(form, text))
                {
                    // Show is passed as the action, so any message raised while the screen loads
                    // is caught, and none is expected.
                    Assert.Empty(Messages(screen.Show));
                    Assert.Equal(first, Field<DataGridView>(screen, "dgv_execl").Columns[0].HeaderText);
                }
            }
            finally
            {
                // finally moves the file back even when an assert fails, so other tests find the
                // template where they expect it.
                File.Move(Path.Combine(folder, "sub", "1$" + file), Path.Combine(folder, file));
            }
        }

        [Theory]
        [InlineData("Ixlarix.xlsx", "Ixlarix", "FrmIxlarix", "Ixlarix", 7, "Column 8, row 1, LOT is blank! \r\n")]
        [InlineData("宁波英瑞杰.xlsx", "供应商", "FrmNGBJalnolia", "宁波英瑞杰", 5, "第6列，第1行质量检验为空！\r\n")]
        [InlineData("telranex.xlsx", "供应商", "FrmCALNETIA", "打印迈睿达标签", 5, "第6列，第1行质量检验为空！\r\n")]
        [InlineData("telranex.xlsx", "供应商", "FrmPrintDALTETECLabel", "打印吉利标签", 5, "第6列，第1行质量检验为空！\r\n")]
        public void YellowTemplateColumnIsADateTheImportMustFill(string file, string sheet, string form, string text, int column, string blank)
        {
            Reset();
            WithTemplate(file, book =>
            {
                // The header cell of the zero-based column gets a solid yellow (255, 255, 0) fill,
                // which marks that column as a date the import must fill.
                XSSFCellStyle yellow = (XSSFCellStyle)book.CreateCellStyle();
                yellow.FillPattern = FillPattern.SolidForeground;
                yellow.SetFillForegroundColor(new XSSFColor(new byte[] { 255, 255, 0 }));
                book.GetSheet(sheet).GetRow(0).GetCell(column).CellStyle = yellow;
            }, () =>
            {
                using (Form screen = Screen(form, text))
                {
                    screen.Show();
                    // The rows end before that column, so the column is blank. Messages count
                    // columns from one, so index 7 is reported as "Column 8" and index 5 as "第6列".
                    // The Ixlarix layout has its own header and English messages.
                    Assert.Equal(new[] { blank }, file == "Ixlarix.xlsx"
                        ? Import(screen, IxlarixHeader, new[] { "6600012345", "", "G1001", "", "20260105", "120" })
                        : Import(screen, SupplierHeader, new[] { "6600012345", "", "G1001", "20260105", "120" }));
                }
            });
        }

        [Fact]
        public void DaltetecImportTakesOneNewBarcodePerPackageFromTheService()
        {
            Reset();
            Material("6600012345", "前保险杠支架", "50", "G1001");
            StartService();
            // The thread's culture is saved here and restored in finally, so later code on this
            // thread does not parse under zh-CN.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The yyMMdd 批次号 is checked by DateTime.TryParse("yy-MM-dd"), which reads it so in the
            // users' Chinese culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            try
            {
                using (FrmPrintDALTETECLabel form = new FrmPrintDALTETECLabel { Text = "打印吉利标签" })
                {
                    form.Show();
                    // A 备注 column that the template lacks makes the screen refuse the sheet,
                    // naming the column.
                    Assert.Equal(new[] { "导入Excel模板错误，规定Excel模板中不存在：备注列" },
                        Import(form, SupplierHeader.Concat(new[] { "备注" }).ToArray(), new[] { "6600012345", "", "", "260105", "120", "", "", "", "", "急件" }));
                    Assert.Empty(Import(form, SupplierHeader, new[] { "6600012345", "", "", "260105", "120" }));
                    string[] first = Column(Rows(form), "唯一码");
                    Assert.Equal(new[] { "50", "50", "20" }, Column(Rows(form), "实装"));
                    Assert.Single(Column(Rows(form), "订单号").Distinct());
                    Assert.Equal(new[] { "A-01-01", "ZJK01" }, new[] { "库位", "仓库代码" }.Select(c => Rows(form)[0][c].ToString()));
                    Assert.Empty(Import(form, SupplierHeader, new[] { "6600012345", "", "", "260106", "40" }));
                    // The barcodes from both imports are gathered: three from the total of 120 and
                    // one from the total of 40.
                    string[] barcodes = first.Concat(Column(Rows(form), "唯一码")).ToArray();
                    // Each barcode is "3" followed by the service's 15 zero-padded digits.
                    Assert.All(barcodes, b => Assert.Matches(@"^3\d{15}$", b));
                    // Four distinct codes show that the service's counter carried on between
                    // requests. The service stores last + count in barcode.state, so from 0 a
                    // request for 3 packages gives …001 to …003 and stores 3, and the next request
                    // starts at …004.
                    Assert.Equal(4, barcodes.Distinct().Count());
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void IxlarixImportSplitsByTheCatalogueSpecWhenQtIsBlank()
        {
            Reset();
            Material("6600012345", "前保险杠支架", "50", "G1001");
            using (FrmIxlarix form = new FrmIxlarix { Text = "Ixlarix" })
            {
                form.Show();
                // Batch is the fifth cell in IxlarixHeader order, and the message counts columns
                // from one.
                Assert.Equal(new[] { "Column 5, row 1, Batch is blank! \r\n" }, Import(form, IxlarixHeader, new[] { "6600012345", "", "G1001", "", "", "120" }));
                // A total that is not a number gets the greater-than-0 message.
                Assert.Equal(new[] { "Line 1, Total PCS must be greater than 0" }, Import(form, IxlarixHeader, new[] { "6600012345", "", "G1001", "", "20260105", "abc" }));
                Assert.Empty(Import(form, IxlarixHeader, new[] { "6600012345", "", "G1001", "", "20260105", "120" }));
                DataRow[] rows = Rows(form);
                // QT is blank, so the total of 120 splits by the catalogue's 50.
                Assert.Equal(new[] { "50", "50", "20" }, Column(rows, "QT"));
                Assert.Equal(new[] { "00001", "00002", "00003" }, Column(rows, "Package NO"));
                Assert.Single(Column(rows, "LOT").Distinct());
                // IDs are "J" plus 19 digits, not the supplier-prefixed codes used by the other
                // screens.
                Assert.All(Column(rows, "ID"), id => Assert.Matches(@"^J\d{19}$", id));
                Assert.Equal(new[] { "前保险杠支架", "恒达", "3" }, new[] { "Material Name", "Supplier Name", "Total BOX" }.Select(c => rows[0][c].ToString()));
            }
        }
    }
}
