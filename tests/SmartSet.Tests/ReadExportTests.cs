using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;
using Melsazo.DLMS;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SmartSet;
using SmartSet.BatchSetting;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.ConcentratorTest;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using Xunit;

namespace SmartSet.Tests
{
    // The template exports open Template\... from the base folder, which DatabaseTests' fixture gives its closing separator.
    [Collection("Base folder")]
    public class ReadExportTests : IClassFixture<FirstStartDatabase>, IClassFixture<MeterStandInFixture>
    {
        readonly MeterStandInFixture meter;

        public ReadExportTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        // A small read result as the read forms list it: OBIS, value, unit; leading zeros must survive.
        static ListView ReadResult()
        {
            ListView list = new ListView();
            list.Columns.Add("OBIS", 100);
            list.Columns.Add("Value", 100);
            list.Columns.Add("Unit", 60);
            list.Items.Add(new ListViewItem(new[] { "1.0.1.8.0.255", "00012.500", "kWh" }));
            list.Items.Add(new ListViewItem(new[] { "0.0.96.1.0.255", "000123", "" }));
            return list;
        }

        static ISheet ReadBack(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return WorkbookFactory.Create(stream).GetSheetAt(0);
        }

        static string Temp(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "smartset_read_" + Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void ExportExcelClass_WritesAReadResultToCsvTxtAndExcelThatReadBack()
        {
            ExportExcelClass export = new ExportExcelClass();
            string csv = Temp(".csv"), txt = Temp(".txt"), xls = Temp(".xls");
            try
            {
                Assert.True(export.ExportListViewToCSVorTXT(ReadResult(), csv));
                string[] lines = File.ReadAllLines(csv, Encoding.UTF8);
                Assert.Equal("\"OBIS\",\"Value\",\"Unit\",", lines[0]);
                Assert.Equal("\" 1.0.1.8.0.255\",\" 00012.500\",\" kWh\",", lines[1]);

                // A .txt name goes to the aligned-text writer.
                Assert.True(export.ExportListViewToCSVorTXT(ReadResult(), txt));
                lines = File.ReadAllLines(txt);
                Assert.StartsWith("OBIS" + new string(' ', 15) + "|  Value", lines[0]);
                Assert.Equal(new[] { "0.0.96.1.0.255", "000123", "" }, lines[2].Split('|').Take(3).Select(s => s.Trim()));

                Assert.True(export.ExportListView(ReadResult(), xls));
                ISheet sheet = ReadBack(xls);
                Assert.Equal("Value", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("00012.500", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal("0.0.96.1.0.255", sheet.GetRow(2).GetCell(0).StringCellValue);
            }
            finally
            {
                File.Delete(csv); File.Delete(txt); File.Delete(xls);
            }
        }
            [Fact]
        public void ExportExcelClass_WritesAReadResultToNpoiExcelAndPdfThatReadBack()
        {
            ExportExcelClass export = new ExportExcelClass();
            string xls = Temp(".xls"), pdf = Temp(".pdf");
            try
            {
                Assert.True(export.ExportListViewToNPOIExcel_filename(ReadResult(), xls));
                ISheet sheet = ReadBack(xls);
                Assert.Equal("Unit", sheet.GetRow(0).GetCell(2).StringCellValue);
                Assert.Equal("000123", sheet.GetRow(2).GetCell(1).StringCellValue);

                // The Windows font is absent here: Global.PdfFontPath falls back to DejaVu.
                Assert.True(export.ExportListViewToPDF(ReadResult(), pdf));
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);
                Assert.Equal(1, reader.NumberOfPages);
                string page = Encoding.GetEncoding(28591).GetString(reader.GetPageContent(1));
                // The text is drawn as glyph ids (Identity-H); the font's ToUnicode map turns the value into them.
                iTextSharp.text.pdf.PdfDictionary fonts = reader.GetPageN(1).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Font);
                iTextSharp.text.pdf.PdfDictionary font = fonts.GetAsDict(fonts.Keys.Cast<iTextSharp.text.pdf.PdfName>().First());
                string toUnicode = Encoding.ASCII.GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes(
                    (iTextSharp.text.pdf.PrStream)iTextSharp.text.pdf.PdfReader.GetPdfObject(font.Get(iTextSharp.text.pdf.PdfName.Tounicode))));
                reader.Close();
                string glyphs = string.Concat("00012.500".Select(c => "\0" + (char)Convert.ToInt32(
                    Regex.Match(toUnicode, "<([0-9a-f]{4})><[0-9a-f]{4}><" + ((int)c).ToString("x4") + ">").Groups[1].Value, 16)));
                Assert.Contains("(" + glyphs + ")Tj", page);
            }
            finally
            {
                File.Delete(xls); File.Delete(pdf);
            }
        }

