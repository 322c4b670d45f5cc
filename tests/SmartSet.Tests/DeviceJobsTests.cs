using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Common.Forms;
using SmartSet.Forms.ConcentratorTest;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using Xunit;

namespace SmartSet.Tests
{
    // The device jobs that the stand-in's data files serve, through the program's own forms and classes.
    [Collection("Base folder")]
    public class DeviceJobsTests : IClassFixture<MeterStandInFixture>, IClassFixture<FirstStartDatabase>
    {
        readonly MeterStandInFixture meter;

        public DeviceJobsTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        [Fact]
        public void FirmwareImage_StoppedAfterItsFirstBlocks_IsResumedVerifiedAndActivated()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = File.ReadAllText(dir + "config.ini");
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                domain.SetData("port", meter.Port);
                domain.DoCallBack(TransferAnImage);
                Assert.True(domain.GetData("failed") == null, (string)domain.GetData("failed"));
                Assert.Equal(new[] { "Block Transfer(No.=1) OK", "GetBlockCount OK.(6)", "Image transfer OK, meter will disconnect for upgrading." }, (string[])domain.GetData("results"));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.WriteAllText(dir + "config.ini", config);
            }
        }

        static void TransferAnImage()
        {
            string file = Path.Combine(Path.GetTempPath(), "image_" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                File.WriteAllBytes(file, Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray()); // six blocks of the meter's 192 bytes
                var ini = new BLL.IniFile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
                ini.WriteString("Other", "IsShowMeterTransferBlock", "true"); // the Tools' step and resume items
                ini.WriteString("Other", "IsShowMeterResumeTransfer", "true");
                using (Opal form = StartOpal(EN_UserLevel.LLsLevel))
                {
                    MainFormsTests.Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Images"; MainFormsTests.Click(f, "OK"); });
                    form.Run("toolbtn_newsite_Click");
                    form.PickArea("Images");
                    MainFormsTests.Answer<EditMeterForm>(f =>
                    {
                        TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                        boxes[1].Text = "F-1"; boxes[5].Text = "1"; boxes[6].Text = "127.0.0.1"; boxes[7].Text = AppDomain.CurrentDomain.GetData("port").ToString();
                        MainFormsTests.Click(f, "OK");
                    });
                    form.Run("toolbtn_newmeter_Click");
                    MainFormsTests.Answer<EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = string.Concat(MeterStandInFixture.Password.Select(c => ((int)c).ToString("X2"))); MainFormsTests.Click(f, "OK"); });
                    MainFormsTests.Answer<DialogForm>(f => f.DialogResult = DialogResult.OK); // the key is kept for the meter
                    form.PickArea("Images");
                    form.RightClickFirst();
                    form.Run("Menu_Conn_Click");
                    Assert.True(form.Connected);
                    var results = new System.Collections.Generic.List<string>();
                    // Meter Step Transfer: pick the file, initiate, send blocks 0 and 1; the transfer stops there.
                    MainFormsTests.Answer<SmartSet.Tools.MeterTransferBlockForm>(f =>
                    {
                        PickFile(f, file);
                        Find<TextBox>(f, "tb_ImageIdentifier").Text = "V2";
                        Find<Button>(f, "btn_1_TransferInitiate").PerformClick();
                        Find<TextBox>(f, "txBlockNumberStart").Text = "0";
                        Find<TextBox>(f, "txBlockNumberEnd").Text = "1";
                        Button send = Find<Button>(f, "btn_4_BlockTransfer");
                        Action sent = () =>
                        {
                            for (DateTime until = DateTime.Now.AddSeconds(60); !send.Enabled && DateTime.Now < until; Thread.Sleep(50))
                                Application.DoEvents(); // it sends on a thread of its own
                        };
                        send.PerformClick();
                        sent();
                        results.Add(LastLine(Find<RichTextBox>(f, "txtMemo"), "Block Transfer"));
                        // Blocks 2 to 5, stopped at once: the steps after a Stop still connect.
                        Find<TextBox>(f, "txBlockNumberStart").Text = "2";
                        Find<TextBox>(f, "txBlockNumberEnd").Text = "5";
                        send.PerformClick();
                        Find<Button>(f, "btn_4_StopBlockTransfer").PerformClick();
                        sent();
                        Find<Button>(f, "btn_3_GetBlockCount").PerformClick();
                        results.Add(LastLine(Find<RichTextBox>(f, "txtMemo"), "GetBlockCount"));
                        f.Close();
                    });
                    form.Tool("tsbtn_MeterTransferBlock");
                    // Meter Resume Transfer: the missing blocks, verify, activate.
                    MainFormsTests.Answer<SmartSet.Tools.MeterResumeTransferForm>(f =>
                    {
                        Find<TextBox>(f, "tb_path").Text = file;
                        Find<TextBox>(f, "tb_ImageIdentifier").Text = "V2";
                        Find<CheckBox>(f, "ck_ActivateImage").Checked = true;
                        Button resume = Find<Button>(f, "btn_ResumeTransfer");
                        resume.PerformClick();
                        RichTextBox memo = Find<RichTextBox>(f, "txtMemo");
                        for (DateTime until = DateTime.Now.AddSeconds(60); !memo.Text.Contains("Image transfer OK") && DateTime.Now < until; Thread.Sleep(50))
                            Application.DoEvents();
                        results.Add(LastLine(memo, "Image transfer"));
                        f.Close();
                    });
                    form.Tool("tsbtn_MeterResumeTransfer");
                    AppDomain.CurrentDomain.SetData("results", results.ToArray());
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MeterStepTransfer_BuiltWithNoMainForm_ConnectsTheMeterForAStep()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = File.ReadAllText(dir + "config.ini");
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                domain.SetData("port", meter.Port);
                domain.DoCallBack(StepWithNoMainForm);
                Assert.True(domain.GetData("failed") == null, (string)domain.GetData("failed"));
                Assert.Equal(new[] { "Connect......", "Connect to Meter OK", "Check Image Transfer Status ......" }, (string[])domain.GetData("results"));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.WriteAllText(dir + "config.ini", config);
            }
        }

        static void StepWithNoMainForm()
        {
            try
            {
                using (Opal form = StartOpal(EN_UserLevel.PublicLevel))
                {
                    MainFormsTests.Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Steps"; MainFormsTests.Click(f, "OK"); });
                    form.Run("toolbtn_newsite_Click");
                    form.PickArea("Steps");
                    MainFormsTests.Answer<EditMeterForm>(f =>
                    {
                        TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                        boxes[1].Text = "S-1"; boxes[5].Text = "1"; boxes[6].Text = "127.0.0.1"; boxes[7].Text = AppDomain.CurrentDomain.GetData("port").ToString();
                        MainFormsTests.Click(f, "OK");
                    });
                    form.Run("toolbtn_newmeter_Click");
                    form.PickArea("Steps");
                    form.RightClickFirst();
                    Assert.False(form.Connected);
                    using (var step = new SmartSet.Tools.MeterTransferBlockForm(form.Operator, (DeviceClass)form.Dcu)) // the constructor without the main form
                    {
                        MainFormsTests.Answer<SmartSet.Tools.MeterTransferBlockForm>(f =>
                        {
                            Find<TextBox>(f, "tb_path").Text = "image.bin"; // the step reads only the meter
                            Find<Button>(f, "btn_2_CheckImageTransferStatus").PerformClick();
                            RichTextBox memo = Find<RichTextBox>(f, "txtMemo");
                            AppDomain.CurrentDomain.SetData("results", memo.Lines.Take(3).Select(l => l.Split(new[] { "  " }, 2, StringSplitOptions.None).Last().Trim()).ToArray()); // its lines begin with the time
                            f.Close();
                        });
                        step.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
        }

        [Theory]
        [InlineData("Mars02BatchTransferForm")]
        [InlineData("MarsBatchTransferForm")]
        public void MarsBatchUpgrade_DialsEachNumberOfTheList_ThoughTheMeterBeforeIsStillConnected(string window)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = File.ReadAllText(dir + "config.ini");
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                domain.SetData("port", meter.Port);
                domain.SetData("window", window);
                domain.DoCallBack(UpgradeTwoNumbers);
                Assert.True(domain.GetData("failed") == null, (string)domain.GetData("failed"));
                Assert.Equal(new[] { "[111] Connect to Meter OK", "[222] Connect to Meter OK" }, (string[])domain.GetData("results")); // what each image went over
            }
            finally
            {
                AppDomain.Unload(domain);
                File.WriteAllText(dir + "config.ini", config);
            }
        }

        static void UpgradeTwoNumbers()
        {
            string file = Path.Combine(Path.GetTempPath(), "image_" + Guid.NewGuid().ToString("N") + ".bin"), list = Path.ChangeExtension(file, ".txt");
            string name = (string)AppDomain.CurrentDomain.GetData("window");
            Type window = typeof(SmartSet.Tools.MarsBatchTransferForm).Assembly.GetType("SmartSet.Tools." + name);
            try
            {
                File.WriteAllBytes(file, Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray());
                string batch = Guid.NewGuid().ToString("N").Substring(0, 8); // a meter whose upgrade is recorded done is skipped by later batches
                File.WriteAllText(list, window == typeof(SmartSet.Tools.Mars02BatchTransferForm) ? "A" + batch + ",111\r\nB" + batch + ",222\r\n" : "111,222\r\n"); // meter and phone numbers; the earlier window's phone numbers alone
                new BLL.IniFile(AppDomain.CurrentDomain.BaseDirectory + "config.ini").WriteString("Version", "IsMars02Version", "true"); // the Upgrade button
                using (Opal form = StartOpal(EN_UserLevel.PublicLevel, 2))
                {
                    MainFormsTests.Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = name; MainFormsTests.Click(f, "OK"); });
                    form.Run("toolbtn_newsite_Click");
                    form.PickArea(name);
                    MainFormsTests.Answer<EditMeterForm>(f =>
                    {
                        TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                        boxes[1].Text = "U-1"; boxes[5].Text = "1"; boxes[6].Text = "127.0.0.1"; boxes[7].Text = AppDomain.CurrentDomain.GetData("port").ToString();
                        MainFormsTests.Click(f, "OK");
                    });
                    form.Run("toolbtn_newmeter_Click");
                    form.PickArea(name);
                    form.RightClickFirst();
                    ((MeterClass)form.Dcu).connect(form.Operator); // as the batch dials a number on the GPRS link, here without a modem
                    Assert.True(form.Connected); // the meter the batch window is opened on
                    MainFormsTests.Answer<BasicForm>(f =>
                    {
                        PickFile(f, list, "btnPhoneNumberImport");
                        PickFile(f, file);
                        window.GetField("WaitTime_Activate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, 0); // the stand-in activates at once
                        Find<Button>(f, "btn_Start").PerformClick();
                        RichTextBox memo = Find<RichTextBox>(f, "txtMemo");
                        for (DateTime until = DateTime.Now.AddSeconds(120); !memo.Text.Contains("------ Finished ------") && DateTime.Now < until; Thread.Sleep(50))
                            Application.DoEvents(); // it runs on a thread of its own
                        string[] lines = memo.Lines.Select(l => l.Split(new[] { "  " }, 2, StringSplitOptions.None).Last().Trim()).ToArray(); // its lines begin with the time
                        AppDomain.CurrentDomain.SetData("results", lines.Where((l, i) => i + 1 < lines.Length && lines[i + 1] == "Start image transfer...").ToArray());
                        f.Close();
                    });
                    if (window == typeof(SmartSet.Tools.Mars02BatchTransferForm))
                        ((ToolStrip)typeof(MainFormNew).GetField("toolStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Items["toolbtn_BatchTransfer"].PerformClick();
                    else
                        using (Form earlier = (Form)Activator.CreateInstance(window, form.Operator, (MeterClass)form.Dcu)) // no menu opens the earlier window: as the Upgrade button opens its successor
                            earlier.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
            finally
            {
                File.Delete(file);
                File.Delete(list);
            }
        }

        [Theory]
        [InlineData(typeof(SmartSet.Tools.LoraOneBatchTransferForm), "111")]
        [InlineData(typeof(SmartSet.Tools.Mars02BatchTransferForm), "M-1,111")]
        public void BatchUpgrades_StartWithALetterForTheResumeCount_LeaveStartAndExitUsable(Type formType, string numbers)
        {
            string list = Path.Combine(Path.GetTempPath(), "numbers_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                File.WriteAllText(list, numbers + "\r\n");
                using (var form = formType == typeof(SmartSet.Tools.Mars02BatchTransferForm) ? new SmartSet.Tools.Mars02BatchTransferForm(new BLL.DLMSOperator(), new MeterClass()) : (Form)Activator.CreateInstance(formType))
                {
                    form.Show();
                    PickFile(form, list, "btnPhoneNumberImport");
                    Find<TextBox>(form, "tb_path").Text = "image.bin";
                    Find<TextBox>(form, "txResumeCount").Text = "ten"; // a slip of the finger
                    Find<Button>(form, "btn_Start").PerformClick();
                    Assert.True(Find<Button>(form, "btn_Start").Enabled);
                    Assert.True(Find<Button>(form, "btn_Exit").Enabled);
                }
            }
            finally
            {
                File.Delete(list);
            }
        }

        [Fact]
        public void Mars02BatchUpgrade_RunTwice_KeepsTheRowsPhoneNumber_AndShowsTheResultInTheResultColumns()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = File.ReadAllText(dir + "config.ini");
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                string meterNo = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
                domain.SetData("meterNo", meterNo);
                domain.DoCallBack(RunABatchTwice);
                Assert.True(domain.GetData("failed") == null, (string)domain.GetData("failed"));
                Assert.Equal(new[] { "1", meterNo, "111", "Success (green)", "Completed (green)" }, (string[])domain.GetData("results")); // No., Meter No, Phone Number, Result, Result Info
            }
            finally
            {
                AppDomain.Unload(domain);
                File.WriteAllText(dir + "config.ini", config);
            }
        }

        static void RunABatchTwice()
        {
            string list = Path.Combine(Path.GetTempPath(), "numbers_" + Guid.NewGuid().ToString("N") + ".txt"), meterNo = (string)AppDomain.CurrentDomain.GetData("meterNo");
            try
            {
                File.WriteAllText(list, meterNo + ",111\r\n");
                new BLL.IniFile(AppDomain.CurrentDomain.BaseDirectory + "config.ini").WriteString("Version", "IsMars02Version", "true"); // the Upgrade button
                using (Opal form = StartOpal(EN_UserLevel.PublicLevel, 2))
                {
                    DAL.AccessDB.GetInstance().Update_MultiTransfer_MeterNoInfo(meterNo, 1); // as an earlier batch records the meter upgraded: each run shows it done
                    MainFormsTests.Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Mars02"; MainFormsTests.Click(f, "OK"); });
                    form.Run("toolbtn_newsite_Click");
                    form.PickArea("Mars02");
                    MainFormsTests.Answer<EditMeterForm>(f =>
                    {
                        TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                        boxes[1].Text = "R-1"; boxes[5].Text = "1"; boxes[6].Text = "127.0.0.1";
                        MainFormsTests.Click(f, "OK");
                    });
                    form.Run("toolbtn_newmeter_Click");
                    form.PickArea("Mars02");
                    form.RightClickFirst();
                    MainFormsTests.Answer<SmartSet.Tools.Mars02BatchTransferForm>(f =>
                    {
                        PickFile(f, list, "btnPhoneNumberImport");
                        Find<TextBox>(f, "tb_path").Text = "image.bin"; // not sent: the meter is done
                        Button start = Find<Button>(f, "btn_Start");
                        for (int run = 0; run < 2; run++)
                        {
                            start.PerformClick();
                            for (DateTime until = DateTime.Now.AddSeconds(60); !start.Enabled && DateTime.Now < until; Thread.Sleep(50))
                                Application.DoEvents(); // it runs on a thread of its own, and enables Start again when it ends
                        }
                        AppDomain.CurrentDomain.SetData("results", Find<ListView>(f, "lvItems").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>()
                            .Select(c => c.Text + (c.BackColor == System.Drawing.Color.LightGreen ? " (green)" : "")).ToArray());
                        f.Close();
                    });
                    ((ToolStrip)typeof(MainFormNew).GetField("toolStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Items["toolbtn_BatchTransfer"].PerformClick();
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
            finally
            {
                File.Delete(list);
            }
        }

        class Opal : Forms.Opal.OpalMainFormGPRS
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
            public void Run(string handler) { typeof(MainFormGPRS).GetMethod(handler, Any).Invoke(this, new object[] { null, EventArgs.Empty }); }
            public void PickRoot() { PickArea(((TreeView)typeof(MainFormGPRS).GetField("tv_Area", Any).GetValue(this)).Nodes[0].Text); }
            public string FirstItem { get { return listView1.Items[0].Text + "|" + listView1.Items[0].SubItems[1].Text; } } // name, number
            public string Status(string label = "sl_text") { return ((ToolStripItem)typeof(MainFormNew).GetField(label, Any).GetValue(this)).Text; }
            public void PickArea(string name)
            {
                TreeView areas = (TreeView)typeof(MainFormGPRS).GetField("tv_Area", Any).GetValue(this);
                TreeNode area = areas.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Single(n => n.Text == name);
                typeof(MainFormGPRS).GetMethod("tv_Area_NodeMouseClick", Any).Invoke(this, new object[] { areas, new TreeNodeMouseClickEventArgs(area, MouseButtons.Left, 1, 0, 0) });
            }
            public void ReadProgramConfig() { appconfig = new XMLConfig(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.exe.config"); } // it reads the running exe's .config: here the test host's
            public DeviceClass Dcu { get { return (DeviceClass)CurrentItem.Tag; } }
            public bool Connected { get { return Dcu.connected == ConnectResult.ConnectOk; } }
            public void Tool(string item) { tsmi_TestTool.DropDownItems[item].PerformClick(); }
            public void Menu(string menu, string item) { ((ToolStripMenuItem)Mainmenu.Items[menu]).DropDownItems[item].PerformClick(); }
            public BLL.DLMSOperator Operator { get { return dlmsOper; } }
            public string Options(string master) // types Options' Master password and saves; gives the one it showed
            {
                string shown = null;
                MainFormsTests.Answer<OptionGPRSForm>(f => { TextBox box = (TextBox)typeof(OptionGPRSForm).GetField("tb_MasterPass", Any).GetValue(f); shown = box.Text; box.Text = master; MainFormsTests.Click(f, "OK"); });
                Run("Menu_Setting_Click");
                return shown;
            }
            public void RightClickFirst(int item = 0)
            {
                System.Drawing.Rectangle row = listView1.Items[item].Bounds;
                listView1_MouseDown(listView1, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0));
            }
        }

        /// <summary>Runs a job of the GPRS main form on the stand-in as a concentrator (its own data file, a port of its own), in a
        /// domain of its own, as the program runs (the main form's start sets the program's globals); gives the job's results.
        /// With a server, the front-end server stand-in lists it as DCU-1 and DCU-2 (its port: "fep").</summary>
        static string[] OnConcentrator(CrossAppDomainDelegate job, bool server = false)
        {
            Func<int> free = () =>
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int free_ = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                return free_;
            };
            int port = free(), fepPort = free();
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = File.ReadAllText(dir + "config.ini");
            Process dcu = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", Path.Combine(dir, "MeterStandIn.exe"), port,
                Path.Combine(dir, "MeterStandIn.ini"), Path.Combine(dir, "ConcentratorStandIn.xml"))) { UseShellExecute = false, RedirectStandardOutput = true });
            Process fep = !server ? null : Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --fep {1} DCU-1={2} DCU-2={2}", Path.Combine(dir, "MeterStandIn.exe"),
                fepPort, port)) { UseShellExecute = false, RedirectStandardOutput = true });
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                dcu.StandardOutput.ReadLine();
                if (fep != null) fep.StandardOutput.ReadLine();
                domain.SetData("port", port);
                domain.SetData("fep", fepPort);
                domain.DoCallBack(job);
                Assert.True(domain.GetData("failed") == null, (string)domain.GetData("failed"));
                return (string[])domain.GetData("results");
            }
            finally
            {
                AppDomain.Unload(domain);
                File.WriteAllText(dir + "config.ini", config);
                dcu.Kill();
                dcu.WaitForExit();
                if (fep != null) { fep.Kill(); fep.WaitForExit(); }
            }
        }

        [Fact]
        public void ThroughTheFrontEndServer_TheConcentratorIsListedOnline_ConnectsAndReadsItsClockAndMeterTable()
        {
            string[] results = OnConcentrator(ReadThroughTheServer, true);
            Assert.Equal(new[] { "Connect to server OK", "Get online device count | 2", "New DCU|DCU-1", "16,17", "Disconnect to server OK" }, results.Take(5));
            Assert.True(Math.Abs((DateTime.Parse(results[5]) - DateTime.Now).TotalMinutes) < 2, results[5]); // the stand-in's clock runs with this machine's
            Assert.Equal(new[] { "STND0000016|2024/01/03 00:00:00|5", "Bit 0", "STND0000016,STND0000017" }, results.Skip(6).Take(3)); // the Dcu Check Tool: a meter event, the status word's set bits, the meters with today's billing data
            Assert.Equal(new[] { "DCU upgrade successfully", "Activated" }, results.Skip(9).Take(2)); // the DCU menu's Upgrade: the concentrator fetched and activated its image
            Assert.Equal(new[] { "Connect Failed", "Connected", "Connected, no key asked" }, results.Skip(11).Take(3)); // DCU-2: a wrong key, then the right one; DCU-1 again: its key kept
            DateTime[] clocks = results.Skip(14).Select(DateTime.Parse).ToArray(); // DCU-1 read after two pauses longer than the link timeout, DCU-2 once
            Assert.True(clocks[0] - DateTime.Parse(results[5]) >= TimeSpan.FromSeconds(3) && clocks[1] - clocks[0] >= TimeSpan.FromSeconds(3), string.Join(" ", results));
            Assert.True(Math.Abs((clocks[2] - DateTime.Now).TotalMinutes) < 2, results[16]);
        }

        static void ReadThroughTheServer()
        {
            try
            {
                var ini = new BLL.IniFile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
                ini.WriteString("TCPIP", "ServerIpAddress", "127.0.0.1");
                ini.WriteString("TCPIP", "ServerIpPort", AppDomain.CurrentDomain.GetData("fep").ToString());
                ini.WriteString("Other", "IsShowDcuCheckTools", "true");
                ini.WriteString("Other", "IsShowDcuSetUpgrade", "true");
                ini.WriteString("TCPIP", "ResponseTimeout", "3000"); // the link timeout: 3 s without a request
                using (Opal form = StartOpal(EN_UserLevel.LLsLevel, 2)) // Options' GPRS link; the concentrators ask for their key
                {
                    form.ReadProgramConfig();
                    var results = new System.Collections.Generic.List<string>();
                    Assert.Equal("111111", form.Options("222222")); // Options shows the link's default; a Master password the server refuses
                    form.PickRoot();
                    form.Run("Menu_Conn_Click");
                    Assert.Equal("Connect to server Failed", form.Status());
                    form.Options("111111");
                    form.PickRoot();
                    form.Run("Menu_Conn_Click");
                    results.Add(form.Status());
                    form.PickRoot();
                    form.Run("toolbtn_GetDevices_Click");
                    results.Add(form.Status("sl_Middle"));
                    form.PickRoot();
                    results.Add(form.FirstItem);
                    Func<int, string, string> connect = (item, key) => // the key typed at the prompt, if one is asked
                    {
                        bool asked = false;
                        MainFormsTests.Answer<EnterKeyForm>(f => { asked = true; f.Controls.OfType<TextBox>().First().Text = key ?? ""; MainFormsTests.Click(f, key == null ? "Cancel" : "OK"); });
                        var saved = new System.Windows.Forms.Timer { Interval = 50 }; // answers "Save LLS key to database OK"
                        saved.Tick += (s, e) => Application.OpenForms.OfType<DialogForm>().Where(d => d.Visible).ToList().ForEach(d => d.DialogResult = DialogResult.OK);
                        saved.Start();
                        form.RightClickFirst(item);
                        form.Run("tsmi_ConnectDcu_Click");
                        saved.Dispose();
                        return (form.Connected ? "Connected" : "Connect Failed") + (asked ? "" : ", no key asked");
                    };
                    Assert.Equal("Connected", connect(0, "3132333435363738"));
                    string[] times = null, dcu2 = null;
                    MainFormsTests.Answer<SmartSet.Forms.Dcu.ReadDcuForm>(f =>
                    {
                        TreeView tree = Find<TreeView>(f, "treeView1");
                        times = ReadClock(f, 3);
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "11"); // New Meter Param Table
                        Control table = Find<SplitContainer>(f, "splitContainer1").Panel2.Controls[0];
                        Find<Button>(table, "btn_read").PerformClick();
                        results.Add(string.Join(",", Find<ListView>(table, "lv_NewMeterParamTable").Items.Cast<ListViewItem>().Select(i => i.Text)));
                        f.Close();
                    });
                    form.Run("tsmi_ReadDcu_Click");
                    string[] check = null;
                    var shipped = new XMLConfig(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.exe.config"); // the device's config is the test host's
                    form.Dcu.DcuEventLogClass = new DCUEventLogsClass(form.Dcu, shipped);
                    form.Dcu.DCUStatusWordClass = new DCUStatusWordClass(form.Dcu, shipped);
                    MainFormsTests.Answer<SmartSet.Tools.DcuCheckToolForm>(f =>
                    {
                        Find<FarsiLibrary.Win.Controls.FADatePicker>(f, "fdp_from_meter").SelectedDateTime = new DateTime(2024, 1, 1); // the lists start at today
                        Find<Button>(f, "btnCheck").PerformClick();
                        Thread worker = (Thread)f.GetType().GetField("thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        for (DateTime until = DateTime.Now.AddSeconds(60); worker.IsAlive && DateTime.Now < until; Thread.Sleep(50))
                            Application.DoEvents(); // it checks on a thread of its own
                        ListViewItem meterEvent = Find<ListView>(f, "lv_eventMeter").Items.Cast<ListViewItem>().FirstOrDefault();
                        check = new[] { meterEvent == null ? "none" : meterEvent.SubItems[2].Text + "|" + meterEvent.SubItems[1].Text + "|" + meterEvent.SubItems[3].Text,
                            string.Join(",", Find<ListView>(f, "lvStatusWord").Items.Cast<ListViewItem>().Where(i => i.ImageIndex == 0).Select(i => i.SubItems[1].Text)),
                            string.Join(",", Find<ListView>(f, "lvDailyBillingData").Items.Cast<ListViewItem>().Where(i => i.ImageIndex == 1).Select(i => i.SubItems[1].Text)) };
                        f.Close();
                    });
                    form.Tool("DcuCheckToolMenuItem");
                    var sure = new System.Windows.Forms.Timer { Interval = 100 }; // answers Yes to "Are you sure to upgrade DCU?"
                    sure.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(b => b.Visible && b.Modal).SelectMany(b => b.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes")?.PerformClick();
                    sure.Start();
                    form.Menu("SetDcu", "UpgradeDcuButtonToolStripButton");
                    sure.Dispose();
                    string upgrade = form.Status();
                    BLL.FirmwareUpdateState state = BLL.FirmwareUpdateState.Initializing;
                    form.Operator.GetClassDLMS.classImageTransfer.OBISCode = "00002C0000FF";
                    Assert.True(form.Operator.GetClassDLMS.classImageTransfer.QueryFirmwareActivateStatus(ref state));
                    string[] keys = { connect(1, "3132333435363730"), connect(1, "3132333435363738") };
                    MainFormsTests.Answer<SmartSet.Forms.Dcu.ReadDcuForm>(f => { dcu2 = ReadClock(f, 1); f.Close(); });
                    form.Run("tsmi_ReadDcu_Click");
                    string again = connect(0, null);
                    form.PickRoot();
                    form.Run("Menu_Disconn_Click");
                    results.Add(form.Status());
                    results.Add(times[0]);
                    results.AddRange(check);
                    results.Add(upgrade);
                    results.Add(state.ToString());
                    results.AddRange(keys.Concat(new[] { again }).Concat(times.Skip(1)).Concat(dcu2));
                    AppDomain.CurrentDomain.SetData("results", results.ToArray());
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
        }

        [Fact]
        public void ConcentratorTest_ListsTheConcentratorsMeters_AndReadsEach()
        {
            Assert.Equal(new[] { "16|0.0.96.1.0.255(Meter Serial Number)|100.00 %", "17|0.0.96.1.0.255(Meter Serial Number)|100.00 %" },
                OnConcentrator(RunConcentratorTest));
        }

        static void RunConcentratorTest()
        {
            try
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                var ini = new BLL.IniFile(dir + "config.ini");
                ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                ini.WriteInteger("CommProfileType", "Value", 3); // Options' Ethernet link
                new DAL.DBAccess();
                Global.ConfigIniFilePath = dir + "config.ini";
                Global.InitMainFormConfig();
                Global.PopulateProjectType();
                Global.InitDbInstance();
                Global.userman.AddUser(new UserRecord { UserName = "public4", UserPass = "pw", UserLevel = (byte)EN_UserLevel.PublicLevel }); // no security
                Assert.True(Global.userman.FindUserFromList("public4", "pw"));
                ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
                using (var form = new Opal())
                {
                    form.Show();
                    MainFormsTests.Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Substation"; MainFormsTests.Click(f, "OK"); });
                    form.Run("toolbtn_newsite_Click");
                    form.PickArea("Substation");
                    MainFormsTests.Answer<EditConcentratorForm>(f =>
                    {
                        TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                        boxes[1].Text = "DCU-1"; boxes[4].Text = "1"; boxes[5].Text = "1"; boxes[6].Text = "127.0.0.1"; boxes[7].Text = AppDomain.CurrentDomain.GetData("port").ToString();
                        MainFormsTests.Click(f, "OK");
                    });
                    form.Run("toolbtn_NewDcu_Click");
                    form.PickArea("Substation");
                    form.RightClickFirst();
                    form.Run("tsmi_ConnectDcu_Click");
                    // The concentrator test: read its meter table, pick every meter and the serial number, run once.
                    MainFormsTests.Answer<DcuMeterForm>(f =>
                    {
                        Find<Button>(f, "btnReadMeterTabel").PerformClick();
                        Find<Button>(f, "btnSelectAll").PerformClick();
                        foreach (ListViewItem item in Find<ListView>(f, "listParamterView").Items)
                            item.Checked = item.Text == "0.0.96.1.0.255";
                        Find<CheckBox>(f, "chkRunOneTime").Checked = true;
                        Button start = Find<Button>(f, "btnStartTest");
                        start.PerformClick();
                        for (DateTime until = DateTime.Now.AddSeconds(60); !start.Enabled && DateTime.Now < until; Thread.Sleep(50))
                            Application.DoEvents(); // it runs on a thread of its own
                        AppDomain.CurrentDomain.SetData("results", Find<ListView>(f, "listTestResultView").Items.Cast<ListViewItem>()
                            .Select(i => i.Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[5].Text).ToArray());
                        f.Close();
                    });
                    form.Run("tsmi_DcuTest_Click");
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
        }

        [Fact]
        public void ConcentratorSelfConfig_AddWithALetterForTheClassIdShowsAnErrorAndAddsNothing()
        {
            new DAL.DBAccess();
            Global.InitDbInstance();
            Assert.True(Global.userman.FindUserFromList("admin", "admin"));
            int messages = 0;
            using (var form = new DcuMeter_SelfConfigForm(new DeviceClass(), new BLL.DLMSOperator()))
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) { messages++; f.Close(); } };
                timer.Start();
                form.Show();
                int items = Find<ListView>(form, "lvItems").Items.Count;
                Find<TextBox>(form, "txClassID").Text = "x3"; // a slip of the finger
                Find<TextBox>(form, "txObis").Text = "1.0.99.99.1.255";
                Find<TextBox>(form, "txAttrID").Text = "2";
                Find<TextBox>(form, "txDesc").Text = "Energy";
                Find<Button>(form, "btnAdd").PerformClick();
                Assert.Equal(1, messages);
                Assert.Equal(items, Find<ListView>(form, "lvItems").Items.Count);
            }
        }

        [Fact]
        public void ConcentratorSetWindow_SetsItsClock_DcuReset_IPv4Gateway_AFilter_AndItsWhiteList()
        {
            Assert.Equal(new[] { "2031-05-06 07:08", "01", "127.0.0.1", "10.1.2.254", "Bit 0,Bit 2,Bit 3,Bit 5,Bit 31", "STND0000016,STND0000018" },
                OnConcentrator(SetTheConcentrator));
        }

        static void SetTheConcentrator()
        {
            try
            {
                using (Opal form = StartOpal(EN_UserLevel.PublicLevel))
                {
                    form.ReadProgramConfig();
                    MainFormsTests.Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "DCUs"; MainFormsTests.Click(f, "OK"); });
                    form.Run("toolbtn_newsite_Click");
                    form.PickArea("DCUs");
                    MainFormsTests.Answer<EditConcentratorForm>(f =>
                    {
                        TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                        boxes[1].Text = "DCU-2"; boxes[4].Text = "1"; boxes[5].Text = "1"; boxes[6].Text = "127.0.0.1"; boxes[7].Text = AppDomain.CurrentDomain.GetData("port").ToString();
                        MainFormsTests.Click(f, "OK");
                    });
                    form.Run("toolbtn_NewDcu_Click");
                    form.PickArea("DCUs");
                    form.RightClickFirst();
                    form.Run("tsmi_ConnectDcu_Click");
                    Assert.True(form.Connected);
                    // The program takes the filters' bit names from its own .config (the running exe's), which here is the test
                    // host's: the alarm filter takes them from the shipped SmartSet.exe.config.
                    foreach (ConfigurationNode n in Global.ReadConfigurationNodes("DcuAlarmFilter", new XMLConfig(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.exe.config")))
                        form.Dcu.alarmFilterClass.filterBitList.Add(new Forms.Read.StateWordRec { Name = n.Name, Bit = Convert.ToByte(n.Value), Value = '0' });
                    string[] results = null;
                    MainFormsTests.Answer<SmartSet.Forms.Dcu.SetDcuForm>(f =>
                    {
                        TreeView tree = Find<TreeView>(f, "treeView1");
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "1"); // Set Date Time
                        Control clock = Find<SplitContainer>(f, "splitContainer1").Panel2.Controls[0];
                        Type farsi = typeof(SmartSet.Forms.Commands.DateTimeForm_FarsiDate);
                        Func<string, object> field = name => farsi.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(clock);
                        ((CheckBox)field("ck_pctime")).Checked = false;
                        ((FarsiLibrary.Win.Controls.FADatePicker)field("fdp_date_new")).SelectedDateTime = new DateTime(2031, 5, 6);
                        ((DateTimePicker)field("dtp_time")).Value = new DateTime(2031, 5, 6, 7, 8, 9);
                        ((Button)field("btn_datetime")).PerformClick(); // Set date and time
                        ((FarsiLibrary.Win.Controls.FADatePicker)field("fdp_date_new")).SelectedDateTime = new DateTime(2000, 1, 1);
                        ((Button)field("btn_read")).PerformClick();
                        string time = (((FarsiLibrary.Win.Controls.FADatePicker)field("fdp_date_new")).SelectedDateTime.Date + ((DateTimePicker)field("dtp_time")).Value.TimeOfDay).ToString("yyyy-MM-dd HH:mm");
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "68"); // Dcu Reset
                        Control reset = Find<SplitContainer>(f, "splitContainer1").Panel2.Controls[0];
                        DataGridView grid = Find<DataGridView>(reset, "dgv_Params");
                        Find<Button>(reset, "btn_read").PerformClick();
                        grid.Rows[0].Cells[1].Value = "01"; // typed as the read shows it ("00")
                        Find<Button>(reset, "btn_Set").PerformClick(); // the reset entry is written
                        grid.Rows[0].Cells[1].Value = "";
                        Find<Button>(reset, "btn_read").PerformClick();
                        string resetValue = Convert.ToString(grid.Rows[0].Cells[1].Value);
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "12"); // Set IPv4 Eth0
                        Control ipv4 = Find<SplitContainer>(f, "splitContainer1").Panel2.Controls[0];
                        Func<int, Control> row = attr => All(ipv4).OfType<SmartSet.Forms.Configure.CommonSetPanel>().Single(p => p.dataItemClass.Attribute == attr);
                        Find<Button>(ipv4, "btn_read").PerformClick();
                        All(row(7)).OfType<RichTextBox>().Single().Text = "10.1.2.254"; // the gateway
                        All(row(7)).OfType<Button>().Single(b => b.Text == "Set").PerformClick();
                        All(row(7)).OfType<RichTextBox>().Single().Text = "";
                        Find<Button>(ipv4, "btn_read").PerformClick();
                        string[] addresses = { All(row(3)).OfType<RichTextBox>().Single().Text, All(row(7)).OfType<RichTextBox>().Single().Text };
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "2"); // Power Filter Setup
                        Control filters = Find<SplitContainer>(f, "splitContainer1").Panel2.Controls[0];
                        TabControl tabs = Find<TabControl>(filters, "tabControl1");
                        tabs.SelectedTab = tabs.TabPages["tab_AlarmFilter"];
                        DataGridView bits = Find<DataGridView>(filters, "gv_AlarmFilter");
                        Find<Button>(filters, "btn_read").PerformClick(); // the stand-in's bits 0..3
                        bits.Rows[1].Cells[0].Value = false;
                        bits.Rows[5].Cells[0].Value = bits.Rows[31].Cells[0].Value = true;
                        Find<Button>(filters, "btn_Set").PerformClick();
                        bits.Rows.Clear();
                        Find<Button>(filters, "btn_read").PerformClick();
                        string ticked = string.Join(",", bits.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value)).Select(r => r.Cells[1].Value));
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "50"); // the white list
                        Control white = Find<SplitContainer>(f, "splitContainer1").Panel2.Controls[0];
                        Find<Button>(white, "btn_ReadReportList").PerformClick(); // the concentrator's STND0000016 and STND0000017
                        MainFormsTests.Answer<SmartSet.Forms.Dcu.NewWhiteListForm>(w =>
                        {
                            Find<TextBox>(w, "txt_MeterNo").Text = "STND0000018";
                            Find<TextBox>(w, "txt_LLS").Text = "3132333435363738";
                            foreach (ComboBox c in All(w).OfType<ComboBox>()) c.Text = "1"; // manufacturer, model, current, type: numbers
                            Find<Button>(w, "btn_OK").PerformClick();
                        });
                        white.GetType().GetMethod("tsmi_AddMeterParamEntry_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(white, new object[] { null, EventArgs.Empty });
                        ListView list = Find<ListView>(white, "lv_MeterParamTable");
                        foreach (ListViewItem item in list.Items) item.Checked = item.Text != "STND0000017"; // only the ticked rows are written
                        MainFormsTests.Answer<DialogForm>(d => d.DialogResult = DialogResult.Yes); // Are you sure to set?
                        Find<Button>(white, "btn_SetReportList").PerformClick();
                        list.Items.Clear();
                        Find<Button>(white, "btn_ReadReportList").PerformClick();
                        results = new[] { time, resetValue, addresses[0], addresses[1], ticked, string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.Text)) };
                        f.Close();
                    });
                    form.Run("tsmi_ConfigDcu_Click");
                    AppDomain.CurrentDomain.SetData("results", results);
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
        }

        /// <summary>Reads the concentrator's clock in the Read window's Basic Status, pausing longer than the link timeout between reads.</summary>
        static string[] ReadClock(Form f, int reads)
        {
            TreeView tree = Find<TreeView>(f, "treeView1");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "1"); // Basic Status
            Control basic = Find<SplitContainer>(f, "splitContainer1").Panel2.Controls[0];
            return Enumerable.Range(0, reads).Select(i =>
            {
                Thread.Sleep(i == 0 ? 0 : 4000);
                Find<Button>(basic, "btn_read").PerformClick();
                return Find<ListView>(basic, "lv_meterinfo").Items[0].SubItems[1].Text;
            }).ToArray();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>The Opal GPRS main form on the Ethernet link, with a user of the given level logged in, as the program starts it.</summary>
        static Opal StartOpal(EN_UserLevel level, int link = 3)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var ini = new BLL.IniFile(dir + "config.ini");
            ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
            ini.WriteInteger("CommProfileType", "Value", link); // Options' Ethernet link (3), GPRS link (2)
            new DAL.DBAccess();
            Global.ConfigIniFilePath = dir + "config.ini";
            Global.InitMainFormConfig();
            Global.PopulateProjectType();
            Global.InitDbInstance();
            string name = "user" + (int)level;
            Global.userman.AddUser(new UserRecord { UserName = name, UserPass = "pw", UserLevel = (byte)level });
            Assert.True(Global.userman.FindUserFromList(name, "pw"));
            ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
            Opal form = new Opal();
            form.Show();
            return form;
        }

        static string LastLine(RichTextBox memo, string what)
        {
            return memo.Text.Split('\n').Last(l => l.Contains(what)).Split(new[] { "  " }, 2, StringSplitOptions.None)[1].Trim(); // its lines begin with the time
        }

        /// <summary>Picks the file through the form's "..." button (or the one named) and the file dialog it opens.</summary>
        static void PickFile(Form owner, string file, string button = "btnPathProfile")
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Visible && d.GetType().DeclaringType == typeof(CommonDialog));
                if (dialog == null)
                    return;
                timer.Dispose();
                All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            };
            timer.Start();
            Find<Button>(owner, button).PerformClick();
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
