using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace SmartSet.Tests
{
    // Parts that the program's start now opens or joins: the Cetus tool main forms, Mars meters, editors and
    // read-all window, Opal's XML script tool button, the script tool's device-ID entries.
    [Collection("Base folder")]
    public class StartsAndJoinsTests : IClassFixture<FirstStartDatabase>
    {
        static string Base { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static object Get(object o, string field)
        {
            Type t = o.GetType();
            while (t.GetField(field, Any) == null)
                t = t.BaseType;
            return t.GetField(field, Any).GetValue(o);
        }

        static void Call(object o, string handler, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(handler, Any | BindingFlags.DeclaredOnly) == null)
                t = t.BaseType;
            t.GetMethod(handler, Any | BindingFlags.DeclaredOnly).Invoke(o, args);
        }

        static Control[] AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        /// <summary>Logs in as a new user at the given level (Admin's level asks for high security, which the stand-in refuses).</summary>
        static void LogIn(string name, EN_UserLevel level, string clientAddress)
        {
            Global.userman.AddUser(new UserRecord { UserName = name, UserPass = "pw", UserLevel = (byte)level, ClientMacAddress = clientAddress });
            Assert.True(Global.userman.FindUserFromList(name, "pw"));
        }

        [Theory]
        [InlineData(EN_MeterType.Mt_CetusTool, "CetusToolFormMain")]
        [InlineData(EN_MeterType.Mt_CetusToolEx, "CetusToolFormMainEx")]
        public void CetusToolMainForm_OpensFromConfigIni_AndItsReadButtonConnectsAMeterOnTheStandIn(EN_MeterType type, string form)
        {
            InProgramDomain(() =>
            {
                EN_MeterType meterType = (EN_MeterType)AppDomain.CurrentDomain.GetData("type");
                System.Diagnostics.Process hdlc;
                string line = MeterStandInFixture.Start("--hdlc", out hdlc);
                try
                {
                    MainFormsTests.WithSavedFiles(() =>
                    {
                        Environment.SetEnvironmentVariable("SMARTSET_COM8", line.Substring(line.IndexOf("/dev/")));
                        var ini = new BLL.IniFile(Base + "config.ini");
                        ini.WriteInteger("Version", "MeterType", (int)meterType);
                        ini.WriteInteger("ComPortParams", "ComPortNumber", 8);
                        using (Form main = ProgramStartTests.StartMainForm())
                        {
                            Assert.Equal(AppDomain.CurrentDomain.GetData("form"), main.GetType().Name);
                            main.Show();
                            Application.DoEvents();
                            LogIn("cetus", EN_UserLevel.LLsLevel, null);
                            Melsazo.DLMS.ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
                            MainFormsTests.Answer<EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = MeterStandInFixture.Password; MainFormsTests.Click(f, "OK"); });
                            MainFormsTests.Answer<DialogForm>(f => f.DialogResult = DialogResult.OK); // the password is kept for the meter
                            MainFormsTests.Click(main, "Read"); // refused without the meter's password, which the user then gives
                            Assert.True(((BLL.DLMSOperator)Get(main, "dlmsOper")).GetClassDLMS.Connected);
                        }
                    }, "config.ini");
                }
                finally
                {
                    hdlc.Kill();
                    hdlc.WaitForExit();
                }
            }, "type", type, "form", form);
        }

        /// <summary>Runs a job in a fresh domain named as the program (its own settings, user class and meter type), and fails with what failed there.</summary>
        static void InProgramDomain(CrossAppDomainDelegate job, params object[] data)
        {
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = Base });
            try
            {
                for (int i = 0; i < data.Length; i += 2)
                    domain.SetData((string)data[i], data[i + 1]);
                domain.SetData("job", job);
                domain.DoCallBack(() =>
                {
                    try { ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("job"))(); }
                    catch (Exception ex) { AppDomain.CurrentDomain.SetData("failed", ex.ToString()); } // the test framework's exceptions don't cross domains
                });
                Assert.Null(domain.GetData("failed"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Starts the program with config.ini naming a Mars meter, logs in as a user at client address 1 (all of
        /// Mars's menus), adds a meter on the stand-in (its own IP and port) to the first site and connects it from its menu.
        /// </summary>
        static Form StartMarsAndConnect(int port)
        {
            var ini = new BLL.IniFile(Base + "config.ini");
            ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Mars);
            ini.WriteInteger("CommProfileType", "Value", 2); // over TCP/IP to the meter's own address
            Form main = ProgramStartTests.StartMainForm();
            Type t = typeof(MainFormNew);
            t.GetField("appconfig", Any).SetValue(main, new XMLConfig(Base + "SmartSet.exe.config")); // the program's trees, not the test host's
            LogIn("mars", EN_UserLevel.PublicLevel, "1"); // Amber's meter menu asks for no password: no security
            main.Show();
            Application.DoEvents();
            TreeNode site = ((TreeView)Get(main, "treeView1")).Nodes[0];
            while (site.Nodes.Count > 0)
                site = site.Nodes[0];
            Call(main, "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(site, MouseButtons.Left, 1, 0, 0));
            MainFormsTests.Answer<AmberMeterForm>(f =>
            {
                f.MeterName = "Mars 1";
                f.MeterSerialNumber = "M1";
                f.IpAddr = "127.0.0.1";
                f.Port = port.ToString();
                MainFormsTests.Click(f, "OK");
            });
            ((ToolStrip)Get(main, "toolStrip1")).Items["toolbtn_newmeter"].PerformClick();
            ListView list = (ListView)Get(main, "listView1");
            ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Text == "Mars 1");
            Call(main, "listView1_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, item.Bounds.X + 2, item.Bounds.Y + 2, 0));
            Melsazo.DLMS.ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
            Call(main, "Menu_Conn_Click", null, EventArgs.Empty);
            Assert.Equal(Melsazo.DLMS.ConnectResult.ConnectOk, ((ListObject)item.Tag).meter.connected);
            return main;
        }

        [Fact]
        public void MarsMeter_ConfigurationOpensItsMarsEditors_AndItsAssociationReadsTheObjectListFromTheStandIn()
        {
            InProgramDomain(() =>
            {
                using (var meter = new MeterStandInFixture())
                    MainFormsTests.WithSavedFiles(() =>
                    {
                        using (Form main = StartMarsAndConnect(meter.Port))
                        {
                            string[] editors = null, objects = null;
                            MainFormsTests.Answer<ConfigForm>(f =>
                            {
                                try
                                {
                                TreeView tree = (TreeView)f.Controls.Find("treeView1", true)[0];
                                foreach (string node in new[] { "Mars Configuration", "Demand Lock", "Power Failure", "Alarm Status", "Association" })
                                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == node);
                                editors = AllControls(f).OfType<Form>().Select(e => e.GetType().Name).ToArray();
                                Form association = AllControls(f).OfType<Forms.ClassTemplate.AssociationLNForm>().Single();
                                ((Button)association.Controls.Find("btn_ReadObjectList", true)[0]).PerformClick();
                                objects = ((DataGridView)association.Controls.Find("gv_ObjectList", true)[0]).Rows.Cast<DataGridViewRow>()
                                    .Select(r => Convert.ToString(r.Cells[2].Value)).ToArray();
                                }
                                finally { f.DialogResult = DialogResult.Cancel; }
                            });
                            Call(main, "Menu_Config_Click", null, EventArgs.Empty);
                            Assert.Subset(new System.Collections.Generic.HashSet<string>(editors), new System.Collections.Generic.HashSet<string> {
                                "MarsConfigSetForm", "MarsDemandLockForm", "MarsPowerFailForm", "MarsAlarmStatusSeting", "AssociationLNForm" });
                            Assert.Contains("0.0.1.0.0.255", objects); // the stand-in's clock, in its object list
                        }
                    }, "config.ini", "Setting");
            });
        }

        [Fact]
        public void MarsMainForm_MeterMenuOpensTheMarsReadAllWindow_WhichReadsTheMeterOnTheStandIn()
        {
            InProgramDomain(() =>
            {
                using (var meter = new MeterStandInFixture())
                    MainFormsTests.WithSavedFiles(() =>
                    {
                        using (Form main = StartMarsAndConnect(meter.Port))
                        {
                            string[] rows = null, day = null;
                            MainFormsTests.Answer<MeterReadAll>(f =>
                            {
                                try
                                {
                                TreeView tree = (TreeView)f.Controls.Find("treeView1", true)[0];
                                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Read All");
                                Form readAll = AllControls(f).OfType<Forms.Mars.Read.MarsAllReadForm>().Single();
                                ((Button)readAll.Controls.Find("btn_read", true)[0]).PerformClick();
                                rows = ((ListView)readAll.Controls.Find("listViewDetail", true)[0]).Items.Cast<ListViewItem>()
                                    .Select(i => i.Text + ": " + i.SubItems[1].Text).ToArray();
                                day = ((System.Collections.Generic.List<Forms.Mars.ClassLib.ClassDataSetItem>)Get(readAll, "listDataItem"))
                                    .Single(d => d.Name == "DataSetActiveTariffDay").dtable.Rows[0].ItemArray.Select(o => Convert.ToString(o)).ToArray();
                                }
                                finally { f.DialogResult = DialogResult.Cancel; }
                            });
                            ToolStripMenuItem read = (ToolStripMenuItem)Get(main, "Menu_Read");
                            string[] before = Directory.GetFiles(Base + "logs");
                            read.DropDownItems["Menu_MarsReadAll"].PerformClick();
                            Assert.Equal("Date time: OK", rows.First());
                            Assert.Equal("Init Report View: OK", rows.Last()); // every step read, then the report
                            Assert.All(rows, r => Assert.EndsWith(": OK", r));
                            Assert.Equal("1", day[0]); // the first day profile: its ID, then its two actions (00:00 T1, 08:00 T2) side by side
                            Assert.StartsWith("00:00 T1", day[1]);
                            Assert.StartsWith("08:00 T2", day[2]);
                            string report = Directory.GetFiles(Base + "logs", "M1_*.xls").Except(before).Single(); // saved in the shipped logs folder
                            try
                            {
                                using (FileStream stream = File.OpenRead(report))
                                {
                                    string[] cells = NPOI.SS.UserModel.WorkbookFactory.Create(stream).GetSheetAt(0).SelectMany(r => r.Cells).Select(c => c.ToString().Trim()).ToArray();
                                    Assert.Contains("STND0000001", cells); // the meter's ID and +A energy, as the stand-in gave them
                                    Assert.Contains("123456 Wh", cells);
                                }
                            }
                            finally { File.Delete(report); }
                        }
                    }, "config.ini", "Setting");
            });
        }

        [Fact]
        public void OpalMainForm_ToolbarOpensTheXmlScriptTool()
        {
            InProgramDomain(() => MainFormsTests.WithSavedFiles(() =>
            {
                new BLL.IniFile(Base + "config.ini").WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                using (Form main = ProgramStartTests.StartMainForm()) // as Admin (level 3)
                {
                    main.Show();
                    Application.DoEvents();
                    ToolStripItem tool = ((ToolStrip)Get(main, "toolStrip1")).Items.Cast<ToolStripItem>().Single(i => i.ToolTipText == "XmlConfig Tool");
                    Assert.True(tool.Enabled);
                    tool.PerformClick();
                    Form script = Application.OpenForms.OfType<TorveLor.Main3>().Single();
                    script.Close();
                }
            }, "config.ini"));
        }

        [Fact]
        public void XmlScriptTool_TakesMeterModelMPA34DAndTwoMeterSerialNumbers_AndSavesThemInItsXml()
        {
            string file = null;
            var messages = new System.Collections.Generic.List<string>();
            var saved = new System.Collections.Generic.Dictionary<string, string>();
            // each model the tool offers, as the octet string of its characters: tag 09, length, one byte a character
            var expected = new System.Collections.Generic.Dictionary<string, string> { { "MPA34LT", "09074D504133344C54" }, { "MPA33HT", "09074D504133334854" }, { "MPA34D", "09064D5041333444" } };
            using (var form = new TorveLor.Main3())
            using (var timer = new Timer { Interval = 50 })
            {
                // Fills the save dialog's file name and saves; closes (and keeps) any message the tool shows.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.Visible && o != form).ToList())
                        if (AllControls(f).Any(c => c.Text == "File name:"))
                        {
                            AllControls(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = file; // after the file type
                            AllControls(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        }
                        else
                        {
                            messages.Add(f.GetType().Name == "MessageBoxForm" ? (string)Get(f, "msgbox_text") : f.Text);
                            f.Close();
                        }
                };
                timer.Start();
                form.Show();
                Func<string, Control> find = name => form.Controls.Find(name, true).First();
                ((Button)find("btn_create")).PerformClick(); // the file's ID
                ((TabControl)find("tabControl1")).SelectedTab = (TabPage)find("tpg_CompatibilityScript");
                Control model = find("uc_MeterModel"), serial = find("uc_meterserialno");
                ((CheckBox)serial.Controls.Find("cb_ParameterName", true)[0]).Checked = true;
                ((RadioButton)serial.Controls.Find("rb_list", true)[0]).Checked = true;
                foreach (string number in new[] { "12345678", "", "987654321" }) // an empty entry is refused
                {
                    serial.Controls.Find("cb_dataforlist", true)[0].Text = number;
                    ((Button)serial.Controls.Find("btn_add", true)[0]).PerformClick();
                }
                foreach (string offered in expected.Keys) // each saved in its own file
                {
                    ((ComboBox)model.Controls.Find("cb_dataformatch", true)[0]).SelectedItem = offered;
                    saved[offered] = file = Path.Combine(Path.GetTempPath(), "script_" + Guid.NewGuid().ToString("N") + ".xml");
                    ((Button)find("panel5").Controls["btn_Save"]).PerformClick();
                }
            }
            Assert.Equal(new[] { "Please input a correct value!" }, messages);
            try
            {
                foreach (var pair in saved)
                {
                    XDocument xml = XDocument.Load(pair.Value);
                    Func<string, string[]> values = name => xml.Descendants().Single(e => (string)e.Attribute("Name") == name)
                        .Descendants().Where(e => e.Name.LocalName == "Value").Select(e => e.Value).ToArray();
                    Assert.Equal(new[] { expected[pair.Key] }, values("Meter Model"));
                    Assert.Equal(new[] { "09083132333435363738", "0909393837363534333231" }, values("Meter Serial Number"));
                }
            }
            finally
            {
                foreach (string path in saved.Values)
                    File.Delete(path);
            }
        }
    }
}
