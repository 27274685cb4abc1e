/*
 * Prints imported label lists from each screen at every size it offers. It checks the pages, the
 * LabelInfo rows that a print records, the refusal of a second print, and a reprint made from the
 * stored rows. PrintEachSize runs that cycle for each size. It reimports the one-row sheet, prints
 * through Print (which selects the size and clicks btn_Print_Click), then compares pages and
 * database rows. The reprint builds the size's report class directly on the rows read back from
 * LabelInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class PrintTests
    {
        [Fact]
        public void CalnetiaPrintsA4And10x8And8x6OnceEachAndRecordsTheLabels()
        {
            Reset();
            Material("6600012345", "前保险杠支架", "50", "G1001", "恒达汽车零部件有限公司");
            // A total of 120 with spec 50 gives the three packages that PrintEachSize expects.
            string[][] sheet = { SupplierHeader, new[] { "6600012345", "", "G1001", "20240101", "120", "合格", "R1", "A-01-01", "ZJK01" } };
            using (FrmCALNETIA form = new FrmCALNETIA { Text = "打印迈睿达标签" })
            {
                form.Show();
                // The payload lambda rebuilds each label's QR text as '|'-separated fields inside
                // parentheses. It mixes fixed sheet values with the row's 订单号, 实装, 包装序号 and 唯一码,
                // and uses 3 as the box count.
                PrintEachSize(form, sheet, "唯一码", "信息列表已打印", new Dictionary<string, Func<DataTable, XtraReport>>
                {
                    { "A4", dt => new LabelReport(dt, "查询补打标签") },
                    { "10*8(cm)", dt => new XRSZJL_10_8_cm(dt, "查询补打标签") },
                    { "8*6(cm)", dt => new LabelReport86Cm(dt, "查询补打标签") }
                }, r => "(||" + r["订单号"] + "|6600012345|A-01-01|" + r["实装"] + "|20240101|恒达汽车零部件有限公司|G1001|" + r["包装序号"] + "|3|" + r["唯一码"] + ")");
            }
        }

        [Fact]
        public void NgbJalnoliaPrintsAllFourSizesOnceEachAndRecordsTheLabels()
        {
            Reset(name: "华宇塑料制品有限公司", code: "N2001");
            Material("7700034567", "燃油箱加注管", "20", "N2001", "华宇塑料制品有限公司");
            // A total of 50 with spec 20 gives three packages: 20, 20, 10.
            string[][] sheet = { SupplierHeader, new[] { "7700034567", "", "", "20240315", "50", "合格", "东门", "C-01-01", "NB01" } };
            using (FrmNGBJalnolia form = new FrmNGBJalnolia { Text = "宁波英瑞杰" })
            {
                form.Show();
                PrintEachSize(form, sheet, "唯一码", "信息列表已打印", new Dictionary<string, Func<DataTable, XtraReport>>
                {
                    { "A4", dt => new LabelReport(dt, "查询补打标签") },
                    { "10*8(cm)", dt => new XRSZJL_10_8_cm(dt, "查询补打标签") },
                    { "8*6(cm)", dt => new LabelReport86Cm(dt, "查询补打标签") },
                    { "10*7(cm)", dt => new PackingLabelReport(dt, "查询补打标签") }
                }, r => "(||" + r["订单号"] + "|7700034567|C-01-01|" + r["实装"] + "|20240315|华宇塑料制品有限公司|N2001|" + r["包装序号"] + "|3|" + r["唯一码"] + ")");
            }
        }

        [Fact]
        public void IxlarixPrintsA4OnceAndRecordsTheLabels()
        {
            Reset();
            Material("6600012346", "后保险杠支架", "40", "G1001", "恒达汽车零部件有限公司");
            // The sixth cell's 100 with 40 per box gives 40, 40, 20. Ixlarix rows use ID as their
            // code column, and their refusal is in English.
            string[][] sheet = { IxlarixHeader, new[] { "6600012346", "", "G1001", "", "20240620", "100", "40", "", "", "" } };
            using (FrmIxlarix form = new FrmIxlarix { Text = "Ixlarix" })
            {
                form.Show();
                string pages = PrintEachSize(form, sheet, "ID", "The information list has been printed!", new Dictionary<string, Func<DataTable, XtraReport>>
                {
                    { "A4", dt => new XRIxlarixA4(dt, "查询补打标签") }
                }, r => "(||" + r["LOT"] + "|6600012346||" + r["QT"] + "|20240620|恒达汽车零部件有限公司|G1001|" + r["Package NO"] + "|3|" + r["ID"] + "||||)");
                // The last box holds 20 of the catalogue's 40: QT is the box's pieces, SNP the spec.
                Assert.Contains("xrtc_QT: 20\r\nxrtc_SNP: 40\r\n", pages);
            }
        }

        [Fact]
        public void EmptyListIsNotPrinted()
        {
            Reset();
            using (FrmCALNETIA form = new FrmCALNETIA { Text = "打印迈睿达标签" })
            {
                form.Show();
                string pages;
                // With nothing imported the print is refused and no preview appears, so pages
                // stays null.
                Assert.Equal(new[] { "信息列表不能为空" }, Print(form, "A4", out pages));
                Assert.Null(pages);
            }
        }

        /// <summary>
        /// For each size: imports the sheet, prints from the preview (every label with its values
        /// and QR payload), checks the LabelInfo rows, that the list is refused a second print, and
        /// that a reprint from the stored rows shows the same labels and records nothing. Returns
        /// the pages of the last size.
        /// </summary>
        private static string PrintEachSize(Form form, string[][] sheet, string codeColumn, string refusal, Dictionary<string, Func<DataTable, XtraReport>> reprints, Func<DataRow, string> payload)
        {
            string pages = null;
            foreach (KeyValuePair<string, Func<DataTable, XtraReport>> size in reprints)
            {
                // The sheet is reimported each round because a printed list is refused a second
                // print.
                Assert.Empty(Import(form, sheet));
                DataRow[] labels = Rows(form);
                Assert.Equal(3, labels.Length);
                Assert.Empty(Print(form, size.Key, out pages));
                foreach (DataRow label in labels)
                {
                    // Matching on ": " + code accepts whichever control shows the code.
                    Assert.Contains(": " + label[codeColumn] + "\r\n", pages);
                    Assert.Contains("xrbc_ewm: " + payload(label) + "\r\n", pages);
                }
                string codes = string.Join(",", labels.Select(r => "'" + r[codeColumn] + "'"));
                // The codes are quoted into an IN list. Ordering by Oid has to give grid order,
                // because the next assert compares in sequence.
                DataTable stored = Sql("select * from LabelInfo where UniqueCode in (" + codes + ") order by Oid");
                Assert.Equal(labels.Select(payload), stored.Rows.Cast<DataRow>().Select(r => (string)r["LabelCode"]));
                // PrintTime is stored as "yyyy-MM-dd HH:mm:ss" text, and only its date is compared
                // with today.
                Assert.Equal(DateTime.Today, DateTime.ParseExact((string)stored.Rows[0]["PrintTime"], "yyyy-MM-dd HH:mm:ss", null).Date);

                string again;
                Assert.Equal(new[] { refusal }, Print(form, size.Key, out again));
                Assert.Null(again);

                // Counting all LabelInfo rows before and after the reprint shows that the reprint
                // records nothing.
                int count = Sql("select * from LabelInfo").Rows.Count;
                // The size's report is built directly on the stored rows with "查询补打标签" and
                // previewed, without going through the screen.
                string reprinted = Preview(() => size.Value(stored).ShowPreviewDialog(), true);
                Assert.Equal(Shared(pages), Shared(reprinted));
                Assert.Equal(count, Sql("select * from LabelInfo").Rows.Count);
            }
            return pages;
        }

        // The fresh path also binds the supplier's material number.
        private static string Shared(string pages)
        {
            // Splitting on '\n' leaves each '\r' in place, so joining with '\n' restores the text
            // without the dropped lines.
            return string.Join("\n", pages.Split('\n').Where(l => !l.StartsWith("xrtc_gyswlh:")));
        }

        private static List<string> Print(Form form, string size, out string pages)
        {
            // SelectedItem is set by the item's text, for example "10*8(cm)".
            Field<ComboBox>(form, "cbx_Size").SelectedItem = size;
            List<string> messages = new List<string>();
            // messages collects whatever the print raises. pages holds what the preview captured,
            // and it is null when the print was refused.
            pages = Preview(() => Call(form, "btn_Print_Click", null, EventArgs.Empty), true, messages);
            return messages;
        }
    }
}
