using System;
using System.Data;
using System.Linq;

namespace 生成二维码
{
    /// <summary>
    /// 张家港采购货运单: the box-label screen's import of the shipment lines, printing the purchase
    /// shipping note instead: per 货运单号 the lines summed by part and batch.
    /// </summary>
    public class frmTxtZJGCGHYD : frmTxtZJGXBQ
    {
        public frmTxtZJGCGHYD()
        {
            // The note has no target location.
            panel_mbkw.Visible = false;
        }

        /// <summary>
        /// Each imported line is one package, so a part's packages are its line count and its SNP
        /// the quantity of one line. XRZQZASN holds one ASN, so each 货运单号 gets its own note:
        /// a table with the ASN sheet's columns, one row per part and batch of that shipment.
        /// </summary>
        protected override void Print(DataTable dt)
        {
            DataTable dataTable = new DataTable("Detail");
            dataTable.Columns.Add("ASN");
            dataTable.Columns.Add("MaterialCode");
            dataTable.Columns.Add("MaterialName");
            dataTable.Columns.Add("TotalQty");
            dataTable.Columns.Add("SNP");
            dataTable.Columns.Add("TotalPackages");
            dataTable.Columns.Add("LOT");
            dataTable.Columns.Add("SupplierId");
            dataTable.Columns.Add("SupplierName");
            var groups = dt.AsEnumerable().GroupBy(r => new
            {
                ASN = r.Field<string>("货运单号"),
                MaterialCode = r.Field<string>("零件号"),
                LOT = r.Field<string>("批次号")
            });
            foreach (var shipment in groups.GroupBy(g => g.Key.ASN))
            {
                DataTable note = dataTable.Clone();
                foreach (var group in shipment)
                {
                    DataRow first = group.First();
                    decimal qty = group.Sum(r => Convert.ToDecimal(r["数量"]));
                    note.Rows.Add(group.Key.ASN, group.Key.MaterialCode, first["零件描述1"], qty, first["数量"],
                        group.Count(), group.Key.LOT, first["供应商编码"], first["供应商名称"]);
                }
                new XRZQZASN(note).ShowPreviewDialog();
            }
        }
    }
}
