// Replacement for Aspose.Cells (paid, not used): only the members this project calls, with the
// work done by NPOI 2.7.2 (XSSFWorkbook for .xlsx, HSSFWorkbook for .xls, DataFormatter for the
// string values).
using System;
using System.Data;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public enum LoadFormat
    {
        Xlsx,
        Excel97To2003
    }

    public class LoadOptions
    {
        internal LoadFormat Format;

        public LoadOptions(LoadFormat loadFormat)
        {
            Format = loadFormat;
        }
    }

    public class Workbook
    {
        public Workbook(string file, LoadOptions loadOptions)
        {
            IWorkbook book;
            using (FileStream stream = File.OpenRead(file))
            {
                if (loadOptions.Format == LoadFormat.Xlsx)
                {
                    book = new XSSFWorkbook(stream);
                }
                else
                {
                    book = new HSSFWorkbook(stream);
                }
            }
            Worksheets = new WorksheetCollection(book);
        }

        public WorksheetCollection Worksheets { get; }
    }

    public class WorksheetCollection
    {
        private readonly IWorkbook _book;

        internal WorksheetCollection(IWorkbook book)
        {
            _book = book;
        }

        public Worksheet this[int index]
        {
            get { return new Worksheet(_book.GetSheetAt(index)); }
        }

        /// <summary>
        /// A name that no sheet has gives null.
        /// </summary>
        public Worksheet this[string name]
        {
            get
            {
                ISheet sheet = _book.GetSheet(name);
                return sheet == null ? null : new Worksheet(sheet);
            }
        }
    }

    public class Worksheet
    {
        internal Worksheet(ISheet sheet)
        {
            Cells = new Cells(sheet);
        }

        public Cells Cells { get; }
    }

    public class Cells
    {
        private readonly ISheet _sheet;
        private readonly DataFormatter _formatter = new DataFormatter();
        private readonly IFormulaEvaluator _evaluator;

        internal Cells(ISheet sheet)
        {
            _sheet = sheet;
            _evaluator = sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator();
        }

        /// <summary>
        /// 0-based index of the last row, -1 for an empty sheet.
        /// </summary>
        public int MaxRow
        {
            get { return _sheet.PhysicalNumberOfRows == 0 ? -1 : _sheet.LastRowNum; }
        }

        /// <summary>
        /// 0-based index of the last column used in any row, -1 for an empty sheet.
        /// </summary>
        public int MaxColumn
        {
            get
            {
                int max = -1;
                foreach (IRow row in _sheet)
                {
                    if (row.LastCellNum - 1 > max)
                    {
                        max = row.LastCellNum - 1;
                    }
                }
                return max;
            }
        }

        public Cell this[int row, int column]
        {
            get
            {
                IRow sheetRow = _sheet.GetRow(row);
                return new Cell(sheetRow == null ? null : sheetRow.GetCell(column), _formatter, _evaluator);
            }
        }

        /// <summary>
        /// Every value comes back as the text the sheet shows. With exportColumnName the first row
        /// gives the column names; a blank or repeated name becomes "Column" plus its 1-based
        /// position.
        /// </summary>
        public DataTable ExportDataTableAsString(int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            DataTable table = new DataTable();
            for (int j = 0; j < totalColumns; j++)
            {
                string name = exportColumnName ? this[firstRow, firstColumn + j].StringValue : "";
                if (name.Length == 0 || table.Columns.Contains(name))
                {
                    name = "Column" + (j + 1);
                }
                table.Columns.Add(name, typeof(string));
            }
            for (int i = exportColumnName ? 1 : 0; i < totalRows; i++)
            {
                DataRow row = table.NewRow();
                for (int j = 0; j < totalColumns; j++)
                {
                    row[j] = this[firstRow + i, firstColumn + j].StringValue;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }

    public class Cell
    {
        private readonly ICell _cell;
        private readonly DataFormatter _formatter;
        private readonly IFormulaEvaluator _evaluator;

        internal Cell(ICell cell, DataFormatter formatter, IFormulaEvaluator evaluator)
        {
            _cell = cell;
            _formatter = formatter;
            _evaluator = evaluator;
        }

        public string StringValue
        {
            get { return _cell == null ? "" : _formatter.FormatCellValue(_cell, _evaluator); }
        }

        public Style GetStyle()
        {
            return new Style(_cell == null ? null : _cell.CellStyle);
        }
    }

    public class Style
    {
        internal Style(ICellStyle style)
        {
            ForegroundColor = Color.Empty;
            if (style == null || Pattern(style) != FillPattern.SolidForeground)
            {
                return;
            }
            byte[] rgb = null;
            if (style.FillForegroundColorColor is ExtendedColor extended)
            {
                rgb = extended.RGB;
            }
            else if (style.FillForegroundColorColor is HSSFColor palette)
            {
                rgb = palette.GetTriplet();
            }
            if (rgb != null)
            {
                ForegroundColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
            }
        }

        /// <summary>
        /// A fill written without a pattern type (as some tools write theirs) makes NPOI throw; it
        /// reads as no fill, as in Excel.
        /// </summary>
        private static FillPattern Pattern(ICellStyle style)
        {
            try
            {
                return style.FillPattern;
            }
            catch (InvalidOperationException)
            {
                return FillPattern.NoFill;
            }
        }

        /// <summary>
        /// The solid fill colour of the cell as an opaque colour, so red (FF0000) has the same
        /// ToArgb() as Color.Red. Color.Empty when the cell has no solid fill.
        /// </summary>
        public Color ForegroundColor { get; }
    }
}
