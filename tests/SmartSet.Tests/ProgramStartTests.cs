using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace SmartSet.Tests
{
    // The main forms as the program's start picks them from config.ini.
    [Collection("Base folder")]
    public class ProgramStartTests : IClassFixture<FirstStartDatabase>
    {
        static readonly string Ini = AppDomain.CurrentDomain.BaseDirectory + "config.ini";

        /// <summary>Reads config.ini as Program.Main does, logs in as the shipped admin and gives the main form Program picks.</summary>
        internal static Form StartMainForm()
        {
            Start();
            Assert.True(Global.userman.FindUserFromList("admin", "admin"));
            MethodInfo create = typeof(Global).Assembly.GetType("SmartSet.Program")
                .GetMethod("CreateMainForm", BindingFlags.NonPublic | BindingFlags.Static);
            return (Form)create.Invoke(null, null);
        }

        /// <summary>Program.Main's steps before the login window.</summary>
        static void Start()
        {
            new DAL.DBAccess(); // the start makes the database again where a fixture removed it under the program's singletons
            Global.ConfigIniFilePath = Ini;
            Global.InitMainFormConfig();
            Global.PopulateProjectType();
            Global.InitIsLicense();
            Global.Rename_HideSmartSetDB(false);
            Global.InitDbInstance();
        }

        /// <summary>Types the user and password into the login window as Program.Main opens it, clicks Login and gives its answer.</summary>
        static DialogResult LogIn(string user, string password)
        {
            using (var form = new LoginForm())
            {
                form.Show();
                form.Controls.Find("tb_username", true)[0].Text = user;
                form.Controls.Find("tb_ps", true)[0].Text = password;
                ((Button)form.Controls.Find("btn_log", true)[0]).PerformClick();
                return form.DialogResult;
            }
        }

        [Fact]
        public void LoginForm_LetsTheShippedAdminInAndRefusesAWrongPassword()
        {
            Start();
            Assert.Equal(DialogResult.OK, LogIn("admin", "admin"));
            MainFormsTests.Answer<Common.Forms.DialogForm>(f => f.Close());
            Assert.NotEqual(DialogResult.OK, LogIn("admin", "wrong"));
        }

        [Fact]
        public void CamelLoginForm_AsksForALicence_KeepsThePickedOneAsSmartSetLic_AndRefusesItWhenGarbage()
        {
            string saved = File.ReadAllText(Ini), lic = AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Lic", rawx = AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Rawx";
            new BLL.IniFile(Ini).WriteString("Version", "ProjectVersion", "Camel");
            try
            {
                Start();
                File.Delete(lic);
                bool asked = false;
                MainFormsTests.Answer<GenRawxFileForm>(f => { asked = true; f.Close(); }); // asks for the licence request file
                Assert.NotEqual(DialogResult.OK, LogIn("admin", "admin"));
                Assert.True(asked);
                // With the licence request sent (SmartSet.Rawx), the login asks for the licence file and copies the picked one.
                string picked = Path.GetTempFileName();
                File.WriteAllText(picked, "garbage");
                File.WriteAllText(rawx, "request");
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                var pick = new Timer { Interval = 50 };
                pick.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                            f.Close(); // "Please Select SmartSet.lic"
                        else if (f.GetType().DeclaringType == typeof(CommonDialog))
                        {
                            pick.Dispose();
                            all(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = picked;
                            all(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                        }
                };
                pick.Start();
                Assert.Equal("License error:please get new license", Assert.Throws<Exception>(() => LogIn("admin", "admin")).Message);
                Assert.Contains("SmartSet.Lic", Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Select(Path.GetFileName)); // the name that the login reads
                Assert.Equal("garbage", File.ReadAllText(lic));
                File.Delete(picked);
                Assert.Equal("License error:please get new license", Assert.Throws<Exception>(() => LogIn("admin", "admin")).Message); // refused
            }
            finally
            {
                File.WriteAllText(Ini, saved);
                File.Delete(lic);
                File.Delete(rawx);
                Start(); // the edition of the config.ini put back
            }
        }

        [Fact]
        public void HiddenDatabase_KeepsItsUsersAndMetersFromOneStartToTheNext()
        {
            string saved = File.ReadAllText(Ini), hidden = AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.mdb";
            new BLL.IniFile(Ini).WriteString("Version", "IsHideSmartSetDB", "true");
            try
            {
                Assert.False(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.dll")); // the name is the hidden database's alone
                FirstStartDatabase.Delete();
                new DAL.DBAccess();
                File.Move(FirstStartDatabase.File, hidden); // with the database hidden, the program keeps it beside itself
                Assert.Null(InAStart(AddAUserAndAMeterAndClose));
                Assert.False(File.Exists(hidden)); // hidden as FarsiLibrary.dll
                Assert.Null(InAStart(FindTheUserAndTheMeter));
            }
            finally
            {
                File.WriteAllText(Ini, saved);
                File.Delete(hidden);
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.dll");
                FirstStartDatabase.Delete(); // the next start makes it again
            }
        }

        /// <summary>Runs a start of the program in a domain of its own (its singletons new, as in a new process); gives its failure.</summary>
        static string InAStart(CrossAppDomainDelegate start)
        {
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                domain.DoCallBack(start);
                return (string)domain.GetData("failed");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void AddAUserAndAMeterAndClose()
        {
            try
            {
                using (Form main = StartMainForm())
                {
                    main.Show();
                    Global.userman.AddUser(new UserRecord { UserName = "kept", UserPass = "pw", UserLevel = (byte)EN_UserLevel.LLsLevel });
                    Global.dbaccess.AddDeviceInDB(new Forms.Configure.DeviceClass("", "", "", "Kept", 0, 0, EN_DeviceType.dt_Meter, 1, null) { DeviceNo = "K-1" });
                    MainFormsTests.Answer<Common.Forms.DialogForm>(f => f.DialogResult = DialogResult.Yes); // Are you sure to exit?
                    main.Close();
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString());
            }
        }

        static void FindTheUserAndTheMeter()
        {
            try
            {
                using (Form main = StartMainForm())
                {
                    main.Show();
                    Assert.True(Global.userman.FindUserFromList("kept", "pw"));
                    Assert.Contains(Global.dbaccess.GetAllDeviceFromDB(null), d => d.DeviceNo == "K-1");
                }
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString());
            }
        }

        [Fact]
        public void EachFamilyMainForm_OpensFromTheStart_WhenConfigIniNamesItsFamily()
        {
            Type[] families =
            {
                typeof(MainFormNew), null, typeof(AmberMainFormGPRS), typeof(Forms.Opal.OpalMainFormGPRS),
                typeof(Forms.TUNA.TunaMainForm), null, null, typeof(JadeMainFormGPRS), typeof(Forms.CGI.CGIMainForm),
                typeof(Forms.Tallenor.TallenorMainForm), typeof(AmberMainFormGPRS),
                null, null, null, null, null, null, null, null, null, typeof(Forms.CydelinGprs.Cydelin04GprsMainForm),
                typeof(SYLETIA1004MainForm), typeof(Forms.Cydelin05.Cydelin05MainForm), typeof(Forms.Pakistan.PakistanMainForm)
            }; // indexed by EN_MeterType, up to Mt_Pakistan
            string saved = File.ReadAllText(Ini);
            try
            {
                for (int type = 0; type < families.Length; type++)
                {
                    if (families[type] == null)
                        continue;
                    new BLL.IniFile(Ini).WriteString("Version", "MeterType", type.ToString());
                    using (Form form = StartMainForm())
                    {
                        Assert.IsType(families[type], form);
                        form.Show();
                        Application.DoEvents();
                        Assert.True(form.Visible);
                    } // disposed, not closed: closing asks the user to confirm the exit
                }
            }
            finally
            {
                File.WriteAllText(Ini, saved);
            }
        }

        /// <summary>Runs a protected event handler of the form, as its control would.</summary>
        static void Run(Form form, string handler, object sender, EventArgs e)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, e });
        }

        [Fact]
        public void GprsMainForm_EachToolsMenuItemOpensWithoutAnError()
        {
            string saved = File.ReadAllText(Ini);
            BLL.IniFile ini = new BLL.IniFile(Ini);
            ini.WriteString("Version", "MeterType", ((int)EN_MeterType.Mt_Opal).ToString());
            foreach (string key in new[] { "IsShowImportFtpEispForm", "IsShowDcuCheckTools", "IsShowScriptSet", "IsShowDcuSetUpgradeForm",
                "IsShowMeterGprsQuickSet", "IsShowMeterQuickSetDeviceAddress", "IsShowMeterResumeTransfer", "IsShowMeterTransferBlock",
                "IsShowMeterRepeatedlyRead", "IsShowMeterCommunicationTest", "IsShowMultiBatchSetting", "IsShowMeterReadCompareTest",
                "IsShowNormaPduTestForm", "IsShowDataModelRightCheck", "IsShowMeterPsForm_CepehusByXml", "IsShowMeterMbusClientCaptureTest",
                "IsShowMeterTransferTest", "IsShowSMR5P1PortTest", "IsShowNormaSendRecvPduDirectly", "IsShowMeterSendRecvPduDirectly" })
                ini.WriteString("Other", key, "true");
            foreach (string key in new[] { "IsShowBatchSaveToBinbyTreeNodes", "IsShowBatchReadbyTreeNodes", "IsShowBatchSetbyTreeNodes", "IsShowBatchReadSetbyTreeNodes" })
                ini.WriteString("BatchSetting", key, "true");
            ini.WriteString("MultiBatchForm", "IsShowMultiBatchForm", "true");
            ini.WriteString("CommProfileType", "Value", "3"); // connect to the device itself (TCP/IP)
            List<string> errors = new List<string>(), opened = new List<string>(), none = new List<string>();
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += onError;
            try
            {
                using (Form main = StartMainForm())
                using (Timer closer = new Timer { Interval = 300 })
                {
                    main.Show();
                    Application.DoEvents();
                    // Closes whatever the click opened, modal or not; a new meter's form first gets its number.
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                        {
                            opened.Add(f.GetType().Name);
                            if (f is Forms.EditForm.EditMeterForm)
                            {
                                f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ElementAt(1).Text = "M-T";
                                f.AcceptButton.PerformClick();
                            }
                            else
                                f.Close();
                        }
                    };
                    closer.Start();
                    Run(main, "toolbtn_newmeter_Click", null, EventArgs.Empty);
                    ListView list = (ListView)main.Controls.Find("listView1", true)[0];
                    ListViewItem meter = list.Items.Cast<ListViewItem>().Single(i => ((Forms.Configure.DeviceClass)i.Tag).DeviceNo == "M-T");
                    Run(main, "listView1_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, meter.Bounds.X + 2, meter.Bounds.Y + 2, 0));
                    ToolStripMenuItem tools = (ToolStripMenuItem)typeof(Forms.Opal.OpalMainFormGPRS)
                        .GetField("tsmi_TestTool", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    Assert.True(tools.DropDownItems.Count >= 20);
                    foreach (ToolStripItem item in tools.DropDownItems.Cast<ToolStripItem>().ToList())
                    {
                        opened.Clear();
                        try { item.PerformClick(); Application.DoEvents(); }
                        catch (Exception ex) { errors.Add(item.Text + ": " + ex); }
                        if (!opened.Except(new[] { "MessageBoxForm", "DialogForm" }).Any())
                            none.Add(item.Text);
                    }
                }
            }
            finally
            {
                Application.ThreadException -= onError;
                File.WriteAllText(Ini, saved);
            }
            Assert.Empty(errors);
            // Each item opened its own window but those that first connect the device (a concentrator; the meter for Multi Batch).
            Assert.Equal(new[] { "Dcu Check Tool", "Dcu Quick Set", "Multi Batch" }, none);
        }
    

        [Fact]
        public void GprsMainForm_EachConcentratorMenuItemOpensItsFormWithoutAnError()
        {
            string saved = File.ReadAllText(Ini), obis = AppDomain.CurrentDomain.BaseDirectory + "DcuMeter_ReadLoadProfileObis.xml";
            BLL.IniFile ini = new BLL.IniFile(Ini);
            ini.WriteString("Version", "MeterType", ((int)EN_MeterType.Mt_Opal).ToString());
            ini.WriteString("Other", "IsShowDcuTestRF", "true");
            File.WriteAllText(obis, "<Obis/>"); // the load profile test shows where its list is beside the program
            List<string> errors = new List<string>(), opened = new List<string>();
            HashSet<string> clicked = new HashSet<string> { "Connect", "Disconnect", "Delete concentrator" }, walked = new HashSet<string>(); // jobs, not forms
            List<Form> walking = new List<Form>();
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += onError;
            try
            {
                foreach (string version in new[] { "DiamondK1000", "Camel" }) // each shows items of its own
                {
                    ini.WriteString("Version", "ProjectVersion", version);
                    ini.WriteString("Version", "IsCamelDcuTestVersion", (version == "Camel").ToString());
                    using (Form main = StartMainForm())
                    using (Timer closer = new Timer { Interval = 300 })
                    {
                        // The program's trees beside it, as SmartSet.exe finds them (the test host is another executable).
                        typeof(MainFormNew).GetField("appconfig", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, new Forms.XMLConfig(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.exe.config"));
                        main.Show();
                        Application.DoEvents();
                        Func<string, object> field = name => typeof(MainFormGPRS).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                        Action<Control, string, EventArgs> raise = (c, on, e) => c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
                        // A new area, and a concentrator in it, through the main form's own menu and edit forms.
                        MainFormsTests.Answer<Forms.EditForm.EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Dcu area"; MainFormsTests.Click(f, "OK"); });
                        ((ToolStripMenuItem)field("tsmi_NewAreaII")).PerformClick();
                        TreeView areas = (TreeView)field("tv_Area");
                        Func<TreeNode> area = () => areas.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Last(n => n.Text.Contains("Dcu area"));
                        raise(areas, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(area(), MouseButtons.Left, 1, 0, 0));
                        MainFormsTests.Answer<Forms.EditForm.EditConcentratorForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ElementAt(1).Text = "D-" + version; MainFormsTests.Click(f, "OK"); });
                        ((ToolStripMenuItem)field("tsmi_NewDcuIII")).PerformClick();
                        raise(areas, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(area(), MouseButtons.Left, 1, 0, 0));
                        ListView list = (ListView)typeof(MainFormNew).GetField("listView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                        ListViewItem dcu = list.Items.Cast<ListViewItem>().Single(i => ((Forms.Configure.DeviceClass)i.Tag).DeviceNo == "D-" + version);
                        ((Forms.Configure.DeviceClass)dcu.Tag).connected = Melsazo.DLMS.ConnectResult.ConnectOk; // as if connected: the stand-in serves no concentrator
                        closer.Tick += (s, e) =>
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.TopLevel && !walking.Contains(f)).ToList())
                            {
                                opened.Add(f.GetType().Name);
                                if (f is Forms.Configure.ContainForm && walked.Add(f.GetType().Name))
                                {
                                    walking.Add(f);
                                    WalkTree((Forms.Configure.ContainForm)f, errors);
                                    walking.Remove(f);
                                }
                                f.Close();
                            }
                        };
                        closer.Start();
                        ContextMenuStrip menu = (ContextMenuStrip)field("cms_Concentrator");
                        foreach (ToolStripItem item in menu.Items.OfType<ToolStripMenuItem>().ToList())
                        {
                            // Right-clicks the concentrator in the list, as the menu is reached.
                            raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, dcu.Bounds.X + 5, dcu.Bounds.Y + 5, 0));
                            Assert.Same(menu, list.ContextMenuStrip);
                            menu.Show(list, dcu.Bounds.Location);
                            bool shown = item.Available && item.Enabled;
                            menu.Close();
                            Application.DoEvents();
                            if (!shown || !clicked.Add(item.Text))
                                continue;
                            int before = opened.Count;
                            try { item.PerformClick(); Application.DoEvents(); }
                            catch (Exception ex) { errors.Add(item.Text + ": " + ex); }
                            if (opened.Count == before)
                                errors.Add(item.Text + ": opened nothing");
                        }
                    }
                }
            }
            finally
            {
                Application.ThreadException -= onError;
                File.WriteAllText(Ini, saved);
                File.Delete(obis);
            }
            Assert.Empty(errors);
        }
    
        /// <summary>Picks each page of a concentrator window's tree, as the user opens it; a page wired to nothing, throwing or showing no window is an error.</summary>
        static void WalkTree(Forms.Configure.ContainForm form, List<string> errors)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var pages = (Dictionary<int, MethodEvent>)typeof(Forms.Configure.ContainForm).GetField("methodDict", flags).GetValue(form);
            foreach (int id in pages.Keys.ToList())
            {
                MethodEvent page = pages[id];
                pages[id] = () => { try { page(); } catch (Exception ex) { errors.Add(form.GetType().Name + " page " + id + ": " + ex); } };
            }
            TreeView tree = (TreeView)typeof(Forms.Configure.ContainForm).GetField("treeView1", flags).GetValue(form);
            Assert.NotEmpty(tree.Nodes);
            tree.SelectedNode = null; // the first page may be picked as the window opens
            Form top = null;
            foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().ToList())
            {
                if (!pages.ContainsKey(Convert.ToInt32(node.Tag)))
                    errors.Add(form.GetType().Name + " page " + node.Text + ": wired to nothing");
                tree.SelectedNode = node;
                Application.DoEvents();
                Form shown = Children(form).FirstOrDefault(c => c.Visible && c.Parent.Controls.GetChildIndex(c) == 0);
                if (shown == top)
                    errors.Add(form.GetType().Name + " page " + node.Text + ": showed no window");
                top = shown ?? top;
            }
        }

        static IEnumerable<Form> Children(Control parent)
        {
            foreach (Control c in parent.Controls)
                foreach (Form f in (c is Form ? new[] { (Form)c } : new Form[0]).Concat(Children(c)))
                    yield return f;
        }
    }
}
