using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using SmartSet.Tools.GetMeterKeys;
using Xunit;
using static SmartSet.Tests.MainFormsTests;

namespace SmartSet.Tests
{
    /// <summary>The settings the program reads from config.ini and the database, each from the start as a user meets it.</summary>
    [Collection("Base folder")]
    public class SettingsTests : IClassFixture<FirstStartDatabase>
    {
        static string Base { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static void WithConfig(Action<BLL.IniFile> test)
        {
            string saved = File.ReadAllText(Base + "config.ini"), setting = File.ReadAllText(Base + "Setting");
            try
            {
                test(new BLL.IniFile(Base + "config.ini"));
            }
            finally
            {
                File.WriteAllText(Base + "config.ini", saved);
                File.WriteAllText(Base + "Setting", setting);
                Global.ConfigIniFilePath = Base + "config.ini";
                Global.PopulateProjectType(); // the shipped settings and the admin for the tests after
                if (Global.userman != null)
                    Global.userman.FindUserFromList("admin", "admin");
                Global.dbaccess = null; // as the program ends: the next class's first start removes the database under it
            }
        }

        static BLL.DLMSOperator Dlms(Form form) { return (BLL.DLMSOperator)typeof(MainFormNew).GetField("dlmsOper", Any).GetValue(form); }

        static string[] Options(Form form)
        {
            var menu = (ToolStripMenuItem)typeof(MainFormNew).GetField("MenuItem_Options", Any).GetValue(form);
            return menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>Logs in as a new user at the low security level (Admin connects with high security).</summary>
        static void LowSecurityUser(string name)
        {
            Global.userman.AddUser(new UserRecord { UserName = name, UserPass = "pw", UserLevel = (byte)EN_UserLevel.LLsLevel });
            Assert.True(Global.userman.FindUserFromList(name, "pw"));
        }

        /// <summary>Runs connect while watching for the password prompt; true when it came (it is cancelled).</summary>
        static bool Prompted(Action connect)
        {
            bool prompted = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                EnterKeyForm prompt = Application.OpenForms.OfType<EnterKeyForm>().FirstOrDefault(f => f.Visible);
                if (prompt != null) { prompted = true; prompt.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            connect();
            timer.Dispose();
            return prompted;
        }

        [Fact]
        public void GprsOptionsMenu_OffersGbtPduSizeRlrqAndFrameCounter_WhenConfigIniAsks_AndTheConnectionTakesTheSize()
        {
            WithConfig(ini =>
            {
                ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                ini.WriteString("DedicatedKey", "bShowSetGbtPduSize", "true");
                ini.WriteInteger("DedicatedKey", "GbtPduSize", 512);
                ini.WriteString("DedicatedKey", "bShowSetFrameCounter", "true");
                using (Form form = ProgramStartTests.StartMainForm())
                {
                    form.Show();
                    Assert.Subset(Options(form).ToHashSet(), new[] { "Set GBT Pdu Size", "Dlms Disconnect(RLRQ)(Reason)", "Dlms Disconnect(RLRQ)(No Reason)", "&Frame Counter" }.ToHashSet());
                    Global.SetDLMSOperatorValue(Dlms(form)); // as each connection begins
                    Assert.Equal(512, Dlms(form).GetClassDLMS.GbtPduSize);
                }
            });
        }

        /// <summary>Ticks the named boxes of the Config window's Batch Setting and saves the set through Save to file and its file dialog (overwriting); gives the status it shows.</summary>
        static string SaveSet(MeterClass meter, string file, params string[] ticked)
        {
            string status = null;
            using (var form = new BatchSettingForm(null, meter.BatchSettingClass))
            {
                form.SetDelegateRecState((text, state) => status = text);
                form.Show();
                foreach (CheckBox box in AllControls(form).OfType<CheckBox>())
                    box.Checked = ticked.Contains(box.Name);
                var timer = new Timer { Interval = 50 };
                Form answered = null;
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Visible && d != answered && d.GetType().Assembly == typeof(Form).Assembly);
                    if (dialog == null)
                        return;
                    answered = dialog;
                    ComboBox name = AllControls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null)
                        name.Text = file;
                    Button button = AllControls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == (name != null ? "Save" : "OK")); // the file, then the overwrite question
                    dialog.BeginInvoke((Action)button.PerformClick); // outside the tick: Mono fires no tick of a timer while its tick runs
                };
                timer.Start();
                Click(form, "Save to file");
                timer.Dispose();
            }
            return status;
        }

