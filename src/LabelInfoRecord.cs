using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace 生成二维码
{
    /// <summary>
    /// The record of printed labels in the LabelInfo table. The query screens read it and hand the
    /// rows to the reports' reprint path ("查询补打标签"), which reads these English columns.
    /// </summary>
    public static class LabelInfoRecord
    {
        // The columns a report maps its label columns to, in this order. PrintTime is added here.
        private static readonly string[] Columns = { "QualityTest", "ReceivingMouth", "PackagingCode", "PracticalLoadingQuantity", "SNP", "UniqueCode", "OrderNumber", "MaterialCode", "MaterialName", "StoragePositionName", "SupplierName", "SupplierCode", "WarehouseCode", "LabelCode", "Lot" };

        /// <summary>
        /// Stores every label of a fresh print, the value of labelColumns[i] under Columns[i], with
        /// the print time as "yyyy-MM-dd HH:mm:ss", then marks the list printed (//printidentifying),
        /// so the forms refuse to print it again until the next import.
        /// </summary>
        public static void Save(DataTable labels, params string[] labelColumns)
        {
            string printTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string sql = "insert into LabelInfo(PrintTime," + string.Join(",", Columns) + ") values(@PrintTime,@" + string.Join(",@", Columns) + ")";
            List<SQLiteParameter[]> rows = new List<SQLiteParameter[]>();
            foreach (DataRow label in labels.Rows)
            {
                SQLiteParameter[] parameters = new SQLiteParameter[Columns.Length + 1];
                parameters[0] = SQLiteHelper.MakeSQLiteParameter("@PrintTime", DbType.String, printTime);
                for (int i = 0; i < Columns.Length; i++)
                {
                    parameters[i + 1] = SQLiteHelper.MakeSQLiteParameter("@" + Columns[i], DbType.String, label[labelColumns[i]].ToString());
                }
                rows.Add(parameters);
            }
            new SQLiteHelper().ExecuteNonQueryBatch(sql, rows);
            Pivots.ConfigurationManager.Instance.LoadConfig();
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "true";
            Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
            Pivots.ConfigurationManager.Instance.LoadConfig();
        }
    }
}
