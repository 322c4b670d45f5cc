// Stands in for Microsoft.Office.Interop.Excel: only the members SmartSet calls, each handing on to an NPOI workbook that is really read and written. There is no Excel window: Application.Visible and DisplayAlerts are kept as plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum Constants
    {
        xlCenterAcrossSelection = 7,
        xlColor1 = 7
    }

    public class Application
    {
        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }
    }

    public class Workbook
    {
        /// <summary>The NPOI workbook behind this one.</summary>
        public IWorkbook Book { get; }
        internal readonly Dictionary<string, ICellStyle> Styles = new Dictionary<string, ICellStyle>();

        public Workbook(IWorkbook book)
        {
            Book = book;
        }

        public Sheets Worksheets => new Sheets(this);

        public object ActiveSheet => new Worksheet(this, Book.GetSheetAt(Book.ActiveSheetIndex));
    }

    public class Sheets : IEnumerable
    {
        readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>A sheet by name or by 1-based number.</summary>
        public object this[object index]
        {
            get
            {
                ISheet sheet = index is string name ? workbook.Book.GetSheet(name) : workbook.Book.GetSheetAt(Convert.ToInt32(index) - 1);
                if (sheet == null)
                    throw new ArgumentException("No sheet " + index);
                return new Worksheet(workbook, sheet);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < workbook.Book.NumberOfSheets; i++)
                yield return new Worksheet(workbook, workbook.Book.GetSheetAt(i));
        }
    }

    public interface _Worksheet
    {
        string Name { get; }
    }

    public class Worksheet : _Worksheet
    {
        internal Workbook Parent { get; }
        /// <summary>The NPOI sheet behind this one.</summary>
        public ISheet Sheet { get; }

        internal Worksheet(Workbook parent, ISheet sheet)
        {
            Parent = parent;
            Sheet = sheet;
        }

        public string Name => Sheet.SheetName;

        public Range Cells => new Range(this, 1, 1, SpreadsheetMax.Rows, SpreadsheetMax.Columns);

        /// <summary>From the first used cell to the last; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                int firstCol = int.MaxValue, lastCol = -1;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row == null || row.LastCellNum < 0)
                        continue;
                    firstCol = Math.Min(firstCol, row.FirstCellNum);
                    lastCol = Math.Max(lastCol, row.LastCellNum - 1);
                }
                if (lastCol < 0)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, Sheet.FirstRowNum + 1, firstCol + 1, Sheet.LastRowNum + 1, lastCol + 1);
            }
        }

        public void Activate()
        {
            int index = Parent.Book.GetSheetIndex(Sheet);
            Parent.Book.SetActiveSheet(index);
            Parent.Book.SetSelectedTab(index);
        }

        public Range get_Range(object cell1, object cell2)
        {
            Range a = (Range)cell1, b = (Range)cell2;
            return new Range(this, Math.Min(a.Row1, b.Row1), Math.Min(a.Col1, b.Col1), Math.Max(a.Row2, b.Row2), Math.Max(a.Col2, b.Col2));
        }
    }

    static class SpreadsheetMax
    {
        public const int Rows = 1048576, Columns = 16384;
    }

    /// <summary>A block of cells, 1-based and inclusive as in Excel.</summary>
    public class Range
    {
        readonly Worksheet sheet;
        internal readonly int Row1, Col1, Row2, Col2;
        readonly char countBy;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2, char countBy = 'c')
        {
            this.sheet = sheet;
            Row1 = row1; Col1 = col1; Row2 = row2; Col2 = col2;
            this.countBy = countBy;
        }

        public Range this[object row, object column]
        {
            get
            {
                int r = Row1 + Convert.ToInt32(row) - 1, c = Col1 + Convert.ToInt32(column) - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        public Range Rows => new Range(sheet, Row1, Col1, Row2, Col2, 'r');
        public Range Columns => new Range(sheet, Row1, Col1, Row2, Col2, 'k');

        public int Count => countBy == 'r' ? Row2 - Row1 + 1 : countBy == 'k' ? Col2 - Col1 + 1 : (Row2 - Row1 + 1) * (Col2 - Col1 + 1);

        /// <summary>The first cell's text as Excel shows it.</summary>
        public object Text
        {
            get
            {
                ICell cell = sheet.Sheet.GetRow(Row1 - 1)?.GetCell(Col1 - 1);
                if (cell == null)
                    return "";
                return new DataFormatter().FormatCellValue(cell, Book.GetCreationHelper().CreateFormulaEvaluator());
            }
        }

        public Font Font => new Font(this);

        internal IWorkbook Book => sheet.Parent.Book;

        /// <summary>
        /// Gives every cell of the range (created where missing) a copy of its style with one change;
        /// copies are kept per style and change, so a workbook holds each combination once.
        /// </summary>
        public void Restyle(string change, Action<ICellStyle> apply)
        {
            for (int r = Row1 - 1; r < Row2; r++)
            {
                IRow row = sheet.Sheet.GetRow(r) ?? sheet.Sheet.CreateRow(r);
                for (int c = Col1 - 1; c < Col2; c++)
                {
                    ICell cell = row.GetCell(c) ?? row.CreateCell(c);
                    string key = cell.CellStyle.Index + "|" + change;
                    if (!sheet.Parent.Styles.TryGetValue(key, out ICellStyle style))
                    {
                        style = Book.CreateCellStyle();
                        style.CloneStyleFrom(cell.CellStyle);
                        apply(style);
                        sheet.Parent.Styles[key] = style;
                    }
                    cell.CellStyle = style;
                }
            }
        }

        /// <summary>As Restyle, changing a copy of the cells' font.</summary>
        public void RestyleFont(string change, Action<IFont> apply)
        {
            Restyle("font:" + change, style =>
            {
                IFont old = style.GetFont(Book), font = Book.CreateFont();
                font.FontName = old.FontName;
                font.FontHeight = old.FontHeight;
                font.IsBold = old.IsBold;
                font.IsItalic = old.IsItalic;
                font.Color = old.Color;
                font.Underline = old.Underline;
                apply(font);
                style.SetFont(font);
            });
        }
    }

    public class Font
    {
        readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Bold
        {
            set { range.RestyleFont("bold" + value, f => f.IsBold = Convert.ToBoolean(value)); }
        }

        /// <summary>An OLE colour (0x00BBGGRR), as ColorTranslator.ToOle gives.</summary>
        public object Color
        {
            set
            {
                int ole = Convert.ToInt32(value);
                byte red = (byte)ole, green = (byte)(ole >> 8), blue = (byte)(ole >> 16);
                range.RestyleFont("color" + ole, f =>
                {
                    if (f is XSSFFont xf)
                        xf.SetColor(new XSSFColor(new[] { red, green, blue }));
                    else
                        f.Color = ((HSSFWorkbook)range.Book).GetCustomPalette().FindSimilarColor(red, green, blue).Indexed;
                });
            }
        }
    }
}
