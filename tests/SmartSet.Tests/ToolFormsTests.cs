using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Melsazo.DLMS;
using SmartSet.BatchSetting;
using SmartSet.Forms;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>The Opal main form's Tools dialogs that were written from their neighbours, from the menu item that opens them.</summary>
    [Collection("Base folder")]
    public class ToolFormsTests : IClassFixture<FirstStartDatabase>
    {
        static readonly string Ini = AppDomain.CurrentDomain.BaseDirectory + "config.ini";

        /// <summary>Starts the Opal main form with the Tools item that config.ini [Other] key shows, clicks it and answers the dialog it opens.</summary>
        static void OpenFromTools(string key, string item, Action<Form> answer)
        {
            string saved = File.ReadAllText(Ini);
            try
            {
                BLL.IniFile ini = new BLL.IniFile(Ini);
                ini.WriteString("Version", "MeterType", ((int)EN_MeterType.Mt_Opal).ToString());
                ini.WriteString("CommProfileType", "Value", "3"); // Options' Ethernet link
                if (key != null)
                    ini.WriteString("Other", key, "true");
                using (Form main = ProgramStartTests.StartMainForm())
                {
                    main.Show();
                    ToolStripMenuItem tools = (ToolStripMenuItem)typeof(Forms.Opal.OpalMainFormGPRS)
                        .GetField("tsmi_TestTool", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    bool opened = false;
                    Exception failed = null;
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != main && o.Visible);
                        if (f == null)
                            return;
                        timer.Dispose();
                        opened = true;
                        try { answer(f); } catch (Exception ex) { failed = ex; } finally { f.Close(); }
                    };
                    timer.Start();
                    tools.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
                    Assert.True(opened);
                    if (failed != null)
                        throw failed;
                }
            }
            finally
            {
                File.WriteAllText(Ini, saved);
            }
        }

        /// <summary>Runs the named static body in a domain of its own, named as the program: the Opal start's settings stay in it.</summary>
        static void InDomain(string body)
        {
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                domain.SetData("body", body);
                domain.DoCallBack(RunBody);
                Assert.Null(domain.GetData("failed"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void RunBody()
        {
            try
            {
                typeof(ToolFormsTests).GetMethod((string)AppDomain.CurrentDomain.GetData("body"), BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", (ex.InnerException ?? ex).ToString()); // the test framework's exceptions don't cross domains
            }
        }

        static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        [Fact]
        public void DataImportToFtp_UploadsTheExportedFilesOfTheChosenDataType()
        {
            InDomain(nameof(DataImportToFtp_UploadsTheExportedFilesOfTheChosenDataType_));
        }

        static void DataImportToFtp_UploadsTheExportedFilesOfTheChosenDataType_()
        {
            // What Multi Read (Export PDU) leaves: its load profile types in config.ini and one read saved for EISP.
            string obis = "0100630100FF", dir = Application.StartupPath + "/SmartsetExportToEISP/XML_" + obis;
            string ftp = Path.Combine(Path.GetTempPath(), "eisp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(ftp);
            string file = dir + "/STND0000001_20260102030405_" + obis + ".xml";
            File.WriteAllText(file, "<Structure Qty=\"0003\" />");
            string saved = File.ReadAllText(Ini);
            try
            {
                BLL.IniFile ini = new BLL.IniFile(Ini);
                ini.WriteInteger("ImportEispFtpDataType", "Type_Count", 1);
                ini.WriteString("ImportEispFtpDataType", "Type_1", obis + "__Load Profile");
                OpenFromTools("IsShowImportFtpEispForm", "Data Import to FTP(EISP)", f =>
                {
                    ListView files = Find<ListView>(f, "lv_Files");
                    Assert.Equal(new[] { "STND0000001_20260102030405_" + obis + ".xml", "STND0000001", "20260102030405" },
                        files.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
                    Find<TextBox>(f, "tx_FtpAddress").Text = new Uri(ftp).AbsoluteUri; // a folder stands in for the FTP server
                    Find<Button>(f, "btn_Import").PerformClick();
                    Assert.Equal(new Uri(ftp).AbsoluteUri, new BLL.IniFile(Ini).ReadString("ImportEispFtp", "Address", "")); // kept for the next import
                });
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(ftp, Path.GetFileName(file))));
            }
            finally
            {
                File.WriteAllText(Ini, saved);
                File.Delete(file);
                Directory.Delete(ftp, true);
            }
        }

        [Fact]
        public void MultiBatchSetting_SetsTheLoadedFileOnTheMeterOfEachRow()
        {
            InDomain(nameof(MultiBatchSetting_SetsTheLoadedFileOnTheMeterOfEachRow_));
        }

        static void MultiBatchSetting_SetsTheLoadedFileOnTheMeterOfEachRow_()
        {
            // A batch setting file as the export form writes it: the demand integration period at 600 s.
            string path = Path.Combine(Path.GetTempPath(), "multibatch_" + Guid.NewGuid().ToString("N") + ".xml");
            using (BatchSettingParamExportForm export = new BatchSettingParamExportForm(new BLL.DLMSOperator(), new BatchSettingParamXmlFunClass()))
            {
                TreeNode group = new TreeNode("Basic") { Tag = new NodeClass { tItle = "Basic" }, Checked = true };
                TreeNode function = group.Nodes.Add("Demand");
                function.Tag = new NodeClass { tItle = "Demand", baseClass = new CommonListClass() };
                function.Nodes.Add(new TreeNode("Period") { Tag = new DataItem("Demand integration period", "1.0.0.8.0.255", 1, 2, RegisterType.LongUnsigned, "600") { fullRegisterType = "LongUnsigned", ResultNoUnit = "600" }, Checked = true });
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("BatchSetting");
                TreeView tree = new TreeView();
                tree.Nodes.Add(group);
                typeof(DCUMeter_BatchSettingParamExportForm).GetMethod("CreateXMLbyTreeViewNodes", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(export, new object[] { tree.Nodes, doc, root });
                doc.AppendChild(root);
                doc.Save(path);
            }
            try
            {
                using (var meter = new MeterStandInFixture())
                {
                    Melsazo.DLMS.ClassDLMS.IsCheckedLic = true;
                    OpenFromTools("IsShowMultiBatchSetting", "Multi Batch Setting", f =>
                    {
                        Global.userman.AddUser(new UserRecord { UserName = "public2", UserPass = "pw", UserLevel = (byte)EN_UserLevel.PublicLevel });
                        Assert.True(Global.userman.FindUserFromList("public2", "pw")); // no security: no key to keep
                        typeof(MultiBatchSettingForm).GetMethod("LoadFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { path });
                        Find<Button>(f, "btnAdd").PerformClick();
                        TextBox[] row = Find<FlowLayoutPanel>(f, "pnl_Device").Controls[1].Controls.OfType<TextBox>().ToArray(); // IP, port, number, progress
                        row[0].Text = "127.0.0.1";
                        row[1].Text = meter.Port.ToString();
                        row[2].Text = "STND0000001";
                        Find<Button>(f, "btn_Set").PerformClick();
                        Assert.Equal("100%", row[3].Text);
                    });
                    var jobs = new MeterJobsTests(meter);
                    BLL.DLMSOperator oper = jobs.Connect("LOW SECURITY", MeterStandInFixture.Password);
                    Assert.Equal("600", Global.GetOBISValue(oper, "1.0.0.8.0.255", "1", 2));
                    oper.DisConnected(true);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MultiTransfer_TheTransferThreadsStatusProgressAndIconReachTheMetersRow()
        {
            bool check = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true; // as .NET has it under a debugger: a control touched off its thread throws
            try
            {
                using (Form form = new Form())
                {
                    var com = new Struct_MeterComponent { imgConn = new PictureBox(), imgRlt = new PictureBox(), tx_Ip = new TextBox(), tx_Percentage = new TextBox(), sl_text = new RichTextBox() };
                    form.Controls.AddRange(new Control[] { com.imgConn, com.imgRlt, com.tx_Ip, com.tx_Percentage, com.sl_text });
                    form.Show();
                    ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                    foreach (System.Drawing.Color color in new[] { System.Drawing.Color.Gray, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Gray, System.Drawing.Color.Red, System.Drawing.Color.Blue })
                    {
                        var bitmap = new System.Drawing.Bitmap(16, 16);
                        using (var g = System.Drawing.Graphics.FromImage(bitmap))
                            g.Clear(color);
                        images.Images.Add(bitmap);
                    }
                    var transfer = new MultiTransferClass(new Struct_MeterInfo { DeviceNo = "M-1", IP = "127.0.0.1", Port = "4059" }, com, 3, 1, 1, true, false, "", "image.bin", images);
                    // As StartTransfer's thread reports: a status line, the progress, and the result icon.
                    var thread = new System.Threading.Thread(() =>
                    {
                        Type t = typeof(MultiTransferClass);
                        t.GetMethod("RecvSubFormMessageState", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(transfer, new object[] { "Start transfer......", en_state.en_normal });
                        t.GetMethod("RecvUpdateProcess", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(transfer, new object[] { 42 });
                        t.GetMethod("SetItemImage_TransferResult", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(transfer, new object[] { true });
                    });
                    thread.Start();
                    thread.Join();
                    Application.DoEvents();
                    Assert.Equal("Start transfer......", com.sl_text.Text);
                    Assert.Equal("42%", com.tx_Percentage.Text);
                    Assert.Equal(System.Drawing.Color.Blue.ToArgb(), ((System.Drawing.Bitmap)com.imgRlt.Image).GetPixel(8, 8).ToArgb());
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }

        [Fact]
        public void LogsOperate_ShowsTheSimpleEditionsKeyOperationLogDecrypted()
        {
            InDomain(nameof(LogsOperate_ShowsTheSimpleEditionsKeyOperationLogDecrypted_));
        }

        static void LogsOperate_ShowsTheSimpleEditionsKeyOperationLogDecrypted_()
        {
            // A day of the key operation log as Global.SaveIvySimpleLog keeps it: each line AES128-encrypted.
            string dir = AppDomain.CurrentDomain.BaseDirectory + "logs/OperateLogs", file = dir + "/20260102.enc";
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, EncryDecryLib.EncryDecry.AES128Encrypt("MeterNo:STND0000001 DisConnect Result:Success") + "\r\n");
            string saved = File.ReadAllText(Ini);
            try
            {
                new BLL.IniFile(Ini).WriteString("Version", "IsIvyVersion", "true");
                Global.isSimpleVersion = true; // the edition that keeps the log; no file sets it
                OpenFromTools(null, "Logs Operate", f =>
                {
                    ListView days = Find<ListView>(f, "lv_Logs");
                    Assert.Equal("20260102", days.Items[0].Text);
                    days.Items[0].Selected = true;
                    Assert.Equal("MeterNo:STND0000001 DisConnect Result:Success", Find<RichTextBox>(f, "rtb_Log").Lines[0]);
                });
            }
            finally
            {
                Global.isSimpleVersion = false;
                File.WriteAllText(Ini, saved);
                File.Delete(file);
            }
        }
    }
}
