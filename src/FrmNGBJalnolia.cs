using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Cells;
using Pivots;
using System.Linq;
using System.IO;
using Pivots.Commons;
using System.Text.RegularExpressions;
using System.Data.SQLite;
using System.Text;
using System.Management;
using DevExpress.XtraReports.UI;
using System.Drawing.Text;
using Newtonsoft.Json;

namespace 生成二维码
{
    public partial class FrmNGBJalnolia : Form
    {
        /// <summary>
        /// Mode chosen by khExeclAddData for the rows now shown: '打印标签', '有订单号打印标签', '客户补标签打印', or
        /// empty while a customer import is being checked. The supplier path never sets it, and
        /// btn_Print_Click passes it to the report constructors only when the role is not '供应商'.
        /// </summary>
        private string printidentify = string.Empty;

        /// <summary>
        /// Column layout read from the template, holding no rows. btn_execl_Click requires an
        /// imported sheet to carry exactly these column names after trimming, and treats null as a
        /// missing template.
        /// </summary>
        private DataTable _dgvExecl;
        /// <summary>
        /// Required columns keyed by template column index. The value is the header text, or
        /// 'Time,' plus the header text for a column that must hold a date. GetDGV_Data matches
        /// entries by value against imported column names, never by index.
        /// </summary>
        private Dictionary<int, string> _RequiredFields;

        public FrmNGBJalnolia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. Every file under the ExeclTemplate folder is checked, and
        /// each match reloads the grid. When several files match, such as an .xlsx and an .xls or
        /// copies in subfolders, the last one enumerated decides the layout.
        /// </summary>
        private void FrmNGBJalnolia_Load(object sender, EventArgs e)
        {
            // The folder name is joined by plain concatenation, so it lands inside the application
            // folder only when ApplicationBase ends with a directory separator.
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            path = path + "ExeclTemplate";
            // Without the folder nothing is loaded: the grid stays empty, _dgvExecl stays null,
            // and a later import stops with the missing-template message.
            if (Directory.Exists(path))
            {
                // The search covers subfolders and every extension. A non-Excel file can still
                // match by name, but it is not loaded.
                string[] files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
                foreach (var item in files)
                {
                    string name = Path.GetFileNameWithoutExtension(item);

                    // A file named "x$Name" is matched as "Name" only when the '$' is the second
                    // character. For example, "1$FrmNGBJalnolia" matches, but "ab$FrmNGBJalnolia"
                    // does not.
                    name = name.IndexOf('$') == 1 ? name.Split('$')[1].ToString() : name;

                    // The template is opened from the folder it was found in, under the name
                    // without its prefix, as for an Excel owner file "~$宁波英瑞杰" beside
                    // "宁波英瑞杰"; a prefixed template with no such file beside it is opened itself.
                    string path1 = Path.Combine(Path.GetDirectoryName(item), name + Path.GetExtension(item));
                    path1 = File.Exists(path1) ? path1 : item;

                    // Case-sensitive comparison with the form caption set in the designer.
                    // 'FrmNGBJalnolia.xlsx' and '1$FrmNGBJalnolia.xlsx' both match, while
                    // 'frmngbjalnolia.xlsx' does not.
                    if (this.Text == name)
                    {
                        // Only the lower-case extensions pass here, even though dgvload_Excle
                        // lower-cases the extension before choosing a load format. A file saved as
                        // '.XLSX' is therefore skipped.
                        if (Path.GetExtension(item) == ".xlsx" || Path.GetExtension(item) == ".xls")
                        {
                            dgvload_Excle(path1);
                        }


                        // Runs for every name match, even one that was not loaded. With only
                        // header columns bound, widths come from header text alone. With no table
                        // bound, the grid has no columns, so nothing is sized.
                        AutoSizeTable(dgv_execl);
                    }
                }
            }


            // Selects 'A4', the first entry. btn_Print_Click switches on the combo's text, so
            // typed text that matches none of the four entries prints nothing.
            cbx_Size.SelectedIndex = 0;

            // Marks the list as not yet printed. The document is loaded fresh, printidentifying is
            // set to 'false' and saved, then loaded again so the in-memory copy matches the file.
            // SelectSingleNode returns null when the element is absent, and the assignment then
            // throws NullReferenceException.
            ConfigurationManager.Instance.LoadConfig();
            ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
            ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
            ConfigurationManager.Instance.LoadConfig();    //缓存中读取

            //初始化系统参数
            UpdateConfiguration();

        }

        /// <summary>
        /// This makes sure manifest/Warehouse and its NGB_JALNOLIA key exist, because the material
        /// update reads that key.
        /// </summary>
        private void UpdateConfiguration()
        {
            // Built by plain concatenation like the template path, so the file is looked for in
            // the application folder only when BaseDirectory ends with a directory separator.
            string path = AppDomain.CurrentDomain.BaseDirectory + "CONFIGURATION.XML";

            // The Warehouse parent is ensured first, since the key check below looks up its XPath
            // under manifest/Warehouse.
            if (!ConfigManager.JudgeNode(path, "manifest", "Warehouse"))
            {
                ConfigManager.Update(path, "manifest", "Warehouse", "", "");
            }

            if (!ConfigManager.JudgeNode(path, "manifest/Warehouse", "//add[@key='NGB_JALNOLIA']"))
            {
                // The key is written with an empty value. Until it is filled in,
                // UpLocalMaterialInfo sends an empty 'name' to the web service.
                ConfigManager.UpdateOrCreateAppSetting(ConfigurationFile.XML, "NGB_JALNOLIA", "", "Warehouse");
            }
        }

