/*
 * Imports Excel rows for label printing, checks them against a template workbook and the local
 * Material table, and prints label or ASN reports. On load the form finds the telranex template,
 * keeps its column names in _dgvExecl and its colour-marked required headers in _RequiredFields,
 * and an import is refused until that has happened. An import is read from the first sheet of the
 * chosen file and trimmed of blank rows. Its column names must match the template's, and its cells
 * are validated. The supplier or customer path then enriches the rows and splits them into one row
 * per box, binding the result to dgv_execl. The print buttons read back whatever dgv_execl shows
 * through GetDgvToTable, and the update button replaces the Material table from a web service.
 */
using Aspose.Cells;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using Pivots;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 生成二维码
{
    public partial class FrmPrintDALTETECLabel : Form
    {
        /// <summary>
        /// Holds the template's column names with no rows. Only dgvload_Excle sets it, and every
        /// import is compared against it, so it stays null when no template workbook was loaded.
        /// </summary>
        private DataTable _dgvExecl = null;
        /// <summary>
        /// Maps a template column index to its header name, or to "Time," plus the name for a date
        /// column. Get_Add_RequiredFields fills it before _dgvExecl is set, so a non-null _dgvExecl
        /// means this is filled too.
        /// </summary>
        private Dictionary<int, string> _RequiredFields = null;
        public FrmPrintDALTETECLabel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrintDALTETECLabel_Load(object sender, EventArgs e)
        {
            //导入时默认加载模板
            string appDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // The folder name is appended directly, relying on the base path ending in a
            // separator.
            appDir += "ExeclTemplate";
            if (Directory.Exists(appDir))
            {
                // All subfolders are searched, and the break below stops at the first file whose
                // trimmed stem is telranex. When there are several copies, the order
                // Directory.GetFiles returns decides which one is used.
                string[] files = Directory.GetFiles(appDir, "*.*", SearchOption.AllDirectories);
                foreach (string file in files)
                {
                    string InitName = Path.GetFileNameWithoutExtension(file);
                    // A name with '$' at index 1 keeps only the part after the first '$'. For
                    // example "~$telranex" becomes "telranex", so only a stem of exactly "telranex"
                    // is taken as the template.
                    InitName = InitName.IndexOf('$') == 1 ? InitName.Split('$')[1].ToString() : InitName;
                    if (InitName == "telranex")
                    {
                        // The path is rebuilt from the trimmed stem in the folder the file was
                        // found in, so for "~$telranex.xlsx" it is the plain "telranex.xlsx"
                        // beside it; a prefixed template with no such file beside it is opened itself.
                        string sExeclPath = Path.Combine(Path.GetDirectoryName(file), InitName + Path.GetExtension(file));
                        sExeclPath = File.Exists(sExeclPath) ? sExeclPath : file;
                        // Only .xlsx and .xls files are loaded, and this extension test is
                        // case-sensitive. Any other telranex file leaves the grid unbound,
                        // AutoSizeTable then finds no columns, and the search still stops.
                        if (Path.GetExtension(file) == ".xlsx" || Path.GetExtension(file) == ".xls")
                        {
                            dgvload_Excle(sExeclPath);
                        }
                        AutoSizeTable(dgv_execl);
                        break;
                    }
                }
            }
            // Index 0 selects the first designer item, the small label size, as the default that
            // btn_Print_Click reads.
            cbx_Size.SelectedIndex = 0;
            // The printidentifying flag is reset to false on every load. The config is reloaded
            // after saving so the in-memory document matches the file. btn_Print_Click refuses to
            // print while the flag reads true.
            ConfigurationManager.Instance.LoadConfig();
            ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
            ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
            ConfigurationManager.Instance.LoadConfig();

            // Makes sure CONFIGURATION.XML in the program folder carries the Warehouse section and
            // the DALTETEC key that UpLocalMaterialInfo reads the warehouse name from.
            string sPath = AppDomain.CurrentDomain.BaseDirectory + "CONFIGURATION.XML";
            UpdateConfiguration(sPath);

            // For the supplier role the supplier-code picker is hidden. btn_PrintASN_Click uses
            // that visibility to decide whether to filter the rows by supplier code.
            if (ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "") == "供应商")
            {
                label2.Visible = false; cbx_SupplierId.Visible = false;
            }
            else
            {
                label2.Visible = true; cbx_SupplierId.Visible = true;
            }
        }
        /// <summary>
        /// 更新客户导入模板
        /// </summary>
        private void UpdateConfiguration(string sPath)
        {
            // Each step runs only when JudgeNode reports the node absent, so a repeated load does
            // not call Update or UpdateOrCreateAppSetting for a node that is already there.
            if (!ConfigManager.JudgeNode(sPath, "manifest", "Warehouse"))
            {
                ConfigManager.Update(sPath, "manifest", "Warehouse", "", "");
            }
            if (!ConfigManager.JudgeNode(sPath, "manifest/Warehouse", "//add[@key='DALTETEC']"))
            {
                ConfigManager.UpdateOrCreateAppSetting(ConfigurationFile.XML, "DALTETEC", "", "Warehouse");
            }
        }
        /// <summary>
        /// 填充Execel表格
        /// </summary>
        private void dgvload_Excle(string fileName)
        {
            // Builds the column template from the template workbook. Any failure shows its message
            // and is rethrown, and during form load that exception leaves the Load handler.
            try
            {
                //1.读取execl文件
                Workbook workbook = null;
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Extension.ToLower().Equals(".xlsx"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(Aspose.Cells.LoadFormat.Xlsx));
                }
                else if (fileInfo.Extension.ToLower().Equals(".xls"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(Aspose.Cells.LoadFormat.Excel97To2003));
                }
                else
                {
                    return;
                }
                if (workbook == null)
                {
                    return;
                }
                Worksheet worksheet = null;
                string sRole = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                // The sheet is chosen by the role name stored in the TXT config, so each role
                // reads its own sheet of the template. A missing sheet returns with _dgvExecl left
                // as it was.
                worksheet = workbook.Worksheets[sRole];
                if (worksheet == null)
                {
                    return;
                }

                // Header colours are read from the worksheet cells themselves, because the
                // exported DataTable below carries only text.
                Get_Add_RequiredFields(worksheet);
                //2.将execl文件加载到Workbook对象中
                System.Data.DataTable data = new System.Data.DataTable();
                // The final true makes the first sheet row the column names. MaxRow + 1 by
                // MaxColumn + 1 covers every used cell, exported as strings.
                data = worksheet.Cells.ExportDataTableAsString(0, 0, worksheet.Cells.MaxRow + 1, worksheet.Cells.MaxColumn + 1, true);

                System.Data.DataTable dgvData = new System.Data.DataTable();
                if (data == null)
                {
                    return;
                }
                #region 根据要求条件过滤execl中的数据
                // Records the index of every row whose cells are all blank after trimming.
                List<int> indexList = new List<int>();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    bool flag = true;
                    for (int j = 0; j < data.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(data.Rows[i][j].ToString().Trim()))
                        {
                            flag = false; break;
                        }
                    }
                    if (flag)
                    {
                        indexList.Add(i);
                    }
                }
                // Removes rows from the last recorded index backwards, so the earlier indexes
                // still point at the right rows. For recorded indexes 2 and 5, row 5 goes first,
                // then row 2. The loop ends through the i < 0 test.
                for (int i = indexList.Count - 1; i < indexList.Count; i--)
                {
                    if (i < 0)
                    {
                        break;
                    }
                    data.Rows.RemoveAt(indexList[i]);
                }

                //获取实际数据
                int dgvColumnCount = data.Columns.Count;
                #endregion
                #region 为dgvData添加数据列
                // Only the columns are copied into dgvData, all typed as string, and the
                // template's data rows are not carried over. A header that trims to empty becomes
                // "column" plus its index.
                for (int i = 0; i < dgvColumnCount; i++)
                {
                    string sColumnName = "column" + i;
                    string sBillColumnName = data.Columns[i].ColumnName.Trim();
                    if (!string.IsNullOrEmpty(sBillColumnName))
                    {
                        sColumnName = sBillColumnName;
                    }
                    // A repeated name gets _1 appended until it is unique. For example, a third
                    // header A after A and A_1 becomes A_1_1.
                    while (true)
                    {
                        if (dgvData.Columns.Contains(sColumnName))
                        {
                            sColumnName = sColumnName + "_1";
                            continue;
                        }
                        dgvData.Columns.Add(new DataColumn(sColumnName, typeof(string)));
                        break;
                    }
                }
                #endregion
                // This is the only assignment to _dgvExecl, and it runs after
                // Get_Add_RequiredFields has set _RequiredFields.
                _dgvExecl = dgvData;
                dgv_execl.DataSource = dgvData;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// 调整表格Column宽度
        /// </summary>
        /// <param name="dgData"></param>
        private void AutoSizeTable(DataGridView dgData)
        {
            // Sizes every bound column. With nothing bound there are no columns, so nothing
            // happens.
            int colNum = dgData.Columns.Count;
            for (int i = 0; i < colNum; i++)
            {
                AutoSizeCol(dgData, i);
            }
        }
        /// <summary>
        /// 调整表格Column宽度
        /// </summary>
        /// <param name="dgData"></param>
        /// <param name="colIndex"></param>
        private static void AutoSizeCol(DataGridView dgData, int colIndex)
        {
            // DataSource is cast to DataTable, which holds because every binding in this form is a
            // DataTable.
            int iTableR = ((DataTable)(dgData.DataSource)).Rows.Count;
            int iMaxLen = Encoding.Default.GetBytes(dgData.Columns[colIndex].HeaderText).Length;
            int iCurLen;
            for (int i = 0; i < iTableR; i++)
            {
                if (dgData[colIndex, i].Value != null)
                {
                    iCurLen = Encoding.Default.GetBytes(dgData[colIndex, i].Value.ToString().Trim()).Length;
                    if (iCurLen > iMaxLen)
                        iMaxLen = iCurLen;
                }
            }
            // Width is 13 pixels per byte of the longest trimmed text, header included. Under a
            // code page that stores each Chinese character in two bytes, a four-character header
            // over shorter cells gives 8 × 13 = 104 pixels.
            dgData.Columns[colIndex].Width = iMaxLen * 13;
        }
        /// <summary>
        /// 导入Excle模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_execl_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Lists .xlsx and .xls files, the two formats GetDataFromExcelByCom can open.
            openFileDialog1.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel) return;
            try
            {
                // A failed or unknown read returns null (a failed read has shown its message), and
                // the import stops.
                DataTable dtNew = GetDataFromExcelByCom(openFileDialog1.FileName);
                if (dtNew == null) return;
                #region 掐头去尾
                // Blank rows are removed the same way as in the template load, working from the
                // last recorded index back.
                List<int> indexList = new List<int>();
                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    bool flag = true;
                    for (int j = 0; j < dtNew.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(dtNew.Rows[i][j].ToString().Trim()))
                        {
                            flag = false; break;
                        }
                    }
                    if (flag)
                    {
                        indexList.Add(i);
                    }
                }
                for (int i = indexList.Count - 1; i < indexList.Count; i--)
                {
                    if (i < 0)
                    {
                        break;
                    }
                    dtNew.Rows.RemoveAt(indexList[i]);
                }
                #endregion

                #region 列名   
                // No template was found when the form loaded.
                if (_dgvExecl == null)
                {
                    MessageBox.Show("导入Excel模板错误，规定Excel模板不存在");
                    return;
                }
                List<string> dgvList = new List<string>();
                // The trimmed template names and the trimmed import names are compared as plain
                // string lists.
                for (int i = 0; i < _dgvExecl.Columns.Count; i++)
                {
                    dgvList.Add(_dgvExecl.Columns[i].ColumnName.Trim());
                }

                List<string> inportExeclList = new List<string>();
                for (int i = 0; i < dtNew.Columns.Count; i++)
                {
                    inportExeclList.Add(dtNew.Columns[i].ColumnName.Trim());
                }

                // The import passes when every template name is present and both counts match, so
                // with no repeated names the two sets are equal. For a template A,B this accepts
                // B,A but rejects A,B,C and rejects A alone.
                if (!(dgvList.All(inportExeclList.Contains) && dgvList.Count == inportExeclList.Count))
                {
                    // Only names found in the import and not in the template go into the message.
                    // An import that only lacks a template column lists nothing after the colon.
                    List<string> except = inportExeclList.Except(dgvList).ToList();//导入表独有的
                    string sMessage = "";
                    for (int i = 0; i < except.Count; i++)
                    {
                        if (i == except.Count - 1)
                        {
                            sMessage = sMessage + except[i].Trim() + "列";
                        }
                        else
                        {
                            sMessage = sMessage + except[i].Trim() + "列，";
                        }
                    }
                    MessageBox.Show("导入Excel模板错误，规定Excel模板中不存在：" + sMessage);
                    return;
                }
                #endregion
                // GetDGV_Data returns an empty table when any required or date cell failed, after
                // showing the collected errors. A file with only blank rows also comes back empty.
                // Either way the import ends here without further messages.
                DataTable dtNew1 = GetDGV_Data(dtNew);
                if (dtNew1.Rows.Count == 0)
                {
                    return;
                }
                //注册信息
                string machineCode = MachineCode.GetMachineCodeString().Trim();
                // The registration row is looked up by this machine's code and the configured
                // role. Its name and code are passed on only in the supplier path.
                string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                string sql = "select * from register where machinecode=@machinecode and role=@role";
                DataTable dataTable = new SQLiteHelper().ExecuteQuery(sql,
                    SQLiteHelper.MakeSQLiteParameter("@machinecode", DbType.String, machineCode),
                    SQLiteHelper.MakeSQLiteParameter("@role", DbType.String, role));
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("注册信息未找到！");
                    return;
                }
                string name = dataTable.Rows[0]["name"].ToString().Trim();
                string code = dataTable.Rows[0]["code"].ToString().Trim();
                // The wait cursor is set only after the file has passed the column and
                // registration checks, and the finally block restores it.
                this.Cursor = Cursors.WaitCursor;
                if (role == "供应商")
                {
                    gysExeclAddData(dtNew1, name, code);
                }
                else
                {
                    khExeclAddData(dtNew1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 读取Excel数据（读取excel中的数据）
        /// </summary>
        /// <param name="fileName">excel文件存储路径</param>
        private DataTable GetDataFromExcelByCom(string fileName)
        {
            // Unlike dgvload_Excle, this reads the first sheet whatever its name. Any exception is
            // shown and turned into null instead of being rethrown.
            try
            {
                Workbook workbook = null;
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Extension.ToLower().Equals(".xlsx"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(Aspose.Cells.LoadFormat.Xlsx));
                }
                else if (fileInfo.Extension.ToLower().Equals(".xls"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(Aspose.Cells.LoadFormat.Excel97To2003));
                }
                else
                    return null;
                if (workbook == null)
                    return null;

                Worksheet worksheet = null;
                worksheet = workbook.Worksheets[0];
                if (worksheet == null)
                    return null;

                //2.将execl文件加载到Workbook对象中
                DataTable data = new DataTable();
                // The first sheet row supplies the column names that are matched against the
                // template.
                data = worksheet.Cells.ExportDataTableAsString(0, 0, worksheet.Cells.MaxRow + 1, worksheet.Cells.MaxColumn + 1, true);

                if (data == null)
                    return null;
                return data;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        private void Get_Add_RequiredFields(Worksheet worksheet)
        {
            // Scans the first row of the template sheet. A red fill marks a column that must not
            // be blank, and a yellow fill marks one that must hold a date.
            int columnCount = worksheet.Cells.MaxColumn + 1;
            Dictionary<int, string> dic = new Dictionary<int, string>();
            for (int i = 0; i < columnCount; i++)
            {
                Aspose.Cells.Style style = worksheet.Cells[0, i].GetStyle();
                string columnName = worksheet.Cells[0, i].StringValue.Trim();
                Color color = style.ForegroundColor;
                Color RedColor = Color.Red;
                Color YellowColor = Color.Yellow;
                // Colours are compared by ARGB value, so only exact red and exact yellow count.
                // Other shades are ignored.
                if (color.ToArgb() == RedColor.ToArgb())
                {
                    dic.Add(i, columnName);
                }
                if (color.ToArgb() == YellowColor.ToArgb())
                {
                    // A date column is stored as "Time," plus its name, the prefix GetDGV_Data
                    // tests to choose date checking.
                    dic.Add(i, "Time" + "," + columnName);
                }
            }
            // The previous dictionary is replaced, not merged.
            _RequiredFields = dic;
        }
        /// <summary>
        /// 为DataTable中必填字段作判断
        /// </summary>
        private DataTable GetDGV_Data(System.Data.DataTable data)
        {
            // Clone copies only the schema, so newdata gets the same columns and is then filled
            // with trimmed copies of each cell.
            DataTable newdata = data.Clone();
            newdata.Rows.Clear();
            string StrMessage = "";
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow newdr = newdata.NewRow();
                for (int j = 0; j < data.Columns.Count; j++)
                {
                    string strdata = data.Rows[i][j].ToString().Trim();
                    // Every cell is checked against every required entry by header name, and the
                    // dictionary's index key is not used. An import whose columns are in a
                    // different order is therefore still checked correctly.
                    foreach (var item in _RequiredFields)
                    {
                        // The header is compared with the stored value, with or without its
                        // "Time," prefix.
                        if (data.Columns[j].ToString() == item.Value || "Time," + data.Columns[j] == item.Value)
                        {
                            // For a date column, an empty or unparsable cell adds one line to the
                            // error text. The line gives 1-based column and row numbers, with rows
                            // counted after blank-row removal.
                            if (item.Value.StartsWith("Time,"))//时间
                            {
                                DateTime time = new DateTime();
                                if (strdata == "")
                                {
                                    StrMessage = StrMessage + string.Format("第{0}列，第{1}行{2}为空！\r\n", j + 1, i + 1, item.Value.Split(',')[1].ToString().Trim());
                                    break;
                                }
                                else if (!DateTime.TryParse(strdata, out time))
                                {
                                    StrMessage = StrMessage + string.Format("第{0}列，第{1}行{2}必须为时间格式！\r\n", j + 1, i + 1, item.Value.Split(',')[1].ToString().Trim());
                                    break;
                                }
                                else
                                {
                                    // A parsed date replaces the cell text with DateTime.ToString
                                    // in the current culture, so different input forms come out in
                                    // one format.
                                    strdata = time.ToString();
                                    break;
                                }
                            }
                            else
                            {
                                if (strdata == "")
                                {
                                    StrMessage = StrMessage + string.Format("第{0}列，第{1}行{2}为空！\r\n", j + 1, i + 1, item.Value);
                                }
                                // Break leaves the dictionary loop after the first entry that
                                // matches this header.
                                break;
                            }
                        }
                    }
                    newdr[j] = strdata;
                }
                newdata.Rows.Add(newdr);
            }
            // Errors do not stop the scan. All of them are shown together, and the cleared rows
            // tell btn_execl_Click to stop.
            if (StrMessage != "")
            {
                newdata.Rows.Clear();
                MessageBox.Show(StrMessage);
                return newdata;
            }
            return newdata;
        }
        #region 供应商操作Excel--自动导入数据
        /// <summary>
        /// 供应商操作Excel--自动导入数据
        /// </summary>
        private void gysExeclAddData(System.Data.DataTable dtNew, string name, string code)
        {
            // Supplier path: every row is validated and enriched from Material, and the first
            // failing row shows a message and leaves the grid as it was. When all rows pass, they
            // are split into box rows, given unique codes and bound to dgv_execl.
            bool flag = true;
            // The file must not carry the four columns that this path fills itself.
            if (dtNew.Columns.Contains("包装序号") || dtNew.Columns.Contains("实装") || dtNew.Columns.Contains("订单号") || dtNew.Columns.Contains("总箱数"))
            {
                MessageBox.Show("供应商Excel导入模板存在：包装序号列、实装列、订单号列和总箱数列");
                return;
            }
            // Eight columns are added. The duplicate Select and the per-box split below rely on 规格
            // and 实装 existing from here on.
            dtNew.Columns.Add("供应商名称");
            dtNew.Columns.Add("运输包装类型");
            dtNew.Columns.Add("大小标签标志");
            dtNew.Columns.Add("库位");
            dtNew.Columns.Add("订单号");
            dtNew.Columns.Add("规格");
            dtNew.Columns.Add("实装");
            dtNew.Columns.Add("唯一码");
            // One ASN, the registered code plus a RandomNum value, is shared by every row of this
            // import.
            string srcOrderNo = code + RandomNum();//原ASN
            string strSupplierName = "";//料名不一致料名
            for (int i = 0; i < dtNew.Rows.Count; i++)
            {
                dtNew.Rows[i]["订单号"] = srcOrderNo;
                string strQty = dtNew.Rows[i]["总数"].ToString().Trim();
                if (string.IsNullOrEmpty(strQty))
                {
                    flag = false;
                    MessageBox.Show(string.Format("第{0}行，总数为空！", i + 1));
                    break;
                }
                // The result is discarded. The call only makes a non-numeric total throw, which
                // btn_execl_Click catches and shows.
                Convert.ToDouble(strQty);
                string strMaterialCode = dtNew.Rows[i]["物料号"].ToString().Trim();
                string strSupplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();
                string materialDate = dtNew.Rows[i]["批次号"].ToString().Trim();
                // A blank supplier code takes the registered code, so that row also passes the
                // code match below.
                if (string.IsNullOrEmpty(strSupplierCode))
                {
                    dtNew.Rows[i]["供应商编码"] = code;
                    strSupplierCode = code;
                }
                if (string.IsNullOrEmpty(materialDate))
                {
                    flag = false;
                    MessageBox.Show(string.Format("批次号不能为空", new object[0]));
                    break;
                }
                // The batch number must be six digits, read as a two-digit year, month and day. A
                // value such as 12345a fails the pattern.
                if (materialDate.Length != 6)
                {
                    flag = false;
                    MessageBox.Show(string.Format("批次号格式错误，如：180101", new object[0]));
                    break;
                }
                Regex reg = new Regex(@"^(?<year>\d{2})(?<month>\d{2})(?<day>\d{2})$");
                Match matche = reg.Match(materialDate);
                if (matche.Success)
                {
                    string year = matche.Groups["year"].ToString();
                    string month = matche.Groups["month"].ToString();
                    string day = matche.Groups["day"].ToString();
                    DateTime dt;
                    // The three parts are joined with dashes and handed to DateTime.TryParse, so
                    // digits that do not form a real date under the current culture are rejected.
                    if (!DateTime.TryParse(year + "-" + month + "-" + day, out dt))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("批次号格式错误，如：180101", new object[0]));
                        break;
                    }
                }
                else
                {
                    flag = false;
                    MessageBox.Show(string.Format("批次号格式错误，如：180101", new object[0]));
                    break;
                }
                // Every row must belong to the registered supplier. The message gives both codes
                // and the 1-based row.
                if (strSupplierCode != code)
                {
                    flag = false;
                    MessageBox.Show(string.Format("注册的供应商编码为：{0}，Excel导入模板第{1}行存在不同的供应商编码，该供应商编码为：{2}", code, i + 1, strSupplierCode));
                    break;
                }
                // The material and supplier code pair must exist in the local Material table.
                // Otherwise the import stops and asks for a data update.
                if (SelMaterialCodeAndSupplierCode_Exists(strMaterialCode, strSupplierCode))
                {
                    dtNew.Rows[i]["供应商名称"] = name;
                    string spec = SelMaterialInfoSpec(strMaterialCode, strSupplierCode);
                    string materialName = SelMaterialInfoMaterialName(strMaterialCode, strSupplierCode);
                    dtNew.Rows[i]["运输包装类型"] = SelMaterialInfoPackageModel(strMaterialCode, strSupplierCode);
                    dtNew.Rows[i]["大小标签标志"] = SelMaterialInfoParam(strMaterialCode, strSupplierCode);
                    dtNew.Rows[i]["库位"] = SelMaterialInfoStoragePositionName(strMaterialCode, strSupplierCode);
                    // 仓库代码 is filled from Material only when it is blank, so a value typed in the
                    // file is kept.
                    if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["仓库代码"].ToString()))
                    {
                        dtNew.Rows[i]["仓库代码"] = SelMaterialInfoExternalCode(strMaterialCode, strSupplierCode);
                    }
                    if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                    {
                        dtNew.Rows[i]["物料名称"] = materialName.Trim();
                    }
                    else
                    {
                        // Row numbers whose typed name differs from Material's are gathered as
                        // text such as "2,5,". The comma is left off only when the differing row
                        // is the last row of the table.
                        if (!string.IsNullOrWhiteSpace(materialName) && dtNew.Rows[i]["物料名称"].ToString().Trim() != materialName)
                        {
                            if (i != dtNew.Rows.Count - 1)
                            {
                                strSupplierName = strSupplierName + (i + 1) + ",";
                            }
                            else
                            {
                                strSupplierName = strSupplierName + (i + 1);
                            }
                        }
                    }

                    if (Convert.ToDouble(spec) > 0)
                    {
                        dtNew.Rows[i]["规格"] = spec;
                    }
                    else
                    {
                        flag = false;
                        MessageBox.Show("供应商编码为: " + strSupplierCode + "物料号为: " + strMaterialCode + "的规格不能为0");

                        break;
                    }

                    // Select counts rows in the whole table with the same material, supplier and
                    // batch, with single quotes doubled for the filter syntax. More than one match
                    // means a repeat. Row 0 is skipped, but a later copy is still caught: equal
                    // rows at indexes 0 and 2 stop at the third row.
                    if (i > 0 && dtNew.Select($"物料号='{strMaterialCode.Replace("'", "''")}' and 供应商编码='{strSupplierCode.Replace("'", "''")}' and 批次号='{materialDate.Replace("'", "''")}'").Length > 1)
                    {
                        flag = false;
                        MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + strSupplierCode + "物料号为:" + strMaterialCode + "批次号为:" + materialDate + "数据已存在");
                        break;
                    }
                }
                else
                {
                    flag = false;
                    MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + strSupplierCode + "物料号为:" + strMaterialCode + "数据不存在，请重新填写数据或更新数据");
                    break;
                }
            }
            // Everything from here runs only when every row passed.
            if (flag)
            {
                if (!string.IsNullOrWhiteSpace(strSupplierName))
                {
                    // On Yes, every row whose name differs from Material's is overwritten, not
                    // only the listed rows. On No the typed names stay.
                    if (MessageBox.Show($"第{strSupplierName}行,物料名称与备案的物料名称不一致，是否替换", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        for (int i = 0; i < dtNew.Rows.Count; i++)
                        {
                            string strMaterialCode = dtNew.Rows[i]["物料号"].ToString().Trim();
                            string strSupplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();
                            string strSupplierName1 = dtNew.Rows[i]["物料名称"].ToString().Trim();
                            string materialName = SelMaterialInfoMaterialName(strMaterialCode, strSupplierCode);
                            if (strSupplierName1 != materialName)
                            {
                                dtNew.Rows[i]["物料名称"] = materialName;
                            }
                        }
                    }
                }

                // Splits each row into box rows. A total that divides evenly by 规格 gives total/规格
                // rows of 规格 each; otherwise the last box holds the remainder.
                DataTable dtNew1 = dtNew.Clone();
                dtNew1.Rows.Clear();
                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    double decQty = Convert.ToDouble(dtNew.Rows[i]["规格"].ToString().Trim());
                    double alldecQty = Convert.ToDouble(dtNew.Rows[i]["总数"].ToString().Trim());
                    // With 规格 10, a total of 20 gives two rows of 10. A total of 25 gives 25 % 10
                    // = 5 and Ceiling(2.5) = 3 rows holding 10, 10 and 5.
                    if (alldecQty % decQty == 0)
                    {
                        int num = Convert.ToInt32(alldecQty / decQty);
                        for (double j = 0; j < num; j++)
                        {
                            dtNew.Rows[i]["实装"] = decQty;
                            // 实装 is written on the source row before each copy, so ItemArray takes
                            // a snapshot with that box's quantity.
                            dtNew1.Rows.Add(dtNew.Rows[i].ItemArray);
                        }
                    }
                    else
                    {
                        double decyu = alldecQty % decQty;
                        int num = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(alldecQty / Convert.ToDouble(decQty))));
                        for (int j = 0; j < num; j++)
                        {
                            if (j == num - 1)
                            {
                                dtNew.Rows[i]["实装"] = decyu;
                                dtNew1.Rows.Add(dtNew.Rows[i].ItemArray);
                            }
                            else
                            {
                                dtNew.Rows[i]["实装"] = decQty;
                                dtNew1.Rows.Add(dtNew.Rows[i].ItemArray);
                            }
                        }
                    }
                }
                int rowsCount = dtNew1.Rows.Count;
                #region  生产ASN
                // DALTETECBarcode is asked for one code per box row, and its first cell is read as
                // a comma-separated list.
                DataTable dt1 = DALTETECLabelTable.DALTETECBarcode(rowsCount.ToString());
                if (dt1 != null)
                {
                    string[] barcode = dt1.Rows[0][0].ToString().Trim().Split(',');
                    // The codes are written, each with a leading 3, only when their count equals
                    // the box count. Otherwise 唯一码 stays blank.
                    if (rowsCount == barcode.Length)
                    {
                        for (int i = 0; i < dtNew1.Rows.Count; i++)
                        {
                            dtNew1.Rows[i]["唯一码"] = "3" + barcode[i].Trim();
                        }
                    }
                }
                #endregion
                // The grid now shows the box rows. _dgvExecl is not touched, so the next import is
                // still checked against the template.
                dgv_execl.DataSource = dtNew1;
                dgv_execl.ClearSelection();

                //记录打印格式
                ConfigurationManager.Instance.LoadConfig();
                // A fresh import clears printidentifying so that btn_Print_Click will print it.
                ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
                ConfigurationManager.Instance.LoadConfig();
            }
        }
        #endregion
        #region 客户操作Excel--自动导入数据
        /// <summary>
        /// 客户操作Excel--自动导入数据
        /// </summary>
        private void khExeclAddData(System.Data.DataTable dtNew)
        {
            // Customer path: the file must carry all four of 包装序号, 实装, 订单号 and 总箱数, with 包装序号, 订单号
            // and 总箱数 left blank because this path fills them. 实装 supplies the per-box quantity.
            // The rows are validated and enriched from Material, then split per box, numbered per
            // supplier and bound to dgv_execl.
            bool flag = true;
            // printidentify records which kind of rows this import holds. It is cleared for each
            // import, and "打印标签" is the only value set in this form.
            printidentify = "";
            dtNew.Columns.Add("规格");
            dtNew.Columns.Add("唯一码");
            dtNew.Columns.Add("供应商物料号");
            dtNew.Columns.Add("运输包装类型");
            dtNew.Columns.Add("大小标签标志");
            dtNew.Columns.Add("库位");
            // Having some but not all of the four columns, or having none, gives the same
            // missing-columns message.
            if (dtNew.Columns.Contains("包装序号") || dtNew.Columns.Contains("实装") || dtNew.Columns.Contains("订单号") || dtNew.Columns.Contains("总箱数"))
            {
                if (dtNew.Columns.Contains("包装序号") && dtNew.Columns.Contains("实装") && dtNew.Columns.Contains("订单号") && dtNew.Columns.Contains("总箱数"))
                {
                    string strMaterialName = "";//料名不一致料名
                    string strSupplierName = "";//供应商名称不一致料名

                    for (int i = 0; i < dtNew.Rows.Count; i++)
                    {
                        #region 验证
                        string BagCode = dtNew.Rows[i]["包装序号"].ToString().Trim();
                        string ShowNums = dtNew.Rows[i]["实装"].ToString().Trim();
                        string ASN = dtNew.Rows[i]["订单号"].ToString().Trim();
                        string TotalBagQty = dtNew.Rows[i]["总箱数"].ToString().Trim();
                        string strQty = dtNew.Rows[i]["总数"].ToString().Trim();
                        string strMaterialCode = dtNew.Rows[i]["物料号"].ToString().Trim();
                        string supplierName = dtNew.Rows[i]["供应商名称"].ToString().Trim();
                        string strSupplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();
                        string materialDate = dtNew.Rows[i]["批次号"].ToString().Trim();
                        // Unlike the supplier path, a blank supplier code is an error here,
                        // because there is no registered code to fill in.
                        if (string.IsNullOrEmpty(strSupplierCode))
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，供应商编码不能为空");
                            break;
                        }
                        // The batch number checks are the same as in gysExeclAddData.
                        if (string.IsNullOrEmpty(materialDate))
                        {
                            flag = false;
                            MessageBox.Show(string.Format("批次号不能为空", new object[0]));
                            break;
                        }
                        if (materialDate.Length != 6)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("批次号格式错误，如：180101", new object[0]));
                            break;
                        }
                        Regex reg = new Regex(@"^(?<year>\d{2})(?<month>\d{2})(?<day>\d{2})$");
                        Match matche = reg.Match(materialDate);
                        if (matche.Success)
                        {
                            string year = matche.Groups["year"].ToString();
                            string month = matche.Groups["month"].ToString();
                            string day = matche.Groups["day"].ToString();
                            DateTime dt;
                            if (!DateTime.TryParse(year + "-" + month + "-" + day, out dt))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("批次号格式错误，如：180101", new object[0]));
                                break;
                            }
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("批次号格式错误，如：180101", new object[0]));
                            break;
                        }
                        #region 载打印标签
                        // A row with 包装序号, 订单号 and 总箱数 all blank is a label row. Any one of them
                        // filled stops the import.
                        if (string.IsNullOrWhiteSpace(BagCode) && string.IsNullOrWhiteSpace(ASN) && string.IsNullOrWhiteSpace(TotalBagQty))
                        {
                            // Rejects mixing label rows with rows of another kind in one import.
                            if (!string.IsNullOrWhiteSpace(printidentify) && printidentify != "打印标签")
                            {
                                flag = false;
                                MessageBox.Show("当前导入Excel模板是打印标签模板，不能与其他打印模板同时存在！");
                                break;
                            }
                            printidentify = "打印标签";
                            #region 
                            if (string.IsNullOrEmpty(strQty))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("第{0}行，总数为空！", i + 1));
                                break;
                            }
                            else
                            {
                                Convert.ToDouble(strQty);
                            }
                            if (SelMaterialCodeAndSupplierCode_Exists(strMaterialCode, strSupplierCode))
                            {
                                string spec = ShowNums;
                                dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(strMaterialCode, strSupplierCode);//料名
                                dtNew.Rows[i]["运输包装类型"] = SelMaterialInfoPackageModel(strMaterialCode, strSupplierCode);
                                dtNew.Rows[i]["大小标签标志"] = SelMaterialInfoParam(strMaterialCode, strSupplierCode);
                                dtNew.Rows[i]["库位"] = SelMaterialInfoStoragePositionName(strMaterialCode, strSupplierCode);
                                if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["仓库代码"].ToString()))
                                {
                                    dtNew.Rows[i]["仓库代码"] = SelMaterialInfoExternalCode(strMaterialCode, strSupplierCode);
                                }
                                // A blank supplier name is filled from Material. A different typed
                                // name is listed for the prompt after the loop, in the same format
                                // as the material-name list.
                                string materialSupplierName = SelMaterialInfoSupplierName(strMaterialCode, strSupplierCode);
                                if (string.IsNullOrWhiteSpace(supplierName))
                                {
                                    dtNew.Rows[i]["供应商名称"] = materialSupplierName;
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(materialSupplierName) && dtNew.Rows[i]["供应商名称"].ToString().Trim() != materialSupplierName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            strSupplierName = strSupplierName + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            strSupplierName = strSupplierName + (i + 1);
                                        }
                                    }
                                }

                                string materialName = SelMaterialInfoMaterialName(strMaterialCode, strSupplierCode);
                                if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                                {
                                    dtNew.Rows[i]["物料名称"] = materialName.Trim();
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(materialName) && dtNew.Rows[i]["物料名称"].ToString().Trim() != materialName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            strMaterialName = strMaterialName + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            strMaterialName = strMaterialName + (i + 1);
                                        }
                                    }
                                }
                                // Zero or negative 实装 stops the import.
                                if (Convert.ToDouble(spec) > 0)
                                {
                                    dtNew.Rows[i]["规格"] = spec;
                                }
                                else
                                {
                                    flag = false;
                                    MessageBox.Show("供应商编码为: " + strSupplierCode + "物料号为: " + strMaterialCode + "的规格不能为0");
                                    break;
                                }
                            }
                            else
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + strSupplierCode + "物料号为:" + strMaterialCode + "数据不存在，请重新填写数据或更新数据");
                                break;
                            }
                            #endregion
                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show("当前导入Excel模板填写不正确，包装序号、实装、订单号、总箱数必须为空！");
                            break;
                        }
                        #endregion
                        #endregion
                    }
                    // The two prompts run in turn, supplier names first. Each Yes overwrites every
                    // differing row with the value from Material.
                    if (flag)
                    {
                        if (!string.IsNullOrWhiteSpace(strSupplierName))
                        {
                            if (MessageBox.Show($"第{strSupplierName}行,供应商名称与备案的供应商名称不一致，是否替换", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                for (int i = 0; i < dtNew.Rows.Count; i++)
                                {
                                    string strMaterialCode = dtNew.Rows[i]["物料号"].ToString().Trim();
                                    string strSupplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();
                                    string supplierName = dtNew.Rows[i]["供应商名称"].ToString().Trim();
                                    string materialSupplierName = SelMaterialInfoSupplierName(strMaterialCode, strSupplierCode);
                                    if (supplierName != materialSupplierName)
                                    {
                                        dtNew.Rows[i]["供应商名称"] = materialSupplierName;
                                    }
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(strMaterialName))
                        {
                            if (MessageBox.Show($"第{strMaterialName}行,物料名称与备案的物料名称不一致，是否替换", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                for (int i = 0; i < dtNew.Rows.Count; i++)
                                {
                                    string strMaterialCode = dtNew.Rows[i]["物料号"].ToString().Trim();
                                    string strSupplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();
                                    string strSupplierName1 = dtNew.Rows[i]["物料名称"].ToString().Trim();
                                    string materialName = SelMaterialInfoMaterialName(strMaterialCode, strSupplierCode);
                                    if (strSupplierName1 != materialName)
                                    {
                                        dtNew.Rows[i]["物料名称"] = materialName;
                                    }
                                }
                            }
                        }
                        #region 载打印标签
                        // Only label rows are split and numbered, and only then is the grid
                        // rebound.
                        if (printidentify == "打印标签")
                        {
                            DataTable dtNew1 = dtNew.Clone();
                            dtNew1.Rows.Clear();
                            // The per-box split is the same as in gysExeclAddData: with 实装 10 and
                            // a total of 25 there are boxes of 10, 10 and 5.
                            for (int i = 0; i < dtNew.Rows.Count; i++)
                            {
                                double decQty = Convert.ToDouble(dtNew.Rows[i]["规格"].ToString().Trim());
                                double alldecQty = Convert.ToDouble(dtNew.Rows[i]["总数"].ToString().Trim());
                                if (alldecQty % decQty == 0)
                                {
                                    int num = Convert.ToInt32(alldecQty / decQty);
                                    for (double j = 0; j < num; j++)
                                    {
                                        dtNew.Rows[i]["实装"] = decQty;
                                        dtNew1.Rows.Add(dtNew.Rows[i].ItemArray);
                                    }
                                }
                                else
                                {
                                    double decyu = alldecQty % decQty;
                                    int num = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(alldecQty / Convert.ToDouble(decQty))));
                                    for (int j = 0; j < num; j++)
                                    {
                                        if (j == num - 1)
                                        {
                                            dtNew.Rows[i]["实装"] = decyu;
                                            dtNew1.Rows.Add(dtNew.Rows[i].ItemArray);
                                        }
                                        else
                                        {
                                            dtNew.Rows[i]["实装"] = decQty;
                                            dtNew1.Rows.Add(dtNew.Rows[i].ItemArray);
                                        }
                                    }
                                }
                            }
                            // dtNew2 receives the box rows regrouped by supplier code, so each
                            // supplier's rows sit together.
                            DataTable dtNew2 = dtNew1.Clone();
                            dtNew2.Rows.Clear();
                            cbx_SupplierId.Items.Clear();
                            // The items are rebuilt from this import's supplier codes, one per
                            // group, in the order each code first appears.
                            foreach (var iu in dtNew1.Rows.Cast<DataRow>().GroupBy(dr => dr["供应商编码"].ToString()))
                            {
                                // The list was cleared above, so it holds this import's codes.
                                cbx_SupplierId.Items.Add(iu.Key);
                                // The rows returned by Select are live rows of dtNew1, so filling
                                // 订单号, 包装序号 and 总箱数 changes them before they are copied.
                                DataRow[] rows = dtNew1.Select($"供应商编码='{iu.Key.Replace("'", "''")}'");
                                // Each supplier code gets its own ASN: the code followed by a
                                // RandomNum value.
                                string code = iu.Key + RandomNum();//原ASN

                                for (int i = 0; i < rows.Length; i++)
                                {
                                    rows[i]["订单号"] = code;
                                    string Zeros = "";
                                    // 包装序号 is the 1-based position among the supplier's boxes,
                                    // left-padded with zeros to five digits. Index 0 gives 00001,
                                    // index 11 gives 00012 and index 99999 gives 100000.
                                    if (i.ToString().Length <= 5)
                                    {
                                        for (int j = 0; j < 5 - (i + 1).ToString().Length; j++)
                                        {
                                            Zeros = Zeros + "0";
                                        }
                                        Zeros = Zeros + (i + 1);
                                    }
                                    else
                                    {
                                        for (int j = 0; j < i.ToString().Length; j++)
                                        {
                                            Zeros = Zeros + "0";
                                        }
                                        Zeros = Zeros + (i + 1);
                                    }
                                    rows[i]["包装序号"] = Zeros;
                                    // 总箱数 is the supplier's box count and is the same on all of
                                    // that supplier's rows.
                                    rows[i]["总箱数"] = rows.Length;
                                    dtNew2.Rows.Add(rows[i].ItemArray);
                                }
                            }
                            int rowsCount = dtNew2.Rows.Count;
                            #region  生产ASN
                            // Unique codes are requested and applied as in gysExeclAddData.
                            DataTable dt1 = DALTETECLabelTable.DALTETECBarcode(rowsCount.ToString());
                            if (dt1 != null)
                            {
                                string[] barcode = dt1.Rows[0][0].ToString().Trim().Split(',');
                                if (rowsCount == barcode.Length)
                                {
                                    for (int i = 0; i < dtNew2.Rows.Count; i++)
                                    {
                                        dtNew2.Rows[i]["唯一码"] = "3" + barcode[i].Trim();
                                    }
                                }
                            }
                            #endregion
                            #region 根据ASN单号排序
                            var tab = dtNew2.Copy();
                            // LEN in a DataColumn expression gives the string length. The sort
                            // therefore orders rows by the length of 订单号 and then by the length of
                            // 包装序号, not by their text.
                            tab.Columns.Add("ASN", typeof(long), "len(订单号)");
                            tab.Columns.Add("bzxh", typeof(long), "len(包装序号)");
                            DataView dv = tab.DefaultView;
                            dv.Sort = "ASN ASC,bzxh ASC";
                            tab = dv.ToTable();
                            // The helper columns are removed before binding, so the grid and
                            // GetDgvToTable see only data columns.
                            tab.Columns.Remove("ASN");
                            tab.Columns.Remove("bzxh");
                            dgv_execl.DataSource = tab;
                            #endregion
                            dgv_execl.ClearSelection();
                            //记录打印格式
                            ConfigurationManager.Instance.LoadConfig();
                            // Clears printidentifying for the new rows, as the supplier path does.
                            ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                            ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
                            ConfigurationManager.Instance.LoadConfig();
                        }
                        #endregion
                    }
                }
                else
                {
                    MessageBox.Show("客户Excel导入模板不存在：包装序号列、实装列、订单号列和总箱数列");
                    return;
                }
            }
            else
            {
                MessageBox.Show("客户Excel导入模板不存在：包装序号列、实装列、订单号列和总箱数列");
            }
        }

        #endregion
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <returns></returns>
        private bool SelMaterialCodeAndSupplierCode_Exists(string MaterialCode, string SupplierCode)
        {
            // Counts the matching Material rows, and any count above zero means the pair is known.
            // The material code is compared with the Name column.
            string sql = @"select count(*) from Material where Name=@Name and SupplierCode=@SupplierCode";
            if (Convert.ToInt32(new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode)).Rows[0][0].ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 查找唯一规格
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoSpec(string MaterialCode, string SupplierCode)
        {
            // Returns the first matching row's spec, or an empty string when nothing matches. The
            // other SelMaterialInfo lookups below follow the same pattern for their own column.
            string sql = @"select spec from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 查找物料料名
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoAlias(string MaterialCode, string SupplierCode)
        {
            // The customer path stores this alias as 供应商物料号.
            string sql = @"select alias from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 查找供应商名称
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoSupplierName(string MaterialCode, string SupplierCode)
        {
            string sql = @"select suppliername from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 查找物料名称
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoMaterialName(string MaterialCode, string SupplierCode)
        {
            // The value treated as the material name is read from the Code column.
            string sql = @"select code from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 运输包装类型
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoPackageModel(string MaterialCode, string SupplierCode)
        {
            string sql = @"select PackageModel from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 大小标签标志
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoParam(string MaterialCode, string SupplierCode)
        {
            string sql = @"select param from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 库位
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoStoragePositionName(string MaterialCode, string SupplierCode)
        {
            string sql = @"select storagepositionname from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 仓库代码
        /// </summary>
        /// <returns></returns>
        private string SelMaterialInfoExternalCode(string MaterialCode, string SupplierCode)
        {
            string sql = @"select externalcode from Material where Name=@Name and SupplierCode=@SupplierCode";
            var dt = new SQLiteHelper().ExecuteQuery(sql,
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode));
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
        /// <summary>
        /// 标签打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Printing reads back what dgv_execl currently shows. After a failed import that is
            // the previous rows, or the row-less template, which gives the empty-list message.
            DataTable selPrintTable = GetDgvToTable(dgv_execl);
            if (selPrintTable.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }

            #region 重复打印
            ConfigurationManager.Instance.LoadConfig();
            // Convert.ToBoolean accepts only true or false text, ignoring case, and any other text
            // throws.
            bool printidentifying = Convert.ToBoolean(ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText);
            ConfigurationManager.Instance.LoadConfig();

            if (printidentifying)
            {
                MessageBox.Show("信息列表已打印");
                return;
            }
            #endregion

            // The paper size is matched by its displayed text. Text typed into the combo that
            // matches neither item prints nothing.
            string printSize = cbx_Size.Text.Trim();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string sRole = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                switch (printSize)
                {
                    case "张家口大标签":
                        XRZQZBiglabel xtrreport1 = new XRZQZBiglabel(selPrintTable, "big");
                        xtrreport1.ShowPreviewDialog();
                        break;
                    case "张家口小标签":
                        XRZQZSmallLabel xtrreport = new XRZQZSmallLabel(selPrintTable, "small");
                        xtrreport.ShowPreviewDialog();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 打印ANS标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PrintASN_Click(object sender, EventArgs e)
        {
            // Builds one ASN detail row for each group of box rows sharing supplier, material,
            // batch and ASN, then previews the report.
            DataTable selPrintTable = GetDgvToTable(dgv_execl);
            if (selPrintTable.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }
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

            dataTable.Rows.Clear();
            // The picker is visible only for roles other than supplier. There the user must give
            // one supplier code, from the list khExeclAddData fills, and only that supplier's rows
            // are summarised.
            if (cbx_SupplierId.Visible)
            {
                string supplierid = cbx_SupplierId.Text.Trim();
                if (string.IsNullOrWhiteSpace(supplierid))
                {
                    MessageBox.Show("供应商编码不能为空");
                    return;
                }
                // GetDgvToTable makes every column a string column, which Field<string> requires.
                var groupedResult = selPrintTable
                        .AsEnumerable()
                        .Where(t => t.Field<string>("供应商编码") == supplierid)
                        .GroupBy(rows => new
                        {
                            SupplierId = rows.Field<string>("供应商编码"),
                            MaterialCode = rows.Field<string>("物料号"),
                            LOT = rows.Field<string>("批次号"),
                            ASN = rows.Field<string>("订单号")
                        })
                        .Select(g => new
                        {
                            Kay = g.Key,
                            Value = g.ToList()
                        });
                foreach (var group in groupedResult)
                {
                    string ASN = group.Kay.ASN;
                    string SupplierId = group.Kay.SupplierId;
                    string MaterialCode = group.Kay.MaterialCode;
                    string LOT = group.Kay.LOT;

                    string SupplierName = SelMaterialInfoSupplierName(MaterialCode, SupplierId);
                    string MaterialName = SelMaterialInfoMaterialName(MaterialCode, SupplierId);
                    string SNP = SelMaterialInfoSpec(MaterialCode, SupplierId);
                    decimal qty = 0;
                    // TotalPackages counts the box rows and TotalQty sums their 实装, so boxes of
                    // 10, 10 and 5 give 3 and 25. SNP comes from Material, not from the rows.
                    int packages = group.Value.Count;
                    foreach (DataRow result in group.Value)
                    {
                        string ShowNums = result["实装"].ToString();
                        qty = qty + Convert.ToDecimal(ShowNums);
                    }
                    DataRow _dataRow1 = dataTable.NewRow();
                    _dataRow1["ASN"] = ASN;
                    _dataRow1["MaterialCode"] = MaterialCode;
                    _dataRow1["MaterialName"] = MaterialName;
                    _dataRow1["TotalQty"] = qty;
                    _dataRow1["SNP"] = SNP;//规格
                    _dataRow1["TotalPackages"] = packages;//箱数
                    _dataRow1["LOT"] = LOT;
                    _dataRow1["SupplierId"] = SupplierId;
                    _dataRow1["SupplierName"] = SupplierName;
                    dataTable.Rows.Add(_dataRow1);
                }
            }
            else
            {
                // For the supplier role every row is summarised without a supplier filter.
                var groupedResult = selPrintTable
                        .AsEnumerable()
                        .GroupBy(rows => new
                        {
                            SupplierId = rows.Field<string>("供应商编码"),
                            MaterialCode = rows.Field<string>("物料号"),
                            LOT = rows.Field<string>("批次号"),
                            ASN = rows.Field<string>("订单号")
                        })
                        .Select(g => new
                        {
                            Kay = g.Key,
                            Value = g.ToList()
                        });
                foreach (var group in groupedResult)
                {
                    string ASN = group.Kay.ASN;
                    string SupplierId = group.Kay.SupplierId;
                    string MaterialCode = group.Kay.MaterialCode;
                    string LOT = group.Kay.LOT;

                    string SupplierName = SelMaterialInfoSupplierName(MaterialCode, SupplierId);
                    string MaterialName = SelMaterialInfoMaterialName(MaterialCode, SupplierId);
                    string SNP = SelMaterialInfoSpec(MaterialCode, SupplierId);
                    decimal qty = 0;
                    int packages = group.Value.Count;
                    foreach (DataRow result in group.Value)
                    {
                        string ShowNums = result["实装"].ToString();
                        qty = qty + Convert.ToDecimal(ShowNums);
                    }
                    DataRow _dataRow1 = dataTable.NewRow();
                    _dataRow1["ASN"] = ASN;
                    _dataRow1["MaterialCode"] = MaterialCode;
                    _dataRow1["MaterialName"] = MaterialName;
                    _dataRow1["TotalQty"] = qty;
                    _dataRow1["SNP"] = SNP;//规格
                    _dataRow1["TotalPackages"] = packages;//箱数
                    _dataRow1["LOT"] = LOT;
                    _dataRow1["SupplierId"] = SupplierId;
                    _dataRow1["SupplierName"] = SupplierName;
                    dataTable.Rows.Add(_dataRow1);
                }
            }
            // The whole summary goes into one report, shown as a preview.
            XRZQZASN xtrreport = new XRZQZASN(dataTable);
            xtrreport.ShowPreviewDialog();
        }

        #region 批量打印ASN
        private void btn_BatchPrintASN_Click(object sender, EventArgs e)
        {
            // Splits the rows by 订单号 and prints one ASN report for each ASN, summarising its
            // supplier, material and batch groups.
            DataTable selPrintTable = GetDgvToTable(dgv_execl);
            if (selPrintTable.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }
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

            dataTable.Rows.Clear();
            var ASNResult = selPrintTable
                        .AsEnumerable()
                        .GroupBy(t => new { ASN = t.Field<string>("订单号") })
                        .Select(m => new { Kay = m.Key, Value = m.ToList() });
            foreach (var znaa in ASNResult)
            {
                var result = znaa.Value
                                .AsEnumerable()
                                .GroupBy(rows => new
                                {
                                    SupplierId = rows.Field<string>("供应商编码"),
                                    MaterialCode = rows.Field<string>("物料号"),
                                    LOT = rows.Field<string>("批次号")
                                })
                                .Select(g => new
                                {
                                    Kay = g.Key,
                                    Value = g.ToList()
                                });
                // The detail table is emptied for each ASN, so each report holds only that ASN's
                // groups.
                dataTable.Rows.Clear();
                foreach (var group in result)
                {
                    string ASN = znaa.Kay.ASN;
                    string SupplierId = group.Kay.SupplierId;
                    string MaterialCode = group.Kay.MaterialCode;
                    string LOT = group.Kay.LOT;

                    string SupplierName = SelMaterialInfoSupplierName(MaterialCode, SupplierId);
                    string MaterialName = SelMaterialInfoMaterialName(MaterialCode, SupplierId);
                    string SNP = SelMaterialInfoSpec(MaterialCode, SupplierId);
                    decimal qty = 0;
                    int packages = group.Value.Count;
                    foreach (DataRow rowsss in group.Value)
                    {
                        string ShowNums = rowsss["实装"].ToString();
                        qty = qty + Convert.ToDecimal(ShowNums);
                    }
                    DataRow _dataRow1 = dataTable.NewRow();
                    _dataRow1["ASN"] = ASN;
                    _dataRow1["MaterialCode"] = MaterialCode;
                    _dataRow1["MaterialName"] = MaterialName;
                    _dataRow1["TotalQty"] = qty;
                    _dataRow1["SNP"] = SNP;//规格
                    _dataRow1["TotalPackages"] = packages;//箱数
                    _dataRow1["LOT"] = LOT;
                    _dataRow1["SupplierId"] = SupplierId;
                    _dataRow1["SupplierName"] = SupplierName;
                    dataTable.Rows.Add(_dataRow1);
                }
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    XRZQZASN xtrreport = new XRZQZASN(dataTable);
                    // Turning off the margins warning lets each Print run without a margins
                    // prompt.
                    xtrreport.PrintingSystem.ShowMarginsWarning = false;
                    // Each ASN is its own print job on the default printer.
                    xtrreport.Print();
                }
            }
        }
        #endregion
        /// <summary>
        /// 列表转Table
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private DataTable GetDgvToTable(DataGridView dgv)
        {
            // Rebuilds a DataTable of string columns from the grid. Each grid column's Name
            // becomes the column name, and the print methods then look columns up by the Chinese
            // headers.
            DataTable table = new DataTable();

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataColumn column = new DataColumn(dgv.Columns[i].Name.ToString());
                table.Columns.Add(column);
            }

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                DataRow row = table.NewRow();
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    // Each cell is converted with ToString and trimmed, so every value, quantities
                    // included, comes back as text.
                    row[j] = dgv.Rows[i].Cells[j].Value.ToString().Trim();
                }
                table.Rows.Add(row);
            }
            return table;
        }
        /// <summary> 生成ASN 日期+十位随机数 </summary>        
        private string RandomNum()
        {
            // Builds the 16-digit part of an ASN: yyMMdd followed by ten digits.
            long tick = DateTime.Now.Ticks;
            // The seed ORs the low 32 bits of the tick count with the bits above them.
            Random ran = new Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));
            // Next(0, 9) yields 0 to 8, so iR1, iR2 and iR3 are never 9, while the digits from
            // GetRandomByGuid range from 0 to 9.
            int iR1 = ran.Next(0, 9);
            // r1, and the generator behind iR3, each take a seed from a new GUID hash code instead
            // of the tick count.
            Random r1 = new Random(GetRandomSeedbyGuid());
            int iR2 = ran.Next(0, 9);
            int iR3 = new Random(GetRandomSeedbyGuid()).Next(0, 9);
            DateTime dt = DateTime.Now;
            // The order is date, iR3, three r1 digits, iR1, iR2, then four r1 digits: 6 + 1 + 3 +
            // 1 + 1 + 4 = 16 characters.
            string AsnNum = dt.ToString("yyMMdd") + iR3 + GetRandomByGuid(r1, 3) + iR1 + iR2 + GetRandomByGuid(r1, 4);
            return AsnNum;
        }
        /// <summary>
        /// 10位随机数
        /// </summary>
        /// <param name="rand"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static string GetRandomByGuid(Random rand, int len)
        {
            // Appends len digits, each from 0 to 9, drawn from the given generator.
            StringBuilder randomStr = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                randomStr.Append(rand.Next(0, 10));
            }
            return randomStr.ToString();
        }
        private static int GetRandomSeedbyGuid()
        {
            // The GUID's hash code serves as a seed, and any int, negative included, is accepted
            // by Random.
            return Guid.NewGuid().GetHashCode();
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_UpMaterialInfo_Click(object sender, EventArgs e)
        {
            UpLocalMaterialInfo();
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        private void UpLocalMaterialInfo()
        {
            try
            {
                // A blank connection string is only logged, and the method carries on.
                if (string.IsNullOrWhiteSpace(SQLiteHelper.connectionString))
                {
                    Log.WriteLog("打印标签界面，连接数据库字符为空！");
                }

                ConfigurationManager.Instance.LoadConfig();
                string userName = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyname").InnerText;
                string agencyPassword = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencypassword").InnerText;
                string agencyterritory = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyterritory").InnerText;
                string IP = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencysite").InnerText;
                string Port = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//agencyport").InnerText;

                ConfigurationManager.Instance.LoadConfig();
                string machineCode = MachineCode.GetMachineCodeString().Trim();
                string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                string password = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password", "");
                string sql = "select * from register where machinecode=@machinecode and role=@role";
                DataTable dataTable = new SQLiteHelper().ExecuteQuery(sql,
                    SQLiteHelper.MakeSQLiteParameter("@machinecode", DbType.String, machineCode),
                    SQLiteHelper.MakeSQLiteParameter("@role", DbType.String, role));
                // Without a registration row for this machine and role, nothing is requested. The
                // else branch logs whichever of machine code, password and role is blank.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    string code = dataTable.Rows[0]["code"].ToString();
                    // The warehouse name comes from the DALTETEC key created by
                    // UpdateConfiguration, which is blank until someone sets it.
                    string warehouseName = ConfigManager.ReadValueByKey(ConfigurationFile.XML, "DALTETEC", "Warehouse");
                    this.Cursor = Cursors.WaitCursor;
                    // The service address and method name come from the application's appSettings.
                    string UpLabelBuilderURL = System.Configuration.ConfigurationManager.AppSettings["UpLabelBuilderURL"];
                    string MethodName = System.Configuration.ConfigurationManager.AppSettings["MethodName"];

                    // The request sends the warehouse name, password, registered code and role as
                    // named parameters.
                    Dictionary<string, string> retultLabel = new Dictionary<string, string>();
                    retultLabel.Add("name", warehouseName);
                    retultLabel.Add("_password", password);
                    retultLabel.Add("code", code);
                    retultLabel.Add("role", role);
                    string sss = WebServiceHelper.HttpPostWebService(UpLabelBuilderURL, MethodName, retultLabel, Encoding.GetEncoding("UTF-8"));
                    // The reply must be a JSON object with string values. Status, Data and Message
                    // are the keys read from it.
                    Dictionary<string, string> _dicUpdateLocalMaterialInfo = JsonConvert.DeserializeObject<Dictionary<string, string>>(sss);

                    // A reply without Status shows nothing and leaves Material unchanged.
                    if (_dicUpdateLocalMaterialInfo.ContainsKey("Status"))
                    {
                        if (Convert.ToBoolean(_dicUpdateLocalMaterialInfo["Status"].Trim()))
                        {
                            // Data holds the material rows as a JSON table. An empty Data gives a
                            // role-specific message and changes nothing.
                            string strMessage2 = _dicUpdateLocalMaterialInfo["Data"]?.Trim();
                            if (string.IsNullOrWhiteSpace(strMessage2))
                            {
                                if (role == "供应商")
                                {
                                    MessageBox.Show(string.Format("更新数据为空，原因：供应商编号为：{0}，获取的数据为空", code));
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("更新数据为空"));
                                }
                            }
                            else
                            {
                                try
                                {
                                    // The deserialised table must contain every column read below,
                                    // or the indexer throws and the error is logged and rethrown.
                                    // SupplierID fills the SupplierCode column.
                                    DataTable dt = JsonConvert.DeserializeObject<DataTable>(strMessage2);
                                    // Every local material row is deleted in the same transaction
                                    // as the insert, so a failed update keeps the table.
                                    string SQLString = "delete from material";
                                    StringBuilder strSql = new StringBuilder();
                                    strSql.Append("insert into Material(");
                                    strSql.Append("Name,Code,Spec,Customer,MaterialClass,MinInventory,OptimisticLockField");
                                    strSql.Append(",Warehouse,Name2,DefaultPKG,Alias,IsForceBySpec,MLength,MWidth,MHeight,MWeight,IsNeedQA,SNP,SupplierName,SupplierCode");
                                    strSql.Append(",PackageModel,Param,StoragePositionName,ExternalCode)");
                                    strSql.Append(" values (");
                                    strSql.Append("@Name,@Code,@Spec,@Customer,@MaterialClass,@MinInventory,@OptimisticLockField");
                                    strSql.Append(",@Warehouse,@Name2,@DefaultPKG,@Alias,@IsForceBySpec,@MLength,@MWidth,@MHeight,@MWeight,@IsNeedQA,@SNP,@SupplierName,@SupplierCode");
                                    strSql.Append(",@PackageModel,@Param,@StoragePositionName,@ExternalCode)");
                                    string sqlString = strSql.ToString();
                                    List<SQLiteParameter[]> cmdParms = new List<SQLiteParameter[]>();
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        SQLiteParameter[] parameters = {
                                                            SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String,dt.Rows[i]["Name"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@Code", DbType.String,dt.Rows[i]["Code"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@Spec", DbType.String,dt.Rows[i]["Spec"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@Customer", DbType.String,dt.Rows[i]["Customer"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@MaterialClass", DbType.String,dt.Rows[i]["MaterialClass"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@MinInventory", DbType.String,dt.Rows[i]["MinInventory"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@OptimisticLockField", DbType.String,dt.Rows[i]["OptimisticLockField"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@Warehouse", DbType.String,dt.Rows[i]["Warehouse"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@Name2", DbType.String,dt.Rows[i]["Name2"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@DefaultPKG", DbType.String,dt.Rows[i]["DefaultPKG"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@Alias", DbType.String,dt.Rows[i]["Alias"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@IsForceBySpec", DbType.String,dt.Rows[i]["IsForceBySpec"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@MLength", DbType.String,dt.Rows[i]["MLength"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@MWidth", DbType.String,dt.Rows[i]["MWidth"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@MHeight", DbType.String,dt.Rows[i]["MHeight"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@MWeight", DbType.String,dt.Rows[i]["MWeight"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@IsNeedQA", DbType.String,dt.Rows[i]["IsNeedQA"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@SNP", DbType.String,dt.Rows[i]["SNP"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@SupplierName", DbType.String,dt.Rows[i]["SupplierName"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String,dt.Rows[i]["SupplierID"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@PackageModel", DbType.String,dt.Rows[i]["PackageModel"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@Param", DbType.String,dt.Rows[i]["Param"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@StoragePositionName", DbType.String,dt.Rows[i]["StoragePositionName"].ToString().Trim()),
                                                            SQLiteHelper.MakeSQLiteParameter("@ExternalCode", DbType.String,dt.Rows[i]["ExternalCode"].ToString().Trim())};

                                        cmdParms.Add(parameters);
                                    }
                                    // One parameter set per material row is handed over together
                                    // with the delete statement.
                                    new SQLiteHelper().ExecuteNonQueryBatch(sqlString, cmdParms, SQLString);
                                    MessageBox.Show("更新数据成功！");
                                }
                                catch (Exception ex)
                                {
                                    Log.WriteLog(ex);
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
                            // A false Status shows and logs the service's Message.
                            string strMessage3 = _dicUpdateLocalMaterialInfo["Message"].Trim();
                            Log.WriteLog(string.Format("请求异常，{0}", strMessage3));
                            MessageBox.Show(string.Format("请求异常，{0}", strMessage3));
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(machineCode))
                    {
                        Log.WriteLog("打印标签界面，machineCode为：" + machineCode);
                    }
                    if (string.IsNullOrWhiteSpace(password))
                    {
                        Log.WriteLog("打印标签界面，password为：" + password);
                    }
                    if (string.IsNullOrWhiteSpace(role))
                    {
                        Log.WriteLog("打印标签界面，role为：" + role);
                    }
                    MessageBox.Show("注册信息未找到！");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                GC.Collect();
            }
        }
        /// <summary>
        /// Set by khExeclAddData for the rows of one import, and blank until a label row is seen.
        /// </summary>
        private string printidentify = string.Empty;
    }
}
