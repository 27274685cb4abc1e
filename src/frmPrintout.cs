/*
 * Builds a label-printing window whose grid columns come from a template workbook and whose rows
 * come from an Excel sheet the user imports. On Load, the form's Text picks the template file in
 * the ExeclTemplate folder and the label layout: "velrarix" has its own sheet layout, and the
 * other names use the sheet's first row as headers. The template fixes the column schema in
 * _dgvExecl. An import first records which columns are marked required in _RequiredFields, then
 * fills a clone of that schema row by row and rejects the whole sheet if any check fails. Printing
 * copies the grid back into a table and hands it to the DevExpress report chosen by Text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Pivots.Commons;
using Aspose.Cells;
using 生成二维码.WebService;

namespace 生成二维码
{
    public partial class frmPrintout : Form
    {
        /// <summary>
        /// Empty table holding only the template's column layout; each import clones it, so an
        /// import works only after Load has found a template.
        /// </summary>
        private DataTable _dgvExecl;
        /// <summary>
        /// Column index to header text for the required columns of the latest import; a value
        /// starting with "Time," also asks for a date check.
        /// </summary>
        private Dictionary<int, string> _RequiredFields;
        public frmPrintout()
        {
            InitializeComponent();
        }

        private void frmPrintout_Load(object sender, EventArgs e)
        {
            // Starting at 0 means a velrarix print is refused until the user raises the print
            // count.
            nud_dysl.Value = 0;
            var path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            path += "ExeclTemplate";
            if (Directory.Exists(path))
            {
                // Searches subfolders too, and the first file whose name matches Text wins.
                string[] files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
                foreach (var s in files)
                {
                    var name = Path.GetFileNameWithoutExtension(s);
                    // A '$' as the second character marks a prefixed name, so "~$合肥" yields "合肥";
                    // only the part between the first and second '$' is kept.
                    name = name.IndexOf('$') == 1 ? name.Split('$')[1] : name;
                    // Exact, case-sensitive match against the form's Text, which must already name
                    // a site when Load runs.
                    if (Text == name)
                    {
                        // The template is opened from the folder it was found in, under the name
                        // without its prefix, as for an Excel owner file "~$合肥" beside "合肥"; a
                        // prefixed template with no such file beside it is opened itself.
                        string fileName = Path.Combine(Path.GetDirectoryName(s), name + Path.GetExtension(s));
                        fileName = File.Exists(fileName) ? fileName : s;
                        // Case-sensitive check: a matching file with another extension, ".XLSX"
                        // included, still ends the search and leaves the grid with no columns.
                        if (Path.GetExtension(s) == ".xlsx" || Path.GetExtension(s) == ".xls")
                        {
                            dgvload_Excle(fileName);
                        }
                        AutoSizeTable(dgv_execl);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the template's header layout into _dgvExecl and binds the still-empty table
        /// to the grid.
        /// </summary>
        private void dgvload_Excle(string fileName)
        {
            try
            {
                Workbook workbook = null;
                FileInfo fi = new FileInfo(fileName);
                if (fi.Extension.ToLower().Equals(".xlsx"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Xlsx));
                }
                else if (fi.Extension.ToLower().Equals(".xls"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Excel97To2003));
                }
                if (workbook == null) { return; }
                Worksheet sheet = null;

                sheet = workbook.Worksheets[0];

                if (sheet == null) { return; }
                DataTable data = new DataTable();
                // MaxRow and MaxColumn are zero-based, so +1 gives counts; with MaxRow 9, ten
                // sheet rows are read, the first becoming the column names and nine becoming data
                // rows, all as strings.
                data = sheet.Cells.ExportDataTableAsString(0, 0, sheet.Cells.MaxRow + 1, sheet.Cells.MaxColumn + 1, true);
                var dr = new DataTable();
                if (data == null) { return; }
                // Collects the rows whose cells are all empty or whitespace; later fixed positions
                // such as data.Rows[5] count only the rows that remain.
                var index = new List<int>();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    var isRemove = true;
                    for (int j = 0; j < data.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(data.Rows[i][j].ToString().Trim()))
                        {
                            isRemove = false;
                            break;
                        }
                    }

                    if (isRemove)
                    {
                        index.Add(i);
                    }

                }
                // Removing from the last index back keeps the earlier indices valid: with index
                // [2, 5], row 5 goes before row 2. The loop ends by the break once i drops below
                // zero, at once when no row was blank.
                for (int i = index.Count - 1; i < index.Count; i--)
                {
                    if (i < 0)
                    {
                        break;
                    }
                    data.Rows.RemoveAt(index[i]);
                }
                var colsCount = data.Columns.Count;
                //获取Excle数据
                var text = Text;
                #region GDT数据
                // In the velrarix layout the header is a data row and the items sit under a block
                // of fixed header cells. The other sites use the sheet's first row as headers.
                if (text == "velrarix")
                {
                    dr.Columns.Add(new DataColumn("ASN提货单号", typeof(string)));
                    dr.Columns.Add(new DataColumn("ASN行号", typeof(string)));
                    // Starts at 1 and adds two fixed columns first, so the table has colsCount + 1
                    // columns. For example, 10 sheet columns give 11. GetDGV_Data_BRIDAVAN relies
                    // on this when it writes dr[j + 1] for every source column j.
                    for (int j = 1; j < colsCount; j++)
                    {
                        var columnName = "column" + j;
                        // The template needs at least six rows left after blank removal, or this
                        // throws and the catch below reports it; a blank header cell keeps the
                        // name "column"+j.
                        var cname = data.Rows[5][j].ToString();
                        if (!string.IsNullOrEmpty(cname))
                        {
                            // 增加自定义列名
                            columnName = cname;
                        }
                        while (dr.Columns.Contains(columnName))
                        {
                            columnName = columnName + "_1";
                        }
                        dr.Columns.Add(new DataColumn(columnName, typeof(string)));
                    }   
                    _dgvExecl = dr;
                    dgv_execl.DataSource = dr;
                    // The supplier, quantity and print-count inputs apply only to the velrarix
                    // label.
                    panel_bridavan.Visible = true;
                }
                #endregion
                else
                {
                    for (int j = 0; j < colsCount; j++)
                    {
                        var columnName = "column" + j;
                        var cname = data.Columns[j].ColumnName.Trim();
                        if (!string.IsNullOrEmpty(cname))
                        {
                            // 增加自定义列名
                            columnName = cname;
                        }
                        // Repeated header text gets "_1" appended until unique, so three "数量"
                        // headers become "数量", "数量_1" and "数量_1_1".
                        while (dr.Columns.Contains(columnName))
                        {
                            columnName = columnName + "_1";    // 如果列名存在
                        }
                        dr.Columns.Add(new DataColumn(columnName, typeof(string)));
                    }
                    // The template's own data rows are not copied; the grid shows the headers with
                    // no rows until an import.
                    _dgvExecl = dr;
                    dgv_execl.DataSource = dr;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // After the message the exception is rethrown, so the failure still leaves the
                // Load handler.
                throw ex;
            }
            
        }

        /// <summary>
        /// 自动设置列宽 - 不支持列不含数据自动设置列宽
        /// </summary>
        /// <param name="dgData"></param>
        private void AutoSizeTable(DataGridView dgData)
        {
            // Sizes every column of the grid from the header and cell text.
            int colCount = dgData.Columns.Count;
            for (int i = 0; i < colCount; i++)
            {
                AutoSizeCol(dgData, i);
            }
        }

        /// <summary>
        /// 自动设置列宽 - 不支持列不含数据自动设置列宽
        /// </summary>
        /// <param name="dgData"></param>
        /// <param name="colIndex"></param>
        private static void AutoSizeCol(DataGridView dgData, int colIndex)
        {
            // The grid's DataSource must be a DataTable here; its row count bounds the scan.
            var build = ((DataTable)dgData.DataSource).Rows.Count;
            // Width is measured in bytes under Encoding.Default, so characters that the ANSI code
            // page stores in more than one byte count for more than one.
            int ColWidth = Encoding.Default.GetBytes(dgData.Columns[colIndex].HeaderText).Length;
            int bytes = 0;
            for (int i = 0; i < build; i++)
            {
                if (dgData[colIndex, i].Value != null)
                {
                    bytes = Encoding.Default.GetBytes(dgData[colIndex, i].Value.ToString().Trim()).Length;
                    if (bytes > ColWidth)
                    {
                        ColWidth = bytes;
                    }
                }
            }
            // 13 pixels per byte: header "Qty" (3 bytes) with a longest cell "12345" (5 bytes)
            // gives 65 pixels.
            dgData.Columns[colIndex].Width = ColWidth * 13; ;
        }

        /// <summary>
        /// Import path: pick a file, read it and its required-column marks, drop blank rows, then
        /// validate and bind through the converter for the current site.
        /// </summary>
        private void btn_execl_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls"; //设置要选择的文件的类型.
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);//设置默认文件路径
            ofd.Multiselect = false;  //设置是否可以选择多个文件
            //如果用户点的是取消按钮 就返回
            if (ofd.ShowDialog() == DialogResult.Cancel) return;

            try
            {                
                // This call also fills _RequiredFields, which GetDGV_Data and GetDGV_Data_BRIDAVAN
                // read next, so it must run first.
                var data =GetDataFromExcelByCom(ofd.FileName);
                if (data == null) { return; }
                var index = new List<int>();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    bool isRemove = true;
                    for (int j = 0; j < data.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(data.Rows[i][j].ToString().Trim()))
                        {
                            isRemove = false;
                            break;
                        }
                    }

                    if (isRemove)
                    {
                        index.Add(i);
                    }

                }
                for (int i = index.Count - 1; i < index.Count; i--)
                {
                    if (i < 0)
                    {
                        break;
                    }
                    data.Rows.RemoveAt(index[i]);
                }
                //获取Excle数据
                var text = Text;
                #region 获取GDT数据
                // Both converters clone _dgvExecl; if Load found no template it is null, and the
                // resulting exception is shown and rethrown by the catch below.
                if (text == "velrarix")
                {
                    DataTable dt = GetDGV_Data_BRIDAVAN(data);
                    dgv_execl.DataSource = dt;
                }
                #endregion
                else
                {
                    DataTable dt = GetDGV_Data(data);
                    dgv_execl.DataSource = dt;
                }
                // No row starts out selected, so a velrarix print needs an explicit row choice.
                dgv_execl.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }

        #region 导入excel
        /// <summary>
        /// Loads the first worksheet, records which columns are required from the header fill
        /// colours, then exports the sheet as strings with its first row as column names.
        /// </summary>
        private DataTable GetDataFromExcelByCom(string fileName)
        {
            try
            {
                Workbook workbook = null;
                FileInfo fi = new FileInfo(fileName);
                if (fi.Extension.ToLower().Equals(".xlsx"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Xlsx));
                }
                else if (fi.Extension.ToLower().Equals(".xls"))
                {
                    workbook = new Workbook(fileName, new LoadOptions(LoadFormat.Excel97To2003));
                }
                if (workbook == null) { return null; }
                Worksheet sheet = null;

                sheet = workbook.Worksheets[0];

                if (sheet == null) { return null; }

                #region 获取颜色标记的列
                var text = Text;
                if (text == "velrarix")
                {
                    // The marks come from the sheet being imported, not from the template, and
                    // replace those of any earlier import.
                    Get_Add_BRIDAVAN_RequiredFields(sheet);
                    
                }
                else
                {
                    Get_Add_RequiredFields(sheet);
                }
                #endregion
                DataTable dataTable = new DataTable();
                dataTable = sheet.Cells.ExportDataTableAsString(0, 0, sheet.Cells.MaxRow + 1, sheet.Cells.MaxColumn + 1, true);
                if (dataTable == null) { return null; }
                return dataTable;
            }
            catch (Exception ex)
            {
                // A load failure shows its own message and returns null, and the import stops.
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 判断获取背景为红色和黄色的列名
        /// </summary>
        /// <param name="worksheet"></param>
        private void Get_Add_RequiredFields(Worksheet worksheet)
        {
            // Reads the fill of each header cell in sheet row 0; the key is the column index,
            // which matches the exported table's column positions because the export starts at
            // column 0.
            var maxclom = worksheet.Cells.MaxColumn+1;
            var dic = new Dictionary<int, string>();
            for (int i = 0; i < maxclom; i++)
            {
                Style style = worksheet.Cells[0, i].GetStyle();
                string v_str = worksheet.Cells[0, i].StringValue.Trim();
                System.Drawing.Color color = style.ForegroundColor;
                System.Drawing.Color c_red = System.Drawing.Color.Red;
                System.Drawing.Color c_yel = System.Drawing.Color.Yellow;
                // ToArgb compares exact colour values, so only a pure red or pure yellow fill
                // counts; a near shade of either is not marked.
                if (color.ToArgb() == c_red.ToArgb())
                {
                    dic.Add(i, v_str);
                }
                if (color.ToArgb() == c_yel.ToArgb())
                {
                    // GetDGV_Data treats a value starting with "Time," as a date column.
                    dic.Add(i,"Time,"+ v_str);
                }
            }
            // Replaces the previous dictionary instead of merging into it.
            _RequiredFields = dic;
        }
        /// <summary>
        /// 判断获取第9行背景为红色和黄色的列名 BRIDAVAN
        /// </summary>
        /// <param name="worksheet"></param>
        private void Get_Add_BRIDAVAN_RequiredFields(Worksheet worksheet)
        {
            var maxclom = worksheet.Cells.MaxColumn + 1;
            var dic = new Dictionary<int, string>();
            for (int i = 0; i < maxclom; i++)
            {
                // Row index 8 is the ninth sheet row, where the velrarix template puts its header
                // markers.
                Style style = worksheet.Cells[8, i].GetStyle();
                string v_str = worksheet.Cells[8, i].StringValue.Trim();
                System.Drawing.Color color = style.ForegroundColor;
                System.Drawing.Color c_red = System.Drawing.Color.Red;
                System.Drawing.Color c_yel = System.Drawing.Color.Yellow;
                if (color.ToArgb() == c_red.ToArgb())
                {
                    dic.Add(i, v_str);
                }
                if (color.ToArgb() == c_yel.ToArgb())
                {
                    dic.Add(i, "Time," + v_str);
                }
            }
            _RequiredFields = dic;
        }
        #endregion


        /// <summary>
        /// 数据绑定execl导入自动添加的列数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private DataTable GetDGV_Data(DataTable data)
        {
            // Clone copies the template columns without rows; dr[j] below requires the template to
            // have at least as many columns as the imported sheet, or the indexer throws.
            var dt = _dgvExecl.Clone();
            string msg = "";
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                for (int j = 0; j < data.Columns.Count; j++)
                {
                    string value = data.Rows[i][j].ToString().Trim();
                    // Linear scan of the marked columns; an unmarked column passes its trimmed
                    // text through unchanged.
                    foreach (var key in _RequiredFields)
                    {
                        if (j == key.Key)
                        {
                            if (key.Value.StartsWith("Time,"))
                            {
                                DateTime dtime = new DateTime();
                                // An empty date cell is reported and stored as an empty string.
                                if (value == "")
                                {
                                    // Positions are 1-based among the kept data rows and columns,
                                    // so i = 0 and j = 2 read "第3列，第1行"; Split(',')[1] drops the
                                    // "Time," prefix from the header text.
                                    msg += string.Format("第{0}列，第{1}行{2}为空！\r\n", j + 1, i + 1, key.Value.Split(',')[1].ToString().Trim());
                                    break;
                                }
                                else if (!DateTime.TryParse(value, out dtime))
                                {
                                    // An unparseable date is reported and the raw text is left in
                                    // the row.
                                    msg += string.Format("第{0}列，第{1}行{2}必须为时间格式！\r\n", j + 1, i + 1, key.Value.Split(',')[1].ToString().Trim());
                                    break;
                                }
                                // A parsed date is rewritten in the current culture's default
                                // date-and-time format.
                                value = dtime.ToString();
                                break;
                            }
                            
                            if (value == "")
                            {
                                msg += string.Format("第{0}列，第{1}行{2}为空！\r\n", j + 1, i + 1, key.Value);
                            }
                            break;
                        }
                    }

                    dr[j] = value;
                }

                dt.Rows.Add(dr);
            }
            // A single problem rejects the whole sheet: every row is dropped, one message lists
            // all problems, and the grid is bound to an empty table.
            if (msg != "")
            {
                dt.Rows.Clear();
                MessageBox.Show(msg);
            }
            return dt;
        }
        /// <summary>
        /// 数据绑定GDT execl导入自动添加的数据列
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private DataTable GetDGV_Data_BRIDAVAN(DataTable data)
        {
            var dt = _dgvExecl.Clone();
            string msg = "";
            // The ASN is read from data row 0, column 2, and the supplier code from row 4, column
            // 2; a sheet with fewer than five kept rows throws, and the click handler reports the
            // error.
            var ASN = data.Rows[0][2].ToString().Trim();
            if (string.IsNullOrEmpty(ASN))
            {
                msg += "ASN提货单号不能为空!\r\n";
            }
            var GYSDM = data.Rows[4][2].ToString().Trim();
            if (string.IsNullOrEmpty(GYSDM))
            {
                msg += "供应商编码不能为空!\r\n";
            }
            else
            {
                txt_gysdm.Text = GYSDM;
            }
            // Items start at data row 6, after the header row at index 5 from which the template
            // took its column names.
            for (int i = 6; i < data.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                var num = data.Rows[i][0].ToString().Trim();
                // Only neighbouring rows are compared, so line numbers 10, 10 are flagged but 10,
                // 20, 10 are not; an empty number after another empty one yields the two messages
                // here plus the one below.
                if (num== data.Rows[i-1][0].ToString().Trim())
                {
                    if (string.IsNullOrEmpty(data.Rows[i][0].ToString().Trim()))
                    {
                        msg += "第1列，第" + (i + 4) + "行ASN行号不能为空!\r\n";
                    }
                    msg += "第1列，第" + (i + 4) + "行行号有重复!\r\n";
                }

                if (string.IsNullOrEmpty(num))
                {
                    msg += "第1列，第" + (i+4) + "行ASN行号不能为空!";
                }
                for (int j = 0; j < data.Columns.Count; j++)
                {
                    string value = data.Rows[i][j].ToString().Trim();
                    // Only emptiness is checked here; a yellow mark gets no date check, and its
                    // "Time," prefix shows in the message text.
                    foreach (var key in _RequiredFields)
                    {
                        if (j == key.Key)
                        {
                            if (value == "")
                            {
                                msg += string.Format("第{0}列，第{1}行{2}不能为空!\r\n", j + 1, i + 4, key.Value);
                                break;
                            }
                            break;
                        }
                    }
                    // Every item row repeats the same ASN in column 0.
                    dr[0] = ASN;
                    dr[j + 1] = value;
                }

                dt.Rows.Add(dr);
            }
            // As in GetDGV_Data, any message clears all rows so nothing partial is shown.
            if (msg != "")
            {
                dt.Rows.Clear();
                MessageBox.Show(msg);
            }
            return dt;
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Prints what the grid shows now, so a rejected import (empty grid) stops here.
            var dt = GetDgvToTable(dgv_execl);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("信息列表不能为空");
                return;
            }
            var text = Text;
            switch (text)
            {
                case "velrarix":
                    {
                        var gysdmNo = txt_gysdm.Text.Trim();
                        var gyswlh = txt_gyswlh.Text.Trim();
                        var sl = txt_sl.Text.Trim();
                        // The NumericUpDown keeps its default range of 0 to 100 with no decimals,
                        // so Value.ToString() is integer text such as "3" and the accepted count
                        // is 1 to 100.
                        var dyslCount = int.Parse(nud_dysl.Value.ToString());
                        if (dyslCount < 1)
                        {
                            MessageBox.Show("请输入正确的打印数量!");
                            return;
                        }
                        var mch = MachineCode.GetMachineCodeString();
                        // The service address comes from the "URL" app setting, and the machine
                        // code goes along with the supplier code.
                        var ws = new update { Url = System.Configuration.ConfigurationSettings.AppSettings["URL"] };
                        string str = ws.SupplierName(gysdmNo, mch);
                        // A null or empty reply is taken to mean the supplier code is wrong; this
                        // lookup runs before the row-selection check.
                        if (string.IsNullOrEmpty(str))
                        {
                            MessageBox.Show("供应商编号不正确!");
                            return;
                        }
                        string gys = str;
                        if (dgv_execl.SelectedRows.Count > 0)
                        {
                            if (dgv_execl.SelectedRows.Count > 1)
                            {
                                MessageBox.Show("选择的数据超过了一行!");
                                return;
                            }
                            // GetDgvToTable copies rows in grid order, so the current row's grid
                            // index points at the same row in dt.
                            var rowValues = dt.Rows[dgv_execl.CurrentRow.Index].ItemArray;
                            // The table is cut down to that one row so the report gets only the
                            // chosen item.
                            dt.Rows.Clear();
                            dt.Rows.Add(rowValues);
                            // Opens the page setup dialog for the report instead of a preview.
                            new QrCodeLabelReport(dt,gyswlh,gysdmNo,gys,sl,dyslCount).ShowPageSetupDialog();
                        }
                        else
                        {
                            MessageBox.Show("请选择一行数据!");
                        }                        
                    }
                    break;
                // The other sites preview all grid rows with their own layout and use none of the
                // velrarix inputs.
                case "合肥":
                    new MaterialLabelReport(dt).ShowPreviewDialog();
                    break;
                case "张家港":
                    new XRZHJWelvonor(dt).ShowPreviewDialog();
                    break;
                default:
                    MessageBox.Show("打印标签模板不存在!");
                    break;
            }            
        }

        /// <summary>
        /// 获取表格中对象
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private DataTable GetDgvToTable(DataGridView dgv)
        {
            // Rebuilds a plain string table from the grid, with columns named after each grid
            // column's Name and cell text trimmed.
            DataTable dt = new DataTable();
            //添加列  
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }
            //添加行  
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Cells are read in grid order, so dt rows line up with grid row indexes, as
                    // the velrarix print relies on.
                    dr[countsub] = dgv.Rows[count].Cells[countsub].Value.ToString().Trim();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