        /// <summary>
        /// Builds the column layout from a template file. It opens the workbook by extension, takes
        /// the worksheet whose name equals the configured Role, and records required columns from
        /// the header colours. It then exports the sheet as strings with the first row as headers
        /// and creates a row-less table with one string column per exported column. An unsupported
        /// extension or a missing sheet returns without changing _dgvExecl or the grid.
        /// </summary>
        private void dgvload_Excle(string fileName)
        {
            try
            {
                Workbook wb = null;
                FileInfo fileInfo = new FileInfo(fileName);


                // Only .xlsx and .xls, in any letter case, get a load format. Anything else leaves
                // wb null, and the method returns.
                if (fileInfo.Extension.ToLower().Equals(".xlsx"))
                {
                    wb = new Workbook(fileName, new LoadOptions(LoadFormat.Xlsx));
                }
                else if (fileInfo.Extension.ToLower().Equals(".xls"))
                {
                    wb = new Workbook(fileName, new LoadOptions(LoadFormat.Excel97To2003));
                }

                if (wb == null)
                {
                    return;
                }


                Worksheet sheet = null;

                // The sheet is picked by name, so the template needs one worksheet per role name,
                // for example one named '供应商' for the supplier role. When no sheet of that name is
                // found, the null check below returns and nothing is loaded.
                string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");

                sheet = wb.Worksheets[role];

                if (sheet == null)
                {
                    return;
                }

                // Header colours are read before the export, so _RequiredFields is already
                // replaced even if the export below throws.
                Get_Add_RequiredFields(sheet);


                DataTable dttemp = new DataTable();

                // MaxRow and MaxColumn are zero-based indexes of the last used row and column,
                // hence the +1 to make counts. The final true turns row 0 into column names, so
                // data rows start at the sheet's second row.
                dttemp = sheet.Cells.ExportDataTableAsString(0, 0, sheet.Cells.MaxRow + 1, sheet.Cells.MaxColumn + 1, true);

                DataTable dtNew = new DataTable();

                if (dttemp == null)
                {
                    return;
                }

                #region 去除空行

                // Collects the indexes of rows in which every cell is empty after trimming.
                List<int> rows = new List<int>();


                for (int i = 0; i < dttemp.Rows.Count; i++)
                {
                    bool flag = true;
                    for (int j = 0; j < dttemp.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(dttemp.Rows[i][j].ToString().Trim()))
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        rows.Add(i);
                    }
                }
                // Removes from the highest index down so each removal leaves the lower indexes
                // valid. With blank rows [2, 5], row 5 goes first; removing row 2 first would
                // shift the old row 5 to index 4. The loop condition stays true as i decrements,
                // so the i < 0 check ends it, including at once for an empty list where i starts
                // at -1.
                for (int i = rows.Count - 1; i < rows.Count; i--)
                {
                    if (i < 0)
                    {
                        break;
                    }
                    dttemp.Rows.RemoveAt(rows[i]);
                }

                #endregion


                int rowCount = dttemp.Rows.Count;

                int colCount = dttemp.Columns.Count;

                // Only the column names are copied into dtNew. The template's data rows, including
                // those that survive the blank-row pass, are not carried over.
                for (int i = 0; i < colCount; i++)
                {
                    // A blank header becomes 'column' plus its zero-based index, for example
                    // 'column3' for the fourth column.
                    string colName = "column" + i;

                    string colname = dttemp.Columns[i].ColumnName.Trim();

                    if (!string.IsNullOrEmpty(colname))
                    {
                        colName = colname;
                    }

                    // Appends '_1' until the name is free. Headers '批次号' and '批次号 ' both trim to
                    // '批次号', so the second becomes '批次号_1'. The imported sheet in btn_execl_Click
                    // gets no such renaming, so its names must equal these adjusted ones.
                    while (true)
                    {

                        if (!dtNew.Columns.Contains(colName))
                        {
                            break;
                        }
                        colName += "_1";
                    }

                    dtNew.Columns.Add(new DataColumn(colName));
                }


                // Stored for btn_execl_Click's column check, and bound so the grid shows the
                // template's columns with no rows.
                _dgvExecl = dtNew;

                dgv_execl.DataSource = dtNew;
            }
            catch (Exception ex)
            {
                // The message is shown, and the exception is then rethrown out of the Load
                // handler.
                MessageBox.Show(ex.Message.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// 自动调整所有列宽
        /// </summary>
        /// <param name="dgData"></param>
        private void AutoSizeTable(DataGridView dgData)
        {
            // Sizes each column in turn with AutoSizeCol. The grid must be bound to a DataTable,
            // because AutoSizeCol casts its DataSource.
            int columnCount = dgData.Columns.Count;

            for (int i = 0; i < columnCount; i++)
            {
                AutoSizeCol(dgData, i);
            }
        }

        /// <summary>
        /// 自动调整列宽
        /// </summary>
        /// <param name="dgData"></param>
        /// <param name="colIndex"></param>
        private static void AutoSizeCol(DataGridView dgData, int colIndex)
        {
            // Row count comes from the bound DataTable. The grid holds the same number of rows
            // because AllowUserToAddRows is false in the designer, so there is no extra new-row
            // line. A grid bound to anything other than a DataTable makes this cast throw.
            int rowsCount = ((DataTable)dgData.DataSource).Rows.Count;          //数据行数
            // Encoding.Default.GetBytes(str)  GBK（汉字：两字节；数字、字母等ASCII码：一字节)  
            int maxWidth = Encoding.Default.GetBytes(dgData.Columns[colIndex].HeaderText).Length;    //当前列标题包含 汉字：两字节；数字、字母等ASCII码：一字节 字符数
            int cellwidth;
            for (int i = 0; i < rowsCount; i++)
            {
                // The indexer is [column, row].
                if (dgData[colIndex, i].Value != null)
                {
                    // Trimmed cell text is measured the same way as the header, and the largest
                    // byte count wins.
                    cellwidth = Encoding.Default.GetBytes(dgData[colIndex, i].Value.ToString().Trim()).Length;
                    if (cellwidth > maxWidth)
                    {
                        maxWidth = cellwidth;
                    }
                }
            }
            // Uses 13 pixels per byte. A header '物料号' measures 6 bytes and a longest cell
            // 'ABC12345' measures 8, so the column gets 8 * 13 = 104 pixels.
            dgData.Columns[colIndex].Width = maxWidth * 13;
        }

        /// <summary>
        /// Imports a user-chosen workbook. The steps run in order because each needs the one
        /// before: read the first sheet, drop blank rows, require the template layout from load,
        /// and compare column names. It then runs the required-field checks, finds this machine's
        /// registration, and hands the rows to the role's processing method.
        /// </summary>
        private void btn_execl_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            // Two filter entries, so the dialog lists either .xlsx or .xls files depending on the
            // entry the user picks.
            dlg.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";

            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dlg.Multiselect = false;

            // Closing the dialog without choosing a file also returns Cancel, so nothing changes.
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            try
            {

                // Null means an unsupported extension, no first sheet, or a read error that
                // GetDataFromExcelByCom has already reported.
                DataTable dtNew = GetDataFromExcelByCom(dlg.FileName);
                if (dtNew == null)
                {
                    return;
                }

                #region 去除空行

                // Same descending blank-row removal as in dgvload_Excle. Row numbers in later
                // messages therefore count only non-blank rows.
                List<int> rows = new List<int>();


                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    bool flag = true;
                    for (int j = 0; j < dtNew.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(dtNew.Rows[i][j].ToString().Trim()))
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        rows.Add(i);
                    }
                }
                for (int i = rows.Count - 1; i < rows.Count; i--)
                {
                    if (i < 0)
                    {
                        break;
                    }
                    dtNew.Rows.RemoveAt(rows[i]);
                }

                #endregion

                // No template, or no sheet for this role, was found when the form loaded.
                if (_dgvExecl == null)
                {
                    MessageBox.Show("导入Excel模板错误，规定Excel模板不存在");
                    return;
                }

                List<string> list1 = new List<string>();

                // Template names are trimmed, and imported names are trimmed the same way below,
                // so surrounding spaces cause no mismatch.
                for (int i = 0; i < _dgvExecl.Columns.Count; i++)
                {
                    list1.Add(_dgvExecl.Columns[i].ColumnName.Trim());
                }

                List<string> list2 = new List<string>();

                for (int i = 0; i < dtNew.Columns.Count; i++)
                {
                    list2.Add(dtNew.Columns[i].ColumnName.Trim());
                }

                // Passes only when every template name is present and the counts are equal,
                // meaning both sides carry the same set of names. The order of the imported
                // columns does not matter.
                if (!list1.All(list2.Contains) || (list1.Count != list2.Count))
                {
                    // The message names only extra imported columns. With template [物料号, 总数, 批次号]
                    // and import [物料号, 总数, 备注], it names '备注列' but not the missing '批次号'. An
                    // import that only lacks columns gets a message with nothing after the colon.
                    List<string> cols = list2.Except(list1).ToList();
                    string str = "";
                    for (int i = 0; i < cols.Count; i++)
                    {
                        if (i == (cols.Count - 1))
                        {
                            str = str + cols[i].Trim() + "列";
                        }
                        else
                        {
                            str = str + cols[i].Trim() + "列，";
                        }
                    }
                    MessageBox.Show("导入Excel模板错误，规定Excel模板中不存在：" + str);
                    return;
                }

                // Returns an empty table either when the sheet has no data rows or after showing
                // the required-field errors. In both cases the import stops here and the grid is
                // left alone.
                DataTable dtCheckNew = GetDGV_Data(dtNew);

                if (dtCheckNew.Rows.Count == 0)
                {
                    return;
                }


                // The registration row is found by this machine's code and the configured Role.
                // Its 'name' and 'code' become the supplier name and supplier code that the
                // supplier path fills in and checks against.
                string machineCode = MachineCode.GetMachineCodeString().Trim();
                string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");

                string sqlstr = "select * from register where machinecode=@machinecode and role=@role";

                DataTable dtRr = new SQLiteHelper().ExecuteQuery(sqlstr, new SQLiteParameter[] {
                    SQLiteHelper.MakeSQLiteParameter("@machinecode", DbType.String, machineCode),
                    SQLiteHelper.MakeSQLiteParameter("@role", DbType.String, role) });

                // Without a registration row for this machine and role, nothing is imported.
                if (dtRr.Rows.Count == 0)
                {
                    MessageBox.Show("注册信息未找到！");
                    return;
                }
                // When several rows match, only the first one returned is used.
                string name = dtRr.Rows[0]["name"].ToString().Trim();
                string code = dtRr.Rows[0]["code"].ToString().Trim();

                this.Cursor = Cursors.WaitCursor;
                // Only the exact role text '供应商' takes the supplier path. Any other role,
                // including an empty one, takes the customer path.
                if (role == "供应商")
                {
                    gysExeclAddData(dtCheckNew, name, code);
                }
                else
                {
                    khExeclAddData(dtCheckNew);
                }
            }
            catch (Exception ex)
            {
                // The message is shown and the exception rethrown, while the finally block still
                // restores the cursor.
                MessageBox.Show(ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 读取EXCEL数据到DataTable中
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private DataTable GetDataFromExcelByCom(string fileName)
        {
            // Reads the first worksheet, whatever its name, through Aspose.Cells, using the first
            // row as column names and every value as a string. Unlike dgvload_Excle, a failure
            // here is shown and turned into a null result instead of being rethrown.
            try
            {
                Workbook wb = null;
                FileInfo fileInfo = new FileInfo(fileName);


                if (fileInfo.Extension.ToLower().Equals(".xlsx"))
                {
                    wb = new Workbook(fileName, new LoadOptions(LoadFormat.Xlsx));
                }
                else if (fileInfo.Extension.ToLower().Equals(".xls"))
                {
                    wb = new Workbook(fileName, new LoadOptions(LoadFormat.Excel97To2003));
                }

                if (wb == null)
                {
                    return null;
                }


                Worksheet sheet = null;

                // Index 0 is used whatever the Role is, unlike the template, whose sheet is picked
                // by the Role name.
                sheet = wb.Worksheets[0];

                if (sheet == null)
                {
                    return null;
                }

                DataTable data = new DataTable();

                data = sheet.Cells.ExportDataTableAsString(0, 0, sheet.Cells.MaxRow + 1, sheet.Cells.MaxColumn + 1, true);

                if (data == null)
                {
                    return null;
                }

                return data;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取必须导入的字段，和必须自动填入的字段
        /// </summary>
        /// <param name="worksheet"></param>
        private void Get_Add_RequiredFields(Worksheet worksheet)
        {
            // Scans only header row 0, one cell per used column, and classifies each by its
            // style's ForegroundColor.
            int colC = worksheet.Cells.MaxColumn + 1;              //获取有数据的总列数
            Dictionary<int, string> _dic = new Dictionary<int, string>();
            for (int i = 0; i < colC; i++)
            {
                Style style = worksheet.Cells[0, i].GetStyle();

                string name = worksheet.Cells[0, i].StringValue.Trim();

                Color color = style.ForegroundColor;

                Color rcolor = Color.Red;
                Color ycolor = Color.Yellow;

                // Colours are compared by ToArgb, because Color equality also tells named colours
                // from unnamed ones. Only pure opaque red (255,0,0) and pure yellow (255,255,0)
                // count, so a lighter red fill is ignored.
                if (color.ToArgb() == rcolor.ToArgb())
                {
                    // Red means a value must be present. For example, header '批次号' in column 3
                    // gives entry 3 mapping to '批次号'.
                    _dic.Add(i, name);
                }
                if (color.ToArgb() == ycolor.ToArgb())
                {
                    // Yellow means a value must be present and parse as a date. Header '生产日期' in
                    // column 5 gives entry 5 mapping to 'Time,生产日期'.
                    _dic.Add(i, "Time," + name);
                }
            }
            // Replaced as a whole, so columns marked by an earlier template do not linger.
            _RequiredFields = _dic;
        }

        /// <summary>
        /// Copies the imported rows into a table with the same schema, trimming every cell, and
        /// applies the _RequiredFields rules to matching columns. Errors from all rows and columns
        /// are collected first and shown together in one message. After that the returned table is
        /// emptied so the caller stops; otherwise it holds the cleaned rows.
        /// </summary>
        private DataTable GetDGV_Data(DataTable data)
        {
            DataTable dt = data.Clone();

            dt.Rows.Clear();

            string str = "";

            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                for (int j = 0; j < data.Columns.Count; j++)
                {
                    // Every cell is trimmed, whether or not a rule applies to its column.
                    string value = data.Rows[i][j].ToString().Trim();

                    foreach (var item in _RequiredFields)
                    {
                        // A column is checked by name equality with the stored entry, with or
                        // without its "Time," prefix. The break stops at the first matching rule.
                        if (data.Columns[j].ToString() == item.Value || "Time," + data.Columns[j] == item.Value)
                        {
                            if (item.Value.StartsWith("Time,"))
                            {
                                DateTime dtTemp = new DateTime();

                                // Error text uses 1-based positions in the table after blank-row
                                // removal. An empty cell at j=2, i=0 reads '第3列，第1行' followed by
                                // the header and '为空'.
                                if (value == "")
                                {
                                    str += string.Format("第{0}列，第{1}行{2}为空！\r\n", j + 1, i + 1, item.Value.Split(',')[1].ToString().Trim());
                                }
                                else if (!DateTime.TryParse(value, out dtTemp))
                                {
                                    // DateTime.TryParse uses the current culture, so which texts
                                    // count as dates depends on the machine's regional settings.
                                    str += string.Format("第{0}列，第{1}行{2}必须为时间格式！\r\n", j + 1, i + 1, item.Value.Split(',')[1].ToString().Trim());
                                }
                                else
                                {
                                    // A valid date is rewritten in the current culture's default
                                    // date-and-time form, so a date-only entry gains a midnight
                                    // time part.
                                    value = dtTemp.ToString();
                                }
                            }
                            else if (value == "")
                            {
                                // Red columns only need a non-empty value; the text itself is not
                                // checked.
                                str += string.Format("第{0}列，第{1}行{2}为空！\r\n", j + 1, i + 1, item.Value);
                            }

                            break;
                        }
                    }
                    dr[j] = value;
                }
                dt.Rows.Add(dr);
            }

            // Any error empties the table, so the caller sees zero rows and stops. The message
            // lists every problem at once, one per line.
            if (str != "")
            {
                dt.Rows.Clear();
                MessageBox.Show(str);
                return dt;
            }
            else
            {
                return dt;
            }
        }

        /// <summary>
        /// Supplier import. Rows are validated in order, and the first failure shows a message and
        /// stops the loop, leaving the grid as it was. When all rows pass, mismatched material
        /// names may be replaced after one prompt. Each row is then split into boxes by its
        /// recorded spec, and every box gets the same order number, a unique code, the total box
        /// count and a zero-padded sequence number.
        /// </summary>
        private void gysExeclAddData(DataTable dtNew, string name, string code)
        {
            // Cleared by every failing check. Post-processing and binding run only while it is
            // still true.
            bool flag = true;

            // These columns are produced below, so a template that already has any of them is
            // rejected.
            if (dtNew.Columns.Contains("包装序号") || dtNew.Columns.Contains("实装") || dtNew.Columns.Contains("订单号") || dtNew.Columns.Contains("总箱数"))
            {
                MessageBox.Show("供应商Excel导入模板存在：包装序号列、实装列、订单号列和总箱数列");

                return;
            }

            // Added as string columns after the check. DataColumnCollection.Add throws
            // DuplicateNameException when the import already has '规格', '供应商名称', '唯一码' or '供应商物料号',
            // and that exception reaches btn_execl_Click's catch.
            dtNew.Columns.Add("订单号");
            dtNew.Columns.Add("规格");
            dtNew.Columns.Add("供应商名称");
            dtNew.Columns.Add("总箱数");
            dtNew.Columns.Add("实装");
            dtNew.Columns.Add("包装序号");
            dtNew.Columns.Add("唯一码");
            dtNew.Columns.Add("供应商物料号");

            // One order number covers the whole import: the registered code followed by
            // RandomNum's 16 characters. For example, 'S001' is followed by six date digits and
            // ten random digits.
            string odernumber = code + RandomNum();                          //订单号
            // Collects the 1-based numbers of rows whose material name differs from the recorded
            // one, for the replace prompt.
            string updatePc = "";                                            //替换物料名称

            for (int i = 0; i < dtNew.Rows.Count; i++)
            {
                dtNew.Rows[i]["订单号"] = odernumber;

                // Columns such as '总数', '物料号', '供应商编码' and '批次号' are read by name. The template
                // must contain them, or DataRow's indexer throws ArgumentException.
                string totalNum = dtNew.Rows[i]["总数"].ToString().Trim();//总数

                if (string.IsNullOrEmpty(totalNum))
                {
                    flag = false;
                    MessageBox.Show(string.Format("第{0}行，总数为空！", i + 1));
                    break;
                }
                else
                {
                    // The result is discarded. The conversion only makes a non-numeric total throw
                    // FormatException, which ends the import in btn_execl_Click's catch instead of
                    // showing a row message.
                    Convert.ToDouble(totalNum);
                }

                string materialCode = dtNew.Rows[i]["物料号"].ToString().Trim();

                #region 检查供应商编码

                string supplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();

                // A blank supplier code defaults to the registered code, so such a row always
                // passes the code match below.
                if (string.IsNullOrEmpty(supplierCode))
                {
                    dtNew.Rows[i]["供应商编码"] = code;
                    supplierCode = code;
                }

                #endregion

                #region 检查批次号

                string batchNumber = dtNew.Rows[i]["批次号"].ToString().Trim();

                if (string.IsNullOrEmpty(batchNumber))
                {
                    flag = false;
                    MessageBox.Show(string.Format("批次号不能为空"));
                    break;
                }

                // Length is checked first. The regex below then requires exactly eight digits,
                // split as year, month and day.
                if (batchNumber.Length != 8)
                {
                    flag = false;
                    MessageBox.Show(string.Format("批次号格式错误，如：20180101"));
                    break;
                }

                Regex r = new Regex("^(?<year>\\d{4})(?<month>\\d{2})(?<day>\\d{2})$");

                Match m = r.Match(batchNumber);
                if (m.Success)
                {
                    string strYear = m.Groups["year"].ToString();
                    string strMonth = m.Groups["month"].ToString();
                    string strDay = m.Groups["day"].ToString();
                    DateTime time;
                    // A digit string can pass the regex yet name no real day, such as one with
                    // month 13 or day 32. Parsing the rebuilt 'yyyy-MM-dd' text rejects those.
                    if (!DateTime.TryParse(strYear + "-" + strMonth + "-" + strDay, out time))
                    {
                        flag = false;
                        MessageBox.Show(string.Format("批次号格式错误，如：20180101"));
                        break;
                    }

                }
                else
                {
                    flag = false;
                    MessageBox.Show(string.Format("批次号格式错误，如：20180101"));
                    break;
                }



                #endregion

                #region 客户编码不同不许导入

                // Every row must carry the registered supplier code, compared case-sensitively.
                if (supplierCode != code)
                {
                    flag = false;
                    MessageBox.Show(string.Format("注册的供应商编码为：{0}，Excel导入模板第{1}行存在不同的供应商编码，该供应商编码为：{2}", code, i + 1, supplierCode));
                    break;
                }

                #endregion

                #region 检查备案的物料编码

                // The Material table's Name column holds the material number. A row whose number
                // and supplier code are not recorded stops the import, and the message suggests
                // updating the data.
                if (SelMaterialCodeAndSupplierCode_Exists(materialCode, supplierCode))
                {
                    #region 从备案的物料信息中补充字段

                    // The supplier name always comes from the registration row and overwrites
                    // whatever the sheet had.
                    dtNew.Rows[i]["供应商名称"] = name;

                    string spec = SelMaterialInfoSpec(materialCode, supplierCode);

                    dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(materialCode, supplierCode);

                    // Material.Code is the value compared with '物料名称' below.
                    string upPcname = SelMaterialInfoMaterialName(materialCode, supplierCode);


                    // A blank name is filled from the record, while a differing one is only noted.
                    // The last row is added without a trailing comma, so rows 2 and 4 of 4 give
                    // '2,4', but rows 2 and 3 of 4 give '2,3,'.
                    if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                    {
                        dtNew.Rows[i]["物料名称"] = upPcname.Trim();
                    }
                    else if (!string.IsNullOrWhiteSpace(upPcname))
                    {
                        // The sheet value is trimmed but the recorded one is not, so surrounding
                        // spaces in the record also count as a difference.
                        if (dtNew.Rows[i]["物料名称"].ToString().Trim() != upPcname)
                        {
                            if (i != dtNew.Rows.Count - 1)
                            {
                                updatePc = updatePc + (i + 1) + ",";
                            }
                            else
                            {
                                updatePc = updatePc + (i + 1);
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
                        MessageBox.Show("供应商编码为: " + supplierCode + "物料号为: " + materialCode + "的规格不能为0");
                        break;
                    }

                    #endregion



                    #region 验证批次号和供应商编码以及物料号的重复性

                    // Select searches the whole table, not just earlier rows, and single quotes
                    // are doubled so they stay literal inside the filter. Duplicates at rows 1 and
                    // 3 are reported at row 3, since row 2 still finds only itself. Row 1 is
                    // skipped by the i != 0 guard but still counts when a later row checks.
                    if (i != 0)
                    {
                        if (dtNew.Select(string.Format("物料号='{0}' and 供应商编码='{1}' and 批次号='{2}'", materialCode.Replace("'", "''"), supplierCode.Replace("'", "''"), batchNumber.Replace("'", "''"))).Length > 1)
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + supplierCode + "物料号为:" + materialCode + "批次号为:" + batchNumber + "数据已存在");
                            break;
                        }
                    }

                    #endregion
                }
                else
                {
                    flag = false;
                    MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + supplierCode + "物料号为:" + materialCode + "数据不存在，请重新填写数据或更新数据");
                    break;
                }


                #endregion
            }

            // Flag is still true only when every row passed; otherwise the grid keeps its previous
            // content.
            if (flag)
            {
                #region 物料名称不匹配

                if (!string.IsNullOrWhiteSpace(updatePc))
                {
                    // One prompt covers all differing rows. Yes replaces every row's name that
                    // still differs from Material.Code; No keeps the sheet's names.
                    if (MessageBox.Show(string.Format("第{0}行,物料名称与备案的物料名称不一致，是否替换", updatePc), "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        for (int i = 0; i < dtNew.Rows.Count; i++)
                        {
                            string materialCode = dtNew.Rows[i]["物料号"].ToString().Trim();

                            string supplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();

                            string pcName = dtNew.Rows[i]["物料名称"].ToString().Trim();     //客户Execl物料名称

                            string materialName = SelMaterialInfoMaterialName(materialCode, supplierCode);

                            if (pcName != materialName)
                            {
                                dtNew.Rows[i]["物料名称"] = materialName;
                            }
                        }
                    }
                }

                #endregion


                #region 打印界面数据处理

                // Expands each row into one row per box. When the total divides by the spec,
                // total/spec boxes each hold spec; otherwise Math.Ceiling gives the box count and
                // the last box holds the remainder. Total 25 with spec 10 gives boxes of 10, 10
                // and 5, and total 20 gives two of 10. Total 0 gives no box, so that row
                // disappears.
                DataTable dtNewX = dtNew.Clone();

                dtNewX.Rows.Clear();

                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    double spec = Convert.ToDouble(dtNew.Rows[i]["规格"].ToString().Trim());
                    double totalNum = Convert.ToDouble(dtNew.Rows[i]["总数"].ToString().Trim());

                    if (totalNum % spec == 0)
                    {
                        int num = Convert.ToInt32(totalNum / spec);              //获取箱数

                        for (double j = 0; j < num; j++)
                        {
                            // 实装 is written on the source row before each copy, because ItemArray
                            // takes the row's values as they are at that moment.
                            dtNew.Rows[i]["实装"] = spec;
                            dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                        }
                    }
                    else
                    {
                        double remainder = totalNum % spec;                          //获取余数

                        int num = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(totalNum / Convert.ToDouble(spec))));              //获取箱数

                        for (int j = 0; j < num; j++)
                        {
                            if (j == (num - 1))
                            {
                                dtNew.Rows[i]["实装"] = remainder;
                                dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                            }
                            else
                            {
                                dtNew.Rows[i]["实装"] = spec;
                                dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                            }
                        }
                    }
                }


                for (int i = 0; i < dtNewX.Rows.Count; i++)
                {
                    // Unique code is the box's supplier code followed by
                    // Snowflake.Instance().GetId().
                    string snpstr = Snowflake.Instance().GetId().ToString().Trim();

                    dtNewX.Rows[i]["唯一码"] = dtNewX.Rows[i]["供应商编码"].ToString().Trim() + snpstr;

                    // Every box gets the number of boxes in the whole import, not of its own
                    // material row.
                    dtNewX.Rows[i]["总箱数"] = dtNewX.Rows.Count;        //总箱数

                    // Sequence numbers run from 1 to N across the whole import. While N has at
                    // most 5 digits, they are zero-padded to 5, so box 1 is '00001' and box 123 is
                    // '00123'. With N of 6 or more digits, as many zeros as N has digits are
                    // prefixed, so with N = 123456 box 1 becomes '0000001'.
                    string bzxh = "";
                    if (dtNewX.Rows.Count.ToString().Length <= 5)
                    {
                        for (int j = 0; j < (5 - (i + 1).ToString().Length); j++)
                        {
                            bzxh = bzxh + 0;
                        }
                        bzxh = bzxh + (i + 1);
                    }
                    else
                    {
                        for (int j = 0; j < dtNewX.Rows.Count.ToString().Length; j++)
                        {
                            bzxh = bzxh + 0;
                        }
                        bzxh = bzxh + (i + 1);
                    }

                    dtNewX.Rows[i]["包装序号"] = bzxh;          //包装序号      
                }

                // Binding the expanded table and resetting printidentifying to 'false' lets
                // btn_Print_Click print this new list.
                dgv_execl.DataSource = dtNewX;
                dgv_execl.ClearSelection();

                ConfigurationManager.Instance.LoadConfig();
                ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
                ConfigurationManager.Instance.LoadConfig();    //缓存中读取

                #endregion
            }
        }

