using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>The main form and its dialogs, as a user drives them; modal dialogs are answered from a timer inside their loop.</summary>
    [Collection("Base folder")]
    public class MainFormsTests : IClassFixture<FirstStartDatabase>
    {
        static string Base { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        // Mono's file dialogs open the folder they last showed, else the desktop, and stop on a message box when that
        // folder is gone: the tests that answer a file dialog reach it through this class, so the desktop is there.
        static MainFormsTests()
        {
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        static readonly FieldInfo CreatorThread = typeof(Control).GetField("creator_thread", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>When a dialog of type T opens, hands it to answer: once its window is made, as a user sees it (Mono runs a
        /// Load that pumps events while the window is being made, before the form holds its thread, so its InvokeRequired fails).</summary>
        internal static void Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && CreatorThread.GetValue(f) != null);
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        internal static void Click(Form form, string text)
        {
            AllControls(form).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        static void LogIn()
        {
            new DAL.DBAccess(); // the start makes the database again where a fixture removed it under the program's singletons
            Global.ConfigIniFilePath = Base + "config.ini";
            Global.InitMainFormConfig();
            Global.PopulateProjectType();
            Global.InitDbInstance();
            Assert.True(Global.userman.FindUserFromList("admin", "admin"));
        }

        class UserMan : UserManForm
        {
            public void Section(int tag) { treeView1.SelectedNode = treeView1.Nodes.Cast<TreeNode>().First(n => (int)n.Tag == tag); }
            public void Select(string name) { listView1.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name).Selected = true; }
            public bool Lists(string name) { return listView1.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == name); }
            public void Fill(string name, string password, string memo) { tb_Name.Text = name; tb_Password.Text = password; tb_Descrip.Text = memo; }
            public void Add() { AddRecord(); }
            public void Edit() { EditRecord(); }
            public void Delete() { DeleteRecord(); }
        }

        [Fact]
        public void UserManForm_AddsEditsAndDeletesAUserWhoCanThenLogIn()
        {
            LogIn();
            using (var form = new UserMan())
            {
                form.Show();
                form.Fill("op1", "pw1", "it's me");
                form.Add();
                Assert.True(Global.userman.FindUserFromList("op1", "pw1"));
                form.Select("op1");
                form.Fill("op2", "pw2", "memo");
                form.Edit();
                Assert.True(form.Lists("op2"));
                Assert.True(Global.userman.FindUserFromList("op2", "pw2"));
                form.Select("op2");
                form.Delete();
                Assert.False(form.Lists("op2"));
                Assert.False(Global.userman.FindUserFromList("op2", "pw2"));
            }
        }

        [Fact]
        public void UserManForm_AddsEditsAndDeletesAGroup()
        {
            LogIn();
            using (var form = new UserMan())
            {
                form.Show();
                form.Section(3200);
                form.Fill("Readers", "", "read only");
                form.Add();
                form.Select("Readers");
                form.Fill("Setters", "", "set");
                form.Edit();
                Assert.Contains(Global.userman.GetAllGroup(), g => g.GroupName == "Setters" && g.GroupDescrip == "set");
                form.Select("Setters");
                form.Delete();
                Assert.False(form.Lists("Setters"));
                Assert.DoesNotContain(Global.userman.GetAllGroup(), g => g.GroupName == "Setters");
            }
        }

        [Fact]
        public void GprsEditForms_AddAnAreaADcuAndAMeterThatAccessDBListsBack()
        {
            LogIn();
            var area = new AreaClass(0, "");
            using (var form = new EditAreaForm(area))
            {
                form.Show();
                form.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "North";
                Click(form, "OK");
            }
            Assert.Contains(Global.dbaccess.GetAreas(), a => a.iD == area.iD && a.areaName == "North");
            var table = new System.Collections.Hashtable { { area.iD, area } };
            var dcu = new DeviceClass("", "", "", "DCU 1", 0, area.iD, EN_DeviceType.dt_Concentrator, 1, null) { LowerAddr = "256" };
            using (var form = new EditConcentratorForm(dcu) { areaTable = table })
            {
                form.Show();
                form.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ElementAt(1).Text = "D-1";
                Click(form, "OK");
            }
            var meter = new DeviceClass("", "", "", "Meter 1", dcu.iD, area.iD, EN_DeviceType.dt_Meter, 1, null) { LowerAddr = "256" };
            using (var form = new EditMeterForm(meter) { areaTable = table, concentratorTable = new System.Collections.Hashtable { { dcu.iD, dcu } } })
            {
                form.Show();
                form.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ElementAt(1).Text = "M-1";
                Click(form, "OK");
            }
            var devices = Global.dbaccess.GetAreaDeviceList("North", null);
            Assert.Equal(new[] { "D-1", "M-1" }, devices.Select(d => d.DeviceNo));
            Assert.Equal(dcu.iD, devices[1].concentratorID);
            Assert.Equal("M-1", Assert.Single(Global.dbaccess.GetDeviceList("D-1", null)).DeviceNo);
        }

        class Main : MainFormNew
        {
            public void NewSite() { toolbtn_newsite_Click(null, EventArgs.Empty); }
            public void NewMeter() { toolbtn_newmeter_Click(null, EventArgs.Empty); }
            public void EditMeter(int i) { CurrentItem = listView1.Items[i]; toolbtn_editmeter_Click(null, EventArgs.Empty); }
            public void DelMeter(int i) { listView1.Items[i].Selected = true; toolbtn_DelMeter_Click(null, EventArgs.Empty); }
            public void Options() { Menu_Setting_Click(null, EventArgs.Empty); }
            public void Connect(int i) { CurrentItem = listView1.Items[i]; Menu_Conn_Click(null, EventArgs.Empty); }
            public void Config() { appconfig = new XMLConfig(Base + "SmartSet.exe.config"); Menu_Config_Click(null, EventArgs.Empty); } // the program's trees, not the test host's
            public bool Connected { get { return MeterConnList.Count == 1 && MeterConnList[0].meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk; } }
            public void Run(string handler) { typeof(MainFormNew).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, new object[] { null, EventArgs.Empty }); }
            public TreeNode Current { get { return CurrentNode; } }
            public void Pick(TreeNode node) { treeView1_NodeMouseClick(null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0)); }
            public string[] Meters { get { return listView1.Items.Cast<ListViewItem>().Select(i => i.Text + "/" + i.SubItems[1].Text).ToArray(); } }
        }

        internal static void WithSavedFiles(Action test, params string[] files)
        {
            string[] saved = files.Select(f => File.ReadAllText(Base + f)).ToArray();
            try
            {
                test();
            }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllText(Base + files[i], saved[i]);
            }
        }

        /// <summary>Picks the node of a configuration's tree, reads the clock in the clock editor it shows, closes it and gives the time shown (and the years its preset time offers, as it opened).</summary>
        static DateTime ReadClock(Form config, string node, out int presetYears)
        {
            TreeView tree = (TreeView)config.Controls.Find("treeView1", true)[0];
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == node);
            var clock = AllControls(config).OfType<SmartSet.Forms.Commands.DateTimeForm_FarsiDate>().First();
            Func<string, object> field = name => typeof(SmartSet.Forms.Commands.DateTimeForm_FarsiDate)
                .GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(clock);
            presetYears = ((Usercontrol.CustomDatePicker)field("cdp_PresetTime")).YearNumber;
            ((Button)field("btn_read")).PerformClick();
            config.DialogResult = DialogResult.Cancel;
            return ((FarsiLibrary.Win.Controls.FADatePicker)field("fdp_date_new")).SelectedDateTime.Date + ((DateTimePicker)field("dtp_time")).Value.TimeOfDay;
        }

        static void NewMeter(Main form, string name, string serial)
        {
            Answer<MeterForm>(f => { f.MeterName = name; f.MeterSerialNumber = serial; Click(f, "OK"); });
            form.NewMeter();
        }

        [Fact]
        public void MainFormNew_AddsASiteWithTwoMetersEditsOneDeletesOneAndKeepsThemInSetting()
        {
            WithSavedFiles(() =>
            {
                LogIn();
                using (var form = new Main())
                {
                    form.Show();
                    Answer<SiteForm>(f => { f.Controls.OfType<TextBox>().First().Text = "Site2"; Click(f, "OK"); });
                    form.NewSite();
                    TreeNode site = form.Current.Nodes.Cast<TreeNode>().Single(n => n.Text == "Site2");
                    form.Pick(site);
                    NewMeter(form, "Meter A", "1001");
                    NewMeter(form, "Meter B", "1002");
                    Answer<MeterForm>(f => { f.MeterName = "Meter A2"; Click(f, "OK"); });
                    form.EditMeter(0);
                    Answer<DialogForm>(f => f.DialogResult = DialogResult.Yes);
                    form.DelMeter(1);
                    Assert.Equal(new[] { "Meter A2/1001" }, form.Meters);
                }
                XElement saved = XDocument.Load(Base + "Setting").Descendants("Site").Single(s => (string)s.Attribute("name") == "Site2");
                XElement meter = Assert.Single(saved.Elements("Meter"));
                Assert.Equal("Meter A2", (string)meter.Element("name"));
                Assert.Equal("1001", (string)meter.Element("serialno"));
            }, "Setting");
        }

        [Fact]
        public void MainFormNew_ConnectsAMeterOnTheStandInAsALowSecurityUser_AndReadsItsClockInTimeSetup()
        {
            System.Diagnostics.Process hdlc;
            string line = MeterStandInFixture.Start("--hdlc", out hdlc);
            try
            {
                WithSavedFiles(() =>
                {
                    // The local main form reaches a meter on a COM port: the stand-in's pty stands for COM7
                    Environment.SetEnvironmentVariable("SMARTSET_COM7", line.Substring(line.IndexOf("/dev/")));
                    new BLL.IniFile(Base + "config.ini").WriteInteger("ComPortParams", "ComPortNumber", 7);
                    LogIn();
                    Global.commType = EN_CommType.ct_Comport; // a new start's link where config.ini names none (other tests set one)
                    Global.userman.AddUser(new UserRecord { UserName = "reader", UserPass = "pw", UserLevel = (byte)EN_UserLevel.LLsLevel });
                    Assert.True(Global.userman.FindUserFromList("reader", "pw")); // Admin's level asks for high security
                    Melsazo.DLMS.ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
                    DateTime shown = DateTime.MinValue;
                    int years = 0;
                    using (var form = new Main())
                    {
                        form.Show();
                        NewMeter(form, "Stand-in", "1001");
                        Answer<EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = MeterStandInFixture.Password; Click(f, "OK"); });
                        Answer<DialogForm>(f => f.DialogResult = DialogResult.OK); // the password is kept for the meter
                        form.Connect(0); // refused without the meter's password, which the user then gives
                        Assert.True(form.Connected, AllControls(form).OfType<StatusStrip>().First().Items[2].Text);
                        Answer<ConfigForm>(f => shown = ReadClock(f, "Time Setup", out years));
                        form.Config();
                    }
                    Assert.Equal(101, years); // the clock editor fills itself on opening, before any read
                    Assert.InRange(shown, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2)); // the stand-in keeps this machine's time
                }, "config.ini", "Setting");
            }
            finally
            {
                hdlc.Kill();
                hdlc.WaitForExit();
            }
        }

        class Tuna : Forms.TUNA.TunaMainForm
        {
            public Melsazo.DLMS.ConnectResult Connect(int i) { CurrentItem = listView1.Items[i]; return Connectmeter(CurrentItem, ""); }
            public void NewMeter() { toolbtn_newmeter_Click(null, EventArgs.Empty); }
        }

        [Fact]
        public void TunaMainForm_MeterOfAnotherSerial_WhenTheUserKeepsTheRecord_IsNotReportedConnected()
        {
            System.Diagnostics.Process hdlc;
            string line = MeterStandInFixture.Start("--hdlc", out hdlc);
            try
            {
                WithSavedFiles(() =>
                {
                    Environment.SetEnvironmentVariable("SMARTSET_COM7", line.Substring(line.IndexOf("/dev/")));
                    new BLL.IniFile(Base + "config.ini").WriteInteger("ComPortParams", "ComPortNumber", 7);
                    LogIn();
                    Global.commType = EN_CommType.ct_Comport;
                    Melsazo.DLMS.ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
                    using (var form = new Tuna())
                    {
                        form.Show();
                        Answer<MeterForm>(f => { f.MeterName = "Tuna"; f.MeterSerialNumber = "1001"; Click(f, "OK"); });
                        form.NewMeter();
                        Answer<DialogForm>(f => f.DialogResult = DialogResult.No); // the stand-in reports STND0000001: Cancel, no new record
                        Assert.NotEqual(Melsazo.DLMS.ConnectResult.ConnectOk, form.Connect(0)); // the public association is dropped
                    }
                }, "config.ini", "Setting");
            }
            finally
            {
                hdlc.Kill();
                hdlc.WaitForExit();
            }
        }

        [Fact]
        public void MainFormNew_CollectsAMeterFromTheHandheldThatQueryHistoryThenLists()
        {
            string pda = Path.Combine(Path.GetTempPath(), "smartset_pda_" + Guid.NewGuid().ToString("N")), data = Path.Combine(pda, "SmartSet Data", "Data");
            Directory.CreateDirectory(data);
            var read = new PublicClass.MeterData();
            read.meterParamData.sMeterSerialNumber = "HHU-77";
            PublicClass.MeterData.SaveXML(read, Path.Combine(data, "m1.xml")); // as the handheld keeps a meter it read
            Environment.SetEnvironmentVariable("SMARTSET_PDA_FOLDER", pda);
            var no = new Timer { Interval = 50 }; // "Read HHU OK", then No to emptying the handheld
            no.Tick += (s, e) => { foreach (DialogForm f in Application.OpenForms.OfType<DialogForm>().Where(f => f.Visible).ToList()) f.DialogResult = DialogResult.No; };
            string[] listed = null;
            try
            {
                WithSavedFiles(() =>
                {
                    LogIn();
                    using (var form = new Main())
                    {
                        form.Show();
                        no.Start();
                        Answer<CollectHHUForm>(f => { ((Button)typeof(CollectHHUForm).GetField("btn_collect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick(); f.Close(); });
                        form.Run("tool_collecthhu_Click");
                        Answer<Forms.Read.QueryHistoryForm>(f =>
                        {
                            Func<string, object> field = name => typeof(Forms.Read.QueryHistoryForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            ((RadioButton)field("rb_total")).Checked = true;
                            ((Button)field("btn_read")).PerformClick();
                            listed = ((ListView)field("lv_meter")).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                            f.Close();
                        });
                        form.Run("SubMenu_History_Click");
                    }
                }, "Setting");
            }
            finally
            {
                no.Dispose();
                Environment.SetEnvironmentVariable("SMARTSET_PDA_FOLDER", null);
                Directory.Delete(pda, true);
            }
            Assert.Contains("HHU-77", listed);
        }

        [Fact]
        public void TunaHistoryForm_SavesTheTickedReadingEncryptedUnderTheEispFileHeader()
        {
            LogIn();
            var read = new PublicClass.MeterData();
            read.meterParamData.sMeterSerialNumber = "T-12";
            Assert.True(MeterHistory.GetInstance(Global.dbaccess).Add(read));
            string file = Path.Combine(Path.GetTempPath(), "tuna_" + Guid.NewGuid().ToString("N") + ".xml");
            using (var form = new Forms.TUNA.TunaHistoryForm(null, null))
            {
                form.Show();
                Func<string, object> field = name => typeof(Forms.Read.QueryHistoryForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((RadioButton)field("rb_total")).Checked = true;
                ((Button)field("btn_read")).PerformClick();
                ((ListView)field("lv_meter")).Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "T-12").Checked = true;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != form).ToList())
                    {
                        if (f is DialogForm) { f.DialogResult = DialogResult.OK; continue; } // saved
                        AllControls(f).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; // the file name box of the save dialog
                        AllControls(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "&Save").PerformClick();
                    }
                };
                timer.Start();
                typeof(Forms.TUNA.TunaHistoryForm).GetMethod("btn_Save_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                timer.Dispose();
            }
            string ech = Path.ChangeExtension(file, "ech");
            try
            {
                Assert.Equal(new byte[] { 0x01, 0x04, 0x01, 0x00, 0x00, 0x01 }, File.ReadAllBytes(ech).Take(6)); // format 0x401, version 1.0, encrypted
            }
            finally
            {
                File.Delete(file);
                File.Delete(ech);
            }
        }

        [Fact]
        public void Cydelin04HistoryForm_DeletingAReadingThatIsGone_ShowsTheFailureAndNoSuccess()
        {
            LogIn();
            MeterHistory history = MeterHistory.GetInstance(Global.dbaccess);
            var read = new PublicClass.MeterData { XmlFile = "c04.xml" };
            read.meterParamData.sMeterSerialNumber = "C04-9";
            Assert.True(history.SaveXmlPath(read));
            var shown = new System.Collections.Generic.List<string>();
            using (var form = new Forms.Cydelin04Gprs.Cydelin04ReadHistoryForm(null, null))
            {
                form.Show();
                Func<string, object> field = name => typeof(Forms.Read.QueryHistoryForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((RadioButton)field("rb_total")).Checked = true;
                ((Button)field("btn_read")).PerformClick();
                ListViewItem row = ((ListView)field("lv_meter")).Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "C04-9");
                row.Selected = true;
                Assert.True(history.DeleteXmlPath(((MeterInf)row.Tag).ID)); // gone before Delete is pressed
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (DialogForm d in Application.OpenForms.OfType<DialogForm>().Where(d => d.Visible && d.DialogResult == DialogResult.None).ToList())
                    {
                        shown.Add(d.Controls[0].Text);
                        d.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                ((Button)field("btn_del")).PerformClick();
                timer.Dispose();
            }
            Assert.Equal(new[] { Const.S_DelItem, "Delete " + Const.S_Fail }, shown);
        }

        class Opal : Forms.Opal.OpalMainFormGPRS
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
            public void NewArea() { toolbtn_newsite_Click(null, EventArgs.Empty); }
            public void NewMeter() { toolbtn_newmeter_Click(null, EventArgs.Empty); }
            public void PickArea(string name)
            {
                TreeView areas = (TreeView)typeof(MainFormGPRS).GetField("tv_Area", Any).GetValue(this);
                TreeNode area = areas.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Single(n => n.Text == name);
                typeof(MainFormGPRS).GetMethod("tv_Area_NodeMouseClick", Any).Invoke(this, new object[] { areas, new TreeNodeMouseClickEventArgs(area, MouseButtons.Left, 1, 0, 0) });
            }
            public void Connect(int i)
            {
                System.Drawing.Rectangle row = listView1.Items[i].Bounds;
                listView1_MouseDown(listView1, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0));
                Menu_Conn_Click(null, EventArgs.Empty);
            }
            public void Config() { Menu_Config_Click(null, EventArgs.Empty); }
            public bool Connected { get { return ((DeviceClass)CurrentItem.Tag).connected == Melsazo.DLMS.ConnectResult.ConnectOk; } }
        }

        [Fact]
        public void OpalMainFormGprs_ConnectsAMeterOnTheStandInOverEthernetAsALowSecurityUser_ReadsItsClock()
        {
            // The function list's forms are looked up in the assembly the process is named after: run in a domain named as the program
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = Base });
            try
            {
                domain.DoCallBack(ConnectOpalAndReadItsClock);
                Assert.Null(domain.GetData("failed"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void ConnectOpalAndReadItsClock()
        {
            try
            {
                using (var meter = new MeterStandInFixture())
                    WithSavedFiles(() =>
                    {
                        var ini = new BLL.IniFile(Base + "config.ini");
                        ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                        ini.WriteInteger("CommProfileType", "Value", 3); // Options' Ethernet link
                        LogIn();
                        Global.userman.AddUser(new UserRecord { UserName = "reader2", UserPass = "pw", UserLevel = (byte)EN_UserLevel.LLsLevel });
                        Assert.True(Global.userman.FindUserFromList("reader2", "pw"));
                        Melsazo.DLMS.ClassDLMS.IsCheckedLic = true;
                        DateTime shown = DateTime.MinValue;
                        using (var form = new Opal())
                        {
                            form.Show();
                            Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Ethernet"; Click(f, "OK"); });
                            form.NewArea();
                            form.PickArea("Ethernet");
                            Answer<EditMeterForm>(f =>
                            {
                                TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                                boxes[1].Text = "E-1";
                                boxes[5].Text = "1";
                                boxes[6].Text = "127.0.0.1";
                                boxes[7].Text = meter.Port.ToString();
                                Click(f, "OK");
                            });
                            form.NewMeter();
                            Answer<EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = string.Concat(MeterStandInFixture.Password.Select(c => ((int)c).ToString("X2"))); Click(f, "OK"); });
                            Answer<DialogForm>(f => f.DialogResult = DialogResult.OK); // the key is kept for the meter
                            form.Connect(0);
                            Assert.True(form.Connected);
                            Answer<OpalConfigForm>(f => shown = ReadClock(f, "Basic", out _)); // the shipped function list's clock
                            form.Config();
                        }
                        Assert.InRange(shown, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2));
                    }, "config.ini");
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
        }

        [Fact]
        public void OptionNewForm_OpensWithConfigIniAndSavesItsChanges()
        {
            WithSavedFiles(() =>
            {
                LogIn();
                using (var form = new Main())
                {
                    Answer<OptionNewForm>(f =>
                    {
                        CheckBox echo = AllControls(f).OfType<CheckBox>().First(c => c.Text == "Echoing");
                        Assert.False(echo.Checked);
                        echo.Checked = true;
                        Click(f, "OK");
                    });
                    form.Options();
                }
                Assert.Contains("Echoing=true", File.ReadAllLines(Base + "config.ini"), StringComparer.OrdinalIgnoreCase);
            }, "config.ini");
        }

        internal static Control[] AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        [Fact]
        public void MainFormNew_OpensAboutAndTheCommunicationLog()
        {
            LogIn();
            using (var form = new Main())
            {
                bool about = false;
                string log = null;
                Answer<AboutForm>(f => { about = true; f.Close(); });
                form.Run("aboutToolStripMenuItem_Click");
                try
                {
                    BLL.LogManager.GetInstance(Global.PduLogPathFileName).WriteLog("Send: 7E A0 07 03 21 93 0F 01 7E");
                    Answer<CommLogForm>(f => { log = f.Controls.Find("tb_Log", true)[0].Text; f.Close(); });
                    form.Run("toolbtn_Protocal_Click");
                }
                finally
                {
                    File.Delete(Global.PduLogPathFileName);
                }
                Assert.True(about);
                Assert.Contains("Send: 7E A0 07 03 21 93 0F 01 7E", log);
            }
        }
    }
}
