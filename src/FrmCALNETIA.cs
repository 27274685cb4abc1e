/*
 * Drives a label-printing form. At load it reads an Excel template from the ExeclTemplate folder
 * into an empty grid, and that template's column set and coloured header cells then define what an
 * imported workbook must contain. Importing a workbook removes blank rows, matches its columns
 * against the template, checks required and date cells, and then, depending on the registered
 * role, expands rows into one row per box with order numbers, package serials and unique codes,
 * looking up spec, alias and names in the local SQLite Material table. Printing hands the grid
 * contents to a report chosen by paper size and role, and it refuses while the printidentifying
 * config node reads true. A separate button replaces the Material table with data fetched from a
 * web service for the registered machine and role.
 */
using Aspose.Cells;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using Pivots;
using Pivots.Commons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 生成二维码
{
    public partial class FrmCALNETIA : Form
    {
        /// <summary>
        /// Column layout of the loaded template, holding header names but no rows. It stays null
        /// when no template workbook or matching sheet was found, and btn_execl_Click then refuses
        /// every import.
        /// </summary>
        DataTable _dgvExecl;
        /// <summary>
        /// Maps a template column index to a required header. A red-filled header cell stores its
        /// plain text. A yellow-filled one stores "Time," plus the text, meaning the cell must also
        /// hold a date. It is filled before _dgvExecl is assigned, so a non-null _dgvExecl means
        /// this map exists too.
        /// </summary>
        private Dictionary<int, string> _RequiredFields;
        //用于管理标签优先级
        string printidentify = string.Empty;
        public FrmCALNETIA()
        {
            InitializeComponent();
        }
        #region 窗体效果
        /// <summary>
        /// Runs once when the form loads. It searches ExeclTemplate and its subfolders for the
        /// template, selects the first paper size, writes false to the printidentifying node so
        /// printing is allowed, and makes sure the configuration file has the entry used by the
        /// material update.
        /// </summary>
        private void FrmCALNETIA_Load(object sender, EventArgs e)
        {
            string templatepath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            templatepath += "ExeclTemplate";
            if (Directory.Exists(templatepath))
            {
                // The search covers every file in every subfolder. When several files reduce to
                // telranex, the order Directory.GetFiles returns decides which match is taken.
                string[] templates = Directory.GetFiles(templatepath, "*.*", SearchOption.AllDirectories);
                foreach (var item in templates)
                {
                    string filename = Path.GetFileNameWithoutExtension(item);
                    // A name whose second character is '$' keeps only the text after that '$'. For
                    // example, "~$telranex" becomes "telranex".
                    filename = filename.IndexOf('$') == 1 ? filename.Split('$')[1].ToString() : filename;
                    // Only the template named telranex is loaded, and the loop stops at the first
                    // match. It is opened from the folder it was found in, under the name without
                    // its prefix (an Excel owner file "~$telranex" stands beside "telranex"); a
                    // prefixed template with no such file beside it is opened itself.
                    if (filename == "telranex")
                    {
                        string filepath = Path.Combine(Path.GetDirectoryName(item), filename + Path.GetExtension(item));
                        filepath = File.Exists(filepath) ? filepath : item;
                        // A match with any other extension is not read, but the loop still stops
                        // there, leaving the grid and _dgvExecl empty.
                        if (Path.GetExtension(item) == ".xlsx" || Path.GetExtension(item) == ".xls")
                        {
                            dgvload_Excle(filepath);
                        }
                        // Runs even when nothing was loaded. The grid then has no columns, so
                        // AutoSizeCol is never reached and its DataTable cast is never evaluated.
                        AutoSizeTable(dgv_execl);
                        break;
                    }
                }
            }

            // Index 0 is "A4", the first of the three sizes added in the designer, so the print
            // button has a size selected from the start.
            cbx_Size.SelectedIndex = 0;
            Pivots.ConfigurationManager.Instance.LoadConfig();
            // The node is written into the document, saved to disk and the file read again. The
            // in-memory configuration and the file then agree that printing is allowed for
            // whatever list is shown next.
            Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
            Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
            Pivots.ConfigurationManager.Instance.LoadConfig();

            //修改configure配置文件
            UpdateConfiguration();
        }
        /// <summary>
        /// Makes sure CONFIGURATION.XML has a manifest/Warehouse node and an add entry keyed DALTETEC.
        /// UpLocalMaterialInfo reads DALTETEC from there as the "name" it sends to the web service.
        /// </summary>
        private void UpdateConfiguration()
        {
            string CONFIG = AppDomain.CurrentDomain.BaseDirectory + @"CONFIGURATION.XML";
            // The Warehouse node is created first because the DALTETEC entry checked next is
            // placed under manifest/Warehouse. Each step runs only when its node is absent, so
            // repeated loads leave an existing value untouched.
            if (!ConfigManager.JudgeNode(CONFIG, "manifest", "Warehouse"))
            {
                ConfigManager.Update(CONFIG, "manifest", "Warehouse", "", "");
            }
            if (!ConfigManager.JudgeNode(CONFIG, "manifest/Warehouse", "//add[@key='DALTETEC']"))
            {
                ConfigManager.UpdateOrCreateAppSetting(ConfigurationFile.XML, "DALTETEC", "", "Warehouse");
            }
        }
        /// <summary>
        /// Loads the template workbook chosen at form load. The sheet must be named after the Role
        /// value. Its header row fills _RequiredFields and becomes the column set of an empty
        /// table, which is stored in _dgvExecl and shown in the grid. Any exception is shown in a
        /// message box and rethrown to the caller, which is the form load.
        /// </summary>
        private void dgvload_Excle(string fileName)
        {
            try
            {
                Workbook workbook = null;
                FileInfo fileInfo = new FileInfo(fileName);
                // The extension is compared in lower case, so .XLSX opens as well. The load format
                // is chosen from the extension alone, and any other extension returns before a
                // sheet is read.
                if (fileInfo.Extension.ToLower().Equals(".xlsx"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Xlsx));
                }
                else if (fileInfo.Extension.ToLower().Equals(".xls"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Excel97To2003));
                }
                if (workbook == null)
                {
                    return;
                }
                Worksheet worksheet = null;
                // The sheet is looked up by name, using the Role value from the TXT configuration,
                // so each role gets its own sheet in the same template. A role with no sheet of
                // that name leaves the template unloaded and every later import is refused.
                string value = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                worksheet = workbook.Worksheets[value];
                if (worksheet == null)
                {
                    return;
                }
                // Header colours are read from row 0 before the export, because the exported table
                // keeps only cell text.
                Get_Add_RequiredFields(worksheet);
                DataTable dtData = new DataTable();
                // The last argument makes the first sheet row the column names, so dtData holds
                // the header names as columns and the remaining rows as strings. MaxRow + 1 and
                // MaxColumn + 1 turn the last used indexes into counts.
                dtData = worksheet.Cells.ExportDataTableAsString(0, 0, worksheet.Cells.MaxRow + 1, worksheet.Cells.MaxColumn + 1, true);
                DataTable dataTable = new DataTable();
                if (dtData == null)
                {
                    return;
                }
                List<int> list = new List<int>();
                // Collects the indexes of rows whose cells are all blank after trimming. A single
                // non-blank cell keeps the row.
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    bool flag = true;
                    for (int k = 0; k < dtData.Columns.Count; k++)
                    {
                        if (string.IsNullOrEmpty(dtData.Rows[i][k].ToString().Trim()))
                        {
                            continue;
                        }
                        flag = false;
                        break;
                    }
                    if (flag)
                    {
                        list.Add(i);
                    }
                }
                // Removes the collected rows from last to first, so removing one row does not
                // shift the indexes still waiting. The j < 0 check ends the loop. For collected
                // rows 2 and 5 it removes 5, then 2, then stops.
                for (int j = list.Count - 1; j < list.Count; j--)
                {
                    if (j < 0)
                    {
                        break;
                    }
                    dtData.Rows.RemoveAt(list[j]);
                }
                // Copies only the header names into a new table of string columns. The template's
                // data rows are not carried over, so the grid shows the expected columns with no
                // rows.
                int num2 = dtData.Columns.Count;
                for (int l = 0; l < num2; l++)
                {
                    // A blank header becomes "column" plus its index. A name already taken gets
                    // "_1" appended until it is unique, so two headers 数量 become 数量 and 数量_1, and
                    // a third one becomes 数量_1_1.
                    string str = "column" + l;
                    string text = dtData.Columns[l].ColumnName.Trim();
                    if (!string.IsNullOrEmpty(text))
                    {
                        str = text;
                    }
                    while (dataTable.Columns.Contains(str))
                    {
                        str += "_1";
                    }
                    dataTable.Columns.Add(new DataColumn(str, typeof(string)));
                }
                _dgvExecl = dataTable;
                dgv_execl.DataSource = dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 表格宽度设置为自动适应
        /// </summary>
        private void AutoSizeTable(DataGridView dgData)
        {
            int count = dgData.Columns.Count;
            for (int colIndex = 0; colIndex < count; colIndex++)
                AutoSizeCol(dgData, colIndex);
        }
        /// <summary>
        /// 列表头宽度随列值宽度自字段调整
        /// </summary>
        private static void AutoSizeCol(DataGridView dgData, int colIndex)
        {
            // The grid must be bound to a DataTable. The row count is taken from that table, while
            // the cell values are read through the grid itself.
            int rows = ((DataTable)dgData.DataSource).Rows.Count;
            // Width is measured in bytes of the system default encoding, starting from the header,
            // so a column is never narrower than its header. Under a code page that stores each
            // Chinese character in two bytes, the header 物料号 counts 6. If no value is longer, the
            // column gets 6 * 13 = 78 pixels.
            int max = Encoding.Default.GetBytes(dgData.Columns[colIndex].HeaderText).Length;
            int len = 0;

            for (int row = 0; row < rows; row++)
            {
                if (dgData[colIndex, row].Value != null)
                {
                    // The indexer takes column first, then row.
                    len = Encoding.Default.GetBytes(dgData[colIndex, row].Value.ToString().Trim()).Length;
                    if (len > max)
                        max = len;
                }
            }
            dgData.Columns[colIndex].Width = (max * 13);
        }
        #endregion

        #region 从数据库获取数据，赋值给Datagridview
        /// <summary>
        /// Imports the workbook the user picks, in this order: read its first sheet, drop blank
        /// rows, require a loaded template and the same column set, check required and date cells,
        /// find the registration for this machine and role, then build the list through the
        /// supplier or the customer path. Exceptions are shown and rethrown, and the cursor is
        /// restored in every case.
        /// </summary>
        private void btn_execl_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //Filter 属性用来设置文件打开的扩展名，Title属性设置打开名称
            openFileDialog.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            //InitialDirectory 设置从指定文件目录打开文件，如果要指定桌面可以设置为“DeskTop”，“新建文本文档 (2).txt”等等
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);//设置当前文件目录为系统桌面，后面同理
            openFileDialog.Multiselect = false;
            //使用对话框指定的名称從磁盘加载工作簿
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                // A failure to read the file has been shown, and null ends the import.
                DataTable data = GetDataFromExcelByCom(openFileDialog.FileName);
                if (data == null)
                {
                    return;
                }
                // Uses the same blank-row removal as dgvload_Excle. Rows are collected first and
                // removed from the highest index down, so the indexes stay valid.
                List<int> list = new List<int>();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    bool flag = true;
                    for (int k = 0; k < data.Columns.Count; k++)
                    {
                        if (string.IsNullOrEmpty(data.Rows[i][k].ToString().Trim()))
                        {
                            continue;
                        }
                        flag = false;
                        break;
                    }
                    if (flag)
                    {
                        list.Add(i);
                    }
                }
                for (int j = list.Count - 1; j < list.Count; j--)
                {
                    if (j < 0)
                    {
                        break;
                    }
                    data.Rows.RemoveAt(list[j]);
                }
                // No template was found when the form loaded.
                if (_dgvExecl == null)
                {
                    MessageBox.Show("导入Excel模板错误，规定Excel模板不存在");
                    return;
                }
                // Header names are compared after trimming on both sides.
                List<string> tempColumns = new List<string>();
                for (int i = 0; i < _dgvExecl.Columns.Count; i++)
                {
                    tempColumns.Add(_dgvExecl.Columns[i].ColumnName.Trim());
                }
                List<string> newColumns = new List<string>();
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    newColumns.Add(data.Columns[i].ColumnName.Trim());
                }
                // The file must contain every template column and no others, in any order. All
                // catches missing columns and the count check catches extra ones. The message
                // lists the file's columns that the template lacks.
                if (!tempColumns.All(newColumns.Contains) || tempColumns.Count != newColumns.Count)
                {
                    List<string> errColumns = newColumns.Except(tempColumns).ToList();
                    string column = "";
                    for (int i = 0; i < errColumns.Count; i++)
                    {
                        if (i == errColumns.Count - 1)
                        {
                            column += errColumns[i].Trim() + "列";
                        }
                        else
                        {
                            column += errColumns[i].Trim() + "列，";
                        }
                    }
                    MessageBox.Show("导入Excel模板错误，规定Excel模板中不存在：" + column);
                    return;
                }
                // GetDGV_Data returns an empty table after showing its reasons when any required
                // cell failed, so the import stops here without a second message.
                DataTable dtNew = GetDGV_Data(data);
                if (dtNew.Rows.Count == 0)
                {
                    return;
                }
                // The registration is found by this machine's code together with the configured
                // role. The name and code in its first row become the supplier name and code used
                // by the supplier path.
                string machineCode = MachineCode.GetMachineCodeString().Trim();
                string value = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                string cmdText = "select * from register where machinecode=@machinecode and role=@role";
                DataTable dataTable = new SQLiteHelper().ExecuteQuery(cmdText,
                    SQLiteHelper.MakeSQLiteParameter("@machinecode", DbType.String, machineCode),
                    SQLiteHelper.MakeSQLiteParameter("@role", DbType.String, value));
                // A machine with no registration for this role cannot import, even with a valid
                // file.
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("注册信息未找到！");
                    return;
                }
                string text = dataTable.Rows[0]["name"].ToString().Trim();
                string text2 = dataTable.Rows[0]["code"].ToString().Trim();
                // The wait cursor is set only after the checks that show messages. The finally
                // block restores it whether the build succeeds, returns early or throws.
                Cursor = Cursors.WaitCursor;
                // The role 供应商 selects the supplier path, which makes order numbers from the
                // registered code. Every other role goes through the customer path, which takes
                // supplier data from the file.
                if (value == "供应商")
                {
                    gysExeclAddData(dtNew, text, text2);
                }
                else
                {
                    khExeclAddData(dtNew);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw ex;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        //使用Aspose.Cells方式,读取Excel数据
        private DataTable GetDataFromExcelByCom(string fileName)
        {
            // Reads the first worksheet of the chosen .xlsx or .xls file as strings, with the
            // first row as column names. Any other extension returns null without a message, and a
            // read failure shows its message and also returns null.
            try
            {
                Workbook workbook = null;
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Extension.ToLower().Equals(".xlsx"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Xlsx));
                }
                else if (fileInfo.Extension.ToLower().Equals(".xls"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Excel97To2003));
                }
                if (workbook == null)
                {
                    return null;
                }
                Worksheet worksheet = null;
                // The template sheet is picked by role name, but imported data is taken from index
                // 0.
                worksheet = workbook.Worksheets[0];
                if (worksheet == null)
                {
                    return null;
                }
                DataTable dtData = new DataTable();
                dtData = worksheet.Cells.ExportDataTableAsString(0, 0, worksheet.Cells.MaxRow + 1, worksheet.Cells.MaxColumn + 1, true);
                if (dtData == null)
                {
                    return null;
                }
                return dtData;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Scans header row 0 and records each column whose fill colour exactly equals red or
        /// yellow, comparing ARGB values, so a shade that differs in any channel does not count.
        /// Red marks a required column; yellow marks a required date column stored with the "Time,"
        /// prefix. A cell has one fill colour, so the two checks never add the same index twice.
        /// </summary>
        private void Get_Add_RequiredFields(Worksheet worksheet)
        {
            int num = worksheet.Cells.MaxColumn + 1;
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            for (int i = 0; i < num; i++)
            {
                Style style = worksheet.Cells[0, i].GetStyle();
                string text = worksheet.Cells[0, i].StringValue.Trim();
                Color foregroundColor = style.ForegroundColor;
                Color red = Color.Red;
                Color yellow = Color.Yellow;
                if (foregroundColor.ToArgb() == red.ToArgb())
                {
                    dictionary.Add(i, text);
                }
                if (foregroundColor.ToArgb() == yellow.ToArgb())
                {
                    dictionary.Add(i, "Time," + text);
                }
            }
            _RequiredFields = dictionary;
        }
        /// <summary>
        /// Checks every imported cell against _RequiredFields and returns a copy of the data with
        /// trimmed values. All problems are gathered into one text, one line per failing cell. When
        /// any exist, the copy is emptied and the text shown, so the caller sees zero rows.
        /// </summary>
        private DataTable GetDGV_Data(DataTable data)
        {
            // Clone copies only the columns, so the rows added below hold the trimmed and possibly
            // rewritten values.
            DataTable dataTable = data.Clone();
            dataTable.Rows.Clear();
            string text = "";
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow DataRow = dataTable.NewRow();
                for (int j = 0; j < data.Columns.Count; j++)
                {
                    string text2 = data.Rows[i][j].ToString().Trim();
                    // A column matches a field when its header text equals the stored value, or
                    // the stored value without its "Time," prefix.
                    foreach (KeyValuePair<int, string> requiredField in _RequiredFields)
                    {
                        if (!(data.Columns[j].ToString() == requiredField.Value || "Time," + data.Columns[j] == requiredField.Value))
                        {
                            continue;
                        }
                        // Values starting with "Time," are date fields. Blank and unparsable
                        // values are reported using the part after the comma, and a parsed value
                        // is rewritten with DateTime.ToString() in the current culture.
                        if (requiredField.Value.StartsWith("Time,"))
                        {
                            DateTime result = default(DateTime);
                            if (text2 == "")
                            {
                                // Column and row are counted from one within the imported data.
                                // Row 1 is the first data row under the header, and blank rows
                                // removed earlier are not counted.
                                text += $"第{j + 1}列，第{i + 1}行{requiredField.Value.Split(',')[1].ToString().Trim()}为空！\r\n";
                                break;
                            }
                            if (!DateTime.TryParse(text2, out result))
                            {
                                text += $"第{j + 1}列，第{i + 1}行{requiredField.Value.Split(',')[1].ToString().Trim()}必须为时间格式！\r\n";
                                break;
                            }
                            text2 = result.ToString();
                        }
                        else if (text2 == "")
                        {
                            text += $"第{j + 1}列，第{i + 1}行{requiredField.Value}为空！\r\n";
                        }
                        break;
                    }
                    // The cell is written whether or not a check failed. Failures take effect only
                    // through the collected message.
                    DataRow[j] = text2;
                }
                dataTable.Rows.Add(DataRow);
            }
            if (text != "")
            {
                // Rows are discarded as a whole when any cell failed, so no partly checked list
                // reaches the grid.
                dataTable.Rows.Clear();
                MessageBox.Show(text);
                return dataTable;
            }
            return dataTable;
        }
        /// <summary>
        /// Builds the box list for a supplier, using the registered name and code. Rows are checked
        /// in order, and the first failure shows a message and stops without changing the grid. On
        /// success the whole import shares one order number, each row is split into boxes of the
        /// registered spec, and each box gets a unique code, the box total and a five-digit serial
        /// before the result replaces the grid contents.
        /// </summary>
        private void gysExeclAddData(DataTable dtNew, string name, string code)
        {
            bool flag = true;
            // Supplier files must not bring these columns because this method adds them itself.
            // DataTable.Columns.Add throws on a duplicate column name.
            if (dtNew.Columns.Contains("包装序号") || dtNew.Columns.Contains("实装") || dtNew.Columns.Contains("订单号") || dtNew.Columns.Contains("总箱数"))
            {
                MessageBox.Show("供应商Excel导入模板存在：包装序号列、实装列、订单号列和总箱数列");
                return;
            }
            dtNew.Columns.Add("订单号");
            dtNew.Columns.Add("规格");
            dtNew.Columns.Add("供应商名称");
            dtNew.Columns.Add("总箱数");
            dtNew.Columns.Add("实装");
            dtNew.Columns.Add("包装序号");
            dtNew.Columns.Add("唯一码");
            dtNew.Columns.Add("供应商物料号");
            dtNew.Columns.Add("出厂包装类型");
            dtNew.Columns.Add("大小标签标志");
            // One order number covers the whole supplier import: the registered code followed by
            // the 16 characters from RandomNum.
            string str = code + RandomNum();
            string text = "";
            for (int i = 0; i < dtNew.Rows.Count; i++)
            {
                dtNew.Rows[i]["订单号"] = str;
                string text2 = dtNew.Rows[i]["总数"].ToString().Trim();
                if (string.IsNullOrEmpty(text2))
                {
                    flag = false;
                    MessageBox.Show($"第{i + 1}行，总数为空！");
                    break;
                }
                // The result is discarded. The call only makes a non-numeric total throw a
                // FormatException, which btn_execl_Click shows and rethrows.
                Convert.ToDouble(text2);
                string text3 = dtNew.Rows[i]["物料号"].ToString().Trim();
                string text4 = dtNew.Rows[i]["供应商编码"].ToString().Trim();
                string text5 = dtNew.Rows[i]["批次号"].ToString().Trim();
                //增加供应商编码为空，则自动获取当前登录的用户
                if (string.IsNullOrEmpty(text4))
                {
                    dtNew.Rows[i]["供应商编码"] = code;
                    text4 = code;
                }
                //增加批次号判断
                if (string.IsNullOrEmpty(text5))
                {
                    flag = false;
                    MessageBox.Show($"批次号不能为空");
                    break;
                }
                //判断是否长度为8，是否能转化成为时间
                else if (text5.Length != 8)
                {
                    flag = false;
                    MessageBox.Show($"批次号格式错误，如：20180101");
                    break;
                }
                else
                {
                    // The length check has already passed, so the pattern only adds that all eight
                    // characters are digits. TryParse of year-month-day then rejects impossible
                    // parts, such as a month of 13 or a day of 32.
                    Regex regex = new Regex(@"^(?<year>\d{4})(?<month>\d{2})(?<day>\d{2})$");
                    Match m = regex.Match(text5);
                    if (m.Success)
                    {
                        string year = m.Groups["year"].ToString();
                        string month = m.Groups["month"].ToString();
                        string day = m.Groups["day"].ToString();
                        if (!DateTime.TryParse(year + "-" + month + "-" + day, out _))
                        {
                            flag = false;
                            MessageBox.Show($"批次号格式错误，如：20180101");
                            break;
                        }
                    }
                    else
                    {
                        flag = false;
                        MessageBox.Show($"批次号格式错误，如：20180101");
                        break;
                    }
                }
                //判断供应商编码
                if (text4 != code)
                {
                    flag = false;
                    MessageBox.Show($"注册的供应商编码为：{code}，Excel导入模板第{i + 1}行存在不同的供应商编码，该供应商编码为：{text4}");
                    break;
                }
                //8.8修改判断如果备案中存在的物料和供应商才能导成功
                if (SelMaterialCodeAndSupplierCode_Exists(text3, text4))
                {
                    // In this path the supplier name comes from the registration. The customer
                    // path reads it from the Material table instead.
                    dtNew.Rows[i]["供应商名称"] = name;
                    string text6 = SelMaterialInfoSpec(text3, text4);
                    //8.13增加供应商物料号映射
                    dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(text3, text4);
                    string text7 = SelMaterialInfoMaterialName(text3, text4);
                    dtNew.Rows[i]["出厂包装类型"] = SelMaterialInfoPackageModel(text3, text4);
                    dtNew.Rows[i]["大小标签标志"] = SelMaterialInfoParam(text3, text4);
                    // A blank material name is filled from the Material table. A different
                    // non-blank name is kept, and its row number is collected for the question
                    // asked after the loop. Numbers are joined with commas, and only a mismatch on
                    // the last row omits the trailing comma, so mismatches on rows 1 and 3 of 5
                    // give "1,3,".
                    if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                    {
                        dtNew.Rows[i]["物料名称"] = text7.Trim();
                    }
                    else if (!string.IsNullOrWhiteSpace(text7) && dtNew.Rows[i]["物料名称"].ToString().Trim() != text7)
                    {
                        if (i != dtNew.Rows.Count - 1)
                        {
                            text = text + (i + 1) + ",";
                        }
                        else
                        {
                            text += i + 1;
                        }
                    }
                    // The spec is the number of pieces per box. It must be positive because it
                    // divides the total below. Spec text that is not numeric throws.
                    if (Convert.ToDouble(text6) > 0.0)
                    {
                        dtNew.Rows[i]["规格"] = text6;
                    }
                    else
                    {
                        flag = false;
                        MessageBox.Show("供应商编码为: " + text4 + "物料号为: " + text3 + "的规格不能为0");
                        break;
                    }
                    // Counts rows anywhere in the table with the same material, supplier code and
                    // batch, and more than one means a duplicate. Row 0 is skipped, but a copy of
                    // it is found when the loop reaches that later row. Single quotes are doubled
                    // for the filter expression syntax.
                    if (i != 0 && dtNew.Select(string.Format("物料号='{0}' and 供应商编码='{1}' and 批次号='{2}'", text3.Replace("'", "''"), text4.Replace("'", "''"), text5.Replace("'", "''"))).Length > 1)
                    {
                        flag = false;
                        MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + text4 + "物料号为:" + text3 + "批次号为:" + text5 + "数据已存在");
                        break;
                    }
                }
                else
                {
                    flag = false;
                    MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + text4 + "物料号为:" + text3 + "数据不存在，请重新填写数据或更新数据");
                    break;
                }
            }
            DataTable dataTable;
            if (flag)
            {
                // The question is asked once for all collected rows. Yes rewrites every row whose
                // name differs, not only the listed ones. Every row passed the Material existence
                // check, so the name lookup has a row to read.
                if (!string.IsNullOrWhiteSpace(text) && MessageBox.Show($"第{text}行,物料名称与备案的物料名称不一致，是否替换", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int j = 0; j < dtNew.Rows.Count; j++)
                    {
                        string text8 = dtNew.Rows[j]["物料号"].ToString().Trim();
                        string text9 = dtNew.Rows[j]["供应商编码"].ToString().Trim();
                        string text10 = dtNew.Rows[j]["物料名称"].ToString().Trim();
                        string text11 = SelMaterialInfoMaterialName(text8, text9);
                        if (text10 != text11)
                        {
                            dtNew.Rows[j]["物料名称"] = text11;
                        }
                    }
                }
                dataTable = dtNew.Clone();
                dataTable.Rows.Clear();
                // Splits each row into boxes of spec pieces. A total of 250 with spec 100 is not a
                // multiple, so ceil(2.5) = 3 boxes are added with 实装 100, 100 and 50. A total of
                // 200 gives 2 boxes of 100. 实装 is written on the source row before each ItemArray
                // copy, so each copy keeps the value set just before it.
                for (int k = 0; k < dtNew.Rows.Count; k++)
                {
                    double num = Convert.ToDouble(dtNew.Rows[k]["规格"].ToString().Trim());
                    double num2 = Convert.ToDouble(dtNew.Rows[k]["总数"].ToString().Trim());
                    if (num2 % num == 0.0)
                    {
                        int num3 = Convert.ToInt32(num2 / num);
                        for (double num4 = 0.0; num4 < num3; num4 += 1.0)
                        {
                            dtNew.Rows[k]["实装"] = num;
                            dataTable.Rows.Add(dtNew.Rows[k].ItemArray);
                        }
                    }
                    else
                    {
                        double num5 = num2 % num;
                        int num6 = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Convert.ToDouble(num2) / Convert.ToDouble(num))));
                        for (int l = 0; l < num6; l++)
                        {
                            if (l == num6 - 1)
                            {
                                dtNew.Rows[k]["实装"] = num5;
                                dataTable.Rows.Add(dtNew.Rows[k].ItemArray);
                            }
                            else
                            {
                                dtNew.Rows[k]["实装"] = num;
                                dataTable.Rows.Add(dtNew.Rows[k].ItemArray);
                            }
                        }
                    }
                }
                // Numbers the boxes across the whole import. Each box gets the supplier code plus
                // a Snowflake id as its unique code, the overall box count as 总箱数, and serial m +
                // 1 left-padded with zeros to five digits, so box 1 is 00001 and box 12 is 00012.
                for (int m = 0; m < dataTable.Rows.Count; m++)
                {
                    string text12 = Pivots.Commons.Snowflake.Instance().GetId().ToString().Trim();
                    dataTable.Rows[m]["唯一码"] = dataTable.Rows[m]["供应商编码"].ToString().Trim() + text12;
                    dataTable.Rows[m]["总箱数"] = dataTable.Rows.Count;
                    string text13 = "";
                    if (dataTable.Rows.Count.ToString().Length <= 5)
                    {
                        int num7 = 5 - (m + 1).ToString().Length;
                        for (int n = 0; n < num7; n++)
                        {
                            text13 += "0";
                        }
                        text13 += (m + 1);
                    }
                    else
                    {
                        // With more than 99999 boxes, the serial gets one zero for each digit of
                        // the box count, placed before m + 1, with no padding to a fixed width.
                        for (int num8 = 0; num8 < dataTable.Rows.Count.ToString().Length; num8++)
                        {
                            text13 += "0";
                        }
                        text13 += (m + 1);
                    }
                    dataTable.Rows[m]["包装序号"] = text13;
                }
                // The expanded table replaces the template-bound table in the grid. _dgvExecl
                // keeps the template columns for later imports.
                dgv_execl.DataSource = dataTable;
                dgv_execl.ClearSelection();
                Pivots.ConfigurationManager.Instance.LoadConfig();
                // Clears the printidentifying flag for the new list with the same save-and-reload
                // as at form load, because btn_Print_Click refuses while the flag reads true.
                Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
                Pivots.ConfigurationManager.Instance.LoadConfig();
            }
        }
        /// <summary>
        /// Builds the list for non-supplier roles from a file that carries 包装序号, 实装, 订单号 and 总箱数.
        /// The filled columns of each row choose one of three modes, kept in printidentify, and all
        /// rows must share one mode. The first failing row shows a message and stops. On success,
        /// names may be replaced after asking, and the list is then built according to the mode and
        /// shown.
        /// </summary>
        private void khExeclAddData(DataTable dtNew)
        {
            bool flag = true;
            //初始化，用于判断当前打印模板类型
            printidentify = "";
            dtNew.Columns.Add("规格");
            dtNew.Columns.Add("唯一码");
            dtNew.Columns.Add("供应商物料号");
            dtNew.Columns.Add("出厂包装类型");
            dtNew.Columns.Add("大小标签标志");
            // Unlike the supplier path, the four order columns are not added here; they must come
            // from the file.
            if (dtNew.Columns.Contains("包装序号") && dtNew.Columns.Contains("实装") && dtNew.Columns.Contains("订单号") && dtNew.Columns.Contains("总箱数"))
            {
                string text = "";
                string text2 = "";
                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    string text3 = dtNew.Rows[i]["包装序号"].ToString().Trim();
                    string text4 = dtNew.Rows[i]["实装"].ToString().Trim();
                    string text5 = dtNew.Rows[i]["订单号"].ToString().Trim();
                    string text6 = dtNew.Rows[i]["总箱数"].ToString().Trim();
                    string text7 = dtNew.Rows[i]["总数"].ToString().Trim();
                    string text8 = dtNew.Rows[i]["物料号"].ToString().Trim();
                    string text9 = dtNew.Rows[i]["供应商名称"].ToString().Trim();
                    string text10 = dtNew.Rows[i]["供应商编码"].ToString().Trim();
                    string text11 = dtNew.Rows[i]["批次号"].ToString().Trim();
                    //增加供应商编码为空判断
                    if (string.IsNullOrEmpty(text10))
                    {
                        flag = false;
                        MessageBox.Show("第" + (i + 1) + "行，供应商编码不能为空");
                        break;
                    }
                    //增加批次号判断
                    if (string.IsNullOrEmpty(text11))
                    {
                        flag = false;
                        MessageBox.Show($"批次号不能为空");
                        break;
                    }
                    //判断是否长度为8，是否能转化成为时间
                    else if (text11.Length != 8)
                    {
                        flag = false;
                        MessageBox.Show($"批次号格式错误，如：20180101");
                        break;
                    }
                    else
                    {
                        Regex regex = new Regex(@"^(?<year>\d{4})(?<month>\d{2})(?<day>\d{2})$");
                        Match m = regex.Match(text11);
                        if (m.Success)
                        {
                            string year = m.Groups["year"].ToString();
                            string month = m.Groups["month"].ToString();
                            string day = m.Groups["day"].ToString();
                            if (!DateTime.TryParse(year + "-" + month + "-" + day, out _))
                            {
                                flag = false;
                                MessageBox.Show($"批次号格式错误，如：20180101");
                                break;
                            }
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show($"批次号格式错误，如：20180101");
                            break;
                        }
                    }
                    //不需要订单号
                    if (string.IsNullOrWhiteSpace(text3) && string.IsNullOrWhiteSpace(text4) && string.IsNullOrWhiteSpace(text5) && string.IsNullOrWhiteSpace(text6))
                    {
                        // When all four order columns are blank, the plain label mode 打印标签 is
                        // selected, and boxes, order numbers and serials are generated from 总数.
                        // The first row fixes the mode, and a later row that implies a different
                        // mode stops the import.
                        if (!string.IsNullOrWhiteSpace(printidentify) && printidentify != "打印标签")
                        {
                            flag = false;
                            MessageBox.Show("当前导入Excel模板是打印标签模板，不能与其他打印模板同时存在！");
                            break;
                        }
                        printidentify = "打印标签";
                        if (string.IsNullOrEmpty(text7))
                        {
                            flag = false;
                            MessageBox.Show($"第{i + 1}行，总数为空！");
                            break;
                        }
                        // As in the supplier path, this call is made only so that a non-numeric
                        // total throws.
                        Convert.ToDouble(text7);
                        if (SelMaterialCodeAndSupplierCode_Exists(text8, text10))
                        {
                            string text12 = SelMaterialInfoSpec(text8, text10);
                            //8.13增加供应商物料号映射
                            dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(text8, text10);
                            dtNew.Rows[i]["出厂包装类型"] = SelMaterialInfoPackageModel(text8, text10);
                            dtNew.Rows[i]["大小标签标志"] = SelMaterialInfoParam(text8, text10);
                            // Here the supplier name comes from the Material table. A blank name
                            // in the file is filled, and a different name is recorded in text2 for
                            // the question after the loop, joined with commas the same way as the
                            // material names.
                            string text13 = SelMaterialInfoSupplierName(text8, text10);
                            if (string.IsNullOrWhiteSpace(text9))
                            {
                                dtNew.Rows[i]["供应商名称"] = text13;
                            }
                            else if (!string.IsNullOrWhiteSpace(text13) && dtNew.Rows[i]["供应商名称"].ToString().Trim() != text13)
                            {
                                if (i != dtNew.Rows.Count - 1)
                                {
                                    text2 = text2 + (i + 1) + ",";
                                }
                                else
                                {
                                    text2 += i + 1;
                                }
                            }
                            string text14 = SelMaterialInfoMaterialName(text8, text10);
                            if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                            {
                                dtNew.Rows[i]["物料名称"] = text14.Trim();
                            }
                            else if (!string.IsNullOrWhiteSpace(text14) && dtNew.Rows[i]["物料名称"].ToString().Trim() != text14)
                            {
                                if (i != dtNew.Rows.Count - 1)
                                {
                                    text = text + (i + 1) + ",";
                                }
                                else
                                {
                                    text += i + 1;
                                }
                            }
                            if (Convert.ToDouble(text12) > 0.0)
                            {
                                dtNew.Rows[i]["规格"] = text12;
                            }
                            else
                            {
                                flag = false;
                                MessageBox.Show("供应商编码为: " + text10 + "物料号为: " + text8 + "的规格不能为0");
                                break;
                            }
                            //判断批次号是否重复
                            if (i != 0 && dtNew.Select(string.Format("物料号='{0}' and 供应商编码='{1}' and 批次号='{2}'", text8.Replace("'", "''"), text10.Replace("'", "''"), text11.Replace("'", "''"))).Length > 1)
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + text10 + "物料号为:" + text8 + "批次号为:" + text11 + "数据已存在");
                                break;
                            }
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + text10 + "物料号为:" + text8 + "数据不存在，请重新填写数据或更新数据");
                            break;
                        }
                    }
                    else if (string.IsNullOrWhiteSpace(text3) && string.IsNullOrWhiteSpace(text4) && string.IsNullOrWhiteSpace(text6))
                    {
                        // Reached when 订单号 is filled and the other three are blank. This is mode
                        // 有订单号打印标签: the file's order number is kept, and boxes are still split
                        // from 总数.
                        if (!string.IsNullOrWhiteSpace(printidentify) && printidentify != "有订单号打印标签")
                        {
                            flag = false;
                            MessageBox.Show("当前导入Excel模板是有订单号打印标签模板，不能与其他打印模板同时存在！");
                            break;
                        }
                        printidentify = "有订单号打印标签";
                        if (string.IsNullOrEmpty(text7))
                        {
                            flag = false;
                            MessageBox.Show($"第{i + 1}行，总数为空！");
                            break;
                        }
                        Convert.ToDouble(text7);
                        if (SelMaterialCodeAndSupplierCode_Exists(text8, text10))
                        {
                            string text15 = SelMaterialInfoSpec(text8, text10);
                            //8.13增加供应商物料号映射
                            dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(text8, text10);
                            dtNew.Rows[i]["出厂包装类型"] = SelMaterialInfoPackageModel(text8, text10);
                            dtNew.Rows[i]["大小标签标志"] = SelMaterialInfoParam(text8, text10);
                            string text16 = SelMaterialInfoSupplierName(text8, text10);
                            if (string.IsNullOrWhiteSpace(text9))
                            {
                                dtNew.Rows[i]["供应商名称"] = text16;
                            }
                            else if (!string.IsNullOrWhiteSpace(text16) && dtNew.Rows[i]["供应商名称"].ToString().Trim() != text16)
                            {
                                if (i != dtNew.Rows.Count - 1)
                                {
                                    text2 = text2 + (i + 1) + ",";
                                }
                                else
                                {
                                    text2 += i + 1;
                                }
                            }
                            string text17 = SelMaterialInfoMaterialName(text8, text10);
                            if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                            {
                                dtNew.Rows[i]["物料名称"] = text17.Trim();
                            }
                            else if (!string.IsNullOrWhiteSpace(text17) && dtNew.Rows[i]["物料名称"].ToString().Trim() != text17)
                            {
                                if (i != dtNew.Rows.Count - 1)
                                {
                                    text = text + (i + 1) + ",";
                                }
                                else
                                {
                                    text += i + 1;
                                }
                            }
                            if (Convert.ToDouble(text15) > 0.0)
                            {
                                dtNew.Rows[i]["规格"] = text15;
                            }
                            else
                            {
                                flag = false;
                                MessageBox.Show("供应商编码为: " + text10 + "物料号为: " + text8 + "的规格不能为0");
                                break;
                            }
                            //判断批次号是否重复
                            if (i != 0 && dtNew.Select(string.Format("物料号='{0}' and 供应商编码='{1}' and 批次号='{2}'", text8.Replace("'", "''"), text10.Replace("'", "''"), text11.Replace("'", "''"))).Length > 1)
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + text10 + "物料号为:" + text8 + "批次号为:" + text11 + "数据已存在");
                                break;
                            }
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + text10 + "物料号为:" + text8 + "数据不存在，请重新填写数据或更新数据");
                            break;
                        }
                    }
                    else
                    {
                        // Any other combination, such as filled 包装序号 and 实装, selects the reprint
                        // mode 客户补标签打印. All four columns must then be filled and 总数 must be blank,
                        // because rows are not split. A row with only some of the columns filled
                        // fails on the first blank one.
                        if (!string.IsNullOrWhiteSpace(printidentify) && printidentify != "客户补标签打印")
                        {
                            flag = false;
                            MessageBox.Show("当前导入Excel模板是补标签打印模板，不能与其他标签标签模板同时存在！");
                            break;
                        }
                        printidentify = "客户补标签打印";
                        if (string.IsNullOrEmpty(text3))
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，包装序号不能为空");
                            break;
                        }
                        if (string.IsNullOrEmpty(text4))
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，实装不能为空");
                            break;
                        }
                        if (string.IsNullOrEmpty(text5))
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，订单号不能为空");
                            break;
                        }
                        if (string.IsNullOrEmpty(text6))
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，总箱数不能为空");
                            break;
                        }
                        if (!string.IsNullOrEmpty(text7))
                        {
                            flag = false;
                            MessageBox.Show($"第{i + 1}行，总数必须为空！");
                            break;
                        }
                        // Unlike the other two modes, this one makes no duplicate batch check.
                        if (SelMaterialCodeAndSupplierCode_Exists(text8, text10))
                        {
                            string text18 = SelMaterialInfoSpec(text8, text10);
                            //8.13增加供应商物料号映射
                            dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(text8, text10);
                            dtNew.Rows[i]["出厂包装类型"] = SelMaterialInfoPackageModel(text8, text10);
                            dtNew.Rows[i]["大小标签标志"] = SelMaterialInfoParam(text8, text10);
                            string text19 = SelMaterialInfoSupplierName(text8, text10);
                            if (string.IsNullOrWhiteSpace(text9))
                            {
                                dtNew.Rows[i]["供应商名称"] = text19;
                            }
                            else if (!string.IsNullOrWhiteSpace(text19) && dtNew.Rows[i]["供应商名称"].ToString().Trim() != text19)
                            {
                                if (i != dtNew.Rows.Count - 1)
                                {
                                    text2 = text2 + (i + 1) + ",";
                                }
                                else
                                {
                                    text2 += i + 1;
                                }
                            }
                            string text20 = SelMaterialInfoMaterialName(text8, text10);
                            if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                            {
                                dtNew.Rows[i]["物料名称"] = text20.Trim();
                            }
                            else if (!string.IsNullOrWhiteSpace(text20) && dtNew.Rows[i]["物料名称"].ToString().Trim() != text20)
                            {
                                if (i != dtNew.Rows.Count - 1)
                                {
                                    text = text + (i + 1) + ",";
                                }
                                else
                                {
                                    text += i + 1;
                                }
                            }
                            if (Convert.ToDouble(text18) > 0.0)
                            {
                                dtNew.Rows[i]["规格"] = text18;
                                // Writes the trimmed box count read from the file back into the
                                // row.
                                dtNew.Rows[i]["总箱数"] = text6;
                            }
                            else
                            {
                                flag = false;
                                MessageBox.Show("供应商编码为: " + text10 + "物料号为: " + text8 + "的规格不能为0");
                                break;
                            }
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + text10 + "物料号为:" + text8 + "数据不存在，请重新填写数据或更新数据");
                            break;
                        }
                    }
                }
                // A failed row ends the method here with the grid unchanged. printidentify keeps
                // the mode of the rows checked so far.
                if (!flag)
                {
                    return;
                }
                // Supplier names are asked about before material names. Each Yes rewrites every
                // row whose value differs from the Material table, not only the listed rows.
                if (!string.IsNullOrWhiteSpace(text2) && MessageBox.Show($"第{text2}行,供应商名称与备案的供应商名称不一致，是否替换", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int j = 0; j < dtNew.Rows.Count; j++)
                    {
                        string text21 = dtNew.Rows[j]["物料号"].ToString().Trim();
                        string text22 = dtNew.Rows[j]["供应商编码"].ToString().Trim();
                        string text23 = dtNew.Rows[j]["供应商名称"].ToString().Trim();
                        string text24 = SelMaterialInfoSupplierName(text21, text22);
                        if (text23 != text24)
                        {
                            dtNew.Rows[j]["供应商名称"] = text24;
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(text) && MessageBox.Show($"第{text}行,物料名称与备案的物料名称不一致，是否替换", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int k = 0; k < dtNew.Rows.Count; k++)
                    {
                        string text25 = dtNew.Rows[k]["物料号"].ToString().Trim();
                        string text26 = dtNew.Rows[k]["供应商编码"].ToString().Trim();
                        string text27 = dtNew.Rows[k]["物料名称"].ToString().Trim();
                        string text28 = SelMaterialInfoMaterialName(text25, text26);
                        if (text27 != text28)
                        {
                            dtNew.Rows[k]["物料名称"] = text28;
                        }
                    }
                }
                // Plain label mode. Rows are split into boxes as in the supplier path, then each
                // supplier code gets its own order number, and serials restart for each supplier.
                if (printidentify == "打印标签")
                {
                    DataTable dataTable = dtNew.Clone();
                    dataTable.Rows.Clear();
                    // Box splitting matches the supplier path, so a total of 250 with spec 100
                    // becomes boxes holding 100, 100 and 50.
                    for (int l = 0; l < dtNew.Rows.Count; l++)
                    {
                        double num = Convert.ToDouble(dtNew.Rows[l]["规格"].ToString().Trim());
                        double num2 = Convert.ToDouble(dtNew.Rows[l]["总数"].ToString().Trim());
                        if (num2 % num == 0.0)
                        {
                            int num3 = Convert.ToInt32(num2 / num);
                            for (double num4 = 0.0; num4 < num3; num4 += 1.0)
                            {
                                dtNew.Rows[l]["实装"] = num;
                                dataTable.Rows.Add(dtNew.Rows[l].ItemArray);
                            }
                        }
                        else
                        {
                            double num5 = num2 % num;
                            int num6 = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Convert.ToDouble(num2) / Convert.ToDouble(num))));
                            for (int num7 = 0; num7 < num6; num7++)
                            {
                                if (num7 == num6 - 1)
                                {
                                    dtNew.Rows[l]["实装"] = num5;
                                    dataTable.Rows.Add(dtNew.Rows[l].ItemArray);
                                }
                                else
                                {
                                    dtNew.Rows[l]["实装"] = num;
                                    dataTable.Rows.Add(dtNew.Rows[l].ItemArray);
                                }
                            }
                        }
                    }
                    DataTable dataTable2 = dataTable.Clone();
                    dataTable2.Rows.Clear();
                    // Grouping yields each distinct supplier code once. Select returns rows of
                    // dataTable itself, so the order number, unique code and serial written to
                    // them change dataTable, and ItemArray then copies them into dataTable2. With
                    // two suppliers of 3 and 2 boxes, serials run 00001 to 00003 and 00001 to
                    // 00002, each group with its own code plus RandomNum as order number.
                    foreach (IGrouping<string, DataRow> item in from dr in dataTable.Rows.Cast<DataRow>()
                                                                group dr by dr["供应商编码"].ToString())
                    {
                        DataRow[] array = dataTable.Select(string.Format("供应商编码='{0}'", item.Key.Replace("'", "''")));
                        string value = item.Key + RandomNum();
                        for (int m = 0; m < array.Length; m++)
                        {
                            array[m]["订单号"] = value;
                            string text29 = Pivots.Commons.Snowflake.Instance().GetId().ToString().Trim();
                            array[m]["唯一码"] = array[m]["供应商编码"].ToString().Trim() + text29;
                            string text30 = "";
                            // For m of up to five digits, serial m + 1 is left-padded with zeros
                            // to five characters: m = 0 gives 00001 and m = 11 gives 00012.
                            if (m.ToString().Length <= 5)
                            {
                                int num8 = 5 - (m + 1).ToString().Length;
                                for (int n = 0; n < num8; n++)
                                {
                                    text30 += "0";
                                }
                                text30 += (m + 1);
                            }
                            else
                            {
                                for (int num9 = 0; num9 < m.ToString().Length; num9++)
                                {
                                    text30 += "0";
                                }
                                text30 += (m + 1);
                            }
                            array[m]["包装序号"] = text30;
                            // 总箱数 is the box count of this supplier alone, while the supplier path
                            // uses the total across the whole import.
                            array[m]["总箱数"] = array.Length;
                            dataTable2.Rows.Add(array[m].ItemArray);
                        }
                    }
                    // Sorts by two computed columns that hold the lengths of 订单号 and 包装序号, then
                    // drops them. The order follows text length, not the text itself. A shorter
                    // supplier code gives a shorter order number and sorts first, and rows with
                    // equal lengths are not ordered further by these keys.
                    DataTable dataTable3 = dataTable2.Copy();
                    dataTable3.Columns.Add("ASN", typeof(long), "len(订单号)");
                    dataTable3.Columns.Add("bzxh", typeof(long), "len(包装序号)");
                    DataView dataView = dataTable3.DefaultView;
                    dataView.Sort = "ASN ASC,bzxh ASC";
                    dataTable3 = dataView.ToTable();
                    dataTable3.Columns.Remove("ASN");
                    dataTable3.Columns.Remove("bzxh");
                    dgv_execl.DataSource = dataTable3;
                    dgv_execl.ClearSelection();
                    Pivots.ConfigurationManager.Instance.LoadConfig();
                    Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                    Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
                    Pivots.ConfigurationManager.Instance.LoadConfig();
                }
                else if (printidentify == "有订单号打印标签")
                {
                    // Order-number mode. Boxes are split the same way, but the file's 订单号 is kept,
                    // so order numbers must pair one to one with supplier codes.
                    DataTable dataTable4 = dtNew.Clone();
                    dataTable4.Rows.Clear();
                    for (int num10 = 0; num10 < dtNew.Rows.Count; num10++)
                    {
                        double num11 = Convert.ToDouble(dtNew.Rows[num10]["规格"].ToString().Trim());
                        double num12 = Convert.ToDouble(dtNew.Rows[num10]["总数"].ToString().Trim());
                        if (num12 % num11 == 0.0)
                        {
                            int num13 = Convert.ToInt32(num12 / num11);
                            for (double num14 = 0.0; num14 < num13; num14 += 1.0)
                            {
                                dtNew.Rows[num10]["实装"] = num11;
                                dataTable4.Rows.Add(dtNew.Rows[num10].ItemArray);
                            }
                        }
                        else
                        {
                            double num15 = num12 % num11;
                            int num16 = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(Convert.ToDouble(num12) / Convert.ToDouble(num11))));
                            for (int num17 = 0; num17 < num16; num17++)
                            {
                                if (num17 == num16 - 1)
                                {
                                    dtNew.Rows[num10]["实装"] = num15;
                                    dataTable4.Rows.Add(dtNew.Rows[num10].ItemArray);
                                }
                                else
                                {
                                    dtNew.Rows[num10]["实装"] = num11;
                                    dataTable4.Rows.Add(dtNew.Rows[num10].ItemArray);
                                }
                            }
                        }
                    }
                    DataTable dataTable5 = dataTable4.Clone();
                    dataTable5.Rows.Clear();
                    foreach (IGrouping<string, DataRow> item2 in from dr in dataTable4.Rows.Cast<DataRow>()
                                                                 group dr by dr["供应商编码"].ToString())
                    {
                        DataRow[] array2 = dataTable4.Select(string.Format("供应商编码='{0}'", item2.Key.Replace("'", "''")));
                        // Each supplier code must carry exactly one order number, and that order
                        // number must not appear with any other supplier code anywhere in the
                        // table. The inner break only leaves the row loop, so flag is checked
                        // again to leave the supplier loop.
                        List<IGrouping<string, DataRow>> list = array2.GroupBy((DataRow dr) => dr["订单号"].ToString()).ToList();
                        if (list.Count > 1)
                        {
                            flag = false;
                            MessageBox.Show($"供应商编码为：{item2.Key}所属的订单号必须是一个");
                            break;
                        }
                        // list[0] exists because Select returned at least the group's own rows, so
                        // the group has at least one order number.
                        DataRow[] array3 = dataTable4.Select(string.Format("订单号='{0}'", list[0].Key.ToString().Replace("'", "''")));
                        foreach (DataRow dataRow in array3)
                        {
                            if (dataRow["供应商编码"].ToString() != item2.Key)
                            {
                                flag = false;
                                MessageBox.Show($"订单号为：{list[0].Key.ToString()}所属供应商编码必须是一个");
                                break;
                            }
                        }
                        if (!flag)
                        {
                            break;
                        }
                        // Serials and 总箱数 are counted per supplier, as in plain label mode, while
                        // 订单号 stays as read from the file.
                        for (int num18 = 0; num18 < array2.Length; num18++)
                        {
                            string text31 = Pivots.Commons.Snowflake.Instance().GetId().ToString().Trim();
                            array2[num18]["唯一码"] = array2[num18]["供应商编码"].ToString().Trim() + text31;
                            string text32 = "";
                            if (num18.ToString().Length <= 5)
                            {
                                int num19 = 5 - (num18 + 1).ToString().Length;
                                for (int num20 = 0; num20 < num19; num20++)
                                {
                                    text32 += "0";
                                }
                                text32 += (num18 + 1);
                            }
                            else
                            {
                                for (int num21 = 0; num21 < num18.ToString().Length; num21++)
                                {
                                    text32 += "0";
                                }
                                text32 += (num18 + 1);
                            }
                            array2[num18]["包装序号"] = text32;
                            array2[num18]["总箱数"] = array2.Length;
                            dataTable5.Rows.Add(array2[num18].ItemArray);
                        }
                    }
                    // When a pairing check failed, the grid keeps its previous contents and the
                    // printidentifying node is not touched.
                    if (flag)
                    {
                        DataTable dataTable6 = dataTable5.Copy();
                        dataTable6.Columns.Add("ASN", typeof(long), "len(订单号)");
                        dataTable6.Columns.Add("bzxh", typeof(long), "len(包装序号)");
                        DataView dataView2 = dataTable6.DefaultView;
                        dataView2.Sort = "ASN ASC,bzxh ASC";
                        dataTable6 = dataView2.ToTable();
                        dataTable6.Columns.Remove("ASN");
                        dataTable6.Columns.Remove("bzxh");
                        dgv_execl.DataSource = dataTable6;
                        dgv_execl.ClearSelection();
                        Pivots.ConfigurationManager.Instance.LoadConfig();
                        Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                        Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
                        Pivots.ConfigurationManager.Instance.LoadConfig();
                    }
                }
                else
                {
                    // Reprint mode keeps one row per file row. Only the unique code is generated.
                    // A serial of up to five characters is left-padded with zeros, so 12 becomes
                    // 00012, and a longer serial is kept as it is.
                    for (int num22 = 0; num22 < dtNew.Rows.Count; num22++)
                    {
                        string text33 = Pivots.Commons.Snowflake.Instance().GetId().ToString().Trim();
                        dtNew.Rows[num22]["唯一码"] = dtNew.Rows[num22]["供应商编码"].ToString().Trim() + text33;
                        if (dtNew.Rows[num22]["包装序号"].ToString().Length <= 5)
                        {
                            string text34 = "";
                            int num23 = 5 - dtNew.Rows[num22]["包装序号"].ToString().Length;
                            for (int num24 = 0; num24 < num23; num24++)
                            {
                                text34 += "0";
                            }
                            text34 += dtNew.Rows[num22]["包装序号"].ToString();
                            dtNew.Rows[num22]["包装序号"] = text34;
                        }
                    }
                    // Here the grid is bound to dtNew itself, in file order, without the length
                    // sort used by the other two modes.
                    dgv_execl.DataSource = dtNew;
                    dgv_execl.ClearSelection();
                    Pivots.ConfigurationManager.Instance.LoadConfig();
                    Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                    Pivots.ConfigurationManager.Instance.ConfigDocument.Save(Pivots.ConfigurationManager.ConfigurationFilePath);
                    Pivots.ConfigurationManager.Instance.LoadConfig();
                }
            }
            else
            {
                MessageBox.Show("客户Excel导入模板不存在：包装序号列、实装列、订单号列和总箱数列");
            }
        }
        /// <summary>
        /// Counts Material rows whose Name column equals the material number and whose SupplierCode
        /// equals the code. Callers use the other lookups below only after this returns true.
        /// SelMaterialInfoMaterialName in particular reads row 0 without checking that a row
        /// exists.
        /// </summary>
        private bool SelMaterialCodeAndSupplierCode_Exists(string MaterialCode, string SupplierCode)
        {
            string strSql = "select count(*) from Material where Name=@Name and SupplierCode=@SupplierCode";
            DataTable dataTable = new SQLiteHelper().ExecuteQuery(strSql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (Convert.ToInt32(dataTable.Rows[0][0].ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        //获取备案里的规格,供应商编码,物料号都能唯一确定一个物料型号
        private string SelMaterialInfoSpec(string MaterialCode, string SupplierCode)
        {
            string strSql = "select spec from Material where Name=@Name and SupplierCode=@SupplierCode";
            DataTable dataTable = new SQLiteHelper().ExecuteQuery(strSql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0][0].ToString();
            }
            return "";
        }
        private string SelMaterialInfoAlias(string MaterialCode, string SupplierCode)
        {
            // Returns the alias that fills 供应商物料号, or an empty string when no row matches.
            string strSql = "select alias from Material where Name=@Name and SupplierCode=@SupplierCode";
            DataTable dataTable = new SQLiteHelper().ExecuteQuery(strSql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0][0].ToString();
            }
            return "";
        }
        private string SelMaterialInfoSupplierName(string MaterialCode, string SupplierCode)
        {
            // Returns the registered supplier name, which the customer path compares with 供应商名称
            // and may write over it.
            string strSql = "select suppliername from Material where Name=@Name and SupplierCode=@SupplierCode";
            DataTable dataTable = new SQLiteHelper().ExecuteQuery(strSql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0][0].ToString();
            }
            return "";
        }
        //获取备案里物料名称
        private string SelMaterialInfoMaterialName(string MaterialCode, string SupplierCode)
        {
            // The material name is read from the Code column, which UpLocalMaterialInfo fills from
            // the service's Code field, while Name holds the material number. No empty check is
            // made, so a missing row throws. Every caller has first confirmed the row through
            // SelMaterialCodeAndSupplierCode_Exists.
            string strSql = "select code from Material where Name=@Name and SupplierCode=@SupplierCode";
            return new SQLiteHelper().ExecuteQuery(strSql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode)).Rows[0][0].ToString();
        }
        //获取备案里的出厂包装类型
        private string SelMaterialInfoPackageModel(string MaterialCode, string SupplierCode)
        {
            // Returns PackageModel for 出厂包装类型, or an empty string when no row matches.
            string strSql = "select PackageModel from Material where Name=@Name and SupplierCode=@SupplierCode";
            DataTable dataTable = new SQLiteHelper().ExecuteQuery(strSql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0][0].ToString();
            }
            return "";
        }
        //获取备案里的大小标签标志
        private string SelMaterialInfoParam(string MaterialCode, string SupplierCode)
        {
            // Returns Param for 大小标签标志, or an empty string when no row matches.
            string strSql = "select param from Material where Name=@Name and SupplierCode=@SupplierCode";
            DataTable dataTable = new SQLiteHelper().ExecuteQuery(strSql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0][0].ToString();
            }
            return "";
        }
        #endregion
        #region 打印
        /// <summary>
        /// 打印事件
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Prints what the grid shows, rebuilt from the cell values. An empty grid is refused,
            // including the template-bound table that has no rows.
            DataTable dt = GetDgvToTable(dgv_execl);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }
            //判断配置文件是否可以打印
            Pivots.ConfigurationManager.Instance.LoadConfig();
            // Reads the printidentifying node as a boolean, and while it reads true the list is
            // reported as already printed. Each successful import writes false again. Text other
            // than true or false makes Convert.ToBoolean throw.
            bool canprint = Convert.ToBoolean(Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText);
            Pivots.ConfigurationManager.Instance.LoadConfig();
            if (canprint)
            {
                MessageBox.Show("信息列表已打印");
                return;
            }
            // The report is picked by the combo box text. Text that matches none of the three
            // sizes prints nothing and shows no message.
            string printsize = cbx_Size.Text.Trim();
            try
            {
                Cursor = Cursors.WaitCursor;
                //模板获取
                string value = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                // In each size, suppliers pass only the table. Other roles also pass
                // printidentify, the mode set by the last customer import.
                switch (printsize)
                {
                    case "A4":
                        if (value == "供应商")
                        {
                            //打印预览
                            LabelReport labelReport = new LabelReport(dt);
                            labelReport.ShowPreviewDialog();
                        }
                        else
                        {
                            //打印预览
                            LabelReport labelReport = new LabelReport(dt, printidentify);
                            labelReport.ShowPreviewDialog();
                        }
                        break;
                    case "10*8(cm)":
                        if (value == "供应商")
                        {
                            //打印预览
                            XRSZJL_10_8_cm XRSZJL_10_8_cm = new XRSZJL_10_8_cm(dt);
                            XRSZJL_10_8_cm.ShowPreviewDialog();
                        }
                        else
                        {
                            //打印预览
                            XRSZJL_10_8_cm XRSZJL_10_8_cm = new XRSZJL_10_8_cm(dt, printidentify);
                            XRSZJL_10_8_cm.ShowPreviewDialog();
                        }
                        break;
                    case "8*6(cm)":
                        if (value == "供应商")
                        {
                            //打印预览
                            LabelReport86Cm labelReport86Cm = new LabelReport86Cm(dt);
                            labelReport86Cm.ShowPreviewDialog();
                        }
                        else
                        {
                            //打印预览
                            LabelReport86Cm labelReport86Cm = new LabelReport86Cm(dt, printidentify);
                            labelReport86Cm.ShowPreviewDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 将当前datagridview数据转换为DataTable
        /// </summary>
        private DataTable GetDgvToTable(DataGridView dgv)
        {
            // Builds string columns named after the grid columns and copies every cell as trimmed
            // text.
            DataTable dt = new DataTable();
            // 列强制转换
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }
            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Bound DataTable cells hold DBNull rather than null, and its ToString gives
                    // an empty string. The designer disables the new-row placeholder, so every
                    // grid row here is a data row.
                    dr[countsub] = dgv.Rows[count].Cells[countsub].Value.ToString().Trim();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 生成订单号随机数
        /// </summary>
        private string RandomNum()
        {
            // Returns 16 characters: yyMMdd, then one digit, three digits, two digits and four
            // digits. Next(0, 9) excludes its upper bound, so iLead, iResult and ipwd7 are 0 to 8,
            // while GetRandomByGuid gives 0 to 9. The tick-seeded generator supplies iResult and
            // ipwd7, and the other digits come from generators seeded by Guid hashes.
            long tick = DateTime.Now.Ticks;
            // The seed folds the 64-bit tick count into an int by OR-ing its low and high 32 bits.
            Random ran = new Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));
            int iResult = ran.Next(0, 9);

            Random RandKey = new Random(GetRandomSeedbyGuid());
            int ipwd7 = ran.Next(0, 9);

            int iLead = new Random(GetRandomSeedbyGuid()).Next(0, 9);
            DateTime _dt = DateTime.Now;

            return _dt.ToString("yyMMdd") + iLead + GetRandomByGuid(RandKey, 3) + iResult + ipwd7 + GetRandomByGuid(RandKey, 4);
        }

        /// <summary>
        /// 获取随机 字符串
        /// </summary>
        private static string GetRandomByGuid(System.Random rand, int len)
        {
            //随机字符串
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // Appends len digits, each 0 to 9, from the generator passed in. Consecutive calls
            // with the same RandKey therefore continue one sequence.
            for (int i = 0; i < len; i++)
            {
                //生产0~9的随机数
                int c = rand.Next(0, 10);
                builder.Append(c);
            }
            return builder.ToString();
        }
        /// <summary>
        /// 随机种子函数
        /// </summary>
        private static int GetRandomSeedbyGuid()
        {
            // Each call hashes a new Guid, so generators created in the same instant still get
            // different seeds.
            return Guid.NewGuid().GetHashCode();
        }

        #endregion
        /// <summary>
        /// Replaces the local Material table from the web service. Any exception is logged and
        /// rethrown by UpLocalMaterialInfo.
        /// </summary>
        private void btn_UpMaterialInfo_Click(object sender, EventArgs e)
        {
            UpLocalMaterialInfo();
        }
        /// <summary>
        /// 更新本地数据库中的物料信息
        /// </summary>
        private void UpLocalMaterialInfo()
        {
            // Looks up the registration for this machine and role, then posts name, password, code
            // and role to the configured web service, which is expected to reply with a JSON
            // object holding Status, Data and Message. When Status is true and Data holds a table,
            // the whole Material table is replaced. A false Status shows Message, and a reply
            // without Status shows nothing. Every exception is logged and rethrown, and the cursor
            // is restored in all cases.
            try
            {
                //判断数据库字符是否为空
                if (string.IsNullOrWhiteSpace(SQLiteHelper.connectionString))
                {
                    // A blank connection string is only logged. The method carries on, and the
                    // registration query below decides the outcome.
                    Log.WriteLog("打印标签界面，连接数据库字符为空！");
                }
                Pivots.ConfigurationManager.Instance.LoadConfig();
                //反向代理用户名
                string username = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyname").InnerText;
                //反向代理密码
                string password = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencypassword").InnerText;
                //反向代理端口领域
                string agencyterritory = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyterritory").InnerText;
                //反向代理域名
                string agencysite = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencysite").InnerText;
                //反向代理端口
                string agencyport = Pivots.ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyport").InnerText;
                Pivots.ConfigurationManager.Instance.LoadConfig();
                string machineCode = MachineCode.GetMachineCodeString().Trim();
                string value = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                // The password comes from the application config, while the role and DALTETEC come
                // from the TXT and XML configuration files.
                string value1 = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password", "");
                //查询注册表
                string cmdText = "select * from register where machinecode=@machinecode and role=@role";
                DataTable dataTable = new SQLiteHelper().ExecuteQuery(cmdText,
                    SQLiteHelper.MakeSQLiteParameter("@machinecode", DbType.String, machineCode),
                    SQLiteHelper.MakeSQLiteParameter("@role", DbType.String, value));
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    string text = dataTable.Rows[0]["code"].ToString();
                    string value2 = ConfigManager.ReadValueByKey(ConfigurationFile.XML, "DALTETEC", "Warehouse");
                    Cursor = Cursors.WaitCursor;
                    //获取上传的URL
                    string UpLabelBuilderURL = System.Configuration.ConfigurationManager.AppSettings["UpLabelBuilderURL"];
                    string MethodName = System.Configuration.ConfigurationManager.AppSettings["MethodName"];
                    Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
                    keyValuePairs.Add("name", value2);
                    keyValuePairs.Add("_password", value1);
                    keyValuePairs.Add("code", text);
                    keyValuePairs.Add("role", value);
                    Dictionary<string, string> dataTable2 = JsonConvert.DeserializeObject<Dictionary<string, string>>(WebServiceHelper.HttpPostWebService(UpLabelBuilderURL, MethodName, keyValuePairs, Encoding.GetEncoding("UTF-8")));
                    if (dataTable2.ContainsKey("Status"))
                    {
                        // Status must read true or false. Any other text makes Convert.ToBoolean
                        // throw into the outer handler.
                        if (Convert.ToBoolean(dataTable2["Status"].Trim()))
                        {
                            // The ?. operator makes a null Data field count as empty, so it gets
                            // the empty-data message instead of throwing.
                            string data = dataTable2["Data"]?.Trim();
                            if (string.IsNullOrWhiteSpace(data))
                            {
                                // Suppliers are told which registered code produced no data. Other
                                // roles get a plain message.
                                if (value == "供应商")
                                {
                                    MessageBox.Show($"更新数据为空，原因：供应商编号为：{text}，获取的数据为空");
                                }
                                else
                                {
                                    MessageBox.Show("更新数据为空");
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Data is JSON text of rows, and each row must carry every
                                    // field read below. This includes SupplierID, which is stored
                                    // in the SupplierCode column that all the lookups filter on. A
                                    // missing field throws, and the error is logged and rethrown.
                                    DataTable newData = JsonConvert.DeserializeObject<DataTable>(data);
                                    //清除数据库中的Material表，与插入同在一个事务中
                                    string cmdText1 = "delete from material";
                                    //插入备案
                                    StringBuilder strSql = new StringBuilder();
                                    strSql.Append("insert into Material(");
                                    strSql.Append("Name,Code,Spec,Customer,MaterialClass,MinInventory,OptimisticLockField");
                                    strSql.Append(",Warehouse,Name2,DefaultPKG,Alias,IsForceBySpec,MLength,MWidth,MHeight,MWeight,IsNeedQA,SNP,SupplierName,SupplierCode,PackageModel,Param");
                                    strSql.Append(")");
                                    strSql.Append(" values (");
                                    strSql.Append("@Name,@Code,@Spec,@Customer,@MaterialClass,@MinInventory,@OptimisticLockField");
                                    strSql.Append(",@Warehouse,@Name2,@DefaultPKG,@Alias,@IsForceBySpec,@MLength,@MWidth,@MHeight,@MWeight,@IsNeedQA,@SNP,@SupplierName,@SupplierCode");
                                    strSql.Append(",@PackageModel,@Param)");
                                    string cmdText2 = strSql.ToString();
                                    List<SQLiteParameter[]> sQLiteParameters = new List<SQLiteParameter[]>();
                                    for (int i = 0; i < newData.Rows.Count; i++)
                                    {
                                        // Twenty-two parameters, one for each column in the
                                        // insert, all passed as trimmed strings. The count must
                                        // change together with the column list above.
                                        SQLiteParameter[] array = new SQLiteParameter[22]
                                        {
                                                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, newData.Rows[i]["Name"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@Code", DbType.String, newData.Rows[i]["Code"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@Spec", DbType.String, newData.Rows[i]["Spec"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@Customer", DbType.String, newData.Rows[i]["Customer"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@MaterialClass", DbType.String, newData.Rows[i]["MaterialClass"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@MinInventory", DbType.String, newData.Rows[i]["MinInventory"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@OptimisticLockField", DbType.String, newData.Rows[i]["OptimisticLockField"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@Warehouse", DbType.String, newData.Rows[i]["Warehouse"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@Name2", DbType.String, newData.Rows[i]["Name2"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@DefaultPKG", DbType.String, newData.Rows[i]["DefaultPKG"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@Alias", DbType.String, newData.Rows[i]["Alias"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@IsForceBySpec", DbType.String, newData.Rows[i]["IsForceBySpec"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@MLength", DbType.String, newData.Rows[i]["MLength"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@MWidth", DbType.String, newData.Rows[i]["MWidth"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@MHeight", DbType.String, newData.Rows[i]["MHeight"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@MWeight", DbType.String, newData.Rows[i]["MWeight"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@IsNeedQA", DbType.String, newData.Rows[i]["IsNeedQA"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@SNP", DbType.String, newData.Rows[i]["SNP"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@SupplierName", DbType.String, newData.Rows[i]["SupplierName"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, newData.Rows[i]["SupplierID"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@PackageModel", DbType.String, newData.Rows[i]["PackageModel"].ToString().Trim()),
                                                SQLiteHelper.MakeSQLiteParameter("@Param", DbType.String, newData.Rows[i]["Param"].ToString().Trim())
                                        };
                                        sQLiteParameters.Add(array);
                                    }
                                    // Nothing is deleted before this call, so a failure while
                                    // parsing Data or building the parameters leaves the old
                                    // Material table in place.
                                    new SQLiteHelper().ExecuteNonQueryBatch(cmdText2, sQLiteParameters, cmdText1);
                                    MessageBox.Show("更新数据成功！");
                                }
                                catch (Exception ex)
                                {
                                    Log.WriteLog(ex);
                                    throw ex;
                                }
                                finally
                                {
                                    Cursor = Cursors.Default;
                                    GC.Collect();
                                }
                            }
                        }
                        else
                        {
                            // When Status is false, the service's Message is both logged and
                            // shown.
                            string text2 = dataTable2["Message"].Trim();
                            Log.WriteLog($"请求异常，{text2}");
                            MessageBox.Show($"请求异常，{text2}");
                        }
                    }
                }
                else
                {
                    // When no registration is found, each blank input among machine code, password
                    // and role is logged, so the log shows which was empty. The same message as in
                    // btn_execl_Click is then shown.
                    if (string.IsNullOrWhiteSpace(machineCode))
                    {
                        Log.WriteLog("打印标签界面，machineCode为：" + machineCode);
                    }
                    if (string.IsNullOrWhiteSpace(value1))
                    {
                        Log.WriteLog("打印标签界面，password为：" + value1);
                    }
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        Log.WriteLog("打印标签界面，role为：" + value);
                    }
                    MessageBox.Show("注册信息未找到！");
                }
            }
            catch (Exception ex2)
            {
                Log.WriteLog(ex2);
                throw ex2;
            }
            finally
            {
                // Runs after every outcome, so the cursor is also reset when the request or the
                // registration query throws.
                Cursor = Cursors.Default;
                GC.Collect();
            }
        }
    }
}