        /// <summary>
        /// Customer import. Each row's mode comes from which of 包装序号, 实装, 订单号 and 总箱数 are blank,
        /// and every row must share the first row's mode. '打印标签' (no sequence, order or box total)
        /// takes the box size from 实装, and '有订单号打印标签' (an order but no sequence, 实装 or box total)
        /// takes it from the recorded spec. Both of those are expanded into boxes and renumbered
        /// per supplier. '客户补标签打印' keeps rows one-to-one and only adds unique codes and pads
        /// sequence numbers.
        /// </summary>
        private void khExeclAddData(DataTable dtNew)
        {
            bool flag = true;

            //1.打印标签界面     2有订单号的打印标签    3.客户Excel导入的界面
            printidentify = "";

            // Added before the column check below. An import that already has one of these three
            // columns makes Add throw DuplicateNameException.
            dtNew.Columns.Add("规格");
            dtNew.Columns.Add("唯一码");
            dtNew.Columns.Add("供应商物料号");

            // Either all four columns are present or the import is rejected. Having only some of
            // them and having none show the same message.
            if (dtNew.Columns.Contains("包装序号") || dtNew.Columns.Contains("实装") || dtNew.Columns.Contains("订单号") || dtNew.Columns.Contains("总箱数"))
            {
                if (dtNew.Columns.Contains("包装序号") && dtNew.Columns.Contains("实装") && dtNew.Columns.Contains("订单号") && dtNew.Columns.Contains("总箱数"))
                {
                    string updateMaterialNameStr = "";         //物料号修改的行
                    string updateSupplierNameStr = "";         //供应商修改的行

                    for (int i = 0; i < dtNew.Rows.Count; i++)
                    {

                        string bzxh = dtNew.Rows[i]["包装序号"].ToString().Trim();

                        string real = dtNew.Rows[i]["实装"].ToString().Trim();

                        string oder = dtNew.Rows[i]["订单号"].ToString().Trim();

                        string totalBX = dtNew.Rows[i]["总箱数"].ToString().Trim();

                        string totalNum = dtNew.Rows[i]["总数"].ToString().Trim();//总数

                        string materialCode = dtNew.Rows[i]["物料号"].ToString().Trim();

                        // Read before any filling, so a blank value here decides whether the
                        // recorded supplier name is filled in.
                        string supplierName = dtNew.Rows[i]["供应商名称"].ToString().Trim();//可能为空

                        #region 检查供应商编码

                        string supplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();

                        // Unlike the supplier path, there is no default code here.
                        if (string.IsNullOrEmpty(supplierCode))
                        {
                            flag = false;
                            MessageBox.Show("第" + (i + 1) + "行，供应商编码不能为空");
                            break;
                        }

                        #endregion

                        #region 检查批次号

                        // Same batch-number rules as in gysExeclAddData: eight digits that form a
                        // real date.
                        string batchNumber = dtNew.Rows[i]["批次号"].ToString().Trim();

                        if (string.IsNullOrEmpty(batchNumber))
                        {
                            flag = false;
                            MessageBox.Show(string.Format("批次号不能为空"));
                            break;
                        }

                        if (batchNumber.Length != 8)
                        {
                            flag = false;
                            MessageBox.Show(string.Format("批次号格式错误，如：20180101"));
                            break;
                        }

                        Regex r = new Regex("^(?<year>\\d{4})(?<month>\\d{2})(?<day>\\d{2})$");

                        Match m = r.Match(batchNumber);
                        if (m.Success)
                        {
                            string strYear = m.Groups["year"].ToString();
                            string strMonth = m.Groups["month"].ToString();
                            string strDay = m.Groups["day"].ToString();
                            DateTime time;
                            if (!DateTime.TryParse(strYear + "-" + strMonth + "-" + strDay, out time))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("批次号格式错误，如：20180101"));
                                break;
                            }

                        }
                        else
                        {
                            flag = false;
                            MessageBox.Show(string.Format("批次号格式错误，如：20180101"));
                            break;
                        }

                        #endregion

                        //打印标签界面的导入Excel
                        if (string.IsNullOrWhiteSpace(bzxh) && string.IsNullOrWhiteSpace(oder) && string.IsNullOrWhiteSpace(totalBX))
                        {
                            // '打印标签' mode: 包装序号, 订单号 and 总箱数 are blank. The first row fixes the
                            // mode, and a later row that falls into another one stops the import.
                            // For example, row 1 has no order number, but row 2 has one and leaves
                            // 实装 blank.
                            if (!string.IsNullOrWhiteSpace(printidentify))
                            {
                                if (printidentify != "打印标签")
                                {
                                    flag = false;
                                    MessageBox.Show("当前导入Excel模板是打印标签模板，不能与其他打印模板同时存在！");
                                    break;
                                }
                            }

                            printidentify = "打印标签";

                            #region 检查实装

                            // When all four columns are blank, this branch is taken, so 实装 must be
                            // filled to serve as the box size.
                            if (string.IsNullOrEmpty(real))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("第{0}行，实装为空！", i + 1));
                                break;
                            }

                            #endregion

                            if (string.IsNullOrEmpty(totalNum))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("第{0}行，总数为空！", i + 1));
                                break;
                            }
                            else
                            {
                                // Parsed only so that a non-numeric total throws FormatException;
                                // the expansion reads the total again later.
                                Convert.ToDouble(totalNum);
                            }

