/*
 * Writes DataTables, object lists and ListViews to Excel workbooks through NPOI, and reads sheets
 * back into DataTables, console output or a list of data-model entries. Each static writer builds
 * the whole workbook in memory. It writes a header row from the column names, then one row per
 * data row with every value stored as text, and then replaces the target file. ReadRangeCells and
 * SetRangeCells open no file and work on the instance's sheet field; SetRangeCells calls
 * ReadRangeCells to save the existing contents before it recreates rows.
 * ReadDataModelFromExcelFile finds a header row by its titles and the column for the given client,
 * then groups attribute and method rows under the object row above them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Drawing;
using SmartSet.Tools;

namespace SmartSet.Common
{
    public class NPOIExportExcel
    {
        private HSSFWorkbook workbook;
        private FileStream file;
        /// <summary>
        /// The sheet that SetRangeCells and ReadRangeCells read and write; it must refer to a sheet
        /// before either is called, and neither method writes its changes to disk.
        /// </summary>
        private ISheet sheet;
        private string filepath;

        /// <summary>
        /// Builds a binary .xls workbook holding one empty sheet and document summary properties,
        /// then writes it to the path; FileMode.Create replaces any existing file there.
        /// </summary>
        public static void CreateExcel(string filePathAndName, string sheetname)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            DocumentSummaryInformation information = PropertySetFactory.CreateDocumentSummaryInformation();
            information.Company = "MELSAZO";
            SummaryInformation information2 = PropertySetFactory.CreateSummaryInformation();
            book.DocumentSummaryInformation = information;
            book.SummaryInformation = information2;
            ISheet sheet = book.CreateSheet(sheetname);
            FileStream stream = new FileStream(filePathAndName, FileMode.Create);
            book.Write(stream);
            stream.Close();
        }

        /// <summary>
        /// Works the same way as the single-sheet overload but creates one sheet per name, in list
        /// order; an empty list gives a workbook with no sheets.
        /// </summary>
        public static void CreateExcel(string filePathAndName, List<string> sheetnames)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            DocumentSummaryInformation information = PropertySetFactory.CreateDocumentSummaryInformation();
            information.Company = "MELSAZO";
            SummaryInformation information2 = PropertySetFactory.CreateSummaryInformation();
            book.DocumentSummaryInformation = information;
            book.SummaryInformation = information2;
            for (int i = 0; i < sheetnames.Count; i++)
            {
                ISheet sheet = book.CreateSheet(sheetnames[i]);
            }
            FileStream stream = new FileStream(filePathAndName, FileMode.Create);
            book.Write(stream);
            stream.Close();
        }

        /// <summary>
        /// Does nothing when the path is empty or the table is null; a table with columns but no
        /// rows still yields a file with the header row. The format follows the path: a name ending
        /// in ".xlsx" (case-sensitive) gives XSSF, and any other name gives binary HSSF.
        /// </summary>
        public static void WriteToExcel(DataTable dt, string filePathAndName, string sheetname)
        {
            if (!(string.IsNullOrEmpty(filePathAndName) || (dt == null)))
            {
                NPOI.SS.UserModel.IWorkbook workbook;

                if (filePathAndName.EndsWith(".xlsx"))
                {
                    workbook = new XSSFWorkbook();
                }
                else
                {
                    workbook = new HSSFWorkbook();
                }
                NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet(sheetname);
                NPOI.SS.UserModel.ICellStyle cellStyle = workbook.CreateCellStyle();
                NPOI.SS.UserModel.IFont font = workbook.CreateFont();
                // This font and style go only on the header cells; data cells keep the default
                // style.
                font.Color = Convert.ToInt16(IndexedColors.BrightGreen.Index);
                font.FontHeightInPoints = 14;
                cellStyle.SetFont(font);
                HSSFColor color = new HSSFColor();
                cellStyle.FillBackgroundColor = 22;
                IRow row;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // NPOI column widths are in 1/256 of a character, so 100 * 64 = 6400 makes
                    // each column 25 characters wide.
                    sheet.SetColumnWidth(j, 100 *64);


                }

                row = sheet.CreateRow(0);
                // Row height is in twips (1/20 point), so 500 gives a 25-point header row.
                row.Height = 500;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
                    sheet.GetRow(0).GetCell(i).CellStyle = cellStyle;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    IRow row2 = sheet.CreateRow(i + 1);
                    for (int p = 0; p < dt.Columns.Count; p++)
                    {
                        // Every value is stored as a string, so numbers and dates become text
                        // cells; DBNull converts to an empty string.
                        row2.CreateCell(p).SetCellValue(Convert.ToString(dt.Rows[i][p]));
                    }
                }

                // The workbook is serialized to memory before the target file is opened, so a
                // failure inside Write leaves an existing file untouched.
                using (MemoryStream ms = new MemoryStream())
                {
                    workbook.Write(ms);
                    using (FileStream fs = new FileStream(filePathAndName, FileMode.Create, FileAccess.Write))
                    {
                        byte[] data = ms.ToArray();
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                    workbook = null;
                }
            }
        }

        /// <summary>
        /// Differs from the other DataTable overload in three ways: it always writes HSSF (.xls
        /// bytes) whatever the extension, it skips a table with no rows, and it takes the width in
        /// characters. For example, Columnwidth 20 gives 20 * 256 = 5120 units.
        /// </summary>
        public static void WriteToExcel(DataTable dt, string filePathAndName, string sheetname, int Columnwidth)
        {
            if (!(string.IsNullOrEmpty(filePathAndName) || (dt == null) || (dt.Rows.Count <= 0)))
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet(sheetname);
                NPOI.SS.UserModel.ICellStyle cellStyle = workbook.CreateCellStyle();
                NPOI.SS.UserModel.IFont font = workbook.CreateFont();
                font.Color = Convert.ToInt16(IndexedColors.Red.Index);
                cellStyle.SetFont(font);
                IRow row;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    sheet.SetColumnWidth(j, (Columnwidth * 256));

                }
                row = sheet.CreateRow(0);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
                    sheet.GetRow(0).GetCell(i).CellStyle = cellStyle;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    IRow row2 = sheet.CreateRow(i + 1);
                    for (int p = 0; p < dt.Columns.Count; p++)
                    {
                        row2.CreateCell(p).SetCellValue(Convert.ToString(dt.Rows[i][p]));
                    }
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    workbook.Write(ms);
                    using (FileStream fs = new FileStream(filePathAndName, FileMode.Create, FileAccess.Write))
                    {
                        byte[] data = ms.ToArray();
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                    workbook = null;
                }
            }
        }

        /// <summary>
        /// Turns objects into a table with one column per public property of the first element's
        /// runtime type, typed as that property; an empty list returns a table with no columns.
        /// </summary>
        public static DataTable ToDataTable<T>(IList<T> list)
        {
            // propertyName is never filled here, so the empty-list branches below run for every
            // property and the Contains branches never do.
            List<string> propertyName = new List<string>();
            DataTable result = new DataTable();
            if (list.Count > 0)
            {
                // The property set comes from list[0] only, and each later element is read through
                // those same PropertyInfo objects.
                PropertyInfo[] pis = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in pis)
                {
                    if (propertyName.Count == 0)
                        result.Columns.Add(pi.Name, pi.PropertyType);
                    else
                        if (propertyName.Contains(pi.Name))
                            result.Columns.Add(pi.Name, pi.PropertyType);
                }

                for (int i = 0; i < list.Count; i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in pis)
                    {
                        if (propertyName.Count == 0)
                        {
                            object obj = pi.GetValue(list[i], null);
                            tempList.Add(obj);
                        }
                        else
                        {
                            if (propertyName.Contains(pi.Name))
                            {
                                object obj = pi.GetValue(list[i], null);
                                tempList.Add(obj);
                            }
                        }
                    }
                    // Values follow the order of pis, which matches the column order because both
                    // loops walk the same array.
                    object[] array = tempList.ToArray();
                    // With fAcceptChanges true, each row is added as Unchanged; the table has no
                    // primary key, so every call appends a new row.
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the first sheet of an .xls or .xlsx file: every sheet row becomes a table row, the
        /// header row too (as row 0), under columns Col1, Col2 and so on as wide as the widest row.
        /// Cells come as text; missing cells stay DBNull.
        /// </summary>
        public static DataTable ReadExcel(string filePathAndName)
        {
            IWorkbook wk;
            // WorkbookFactory chooses HSSF or XSSF from the file's content, and the stream is
            // closed once the workbook is loaded.
            using (FileStream fs = File.OpenRead(filePathAndName))
                wk = WorkbookFactory.Create(fs);
            ISheet sheet1 = wk.GetSheetAt(0);
            DataTable mytable = new DataTable();
            // First pass only sizes the table. LastCellNum is one past the last cell index, so a
            // row whose last cell is at index 4 gives Col1 to Col5; rows that were never written
            // come back null and are skipped.
            for (int i = 0; i <= sheet1.LastRowNum; i++)
            {
                IRow row = sheet1.GetRow(i);
                while (row != null && mytable.Columns.Count < row.LastCellNum)
                    mytable.Columns.Add("Col" + (mytable.Columns.Count + 1));
            }
            for (int i = 0; i <= sheet1.LastRowNum; i++)
            {
                IRow row = sheet1.GetRow(i);
                DataRow myrow = mytable.NewRow();
                // A null sheet row still adds an all-DBNull table row, so table row i stays sheet
                // row i.
                for (int j = 0; row != null && j < row.LastCellNum; j++)
                {
                    if (row.GetCell(j) != null)
                        myrow[j] = row.GetCell(j).ToString();
                }
                mytable.Rows.Add(myrow);
            }
            return mytable;
        }

        /// <summary>  
        /// 指定单元格范围(默认值)插入数组  
        /// </summary>  
        /// <param name="filePathAndName">工作簿路径及名称</param>  
        /// <param name="sheetname">工作表名</param>  
        /// <param name="Rowmin">行范围最小值</param>  
        /// <param name="Colmin">列范围最小值</param>  
        /// <param name="Rowmax">行范围最大值</param>  
        /// <param name="Colmax">列范围最大值</param>  
        /// <param name="list">数组[,]</param>  
        public void SetRangeCells(string filePathAndName, string sheetname, int Rowmin, int Colmin, int Rowmax, int Colmax, object[,] list)
        {
            int maxrow = Rowmax - 1;//最大行数  
            int minrow = Rowmin - 1;//最小行数  
            int maxcol = Colmax - 1;//最大列数  
            int mincol = Colmin - 1;//最小列数  
            // The header row sets the current width. If the sheet has no row 0, one is made with a
            // single empty cell, which gives a width of 1.
            IRow titlerow = sheet.GetRow(0);
            if (titlerow == null)
            {
                titlerow = sheet.CreateRow(0);
                titlerow.CreateCell(0).SetCellValue("");

            }
            // In this branch cells are written only through GetRow and GetCell, so every row and
            // cell in the range must already exist.
            if (Rowmax <= (sheet.LastRowNum + 1) && Colmax <= (titlerow.LastCellNum))//填充区域不涉及扩展行列  
            {
                int i1 = 0;
                for (int i = Rowmin; i <= Rowmax; i++)
                {
                    int j1 = 0;

                    for (int j = Colmin; j <= Colmax; j++)
                    {
                        sheet.GetRow(i - 1).GetCell(j - 1).SetCellValue(Convert.ToString(list[i1, j1]));
                        j1++;
                    }
                    i1++;
                }
            }
            else if (Rowmax <= (sheet.LastRowNum + 1) && Colmax > (titlerow.LastCellNum))
            //填充区域列数扩展,行数不变    
            {
                // Saves every existing value before rows are rebuilt. The range goes one column
                // past the header width, but ReadRangeCells makes only as many columns as the
                // header has, so that extra column is not read.
                System.Data.DataTable dt1 = ReadRangeCells(1, 1, sheet.LastRowNum + 1, titlerow.LastCellNum + 1);//获取原Sheet表数据  
                IRow row = sheet.CreateRow(1);
                for (int i = 0; i < Colmax; i++)
                {
                    row.CreateCell(i).SetCellValue("nouse");
                }
                for (int i = 0; i < Rowmax; i++)
                {
                    // CreateRow replaces each row from 0 to Rowmax - 1 with Colmax empty cells,
                    // dropping its old cells and styles, which is why dt1 was read first; rows at
                    // Rowmax and beyond are left as they were.
                    IRow row2 = sheet.CreateRow(i);
                    for (int j = 0; j < Colmax; j++)
                    {
                        row2.CreateCell(j).SetCellValue("");//先所有行列重新定义为空  

                    }
                }
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    IRow row1 = sheet.GetRow(i);
                    if (row1 == null)
                        continue;
                    for (int j = 0; j < dt1.Columns.Count; j++)
                    {
                        // Old values return as strings, so restored numbers and dates become text,
                        // and DBNull becomes an empty string.
                        row1.GetCell(j).SetCellValue(Convert.ToString(dt1.Rows[i][j]));//再将原数据写入,  
                    }
                }
                int i1 = 0;
                // The new values are written after the restore, so inside the range they replace
                // what was restored.
                for (int i = minrow; i <= maxrow; i++)//确定填写范围  
                {
                    int j1 = 0;
                    for (int j = mincol; j <= maxcol; j++)
                    {
                        sheet.GetRow(i).CreateCell(j).SetCellValue(Convert.ToString(list[i1, j1]));
                        j1++;
                    }
                    i1++;
                }
            }
            else if (Rowmax > (sheet.LastRowNum + 1) && Colmax <= (titlerow.LastCellNum))  //填充区域行数扩展,列数不变  
            {
                // Adds rows from the current end up to Rowmax - 1, each with as many empty cells
                // as the header row, so the GetCell writes below find their cells; existing rows
                // are not touched.
                for (int i = sheet.LastRowNum + 1; i < Rowmax; i++)
                {
                    IRow row = sheet.CreateRow(i);
                    for (int j = 0; j < (titlerow.LastCellNum); j++)
                    {
                        row.CreateCell(j).SetCellValue("");
                    }
                }
                int i1 = 0;
                for (int i = Rowmin - 1; i <= Rowmax - 1; i++)//确定填写范围  
                {
                    IRow row1 = sheet.GetRow(i);
                    int j1 = 0;
                    for (int j = Colmin - 1; j <= Colmax - 1; j++)
                    {
                        row1.GetCell(j).SetCellValue(Convert.ToString(list[i1, j1]));
                        j1++;
                    }
                    i1++;
                }
            }
            else
            {
                // Rows and columns both grow. Rowmax is larger than the old row count here, so the
                // rebuild loop recreates every old row with Colmax cells, and each restored row
                // and cell exists.
                System.Data.DataTable dt1 = ReadRangeCells(1, 1, sheet.LastRowNum + 1, titlerow.LastCellNum + 1);//获取原Sheet表数据  
                IRow row = sheet.CreateRow(1);
                for (int i = 0; i < Colmax; i++)
                {
                    row.CreateCell(i).SetCellValue("nouse");
                }
                for (int i = 0; i < Rowmax; i++)
                {
                    IRow row2 = sheet.CreateRow(i);
                    for (int j = 0; j < Colmax; j++)
                    {
                        row2.CreateCell(j).SetCellValue("");//先所有行列重新定义为空  

                    }
                }
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    IRow row1 = sheet.GetRow(i);
                    for (int j = 0; j < dt1.Columns.Count; j++)
                    {
                        row1.GetCell(j).SetCellValue(Convert.ToString(dt1.Rows[i][j]));//再将原数据写入,  
                    }
                }
                int i1 = 0;
                for (int i = minrow; i <= maxrow; i++)//确定填写范围  
                {
                    int j1 = 0;
                    for (int j = mincol; j <= maxcol; j++)
                    {
                        sheet.GetRow(i).CreateCell(j).SetCellValue(Convert.ToString(list[i1, j1]));
                        j1++;
                    }
                    i1++;
                }
            }
            
        }




        /// <summary>  
        /// 按范围读取,遍历各值  读取数据为DataTable 默认表头
        /// </summary>  
        /// <param name="Rowmin">行范围最小值</param>  
        /// <param name="Colmin">列范围最小值</param>  
        /// <param name="Rowmax">行范围最大值</param>  
        /// <param name="Colmax">列范围最大值</param>  
        /// <returns></returns>  
        public System.Data.DataTable ReadRangeCells(int Rowmin, int Colmin, int Rowmax, int Colmax)
        {
            // Converts the 1-based inclusive bounds to 0-based sheet indexes.
            Rowmax = Rowmax - 1;
            Rowmin = Rowmin - 1;
            Colmax = Colmax - 1;
            Colmin = Colmin - 1;
            // The table width is the header row's cell count, and cells from Colmin onward fill
            // Col1, Col2 and so on. For example, Rowmin 2, Colmin 3, Rowmax 4, Colmax 5 reads
            // sheet rows 1 to 3, cells 2 to 4, into Col1 to Col3. This line sits outside the try,
            // so a missing row 0 throws to the caller instead of returning null.
            int mycolumn = sheet.GetRow(0).LastCellNum;
            System.Data.DataTable mytable = new System.Data.DataTable();
            for (int col = 1; col <= mycolumn; col++)
            {
                mytable.Columns.Add("Col" + col);//表内行数据自行加列  
            }
            try
            {
                for (int i = Rowmin; i <= Rowmax; i++)
                {
                    IRow row = sheet.GetRow(i);
                    DataRow myrow = mytable.NewRow();
                    int x = Colmin;
                    int y = 0;
                    for (; x <= Colmax; x++)
                    {
                        // Missing rows and cells stay DBNull, and cells past the table's columns
                        // are not read.
                        if (row != null && y < mytable.Columns.Count && row.GetCell(x) != null)
                        {
                            myrow[y] = row.GetCell(x).ToString();
                        }
                        y++;
                    }
                    mytable.Rows.Add(myrow);
                }
                return mytable;
            }
            catch (Exception e)
            {
                // Any other failure ends here and returns null instead
                // of a table.
                Console.WriteLine("Exception: " + e.Message);
                return null;
            }
        }  

        /// <summary>  
        ///excel file to DataTable  
        /// </summary>  
        /// <param name="filePath"></param>  
        /// <param name="sheetName"></param>  
        public void ReadFromExcelFile(string filePath, string sheetName)
        {
            IWorkbook wk = null;
            string extension = System.IO.Path.GetExtension(filePath);
            try
            {
                FileStream fs = System.IO.File.OpenRead(filePath);
                // Only an exact, case-sensitive ".xls" extension gives HSSF; every other extension
                // is opened as XSSF.
                if (extension.Equals(".xls"))
                {

                    wk = new HSSFWorkbook(fs);
                }
                else
                {
                    wk = new XSSFWorkbook(fs);
                }
                fs.Close();
                ISheet sheet1 = wk.GetSheet(sheetName);
                IRow headerrow = sheet1.GetRow(0);
                for (int i = 0; i <= sheet1.LastRowNum; i++)
                {
                    headerrow = sheet1.GetRow(i);
                    if (headerrow != null)
                    {
                        for (int j1 = 0; j1 < headerrow.LastCellNum; j1++)
                        {
                            Console.Write(headerrow.GetCell(j1).ToString() + " ");
                        }
                        Console.WriteLine("\n");
                    }
                }
            }
            catch (Exception e)
            {

                // A file that cannot be opened, a sheet name that is not found, or an empty cell
                // inside a row ends the printing here, and only the exception message is printed.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Exports a ListView: column headers become a styled first row and each item becomes a row
        /// of subitem texts, with each cell filled in that subitem's back color. Nothing is written
        /// when the ListView has no items.
        /// </summary>
        public static void WriteToExcel(ListView lv, string filePathAndName, string sheetname)
        {
            if (!(string.IsNullOrEmpty(filePathAndName) || (lv == null) || (lv.Items == null) || (lv.Items.Count <= 0)))
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet(sheetname);
                NPOI.SS.UserModel.ICellStyle cellStyle = workbook.CreateCellStyle();

                NPOI.SS.UserModel.IFont font = workbook.CreateFont();
                font.Color = Convert.ToInt16(IndexedColors.Brown.Index);
                font.FontHeightInPoints = 12;
                cellStyle.SetFont(font);
                cellStyle.FillBackgroundColor = 22;
                IRow row;
                for (int j = 0; j < lv.Columns.Count; j++)
                {
                    // ListView widths are in pixels and are multiplied by 32; for example, a
                    // 100-pixel column gives 3200 units, 12.5 characters.
                    sheet.SetColumnWidth(j, lv.Columns[j].Width * 32);
                }

                row = sheet.CreateRow(0);
                row.Height = 500;
                for (int i = 0; i < lv.Columns.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(lv.Columns[i].Text);
                    sheet.GetRow(0).GetCell(i).CellStyle = cellStyle;
                }
                // Custom palette entries start at index 8, which is also the base that maps a
                // palette index back to its position in lstCellStyle.
                short colormin = 8;//1个背景颜色
                HSSFPalette palette = workbook.GetCustomPalette();
                List<ICellStyle> lstCellStyle = new List<ICellStyle>();
                for (int i = 0; i < lv.Items.Count; i++)
                {
                    IRow row2 = sheet.CreateRow(i + 1);
                    for (int j = 0; j < lv.Columns.Count; j++)
                    {
                        // An item with fewer subitems than there are columns leaves those trailing
                        // cells unset.
                        if (lv.Items[i].SubItems.Count > j)
                        {
                            ListViewItem li = lv.Items[i];
                            byte colorR = li.SubItems[j].BackColor.R;
                            byte colorG = li.SubItems[j].BackColor.G;
                            byte colorB = li.SubItems[j].BackColor.B;

                            ICell cell = row2.CreateCell(j);
                            cell.SetCellValue(Convert.ToString(li.SubItems[j].Text));
                            //为颜色构造样式  
                            try
                            {
                                // Any failure while picking the color leaves the cell with its
                                // default style but keeps its text.
                                HSSFColor mycolor = palette.FindColor(colorR, colorG, colorB);
                                // A color is reused only when an exact match sits below colormin,
                                // that is, in an index this loop has already set. For example, the
                                // first white cell stores white at 8 and is styled by
                                // lstCellStyle[0], and later white cells find 8 and reuse that
                                // style.
                                if (mycolor == null || mycolor.Indexed >= colormin)
                                {
                                    // Each new color, a built-in one this loop did not set too,
                                    // takes the next index and gets exactly one style, so
                                    // lstCellStyle[k] belongs to palette index 8 + k.
                                    palette.SetColorAtIndex(colormin++, colorR, colorG, colorB);
                                    // The lookup is repeated after the set so that mycolor is the
                                    // entry just written.
                                    mycolor = palette.FindColor(colorR, colorG, colorB);
                                    ICellStyle style = workbook.CreateCellStyle();
                                    style.FillPattern = FillPattern.SolidForeground;
                                    style.FillForegroundColor = mycolor.Indexed;
                                    lstCellStyle.Add(style);
                                }
                                if ((lstCellStyle != null) && (lstCellStyle.Count > 0))
                                {
                                    cell.CellStyle = lstCellStyle[mycolor.Indexed - 8];//将获取的颜色样式付给该单元格  
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    workbook.Write(ms);
                    using (FileStream fs = new FileStream(filePathAndName, FileMode.Create, FileAccess.Write))
                    {
                        byte[] data = ms.ToArray();
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                    workbook = null;
                }
            }
        }


        /// <summary>
        /// Reads a data-model sheet into a list of attribute and method entries for one client. It
        /// finds the header row, the columns for order, name, class, OBIS and the client's access
        /// right, then reads every row below. Format problems, and failures while reading an object
        /// row, reach the caller as exceptions.
        /// </summary>
        public List<Struct_DataModelInfo> ReadDataModelFromExcelFile(string filePath, string sheetName, string ClientID)
        {
            List<Struct_DataModelInfo> strDataModelInfos = new List<Struct_DataModelInfo>();

            IWorkbook wk = null;
            string extension = Path.GetExtension(filePath);
            try
            {
                // The workbook type follows the extension in the same way as in ReadFromExcelFile:
                // only ".xls" gives HSSF.
                FileStream fs = File.OpenRead(filePath);
                if (extension.Equals(".xls"))
                {
                    wk = new HSSFWorkbook(fs);
                }
                else
                {
                    wk = new XSSFWorkbook(fs);
                }
                fs.Close();
                ISheet sheet1 = wk.GetSheet(sheetName);

                int firstrow = 0;
                List<int> lstInt = new List<int>();

                IRow headerrow = sheet1.GetRow(0);
                // Scans rows from the top until one holds the header and a matching client column;
                // rows that do not match leave lstInt empty and the scan goes on.
                for (int i = 0; i <= sheet1.LastRowNum; i++)
                {
                    headerrow = sheet1.GetRow(i);
                    if (headerrow != null)
                    {
                        lstInt = new List<int>();
                        for (int j1 = 0; j1 < headerrow.LastCellNum; j1++)
                        {
                            // j1 + 6 is the largest of these bounds, so the test only requires
                            // cells j1 to j1 + 5 to exist. For example, with LastCellNum 8, j1 can
                            // be 0, 1 or 2.
                            if ((j1 + 1 > headerrow.LastCellNum) || (j1 + 3 > headerrow.LastCellNum) ||
                                (j1 + 5 > headerrow.LastCellNum) || (j1 + 6 > headerrow.LastCellNum))
                            {
                                break;
                            }
                            string sJ1 = headerrow.GetCell(j1).ToString();
                            if (string.IsNullOrEmpty(sJ1))
                            {
                                // An empty first header cell counts as "#", so the order column
                                // may have either title.
                                sJ1 = "#";
                            }
                            string sJ11 = headerrow.GetCell(j1 + 1).ToString();
                            string sJ13 = headerrow.GetCell(j1 + 3).ToString();
                            string sJ15 = headerrow.GetCell(j1 + 5).ToString();
                            // Titles are compared with spaces removed and case ignored, so "Object
                            // / Attribute Name" and "class" both match.
                            if ((sJ1.Equals("#")) && (sJ11.Replace(" ", "").Equals("Object/AttributeName", StringComparison.OrdinalIgnoreCase))
                                && (sJ13.Replace(" ", "").Equals("Class", StringComparison.OrdinalIgnoreCase)) &&
                                (sJ15.Replace(" ", "").StartsWith("Obis", StringComparison.OrdinalIgnoreCase)))
                            {
                                lstInt.Add(j1);
                                lstInt.Add(j1 + 1);
                                lstInt.Add(j1 + 3);
                                lstInt.Add(j1 + 5);
                                // A right column belongs to the client when the text in its first
                                // parentheses equals ClientID; for example, "Right (3)" matches a
                                // ClientID of "3".
                                for (int q = j1 + 6; q < headerrow.LastCellNum; q++)
                                {
                                    string sq = headerrow.GetCell(q).ToString();
                                    int iIndxL = sq.IndexOf('(');
                                    int iIndxR = sq.IndexOf(')');
                                    if ((iIndxL >= 0) && (iIndxR >= 0) && (iIndxL <= iIndxR) &&
                                        sq.Substring(iIndxL + 1, iIndxR - iIndxL - 1) == ClientID)
                                    {
                                        lstInt.Add(q);
                                        firstrow = i + 1;
                                        break;
                                    }
                                }
                                // Once the title block matches, the rest of this row is not
                                // scanned, whether or not a client column was found.
                                break;//当前sheet没有找到正确的ClientID的数据
                            }
                        }
                        // Four entries mean the titles were found but no column for this client,
                        // which is an error at once rather than a reason to try later rows.
                        if (lstInt.Count == 4)//当前column还没有确定过
                        {
                            throw new Exception("Excel format error:Can't found current ClientID right info.");
                        }
                        if (lstInt.Count == 5)
                        {
                            break;
                        }
                    }
                }
                // Reaching this point with no match in any row is a format error; firstrow is 0
                // exactly when no client column was found.
                if ((lstInt.Count == 0) || (firstrow == 0))
                {
                    throw new Exception("Excel format error.");
                }
                //确定了format,从指定行开始读取数据
                strDataModelInfos = new List<Struct_DataModelInfo>();
                List<Struct_DataModelInfo> lstTemp = new List<Struct_DataModelInfo>();
                headerrow = sheet1.GetRow(0);
                ICell cell = headerrow.GetCell(0);
                string sObis = string.Empty;
                UInt16 iClassID = 0;
                string sObisType = string.Empty;
                // Data starts on the row after the header. Rows with neither of the two patterns
                // below are skipped.
                for (int j = firstrow; j <= sheet1.LastRowNum; j++)
                {
                    headerrow = sheet1.GetRow(j); //从第二行开始读取，第一行是列名 
                    if (headerrow != null)
                    {
                        bool bObjectRow = false;
                        try
                        {
                            //读取
                            //1.Description 描述
                            //2.Attributes | Methods Name 属性方法名称
                            //3.Attributes|Methods ID 属性方法序号
                            //4.Type  属性方法类型
                            //5.Right 权限
                            string iOrder = "";
                            cell = headerrow.GetCell(lstInt[0]);
                            if (cell == null)
                                iOrder = "";
                            else
                                iOrder = cell.ToString().Trim();
                            string sDesc = "";
                            cell = headerrow.GetCell(lstInt[1]);
                            if (cell == null)
                                sDesc = "";
                            else sDesc = cell.ToString().Trim();
                            string methID = "";
                            cell = headerrow.GetCell(lstInt[2]);
                            if (cell == null)
                                methID = "";
                            else
                                methID = cell.ToString().Trim();
                            string cType = "";
                            cell = headerrow.GetCell(lstInt[3]);
                            if (cell == null)
                                cType = "";
                            else
                                cType = cell.ToString().Trim();
                            string cRight = "";
                            cell = headerrow.GetCell(lstInt[4]);
                            if (cell == null)
                                cRight = "";
                            else
                                cRight = cell.ToString().Trim();
                            // An object row has no order but does have a name, class and OBIS. It
                            // becomes the current object for the entries after it and starts a new
                            // lstTemp for them.
                            if (string.IsNullOrEmpty(iOrder) && !string.IsNullOrEmpty(sDesc)
                                && !string.IsNullOrEmpty(methID) && !string.IsNullOrEmpty(cType))
                            {
                                bObjectRow = true;
                                sObis = sDesc;
                                // A class that is not a UInt16 number throws here, and the inner
                                // catch passes the error on to the caller.
                                iClassID = Convert.ToUInt16(methID);
                                sObisType = cType;
                                lstTemp = new List<Struct_DataModelInfo>();
                                continue;
                            }
                            else if (!string.IsNullOrEmpty(iOrder) && !string.IsNullOrEmpty(sDesc)
                                 && string.IsNullOrEmpty(methID) && !string.IsNullOrEmpty(cRight))//obis list
                            {
                                // An order that is not a byte number throws here. Because
                                // bObjectRow is false, the catch below swallows the error and the
                                // row is skipped.
                                byte iMethodID = Convert.ToByte(iOrder);
                                Struct_DataModelInfo sInfoObis = new Struct_DataModelInfo();
                                sInfoObis.ClassId = iClassID;
                                sInfoObis.srcOBIS = sObisType;
                                sInfoObis.ObisDesc = sObis;
                                sInfoObis.AttrMethDesc = sDesc;
                                sInfoObis.AttrMethID = iMethodID;
                                int iAttrMethType = 0;
                                // Kinds are inferred from the order numbers. The first entry under
                                // an object is an attribute, entries stay attributes while IDs
                                // rise, and from the first ID that does not rise every later entry
                                // is a method; for example, IDs 1, 2, 3, 1, 2 give A, A, A, M, M.
                                if (lstTemp == null || lstTemp.Count == 0)
                                {
                                    iAttrMethType = (int)ESinoDlmsMethodOrAttrType.Attribute;
                                }
                                else
                                {
                                    Struct_DataModelInfo sTemp = lstTemp[lstTemp.Count - 1];
                                    if (iMethodID > sTemp.AttrMethID
                                        && sTemp.AttrMethType == (int)ESinoDlmsMethodOrAttrType.Attribute)
                                    {
                                        iAttrMethType = (int)ESinoDlmsMethodOrAttrType.Attribute;
                                    }
                                    else
                                    {
                                        iAttrMethType = (int)ESinoDlmsMethodOrAttrType.Method;//Method
                                    }
                                }
                                sInfoObis.AttrMethType = iAttrMethType;
                                sInfoObis.srcRight = cRight;
                                lstTemp.Add(sInfoObis);
                                // Each entry goes both to lstTemp, which is used for kind
                                // inference within the current object, and to the result list.
                                strDataModelInfos.Add(sInfoObis);
                            }
                        }
                        catch
                        {
                            // Only errors from object rows reach the caller, because a bad object
                            // row would leave the wrong class on every entry after it.
                            if (bObjectRow)
                            {
                                throw;
                            }
                        }
                    }
                }
                return strDataModelInfos;
            }
            catch (Exception e)
            {
                // Format errors and any file or cell errors from the code above leave the method
                // through this rethrow, and no partial list is returned.
                throw e;
            }
        }
    }
}
