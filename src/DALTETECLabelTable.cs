/*
 * Splits label fields and turns each record into several print rows, and exchanges label data with
 * a web service. SplitData adds derived columns to the caller's table, cuts BARCODE and PART_NO
 * into pieces, then copies every row two or four times into a new table whose last column numbers
 * the copies. DALTETECBarcode and SaveDALTETECBarcode build the same credential dictionary from
 * configuration and post it with one extra field. The Status, Data and Message entries of the JSON
 * reply decide what each returns.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace 生成二维码
{
    public class DALTETECLabelTable
    {
        public static DataTable SplitData(DataTable dt, string barcodeType)
        {
            // The columns are added to the caller's table itself, so calling this twice on the
            // same table throws DuplicateNameException; the input must already have BARCODE and
            // PART_NO columns.
            dt.Columns.Add("BARCODELEFT");

            dt.Columns.Add("BARCODECENTER");

            dt.Columns.Add("BARCODERIGHT");

            dt.Columns.Add("PART_NOLEFT");

            dt.Columns.Add("PART_NORIGHT");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string barcode = dt.Rows[i]["BARCODE"].ToString();
                // The cuts are fixed at characters 0–8, 9–12, then the rest; for
                // "ABCDEFGHIJKLMNOP" (16 chars) this gives "ABCDEFGHI", "JKLM" and "NOP", while a
                // 10-character code fills only the left part and leaves the other two as DBNull.
                if (barcode.Length >= 9)
                {
                    dt.Rows[i]["BARCODELEFT"] = barcode.Substring(0, 9);
                }
                if (barcode.Length >= 13)
                {
                    dt.Rows[i]["BARCODECENTER"] = barcode.Substring(9, 4);
                }
                if (barcode.Length > 13)
                {
                    dt.Rows[i]["BARCODERIGHT"] = barcode.Substring(13, barcode.Length - 13);
                }
                string partNo = dt.Rows[i]["PART_NO"].ToString();
                // Same idea with a 4-character head: "1234567" gives "1234" and "567", and exactly
                // 4 characters leaves the right part as DBNull.
                if (partNo.Length >= 4)
                {
                    dt.Rows[i]["PART_NOLEFT"] = partNo.Substring(0, 4);
                }
                if (partNo.Length > 4)
                {
                    dt.Rows[i]["PART_NORIGHT"] = partNo.Substring(4, partNo.Length - 4);
                }
            }

            // This must stay the last column, because the copy loop below finds it by position,
            // not by name.
            dt.Columns.Add("DATANUMBER");

            int number = 0;

            // Only the exact string "big" gives 2 copies; any other value, null included, gives 4.
            if (barcodeType == "big")
            {
                number = 2;
            }
            else
            {
                number = 4;
            }

            var dtnew = dt.Clone();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];

                for (int j = 0; j < number; j++)
                {
                    var dtRow = dtnew.NewRow();
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // Every value is written as its ToString text, so DBNull becomes an empty
                        // string; the last column is then overwritten with the copy index, so a
                        // "big" record yields rows numbered 0 and 1 and other records 0 to 3.
                        dtRow[k] = dt.Rows[i][k].ToString();

                        if (k == dt.Columns.Count - 1)
                        {
                            dtRow[k] = j.ToString();
                        }
                    }
                    dtnew.Rows.Add(dtRow);
                }
            }

            return dtnew;
        }

        public static DataTable DALTETECBarcode(string labelquantity = "")
        {
            try
            {
                DataTable result = new DataTable();

                // The warehouse name comes from the XML config, the password from the app config,
                // and the service URL and path from appSettings.
                string name = ConfigManager.ReadValueByKey(ConfigurationFile.XML, "DALTETEC", "Warehouse");

                string password = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password", "");

                string Service = ConfigurationManager.AppSettings["UpLabelBuilderURL"];

                string Path = ConfigurationManager.AppSettings["DALTETECBarcode"];

                Dictionary<string, string> dic = new Dictionary<string, string>();

                dic.Add("name", name);

                dic.Add("_password", password);

                dic.Add("labelquantity", labelquantity);

                Dictionary<string, string> result_dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(WebServiceHelper.HttpPostWebService(Service, Path, dic, Encoding.GetEncoding("UTF-8")));

                // Convert.ToBoolean accepts only "true" or "false" in any case; other text or a
                // missing Status key throws, which is logged and rethrown by the catch below.
                if (Convert.ToBoolean(result_dic["Status"].Trim()))
                {
                    string barcodeJsonstr = result_dic["Data"]?.Trim();

                    if (!string.IsNullOrWhiteSpace(barcodeJsonstr))
                    {
                        result = JsonConvert.DeserializeObject<DataTable>(barcodeJsonstr);
                    }
                    else
                    {
                        // A null result means either an empty Data payload or a refused request,
                        // and callers cannot tell which from the return value.
                        result = null;
                    }
                }
                else
                {
                    string msg = result_dic["Message"].Trim();

                    MessageBox.Show(msg);

                    Log.WriteLog($"请求异常，{msg}");

                    result = null;
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                GC.Collect();
            }
        }

        public static string SaveDALTETECBarcode(DataTable table)
        {
            try
            {
                string name = ConfigManager.ReadValueByKey(ConfigurationFile.XML, "DALTETEC", "Warehouse");

                string password = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password", "");

                string Service = ConfigurationManager.AppSettings["UpLabelBuilderURL"];

                string Path = ConfigurationManager.AppSettings["SaveDALTETECBarcode"];

                string json = JsonConvert.SerializeObject(table);

                Dictionary<string, string> dic = new Dictionary<string, string>();

                dic.Add("name", name);

                dic.Add("_password", password);

                dic.Add("json", json);

                Dictionary<string, string> result_dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(WebServiceHelper.HttpPostWebService(Service, Path, dic, Encoding.GetEncoding("UTF-8")));

                // Returns the fixed success text or the server's message, so callers tell the
                // outcome apart by comparing strings.
                if (Convert.ToBoolean(result_dic["Status"].Trim()))
                {
                    return "传输成功";
                }
                else
                {
                    string msg = result_dic["Message"].Trim();

                    MessageBox.Show(msg);

                    Log.WriteLog($"请求异常，{msg}");

                    return msg;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                GC.Collect();
            }
        }
    }
}
