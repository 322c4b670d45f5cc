using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using Xunit;

namespace SmartSet.Tests
{
    // The jobs that the shipped settings and data files (config.ini, configRF.ini, SettingRF, SmartSet.exe.config,
    // XMLFunctionLists*.xml) let run from the start.
    [Collection("Base folder")]
    public class ShippedFilesTests : IClassFixture<FirstStartDatabase>
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly string Base = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";

        static Control[] AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        static T Field<T>(object o, Type type, string name)
        {
            return (T)type.GetField(name, Any).GetValue(o);
        }

        static void WithSaved(Action test, params string[] files)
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
                Global.ConfigIniFilePath = Base + "config.ini";
            }
        }

        [Fact]
        public void Options_PortChange_ReachesTheDlmsLinkAtOnce()
        {
            WithSaved(() =>
            {
                using (Form main = ProgramStartTests.StartMainForm())
                {
                    MainFormsTests.Answer<OptionNewForm>(f =>
                    {
                        Field<ComboBox>(f, typeof(OptionNewForm), "cb_com").Text = "COM5";
                        MainFormsTests.Click(f, "OK");
                    });
                    typeof(MainFormNew).GetMethod("Menu_Setting_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                    BLL.ClassDLMS dlms = Field<BLL.DLMSOperator>(main, typeof(MainFormNew), "dlmsOper").GetClassDLMS;
                    Assert.Equal(5, dlms.CommunicationParam.CommPortParam.PortNumber);
                }
            }, "config.ini");
        }

        [Fact]
        public void RfMainForm_OpensFromTheStart_WhenConfigIniChoosesIt()
        {
            WithSaved(() =>
            {
                BLL.IniFile ini = new BLL.IniFile(Base + "config.ini");
                ini.WriteString("Other", "IsShowChooseMainForm", "true");
                ini.WriteString("Other", "MainFormType", "1");
                File.Delete(Base + "SettingRF"); // made anew where it is missing
                using (Form main = ProgramStartTests.StartMainForm())
                {
                    Assert.IsType<MainFormRF>(main);
                    main.Show();
                    Application.DoEvents();
                    Assert.True(main.Visible);
                }
                Assert.True(File.Exists(Base + "SettingRF"));
            }, "config.ini", "SettingRF");
        }

        [Fact]
        public void RfMainForm_LinkReportedDown_LeavesTheProgramDisconnected()
        {
            WithSaved(() =>
            {
                BLL.IniFile ini = new BLL.IniFile(Base + "config.ini");
                ini.WriteString("Other", "IsShowChooseMainForm", "true");
                ini.WriteString("Other", "MainFormType", "1");
                using (Form main = ProgramStartTests.StartMainForm())
                {
                    main.Show();
                    Application.DoEvents();
                    Global._connected = Melsazo.DLMS.ConnectResult.ConnectOk; // as a connect left it
                    Field<BLL.DLMSOperator>(main, typeof(MainFormRF), "dlmsOper").GetClassDLMS.OnStateChange(Melsazo.DLMS.StateType.Disconnected);
                    Assert.Equal(Melsazo.DLMS.ConnectResult.ConnectFailed, Global._connected);
                }
            }, "config.ini", "SettingRF");
        }
        [Fact]
        public void ReadWindow_EventLog_ListsTheEventTypes()
        {
            // As MainFormNew's Read item builds it for the shipped meter type (DiB): the meter, the DLMS operator and SmartSet.exe.config.
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            try
            {
                XMLConfig appconfig = new XMLConfig(Base + "SmartSet.exe.config");
                using (MeterRead form = new MeterRead(new Forms.Configure.DeviceClass(appconfig), new BLL.DLMSOperator(), appconfig))
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, typeof(Forms.Configure.ContainForm), "treeView1");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Event Log");
                    Forms.Read.ReadLogFile log = AllControls(form).OfType<Forms.Read.ReadLogFile>().First();
                    ComboBox types = Field<ComboBox>(log, typeof(Forms.Read.ReadLogFile), "cb_type");
                    Assert.Contains("Standard Event Log", types.Items.Cast<object>().Select(i => i.ToString()));
                }
            }
            finally
            {
                Global.metertype = type;
            }
        }

        [Fact]
        public void CamelConcentratorCommandWindow_ListsItsCommands()
        {
            string version = Global.ProjectVersion;
            Global.ProjectVersion = "Camel";
            try
            {
                XMLConfig appconfig = new XMLConfig(Base + "SmartSet.exe.config");
                using (var form = new Forms.Dcu.DcuCommandForm(new Forms.Configure.DeviceClass(appconfig), new BLL.DLMSOperator(), appconfig))
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, typeof(Forms.Configure.ContainForm), "treeView1");
                    Assert.Contains("DCU Reset", tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
            }
            finally
            {
                Global.ProjectVersion = version;
            }
        }
        /// <summary>The Opal main form's protected items, as its menus run them.</summary>
        class Opal : OpalMainFormGPRS
        {
            public void Run(Type type, string handler) { type.GetMethod(handler, Any).Invoke(this, new object[] { null, EventArgs.Empty }); }
            public void PickArea(string name)
            {
                TreeView areas = Field<TreeView>(this, typeof(MainFormGPRS), "tv_Area");
                TreeNode area = areas.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Single(n => n.Text == name);
                typeof(MainFormGPRS).GetMethod("tv_Area_NodeMouseClick", Any).Invoke(this, new object[] { areas, new TreeNodeMouseClickEventArgs(area, MouseButtons.Left, 1, 0, 0) });
            }
            public void Connect()
            {
                System.Drawing.Rectangle row = listView1.Items[0].Bounds;
                listView1_MouseDown(listView1, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0));
                Menu_Conn_Click(null, EventArgs.Empty);
                Assert.Equal(Melsazo.DLMS.ConnectResult.ConnectOk, ((DeviceClass)CurrentItem.Tag).connected);
            }
            public BLL.DLMSOperator Oper { get { return dlmsOper; } }
        }

        /// <summary>
        /// Runs the job in a domain named as the program (the function list builds its pages only there), on an Opal main form
        /// (config.ini as shipped but for the meter type, the Ethernet link and the items the job names) with a meter on the stand-in, connected as a low-security user.
        /// </summary>
        static void OnOpalMeter(CrossAppDomainDelegate job)
        {
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = Base });
            try
            {
                domain.DoCallBack(job);
                Assert.True(domain.GetData("failed") == null, (string)domain.GetData("failed"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void WithOpalMeter(Action<Opal> job, params string[] settings)
        {
            try
            {
                using (var meter = new MeterStandInFixture())
                    WithSaved(() =>
                    {
                        BLL.IniFile ini = new BLL.IniFile(Base + "config.ini");
                        ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                        ini.WriteInteger("CommProfileType", "Value", 3); // Options' Ethernet link
                        for (int i = 0; i < settings.Length; i += 3)
                            ini.WriteString(settings[i], settings[i + 1], settings[i + 2]);
                        new DAL.DBAccess();
                        Global.ConfigIniFilePath = Base + "config.ini";
                        Global.InitMainFormConfig();
                        Global.PopulateProjectType();
                        Global.InitDbInstance();
                        Global.userman.AddUser(new UserRecord { UserName = "lls", UserPass = "pw", UserLevel = (byte)EN_UserLevel.LLsLevel });
                        Assert.True(Global.userman.FindUserFromList("lls", "pw"));
                        Melsazo.DLMS.ClassDLMS.IsCheckedLic = true;
                        using (var form = new Opal())
                        {
                            form.Show();
                            string area = "Area " + meter.Port; // a new area in the database the tests share
                            MainFormsTests.Answer<Forms.EditForm.EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = area; MainFormsTests.Click(f, "OK"); });
                            form.Run(typeof(MainFormGPRS), "toolbtn_newsite_Click");
                            form.PickArea(area);
                            MainFormsTests.Answer<Forms.EditForm.EditMeterForm>(f =>
                            {
                                TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                                boxes[1].Text = "E-1";
                                boxes[5].Text = "1";
                                boxes[6].Text = "127.0.0.1";
                                boxes[7].Text = meter.Port.ToString();
                                MainFormsTests.Click(f, "OK");
                            });
                            form.Run(typeof(MainFormGPRS), "toolbtn_newmeter_Click");
                            MainFormsTests.Answer<Common.Forms.EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = string.Concat(MeterStandInFixture.Password.Select(c => ((int)c).ToString("X2"))); MainFormsTests.Click(f, "OK"); });
                            MainFormsTests.Answer<Common.Forms.DialogForm>(f => f.DialogResult = DialogResult.OK); // the key is kept for the meter
                            form.Connect();
                            job(form);
                        }
                    }, "config.ini");
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
        }

        [Fact]
        public void OpalFunctionList_MaximumDemandAndDemandPages_ReadTheRegisters()
        {
            OnOpalMeter(ReadDemandPages);
        }

        static void ReadDemandPages()
        {
            WithOpalMeter(form =>
            {
                string[] values = null;
                string log = null;
                MainFormsTests.Answer<OpalConfigForm>(f =>
                {
                    TreeView tree = Field<TreeView>(f, typeof(ContainForm), "treeView1");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Registers"); // its pages: Maximum demand, Demand
                    Form max = AllControls(f).OfType<Forms.ClassTemplate.ExtendedRegisterForm>().First();
                    Form demand = AllControls(f).OfType<Forms.ClassTemplate.DemandRegisterForm>().First();
                    foreach (Form page in new[] { max, demand })
                    {
                        TabPage tab = (TabPage)page.Parent;
                        ((TabControl)tab.Parent).SelectedTab = tab;
                        AllControls(page).OfType<Button>().First(b => b.Name == "btn_read").PerformClick();
                    }
                    Func<Form, string, string> text = (page, name) => AllControls(page).First(b => b.Name == name).Text;
                    values = new[] { text(max, "tb_Value") + " " + text(max, "lab_Unit"), text(demand, "tb_CurrentAverageValue") + "|" + text(demand, "tb_LastAverageValue") + " " + text(demand, "lab_Unit1") };
                    log = Field<RichTextBox>(f, typeof(ContainForm), "rtb_OperLog").Text; // the pages' messages
                    f.DialogResult = DialogResult.Cancel;
                });
                form.Run(typeof(MainFormGPRS), "Menu_Config_Click");
                Assert.Equal(new[] { "1700 W", "1200|1300 W" }, values); // the stand-in's unit 27
                Assert.Contains("Read Current demand import (1.0.1.4.0.255) Success.", log);
            });
        }

        [Fact]
        public void MultiBatch_ExportsTheReadValues_AndSetsTheEditedFileItImports_ButRefusesAFileCutShort()
        {
            OnOpalMeter(MultiBatchExportEditImportSet);
        }

        static void MultiBatchExportEditImportSet()
        {
            WithOpalMeter(form =>
            {
                string file = Path.Combine(Path.GetTempPath(), "BatchExport" + Guid.NewGuid().ToString("N") + ".xml");
                var exported = new List<System.Xml.Linq.XDocument>();
                bool setAfterShortFile = true;
                MainFormsTests.Answer<MultiBatchForm>(f =>
                {
                    Action<string> click = button => // answers the file dialog with the file, and Yes to "do you want to do set?"
                    {
                        Form answered = null;
                        Timer dialogs = new Timer { Interval = 100 };
                        dialogs.Tick += (s, e) =>
                        {
                            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Visible && d.Modal && d != f && d != answered);
                            if (dialog == null)
                                return;
                            answered = dialog;
                            AllControls(dialog).OfType<ComboBox>().Where(c => c.Text == "BatchExport").ToList().ForEach(c => c.Text = file); // File name:
                            AllControls(dialog).OfType<Button>().First(b => new[] { "Save", "Open", "Yes" }.Contains(b.Text)).PerformClick();
                        };
                        dialogs.Start();
                        Field<Button>(f, typeof(MultiBatchForm), button).PerformClick();
                        dialogs.Dispose();
                    };
                    Action readAndExport = () =>
                    {
                        Button read = Field<Button>(f, typeof(MultiBatchForm), "btn_Read");
                        read.PerformClick();
                        foreach (bool running in new[] { false, true }) // the batch reads on its own thread, which disables the buttons until it ends
                            for (DateTime end = DateTime.Now.AddSeconds(60); read.Enabled != running && DateTime.Now < end; System.Threading.Thread.Sleep(50))
                                Application.DoEvents();
                        File.Delete(file); // else the dialog asks to overwrite it
                        click("btn_Export");
                        exported.Add(System.Xml.Linq.XDocument.Load(file));
                    };
                    Action<System.Xml.Linq.XDocument, string> import = (doc, period) =>
                    {
                        doc.Descendants("Item").Single(i => ((string)i.Attribute("Name")).StartsWith("Demand integration period")).SetAttributeValue("Value", period);
                        File.WriteAllText(file, Convert.ToBase64String(System.Text.Encoding.UTF32.GetBytes(doc.ToString()))); // as the import reads it
                        click("btn_Import");
                    };
                    readAndExport();
                    import(new System.Xml.Linq.XDocument(exported[0]), "600");
                    readAndExport();
                    System.Xml.Linq.XDocument cut = new System.Xml.Linq.XDocument(exported[1]);
                    cut.Root.Elements().Last().Remove();
                    import(cut, "300");
                    setAfterShortFile = Field<Button>(f, typeof(MultiBatchForm), "btn_Set").Enabled;
                    f.Close();
                });
                form.Run(typeof(OpalMainFormGPRS), "tsmi_MultiBatch_Click");
                File.Delete(file);
                Func<System.Xml.Linq.XDocument, string, string[]> values = (doc, node) => doc.Descendants("Node").Single(n => (string)n.Attribute("Name") == node).Descendants("Item")
                    .Select(i => (string)i.Attribute("Name") + "=" + (string)i.Attribute("Value")).ToArray();
                Assert.Equal(new[] { "Meter serial number  (0.0.96.1.0.255)=53544E4430303030303031", "Demand integration period  (1.0.0.8.0.255)=900" }, values(exported[0], "Meter parameters"));
                Assert.Equal(new[] { "OutputState=Connected", "ControlState=Connect", "ControlMode=2" }, values(exported[0], "Disconnect control")); // the stand-in's disconnect control
                Assert.Equal("Demand integration period  (1.0.0.8.0.255)=600", values(exported[1], "Meter parameters")[1]); // read anew from the stand-in
                Assert.False(setAfterShortFile);
            }, "MultiBatchForm", "IsShowMultiBatchForm", "true", "MultiBatchForm", "AllUserUse", "XMLFunctionLists_DCUMeterBatch",
               "MultiBatchForm", "BtnExportIsVisible", "true", "MultiBatchForm", "BtnImportIsVisible", "true", "MultiBatchForm", "BtnSetIsVisible", "true");
        }
        [Fact]
        public void BatchReadSet_ListsItsParameters()
        {
            OnOpalMeter(ListBatchParameters);
        }

        static void ListBatchParameters()
        {
            WithOpalMeter(form =>
            {
                List<string> listed = new List<string>();
                MainFormsTests.Answer<BatchSetting.DCUMeter_BatchSettingParamExportForm>(f =>
                {
                    Action<TreeNodeCollection> walk = null;
                    walk = c => { foreach (TreeNode n in c) { listed.Add(n.Text); walk(n.Nodes); } };
                    walk(Field<TreeView>(f, typeof(BatchSetting.DCUMeter_BatchSettingParamExportForm), "treeView1").Nodes);
                    f.Close();
                });
                form.Run(typeof(MainFormGPRS), "tsmi_DcuMeter_BatchParamExport_Click");
                Assert.Contains(listed, t => t.Contains("Demand integration period"));
                Assert.Contains(listed, t => t.Contains("Disconnect control"));
            });
        }
        [Fact]
        public void ConfigureTree_ReachesTheDemandIntegrationPeriodAndBatchSetting()
        {
            using (var meter = new MeterStandInFixture())
            {
                BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
                XMLConfig appconfig = new XMLConfig(Base + "SmartSet.exe.config");
                using (ConfigForm form = new ConfigForm(new DeviceClass(appconfig), oper, null, new DataExchange_PC.PC_ConfigManager(), appconfig, new DataExchange_PC.MeterDataManager()))
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Demand Integration Period");
                    Forms.TUNA.TunaDemandIntegrationForm editor = AllControls(form).OfType<Forms.TUNA.TunaDemandIntegrationForm>().First();
                    Field<Button>(editor, typeof(Forms.TUNA.TunaDemandIntegrationForm), "btn_ReadDemandIntegration").PerformClick();
                    Assert.Equal("15", Field<ComboBox>(editor, typeof(Forms.TUNA.TunaDemandIntegrationForm), "cb_demandperiod").Text); // minutes: the stand-in's 900 s
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Batch Setting");
                    Assert.NotEmpty(AllControls(form).OfType<BatchSettingForm>());
                }
                oper.GprsDirectlyDisconnect();
            }
        }
    }
}