        [Fact]
        public void ConfigurationSet_SavedAndOpenedAgain_KeepsItsValues()
        {
            string file = Path.GetTempFileName();
            try
            {
                WithConfig(ini => // the program's start and end, as the other tests here
                {
                    ProgramStartTests.StartMainForm().Dispose(); // logged in: the set names its creator
                    var meter = new MeterClass(new Forms.XMLConfig(Base + "SmartSet.exe.config")); // as the main form makes it, with its display list
                    meter.timeclock.timezone = 120;
                    meter.timeclock.deviation = 45;
                    meter.DisplayListClass.StandardDisplayList = new string('1', 400); // as read from a meter
                    Func<MeterClass> open = () => // File > Configuration set: the set copied into a listed meter
                    {
                        var listed = new MeterClass(new Forms.XMLConfig(Base + "SmartSet.exe.config"));
                        listed.Copy(MeterClass.DecryptMeterFromXml(file));
                        return listed;
                    };
                    Assert.Equal("Save to file OK", SaveSet(meter, file, "cb_TimeZone", "cb_DaylightSaving", "cb_DisplayList"));
                    long first = new FileInfo(file).Length;
                    MeterClass opened = open();
                    Assert.Equal(new object[] { 120, 45, meter.DisplayListClass.StandardDisplayList }, new object[] { opened.timeclock.timezone, opened.timeclock.deviation, opened.DisplayListClass.StandardDisplayList });
                    using (var standIn = new MeterStandInFixture()) // the opened set through Batch Setting's Set to meter, then a new read
                    {
                        var jobs = new MeterJobsTests(standIn);
                        BLL.DLMSOperator oper = jobs.Connect("LOW SECURITY", MeterStandInFixture.Password);
                        string status = null, stopped = null;
                        opened.SetDelegateRecState((text, state) => stopped = text);
                        using (var form = new BatchSettingForm(oper, opened.BatchSettingClass))
                        {
                            form.SetDelegateRecState((text, state) => status = text);
                            form.Show();
                            Answer<DialogForm>(f => f.DialogResult = DialogResult.Yes); // Are you sure to batch set meter?
                            Click(form, "Set to meter");
                        }
                        oper.GprsDirectlyDisconnect();
                        Assert.True(status == "Batch setting OK", stopped);
                        oper = jobs.Connect("LOW SECURITY", MeterStandInFixture.Password);
                        var read = new MeterClass(new Forms.XMLConfig(Base + "SmartSet.exe.config"));
                        Assert.True(read.timeclock.FillTimeZone(oper) && read.timeclock.FillDeviation(oper) && read.ConfigFileCreator.Read(oper, false));
                        oper.GprsDirectlyDisconnect();
                        Assert.Equal(new object[] { 120, 45, "admin" }, new object[] { read.timeclock.timezone, read.timeclock.deviation, read.ConfigFileCreator.ResultNoUnit });
                    }
                    Assert.Equal("Save to file OK", SaveSet(meter, file, "cb_TimeZone")); // a smaller set over it
                    Assert.True(new FileInfo(file).Length < first);
                    opened = open();
                    Assert.Equal(new object[] { 120, 0 }, new object[] { opened.timeclock.timezone, opened.timeclock.deviation });
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        class Local : MainFormNew
        {
            public void NewMeter() { toolbtn_newmeter_Click(null, EventArgs.Empty); }
            public void Connect(string serial) { CurrentItem = listView1.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == serial); Menu_Conn_Click(null, EventArgs.Empty); }
            public bool Connected { get { return MeterConnList.Count == 1 && MeterConnList[0].meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk; } }
        }

        [Fact]
        public void MainFormNew_ConnectsAMeterAgainAfterARestart_WithTheKeyTypedTheFirstTime()
        {
            System.Diagnostics.Process hdlc;
            string line = MeterStandInFixture.Start("--hdlc", out hdlc);
            try
            {
                WithConfig(ini =>
                {
                    Environment.SetEnvironmentVariable("SMARTSET_COM8", line.Substring(line.IndexOf("/dev/")));
                    ini.WriteInteger("ComPortParams", "ComPortNumber", 8);
                    ProgramStartTests.StartMainForm().Dispose();
                    Global.commType = EN_CommType.ct_Comport;
                    LowSecurityUser("typist");
                    Melsazo.DLMS.ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
                    using (var form = new Local())
                    {
                        form.Show();
                        Answer<MeterForm>(f => { f.MeterName = "Typed"; f.MeterSerialNumber = "2002"; Click(f, "OK"); });
                        form.NewMeter();
                        Answer<EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = MeterStandInFixture.Password; Click(f, "OK"); });
                        Answer<DialogForm>(f => f.DialogResult = DialogResult.OK);
                        form.Connect("2002");
                        Assert.True(form.Connected);
                    }
                    using (var form = new Local())
                    {
                        form.Show();
                        Assert.False(Prompted(() => form.Connect("2002")));
                        Assert.True(form.Connected);
                    }
                });
            }
            finally
            {
                hdlc.Kill();
                hdlc.WaitForExit();
            }
        }

        class Opal : Forms.Opal.OpalMainFormGPRS
        {
            public void NewArea() { toolbtn_newsite_Click(null, EventArgs.Empty); }
            public void NewMeter() { toolbtn_newmeter_Click(null, EventArgs.Empty); }
            public void PickArea(string name)
            {
                TreeView areas = (TreeView)typeof(MainFormGPRS).GetField("tv_Area", Any).GetValue(this);
                TreeNode area = areas.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Single(n => n.Text == name);
                typeof(MainFormGPRS).GetMethod("tv_Area_NodeMouseClick", Any).Invoke(this, new object[] { areas, new TreeNodeMouseClickEventArgs(area, MouseButtons.Left, 1, 0, 0) });
            }
            public void Connect()
            {
                System.Drawing.Rectangle row = listView1.Items[0].Bounds;
                listView1_MouseDown(listView1, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0));
                Menu_Conn_Click(null, EventArgs.Empty);
            }
            public bool Connected { get { return ((DeviceClass)CurrentItem.Tag).connected == Melsazo.DLMS.ConnectResult.ConnectOk; } }
        }

