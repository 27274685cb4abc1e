/*
 * Tests for the query screens that look up labels already printed into LabelInfo and print them
 * again. Printed seeds the table directly, and each test first calls Reset so that only these rows
 * exist. The forms' private click handlers are driven by reflection. The tests check the message
 * box texts and the report preview's page text, which lists each control name with its value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 生成二维码;
using static LabelPrinting.Tests.TestEnvironment;

namespace LabelPrinting.Tests
{
    public class QueryTests
    {
        // LabelInfo rows as printing writes them, 50 pieces in a box of 60; each label is (order, material, unique code).
        private static void Printed(params string[] labels)
        {
            // Labels come in threes (order, material, unique code), so a count that is not a
            // multiple of three would index past the end of the array.
            for (int i = 0; i < labels.Length; i += 3)
            {
                // The fourth value is the QR payload. It is built from the triple plus the same
                // fixed location, quantity, lot, supplier and packaging values the insert writes,
                // so ("PO100", "7700034568", "1002") yields the exact xrbc_ewm text asserted
                // below.
                Sql("insert into LabelInfo(QualityTest,ReceivingMouth,PackagingCode,PracticalLoadingQuantity,SNP,PrintTime,UniqueCode,OrderNumber,MaterialCode,MaterialName,StoragePositionName,SupplierName,SupplierCode,WarehouseCode,LabelCode,Lot) values('合格','1#','P01','50','60','2026-03-05 10:20:30',@p2,@p0,@p1,'支架','A-01','恒达汽车零部件有限公司','G1001','张家口仓',@p3,'L001')",
                    labels[i], labels[i + 1], labels[i + 2], "(||" + labels[i] + "|" + labels[i + 1] + "|A-01|50|L001|恒达汽车零部件有限公司|G1001|P01|1|" + labels[i + 2] + ")");
            }
        }

        [Fact]
        public void NingboQueryFindsPrintedLabelsByOrderAndReprintsSelectedOrAll()
        {
            Reset();
            // Two labels are on PO100, and a third on PO200 shares a material with the first, so
            // only the order filter can keep 1003 out of the result.
            Printed("PO100", "7700034567", "1001", "PO100", "7700034568", "1002", "PO200", "7700034567", "1003");
            using (FrmMain main = new FrmMain())
            {
                FrmSelCALNETIA form = (FrmSelCALNETIA)Open(main, "宁波英瑞杰", "宁波英瑞杰查询");
                DataGridView grid = Field<DataGridView>(form, "dgv_LabelInfo");
                // With nothing queried yet, printing stops at the empty-list message and opens no
                // preview.
                Assert.Equal(new[] { "信息列表不能为空" }, Messages(() => Call(form, "btn_Print_Click", null, EventArgs.Empty)));

                Field<TextBox>(form, "txt_OrderNumber").Text = "PO999";
                // An order with no labels reports that no data was found, while a known order
                // fills the grid silently, in insertion order.
                Assert.Equal(new[] { "未查询到数据" }, Messages(() => Call(form, "btn_Select_Click", null, EventArgs.Empty)));
                Field<TextBox>(form, "txt_OrderNumber").Text = "PO100";
                Assert.Empty(Messages(() => Call(form, "btn_Select_Click", null, EventArgs.Empty)));
                Assert.Equal(new[] { "1001", "1002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["UniqueCode"].Value));

                // Passing false closes the preview unprinted, and Preview also asserts that no
                // message box appeared. With no row chosen, both queried labels are laid out.
                string all = Preview(() => Call(form, "btn_Print_Click", null, EventArgs.Empty), false);
                Assert.Contains("xrtc_wym: 1001", all);
                Assert.Contains("xrtc_wym: 1002", all);
                Assert.Contains("xrbc_ewm: (||PO100|7700034568|A-01|50|L001|恒达汽车零部件有限公司|G1001|P01|1|1002)", all);

                // Once a size is chosen and the second row is selected, the preview holds a single
                // page carrying only that label and its payload.
                Field<ComboBox>(form, "cbx_Size").Text = "10*7(cm)";
                grid.Rows[1].Selected = true;
                string one = Preview(() => Call(form, "btn_Print_Click", null, EventArgs.Empty), false);
                Assert.DoesNotContain("第2页", one);
                Assert.Contains("xrtc_wym: 1002", one);
                Assert.Contains("xrbc_ewm: (||PO100|7700034568|A-01|50|L001|恒达汽车零部件有限公司|G1001|P01|1|1002)", one);
            }
        }

        [Fact]
        public void IxlarixLabelInfoFindsByOrderAndMaterialAndReprintsOnA4()
        {
            Reset();
            Printed("PO300", "6600012345", "2001", "PO300", "6600012346", "2002");
            using (FrmSelLabelInfo_English form = new FrmSelLabelInfo_English())
            {
                // This form is opened on its own rather than through the main window's tree.
                form.Show();
                Field<TextBox>(form, "txt_OrderNumber").Text = "PO300";
                // The order matches but the material does not, so the query must apply both
                // filters and answers in English.
                Field<TextBox>(form, "txt_MaterialCode").Text = "6600099999";
                Assert.Equal(new[] { "No data found!" }, Messages(() => Call(form, "btn_Select_Click", null, EventArgs.Empty)));
                Field<TextBox>(form, "txt_MaterialCode").Text = "6600012346";
                Call(form, "btn_Select_Click", null, EventArgs.Empty);
                string pages = Preview(() => Call(form, "btn_Print_Click", null, EventArgs.Empty), false);
                Assert.Contains("xrtc_ID: 2002", pages);
                // QT and SNP show the PracticalLoadingQuantity 50 and the SNP 60 that Printed
                // writes for every label.
                Assert.Contains("xrtc_QT: 50\r\nxrtc_SNP: 60\r\n", pages);
                Assert.Contains("xrbc_ewm: (||PO300|6600012346|A-01|50|L001|恒达汽车零部件有限公司|G1001|P01|1|2002)", pages);
                Assert.DoesNotContain("第2页", pages);
            }
        }
    }
}
