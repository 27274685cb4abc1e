/*
 * Runs the FrmPrintDALTETECLabel screen against the local label service. Each test resets the
 * environment and starts the service before Open pulls the material catalogue. Sheets are
 * imported, and packages are read from the grid. Prints and previews are captured as page text,
 * where each control appears as a "name: value" line, and Copies and AsnLine match against those
 * lines. The first test follows the barcodes into the service's saved-barcodes file. The second
 * checks the ASN preview for one chosen supplier and the batch print, whose jobs land in
 * Printer\Default.txt.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class GeelyLabelTests
    {
        [Fact]
        public void BigLabelsPrintTwoCopiesSaveTheBarcodesOnceAndSmallLabelsPreviewFourCopies()
        {
            Reset();
            StartService();
            // The service appends one JSON line to saved-barcodes.jsonl for each save call.
            // Deleting the file first lets Single below prove that the big print saved exactly
            // once, and File.Delete does nothing when the file is absent.
            string saved = Path.Combine(Base, "saved-barcodes.jsonl");
            File.Delete(saved);
            using (FrmPrintDALTETECLabel form = Open())
            {
                // Cells follow SupplierHeader's order: part number first, batch fourth and total
                // fifth. The two totals split into four packages in all.
                Assert.Empty(Import(form, SupplierHeader, new[] { "6600012345", "", "", "120101", "120", "", "", "", "" }, new[] { "6600012346", "", "", "120101", "40", "", "", "", "" }));
                string[] codes = Rows(form).Select(r => (string)r["唯一码"]).ToArray();
                Assert.Equal(4, codes.Length);
                // Index 1 of cbx_Size is the size printed in two copies per package, as the page
                // counts below show.
                Field<ComboBox>(form, "cbx_Size").SelectedIndex = 1;
                string pages = Preview(() => Call(form, "btn_Print_Click", null, EventArgs.Empty), true);
                // Every label page carries one "第N页" marker, so 4 packages × 2 copies gives 8.
                Assert.Equal(8, Regex.Matches(pages, "第\\d+页").Count);
                Assert.Equal(new[] { 2, 2, 2, 2 }, Rows(form).Select(r => Copies(pages, r)));
                JObject line = JObject.Parse(File.ReadAllLines(saved).Single());
                // The saved line's rows hold exactly the barcodes shown in the grid, in grid
                // order.
                Assert.Equal(codes, line["rows"].Select(r => (string)r["BARCODE"]));
                Assert.Equal(new[] { "信息列表已打印" }, Messages(() => Call(form, "btn_Print_Click", null, EventArgs.Empty)));

                // After this import the list holds a single package, as Single below requires.
                Assert.Empty(Import(form, SupplierHeader, new[] { "6600012346", "", "", "120102", "40", "", "", "", "" }));
                Field<ComboBox>(form, "cbx_Size").SelectedIndex = 0;
                pages = Preview(() => Call(form, "btn_Print_Click", null, EventArgs.Empty), false);
                Assert.Equal(4, Copies(pages, Rows(form).Single()));
                // The small-size preview shows four copies of the one label and leaves the file at
                // one line, so this path saved no barcodes.
                Assert.Single(File.ReadAllLines(saved));
            }
        }

        [Fact]
        public void AsnPreviewListsTheChosenSuppliersLinesAndBatchPrintSendsOneSheetPerAsn()
        {
            Reset("客户", "张家口工厂", "C001");
            StartService();
            // Print jobs are captured as text under Base\Printer. Removing the folder first keeps
            // jobs from earlier runs out of the counts.
            string printer = Path.Combine(Base, "Printer");
            if (Directory.Exists(printer))
            {
                Directory.Delete(printer, true);
            }
            using (FrmPrintDALTETECLabel form = Open())
            {
                // In CustomerHeader order the supplier code is third, the batch fifth, the total
                // sixth and 实装 seventh. G1001 gets two lines and G1002 one.
                Assert.Empty(Import(form, CustomerHeader, new[] { "6600012345", "", "G1001", "", "120101", "120", "50", "", "", "", "", "", "", "" },
                    new[] { "6600012345", "", "G1001", "", "120102", "50", "50", "", "", "", "", "", "", "" },
                    new[] { "6600023456", "", "G1002", "", "120101", "250", "100", "", "", "", "", "", "", "" }));
                // The ASN preview refuses to run until a supplier is chosen in cbx_SupplierId.
                Assert.Equal(new[] { "供应商编码不能为空" }, Messages(() => Call(form, "btn_PrintASN_Click", null, EventArgs.Empty)));

                Field<ComboBox>(form, "cbx_SupplierId").Text = "G1001";
                string pages = Preview(() => Call(form, "btn_PrintASN_Click", null, EventArgs.Empty), false);
                // The ASN number printed is the 订单号 that the import gave G1001's rows.
                string asn1 = Rows(form).First(r => (string)r["供应商编码"] == "G1001")["订单号"].ToString();
                Assert.Equal(2, Regex.Matches(pages, "第\\d+页").Count);
                // AsnLine's last value is the box count: 120 in boxes of 50 is 3 (50, 50, 20), and
                // 50 in boxes of 50 is 1.
                Assert.Contains(AsnLine("6600012345", "前保险杠支架", "120101", "120", "50", "3"), pages);
                Assert.Contains(AsnLine("6600012345", "前保险杠支架", "120102", "50", "50", "1"), pages);
                Assert.Contains("xrtc_ASN: " + asn1 + "\r\nxrTableCell2: 供应商\r\nxrtc_SupplierId: G1001\r\nxrtc_SupplierName: 恒达汽车零部件有限公司", pages);

                // A print job per ASN on the default printer.
                Call(form, "btn_BatchPrintASN_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Default.txt" }, Directory.GetFiles(printer).Select(Path.GetFileName));
                // Splitting on the job header leaves the text before the first header as the first
                // piece, which Skip(1) drops. That leaves one piece per ASN.
                string[] jobs = Regex.Split(File.ReadAllText(Path.Combine(printer, "Default.txt")), "==== Default [^=]* ====\r\n").Skip(1).ToArray();
                Assert.Equal(2, jobs.Length);
                // G1001's sheet is identified by its ASN number, so the other sheet is G1002's.
                string sheet1 = jobs.Single(j => j.Contains("xrtc_ASN: " + asn1 + "\r\n"));
                string sheet2 = jobs.Single(j => j != sheet1);
                Assert.Single(Regex.Matches(sheet2, "第\\d+页"));
                // 250 in boxes of 100 gives 3 boxes (100, 100, 50). The single line fits on one
                // page, while G1001's two lines take two.
                Assert.Contains(AsnLine("6600023456", "缓冲泡沫垫", "120101", "250", "100", "3"), sheet2);
                Assert.Equal(2, Regex.Matches(sheet1, "第\\d+页").Count);
            }
        }

        private static FrmPrintDALTETECLabel Open()
        {
            FrmPrintDALTETECLabel form = new FrmPrintDALTETECLabel();
            form.Show();
            // The form is shown before UpLocalMaterialInfo runs, and the call must report 更新数据成功！.
            // Both tests start the service before calling Open.
            Assert.Equal(new[] { "更新数据成功！" }, Messages(() => Call(form, "UpLocalMaterialInfo")));
            return form;
        }

        /// <summary>How many labels show this package's barcode and part-number pieces.</summary>
        private static int Copies(string pages, DataRow package)
        {
            string code = (string)package["唯一码"];
            string part = (string)package["物料号"];
            // The barcode is cut at fixed places. For example, "3000000000000001" gives left
            // "300000000", centre "0000" and right "001", and part "6600012345" gives "6600" and
            // "012345".
            Assert.Equal(16, code.Length);
            string label = "xrbc_BARCODE: " + code + "\r\nxrtc_BARCODELEFT: " + code.Substring(0, 9) + "\r\nxrtc_BARCODECENTER: " + code.Substring(9, 4)
                + "\r\nxrtc_BARCODERIGHT: " + code.Substring(13) + "\r\nxrtc_PART_NOLEFT: " + part.Substring(0, 4) + "\r\nxrtc_PART_NORIGHT: " + part.Substring(4) + "\r\n";
            // Regex.Escape makes the assembled block match literally. A label counts only if all
            // six lines appear together, in this order.
            return Regex.Matches(pages, Regex.Escape(label)).Count;
        }
    }
}
