/*
 * Loads an Excel template whose file name matches the form's Text and keeps its header row as the
 * required column layout. Header cells filled pure red or pure yellow mark required or date
 * columns. A filled-in workbook is then imported against that layout: its rows are checked against
 * the template header, the marked columns and a local SQLite material catalogue, and every row
 * must fall into one of three label modes. Rows are split into numbered boxes where the mode asks
 * for it and shown in the grid. Printing turns the grid back into a table for an A4 report unless
 * the config flag printidentifying reads true, and a completed import writes that flag back to
 * false. A separate button replaces the catalogue with rows fetched from a web service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

using System.IO;
using Aspose.Cells;
using System.Data.SQLite;
using Newtonsoft.Json;
using Pivots;

namespace 生成二维码
{
    public class FrmIxlarix : Form
    {
        /// <summary>
        /// Holds the template layout: one string column per header of the template's first sheet,
        /// with no rows. It stays null until FrmIxlarix_Load loads a template, and btn_execl_Click
        /// refuses every import while it is null. It is set in the same call that fills
        /// _RequiredFields, so when it is non-null the marks are set as well.
        /// </summary>
        private DataTable _dgvExecl;

        /// <summary>
        /// Label mode of the last import, decided row by row in ExeclAddData: "1" when Package NO,
        /// LOT and Total BOX are all blank, "2" when only LOT is filled of those three, "3"
        /// otherwise. It is reset to empty at the start of each import, and btn_Print_Click passes
        /// it to the report.
        /// </summary>
        private string printidentify = string.Empty;
        //Excel中标记为需要的列 或者 要求时间格式的列
        private Dictionary<int, string> _RequiredFields;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_execl;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.DataGridView dgv_execl;
        private System.Windows.Forms.Button btn_UpMaterialInfo;
        private System.Windows.Forms.ComboBox cbx_Size;
        private System.Windows.Forms.Label label1;

        public FrmIxlarix()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Searches the ExeclTemplate folder under the application base, subfolders included, for a
        /// file whose name without extension equals the form's Text. It loads the first match as
        /// the template and sizes its columns, then selects the first paper size. With no folder or
        /// no match the grid stays empty and every later import is refused.
        /// </summary>
        private void FrmIxlarix_Load(object sender, EventArgs e)
        {
            string filePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            filePath += "ExeclTemplate";
            if (Directory.Exists(filePath))
            {
                string[] files = Directory.GetFiles(filePath, "*.*", SearchOption.AllDirectories);
                foreach (var file in files)
                {
                    string str = System.IO.Path.GetFileNameWithoutExtension(file);
                    // A name whose second character is '$', such as "~$Ixlarix", is compared by
                    // the part between its first and second '$', here "Ixlarix"; any other name is
                    // compared whole.
                    str = str.IndexOf('$') == 1 ? str.Split('$')[1].ToString() : str;
                    if (this.Text == str)
                    {
                        // The template is opened from the folder it was found in, under the name
                        // without its prefix, as for an Excel owner file "~$Ixlarix" beside
                        // "Ixlarix"; a prefixed template with no such file beside it is opened itself.
                        string dir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(file), str + System.IO.Path.GetExtension(file));
                        dir = File.Exists(dir) ? dir : file;
                        // The extension of the found file decides, and only .xlsx and .xls are
                        // loaded; a matching file with any other extension still ends the search
                        // below, leaving the grid without columns for AutoSizeTable to size.
                        if (System.IO.Path.GetExtension(file) == ".xlsx" || System.IO.Path.GetExtension(file) == ".xls")
                        {
                            dgvload_Excle(dir);
                        }
                        AutoSizeTable(dgv_execl);
                        // The search stops at the first match in the order Directory.GetFiles
                        // returns, so later files with the same name are ignored.
                        break;
                    }
                }
            }

            // Index 0 is "A4", the only item the designer adds and the only size btn_Print_Click
            // handles.
            cbx_Size.SelectedIndex = 0;
        }



        /// <summary>
        /// 分行分列显示execl数据
        /// </summary>
        /// <param name="fileName"></param>
        void dgvload_Excle(string fileName)
        {
            // Loads the template's first sheet and keeps only its header. The marked columns are
            // read from row 0 first, the sheet is exported with row 0 as column names, and empty
            // rows are dropped. A new table then gets one string column per sheet column and no
            // rows. On success both _RequiredFields and _dgvExecl come from this one template.
            try
            {
                Aspose.Cells.Workbook wk = null;
                FileInfo f = new FileInfo(fileName);
                // The extension is compared lower-cased, so ".XLSX" loads too; any other extension
                // leaves wk null and the method returns without touching the grid or either field.
                if (f.Extension.ToLower().Equals(".xlsx"))
                {
                    wk = new Aspose.Cells.Workbook(fileName, new Aspose.Cells.LoadOptions(Aspose.Cells.LoadFormat.Xlsx));
                }
                else if (f.Extension.ToLower().Equals(".xls"))
                {
                    wk = new Aspose.Cells.Workbook(fileName, new Aspose.Cells.LoadOptions(Aspose.Cells.LoadFormat.Excel97To2003));
                }
                if (wk == null) return;
                Worksheet worksheet = null;
                worksheet = wk.Worksheets[0];//从第一个sheet页读取数据
                if (worksheet == null) return;
                // The fill colours are read from the sheet before exporting, because the exported
                // DataTable keeps only the cell text.
                Get_Add_RequiredFields(worksheet);

                // The export below passes true so that row 0 becomes the column names and dt holds
                // data rows only; MaxRow and MaxColumn are zero-based indexes, hence the +1 to
                // turn them into counts.
                DataTable dt = new DataTable();
                //将sheet的数据导入DataTable     
                dt = worksheet.Cells.ExportDataTableAsString(0, 0, worksheet.Cells.MaxRow + 1, worksheet.Cells.MaxColumn + 1, true);
                DataTable t_dt = new DataTable();
                if (dt == null) return;

                //删除空行
                List<int> removeRows = new List<int>();
                // A row counts as empty when every cell is blank after trimming; only its index is
                // collected here, so nothing shifts while the scan is running.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bool RowNullStatus = true;
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        if (!string.IsNullOrEmpty(dt.Rows[i][c].ToString().Trim()))
                        {
                            RowNullStatus = false;
                            break;
                        }
                    }
                    if (RowNullStatus) removeRows.Add(i);
                }

                // Indexes are removed from the highest down so the lower ones stay valid: with
                // empty rows at 2 and 5, removing 5 first leaves row 2 where it was, while
                // removing 2 first would move the old row 5 to index 4.
                for (int i = removeRows.Count - 1; i >= 0; i--)
                {
                    if (i < 0) break;
                    dt.Rows.RemoveAt(removeRows[i]);
                }

                int iDataRows = dt.Rows.Count;
                int iDataColumns = dt.Columns.Count;

                // Column names come from the exported headers: a blank header becomes "column"
                // plus its index, and a name already taken gets "_1" appended until it is unique,
                // so three headers "A" give "A", "A_1" and "A_1_1". Every column is typed as
                // string.
                for (int i = 0; i < iDataColumns; i++)
                {

                    //DataTable中要求列名不能为空 
                    string colname = "column" + i;
                    string headerName = dt.Columns[i].ColumnName.Trim();
                    if (!string.IsNullOrEmpty(headerName))
                    {
                        colname = headerName;
                    }
                    while (t_dt.Columns.Contains(colname))
                    {
                        colname += "_1";
                    }
                    t_dt.Columns.Add(new DataColumn(colname, typeof(String)));
                }
                // Only the empty-schema table is bound, so the grid shows the template's headers
                // with no rows, and the same object is kept for the header check in
                // btn_execl_Click.
                _dgvExecl = t_dt;
                dgv_execl.DataSource = t_dt;
            }
            catch (Exception er)
            {
                // The error is shown to the user and then rethrown to whoever raised the load.
                MessageBox.Show(er.Message.ToString());
                throw er;
            }
        }

        /// <summary>
        /// Sizes each grid column in turn with AutoSizeCol; it is called once after the template
        /// loads, not after an import.
        /// </summary>
        private void AutoSizeTable(DataGridView dgData)
        {
            int iColumns = dgData.Columns.Count;
            for (int i = 0; i < iColumns; i++)
            {
                AutoSizeCol(dgData, i);
            }
        }

        /// <summary>
        /// Sets the column width to 13 pixels per byte of the longest text, measured with
        /// Encoding.Default over the header text and each trimmed non-null cell. Example: header
        /// "LOT" is 3 bytes and cells "A1" and "B123" are 2 and 4 bytes, so the width becomes 4 ×
        /// 13 = 52 pixels.
        /// </summary>
        private static void AutoSizeCol(DataGridView dgData, int colIndex)
        {
            // The grid's DataSource must be a DataTable here, since its row count drives the cell
            // loop.
            int rowCount = ((DataTable)dgData.DataSource).Rows.Count;
            int byteLen = Encoding.Default.GetBytes(dgData.Columns[colIndex].HeaderText).Length;
            int width = 0;
            for (int i = 0; i < rowCount; i++)
            {
                if (dgData[colIndex, i].Value != null)
                {
                    width = Encoding.Default.GetBytes(dgData[colIndex, i].Value.ToString().Trim()).Length;
                    if (width > byteLen)
                        byteLen = width;
                }
            }
            dgData.Columns[colIndex].Width = byteLen * 13;
        }



        //导入execl
        private void btn_execl_Click(object sender, EventArgs e)
        {
            // Imports a filled-in workbook. It reads the first sheet, drops empty rows and demands
            // exactly the template's set of headers. GetDGV_Data then validates the marked
            // columns, and ExeclAddData does the mode, catalogue and duplicate checks and binds
            // the result. Any stop before that binding leaves the grid as it was.
            OpenFileDialog fileDialog = new OpenFileDialog();

            // Two filters, .xlsx first; the loader is chosen later from the extension of the
            // picked file, not from the filter index.
            fileDialog.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            fileDialog.Multiselect = false;
            if (fileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                DataTable t_dt = GetDataFromExcelByCom(fileDialog.FileName);
                if (t_dt == null) return;
                //删除空行
                List<int> removeRows = new List<int>();

                //删除DataTable.Rows中DataRow空记录
                for (int i = 0; i < t_dt.Rows.Count; i++)
                {
                    bool RowNullStatus = true;

                    for (int c = 0; c < t_dt.Columns.Count; c++)
                    {
                        if (!string.IsNullOrEmpty(t_dt.Rows[i][c].ToString().Trim()))
                        {
                            RowNullStatus = false;
                            break;
                        }
                    }
                    if (RowNullStatus) removeRows.Add(i);
                }


                // As in dgvload_Excle, the collected indexes are removed from the highest down so
                // the lower ones keep pointing at the right rows.
                for (int i = removeRows.Count - 1; i >= 0; i--)
                {
                    if (i < 0) break;
                    t_dt.Rows.RemoveAt(removeRows[i]);
                }

                // No template was found when the form loaded.
                if (_dgvExecl == null)
                {
                    MessageBox.Show("Error importing excel template,default excel template does not exist");
                    return;
                }
                //验证导入的表头和数据方便合规(必要列) 各列名称必须一致（DataColumn）
                List<string> excelColumns = new List<string>();

                // Template names are the ones built in dgvload_Excle, including any "columnN" or
                // "_1" names, while imported names are the raw trimmed headers of the chosen
                // sheet.
                for (int d = 0; d < _dgvExecl.Columns.Count; d++)
                {
                    excelColumns.Add(_dgvExecl.Columns[d].ColumnName.Trim());
                }

                List<string> fomatColumns = new List<string>();
                for (int c = 0; c < t_dt.Columns.Count; c++)
                {
                    fomatColumns.Add(t_dt.Columns[c].ColumnName.Trim());
                }
                // The import passes when every template header appears among the imported ones and
                // both counts are equal; order does not matter. Example: template A,B,C and import
                // C,A,B passes, while import A,B,C,D fails on the count.
                if (!excelColumns.All(fomatColumns.Contains) || (excelColumns.Count != fomatColumns.Count))
                {
                    // The message lists the imported headers the template lacks, each followed by
                    // " Column" and joined by commas, so an extra header D gives "D Column"; when
                    // the import only lacks template headers this list is empty.
                    List<string> numList = fomatColumns.Except(excelColumns).ToList();
                    string columns = "";
                    for (int i = 0; i < numList.Count; i++)
                    {
                        if (i == numList.Count - 1)
                        {
                            columns = columns + numList[i].Trim() + " Column";
                        }
                        else
                        {
                            columns = columns + numList[i].Trim() + " Column,";
                        }
                    }
                    MessageBox.Show("Error importing excel template,default excel template does not exist:" + columns);
                    return;
                }

                // Returns an empty table when any marked cell failed, after GetDGV_Data has shown
                // all failures at once, so the import stops at the check below.
                DataTable t_dt_new = GetDGV_Data(t_dt);

                if (t_dt_new.Rows.Count == 0)
                {
                    return;
                }


                // ExeclAddData adds the Spec and ID columns to this table and binds a sorted
                // result to the grid when its checks pass.
                ExeclAddData(t_dt_new);
                return;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                throw er;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A load failure shows its own message and returns null.
        /// </summary>
        DataTable GetDataFromExcelByCom(string fileName)
        {
            // Reads the first sheet of the chosen workbook as strings with row 0 as column names,
            // choosing the loader by the lower-cased extension. Any other extension, a missing
            // sheet or a failed export gives null, and only the catch path shows a message.
            try
            {
                Aspose.Cells.Workbook wk = null;
                FileInfo f = new FileInfo(fileName);
                if (f.Extension.ToLower().Equals(".xlsx"))
                {
                    wk = new Aspose.Cells.Workbook(fileName, new Aspose.Cells.LoadOptions(Aspose.Cells.LoadFormat.Xlsx));
                }
                else if (f.Extension.ToLower().Equals(".xls"))
                {
                    wk = new Aspose.Cells.Workbook(fileName, new Aspose.Cells.LoadOptions(Aspose.Cells.LoadFormat.Excel97To2003));
                }
                if (wk == null)
                    return null;
                Worksheet worksheet = null;
                worksheet = wk.Worksheets[0];//从第一个sheet页读取数据
                if (worksheet == null)
                    return null;
                DataTable dt = new DataTable();
                //将sheet的数据导入DataTable     
                dt = worksheet.Cells.ExportDataTableAsString(0, 0, worksheet.Cells.MaxRow + 1, worksheet.Cells.MaxColumn + 1, true);
                // Unlike dgvload_Excle, the data rows are returned as they are; removing empty
                // rows is left to the caller.
                if (dt == null)
                    return null;
                return dt;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return null;
            }
        }

        /// <summary>
        /// Scans the header row of the template sheet. Columns whose fill is pure red (255,0,0) are
        /// recorded as required, keyed by column index with the trimmed header text as value.
        /// Columns filled pure yellow (255,255,0) are recorded as dates, with the value "Time,"
        /// plus the header. Other fills are ignored, and the new dictionary replaces
        /// _RequiredFields whole.
        /// </summary>
        private void Get_Add_RequiredFields(Worksheet worksheet)
        {
            int Src_ColumnCount = worksheet.Cells.MaxColumn + 1;
            Dictionary<int, string> dict = new Dictionary<int, string>();
            for (int i = 0; i < Src_ColumnCount; i++)
            {
                Style cellstyle = worksheet.Cells[0, i].GetStyle();
                string headname = worksheet.Cells[0, i].StringValue.Trim();
                Color dddd = cellstyle.ForegroundColor;
                // ToArgb compares alpha and all three channels together, so only an exact opaque
                // match counts; a slightly different red is not a mark, and one colour can never
                // add the same index twice.
                Color c = Color.FromArgb(255, 0, 0);
                Color d = Color.FromArgb(255, 255, 0);
                //只读取标记颜色的列
                if (dddd.ToArgb() == c.ToArgb())
                {
                    dict.Add(i, headname);
                }
                if (dddd.ToArgb() == d.ToArgb())
                {
                    dict.Add(i, "Time," + headname);
                }
            }
            _RequiredFields = dict;
        }

        /// <summary>
        /// Copies each imported row into a table with the same columns, checking each cell of a
        /// marked column. A red column must not be blank. A yellow column must be non-blank and
        /// parse as a date, and the parsed date then replaces the cell text. All failures are
        /// gathered into one message, and if there is any, the returned table is empty.
        /// </summary>
        private DataTable GetDGV_Data(DataTable data)
        {
            DataTable AddData = data.Clone();
            AddData.Rows.Clear();
            string ErrorTextByRemind = "";
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow row = AddData.NewRow();
                for (int c = 0; c < data.Columns.Count; c++)
                {
                    string value = data.Rows[i][c].ToString().Trim();
                    // Matching is by header text only; the dictionary's column-index keys are not
                    // used, so a mark matches any imported column with that header wherever it
                    // stands.
                    foreach (var keyValuePair in _RequiredFields)
                    {
                        // A yellow mark's value is "Time," plus the header, so a column "Date"
                        // matches the value "Time,Date" through the second comparison.
                        if (data.Columns[c].ToString() == keyValuePair.Value || "Time," + data.Columns[c] == keyValuePair.Value)
                        {
                            //必要列
                            if (keyValuePair.Value.StartsWith("Time,"))
                            {
                                DateTime studentDate;
                                studentDate = new DateTime();
                                if (String.IsNullOrWhiteSpace(value))
                                {
                                    // Positions are 1-based: c+1 is the column and i+1 the data
                                    // row counted after empty rows were dropped, so the first row
                                    // under the header is row 1; Split(',')[1] takes the header
                                    // back out of the "Time," value.
                                    ErrorTextByRemind += string.Format("Column {0}, row {1}, {2} is blank! \r\n", c + 1, i + 1, keyValuePair.Value.Split(',')[1].ToString().Trim());
                                    // Each break leaves the mark loop after the first matching
                                    // mark; the value, rewritten or not, is still stored into the
                                    // row below.
                                    break;
                                }
                                else
                                {
                                    //时间列
                                    if (!DateTime.TryParse(@value, out studentDate))
                                    {
                                        ErrorTextByRemind += string.Format("Column {0}, row {1}, {2} must be in time format! \r\n", c + 1, i + 1, keyValuePair.Value.Split(',')[1].ToString().Trim());
                                        break;
                                    }
                                    //格式化
                                    else
                                    {
                                        // The sheet text is replaced by DateTime.ToString() in the
                                        // current culture, so every date in the column ends up in
                                        // one format whatever way it was typed.
                                        value = studentDate.ToString();
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                if (String.IsNullOrWhiteSpace(value))
                                {
                                    ErrorTextByRemind += string.Format("Column {0}, row {1}, {2} is blank! \r\n", c + 1, i + 1, keyValuePair.Value);
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                    row[c] = value;
                }
                AddData.Rows.Add(row);
            }
            // Any failure clears every row, valid ones included, and the caller stops because the
            // table is empty.
            if (ErrorTextByRemind != "")
            {
                AddData.Rows.Clear();
                MessageBox.Show(ErrorTextByRemind);
                return AddData;
            }
            return AddData;
        }

        /// <summary>
        /// Validates the rows in order and stops at the first failing row with a message, leaving
        /// the grid unchanged. When all rows pass, it offers to replace names that differ from the
        /// catalogue and then builds the rows to print. Modes 1 and 2 split each row into boxes
        /// numbered per supplier, while mode 3 keeps the rows and pads their Package NO. The result
        /// is sorted by Batch and Package NO and bound to the grid, and printidentifying is saved
        /// as false.
        /// </summary>
        private void ExeclAddData(DataTable dtNew)
        {
            // flag turns false on the first failure and gates everything after the loop.
            bool flag = true;
            // Cleared so that the first row of this import decides the mode.
            printidentify = "";

            // Spec receives each row's box quantity and ID the identifier generated for each
            // printed row; both start empty.
            dtNew.Columns.Add("Spec");
            dtNew.Columns.Add("ID");
            // Only these four columns are checked by name here; Batch, Material Code, Material
            // Name, Supplier Name, Supplier Code and Total PCS are read below by name as well.
            if (!dtNew.Columns.Contains("Package NO") || !dtNew.Columns.Contains("QT") ||
              !dtNew.Columns.Contains("LOT") || !dtNew.Columns.Contains("Total BOX"))
            {
                MessageBox.Show("The imported Execl doesn't exist:Package NO,QT,LOT,Total BOX");
                return;
            }

            //名称记录不同提示更新
            string replaceMaterialName = "";
            //供应商名称不同提示更新
            string replaceSupplierName = "";

            for (int i = 0; i < dtNew.Rows.Count; i++)
            {
                // The locals are trimmed copies; every change below is written to dtNew.Rows[i]
                // itself.
                string Package_NO = dtNew.Rows[i]["Package NO"].ToString().Trim();
                string QT = dtNew.Rows[i]["QT"].ToString().Trim();
                string Batch = dtNew.Rows[i]["Batch"].ToString().Trim();
                string WO = dtNew.Rows[i]["LOT"].ToString().Trim();
                string MaterialCode = dtNew.Rows[i]["Material Code"].ToString().Trim();
                string MaterialName = dtNew.Rows[i]["Material Name"].ToString().Trim();
                string SupplierName = dtNew.Rows[i]["Supplier Name"].ToString().Trim();
                string SupplierCode = dtNew.Rows[i]["Supplier Code"].ToString().Trim();
                string Total_PCS = dtNew.Rows[i]["Total PCS"].ToString().Trim();
                string Total_BOX = dtNew.Rows[i]["Total BOX"].ToString().Trim();

                if (string.IsNullOrWhiteSpace(MaterialCode))
                {
                    flag = false;
                    MessageBox.Show(string.Format("Material Code NOT NULL"));
                    break;
                }

                if (string.IsNullOrWhiteSpace(Batch))
                {
                    flag = false;
                    MessageBox.Show(string.Format("Batch NOT NULL"));
                    break;
                }
                else
                {
                    // Batch must be exactly eight characters of the form yyyyMMdd that also form a
                    // real date: "20180101" passes, "2018011" fails on length, "2018ab01" on the
                    // pattern and "20180230" because 30 February does not parse.
                    if (Batch.Length != 8)
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Batch format error, such as: 20180101"));
                        break;
                    }
                    else
                    {
                        Match match = new Regex(@"^(?<year>\d{4})(?<month>\d{2})(?<day>\d{2})$").Match(Batch);
                        if (match.Success)
                        {
                            string YYYY = match.Groups["year"].ToString();
                            string Month = match.Groups["month"].ToString();
                            string DD = match.Groups["day"].ToString();
                            DateTime dt;
                            if (!DateTime.TryParse(YYYY + "-" + Month + "-" + DD, out dt))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("Batch format error, such as: 20180101"));
                                break;
                            }
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Batch format error, such as: 20180101"));
                            break;
                        }
                    }
                }

                //大标签
                if (string.IsNullOrWhiteSpace(Package_NO) && string.IsNullOrWhiteSpace(WO) && string.IsNullOrWhiteSpace(Total_BOX))
                {

                    // Mode 1 applies because Package NO, LOT and Total BOX are all blank: Total
                    // PCS must be a positive number and the material must exist in the catalogue.
                    // The row is later split into boxes, and each supplier gets a generated LOT.
                    // The first row sets printidentify, and a later row of another mode ends the
                    // import, so one workbook never mixes modes.
                    if (!string.IsNullOrWhiteSpace(printidentify))
                    {
                        if (printidentify != "1")
                        {
                            flag = false;
                            MessageBox.Show(
                                "The current imported Excel template is a template for printing labels, which cannot exist at the same time with other printing templates");
                            break;
                        }
                    }

                    printidentify = "1";
                    // 验证Total_PCS不能为空
                    if (string.IsNullOrEmpty(Total_PCS))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, Total PCS is blank!", i + 1));
                        break;
                    }
                    else
                    {
                        // TryParse rejects text and pcs <= 0 rejects zero and negatives, so "0",
                        // "-5" and "abc" all fail with the same message.
                        if (!double.TryParse(Total_PCS, out double pcs) || pcs <= 0)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, Total PCS must be greater than 0", i + 1));
                            break;
                        }

                    }
                    // With a blank Supplier Code the catalogue is searched by material code alone,
                    // as all the Sel methods drop the supplier filter in that case.
                    if (!SelMaterialCodeAndSupplierCode_Exists(MaterialCode, SupplierCode))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, supplier code: {1}, material code: {2}, data does not exist, please fill in the data again or update the data", i + 1, SupplierCode, MaterialCode));
                        break;
                    }



                    // A blank QT takes the box size from the catalogue's spec, while a filled QT
                    // must be a positive number and is used as given; either way the value lands
                    // in Spec and drives the split after the loop.
                    if (string.IsNullOrWhiteSpace(QT))
                    {

                        string spec = SelMaterialInfoSpec(MaterialCode, SupplierCode);
                        // The catalogue text is parsed as decimal; a whole value loses its
                        // fraction, so "24.00" becomes "24" because 24.00 % 1 is 0, while "2.5"
                        // stays as it is because 2.5 % 1 is 0.5.
                        if (Convert.ToDecimal(spec) > 0)
                        {
                            if (!(Convert.ToDecimal(spec) % 1 > 0))
                            {
                                spec = Convert.ToInt32(Convert.ToDecimal(spec)).ToString();
                            }
                            dtNew.Rows[i]["Spec"] = spec;
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("supplier code: {0}, material code: {1}, spec must be greater than 0", SupplierCode, MaterialCode));
                            break;
                        }
                    }
                    else
                    {
                        if (double.TryParse(QT, out double qt) && qt > 0)
                        {
                            dtNew.Rows[i]["Spec"] = QT;
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, QT cannot be 0", i + 1));
                            break;
                        }
                    }

                    // Catalogue names are read even when the sheet has its own: blank sheet names
                    // are filled from the catalogue, and names that differ are only recorded here
                    // for the question asked after the loop.
                    string spec_SupplierName = SelMaterialInfoSupplierName(MaterialCode, SupplierCode);
                    string spec_MaterialName = SelMaterialInfoMaterialName(MaterialCode, SupplierCode);

                    if (string.IsNullOrWhiteSpace(SupplierName))
                    {
                        dtNew.Rows[i]["Supplier Name"] = spec_SupplierName;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(spec_SupplierName.Trim()))
                        {
                            if (dtNew.Rows[i]["Supplier Name"].ToString().Trim() != spec_SupplierName)
                            {
                                // Row numbers are 1-based and get a trailing comma unless the row
                                // is the table's last, so mismatches on rows 2 and 5 of a five-row
                                // table give "2,5".
                                if (i != dtNew.Rows.Count - 1)
                                {
                                    replaceSupplierName += (i + 1) + ",";
                                }
                                else
                                {
                                    replaceSupplierName += (i + 1).ToString();
                                }
                            }
                        }
                    }


                    if (string.IsNullOrWhiteSpace(MaterialName))
                    {
                        dtNew.Rows[i]["Material Name"] = spec_MaterialName.Trim();
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(spec_MaterialName))
                        {
                            if (dtNew.Rows[i]["Material Name"].ToString().Trim() != spec_MaterialName)
                            {

                                if (i != dtNew.Rows.Count - 1)
                                {
                                    replaceMaterialName += (i + 1) + ",";
                                }
                                else
                                {
                                    replaceMaterialName += (i + 1).ToString();
                                }
                            }
                        }
                    }

                    //验证是否有重复记录
                    if (i != 0)
                    {
                        int repeat_Count = dtNew.Select(string.Format("[Material Code]='{0}' and [Supplier Code]='{1}' and Batch='{2}'", MaterialCode.Replace("'", "''"), SupplierCode.Replace("'", "''"), Batch.Replace("'", "''"))).Length;
                        if (repeat_Count > 1)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, supplier code: {1}, material code: {2}, batch: {3}, data already exists!", (i + 1), SupplierCode,

                              MaterialCode, Batch));
                            break;
                        }
                    }




                }
                //小标签
                else if (string.IsNullOrWhiteSpace(Package_NO) && string.IsNullOrWhiteSpace(Total_BOX))
                {

                    // Mode 2 applies because Package NO and Total BOX are blank but LOT is filled.
                    // It runs the same checks as mode 1, keeps the LOT as entered, and after the
                    // loop requires each supplier to use exactly one LOT that no other supplier
                    // uses.
                    if (!string.IsNullOrWhiteSpace(printidentify))
                    {
                        if (printidentify != "2")
                        {
                            flag = false;
                            MessageBox.Show("The current imported Excel contains different types of data and cannot be printed at the same time。Data with and without order number cannot exist at the same time");
                            break;
                        }
                    }

                    printidentify = "2";

                    if (string.IsNullOrEmpty(WO))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, LOT is blank!", i + 1));
                        break;
                    }
                    if (string.IsNullOrEmpty(Total_PCS))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, Total PCS is blank!", i + 1));
                        break;
                    }
                    else
                    {
                        if (!double.TryParse(Total_PCS, out double pcs) || pcs <= 0)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, Total PCS must be greater than 0", i + 1));
                            break;
                        }

                    }

                    if (!SelMaterialCodeAndSupplierCode_Exists(MaterialCode, SupplierCode))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, supplier code: {1}, material code: {2}, data does not exist, please fill in the data again or update the data", i + 1, SupplierCode, MaterialCode));
                        break;
                    }

                    if (string.IsNullOrWhiteSpace(QT))
                    {
                        string spec = SelMaterialInfoSpec(MaterialCode, SupplierCode);
                        if (Convert.ToDecimal(spec) > 0)
                        {
                            if (!(Convert.ToDecimal(spec) % 1 > 0))
                            {
                                spec = Convert.ToInt32(Convert.ToDecimal(spec)).ToString();
                            }
                            dtNew.Rows[i]["Spec"] = spec;
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("supplier code: {0}, material code: {1}, spec must be greater than 0", SupplierCode, MaterialCode));
                            break;
                        }
                    }
                    else
                    {
                        if (double.TryParse(QT, out double qt) && qt > 0)
                        {
                            dtNew.Rows[i]["Spec"] = QT;
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, QT must be greater than 0", i + 1));
                            break;
                        }
                    }

                    string spec_SupplierName = SelMaterialInfoSupplierName(MaterialCode, SupplierCode);

                    string spec_MaterialName = SelMaterialInfoMaterialName(MaterialCode, SupplierCode);

                    if (string.IsNullOrWhiteSpace(SupplierName))
                    {
                        dtNew.Rows[i]["Supplier Name"] = spec_SupplierName;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(spec_SupplierName.Trim()))
                        {
                            if (dtNew.Rows[i]["Supplier Name"].ToString().Trim() != spec_SupplierName)
                            {

                                if (i != dtNew.Rows.Count - 1)
                                {
                                    replaceSupplierName += (i + 1) + ",";
                                }
                                else
                                {
                                    replaceSupplierName += (i + 1).ToString();
                                }
                            }
                        }
                    }

                    if (string.IsNullOrWhiteSpace(MaterialName))
                    {
                        dtNew.Rows[i]["Material Name"] = spec_MaterialName.Trim();
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(spec_MaterialName))
                        {
                            if (dtNew.Rows[i]["Material Name"].ToString().Trim() != spec_MaterialName)
                            {

                                if (i != dtNew.Rows.Count - 1)
                                {
                                    replaceMaterialName += (i + 1) + ",";
                                }
                                else
                                {
                                    replaceMaterialName += (i + 1).ToString();
                                }
                            }
                        }
                    }

                    //验证是否有重复记录
                    if (i != 0)
                    {
                        int repeat_Count = dtNew.Select(string.Format("[Material Code]='{0}' and [Supplier Code]='{1}' and Batch='{2}'", MaterialCode.Replace("'", "''"), SupplierCode.Replace("'", "''"), Batch.Replace("'", "''"))).Length;
                        if (repeat_Count > 1)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, supplier code: {1}, material code: {2}, batch: {3}, data already exists!", (i + 1), SupplierCode,

                              MaterialCode, Batch));
                            break;
                        }
                    }




                }
                //补打标签
                else
                {

                    // Mode 3 applies because Package NO or Total BOX is filled. Package NO, LOT
                    // and a positive Total BOX are required, and the rows are later printed as
                    // entered, one per row, without any split.
                    if (!string.IsNullOrWhiteSpace(printidentify))
                    {
                        if (printidentify != "3")
                        {
                            flag = false;
                            MessageBox.Show("The current imported Excel template is a supplementary label template, which cannot exist at the same time with other tag templates");
                            break;
                        }
                    }
                    printidentify = "3";
                    if (string.IsNullOrEmpty(Package_NO))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, Package NO is blank!", i + 1));
                        break;
                    }

                    if (string.IsNullOrEmpty(WO))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, LOT is blank!", i + 1));
                        break;
                    }
                    if (string.IsNullOrEmpty(Total_BOX))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, Total BOX is blank!", i + 1));
                        break;
                    }
                    else
                    {
                        if (!double.TryParse(Total_BOX, out double box) || box <= 0)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, Total BOX must be greater than 0", i + 1));
                            break;
                        }

                    }

                    // Total PCS drives the split in modes 1 and 2 only, and mode 3 requires it to
                    // be empty.
                    if (!string.IsNullOrEmpty(Total_PCS))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, Total PCS must be empty!", i + 1));
                        break;
                    }

                    if (!SelMaterialCodeAndSupplierCode_Exists(MaterialCode, SupplierCode))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("Line {0}, supplier code: {1}, material code: {2}, data does not exist, please fill in the data again or update the data", i + 1, SupplierCode, MaterialCode));
                        break;


                    }
                    if (string.IsNullOrWhiteSpace(QT))
                    {
                        string spec = SelMaterialInfoSpec(MaterialCode, SupplierCode);
                        if (Convert.ToDecimal(spec) > 0)
                        {
                            if (!(Convert.ToDecimal(spec) % 1 > 0))
                            {
                                spec = Convert.ToInt32(Convert.ToDecimal(spec)).ToString();
                            }
                            dtNew.Rows[i]["Spec"] = spec;
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("supplier code: {0}, material code: {1}, spec must be greater than 0", SupplierCode, MaterialCode));
                            break;
                        }
                    }
                    else
                    {
                        if (double.TryParse(QT, out double qt) && qt > 0)
                        {
                            dtNew.Rows[i]["Spec"] = QT;
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, QT must be greater than 0", i + 1));
                            break;
                        }
                    }
                    string spec_SupplierName = SelMaterialInfoSupplierName(MaterialCode, SupplierCode);

                    string spec_MaterialName = SelMaterialInfoMaterialName(MaterialCode, SupplierCode);

                    if (string.IsNullOrWhiteSpace(SupplierName))
                    {
                        dtNew.Rows[i]["Supplier Name"] = spec_SupplierName;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(spec_SupplierName.Trim()))
                        {
                            if (dtNew.Rows[i]["Supplier Name"].ToString().Trim() != spec_SupplierName)
                            {

                                if (i != dtNew.Rows.Count - 1)
                                {
                                    replaceSupplierName += (i + 1) + ",";
                                }
                                else
                                {
                                    replaceSupplierName += (i + 1).ToString();
                                }
                            }
                        }
                    }

                    if (string.IsNullOrWhiteSpace(MaterialName))
                    {
                        dtNew.Rows[i]["Material Name"] = spec_MaterialName.Trim();
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(spec_MaterialName))
                        {
                            if (dtNew.Rows[i]["Material Name"].ToString().Trim() != spec_MaterialName)
                            {

                                if (i != dtNew.Rows.Count - 1)
                                {
                                    replaceMaterialName += (i + 1) + ",";
                                }
                                else
                                {
                                    replaceMaterialName += (i + 1).ToString();
                                }
                            }
                        }
                    }

                    //验证是否有重复记录
                    if (i != 0)
                    {
                        int repeat_Count = dtNew.Select(string.Format("[Material Code]='{0}' and [Supplier Code]='{1}' and Batch='{2}'", MaterialCode.Replace("'", "''"), SupplierCode.Replace("'", "''"), Batch.Replace("'", "''"))).Length;
                        if (repeat_Count > 1)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Line {0}, supplier code: {1}, material code: {2}, batch: {3}, data already exists!", (i + 1), SupplierCode,

                              MaterialCode, Batch));
                            break;
                        }
                    }
                }

            }
            // After a failed row nothing below runs, so no names are replaced, the grid keeps what
            // it showed and the config flag is left alone.
            if (flag)
            {
                //提示是否替换供应商，名字记录
                if (!string.IsNullOrWhiteSpace(replaceSupplierName))
                {
                    // On Yes every row, not only the listed ones, is compared again with the
                    // catalogue's supplier name and overwritten wherever the trimmed sheet value
                    // differs.
                    if (MessageBox.Show(string.Format("line {0}, the name of the supplier is inconsistent with the name of the supplier on record,whether to replace it", replaceSupplierName),
                    "提示", MessageBoxButtons.YesNo) ==
             DialogResult.Yes)
                    {
                        for (int i = 0; i < dtNew.Rows.Count; i++)
                        {
                            string MaterialCode = dtNew.Rows[i]["Material Code"].ToString().Trim();
                            string SupplierName = dtNew.Rows[i]["Supplier Name"].ToString().Trim();
                            string SupplierCode = dtNew.Rows[i]["Supplier Code"].ToString().Trim();
                            string spec_SupplierName = SelMaterialInfoSupplierName(MaterialCode, SupplierCode);

                            if (SupplierName != spec_SupplierName)
                            {
                                dtNew.Rows[i]["Supplier Name"] = spec_SupplierName;
                            }
                        }
                    }
                }

                //提示是否替换名字记录
                if (!string.IsNullOrWhiteSpace(replaceMaterialName))
                {
                    // Same for material names; the catalogue value comes from
                    // SelMaterialInfoMaterialName, which reads the catalogue's code column.
                    if (MessageBox.Show(string.Format("line {0}, the material name is inconsistent with the record material name, shall we replace it", replaceMaterialName), "提示",
                    MessageBoxButtons.YesNo) ==
             DialogResult.Yes)
                    {
                        for (int i = 0; i < dtNew.Rows.Count; i++)
                        {
                            string MaterialCode = dtNew.Rows[i]["Material Code"].ToString().Trim();
                            string MaterialName = dtNew.Rows[i]["Material Name"].ToString().Trim();
                            string SupplierCode = dtNew.Rows[i]["Supplier Code"].ToString().Trim();

                            string spec_MaterialName = SelMaterialInfoMaterialName(MaterialCode, SupplierCode);

                            if (MaterialName != spec_MaterialName)
                            {
                                dtNew.Rows[i]["Material Name"] = spec_MaterialName;
                            }
                        }
                    }
                }

                //拆分
                if (printidentify == "1")
                {
                    // Mode 1: every row becomes as many box rows as its Total PCS needs at Spec
                    // pieces per box, collected in a table with the same columns.
                    DataTable split_dtNew = dtNew.Clone();
                    split_dtNew.Rows.Clear();

                    for (int i = 0; i < dtNew.Rows.Count; i++)
                    {
                        double Spec = Convert.ToDouble(dtNew.Rows[i]["Spec"].ToString().Trim());

                        double Total_PCS = Convert.ToDouble(dtNew.Rows[i]["Total PCS"].ToString().Trim());
                        // When Total PCS divides evenly, n = Total PCS / Spec boxes each get QT =
                        // Spec: 96 at 24 gives four boxes of 24, and 10 at 2.5 gives four boxes of
                        // 2.5.
                        if (Total_PCS % Spec == 0)
                        {
                            int n = Convert.ToInt32(Total_PCS / Spec);
                            for (double c = 0; c < n; c++)
                            {
                                // QT is written into the source row before each copy, so each
                                // ItemArray copy carries its own box quantity; the source row is
                                // left with the last box's QT.
                                dtNew.Rows[i]["QT"] = Spec;
                                split_dtNew.Rows.Add(dtNew.Rows[i].ItemArray);
                            }
                        }
                        else
                        {

                            // Otherwise n is rounded up and the last box takes the remainder: 100
                            // at 24 gives 100 / 24 ≈ 4.17, so n = 5 with QT 24, 24, 24, 24 and 4.
                            double ex = Total_PCS % Spec;
                            int n = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Total_PCS / Convert.ToDouble(Spec))));
                            for (int c = 0; c < n; c++)
                            {
                                //最后一箱
                                if (c == n - 1)
                                {
                                    dtNew.Rows[i]["QT"] = ex;
                                    split_dtNew.Rows.Add(dtNew.Rows[i].ItemArray);
                                }
                                else
                                {
                                    dtNew.Rows[i]["QT"] = Spec;
                                    split_dtNew.Rows.Add(dtNew.Rows[i].ItemArray);
                                }
                            }
                        }
                    }

                    // The boxes are then grouped by Supplier Code. Every box of a supplier shares
                    // one new LOT, gets its own ID and a Package NO counting from 00001, and has
                    // Total BOX set to that supplier's box count.
                    DataTable split_dtNew_2 = split_dtNew.Clone();
                    split_dtNew_2.Rows.Clear();
                    //按供应商分箱
                    var split_dtNew_GroupBy = split_dtNew.Rows.Cast<DataRow>().GroupBy(dr => dr["Supplier Code"].ToString());
                    foreach (var item in split_dtNew_GroupBy)
                    {
                        //按供应商每个箱子的PCS 
                        DataRow[] rowarray = split_dtNew.Select(string.Format("[Supplier Code]='{0}'", item.Key.Replace("'", "''")));

                        // Select returns the same DataRow objects that split_dtNew holds, so the
                        // writes below change split_dtNew itself before each row is copied into
                        // split_dtNew_2; one LOT value is drawn here per supplier.
                        string GuidLOT = GeneratedGUID.RandomNum();
                        for (int i = 0; i < rowarray.Length; i++)
                        {
                            //同一供应商一个Lot
                            rowarray[i]["LOT"] = GuidLOT;

                            // 生成二维码的字符串 
                            string identifier = GeneratedGUID.GuidTo19String();

                            // ID is "J" followed by the string from GeneratedGUID.GuidTo19String,
                            // drawn anew for each box.
                            rowarray[i]["ID"] = "J" + identifier;
                            string str1 = "";
                            // Package NO is i+1 left-padded with zeros to five characters: i = 0
                            // gives "00001", i = 9 gives "00010" and i = 99998 gives "99999". At i
                            // = 99999 the first branch adds no zeros and gives "100000". From i =
                            // 100000 the second branch prefixes as many zeros as i has digits.
                            if (i.ToString().Length <= 5)
                            {
                                for (int k = 0; k < 5 - ((i + 1).ToString().Length); k++)
                                {
                                    str1 = str1 + "0";
                                }
                                str1 = str1 + (i + 1);
                            }
                            else
                            {
                                for (int k = 0; k < i.ToString().Length; k++)
                                {
                                    str1 = str1 + "0";
                                }
                                str1 = str1 + (i + 1);
                            }
                            rowarray[i]["Package NO"] = str1;
                            // Total BOX counts the supplier's boxes across all its sheet rows: two
                            // rows of one supplier split into 5 and 3 boxes give 8 on every one of
                            // those boxes.
                            rowarray[i]["Total BOX"] = rowarray.Length;
                            split_dtNew_2.Rows.Add(rowarray[i].ItemArray);
                        }
                    }

                    DataTable t_dt = split_dtNew_2.Copy();
                    DataView dv = t_dt.DefaultView;
                    // Package NO is text, so the zero padding is what makes "00002" sort before
                    // "00010"; a Batch in yyyyMMdd form sorts by date the same way.
                    dv.Sort = "Batch ASC,[Package NO] ASC";
                    t_dt = dv.ToTable();

                    // The grid now holds the split rows with the added Spec and ID columns, and
                    // btn_Print_Click reads this grid back when printing.
                    dgv_execl.DataSource = t_dt;
                    dgv_execl.ClearSelection();

                    //更改配置文件
                    Pivots.ConfigurationManager.Instance.LoadConfig();
                    // printidentifying is set to "false", saved and read again; btn_Print_Click
                    // refuses to print while this node reads true, so a completed import makes
                    // printing possible again.
                    Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = ("false");
                    Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
                    Pivots.ConfigurationManager.Instance.LoadConfig();

                    return;
                }
                // Mode 2 splits boxes exactly as mode 1 does; only the LOT checks and the
                // untouched LOT values differ below.
                if (printidentify == "2")
                {
                    DataTable split_dtNew = dtNew.Clone();
                    split_dtNew.Rows.Clear();

                    for (int i = 0; i < dtNew.Rows.Count; i++)
                    {
                        double Spec = Convert.ToDouble(dtNew.Rows[i]["Spec"].ToString().Trim());

                        double Total_PCS = Convert.ToDouble(dtNew.Rows[i]["Total PCS"].ToString().Trim());
                        if (Total_PCS % Spec == 0)
                        {
                            int n = Convert.ToInt32(Total_PCS / Spec);
                            for (double c = 0; c < n; c++)
                            {
                                dtNew.Rows[i]["QT"] = Spec;
                                split_dtNew.Rows.Add(dtNew.Rows[i].ItemArray);
                            }
                        }
                        else
                        {

                            double ex = Total_PCS % Spec;
                            int n = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Total_PCS / Convert.ToDouble(Spec))));
                            for (int c = 0; c < n; c++)
                            {
                                //最后一箱
                                if (c == n - 1)
                                {
                                    dtNew.Rows[i]["QT"] = ex;
                                    split_dtNew.Rows.Add(dtNew.Rows[i].ItemArray);
                                }
                                else
                                {
                                    dtNew.Rows[i]["QT"] = Spec;
                                    split_dtNew.Rows.Add(dtNew.Rows[i].ItemArray);
                                }
                            }
                        }
                    }
                    DataTable split_dtNew_2 = split_dtNew.Clone();
                    split_dtNew_2.Rows.Clear();


                    //指定lot需求
                    var split_dtNew_GroupBy = split_dtNew.Rows.Cast<DataRow>().GroupBy(dr => dr["Supplier Code"].ToString());
                    foreach (var item in split_dtNew_GroupBy)
                    {
                        //按供应商每个箱子的PCS 
                        DataRow[] rowarray = split_dtNew.Select(string.Format("[Supplier Code]='{0}'", item.Key.Replace("'", "''")));

                        // LOTs are checked both ways: a supplier whose boxes carry two LOTs fails,
                        // and so does a LOT that also appears under another supplier. Example:
                        // suppliers S1 and S2 both on LOT L1 fail when the first of them is
                        // grouped, because the rows selected for L1 include the other supplier's.
                        var split_dtNew_GroupBy_Lot = rowarray.GroupBy(dr => dr["LOT"].ToString()).ToList();

                        if (split_dtNew_GroupBy_Lot.Count > 1)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("Supplier Code: {0}所属的LOT必须是同一个", item.Key));
                            break;
                        }

                        DataRow[] rowarray_SC = split_dtNew.Select(string.Format("[LOT]='{0}'", split_dtNew_GroupBy_Lot[0].Key.ToString().Replace("'", "''")));

                        foreach (var row_SC in rowarray_SC)
                        {
                            if (row_SC["Supplier Code"].ToString() != item.Key)
                            {
                                flag = false;
                                MessageBox.Show(string.Format("LOT: {0}所属Supplier Code必须是同一个", split_dtNew_GroupBy_Lot[0].Key.ToString()));
                                // This break only leaves the inner foreach; the flag check right
                                // after it ends the supplier loop as well.
                                break;
                            }
                        }

                        if (!flag)
                        {
                            break;
                        }
                        // Numbering and Total BOX follow the mode 1 rules per supplier, but LOT is
                        // not written, so each box keeps the LOT from the sheet.
                        for (int i = 0; i < rowarray.Length; i++)
                        {
                            // 生成二维码的字符串 
                            string identifier = GeneratedGUID.GuidTo19String();

                            rowarray[i]["ID"] = "J" + identifier;
                            string str1 = "";
                            if (i.ToString().Length <= 5)
                            {
                                for (int k = 0; k < 5 - ((i + 1).ToString().Length); k++)
                                {
                                    str1 = str1 + "0";
                                }
                                str1 = str1 + (i + 1);
                            }
                            else
                            {
                                for (int k = 0; k < i.ToString().Length; k++)
                                {
                                    str1 = str1 + "0";
                                }
                                str1 = str1 + (i + 1);
                            }
                            rowarray[i]["Package NO"] = str1;
                            rowarray[i]["Total BOX"] = rowarray.Length;
                            split_dtNew_2.Rows.Add(rowarray[i].ItemArray);
                        }
                    }

                    // When a LOT check failed nothing is bound, and the config flag keeps its
                    // previous value.
                    if (flag)
                    {
                        DataTable t_dt = split_dtNew_2.Copy();
                        DataView dv = t_dt.DefaultView;
                        dv.Sort = "Batch ASC,[Package NO] ASC";
                        t_dt = dv.ToTable();

                        dgv_execl.DataSource = t_dt;
                        dgv_execl.ClearSelection();

                        //更改配置文件
                        Pivots.ConfigurationManager.Instance.LoadConfig();
                        Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = ("false");
                        Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
                        Pivots.ConfigurationManager.Instance.LoadConfig();
                        return;
                    }


                }
                //补打
                else if (printidentify == "3")
                {
                    // Mode 3 keeps one printed row per sheet row with the Package NO and Total BOX
                    // entered, and gives each row a new "J" ID.
                    for (int i = 0; i < dtNew.Rows.Count; i++)
                    {
                        string identifier = GeneratedGUID.GuidTo19String();
                        dtNew.Rows[i]["ID"] = "J" + identifier;

                        //补打标签显示完整
                        if (dtNew.Rows[i]["Package NO"].ToString().Length <= 5)
                        {
                            // A Package NO of five characters or fewer is left-padded with zeros
                            // to five, so "7" becomes "00007" and "12345" stays; longer values are
                            // kept as they are.
                            string sstr = "";

                            for (int k = 0; k < 5 - (dtNew.Rows[i]["Package NO"].ToString().Length); k++)
                            {
                                sstr = sstr + "0";
                            }
                            sstr = sstr + dtNew.Rows[i]["Package NO"].ToString();
                            dtNew.Rows[i]["Package NO"] = sstr;
                        }
                    }
                    DataTable t_dt = dtNew.Copy();
                    DataView dv = t_dt.DefaultView;
                    dv.Sort = "Batch ASC,[Package NO] ASC";
                    t_dt = dv.ToTable();

                    dgv_execl.DataSource = t_dt;
                    dgv_execl.ClearSelection();

                    //更改配置文件
                    Pivots.ConfigurationManager.Instance.LoadConfig();
                    Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = ("false");
                    Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
                    Pivots.ConfigurationManager.Instance.LoadConfig();




                }
            }
        }

        #region 物料信息表的数据查询、操作
        /// <summary>
        /// 查询物料编码与供应商编码对应的物料是否存在
        /// </summary>
        /// <param name="MaterialCode"></param>
        /// <param name="SupplierCode">生产厂商</param>
        /// <returns></returns>
        private bool SelMaterialCodeAndSupplierCode_Exists(string MaterialCode, string SupplierCode)
        {
            // Counts catalogue rows whose name equals the material code and, when a supplier code
            // is given, whose suppliercode matches; a blank supplier code matches the material
            // under any supplier. Both values go in as parameters, and the first cell of the
            // result is the count, with any count above zero giving true.
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> paras = new List<SQLiteParameter>();

            strSql.Append("select count(oid) from material");
            strSql.Append(" where name=@name");
            paras.Add(SQLiteHelper.MakeSQLiteParameter("@name", DbType.String, MaterialCode));
            if (!string.IsNullOrWhiteSpace(SupplierCode))
            {
                strSql.Append(" and suppliercode=@suppliercode");
                paras.Add(SQLiteHelper.MakeSQLiteParameter("@suppliercode", DbType.String, SupplierCode));
            }
            string sql = strSql.ToString();
            int count = Convert.ToInt32(new SQLiteHelper().ExecuteQuery(sql, paras.ToArray()).Rows[0][0].ToString());
            if (count > 0)
            {
                return true;
            }
            return false;
        }

         /// <summary>
         /// Returns the spec text of the first catalogue row under the same filter, or "" when the
         /// query gives null or no row; the import calls it only after
         /// SelMaterialCodeAndSupplierCode_Exists found a row.
         /// </summary>
         string SelMaterialInfoSpec(string MaterialCode, string SupplierCode)
        {
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> paras = new List<SQLiteParameter>();

            strSql.Append("select spec from material");
            strSql.Append(" where name=@name");
            paras.Add(SQLiteHelper.MakeSQLiteParameter("@name", DbType.String, MaterialCode));
            if (!string.IsNullOrWhiteSpace(SupplierCode))
            {
                strSql.Append(" and suppliercode=@suppliercode");
                paras.Add(SQLiteHelper.MakeSQLiteParameter("@suppliercode", DbType.String, SupplierCode));
            }
            string sql = strSql.ToString();
            DataTable dt = new SQLiteHelper().ExecuteQuery(sql, paras.ToArray());
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }

         /// <summary>
         /// Same filter; returns the first matching row's suppliername, or "" when none is found.
         /// </summary>
         string SelMaterialInfoSupplierName(string MaterialCode, string SupplierCode)
        {
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> paras = new List<SQLiteParameter>();

            strSql.Append("select suppliername from material");
            strSql.Append(" where name=@name");
            paras.Add(SQLiteHelper.MakeSQLiteParameter("@name", DbType.String, MaterialCode));
            if (!string.IsNullOrWhiteSpace(SupplierCode))
            {
                strSql.Append(" and suppliercode=@suppliercode");
                paras.Add(SQLiteHelper.MakeSQLiteParameter("@suppliercode", DbType.String, SupplierCode));
            }
            string sql = strSql.ToString();
            DataTable dt = new SQLiteHelper().ExecuteQuery(sql, paras.ToArray());
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }

         /// <summary>
         /// Same filter; returns the first row's code column as text, which the import compares
         /// with the sheet's Material Name. It reads Rows[0] directly, and the import reaches it
         /// only for pairs that SelMaterialCodeAndSupplierCode_Exists already found.
         /// </summary>
         string SelMaterialInfoMaterialName(string MaterialCode, string SupplierCode)
        {
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> paras = new List<SQLiteParameter>();

            strSql.Append("select code from material");
            strSql.Append(" where name=@name");
            paras.Add(SQLiteHelper.MakeSQLiteParameter("@name", DbType.String, MaterialCode));
            if (!string.IsNullOrWhiteSpace(SupplierCode))
            {
                strSql.Append(" and suppliercode=@suppliercode");
                paras.Add(SQLiteHelper.MakeSQLiteParameter("@suppliercode", DbType.String, SupplierCode));
            }
            string sql = strSql.ToString();
            return new SQLiteHelper().ExecuteQuery(sql, paras.ToArray()).Rows[0][0].ToString();
        }
        #endregion

        /// <summary>
        /// Prints the grid's current rows. It stops on an empty list or when printidentifying reads
        /// true. For "A4" it opens a preview of XRIxlarixA4 built from the table and the mode of
        /// the last import, and any other size text does nothing.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {

            DataTable dt = GetDgvToTable(dgv_execl);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("The information list cannot be empty!");
                return;
            }

            Pivots.ConfigurationManager.Instance.LoadConfig();

            // Convert.ToBoolean accepts "true" or "false" in any case; any other text throws a
            // FormatException before the print starts.
            var configprintidentifying = Convert.ToBoolean(Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText);
            Pivots.ConfigurationManager.Instance.LoadConfig();

            if (configprintidentifying)
            {
                MessageBox.Show("The information list has been printed!");
                return;
            }

            string selectedValue = cbx_Size.Text.Trim();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The combo box also takes typed text; after trimming, only an exact "A4" reaches
                // a report.
                switch (selectedValue)
                {
                    case "A4":
                        XRIxlarixA4 rp = new XRIxlarixA4(dt, printidentify);
                        rp.ShowPreviewDialog();
                        break;


                }
            }

            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds a table from the grid, with one string column per grid column named after that
        /// column's Name and each cell's value as trimmed text, so the Spec and ID columns from the
        /// import come along.
        /// </summary>
        private DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();

            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }

            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    dr[countsub] = dgv.Rows[count].Cells[countsub].Value.ToString().Trim();
                }
                dt.Rows.Add(dr);
            }


            return dt;
        }

        //更新料号信息
        private void btn_UpMaterialInfo_Click(object sender, EventArgs e)
        {
            UpLocalMaterialInfo();
        }
        /// <summary>
        /// Replaces the local material catalogue with the list a web service returns. The URL and
        /// method name come from appSettings and the password from the application config. The JSON
        /// reply's "Status" decides between loading "Data" as a table and showing "Message", and a
        /// reply without "Status" ends with no message.
        /// </summary>
        private void UpLocalMaterialInfo()
        {
            try
            {
                //获取连接数据库的字符
                if (string.IsNullOrWhiteSpace(SQLiteHelper.connectionString))
                {
                    // A missing connection string is only logged; the method carries on to the web
                    // call and the database work below.
                    Log.WriteLog(new object[] { "打印标签界面，连接数据库字符为空！" });
                }

                Pivots.ConfigurationManager.Instance.LoadConfig();

                string agencyName = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyname").InnerText;
                string agencyPassword = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencypassword").InnerText;
                string agencyTerrito = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyterritory").InnerText;
                string agencySite = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencysite").InnerText;//连接网站
                string agencyPort = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyport").InnerText;//连接网站端口
                string post = string.Empty;
                if (!string.IsNullOrWhiteSpace(agencySite) && !string.IsNullOrWhiteSpace(agencyPort))
                {
                    post = (agencySite + ":" + agencyPort);
                }
                Pivots.ConfigurationManager.Instance.LoadConfig();


                // Both values are read from the application's appSettings section by key.
                string url = System.Configuration.ConfigurationManager.AppSettings["UpLabelBuilderURL"];
                string methodName = System.Configuration.ConfigurationManager.AppSettings["MethodName"];


                string pw = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password", "");
                Dictionary<string, string> postDatas = new Dictionary<string, string>();
                postDatas.Add("name", "");
                postDatas.Add("_password", pw);
                postDatas.Add("code", "");
                postDatas.Add("role", "");



                // Posts the four fields encoded as UTF-8; only "_password" carries a value, and
                // the other three are sent empty.
                string strJson = WebServiceHelper.HttpPostWebService(url, methodName, postDatas, Encoding.GetEncoding("UTF-8"));
                Dictionary<string, string> dictionaryJson = JsonConvert.DeserializeObject<Dictionary<string, string>>(strJson);
                if (dictionaryJson.ContainsKey("Status"))
                {
                    // Status is parsed with Convert.ToBoolean after trimming; text other than true
                    // or false throws and reaches the outer catch, which logs and rethrows.
                    if (Convert.ToBoolean(dictionaryJson["Status"].Trim()))
                    {
                        string result = dictionaryJson["Data"]?.Trim();
                        if (string.IsNullOrWhiteSpace(result))
                        {
                            MessageBox.Show("Update data is empty!");
                        }
                        else
                        {
                            try
                            {
                                // Data is itself a JSON string holding a table; every column named
                                // below must exist in it, or the row indexer throws before any
                                // parameter array is built.
                                DataTable t_dt = JsonConvert.DeserializeObject<DataTable>(result);

                                // All catalogue rows are deleted in the same transaction that
                                // inserts the new ones, so a failed update keeps the catalogue.
                                string strSql = "delete from material";

                                StringBuilder strSql_2 = new StringBuilder();

                                strSql_2.Append("insert into Material(");
                                strSql_2.Append(
                                    "Name,Code,Spec,Customer,MaterialClass,MinInventory,OptimisticLockField");
                                strSql_2.Append(
                                    ",Warehouse,Name2,DefaultPKG,Alias,IsForceBySpec,MLength,MWidth,MHeight,MWeight,IsNeedQA,SNP,SupplierName,SupplierCode,PackageModel,Param");
                                strSql_2.Append(")");
                                strSql_2.Append(" values (");
                                strSql_2.Append(
                                    "@Name,@Code,@Spec,@Customer,@MaterialClass,@MinInventory,@OptimisticLockField");
                                strSql_2.Append(
                                    ",@Warehouse,@Name2,@DefaultPKG,@Alias,@IsForceBySpec,@MLength,@MWidth,@MHeight,@MWeight,@IsNeedQA,@SNP,@SupplierName,@SupplierCode");
                                strSql_2.Append(",@PackageModel,@Param)");
                                string sql = strSql_2.ToString();


                                List<SQLiteParameter[]> listParas = new List<SQLiteParameter[]>();
                                //批量写入新数据
                                for (int i = 0; i < t_dt.Rows.Count; i++)
                                {
                                    // One parameter array per row, every value as trimmed text;
                                    // the catalogue's SupplierCode is filled from the reply's
                                    // SupplierID field.
                                    SQLiteParameter[] para = {
                              SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String,t_dt.Rows[i]["Name"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@Code",DbType.String,t_dt.Rows[i]["Code"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@Spec",DbType.String,t_dt.Rows[i]["Spec"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@Customer",DbType.String,t_dt.Rows[i]["Customer"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@MaterialClass",DbType.String,t_dt.Rows[i]["MaterialClass"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@MinInventory",DbType.String,t_dt.Rows[i]["MinInventory"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@OptimisticLockField",DbType.String,t_dt.Rows[i]["OptimisticLockField"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@Warehouse",DbType.String,t_dt.Rows[i]["Warehouse"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@Name2",DbType.String,t_dt.Rows[i]["Name2"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@DefaultPKG",DbType.String,t_dt.Rows[i]["DefaultPKG"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@Alias",DbType.String,t_dt.Rows[i]["Alias"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@IsForceBySpec",DbType.String,t_dt.Rows[i]["IsForceBySpec"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@MLength",DbType.String,t_dt.Rows[i]["MLength"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@MWidth",DbType.String,t_dt.Rows[i]["MWidth"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@MHeight",DbType.String,t_dt.Rows[i]["MHeight"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@MWeight",DbType.String,t_dt.Rows[i]["MWeight"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@IsNeedQA",DbType.String,t_dt.Rows[i]["IsNeedQA"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@SNP",DbType.String,t_dt.Rows[i]["SNP"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@SupplierName",DbType.String,t_dt.Rows[i]["SupplierName"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@SupplierCode",DbType.String,t_dt.Rows[i]["SupplierID"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@PackageModel",DbType.String,t_dt.Rows[i]["PackageModel"].ToString().Trim()),
                              SQLiteHelper.MakeSQLiteParameter("@Param",DbType.String,t_dt.Rows[i]["Param"].ToString().Trim()),
                              
                              };

                                    listParas.Add(para);
                                }
                                // The insert statement, one parameter array per catalogue row and
                                // the delete statement are passed together in a single call.
                                new SQLiteHelper().ExecuteNonQueryBatch(sql, listParas, strSql);


                                MessageBox.Show("Update data succeed!");
                            }
                            catch (Exception ex)
                            {
                                // Errors from parsing or writing are logged and rethrown here, and
                                // the outer catch logs them once more before rethrowing.
                                Log.WriteLog(new object[] { ex });
                                throw ex;
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                                GC.Collect();
                            }


                        }
                    }
                    else
                    {
                        // A false Status carries its reason in "Message", which is logged and
                        // shown to the user.
                        string result = dictionaryJson["Message"].Trim();
                        Log.WriteLog(new object[] { string.Format("请求异常，{0}", result) });
                        MessageBox.Show(string.Format("Request exception, {0}", result));
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                Log.WriteLog(new object[] { ex });
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                GC.Collect();
            }
        }

        /// <summary>
        /// Releases the designer's components when disposing, then lets Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a two-row TableLayoutPanel holds an 80-pixel button bar above the
        /// read-only, full-row-select grid, and the Load and Click handlers are wired here. The
        /// form's Text "FrmIxlarix" is the name FrmIxlarix_Load looks for among the template files
        /// unless it is changed before the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIxlarix));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_execl = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbx_Size = new System.Windows.Forms.ComboBox();
            this.btn_UpMaterialInfo = new System.Windows.Forms.Button();
            this.btn_execl = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgv_execl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1300, 700);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dgv_execl
            // 
            this.dgv_execl.AllowUserToAddRows = false;
            this.dgv_execl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_execl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_execl.Location = new System.Drawing.Point(4, 84);
            this.dgv_execl.Margin = new System.Windows.Forms.Padding(4);
            this.dgv_execl.Name = "dgv_execl";
            this.dgv_execl.ReadOnly = true;
            this.dgv_execl.RowTemplate.Height = 23;
            this.dgv_execl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_execl.Size = new System.Drawing.Size(1292, 612);
            this.dgv_execl.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbx_Size);
            this.panel1.Controls.Add(this.btn_UpMaterialInfo);
            this.panel1.Controls.Add(this.btn_execl);
            this.panel1.Controls.Add(this.btn_Print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1294, 74);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(161, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 15);
            this.label1.TabIndex = 34;
            this.label1.Text = "Paper Size：";
            // 
            // cbx_Size
            // 
            this.cbx_Size.FormattingEnabled = true;
            this.cbx_Size.Items.AddRange(new object[] {
            "A4"});
            this.cbx_Size.Location = new System.Drawing.Point(269, 24);
            this.cbx_Size.Name = "cbx_Size";
            this.cbx_Size.Size = new System.Drawing.Size(120, 23);
            this.cbx_Size.TabIndex = 33;
            // 
            // btn_UpMaterialInfo
            // 
            this.btn_UpMaterialInfo.Location = new System.Drawing.Point(544, 20);
            this.btn_UpMaterialInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btn_UpMaterialInfo.Name = "btn_UpMaterialInfo";
            this.btn_UpMaterialInfo.Size = new System.Drawing.Size(120, 29);
            this.btn_UpMaterialInfo.TabIndex = 32;
            this.btn_UpMaterialInfo.Text = "Update Data";
            this.btn_UpMaterialInfo.UseVisualStyleBackColor = true;
            this.btn_UpMaterialInfo.Click += new System.EventHandler(this.btn_UpMaterialInfo_Click);
            // 
            // btn_execl
            // 
            this.btn_execl.Location = new System.Drawing.Point(34, 20);
            this.btn_execl.Margin = new System.Windows.Forms.Padding(4);
            this.btn_execl.Name = "btn_execl";
            this.btn_execl.Size = new System.Drawing.Size(120, 29);
            this.btn_execl.TabIndex = 31;
            this.btn_execl.Text = "Import Execl";
            this.btn_execl.UseVisualStyleBackColor = true;
            this.btn_execl.Click += new System.EventHandler(this.btn_execl_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(416, 20);
            this.btn_Print.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(100, 29);
            this.btn_Print.TabIndex = 30;
            this.btn_Print.Text = "Print";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // FrmIxlarix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmIxlarix";
            this.Text = "FrmIxlarix";
            this.Load += new System.EventHandler(this.FrmIxlarix_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_execl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
