// ExcelWrite: the program's own workbook writer, written on NPOI; app, wb and ws are the Excel stand-in's types over the same NPOI workbook.
using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Office.Interop.Excel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Rows and columns are 1-based, as in Excel. Create starts a new .xls workbook with one sheet,
    /// Open reads an .xls or .xlsx file; WriteCell and the Set methods work on ws.
    /// </summary>
    public class ExcelWrite
    {
        public Microsoft.Office.Interop.Excel.Application app;
        public Workbook wb;
        public Worksheet ws;

        public void Create()
        {
            app = new Microsoft.Office.Interop.Excel.Application();
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            wb = new Workbook(book);
            ws = (Worksheet)wb.ActiveSheet;
        }

        public void Open(string fileName)
        {
            if (app == null)
                app = new Microsoft.Office.Interop.Excel.Application();
            using (FileStream stream = File.OpenRead(fileName))
                wb = new Workbook(WorkbookFactory.Create(stream));
            ws = (Worksheet)wb.ActiveSheet;
        }

        public void SaveAs(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
                wb.Book.Write(stream);
        }

        public void Close()
        {
            if (wb != null)
                wb.Book.Close();
            wb = null;
            ws = null;
            app = null;
        }

        public Worksheet GetSheet(string sheetName)
        {
            return (Worksheet)wb.Worksheets[sheetName];
        }

        /// <summary>
        /// Numbers are stored as numbers, anything else as text. A leading apostrophe, as typed in
        /// Excel, marks text and is not stored.
        /// </summary>
        public void WriteCell(int row, int col, object value)
        {
            WriteCell(ws.Sheet, row, col, value);
        }

        public void SetCellValue(string sheetName, int row, int col, object value)
        {
            WriteCell(GetSheet(sheetName).Sheet, row, col, value);
        }

        static void WriteCell(ISheet sheet, int row, int col, object value)
        {
            IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = sheetRow.GetCell(col - 1) ?? sheetRow.CreateCell(col - 1);
            TypeCode type = Convert.GetTypeCode(value);
            string text = Convert.ToString(value);
            if (type >= TypeCode.SByte && type <= TypeCode.Decimal)
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(text.StartsWith("'") ? text.Substring(1) : text);
        }

        Microsoft.Office.Interop.Excel.Range GetRange(int row1, int col1, int row2, int col2)
        {
            return ws.get_Range(ws.Cells[row1, col1], ws.Cells[row2, col2]);
        }

        public void SetCellProperty(int row1, int col1, int row2, int col2, int size, string fontName, Constants align, bool bold, bool italic = false)
        {
            Microsoft.Office.Interop.Excel.Range range = GetRange(row1, col1, row2, col2);
            range.RestyleFont(size + fontName + bold + italic, font =>
            {
                font.FontHeightInPoints = size;
                font.FontName = fontName;
                font.IsBold = bold;
                font.IsItalic = italic;
            });
            if (align == Constants.xlCenterAcrossSelection)
                range.Restyle("centerAcross", style => style.Alignment = HorizontalAlignment.CenterSelection);
        }

        public void SetCellBackGround(int row1, int col1, int row2, int col2)
        {
            GetRange(row1, col1, row2, col2).Restyle("background", style =>
            {
                style.FillForegroundColor = IndexedColors.Grey25Percent.Index;
                style.FillPattern = FillPattern.SolidForeground;
            });
        }

        /// <summary>A thin line round the outside of the block.</summary>
        public void SetBorderAround(int row1, int col1, int row2, int col2)
        {
            GetRange(row1, col1, row1, col2).Restyle("top", style => style.BorderTop = BorderStyle.Thin);
            GetRange(row2, col1, row2, col2).Restyle("bottom", style => style.BorderBottom = BorderStyle.Thin);
            GetRange(row1, col1, row2, col1).Restyle("left", style => style.BorderLeft = BorderStyle.Thin);
            GetRange(row1, col2, row2, col2).Restyle("right", style => style.BorderRight = BorderStyle.Thin);
        }

        /// <summary>Thin lines round every cell of the block.</summary>
        public void SetBorderAroundEx(int row1, int col1, int row2, int col2)
        {
            GetRange(row1, col1, row2, col2).Restyle("grid", style =>
            {
                style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = BorderStyle.Thin;
            });
        }

        /// <summary>Widths in characters, as Excel's ColumnWidth.</summary>
        public void SetColumnWidth(int row1, int col1, int row2, int col2, int width)
        {
            for (int col = col1; col <= col2; col++)
                ws.Sheet.SetColumnWidth(col - 1, Math.Min(width, 255) * 256);
        }

        /// <summary>Each column gets the width of its longest text in the given rows.</summary>
        public void SetColumnWidthAuto(int row1, int col1, int row2, int col2)
        {
            for (int col = col1; col <= col2; col++)
            {
                int width = 0;
                for (int row = row1; row <= row2; row++)
                    width = Math.Max(width, ws.Cells[row, col].Text.ToString().Length);
                SetColumnWidth(row1, col, row2, col, width + 2);
            }
        }

        /// <summary>Hides the rows row1 to row2 (whole rows, whatever the columns).</summary>
        public void Hide(int row1, int row2, int col1, int col2)
        {
            for (int row = row1 - 1; row < row2; row++)
                (ws.Sheet.GetRow(row) ?? ws.Sheet.CreateRow(row)).ZeroHeight = true;
        }

        public void Copy(int srcRow1, int srcCol1, int srcRow2, int srcCol2, int dstRow1, int dstCol1, int dstRow2, int dstCol2)
        {
            Copy(ws, srcRow1, srcCol1, srcRow2, srcCol2, dstRow1, dstCol1, dstRow2, dstCol2);
        }

        public void Copy(int srcRow1, int srcCol1, int srcRow2, int srcCol2, int dstRow1, int dstCol1, int dstRow2, int dstCol2, string sheetName)
        {
            Copy(GetSheet(sheetName), srcRow1, srcCol1, srcRow2, srcCol2, dstRow1, dstCol1, dstRow2, dstCol2);
        }

        /// <summary>
        /// Inserts the destination rows, moving the rows below down, and gives them the source
        /// block's formatting (row heights and cell styles; values are not copied).
        /// </summary>
        static void Copy(Worksheet sheet, int srcRow1, int srcCol1, int srcRow2, int srcCol2, int dstRow1, int dstCol1, int dstRow2, int dstCol2)
        {
            ISheet s = sheet.Sheet;
            int count = dstRow2 - dstRow1 + 1, srcCount = srcRow2 - srcRow1 + 1;
            if (dstRow1 - 1 <= s.LastRowNum)
                s.ShiftRows(dstRow1 - 1, s.LastRowNum, count, true, false);
            if (srcRow1 >= dstRow1)
                srcRow1 += count;
            for (int i = 0; i < count; i++)
            {
                IRow src = s.GetRow(srcRow1 - 1 + i % srcCount), dst = s.CreateRow(dstRow1 - 1 + i);
                if (src == null)
                    continue;
                dst.Height = src.Height;
                for (int c = 0; c <= srcCol2 - srcCol1 && c <= dstCol2 - dstCol1; c++)
                {
                    ICell cell = src.GetCell(srcCol1 - 1 + c);
                    if (cell != null)
                        dst.CreateCell(dstCol1 - 1 + c).CellStyle = cell.CellStyle;
                }
            }
        }

        /// <summary>Places the picture with its top left corner on the cell, at its own size.</summary>
        public void InsertPicture(int row, int col, string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            NPOI.SS.UserModel.PictureType type = ext == ".png" ? NPOI.SS.UserModel.PictureType.PNG : ext == ".bmp" ? NPOI.SS.UserModel.PictureType.DIB : NPOI.SS.UserModel.PictureType.JPEG;
            int index = wb.Book.AddPicture(File.ReadAllBytes(fileName), type);
            IClientAnchor anchor = wb.Book.GetCreationHelper().CreateClientAnchor();
            anchor.Row1 = row - 1;
            anchor.Col1 = col - 1;
            ws.Sheet.CreateDrawingPatriarch().CreatePicture(anchor, index).Resize();
        }

        /// <summary>Writes every sheet's shown rows as a table of cell texts to a PDF file.</summary>
        public void ConvertToPDF(string fileName)
        {
            Document document = new Document(PageSize.A4.Rotate(), 10, 10, 10, 10);
            PdfWriter.GetInstance(document, new FileStream(fileName, FileMode.Create));
            document.Open();
            foreach (Worksheet sheet in wb.Worksheets)
            {
                document.Add(new Paragraph(sheet.Name));
                int cols = 1;
                for (int row = 0; row <= sheet.Sheet.LastRowNum; row++)
                    cols = Math.Max(cols, sheet.Sheet.GetRow(row)?.LastCellNum ?? 0);
                PdfPTable table = new PdfPTable(cols);
                table.WidthPercentage = 100;
                for (int row = 1; row <= sheet.Sheet.LastRowNum + 1; row++)
                {
                    IRow sheetRow = sheet.Sheet.GetRow(row - 1);
                    if (sheetRow != null && sheetRow.ZeroHeight)
                        continue;
                    for (int col = 1; col <= cols; col++)
                        table.AddCell(new Phrase(sheet.Cells[row, col].Text.ToString()));
                }
                document.Add(table);
            }
            document.Close();
        }
    }
}
