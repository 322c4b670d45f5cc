using System.Data;
using System.IO;
using System.IO.Compression;
using System.Text;
using Microsoft.Office.Interop.Excel;
using NPOI.SS.UserModel;
using SmartSet.Common;
using SmartSet.Forms.ConcentratorTest;
using Xunit;

namespace SmartSet.Tests
{
    public class OutsideLibrariesTests
    {
        static ISheet ReadBack(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return WorkbookFactory.Create(stream).GetSheetAt(0);
        }

        [Fact]
        public void ExcelWrite_WritesAWorkbookThatNpoiReadsBackWithTheSameCells()
        {
            // As the DCU comparison and the meter parameter exports write: a header, then text and numbers.
            string path = Path.Combine(Path.GetTempPath(), "smartset_excelwrite.xls");
            ExcelWrite excelWrite = new ExcelWrite();
            excelWrite.Create();
            excelWrite.WriteCell(1, 1, "Room");
            excelWrite.WriteCell(1, 2, "Serial");
            excelWrite.WriteCell(2, 1, "'007");
            excelWrite.WriteCell(2, 2, (ushort)12);
            excelWrite.SetCellProperty(1, 1, 1, 2, 10, "Arial", Constants.xlCenterAcrossSelection, true);
            excelWrite.SaveAs(path);
            excelWrite.Close();

            ISheet sheet = ReadBack(path);
            Assert.Equal("Room", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("Serial", sheet.GetRow(0).GetCell(1).StringCellValue);
            // The apostrophe keeps the leading zeros as text and is not stored.
            Assert.Equal("007", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal(12, sheet.GetRow(1).GetCell(1).NumericCellValue);
            ICellStyle header = sheet.GetRow(0).GetCell(1).CellStyle;
            Assert.True(header.GetFont(sheet.Workbook).IsBold);
            Assert.Equal(HorizontalAlignment.CenterSelection, header.Alignment);
        }

        [Fact]
        public void ExcelWrite_CopyInsertsFormattedRowsAndMovesTheRowsBelowDown()
        {
            // The template exports copy a styled data row down and expect the next section to move.
            string path = Path.Combine(Path.GetTempPath(), "smartset_excelwrite_copy.xls");
            ExcelWrite excelWrite = new ExcelWrite();
            excelWrite.Create();
            excelWrite.WriteCell(1, 1, "first");
            excelWrite.WriteCell(2, 1, "next section");
            excelWrite.SetBorderAroundEx(1, 1, 1, 2);
            excelWrite.Copy(1, 1, 1, 2, 2, 1, 2, 2);
            excelWrite.WriteCell(2, 1, "second");
            excelWrite.Hide(3, 3, 1, 2);
            excelWrite.SaveAs(path);
            excelWrite.Close();

            ISheet sheet = ReadBack(path);
            Assert.Equal("second", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(1).GetCell(1).CellStyle.BorderTop);
            Assert.Equal("next section", sheet.GetRow(2).GetCell(0).StringCellValue);
            Assert.True(sheet.GetRow(2).ZeroHeight);
        }
        [Fact]
        public void NOPIExportExcel_ReadExcelGivesBackWhatWriteToExcelWroteHeaderRowFirst()
        {
            // The key and white list imports skip row 0 as the header that their exports write.
            string path = Path.Combine(Path.GetTempPath(), "smartset_nopi.xlsx");
            DataTable table = new DataTable();
            table.Columns.Add("MeterNo");
            table.Columns.Add("Key");
            table.Rows.Add("000123", "A1B2");
            NOPIExportExcel.WriteToExcel(table, path, "sheet1");

            DataTable read = NOPIExportExcel.ReadExcel(path);
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal(2, read.Columns.Count);
            Assert.Equal("MeterNo", read.Rows[0][0]);
            Assert.Equal("000123", read.Rows[1][0]);
            Assert.Equal("A1B2", read.Rows[1][1]);
        }

        [Fact]
        public void ZipHelper_CompressGZipGivesAStreamThatGZipUnpacks()
        {
            byte[] raw = Encoding.ASCII.GetBytes("0.0.96.1.0.255 0.0.96.1.0.255 0.0.96.1.0.255");
            byte[] packed = ZipHelper.CompressGZip(raw);
            using (GZipStream unzip = new GZipStream(new MemoryStream(packed), CompressionMode.Decompress))
            using (MemoryStream result = new MemoryStream())
            {
                unzip.CopyTo(result);
                Assert.Equal(raw, result.ToArray());
            }
        }
    }
}
