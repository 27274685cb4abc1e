/*
 * Tests each site's print screen from import to printer. A sheet is built from the shipped
 * template and fed through the form's file dialog. The tests check the validation messages shown
 * at import or print time, then print through the report preview and compare its pages with the
 * output file of the Default printer. Lines supplies the box rows shared by the last two tests.
 * Untyped rewrites a workbook's styles as another tool would save them. PrintEach handles an
 * action that opens several previews in turn, and Printed handles one that opens a single preview
 * and checks that the job reached the printer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NPOI.OpenXml4Net.OPC;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class SiteTests
    {
        [Fact]
        public void VelrarixChecksSupplierAndRowThenPrintsTheChosenNumberOfLabels()
        {
            Reset();
            StartService();
            using (FrmMain main = new FrmMain())
            {
                Form form = Open(main, "velrarix");
                // Zero-based row 1 holds the ASN number, row 5 the supplier code, and rows 9 and
                // 10 the two items. The material of the second item sits at cell 1 of row 10,
                // which the refusal below reports as column 2, row 11.
                Action<string, string> import = (code, material) => ChooseFile(Sheet("velrarix",
                    (1, new[] { "ASN提货单号", "", "ASN001" }), (5, new[] { "供应商编码", "", code }),
                    (9, new[] { "1", "6600012345", "支架", "100", "个", "B01" }),
                    (10, new[] { "2", material, "螺栓", "50", "个", "B02" })), () => Click(form, "btn_execl"));
                DataGridView grid = Field<DataGridView>(form, "dgv_execl");
                // Two copies of one label give a second page but never a third.
                Field<NumericUpDown>(form, "nud_dysl").Value = 2;
                Field<TextBox>(form, "txt_gyswlh").Text = "GW-01";
                Field<TextBox>(form, "txt_sl").Text = "25";

                import("ZZZ", "6600012346");
                // The supplier code is not checked at import, only at print time, where it must
                // match the registered code.
                Assert.Equal(new[] { "供应商编号不正确!" }, Messages(() => Click(form, "btn_Print")));
                // A blank material refuses the whole import, so the grid stays empty.
                Assert.Equal(new[] { "第2列，第11行物料号不能为空!\r\n" }, Messages(() => import("G1001", "")));
                Assert.Equal(0, grid.Rows.Count);
                import("G1001", "6600012346");
                // A fresh import leaves no current row, so printing asks the user to choose one.
                Assert.Equal(new[] { "请选择一行数据!" }, Messages(() => Click(form, "btn_Print")));

                grid.CurrentCell = grid.Rows[1].Cells[0];
                // The payload joins the ASN number, the row number 2, the material, the typed
                // supplier part number GW-01 and quantity 25, the row's B02 and the supplier code.
                string pages = Printed(() => Click(form, "btn_Print"));
                Assert.Contains("第2页", pages);
                Assert.DoesNotContain("第3页", pages);
                // The supplier name shown is the name Reset registers, not a value from the sheet.
                Assert.Contains("xrtc_gysmc: 恒达汽车零部件有限公司", pages);
                Assert.Contains("xrbc_ewm: (ASN001|2|6600012346|GW-01|25|B02|G1001)", pages);
            }
        }

        [Fact]
        public void HefeiRefusesAnEmptyRequiredColumnAndPrintsALabelPerRow()
        {
            Reset();
            using (FrmMain main = new FrmMain())
            {
                Form form = Open(main, "合肥");
                // A file that is no workbook is refused with the reader's own message.
                string bad = Path.Combine(Base, "bad.xlsx");
                // Text saved under an xlsx name is not a workbook, so the reader fails on it.
                File.WriteAllText(bad, "hello");
                Assert.DoesNotContain("Object reference", Assert.Single(Messages(() => ChooseFile(bad, () => Click(form, "btn_execl")))));
                string[] row = { "6600012345", "支架", "A型", "100", "个", "B01", "G1001", "恒达", "2026-01-05" };
                // The second data row's quantity, at cell index 3, is blanked, and the refusal
                // reports it as column 4, row 2.
                Assert.Equal(new[] { "第4列，第2行数量为空！\r\n" }, Messages(() => ChooseFile(Sheet("合肥",
                    (1, row), (2, row.Select((v, i) => i == 3 ? "" : v).ToArray())), () => Click(form, "btn_execl"))));
                // A refused import leaves the list empty, so printing is refused as well.
                Assert.Equal(new[] { "信息列表不能为空" }, Messages(() => Click(form, "btn_Print")));

                // Row 2 is left blank between the two rows, yet page 2 already holds the row-3
                // part, so the blank row adds no label.
                ChooseFile(Sheet("合肥", (1, row), (3, row.Select(v => v.Replace("12345", "12346")).ToArray())), () => Click(form, "btn_execl"));
                string pages = Printed(() => Click(form, "btn_Print"));
                Assert.Contains("第2页\r\nxrTableCell1: 物料号\r\nxrtc_wlh: 6600012346", pages);
                // The expected date is parsed the same way, so the comparison holds under any
                // culture's date format.
                Assert.Contains("xrtc_scrq: " + DateTime.Parse("2026-01-05"), pages);
            }
        }

        [Fact]
        public void ZhangjiagangPrintsALabelPerRow()
        {
            Reset();
            using (FrmMain main = new FrmMain())
            {
                Form form = Open(main, "张家港");
                string[] first = { "6600012345", "支架", "100", "B01", "G1001", "恒达", "SH01", "2026-01-05" };
                string[] second = { "6600012346", "螺栓", "50", "B02", "G1001", "恒达", "SH01", "2026-01-05" };
                // Sheets saved by another tool, whose default fill has no pattern type, import like the template.
                Assert.Equal(new[] { "第1列，第2行零件号为空！\r\n" }, Messages(() => ChooseFile(Untyped(Sheet("张家港",
                    (1, first), (2, second.Select((v, i) => i == 0 ? "" : v).ToArray()))), () => Click(form, "btn_execl"))));
                ChooseFile(Untyped(Sheet("张家港", (1, first), (2, second))), () => Click(form, "btn_execl"));
                string pages = Printed(() => Click(form, "btn_Print"));
                Assert.Contains("第1页\r\nxrTableCell1: 零件号\r\nxrtc_ljh: 6600012345", pages);
                // Pages list the cells in sequence, so the second row's part number is followed
                // directly by its name.
                Assert.Contains("xrtc_ljh: 6600012346\r\nxrTableCell2: 零件名称\r\nxrtc_ljmc: 螺栓", pages);
            }
        }

        [Fact]
        public void BoxLabelsCarryQrPayloadAndTargetLocation()
        {
            Reset();
            using (FrmMain main = new FrmMain())
            {
                Form form = Open(main, "张家港客户箱标签");
                Assert.Equal(new[] { "信息列表不能为空" }, Messages(() => Click(form, "btn_Print")));
                ChooseFile(Sheet("张家港客户箱标签", Lines()), () => Click(form, "btn_execl"));
                // The target location is typed after import and goes onto every box label.
                form.Controls.Find("txt_mbkw", true)[0].Text = "A-01-02";
                string pages = Printed(() => Click(form, "btn_Print"));
                Assert.Contains("第3页", pages);
                // Splitting on the location text and subtracting one counts its occurrences, which
                // gives one per imported line, three in all.
                Assert.Equal(3, pages.Split(new[] { "xrtc_mbkw: A-01-02" }, StringSplitOptions.None).Length - 1);
                // This is the payload of the third line, in the order serial, type, order,
                // material and so on.
                Assert.Contains("xrbc_ewm: (S003|BOX|PO9|6600023456|K2|5|L2||G1002|ZJG|B)", pages);
            }
        }

        [Fact]
        public void ShippingNoteListsThePartsOfEachShipment()
        {
            Reset();
            using (FrmMain main = new FrmMain())
            {
                Form form = Open(main, "张家港采购货运单");
                Assert.Equal(new[] { "信息列表不能为空" }, Messages(() => Click(form, "btn_Print")));
                // HYD1 also carries a package of a second part.
                ChooseFile(Sheet("张家港采购货运单", Lines().Append((4, new[] { "6600034567", "PO8", "K3", "垫片", "恒达", "G1001", "8", "A", "L3", "HYD1", "S004", "BOX", "ZJG" })).ToArray()),
                    () => Click(form, "btn_execl"));
                // A note per shipment, each a preview and a print job of its own, a line per part and lot.
                List<string> notes = PrintEach(() => Click(form, "btn_Print"));
                Assert.Equal(2, notes.Count);
                // Each job in the printer file begins with a header line for the Default printer,
                // so splitting on that header leaves one piece per job. The last two pieces must
                // equal the two previews in order.
                string[] jobs = Regex.Split(File.ReadAllText(Path.Combine(Base, "Printer", "Default.txt")), "==== Default [^=]* ====\r\n");
                Assert.Equal(notes, jobs.Skip(jobs.Length - 2));
                Assert.Contains("xrtc_ASN: HYD1\r\nxrTableCell2: 供应商\r\nxrtc_SupplierId: G1001\r\nxrtc_SupplierName: 恒达\r\n", notes[0]);
                // HYD1's two packages of 10 of the same part and lot merge into one line: 20 in
                // total, SNP 10, 2 packages.
                Assert.Contains(AsnLine("6600012345", "支架", "L1", "20", "10", "2"), notes[0]);
                Assert.Contains(AsnLine("6600034567", "垫片", "L3", "8", "8", "1"), notes[0]);
                // Each note carries only its own shipment.
                Assert.DoesNotContain("HYD2", notes[0]);
                Assert.Contains("xrtc_ASN: HYD2\r\nxrTableCell2: 供应商\r\nxrtc_SupplierId: G1002\r\nxrtc_SupplierName: 远航\r\n", notes[1]);
                Assert.Contains(AsnLine("6600023456", "螺栓", "L2", "5", "5", "1"), notes[1]);
                Assert.DoesNotContain("HYD1", notes[1]);
            }
        }

        /// <summary>Three box lines: two packages of one part on HYD1, one of another on HYD2.</summary>
        private static (int, string[])[] Lines()
        {
            // Columns run material, order, then values up to the shipment (HYD1 or HYD2) and the
            // box serial S001–S003.
            return new[]
            {
                (1, new[] { "6600012345", "PO8", "K1", "支架", "恒达", "G1001", "10", "A", "L1", "HYD1", "S001", "BOX", "ZJG" }),
                (2, new[] { "6600012345", "PO8", "K1", "支架", "恒达", "G1001", "10", "A", "L1", "HYD1", "S002", "BOX", "ZJG" }),
                (3, new[] { "6600023456", "PO9", "K2", "螺栓", "远航", "G1002", "5", "B", "L2", "HYD2", "S003", "BOX", "ZJG" })
            };
        }

        /// <summary>Gives the workbook at path a default fill with no pattern type, as other tools save it.</summary>
        private static string Untyped(string path)
        {
            // The package is opened read-write so that writing the styles part and closing the
            // package changes the file at path in place.
            OPCPackage package = OPCPackage.Open(path, PackageAccess.READ_WRITE);
            PackagePart styles = package.GetPart(PackagingUriHelper.CreatePartName("/xl/styles.xml"));
            string xml;
            using (StreamReader reader = new StreamReader(styles.GetInputStream()))
            {
                xml = reader.ReadToEnd();
            }
            using (StreamWriter writer = new StreamWriter(styles.GetOutputStream()))
            {
                // Only the explicit pattern-type-none fill is replaced with a bare element; the
                // rest of the styles stay as they were.
                writer.Write(xml.Replace("<patternFill patternType=\"none\"/>", "<patternFill/>"));
            }
            package.Close();
            // The same path is returned so that the call can wrap Sheet directly.
            return path;
        }

        /// <summary>Runs action and prints from each report preview it opens; returns their pages in order.</summary>
        private static List<string> PrintEach(Action action)
        {
            List<string> printed = new List<string>();
            // The action blocks inside each modal preview, so a 50 ms timer on the UI thread reads
            // and prints it.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form preview = Application.OpenForms["ReportPreview"];
                    if (preview != null && preview.Visible)
                    {
                        // The page text is captured before Print is pressed, so each list entry is
                        // what that preview showed.
                        printed.Add(preview.Controls["txt_Pages"].Text);
                        ((Button)preview.Controls["btn_Print"]).PerformClick();
                    }
                };
                // Unlike WhenShown, this timer is never stopped, so every later preview the action
                // opens is handled as well.
                timer.Start();
                action();
            }
            return printed;
        }

        /// <summary>
        /// Runs action, prints from the report preview it opens and checks the pages reached the printer.
        /// </summary>
        private static string Printed(Action action)
        {
            string pages = Preview(action, true);
            // The job just printed must form the tail of the Default printer's output file.
            Assert.EndsWith(pages, File.ReadAllText(Path.Combine(Base, "Printer", "Default.txt")));
            return pages;
        }
    }
}