        [Fact]
        public void OpalMainFormGprs_ConnectsAMeterWithNoKeyOfItsOwn_WithTheSavedDefaultKey_AfterARestart()
        {
            using (var meter = new MeterStandInFixture())
                WithConfig(ini =>
                {
                    ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                    ini.WriteInteger("CommProfileType", "Value", 3);
                    ProgramStartTests.StartMainForm().Dispose();
                    using (var keys = new DefaultKeyForm())
                    {
                        keys.Show();
                        keys.Controls.OfType<TextBox>().ElementAt(1).Text = MeterStandInFixture.Password; // the LLS key
                        Click(keys, "OK");
                    }
                    Global.sLlsKey = null; // a new start
                    LowSecurityUser("defaulter");
                    Melsazo.DLMS.ClassDLMS.IsCheckedLic = true;
                    using (var form = new Opal())
                    {
                        form.Show();
                        Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Defaults"; Click(f, "OK"); });
                        form.NewArea();
                        form.PickArea("Defaults");
                        Answer<EditMeterForm>(f =>
                        {
                            TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                            boxes[1].Text = "D-7";
                            boxes[5].Text = "1";
                            boxes[6].Text = "127.0.0.1";
                            boxes[7].Text = meter.Port.ToString();
                            Click(f, "OK");
                        });
                        form.NewMeter();
                        Assert.False(Prompted(form.Connect));
                        Assert.True(form.Connected);
                    }
                    Global.sLlsKey = null;
                });
        }

        class Jade : JadeMainFormGPRS
        {
            public void NewMeter() { toolbtn_newmeter_Click(null, EventArgs.Empty); }
            public string[] Meters { get { return listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray(); } }
        }

        [Fact]
        public void JadeMainForm_AddsAMeter()
        {
            WithConfig(ini =>
            {
                ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Jade);
                ProgramStartTests.StartMainForm().Dispose();
                Global.XMLFunctionListsFilePath = null; // a new start
                using (var form = new Jade())
                {
                    form.Show();
                    Answer<Forms.AmberMeterForm>(f => { f.MeterName = "Jade 1"; f.MeterSerialNumber = "3003"; Click(f, "OK"); });
                    form.NewMeter();
                    Assert.Contains("3003", form.Meters);
                }
            });
        }
    }
}
