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
        // The LabelInfo columns, and the columns of the label reports' `table` that their reprint
        // path (bbxdy) fills from them, in the same order. PrintTime is added here.
        private static readonly string[] Columns = { "QualityTest", "ReceivingMouth", "PackagingCode", "PracticalLoadingQuantity", "SNP", "UniqueCode", "OrderNumber", "MaterialCode", "MaterialName", "StoragePositionName", "SupplierName", "SupplierCode", "WarehouseCode", "LabelCode", "Lot" };
        private static readonly string[] LabelColumns = { "zljy", "shk", "bzdm", "sz", "snp", "wym", "ddh", "wlh", "wlmc", "kwh", "gysmc", "gysbm", "ckdm", "ewm", "pch" };

        /// <summary>
        /// Stores every label of a fresh print, the value of LabelColumns[i] under Columns[i], with
        /// the print time as "yyyy-MM-dd HH:mm:ss", then marks the list printed (//printidentifying),
        /// so the forms refuse to print it again until the next import.
        /// </summary>
        public static void Save(DataTable labels)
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
                    parameters[i + 1] = SQLiteHelper.MakeSQLiteParameter("@" + Columns[i], DbType.String, label[LabelColumns[i]].ToString());
                }
                rows.Add(parameters);
            }
            new SQLiteHelper().ExecuteNonQueryBatch(sql, rows);
            MarkPrinted();
        }

        /// <summary>
        /// Sets //printidentifying, so the print screens refuse the list until the next import.
        /// </summary>
        public static void MarkPrinted()
        {
            Pivots.ConfigurationManager.Instance.LoadConfig();
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "true";
            Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
            Pivots.ConfigurationManager.Instance.LoadConfig();
        }
    }
}