                            if (SelMaterialCodeAndSupplierCode_Exists(materialCode, supplierCode))
                            {
                                #region 从备案的物料信息中补充字段

                                // In this mode the box size is the sheet's own 实装, not the
                                // recorded spec. A non-numeric value makes the conversion below
                                // throw.
                                string totalNumD = real;

                                // The record's alias fills 供应商物料号.
                                dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(materialCode, supplierCode);

                                string upSupplierName = SelMaterialInfoSupplierName(materialCode, supplierCode);

                                // Supplier names follow the same fill-or-note rule as material
                                // names, checked against Material.SupplierName.
                                if (string.IsNullOrWhiteSpace(supplierName))
                                {
                                    dtNew.Rows[i]["供应商名称"] = upSupplierName;
                                }
                                else if (!string.IsNullOrWhiteSpace(upSupplierName))
                                {
                                    if (dtNew.Rows[i]["供应商名称"].ToString().Trim() != upSupplierName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            updateSupplierNameStr = updateSupplierNameStr + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            updateSupplierNameStr = updateSupplierNameStr + (i + 1);
                                        }
                                    }
                                }

                                string upMaterialName = SelMaterialInfoMaterialName(materialCode, supplierCode);


                                if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                                {
                                    dtNew.Rows[i]["物料名称"] = upMaterialName.Trim();
                                }
                                else if (!string.IsNullOrWhiteSpace(upMaterialName))
                                {
                                    if (dtNew.Rows[i]["物料名称"].ToString().Trim() != upMaterialName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            updateMaterialNameStr = updateMaterialNameStr + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            updateMaterialNameStr = updateMaterialNameStr + (i + 1);
                                        }
                                    }
                                }



                                // A box size of zero or less is rejected, because the expansion
                                // divides by it.
                                if (Convert.ToDouble(totalNumD) > 0)
                                {
                                    dtNew.Rows[i]["规格"] = totalNumD;
                                }
                                else
                                {
                                    flag = false;
                                    MessageBox.Show("供应商编码为: " + supplierCode + "物料号为: " + materialCode + "的规格不能为0");
                                    break;
                                }

                                #endregion
                            }
                            else
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + supplierCode + "物料号为:" + materialCode + "数据不存在，请重新填写数据或更新数据");
                                break;
                            }

                        }
                        //有订单号的打印标签
                        else if (string.IsNullOrWhiteSpace(bzxh) && string.IsNullOrWhiteSpace(real) && string.IsNullOrWhiteSpace(totalBX))
                        {
                            // Reaching this branch means 包装序号, 实装 and 总箱数 are blank while 订单号 is
                            // filled, since all four blank would have matched the previous branch.
                            if (!string.IsNullOrWhiteSpace(printidentify))
                            {
                                if (printidentify != "有订单号打印标签")
                                {
                                    flag = false;
                                    MessageBox.Show("当前导入Excel模板是有订单号打印标签模板，不能与其他打印模板同时存在！");
                                    break;
                                }
                            }

                            printidentify = "有订单号打印标签";

                            if (string.IsNullOrEmpty(totalNum))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("第{0}行，总数为空！", i + 1));
                                break;
                            }
                            else
                            {
                                Convert.ToDouble(totalNum);
                            }

                            if (SelMaterialCodeAndSupplierCode_Exists(materialCode, supplierCode))
                            {
                                #region 从备案的物料信息中补充字段

                                // Here the box size is the recorded Material spec.
                                string totalNumD = SelMaterialInfoSpec(materialCode, supplierCode);

                                dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(materialCode, supplierCode);

                                string upSupplierName = SelMaterialInfoSupplierName(materialCode, supplierCode);

                                if (string.IsNullOrWhiteSpace(supplierName))
                                {
                                    dtNew.Rows[i]["供应商名称"] = upSupplierName;
                                }
                                else if (!string.IsNullOrWhiteSpace(upSupplierName))
                                {
                                    if (dtNew.Rows[i]["供应商名称"].ToString().Trim() != upSupplierName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            updateSupplierNameStr = updateSupplierNameStr + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            updateSupplierNameStr = updateSupplierNameStr + (i + 1);
                                        }
                                    }
                                }

                                string upMaterialName = SelMaterialInfoMaterialName(materialCode, supplierCode);


                                if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                                {
                                    dtNew.Rows[i]["物料名称"] = upMaterialName.Trim();
                                }
                                else if (!string.IsNullOrWhiteSpace(upMaterialName))
                                {
                                    if (dtNew.Rows[i]["物料名称"].ToString().Trim() != upMaterialName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            updateMaterialNameStr = updateMaterialNameStr + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            updateMaterialNameStr = updateMaterialNameStr + (i + 1);
                                        }
                                    }
                                }

                                if (Convert.ToDouble(totalNumD) > 0)
                                {
                                    dtNew.Rows[i]["规格"] = totalNumD;
                                }
                                else
                                {
                                    flag = false;
                                    MessageBox.Show("供应商编码为: " + supplierCode + "物料号为: " + materialCode + "的规格不能为0");
                                    break;
                                }

                                #endregion

                                #region 验证批次号和供应商编码以及物料号的重复性

                                // Same whole-table duplicate check as the supplier path. The other
                                // two customer modes skip it.
                                if (i != 0)
                                {
                                    if (dtNew.Select(string.Format("物料号='{0}' and 供应商编码='{1}' and 批次号='{2}'", materialCode.Replace("'", "''"), supplierCode.Replace("'", "''"), batchNumber.Replace("'", "''"))).Length > 1)
                                    {
                                        flag = false;
                                        MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + supplierCode + "物料号为:" + materialCode + "批次号为:" + batchNumber + "数据已存在");
                                        break;
                                    }
                                }

                                #endregion
                            }
                            else
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + supplierCode + "物料号为:" + materialCode + "数据不存在，请重新填写数据或更新数据");
                                break;
                            }


                        }
                        //客户补标签打印，订单没有变化
                        else
                        {
                            // Any other combination lands here, so at least one of 包装序号, 实装 or 总箱数
                            // is filled. All four are then required, and 总数 must be blank.
                            if (!string.IsNullOrWhiteSpace(printidentify))
                            {
                                if (printidentify != "客户补标签打印")
                                {
                                    flag = false;
                                    MessageBox.Show("当前导入Excel模板是补标签打印模板，不能与其他标签标签模板同时存在！");
                                    break;
                                }
                            }

                            printidentify = "客户补标签打印";

                            #region 检查包装序号、实装、订单号、总箱数、总数

                            if (string.IsNullOrEmpty(bzxh))
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，包装序号不能为空");
                                break;
                            }

                            if (string.IsNullOrEmpty(real))
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，实装不能为空");
                                break;
                            }

                            if (string.IsNullOrEmpty(oder))
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，订单号不能为空");
                                break;
                            }

                            if (string.IsNullOrEmpty(totalBX))
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，总箱数不能为空");
                                break;
                            }

                            // This mode never splits rows into boxes, so a filled 总数 is refused.
                            if (!string.IsNullOrEmpty(totalNum))
                            {
                                flag = false;
                                MessageBox.Show(string.Format("第{0}行，总数必须为空！", i + 1));
                                break;
                            }
                            #endregion

                            if (SelMaterialCodeAndSupplierCode_Exists(materialCode, supplierCode))
                            {
                                #region 从备案的物料信息中补充字段

                                // 实装 is the box size and is copied into 规格.
                                string totalNumD = real;

                                dtNew.Rows[i]["供应商物料号"] = SelMaterialInfoAlias(materialCode, supplierCode);

                                string upSupplierName = SelMaterialInfoSupplierName(materialCode, supplierCode);

                                if (string.IsNullOrWhiteSpace(supplierName))
                                {
                                    dtNew.Rows[i]["供应商名称"] = upSupplierName;
                                }
                                else if (!string.IsNullOrWhiteSpace(upSupplierName))
                                {
                                    if (dtNew.Rows[i]["供应商名称"].ToString().Trim() != upSupplierName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            updateSupplierNameStr = updateSupplierNameStr + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            updateSupplierNameStr = updateSupplierNameStr + (i + 1);
                                        }
                                    }
                                }

                                string upMaterialName = SelMaterialInfoMaterialName(materialCode, supplierCode);


                                if (string.IsNullOrWhiteSpace(dtNew.Rows[i]["物料名称"].ToString().Trim()))
                                {
                                    dtNew.Rows[i]["物料名称"] = upMaterialName.Trim();
                                }
                                else if (!string.IsNullOrWhiteSpace(upMaterialName))
                                {
                                    if (dtNew.Rows[i]["物料名称"].ToString().Trim() != upMaterialName)
                                    {
                                        if (i != dtNew.Rows.Count - 1)
                                        {
                                            updateMaterialNameStr = updateMaterialNameStr + (i + 1) + ",";
                                        }
                                        else
                                        {
                                            updateMaterialNameStr = updateMaterialNameStr + (i + 1);
                                        }
                                    }
                                }



                                if (Convert.ToDouble(totalNumD) > 0)
                                {
                                    dtNew.Rows[i]["规格"] = totalNumD;
                                    // 总箱数 is written back in trimmed form.
                                    dtNew.Rows[i]["总箱数"] = totalBX;
                                }
                                else
                                {
                                    flag = false;
                                    MessageBox.Show("供应商编码为: " + supplierCode + "物料号为: " + materialCode + "的规格不能为0");
                                    break;
                                }

                                #endregion
                            }
                            else
                            {
                                flag = false;
                                MessageBox.Show("第" + (i + 1) + "行，供应商编码为:" + supplierCode + "物料号为:" + materialCode + "数据不存在，请重新填写数据或更新数据");
                                break;
                            }

                        }
                    }

                    // The prompts run only after every row passed, first for supplier names and
                    // then for material names. Each Yes replaces all differing rows.
                    if (flag)
                    {
                        #region 物料名称不匹配

                        if (!string.IsNullOrWhiteSpace(updateSupplierNameStr))
                        {
                            if (MessageBox.Show(string.Format("第{0}行,供应商名称与备案的供应商名称不一致，是否替换", updateSupplierNameStr), "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                for (int i = 0; i < dtNew.Rows.Count; i++)
                                {
                                    string materialCode = dtNew.Rows[i]["物料号"].ToString().Trim();

                                    string supplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();

                                    string supplierName = dtNew.Rows[i]["供应商名称"].ToString().Trim();

                                    // Each row is looked up again. Every row here passed the
                                    // existence check, so each lookup finds a record.
                                    string upSupplierName = SelMaterialInfoSupplierName(materialCode, supplierCode);

                                    if (supplierName != upSupplierName)
                                    {
                                        dtNew.Rows[i]["供应商名称"] = upSupplierName;
                                    }
                                }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(updateMaterialNameStr))
                        {
                            if (MessageBox.Show(string.Format("第{0}行,物料名称与备案的物料名称不一致，是否替换", updateMaterialNameStr), "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                for (int i = 0; i < dtNew.Rows.Count; i++)
                                {
                                    string materialCode = dtNew.Rows[i]["物料号"].ToString().Trim();

                                    string supplierCode = dtNew.Rows[i]["供应商编码"].ToString().Trim();

                                    string pcName = dtNew.Rows[i]["物料名称"].ToString().Trim();     //客户Execl物料名称

                                    string materialName = SelMaterialInfoMaterialName(materialCode, supplierCode);

                                    if (pcName != materialName)
                                    {
                                        dtNew.Rows[i]["物料名称"] = materialName;
                                    }
                                }
                            }
                        }

                        #endregion

                        //打印界面的数据处理
                        if (printidentify == "打印标签")
                        {
                            #region 打印界面数据处理（数据大小不同，要根据数据判断）

                            // Same expansion as the supplier path, with the box size taken from
                            // 实装: 实装 4 and 总数 10 give boxes of 4, 4 and 2.
                            DataTable dtNewX = dtNew.Clone();

                            dtNewX.Rows.Clear();

                            for (int i = 0; i < dtNew.Rows.Count; i++)
                            {
                                // 实装 is read as the box size and then overwritten on each box with
                                // the amount that box actually holds.
                                double spec = Convert.ToDouble(dtNew.Rows[i]["实装"].ToString().Trim());
                                double totalNum = Convert.ToDouble(dtNew.Rows[i]["总数"].ToString().Trim());

                                if (totalNum % spec == 0)
                                {
                                    int num = Convert.ToInt32(totalNum / spec);              //获取箱数

                                    for (double j = 0; j < num; j++)
                                    {
                                        dtNew.Rows[i]["实装"] = spec;                        //实装
                                        dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                                    }
                                }
                                else
                                {
                                    double remainder = totalNum % spec;

                                    int num = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(totalNum / Convert.ToDouble(spec))));   //获取箱数

                                    for (int j = 0; j < num; j++)
                                    {
                                        if (j == (num - 1))
                                        {
                                            dtNew.Rows[i]["实装"] = remainder;             //实装
                                            dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                                        }
                                        else
                                        {
                                            dtNew.Rows[i]["实装"] = spec;
                                            dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                                        }
                                    }
                                }
                            }

                            DataTable dtNewX2 = dtNewX.Clone();

                            dtNewX2.Rows.Clear();

                            // Boxes are regrouped by supplier code in order of first appearance.
                            // Each supplier gets a new order number, sequence numbers restarting
                            // at 1, and a 总箱数 equal to its own box count. Quotes in the code are
                            // doubled for the Select filter.
                            foreach (var item in dtNewX.Rows.Cast<DataRow>().GroupBy(dr => dr["供应商编码"].ToString()))
                            {
                                DataRow[] drs = dtNewX.Select(string.Format("供应商编码='{0}'", item.Key.Replace("'", "''")));

                                // The order number is newly made from the supplier code plus
                                // RandomNum's 16 characters.
                                string odernumber = item.Key + RandomNum();          //修改订单号

                                for (int i = 0; i < drs.Length; i++)
                                {
                                    drs[i]["订单号"] = odernumber;

                                    string snpstr = Snowflake.Instance().GetId().ToString().Trim();        //修改唯一码

                                    drs[i]["唯一码"] = drs[i]["供应商编码"].ToString().Trim() + snpstr;

                                    string bzxh = "";                                    //修改包装序号
                                    // Padding depends on the zero-based index, not the box count.
                                    // Indexes up to 99998 give five digits, and index 99999 gives
                                    // '100000' unpadded. From index 100000 on, as many zeros as
                                    // the index has digits are prefixed, so index 100000 becomes
                                    // '000000100001'.
                                    if (i.ToString().Length <= 5)
                                    {
                                        for (int j = 0; j < (5 - (i + 1).ToString().Length); j++)     //少于5位自动扩张
                                        {
                                            bzxh = bzxh + 0;
                                        }
                                        bzxh = bzxh + (i + 1);
                                    }
                                    else
                                    {
                                        for (int j = 0; j < i.ToString().Length; j++)
                                        {
                                            bzxh = bzxh + 0;
                                        }
                                        bzxh = bzxh + (i + 1);
                                    }

                                    drs[i]["包装序号"] = bzxh;

                                    // 总箱数 counts only this supplier's boxes.
                                    drs[i]["总箱数"] = drs.Length;

                                    // Rows are appended supplier by supplier, so each supplier's
                                    // boxes sit together in the output.
                                    dtNewX2.Rows.Add(drs[i].ItemArray);
                                }
                            }

                            #region 排序

                            // Sorts by the character lengths of 订单号 and 包装序号, not by their values,
                            // through two Int64 expression columns using len(). Rows of equal
                            // length get no order from this sort. With supplier codes 'A1' and
                            // 'B123', the order numbers are 18 and 20 characters long, so A1's
                            // boxes come first.
                            DataTable dtNewX5 = dtNewX2.Copy();

                            dtNewX5.Columns.Add("ASN", typeof(System.Int64), "len(订单号)");
                            dtNewX5.Columns.Add("bzxh", typeof(System.Int64), "len(包装序号)");

                            DataView dv = dtNewX5.DefaultView;

                            dv.Sort = "ASN ASC,bzxh ASC";

                            // ToTable writes the view's sort order into a new table. The helper
                            // columns are then removed so they never reach the grid or the print.
                            dtNewX5 = dv.ToTable();

                            dtNewX5.Columns.Remove("ASN");
                            dtNewX5.Columns.Remove("bzxh");

                            #endregion


                            // Bound after sorting, and the printed flag is reset as in the
                            // supplier path.
                            dgv_execl.DataSource = dtNewX5;
                            dgv_execl.ClearSelection();

                            ConfigurationManager.Instance.LoadConfig();
                            ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                            ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
                            ConfigurationManager.Instance.LoadConfig();    //缓存中读取


                            #endregion
                        }
                        //有订单的打印标签
                        else if (printidentify == "有订单号打印标签")
                        {
                            #region 打印界面数据处理（数据大小不同，要根据数据判断）

                            DataTable dtNewX = dtNew.Clone();

                            dtNewX.Rows.Clear();

                            for (int i = 0; i < dtNew.Rows.Count; i++)
                            {
                                // Box size is the recorded spec, copied into 规格 during validation.
                                double spec = Convert.ToDouble(dtNew.Rows[i]["规格"].ToString().Trim());
                                double totalNum = Convert.ToDouble(dtNew.Rows[i]["总数"].ToString().Trim());

                                if (totalNum % spec == 0)
                                {
                                    int num = Convert.ToInt32(totalNum / spec);              //获取箱数

                                    for (double j = 0; j < num; j++)
                                    {
                                        dtNew.Rows[i]["实装"] = spec;                        //实装
                                        dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                                    }
                                }
                                else
                                {
                                    double remainder = totalNum % spec;

                                    int num = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(totalNum / Convert.ToDouble(spec))));   //获取箱数

                                    for (int j = 0; j < num; j++)
                                    {
                                        if (j == (num - 1))
                                        {
                                            dtNew.Rows[i]["实装"] = remainder;             //实装
                                            dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                                        }
                                        else
                                        {
                                            dtNew.Rows[i]["实装"] = spec;
                                            dtNewX.Rows.Add(dtNew.Rows[i].ItemArray);
                                        }
                                    }
                                }
                            }

                            DataTable dtNewX2 = dtNewX.Clone();

                            dtNewX2.Rows.Clear();

                            // Each supplier's boxes must share one order number, and that order
                            // must belong to no other supplier. A supplier with orders O1 and O2
                            // fails the first rule. Suppliers S1 and S2 that both use O1 fail the
                            // second when the first of them is checked.
                            foreach (var item in dtNewX.Rows.Cast<DataRow>().GroupBy(dr => dr["供应商编码"].ToString()))
                            {
                                DataRow[] drs = dtNewX.Select(string.Format("供应商编码='{0}'", item.Key.Replace("'", "''")));       //同一供应商

                                List<IGrouping<string, DataRow>> drO = drs.GroupBy(dr => dr["订单号"].ToString()).ToList();      //判断订单号是否相同

                                if (drO.Count > 1)
                                {
                                    flag = false;
                                    MessageBox.Show(string.Format("供应商编码为：{0}所属的订单号必须是一个", item.Key));
                                    break;
                                }
                                else       //同一供应商号的订单号有相同的情况
                                {
                                    DataRow[] drodernumber = dtNewX.Select(string.Format("订单号='{0}'", drO[0].Key.ToString().Replace("'", "''")));     //获取订单的供应商是否相同
                                    foreach (var drOitem in drodernumber)
                                    {
                                        if (drOitem["供应商编码"].ToString() != item.Key)
                                        {
                                            flag = false;
                                            MessageBox.Show(string.Format("订单号为：{0}所属供应商编码必须是一个", drO[0].Key.ToString()));
                                            // This break only leaves the inner loop; the flag
                                            // check below leaves the supplier loop.
                                            break;
                                        }
                                    }
                                }

                                #region 订单号错误

                                if (!flag)
                                {
                                    break;
                                }

                                #endregion

                                // Order numbers from the sheet are kept. Only the unique code,
                                // sequence number and per-supplier box total are assigned, as in
                                // the '打印标签' mode.
                                for (int i = 0; i < drs.Length; i++)
                                {
                                    string snpstr = Snowflake.Instance().GetId().ToString().Trim();

                                    drs[i]["唯一码"] = drs[i]["供应商编码"].ToString().Trim() + snpstr;

                                    string bzxh = "";                                    //修改包装序号
                                    // Same index-based padding as in the '打印标签' mode.
                                    if (i.ToString().Length <= 5)
                                    {
                                        for (int j = 0; j < (5 - (i + 1).ToString().Length); j++)     //少于5位自动扩张
                                        {
                                            bzxh = bzxh + 0;
                                        }
                                        bzxh = bzxh + (i + 1);
                                    }
                                    else
                                    {
                                        for (int j = 0; j < i.ToString().Length; j++)
                                        {
                                            bzxh = bzxh + 0;
                                        }
                                        bzxh = bzxh + (i + 1);
                                    }

                                    drs[i]["包装序号"] = bzxh;

                                    drs[i]["总箱数"] = drs.Length;

                                    dtNewX2.Rows.Add(drs[i].ItemArray);
                                }
                            }

                            // A failed order check leaves the grid and the printidentifying
                            // setting untouched.
                            if (flag)
                            {
                                #region 订单的供应商对应一致

                                #region 排序

                                DataTable dtNewX5 = dtNewX2.Copy();

                                dtNewX5.Columns.Add("ASN", typeof(System.Int64), "len(订单号)");
                                dtNewX5.Columns.Add("bzxh", typeof(System.Int64), "len(包装序号)");

                                DataView dv = dtNewX5.DefaultView;

                                dv.Sort = "ASN ASC,bzxh ASC";

                                dtNewX5 = dv.ToTable();

                                dtNewX5.Columns.Remove("ASN");
                                dtNewX5.Columns.Remove("bzxh");

                                #endregion

                                dgv_execl.DataSource = dtNewX5;
                                dgv_execl.ClearSelection();

                                ConfigurationManager.Instance.LoadConfig();
                                ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                                ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
                                ConfigurationManager.Instance.LoadConfig();    //缓存中读取


                                #endregion
                            }
                            #endregion
                        }
                        //客户补标签
                        else
                        {
                            #region 客户补标签界面数据处理

                            // Rows stay one-to-one with the sheet: no box split, no new order
                            // number, and 总箱数 stays as given.
                            for (int i = 0; i < dtNew.Rows.Count; i++)
                            {
                                string snpstr = Snowflake.Instance().GetId().ToString().Trim();

                                dtNew.Rows[i]["唯一码"] = dtNew.Rows[i]["供应商编码"].ToString().Trim() + snpstr;

                                // A sequence number of up to 5 characters is left-padded with
                                // zeros, so '12' becomes '00012'; longer ones stay as they are.
                                if (dtNew.Rows[i]["包装序号"].ToString().Length <= 5)
                                {
                                    string bzxh = "";
                                    for (int j = 0; j < (5 - dtNew.Rows[i]["包装序号"].ToString().Length); j++)
                                    {
                                        bzxh = bzxh + 0;
                                    }
                                    bzxh = bzxh + dtNew.Rows[i]["包装序号"].ToString();
                                    dtNew.Rows[i]["包装序号"] = bzxh;          //包装序号
                                }
                            }

                            // The table is bound directly, including the columns added at the
                            // start of the method.
                            dgv_execl.DataSource = dtNew;
                            dgv_execl.ClearSelection();

                            ConfigurationManager.Instance.LoadConfig();
                            ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText = "false";
                            ConfigurationManager.Instance.ConfigDocument.Save(ConfigurationManager.ConfigurationFilePath);
                            ConfigurationManager.Instance.LoadConfig();    //缓存中读取

                            #endregion
                        }
                    }
                }
                else
                {
                    // Reached when only some of the four columns are present.
                    MessageBox.Show("客户Excel导入模板不存在：包装序号列、实装列、订单号列和总箱数列");

                    return;
                }
            }
            else
            {
                // Reached when none of the four columns is present, so a customer import always
                // needs all four columns, blank or not.
                MessageBox.Show("客户Excel导入模板不存在：包装序号列、实装列、订单号列和总箱数列");
            }
        }

        /// <summary>
        /// 物料号和供应商编码的查询参数
        /// </summary>
        /// <param name="MaterialCode"></param>
        /// <param name="SupplierCode"></param>
        /// <returns></returns>
        private static SQLiteParameter[] MaterialParameters(string MaterialCode, string SupplierCode)
        {
            // @Name carries the material number, which every lookup below matches against
            // Material.Name.
            return new SQLiteParameter[] {
                SQLiteHelper.MakeSQLiteParameter("@Name", DbType.String, MaterialCode),
                SQLiteHelper.MakeSQLiteParameter("@SupplierCode", DbType.String, SupplierCode) };
        }

        /// <summary>
        /// 判断物料编号和供应商的编号
        /// </summary>
        /// <param name="MaterialCode"></param>
        /// <param name="SupplierCode"></param>
        /// <returns></returns>
        private bool SelMaterialCodeAndSupplierCode_Exists(string MaterialCode, string SupplierCode)
        {
            // count(*) always returns one row, so Rows[0] exists even when nothing matches.
            string sqlStr = "select count(*) from Material where Name=@Name and SupplierCode=@SupplierCode";

            if (Convert.ToInt32(new SQLiteHelper().ExecuteQuery(sqlStr, MaterialParameters(MaterialCode, SupplierCode)).Rows[0][0].ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取材料料号的规格
        /// </summary>
        /// <param name="MaterialCode"></param>
        /// <param name="SupplierCode"></param>
        /// <returns></returns>
        private string SelMaterialInfoSpec(string MaterialCode, string SupplierCode)
        {
            string sqlStr = "select spec from Material where Name=@Name and SupplierCode=@SupplierCode";

            return new SQLiteHelper().ExecuteQuery(sqlStr, MaterialParameters(MaterialCode, SupplierCode)).Rows[0][0].ToString();
        }

        /// <summary>
        /// 获取供应商物料号
        /// </summary>
        /// <param name="MaterialCode"></param>
        /// <param name="SupplierCode"></param>
        /// <returns></returns>
        private string SelMaterialInfoAlias(string MaterialCode, string SupplierCode)
        {
            // Same single-row rule; the alias fills the sheet's 供应商物料号.
            string sqlStr = "select alias from Material where Name=@Name and SupplierCode=@SupplierCode";

            return new SQLiteHelper().ExecuteQuery(sqlStr, MaterialParameters(MaterialCode, SupplierCode)).Rows[0][0].ToString();
        }

        /// <summary>
        /// 获取供应商名称
        /// </summary>
        /// <param name="MaterialCode"></param>
        /// <param name="SupplierCode"></param>
        /// <returns></returns>
        private string SelMaterialInfoSupplierName(string MaterialCode, string SupplierCode)
        {
            // Same single-row rule; returns Material.SupplierName.
            string sqlStr = "select suppliername from Material where Name=@Name and SupplierCode=@SupplierCode";

            return new SQLiteHelper().ExecuteQuery(sqlStr, MaterialParameters(MaterialCode, SupplierCode)).Rows[0][0].ToString();
        }

        /// <summary>
        /// 获取客户物料号
        /// </summary>
        /// <param name="MaterialCode"></param>
        /// <param name="SupplierCode"></param>
        /// <returns></returns>
        private string SelMaterialInfoMaterialName(string MaterialCode, string SupplierCode)
        {
            // Returns the Code column, which the imports use as the recorded 物料名称.
            string sqlStr = "select code from Material where Name=@Name and SupplierCode=@SupplierCode";

            return new SQLiteHelper().ExecuteQuery(sqlStr, MaterialParameters(MaterialCode, SupplierCode)).Rows[0][0].ToString();
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Prints what the grid shows, not the table built at import, so every value reaches
            // the report as trimmed text.
            DataTable dt = GetDgvToTable(dgv_execl);

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }

            ConfigurationManager.Instance.LoadConfig();
            // Convert.ToBoolean accepts 'true' or 'false' in any case and throws FormatException
            // on other text. When the flag is true, the list counts as already printed and nothing
            // opens. This form itself only ever writes 'false'.
            bool printstatus = Convert.ToBoolean(ConfigurationManager.Instance.ConfigDocument.SelectSingleNode("//printidentifying").InnerText);
            ConfigurationManager.Instance.LoadConfig();    //缓存中读取

            if (printstatus)
            {
                MessageBox.Show("信息列表已打印");
                return;
            }


            // The combo's text picks the report. The supplier role uses the one-argument
            // constructor, while other roles also pass printidentify.
            string pagesize = cbx_Size.Text.Trim();

            try
            {
                this.Cursor = Cursors.WaitCursor;

                string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                switch (pagesize)
                {
                    case "A4":
                        if (role == "供应商")
                        {
                            new LabelReport(dt).ShowPreviewDialog();
                        }
                        else
                        {
                            new LabelReport(dt, printidentify).ShowPreviewDialog();
                        }

                        break;
                    case "10*8(cm)":
                        if (role == "供应商")
                        {
                            new XRSZJL_10_8_cm(dt).ShowPreviewDialog();
                        }
                        else
                        {
                            new XRSZJL_10_8_cm(dt, printidentify).ShowPreviewDialog();
                        }

                        break;
                    case "8*6(cm)":
                        if (role == "供应商")
                        {
                            new LabelReport86Cm(dt).ShowPreviewDialog();
                        }
                        else
                        {
                            new LabelReport86Cm(dt, printidentify).ShowPreviewDialog();
                        }

                        break;
                    case "10*7(cm)":
                        if (role == "供应商")
                        {
                            new PackingLabelReport(dt).ShowPreviewDialog();
                        }
                        else
                        {
                            new PackingLabelReport(dt, printidentify).ShowPreviewDialog();
                        }
                        break;
                    // Text matching none of the four sizes opens nothing and shows no message.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Rethrown to the caller, while the finally block still restores the cursor.
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 将dgv的内容转化为table
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private DataTable GetDgvToTable(DataGridView dgv)
        {
            // Columns take the grid column's Name, which for columns generated from a bound
            // DataTable is the table's column name.
            DataTable dt = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }

            // Rows.Count includes no extra new-row line because AllowUserToAddRows is false. Rows
            // are read in the grid's current display order.
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Convert.ToString turns null and DBNull into an empty string, so blank cells
                    // become empty text.
                    dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value).Trim();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        ///  构造随机数 
        /// </summary>
        /// <returns></returns>
        private string RandomNum()
        {
            // Builds 16 characters: yyMMdd of the current date, n3, three digits, n1, n2, then
            // four digits. n1, n2 and n3 come from Next(0, 9) and so range from 0 to 8, while the
            // seven digits from GetRandomByGuid range from 0 to 9.
            long tick = DateTime.Now.Ticks; //用时间做种子；

            // The seed ORs the low 32 bits of the tick count with its high 32 bits, so both halves
            // affect it.
            Random ran = new Random(unchecked((int)(tick & 0xffffffffL)) | (int)(tick >> 32));

            int n1 = ran.Next(0, 9);      //n 为0至9之间的随机数，包括0而不包括9

            // rand gets a GUID-based seed, which does not depend on the clock.
            Random rand = new Random(GetRandomSeedbyGuid());
            // n2 is drawn from ran, the tick-seeded generator, right after n1.
            int n2 = ran.Next(0, 9);      //n 为0至9之间的随机数，包括0而不包括9

            // n3 uses a fresh GUID-seeded generator of its own.
            int n3 = new Random(GetRandomSeedbyGuid()).Next(0, 9);

            DateTime dt = DateTime.Now;
            return dt.ToString("yyMMdd") + n3 + GetRandomByGuid(rand, 3) + n1 + n2 + GetRandomByGuid(rand, 4);
        }

        /// <summary>
        /// 获取返回的len长度的随机数
        /// </summary>
        /// <param name="rand">n 为0至9之间的随机数，包括0而不包括9</param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static string GetRandomByGuid(Random rand, int len)
        {
            // Appends len digits, each from Next(0, 10) and so from 0 to 9; len 3 gives text such
            // as '407'.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                sb.Append(rand.Next(0, 10));              //n 为0至9之间的随机数，包括0而不包括9
            }
            return sb.ToString();
        }

        private static int GetRandomSeedbyGuid()
        {
            // The hash of a new GUID gives each generator a seed that does not depend on the
            // clock.
            return Guid.NewGuid().GetHashCode();
        }

        /// <summary>
        /// 更新物料信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_UpMaterialInfo_Click(object sender, EventArgs e)
        {
            // Exceptions rethrown by UpLocalMaterialInfo leave through this click handler.
            UpLocalMaterialInfo();
        }

        /// <summary>
        /// 更新本地媒体的表数据
        /// </summary>
        private void UpLocalMaterialInfo()
        {
            // Replaces the local Material table with the web service's list for this registration.
            // It finds the registration for this machine and role, then posts name, password, code
            // and role. It expects a JSON object of strings holding 'Status', plus 'Data' (a JSON
            // table) on success or 'Message' on failure. On success every Material row is deleted
            // and the returned rows are inserted in one batch.
            try
            {
                // An empty connection string is only logged, and the method carries on.
                if (string.IsNullOrWhiteSpace(SQLiteHelper.connectionString))
                {
                    Log.WriteLog(new object[] { "打印标签界面，连接数据库字符为空！" });
                }

                #region 获取代理服务器

                ConfigurationManager.Instance.LoadConfig();
                string agencyname = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode(@"//agencyname").InnerText;
                string agencypassword = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode(@"//agencypassword").InnerText;
                string agencyterritory = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode(@"//agencyterritory").InnerText;
                string agencysite = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode(@"//agencysite").InnerText;
                string agencyport = ConfigurationManager.Instance.ConfigDocument.SelectSingleNode(@"//agencyport").InnerText;

                if (!string.IsNullOrWhiteSpace(agencysite) && !string.IsNullOrWhiteSpace(agencyport))
                {
                    string proxyStr = agencysite + ":" + agencyport;        //代理服务器路径
                }

                #endregion

                ConfigurationManager.Instance.LoadConfig();
                string machineCode = MachineCode.GetMachineCodeString().Trim();
                string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
                // The password comes from the application config, while Role comes from the text
                // configuration file.
                string password = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password", "");

                string sqlstr = "select * from register where machinecode=@machinecode and role=@role";

                DataTable dtRr = new SQLiteHelper().ExecuteQuery(sqlstr, new SQLiteParameter[] {
                    SQLiteHelper.MakeSQLiteParameter("@machinecode", DbType.String, machineCode),
                    SQLiteHelper.MakeSQLiteParameter("@role", DbType.String, role) });

                // With no registration row, the empty inputs are logged and the user is told no
                // registration was found.
                if (dtRr != null && dtRr.Rows.Count > 0)
                {
                    // The registered supplier code is sent as 'code' without trimming.
                    string code = dtRr.Rows[0]["code"].ToString();

                    // The "name" sent to the service is the NGB_JALNOLIA value that
                    // UpdateConfiguration creates under manifest/Warehouse.
                    string name = ConfigManager.ReadValueByKey(ConfigurationFile.XML, "NGB_JALNOLIA", "Warehouse");

                    this.Cursor = Cursors.WaitCursor;

                    #region Web接口传参数

                    // Endpoint and method name come from the UpLabelBuilderURL and MethodName keys
                    // in appSettings.
                    string Url = System.Configuration.ConfigurationManager.AppSettings["UpLabelBuilderURL"];
                    string methodName = System.Configuration.ConfigurationManager.AppSettings["MethodName"];

                    Dictionary<string, string> SubParams = new Dictionary<string, string>();
                    SubParams.Add("name", name);
                    SubParams.Add("_password", password);
                    SubParams.Add("code", code);
                    SubParams.Add("role", role);

                    // The response must be a flat JSON object whose values deserialize as strings.
                    // A response without 'Status' ends the method with no message.
                    var dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(WebServiceHelper.HttpPostWebService(Url, methodName, SubParams, Encoding.GetEncoding("UTF-8")));

                    if (dic.ContainsKey("Status"))
                    {
                        // Convert.ToBoolean throws FormatException unless Status is 'true' or
                        // 'false' in any case.
                        if (Convert.ToBoolean(dic["Status"].Trim()))
                        {
                            // The null-conditional only handles a null Data value, which
                            // IsNullOrWhiteSpace then treats as empty. A missing 'Data' key still
                            // throws KeyNotFoundException.
                            string messageStr = dic["Data"]?.Trim();

                            if (string.IsNullOrWhiteSpace(messageStr))
                            {
                                // Only the supplier role sees its supplier code in the empty-data
                                // message.
                                if (role == "供应商")
                                {
                                    MessageBox.Show(string.Format("更新数据为空，原因：供应商编号为：{0}，获取的数据为空", code));
                                }
                                else
                                {
                                    MessageBox.Show("更新数据为空");
                                }
                            }
                            else
                            {
                                #region 更新数据

                                try
                                {
                                    // Data is itself a JSON array of objects that Newtonsoft turns
                                    // into a DataTable. The rows below read fields by name, so a
                                    // field absent from the data throws ArgumentException.
                                    var materialInfo = JsonConvert.DeserializeObject<DataTable>(messageStr);

                                    // All existing rows are deleted in the same transaction as the
                                    // insert, so a failed update keeps the table as it was.
                                    string deleteStr = "delete from material";

                                    StringBuilder strSql = new StringBuilder();
                                    strSql.Append("insert into Material(");
                                    strSql.Append("Name,Code,Spec,Customer,MaterialClass,MinInventory,OptimisticLockField");
                                    strSql.Append(",Warehouse,Name2,DefaultPKG,Alias,IsForceBySpec,MLength,MWidth,MHeight,MWeight,IsNeedQA,SNP,SupplierName,SupplierCode");
                                    strSql.Append(")");
                                    strSql.Append(" values (");
                                    strSql.Append("@Name,@Code,@Spec,@Customer,@MaterialClass,@MinInventory,@OptimisticLockField");
                                    strSql.Append(",@Warehouse,@Name2,@DefaultPKG,@Alias,@IsForceBySpec,@MLength,@MWidth,@MHeight,@MWeight,@IsNeedQA,@SNP,@SupplierName,@SupplierCode");
                                    strSql.Append(")");

                                    string sqlAddStr = strSql.ToString();

                                    // One parameter array per returned row, with every value sent
                                    // as trimmed text.
                                    List<SQLiteParameter[]> listPara = new List<SQLiteParameter[]>();

                                    for (int i = 0; i < materialInfo.Rows.Count; i++)
                                    {
                                        // The SupplierCode column is filled from the service's
                                        // 'SupplierID' field, and this form's lookups match on
                                        // SupplierCode and Name.
                                        SQLiteParameter[] cmdParms = new SQLiteParameter[]{
                                             SQLiteHelper.MakeSQLiteParameter("@Name",DbType.String,materialInfo.Rows[i]["Name"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@Code",DbType.String,materialInfo.Rows[i]["Code"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@Spec",DbType.String,materialInfo.Rows[i]["Spec"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@Customer",DbType.String,materialInfo.Rows[i]["Customer"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@MaterialClass",DbType.String,materialInfo.Rows[i]["MaterialClass"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@MinInventory",DbType.String,materialInfo.Rows[i]["MinInventory"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@OptimisticLockField",DbType.String,materialInfo.Rows[i]["OptimisticLockField"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@Warehouse",DbType.String,materialInfo.Rows[i]["Warehouse"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@Name2",DbType.String,materialInfo.Rows[i]["Name2"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@DefaultPKG",DbType.String,materialInfo.Rows[i]["DefaultPKG"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@Alias",DbType.String,materialInfo.Rows[i]["Alias"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@IsForceBySpec",DbType.String,materialInfo.Rows[i]["IsForceBySpec"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@MLength",DbType.String,materialInfo.Rows[i]["MLength"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@MWidth",DbType.String,materialInfo.Rows[i]["MWidth"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@MHeight",DbType.String,materialInfo.Rows[i]["MHeight"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@MWeight",DbType.String,materialInfo.Rows[i]["MWeight"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@IsNeedQA",DbType.String,materialInfo.Rows[i]["IsNeedQA"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@SNP",DbType.String,materialInfo.Rows[i]["SNP"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@SupplierName",DbType.String,materialInfo.Rows[i]["SupplierName"].ToString().Trim()),
                                             SQLiteHelper.MakeSQLiteParameter("@SupplierCode",DbType.String,materialInfo.Rows[i]["SupplierID"].ToString().Trim())
                                     };

                                        listPara.Add(cmdParms);
                                    }

                                    new SQLiteHelper().ExecuteNonQueryBatch(sqlAddStr, listPara, deleteStr);

                                    MessageBox.Show("更新数据成功！");

                                }
                                catch (Exception ex)
                                {
                                    // The inner catch logs and rethrows, and the outer catch then
                                    // logs the same exception again.
                                    Log.WriteLog(new object[] { ex });
                                    throw ex;
                                }
                                finally
                                {
                                    this.Cursor = Cursors.Default;
                                    GC.Collect();
                                }

                                #endregion
                            }
                        }
                        else
                        {
                            // A failed status needs a 'Message' entry; without one, the dictionary
                            // indexer throws KeyNotFoundException.
                            string messageStr = dic["Message"].Trim();

                            Log.WriteLog(new object[] { string.Format("请求异常，{0}", messageStr) });

                            MessageBox.Show(string.Format("请求异常，{0}", messageStr));
                        }
                    }

                    #endregion
                }
                else
                {
                    #region 验证参数

                    // These logs record which registration inputs were empty, and the message
                    // below is shown in every case.
                    if (string.IsNullOrWhiteSpace(machineCode))
                    {
                        Log.WriteLog(new object[] { "打印标签界面，machineCode为：" + machineCode });
                    }

                    if (string.IsNullOrWhiteSpace(password))
                    {
                        Log.WriteLog(new object[] { "打印标签界面，password为：" + password });
                    }

                    if (string.IsNullOrWhiteSpace(role))
                    {
                        Log.WriteLog(new object[] { "打印标签界面，role为：" + role });
                    }

                    #endregion

                    MessageBox.Show("注册信息未找到！");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(new object[] { ex });
                // Any failure is logged and rethrown to the click handler, and the finally blocks
                // always restore the cursor.
                throw ex;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                GC.Collect();
            }
        }
    }
}
