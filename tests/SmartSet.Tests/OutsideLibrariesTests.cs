using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using SmartSet.Common;
using Xunit;

namespace SmartSet.Tests
{
    public class OutsideLibrariesTests
    {
        [Fact]
        public void NPOIExportExcel_ReadExcelGivesBackWhatWriteToExcelWroteHeaderRowFirst()
        {
            // The key and white list imports skip row 0 as the header that their exports write.
            string path = Path.Combine(Path.GetTempPath(), "smartset_nopi.xlsx");
            DataTable table = new DataTable();
            table.Columns.Add("MeterNo");
            table.Columns.Add("Key");
            table.Rows.Add("000123", "A1B2");
            NPOIExportExcel.WriteToExcel(table, path, "sheet1");

            DataTable read = NPOIExportExcel.ReadExcel(path);
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal(2, read.Columns.Count);
            Assert.Equal("MeterNo", read.Rows[0][0]);
            Assert.Equal("000123", read.Rows[1][0]);
            Assert.Equal("A1B2", read.Rows[1][1]);
        }

        [Fact]
        public void NPOIExportExcel_WriteToExcelFillsEachCellWithItsBackColour()
        {
            string path = Path.Combine(Path.GetTempPath(), "smartset_nopi_colours.xls");
            var item = new System.Windows.Forms.ListViewItem("pass") { UseItemStyleForSubItems = false };
            item.SubItems[0].BackColor = System.Drawing.Color.FromArgb(200, 230, 200); // a colour not in the palette
            item.SubItems.Add("fail").BackColor = System.Drawing.Color.Red; // one that is (index 10)
            using (var list = new System.Windows.Forms.ListView())
            {
                list.Columns.Add("A");
                list.Columns.Add("B");
                list.Items.Add(item);
                NPOIExportExcel.WriteToExcel(list, path, "sheet1");
            }
            using (FileStream file = File.OpenRead(path))
            {
                var book = new NPOI.HSSF.UserModel.HSSFWorkbook(file);
                var cells = book.GetSheetAt(0).GetRow(1);
                string[] fills = new[] { 0, 1 }.Select(c => cells.GetCell(c).CellStyle).Select(st => st.FillPattern + " " + string.Join(",", book.GetCustomPalette().GetColor(st.FillForegroundColor).RGB)).ToArray();
                Assert.Equal(new[] { "SolidForeground 200,230,200", "SolidForeground 255,0,0" }, fills);
            }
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