        [Fact]
        public void ExportExcelClass_PdfShowsTheRowsOfAListWithAHiddenColumnAndAShortRow()
        {
            // As the load profile lists have them: a zero-width column, and a row without its last cells.
            ListView list = ReadResult();
            list.Columns.Insert(1, "Id", 0);
            list.Items[0].SubItems.Insert(1, new ListViewItem.ListViewSubItem(list.Items[0], "7"));
            list.Items.Add(new ListViewItem(new[] { "0.0.1.0.0.255", "8", "20261213" }));
            string pdf = Temp(".pdf");
            try
            {
                Assert.True(new ExportExcelClass().ExportListViewToPDF(list, pdf));
                iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);
                string page = Encoding.GetEncoding(28591).GetString(reader.GetPageContent(1));
                iTextSharp.text.pdf.PdfDictionary fonts = reader.GetPageN(1).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Font);
                Assert.NotNull(fonts);
                iTextSharp.text.pdf.PdfDictionary font = fonts.GetAsDict(fonts.Keys.Cast<iTextSharp.text.pdf.PdfName>().First());
                string toUnicode = Encoding.ASCII.GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes(
                    (iTextSharp.text.pdf.PrStream)iTextSharp.text.pdf.PdfReader.GetPdfObject(font.Get(iTextSharp.text.pdf.PdfName.Tounicode))));
                reader.Close();
                Func<string, string> glyphs = text => "(" + string.Concat(text.Select(c => "\0" + (char)Convert.ToInt32(
                    Regex.Match(toUnicode, "<([0-9a-f]{4})><[0-9a-f]{4}><" + ((int)c).ToString("x4") + ">").Groups[1].Value, 16))) + ")Tj";
                // The header, a full row and the short one are all drawn.
                Assert.Contains(glyphs("Unit"), page);
                Assert.Contains(glyphs("00012.500"), page);
                Assert.Contains(glyphs("20261213"), page);
            }
            finally
            {
                File.Delete(pdf);
            }
        }

        [Fact]
        public void ExportExcelClass_TallenorExportWithThePdfFlag_SavesAPdf()
        {
            XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
            string pdf = Temp(".pdf");
            try
            {
                Assert.True(new ExportExcelClass().ExportTallenorToExcel(null, new Forms.Tallenor.ClassLib.TallenorMeterClass(appconfig), new Forms.Export.ExportOptionClass(), pdf, true));
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            }
            finally
            {
                File.Delete(pdf);
            }
        }

        // At each request to the meter: how many runs of AutoConnectAndRead are on the stack. The deadline passes (endNow) after 20.
        static List<int> StackDepthsPerRequest(BLL.DLMSOperator oper, Action endNow)
        {
            var runs = new List<int>();
            oper.GetClassDLMS.OnSendData = data =>
            {
                runs.Add(new System.Diagnostics.StackTrace().GetFrames().Count(f => f.GetMethod().Name == "AutoConnectAndRead"));
                if (runs.Count == 20)
                    endNow();
            };
            return runs;
        }

        // A per-time-range read of the stand-in's profiles until the deadline, on a meter already connected.
        MultiMeterReadPerTimeRangeClass ConnectedProfileRead(string dir, DateTime endTime, params string[] profiles)
        {
            var com = new Struct_MeterReadComponent { imgConn = new PictureBox(), imgRlt = new PictureBox(), tx_Percentage = new TextBox(), sl_text = new RichTextBox() };
            ImageList images = new ImageList();
            for (int i = 0; i < 6; i++)
                images.Images.Add(new System.Drawing.Bitmap(16, 16));
            var read = new MultiMeterReadPerTimeRangeClass(new Struct_MeterReadPerTimeRangeInfo { DeviceNo = "STND0000001", IP = "127.0.0.1", Port = meter.Port.ToString(), TimeRange = "00-24" },
                com, endTime, images) { iReadType = 2, entryFrom = 2, ReadResultSavePath = dir };
            read.dlmsOper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            Global.connectkey = Global.GetEncryptKey(); // as the main form keeps it: the profile reads check the link with it
            read.deviceClass.connected = ConnectResult.ConnectOk;
            read.obis_item = profiles.Select(obis => new Struct_ObisLoadProfileInfo { obis = obis, description = obis, loadprofile = new LoadProfileExtend(null, obis, null) }).ToList();
            return read;
        }

        [Fact]
        public void MultiMeterReadPerTimeRange_AProfileThatFailsBeforeTheLastIsRead_FailsTheRead()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smartset_read_" + Guid.NewGuid().ToString("N"));
            // No time left for the re-read: the first result stands. A profile the meter lacks, then the load profile, which is read.
            var read = ConnectedProfileRead(dir, DateTime.Now.AddSeconds(4), "0100636300FF", "0100630100FF");
            try
            {
                read.AutoConnectAndRead();
                Assert.StartsWith("Read 0100630100FF Success", read.info.ResultMessage);
                Assert.False(read.info.ReadResult);
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MultiMeterReadPerTimeRange_AProfileThatKeepsFailing_IsReadAgainWithoutDeepeningTheStack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smartset_read_" + Guid.NewGuid().ToString("N"));
            // A deadline well ahead: the failed read is read again until it passes.
            var read = ConnectedProfileRead(dir, DateTime.Now.AddMinutes(1), "0100636300FF");
            var runs = StackDepthsPerRequest(read.dlmsOper, () => read.endTime = DateTime.Now);
            try
            {
                read.AutoConnectAndRead();
                Assert.True(runs.Count >= 20);
                Assert.All(runs, n => Assert.Equal(1, n));
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MultiMeterReadPerTimeRange_StoppedWhileAProfileIsRead_EndsTheRunWithoutAnError()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smartset_read_" + Guid.NewGuid().ToString("N"));
            var read = ConnectedProfileRead(dir, DateTime.Now.AddMinutes(1), "0100630100FF", "0100630100FF");
            // The user stops the run from the UI thread as the first profile's request goes out.
            bool stopped = false;
            read.dlmsOper.GetClassDLMS.OnSendData = data =>
            {
                if (stopped)
                    return;
                stopped = true;
                var ui = new System.Threading.Thread(read.Release);
                ui.Start();
                ui.Join();
            };
            try
            {
                read.AutoConnectAndRead();
                Assert.True(read.info.bEnd);
                Assert.Null(read.deviceClass);
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Theory]
        [InlineData(typeof(MultiMeterReadPerTimeRangeClass))]
        [InlineData(typeof(MultiMeterReadPerTimeRange_MethodClass))]
        [InlineData(typeof(MultiMeterReadPerTimeRange_SetTimeClass))]
        [InlineData(typeof(MultiMeterReadPerTimeRange_TransferClass))]
        [InlineData(typeof(MultiMeterReadPerTimeRange_ReadSimpleDataClass))]
        [InlineData(typeof(MultiMeterReadPerTimeRange_MbusCapture))]
        public void MultiMeterReadPerTimeRange_TheWorkerThreadsStatusAndIconsReachTheMetersRow(Type job)
        {
            bool check = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true; // as .NET has it under a debugger: a control touched off its thread throws
            try
            {
                using (Form form = new Form())
                {
                    var com = new Struct_MeterReadComponent { imgConn = new PictureBox(), imgRlt = new PictureBox(), tx_Percentage = new TextBox(), sl_text = new RichTextBox() };
                    form.Controls.AddRange(new Control[] { com.imgConn, com.imgRlt, com.tx_Percentage, com.sl_text });
                    form.Show();
                    ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                    foreach (System.Drawing.Color color in new[] { System.Drawing.Color.Gray, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Gray, System.Drawing.Color.Red, System.Drawing.Color.Blue })
                    {
                        var bitmap = new System.Drawing.Bitmap(16, 16);
                        using (var g = System.Drawing.Graphics.FromImage(bitmap))
                            g.Clear(color);
                        images.Images.Add(bitmap);
                    }
                    object run = Activator.CreateInstance(job, new Struct_MeterReadPerTimeRangeInfo { DeviceNo = "M-1", IP = "127.0.0.1", Port = "4059", TimeRange = "00-24" }, com, DateTime.Now.AddMinutes(1), images);
                    string log = (string)job.GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run);
                    // As AutoConnectAndRead's thread reports: a status line and the connection and result icons.
                    var thread = new System.Threading.Thread(() =>
                    {
                        job.GetMethod("RecvSubFormMessageState", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, new object[] { "Connect to Meter OK", en_state.en_normal });
                        job.GetMethod("SetItemImage_Connect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, null);
                        job.GetMethod("SetItemImage_ReadResult", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, new object[] { true });
                    });
                    thread.Start();
                    thread.Join();
                    Application.DoEvents();
                    Assert.Equal("Connect to Meter OK", com.sl_text.Text);
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((System.Drawing.Bitmap)com.imgConn.Image).GetPixel(8, 8).ToArgb()); // not connected
                    Assert.Equal(System.Drawing.Color.Blue.ToArgb(), ((System.Drawing.Bitmap)com.imgRlt.Image).GetPixel(8, 8).ToArgb());
                    Assert.Contains("Connect to Meter OK", File.ReadAllText(log)); // and the run's log line
                    File.Delete(log);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }

        [Fact]
        public void MultiMeterReadAll_TheWorkerThreadsStatusIconAndCountsReachTheMetersRow()
        {
            bool check = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true; // a control touched off its thread throws
            try
            {
                using (Form form = new Form())
                {
                    var com = new Struct_MeterReadAllComponent { imgConn = new PictureBox(), tx_Rlt = new TextBox(), sl_text = new RichTextBox() };
                    form.Controls.AddRange(new Control[] { com.imgConn, com.tx_Rlt, com.sl_text });
                    form.Show();
                    ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                    foreach (System.Drawing.Color color in new[] { System.Drawing.Color.Gray, System.Drawing.Color.Red, System.Drawing.Color.Green })
                    {
                        var bitmap = new System.Drawing.Bitmap(16, 16);
                        using (var g = System.Drawing.Graphics.FromImage(bitmap))
                            g.Clear(color);
                        images.Images.Add(bitmap);
                    }
                    var run = new MultiMeterReadAllClass(new Struct_MeterReadAllInfo { DeviceNo = "M-1", IP = "127.0.0.1", Port = "4059", UpperAddr = 1, LowerAddr = 17 },
                        com, null, 5, DateTime.Now.AddMinutes(1), images, Path.GetTempPath());
                    string log = (string)typeof(MultiMeterReadAllClass).GetField("path_InfoLog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run);
                    // As AutoConnectAndRead's thread reports after a connect and two cycles, one read in full.
                    run.deviceClass.connected = ConnectResult.ConnectOk;
                    run.info.iReadTotal = 2;
                    run.info.iReadSucc = 1;
                    var thread = new System.Threading.Thread(() =>
                    {
                        typeof(MultiMeterReadAllClass).GetMethod("RecvSubFormMessageState", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, new object[] { "Connect to Meter OK", en_state.en_normal });
                        typeof(MultiMeterReadAllClass).GetMethod("SetItemImage_ReadResult", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, new object[] { true });
                    });
                    thread.Start();
                    thread.Join();
                    Application.DoEvents();
                    Assert.Equal("Connect to Meter OK", com.sl_text.Text);
                    Assert.Equal(System.Drawing.Color.Green.ToArgb(), ((System.Drawing.Bitmap)com.imgConn.Image).GetPixel(8, 8).ToArgb()); // connected
                    Assert.Equal("Total:2,Succ:1,SuccRate:50%", com.tx_Rlt.Text);
                    Assert.Contains("Connect to Meter OK", File.ReadAllText(log)); // and the run's log line
                    File.Delete(log);
                    Directory.Delete(log.Substring(0, log.LastIndexOf('\\')));
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }

        [Fact]
        public void MultiMeterReadAll_ReadsCycleAfterCycleWithoutDeepeningTheStack()
        {
            var com = new Struct_MeterReadAllComponent { imgConn = new PictureBox(), tx_Rlt = new TextBox(), sl_text = new RichTextBox() };
            ImageList images = new ImageList();
            for (int i = 0; i < 3; i++)
                images.Images.Add(new System.Drawing.Bitmap(16, 16));
            TreeView tree = new TreeView();
            TreeNode clock = tree.Nodes.Add("Clock");
            clock.Tag = new NodeClass { tItle = "Clock", baseClass = new CommonListClass() };
            clock.Nodes.Add(new TreeNode("Clock") { Tag = new DataItem("Clock", "0.0.1.0.0.255", 8, 2, RegisterType.OctetString), Checked = true });
            string name = "smartset_read_" + Guid.NewGuid().ToString("N");
            // No wait between cycles and a deadline well ahead: the clock is read again and again.
            var read = new MultiMeterReadAllClass(new Struct_MeterReadAllInfo { DeviceNo = "STND0000001", IP = "127.0.0.1", Port = meter.Port.ToString(), UpperAddr = 1, LowerAddr = 17 },
                com, tree.Nodes, 0, DateTime.Now.AddMinutes(1), images, Path.Combine(Path.GetTempPath(), name));
            read.dlmsOper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            read.deviceClass.connected = ConnectResult.ConnectOk;
            var runs = StackDepthsPerRequest(read.dlmsOper, () => read.endTime = DateTime.Now);
            try
            {
                read.AutoConnectAndRead();
                Assert.True(read.info.iReadSucc >= 20);
                Assert.All(runs, n => Assert.Equal(1, n));
            }
            finally
            {
                foreach (string file in Directory.GetFiles(Path.GetTempPath(), name + "*"))
                    File.Delete(file);
                foreach (string folder in Directory.GetDirectories(Path.GetTempPath(), name + "*"))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MarsReport_OnTheShippedRdlc_SavesItsParametersAndTablesToExcel()
        {
            // As MarsAllReadForm's read-all makes its report: the shipped DB\SmartReport.rdlc, parameters, then a table.
            var report = new SmartSet.Forms.Mars.MarsReportBll(new Microsoft.Reporting.WinForms.ReportViewer());
            report.SetSerialNo("12345678");
            var table = new SmartSet.Forms.Mars.ClassLib.ClassDataSetItem { Name = "DataSetLoad", dtable = new System.Data.DataTable() };
            table.AddColums(new System.Collections.Generic.List<string> { "Time", "Energy" });
            table.AddRows(new System.Collections.Generic.List<string> { "2026-12-13 00:00", "00012.5" });
            report.SetTableData(table);
            string xls = Temp(".xls");
            try
            {
                report.SaveToExcel(xls);
                ISheet sheet = ReadBack(xls);
                string[] cells = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow)
                    .Where(r => r != null).SelectMany(r => r.Cells.Select(c => c.StringCellValue)).ToArray();
                Assert.Contains("12345678", cells);
                Assert.Contains("00012.5", cells);
            }
            finally
            {
                File.Delete(xls);
            }
        }

        [Fact]
        public void AssociationObjectList_IsWrittenIntoTheShippedAccessRightTemplate()
        {
            // What AssociationLNForm's "Export to excel" hands on: the read object list, into Template\AccessRight.xls.
            ObjectListElement clock = new ObjectListElement { ClassId = 8, LogicalName = "0000010000FF" };
            clock.AccessRight.AttributeAccess = new[] { new AttributeAccessItem { AttributeId = 1, AccessMode = _AccessMode.ReadOnly },
                new AttributeAccessItem { AttributeId = 2, AccessMode = _AccessMode.ReadAndWrite }, new AttributeAccessItem { AttributeId = 3, AccessMode = _AccessMode.WriteOnly } };
            clock.AccessRight.MethodAccess = new[] { new MethodAccessItem { MethodId = 1, AccessMode = 2 } };
            string path = Temp(".xlsx");
            try
            {
                new ExportExcelClass().ExportObjectListToExcel(new[] { clock }, path);
                IWorkbook book;
                using (FileStream stream = File.OpenRead(path))
                    book = WorkbookFactory.Create(stream);
                Func<string, int, string> row = (sheet, r) => string.Join("|", Enumerable.Range(0, 5).Select(c => book.GetSheet(sheet).GetRow(r)?.GetCell(c)?.ToString() ?? ""));
                Assert.Equal("Object|Class|Attribute|Read|Write", row("Attribute", 0));
                // Each row is made from the one above: a write-only attribute after a read-write one keeps no Read mark.
                Assert.Equal(new[] { "[0.0.1.0.0.255]|8|1|X|", "[0.0.1.0.0.255]|8|2|X|X", "[0.0.1.0.0.255]|8|3||X" }, new[] { 1, 2, 3 }.Select(r => row("Attribute", r)));
                Assert.Equal("[0.0.1.0.0.255,1]|8||X|", row("Method", 1));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ReadItem_OpensMeterReadWithTheReadTreeOfTheProgramsConfig()
        {
            // As MainFormNew's Read item builds it: the meter, the DLMS operator and SmartSet.exe.config.
            XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
            using (MeterRead form = new MeterRead(new MeterClass(), new BLL.DLMSOperator(), appconfig))
            {
                form.Show();
                TreeView tree = (TreeView)form.Controls.Find("treeView1", true)[0];
                Assert.Equal(39, tree.Nodes.Count);
                Assert.Equal("Instantaneous Values", tree.Nodes[0].Text);
                Assert.Equal("3", tree.Nodes[2].Tag);
                Assert.Equal("Tariff", tree.Nodes[7].Text);
            }
        }
        [Fact]
        public void ReadTree_InstantaneousValues_ShowsTheStandInsRegistersScaledWithTheirUnits()
        {
            // A Diamond meter of MainFormNew (config.ini MeterType 12, MeterSubType 1) reads its basic status with one list.
            new DAL.DBAccess(); // the start makes the database (its unit list) again where a fixture removed it under the program's singletons
            EN_MeterType type = Global.metertype;
            EN_MeterSubType sub = Global.meterSubType;
            Global.metertype = EN_MeterType.Mt_Melsazo;
            Global.meterSubType = EN_MeterSubType.ms_Diamond;
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            // As MainFormNew does: the connect key, and the meter type as the DLMS project type (which picks the profiles' scaler table).
            Global.connectkey = Global.GetEncryptKey();
            int project = oper.GetClassDLMS.ProjectType;
            oper.GetClassDLMS.ProjectType = (int)Global.metertype;
            try
            {
                XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
                using (MeterRead form = new MeterRead(new MeterClass(appconfig), oper, appconfig))
                {
                    form.Show();
                    TreeView tree = (TreeView)form.Controls.Find("treeView1", true)[0];
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Instantaneous Values");
                    Form values = (Form)typeof(MeterRead).GetField("Instantform", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    ((Button)values.Controls.Find("btn_read", true)[0]).PerformClick();
                    string[][] rows = ((ListView)values.Controls.Find("lv_Result", true)[0]).Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
                    // 0x08FC with scaler -1 in V, 0x01F4 with scaler -2 in A, 123456 Wh and 1234 Wh.
                    Assert.Contains(new[] { "U-L1", "230 V", "I-L1", "5 A" }, rows);
                    Assert.Contains(new[] { "+A", "123456 Wh", "-A", "1234 Wh" }, rows);

                    // Load Profile (1.0.99.1.1.255): "Get channels", then all entries.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Load Profile");
                    Form profile = (Form)typeof(MeterRead).GetField("readprofileform", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    ((Button)profile.Controls.Find("btn_refresh", true)[0]).PerformClick();
                    TabPage byEntry = (TabPage)profile.Controls.Find("tab_ByEntry", true)[0];
                    ((TabControl)byEntry.Parent).SelectedTab = byEntry;
                    ((Button)profile.Controls.Find("btn_read", true)[0]).PerformClick();
                    ListView points = (ListView)profile.Controls.Find("lv_loadprofile", true)[0];
                    Assert.Equal(8, points.Items.Count);
                    Assert.Equal("8|2024-01-01 01:45:00|101750", string.Join("|", points.Items[7].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)));
                }
            }
            finally
            {
                Global.metertype = type;
                Global.meterSubType = sub;
                oper.GetClassDLMS.ProjectType = project;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void ReadTree_PrepayBillingData_OnAnIndiaMeterShowsTheProfileUnscaled()
        {
            // India (project type 1) has no scaler profile for 0.0.98.1.2.255: its values come as the meter holds them.
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_India;
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            Global.connectkey = Global.GetEncryptKey();
            int project = oper.GetClassDLMS.ProjectType;
            oper.GetClassDLMS.ProjectType = (int)Global.metertype;
            try
            {
                XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
                using (MeterRead form = new MeterRead(new MeterClass(appconfig), oper, appconfig))
                {
                    form.Show();
                    TreeView tree = (TreeView)form.Controls.Find("treeView1", true)[0];
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Prepay").Nodes.Cast<TreeNode>().First(n => n.Text == "Prepay Billing Data");
                    Form page = (Form)typeof(MeterRead).GetField("crotPrepayBillingDataForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    ((Button)page.Controls.Find("btn_read", true)[0]).PerformClick();
                    ListView interval = (ListView)page.Controls.Find("lv_Interval", true)[0];
                    Assert.Equal(3, interval.Items.Count);
                    Assert.Equal("1,200|720|480", string.Join("|", interval.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Take(3).Select(c => c.Text)));
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GetClassDLMS.ProjectType = project;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void ReadTree_GasProfile_OnADoryHKMeterReadsTheGasLoadProfile()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DoryHK;
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            Global.connectkey = Global.GetEncryptKey();
            int project = oper.GetClassDLMS.ProjectType;
            oper.GetClassDLMS.ProjectType = (int)Global.metertype;
            try
            {
                XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
                using (MeterRead form = new MeterRead(new MeterClass(appconfig), oper, appconfig))
                {
                    form.Show();
                    TreeView tree = (TreeView)form.Controls.Find("treeView1", true)[0];
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Gas Profile");
                    Form page = (Form)typeof(MeterRead).GetField("readGasProfileForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    ((Button)page.Controls.Find("btn_read", true)[0]).PerformClick();
                    Assert.Equal(24, ((ListView)page.Controls.Find("lv_view", true)[0]).Items.Count); // the stand-in's last 24 hours of gas
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GetClassDLMS.ProjectType = project;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void LoadProfileValue_InRussian_TranslatesTheClockStatusAndKeepsTheDeviation()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "Language_Russian.xml";
            File.WriteAllText(path, "<language><node name=\"Main\"><item name=\"ClockStatus\" value=\"SostoyanieChasov\"/><item name=\"Deviation\" value=\"Otklonenie\"/></node></language>");
            bool use = Global.IsUseLanguage;
            string language = Global.LanguageType;
            try
            {
                Global.IsUseLanguage = true; // config.ini's [Language], as the login takes it
                Global.LanguageType = SmartSet.Common.Lang.Language = "Russian";
                Assert.Equal("01-02-2000 00:07:37[SostoyanieChasov:8/ClockAdjusted] Otklonenie: -60",
                    Global.LoadProfile_ParseValue("0.0.1.0.0.255", "8", "2", "2000-02-01 00:07:37[ClockStatus:8/ClockAdjusted] Deviation: -60"));
            }
            finally
            {
                Global.IsUseLanguage = use;
                Global.LanguageType = language;
                SmartSet.Common.Lang.Language = null;
                File.Delete(path);
            }
        }

        [Fact]
        public void ReadTree_Registers_ListsTheShippedDatabasesRegistersAndReadsTheTickedOnes()
        {
            new DAL.DBAccess(); // the first start's database, from the shipped script
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            try
            {
                XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
                using (MeterRead form = new MeterRead(new MeterClass(appconfig), oper, appconfig))
                {
                    form.Show();
                    TreeView tree = (TreeView)form.Controls.Find("treeView1", true)[0];
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Registers");
                    Form page = (Form)typeof(MeterRead).GetField("readregform", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    ComboBox classes = (ComboBox)typeof(ReadRegForm).GetField("cb_class", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    ListView registers = (ListView)typeof(ReadRegForm).GetField("lv_reg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    classes.SelectedIndex = classes.Items.Cast<ComboBoxItem>().ToList().FindIndex(i => i.text == "Register");
                    ListViewItem energy = registers.Items.Cast<ListViewItem>().First(i => i.Text == "1.0.1.8.0.255");
                    energy.Checked = true;
                    ((Button)page.Controls.Find("btn_read", true)[0]).PerformClick();
                    Assert.Equal("Active energy import|123456", energy.SubItems[1].Text + "|" + energy.SubItems[2].Text);
                }
            }
            finally
            {
                oper.GprsDirectlyDisconnect();
            }
        }

        /// <summary>Runs a job on a page of the Read window of a DiB meter (MainFormNew's meter type) on the stand-in, as MainFormNew's
        /// Read item opens it; the page is the window's field of that name once its node is selected.</summary>
        void OnReadPage(string node, string field, Action<Form, BLL.DLMSOperator> job)
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            try
            {
                XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
                using (MeterRead form = new MeterRead(new MeterClass(appconfig), oper, appconfig))
                {
                    form.Show();
                    TreeView tree = (TreeView)form.Controls.Find("treeView1", true)[0];
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == node);
                    job((Form)typeof(MeterRead).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form), oper);
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void ReadTree_SubMeterInstantValues_ShowsEachChannelsValueAndItsScaledValueWithUnit()
        {
            OnReadPage("Sub Meter Instant Values", "commonReadListForm", (page, oper) =>
            {
                ((Button)page.Controls.Find("btn_read", true).First(b => b.Name == "btn_read")).PerformClick(); // the page's Read (each channel has a btn_Read)
                Control gas = ((LayoutShowSourceAndUnitForm)page).commonPanelList.First(p => p.dataItemClass.OBIS == "0.1.24.2.1.255");
                Assert.Equal("123456", gas.Controls.Find("tb_value", true)[0].Text);
                Assert.Equal("1234.56 m³", gas.Controls.Find("tb_ValueWithUnit", true)[0].Text);
            });
        }

        [Fact]
        public void ReadTree_SecurityData_ShowsTheTimesOfTheLastEventsAndTheirCounts()
        {
            OnReadPage("Security Data", "pakistanSecurityInfoForm", (page, oper) =>
            {
                ((Button)page.Controls.Find("btn_read", true)[0]).PerformClick();
                Func<string, string> text = name => page.Controls.Find(name, true)[0].Text;
                Assert.Equal("01/01/2024 00:00:00", text("Lab_LastDemandResetDt"));
                Assert.Equal("15/12/2023 14:05:00", text("lab_LastProgDt"));
                Assert.Equal("3", text("lab_LastDemandResetNo"));
            });
        }

        [Fact]
        public void ReadTree_TarifficationScriptTable_ExecutesATariffScriptThatSwitchesTheCurrentTariff()
        {
            OnReadPage("Tariffication Script Table", "amberTarifficationScriptTableForm", (page, oper) =>
            {
                Type t = typeof(SmartSet.Forms.ClassTemplate.ScriptTableForm);
                ((Button)t.GetField("btn_Read", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).PerformClick();
                ComboBox id = (ComboBox)t.GetField("cb_ScriptId", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Equal(new object[] { (ushort)1, (ushort)2 }, id.Items.Cast<object>());
                foreach (string script in new[] { "2", "1" })
                {
                    id.Text = script;
                    ((Button)t.GetField("btn_Action", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).PerformClick();
                    Assert.Equal(script, Global.GetOBISValue(oper, "0.0.96.14.0.255", "1", 2)); // the current tariff, as Instantaneous Values reads it
                }
            });
        }

            static object Call(object target, string name, params object[] args)
        {
            Type type = target.GetType();
            while (type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        [Fact]
        public void DcuMeterCompare_ExportsTheComparedSheetThroughExcelWriteAndNpoiReadsItBack()
        {
            // The sheet the user imports (room, serial, phase) and the concentrator's meter table.
            string sheetPath = Temp(".xls"), outPath = Temp(".xls");
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet input = book.CreateSheet("DCU1");
            string[][] rows = { new[] { "Room", "Serial", "Phase" }, new[] { "101", "ABCDE0000001", "L1" }, new[] { "102", "ABCDE0000002", "L2" } };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = input.CreateRow(r);
                for (int c = 0; c < 3; c++)
                    row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (FileStream stream = File.Create(sheetPath))
                book.Write(stream);
            DeviceClass dcu = new DeviceClass();
            foreach (string ldn in new[] { "ABCDEFGHI0000001", "ABCDEFGHI0000009" })
                dcu.meterParamList.Add(new MeterParamEntry { LogicalDevName = BitConverter.ToString(Encoding.ASCII.GetBytes(ldn)).Replace("-", ""), CommunicationType = 4, CommunicationAddress = "00000001" });
            try
            {
                using (DcuMeterCompareForm form = new DcuMeterCompareForm(dcu, new BLL.DLMSOperator()))
                {
                    // Import as the Import button does, pick the sheet's node, then Compare and Export.
                    Concentrator concentrator = new Concentrator { name = "DCU1" };
                    ExcelWrite excel = new ExcelWrite();
                    excel.Create();
                    excel.Open(sheetPath);
                    foreach (Microsoft.Office.Interop.Excel._Worksheet work in excel.wb.Worksheets)
                        Call(concentrator, "FillMeterList", (Microsoft.Office.Interop.Excel.Worksheet)work);
                    excel.Close();
                    ((System.Collections.Generic.List<Concentrator>)typeof(DcuMeterCompareForm).GetField("concentratorList",
                        BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Add(concentrator);
                    Call(form, "FillTreeView");
                    TreeView tree = (TreeView)form.Controls.Find("tv_Concentrator", true)[0];
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    Call(form, "tv_Concentrator_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 1, 0, 0));
                    Call(form, "btn_Set_Click", null, EventArgs.Empty);
                    excel = new ExcelWrite();
                    excel.Create();
                    Call(form, "WriteMeterToExcel", concentrator, excel);
                    excel.SaveAs(outPath);
                    excel.Close();
                }
                ISheet sheet = ReadBack(outPath);
                string[][] expected = {
                    new[] { "101", "ABCDE0000001", "Pass", "L1", "Pass" },
                    new[] { "102", "ABCDE0000002", "Fail", "L2", "--" },
                    new[] { "--", "ABCDEFGHI0000009", "Error" },
                    new[] { "Total:2", "Find:1" } };
                for (int r = 0; r < expected.Length; r++)
                    Assert.Equal(expected[r], Enumerable.Range(0, expected[r].Length).Select(c => sheet.GetRow(r + 1).GetCell(c).StringCellValue));
                Assert.True(sheet.GetRow(1).GetCell(2).CellStyle.GetFont(sheet.Workbook).IsBold);
            }
            finally
            {
                File.Delete(sheetPath); File.Delete(outPath);
            }
        }
            [Fact]
        public void BatchSettingFile_TheFormWritesIsReadBackByItsImportWithTheSameValues()
        {
            string path = Temp(".xml");
            using (BatchSettingParamExportForm form = new BatchSettingParamExportForm(new BLL.DLMSOperator(), new BatchSettingParamXmlFunClass()))
            {
                // A group with one list function of two read items, typed as the function list types them.
                TreeNode group = new TreeNode("Billing") { Tag = new NodeClass { tItle = "Billing" }, Checked = true };
                TreeNode function = group.Nodes.Add("Energy");
                function.Tag = new NodeClass { tItle = "Energy", baseClass = new CommonListClass() };
                function.Nodes.Add(new TreeNode("A+") { Tag = new DataItem("Active energy import", "1.0.1.8.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "12.500 kWh") { fullRegisterType = "DoubleLongUnsigned", ResultNoUnit = "12.500", Unit = "kWh" }, Checked = true });
                function.Nodes.Add(new TreeNode("Clock") { Tag = new DataItem("Clock", "0.0.1.0.0.255", 8, 2, RegisterType.OctetString, "2026-01-02 03:04:05") { fullRegisterType = "OctetString" } });
                ((TreeView)form.Controls.Find("treeView1", true)[0]).Nodes.Add(group);

                // Export_ToConf without its save dialog: the BatchSetting root around the tree's nodes.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("BatchSetting");
                Call(form, "CreateXMLbyTreeViewNodes", group.TreeView.Nodes, doc, root);
                doc.AppendChild(root);
                doc.Save(path);
            }
            try
            {
                TreeView loaded = new TreeView();
                new BatchSettingParamExportClass().FillTreeView_ByLoadXml(loaded, path, true);
                TreeNode function = loaded.Nodes[0].Nodes[0];
                Assert.Equal("Billing", loaded.Nodes[0].Text);
                Assert.True(loaded.Nodes[0].Checked);
                Assert.Equal("Energy", function.Text);
                DataItem[] items = ((CommonListClass)((NodeClass)function.Tag).baseClass).dataItemList.ToArray();
                Assert.Equal(new[] { "1.0.1.8.0.255", "0.0.1.0.0.255" }, items.Select(i => i.OBIS));
                Assert.Equal(new[] { 3, 8 }, items.Select(i => i.ClassID));
                Assert.Equal("12.500", items[0].ResultNoUnit);
                Assert.Equal("kWh", items[0].Unit);
                Assert.Equal("2026-01-02 03:04:05", items[1].Result);
                Assert.Equal(new[] { true, false }, function.Nodes.Cast<TreeNode>().Select(n => n.Checked));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>Writes one function group through the form's export and reads the file back through its import.</summary>
        static TreeView SaveAndLoadBatchSetting(TreeNode group)
        {
            string path = Temp(".xml");
            try
            {
                using (BatchSettingParamExportForm form = new BatchSettingParamExportForm(new BLL.DLMSOperator(), new BatchSettingParamXmlFunClass()))
                {
                    ((TreeView)form.Controls.Find("treeView1", true)[0]).Nodes.Add(group);
                    XmlDocument doc = new XmlDocument();
                    XmlElement root = doc.CreateElement("BatchSetting");
                    Call(form, "CreateXMLbyTreeViewNodes", group.TreeView.Nodes, doc, root);
                    doc.AppendChild(root);
                    doc.Save(path);
                }
                TreeView loaded = new TreeView();
                new BatchSettingParamExportClass().FillTreeView_ByLoadXml(loaded, path, true);
                return loaded;
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BatchSettingFile_AnExtendedRegisterListIsReadBackWithOneNodePerRegister()
        {
            ExtendedRegisterListClass list = new ExtendedRegisterListClass();
            list.extendedRegisterList.Add(new ExtendedRegisterClass { Name = "Max demand A+", OBIS = "1.0.1.6.0.255" });
            list.extendedRegisterList.Add(new ExtendedRegisterClass { Name = "Max demand A-", OBIS = "1.0.2.6.0.255" });
            TreeNode group = new TreeNode("Demand") { Tag = new NodeClass { tItle = "Demand" }, Checked = true };
            TreeNode function = group.Nodes.Add("Maximum demand");
            function.Tag = new NodeClass { tItle = "Maximum demand", baseClass = list };
            foreach (ExtendedRegisterClass register in list.extendedRegisterList)
                function.Nodes.Add(new TreeNode(register.Name) { Tag = register, Checked = true });

            TreeNode loaded = SaveAndLoadBatchSetting(group).Nodes[0].Nodes[0];
            Assert.Equal(new[] { "1.0.1.6.0.255", "1.0.2.6.0.255" }, loaded.Nodes.Cast<TreeNode>().Where(n => n.Nodes.Count > 0).Select(n => ((ExtendedRegisterClass)n.Tag).OBIS));
        }

        [Fact]
        public void BatchSettingFile_ADemandRegisterIsReadBackWithTheAttributeNodesItWasMadeWith()
        {
            DemandRegisterClass register = new DemandRegisterClass { Name = "Demand A+", oBis = "0100010400FF" };
            // An Item as DCUMeter_BatchSettingParamExportForm writes it: the flags and the serialized register.
            XmlDocument doc = new XmlDocument();
            using (StringWriter text = new StringWriter())
            {
                new System.Xml.Serialization.XmlSerializer(typeof(DemandRegisterClass)).Serialize(text, register);
                doc.LoadXml(text.ToString());
            }
            XmlElement item = doc.CreateElement("Item");
            item.SetAttribute("IsChecked", "1");
            item.AppendChild(doc.DocumentElement);
            bool all = Global.IsAllClassAttribute;
            Global.IsAllClassAttribute = true; // config.ini's [Other] IsAllClassAttribute
            try
            {
                TreeNode made = new TreeNode(), loaded = new TreeNode();
                new BatchSettingParamExportClass().CreateTreeNode_DemandRegisterClass(made, register);
                new BatchSettingParamExportClass().LoadXmlCreateTreeNode_DemandRegisterClass(loaded, item);
                Func<TreeNode, string[]> names = n => n.Nodes[0].Nodes.Cast<TreeNode>().Select(c => c.Text).ToArray();
                Assert.Equal(names(made), names(loaded));
            }
            finally
            {
                Global.IsAllClassAttribute = all;
            }
        }

        [Fact]
        public void BatchSettingRefresh_ADemandRegistersAverageAndStatusNodesKeepTheirKeyForTheNextRefresh()
        {
            DemandRegisterClass register = new DemandRegisterClass { Name = "Demand A+", oBis = "0100010400FF" };
            bool all = Global.IsAllClassAttribute;
            Global.IsAllClassAttribute = true;
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            try
            {
                TreeNode made = new TreeNode();
                BatchSettingParamExportClass export = new BatchSettingParamExportClass();
                export.CreateTreeNode_DemandRegisterClass(made, register);
                TreeNode parent = made.Nodes[0];
                string msg = "";
                // Each refresh stops at the first attribute it reads: the current average value, 1200 on the stand-in.
                Assert.True(export.RefreshTreeNode_DemandRegisterClass(oper, parent, register, ref msg));
                Assert.True(export.RefreshTreeNode_DemandRegisterClass(oper, parent, register, ref msg));
                Assert.Equal("current_average_value : 1200", parent.Nodes[1].Text);
                // Without the average value nodes, status is the first one read.
                parent.Nodes.RemoveAt(1);
                parent.Nodes.RemoveAt(1);
                Assert.True(export.RefreshTreeNode_DemandRegisterClass(oper, parent, register, ref msg));
                Assert.True(export.RefreshTreeNode_DemandRegisterClass(oper, parent, register, ref msg));
                Assert.Equal("Read Status Success.status : 0", msg);
            }
            finally
            {
                Global.IsAllClassAttribute = all;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void BatchSettingFile_AnAngleItemWithAnEmptyValueKeepsItsDegreeUnit()
        {
            DataItem angle = new DataItem("AngleL1", "1.0.81.7.40.255", 3, 2, RegisterType.LongUnsigned) { ResultNoUnit = "", Unit = "\u00b0" };
            TreeNode group = new TreeNode("Power quality") { Tag = new NodeClass { tItle = "Power quality" }, Checked = true };
            TreeNode function = group.Nodes.Add(angle.Name);
            function.Tag = new NodeClass { tItle = angle.Name, baseClass = angle };
            function.Nodes.Add(new TreeNode(angle.Name) { Tag = angle, Checked = true });

            DataItem loaded = (DataItem)((NodeClass)SaveAndLoadBatchSetting(group).Nodes[0].Nodes[0].Tag).baseClass;
            Assert.Equal("1.0.81.7.40.255", loaded.OBIS);
            Assert.Equal("", loaded.ResultNoUnit);
            Assert.Equal("\u00b0", loaded.Unit);
        }

        [Fact]
        public void LoadProfileBatchReadByRange_TakesTheRangeFromTheIni()
        {
            string ini = Temp(".ini");
            File.WriteAllText(ini, "[ProfileMutliBatchRead]\r\nType=2\r\nCaptureObject=1\r\nFromValue=1\r\nToValue=5\r\n");
            try
            {
                using (var form = new ReadLoadProfileExForm())
                {
                    object range = Call(form, "GetByRangeDataStructFromIni", new BLL.IniFile(ini)); // as the batch read of Type 2 takes it
                    Assert.Equal(new object[] { "1", "5" }, new[] { "FromValue", "ToValue" }.Select(f => range.GetType().GetField(f).GetValue(range)).ToArray());
                }
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void CamelProfileWithDescriptions_WithoutAColumnPerPoint_ShowsEachObjectsPointsOnItsRow()
        {
            var energy = new BLL.DefineCaptureObject("3", "0100010800FF", "2", "0", "");
            var profile = new LoadProfileExtend { DefCaptureObjects = new List<BLL.DefineCaptureObject> { energy } };
            var points = new List<List<BLL.CapturePoint>> { new List<BLL.CapturePoint> { new BLL.CapturePoint("", "100", "", "", ""), new BLL.CapturePoint("", "200", "", "", "") } };
            using (var form = new Forms.Camel.CamelReadLoadProfileWithDescForm(profile, new BLL.DLMSOperator(), false, false))
            {
                form.Show();
                ListView view = (ListView)form.Controls.Find("lv_loadprofile", true)[0];
                Func<string> rows = () => string.Join(";", view.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))));
                // As a read shows its parsed points, and as the list of capture points is filled.
                typeof(ReadLoadProfileExForm).GetField("ProfileDataList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<List<string>> { new List<string> { "100" }, new List<string> { "200" } });
                typeof(ReadLoadProfileExForm).GetMethod("DisplayProfileData", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(form, null);
                Assert.Equal("Active energy import|100|200", rows());
                Call(form, "FillListView", points, profile.DefCaptureObjects);
                Assert.Equal("Active energy import|100|200", rows());
                var status = new List<string>();
                form.onDelegateRecState = (text, state) => status.Add(text);
                Call(form, "SaveToDB"); // saves nothing in this mode, so it must not say it did
                Assert.DoesNotContain("Save to DB Finished!", status);
            }
        }

        [Fact]
        public void TallenorCumulativeEnergy_Read_ShowsTheClockAsADateAndReadsTheEnergyRows()
        {
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
            using (var form = new Forms.Tallenor.TallenorCumulativeEnergyForm(oper, new Forms.Tallenor.ClassLib.TallenorMeterClass(appconfig)))
            {
                var status = new List<string>();
                form.SetDelegateRecState((text, state) => status.Add(text));
                form.SetDelegateProgress(value => { });
                form.Show();
                ((Button)form.Controls.Find("btn_read", true)[0]).PerformClick();
                ListView rows = (ListView)form.Controls.Find("lv_DataItems", true)[0];
                Func<string, string> value = obis => rows.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == obis).SubItems[3].Text;
                // The clock is read first (as spaced hex), then the energy registers below it.
                Assert.True(value("0.0.1.0.0.255").StartsWith(DateTime.Now.Year.ToString()), string.Join("\n", status));
                Assert.Equal("74617 Wh", value("1.0.15.8.1.255"));
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void TallenorCumulativeEnergy_AReadThatThrows_LeavesItsErrorShown()
        {
            XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
            // No meter link: the clock row, read first, throws.
            using (var form = new Forms.Tallenor.TallenorCumulativeEnergyForm(null, new Forms.Tallenor.ClassLib.TallenorMeterClass(appconfig)))
            {
                var status = new List<en_state>();
                form.SetDelegateRecState((text, state) => status.Add(state));
                form.SetDelegateProgress(value => { });
                form.Show();
                ((Button)form.Controls.Find("btn_read", true)[0]).PerformClick();
                Assert.Equal(en_state.en_error, status.Last());
            }
        }

        [Fact]
        public void CyclicRefreshing_DiagramOutsideLeo01_PlacesUL3AndTheL2L3CurrentsFromUL1()
        {
            // A cycle's angles: UL1-UL2 120, UL2-UL3 120, and each current 30 after its own phase voltage.
            var list = new CommonListClass();
            foreach (var angle in new[] { new[] { "10", "120" }, new[] { "21", "120" }, new[] { "40", "30" }, new[] { "51", "30" }, new[] { "62", "30" } })
                list.dataItemList.Add(new DataItem("Angle " + angle[0], "1.0.81.7." + angle[0] + ".255", 3, 2, RegisterType.LongUnsigned) { ResultNoUnit = angle[1] });
            string version = Global.ProjectVersion;
            Global.ProjectVersion = "";
            try
            {
                using (var form = new SmartSet.Forms.Aries.CyclicRefreshingForm(list, new BLL.DLMSOperator()))
                {
                    form.Show();
                    Call(form, "ShowDiagram", false);
                    var diagram = (SmartSet.Forms.Mars.MeterControl)form.Controls.Find("meterControl1", true)[0];
                    Assert.Equal(new double[] { 0, 120, 240, 30, 150, 270 }, new[] { diagram.UAChangeValue, diagram.UBChangeValue, diagram.UCChangeValue,
                        diagram.IAChangeValue, diagram.IBChangeValue, diagram.ICChangeValue });
                }
            }
            finally
            {
                Global.ProjectVersion = version;
            }
        }
    }
}
