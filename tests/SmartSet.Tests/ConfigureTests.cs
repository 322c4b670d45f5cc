using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using Xunit;

namespace SmartSet.Tests
{
    // ConfigForm's editors and MeterAllForm's commands, as the main form opens them.
    public class ConfigureTests : IClassFixture<MeterStandInFixture>
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";
        readonly MeterStandInFixture meter;

        public ConfigureTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        static T Field<T>(object o, Type type, string name)
        {
            return (T)type.GetField(name, Any).GetValue(o);
        }

        /// <summary>The program's DLMS operator on the stand-in, as a meter on TCP.</summary>
        BLL.DLMSOperator Connect()
        {
            return new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
        }

        /// <summary>ConfigForm over the Config tree of SmartSet.exe.config, shown as Menu_Config_Click shows it.</summary>
        static ConfigForm OpenConfigForm(BLL.DLMSOperator oper)
        {
            XMLConfig appconfig = new XMLConfig(Dir + "SmartSet.exe.config");
            ConfigForm form = new ConfigForm(new DeviceClass(appconfig), oper, null, new DataExchange_PC.PC_ConfigManager(), appconfig, new DataExchange_PC.MeterDataManager());
            form.Show();
            return form;
        }

        /// <summary>MeterAllForm over the Command tree of SmartSet.exe.config (it reads the running exe's .config: here the test host's), shown.</summary>
        static MeterAllForm OpenCommandTree(BLL.DLMSOperator oper)
        {
            XMLConfig appconfig = new XMLConfig(Dir + "SmartSet.exe.config");
            MeterAllForm form = new MeterAllForm(new DeviceClass(appconfig), oper, null);
            typeof(MeterAllForm).GetField("treeconfig", Any).SetValue(form, appconfig);
            form.Show();
            return form;
        }

        [Fact]
        public void ConfigTree_EveryNodeOpensItsEditor()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB; // the shipped config.ini's meter type, whose editors the tree lists
            try
            {
                using (ConfigForm form = OpenConfigForm(new BLL.DLMSOperator()))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    RichTextBox log = Field<RichTextBox>(form, typeof(ContainForm), "rtb_OperLog");
                    List<TreeNode> nodes = new List<TreeNode>();
                    Action<TreeNodeCollection> walk = null;
                    walk = c => { foreach (TreeNode n in c) { nodes.Add(n); walk(n.Nodes); } };
                    walk(tree.Nodes);
                    Assert.Equal(78, nodes.Count); // the Config section's nodes
                    foreach (TreeNode node in nodes)
                    {
                        string before = log.Text;
                        tree.SelectedNode = node;
                        Control front = Field<SplitContainer>(form, typeof(ContainForm), "splitContainer1").Panel2.Controls[0];
                        Assert.True(front is BasicForm && front.Visible, node.Text + " opened no editor");
                        string added = log.Text.Substring(before.Length);
                        Assert.True(added == "" || added.Contains(((BasicForm)front).StatusText), node.Text + ": " + added);
                    }
                }
            }
            finally
            {
                Global.metertype = type;
            }
        }

        [Fact]
        public void ConfigTree_PPPSetup_ShowsTheLcpAndIpcpOptionTabs()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            try
            {
                using (ConfigForm form = OpenConfigForm(new BLL.DLMSOperator()))
                {
                    var editor = OpenEditor<SmartSet.Forms.ClassTemplate.PPPSetupForm>(form, "66", "pPPPSetupForm");
                    TabControl tabs = Field<TabControl>(editor, typeof(SmartSet.Forms.ClassTemplate.PPPSetupForm), "tabControl1");
                    Assert.Equal(3, tabs.TabPages.Count); // PHY reference and authentication, LCP options, IPCP options
                }
            }
            finally
            {
                Global.metertype = type;
            }
        }

        [Fact]
        public void ClockEditor_SetsTheMeterClock_AndItReadsBack()
        {
            BLL.DLMSOperator oper = Connect();
            using (ConfigForm form = OpenConfigForm(oper))
            {
                TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "13"); // Time Setup
                SmartSet.Forms.Commands.DateTimeForm editor = Field<SmartSet.Forms.Commands.DateTimeForm>(form, typeof(ConfigForm), "datetimeform");
                Type farsi = typeof(SmartSet.Forms.Commands.DateTimeForm_FarsiDate);
                Field<CheckBox>(editor, farsi, "ck_pctime").Checked = false;
                Field<FarsiLibrary.Win.Controls.FADatePicker>(editor, farsi, "fdp_date_new").SelectedDateTime = new DateTime(2031, 5, 6);
                Field<DateTimePicker>(editor, farsi, "dtp_time").Value = new DateTime(2031, 5, 6, 7, 8, 9);
                Field<Button>(editor, farsi, "btn_datetime").PerformClick(); // the editor's Set date and time
                TimeClock clock = Field<TimeClock>(editor, farsi, "timeclock");
                clock.meterdatetime = CustomDateTime.Zero;
                Assert.True(clock.FillDateTime(oper), oper.GetClassDLMS.ErrorMessage);
                Assert.Equal("2031-05-06 07:08", clock.meterdatetime.GetDateTime(false).ToString("yyyy-MM-dd HH:mm"));
            }
            oper.GprsDirectlyDisconnect();
        }

        /// <summary>The editor that selecting the Config tree's node of that id (at the top or in a group) shows.</summary>
        static T OpenEditor<T>(ConfigForm form, string id, string field)
        {
            TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => (string)n.Tag == id);
            return Field<T>(form, typeof(ConfigForm), field);
        }

        [Fact]
        public void PrepayAccountEditor_SetsTheAlarmCloseStartTime_AndItReadsBack()
        {
            string version = Global.ProjectVersion;
            Global.ProjectVersion = ""; // the shipped config.ini's, which the start reads
            BLL.DLMSOperator oper = Connect();
            try
            {
                using (ConfigForm form = OpenConfigForm(oper))
                {
                    var editor = OpenEditor<SmartSet.Forms.Configure.Crot.CrotAccountForm>(form, "70", "crotAccountForm");
                    Type t = typeof(SmartSet.Forms.Configure.Crot.CrotAccountForm);
                    TextBox time = Field<TextBox>(editor, t, "tb_StartTime");
                    time.Text = "21:05";
                    Field<Button>(editor, t, "btn_SetStartTime").PerformClick();
                    time.Text = "";
                    Field<Button>(editor, t, "btn_ReadStartTime").PerformClick();
                    Assert.Equal("21 : 05", time.Text);
                }
            }
            finally
            {
                Global.ProjectVersion = version;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void FundsFunctionalTableEditor_AdjustsTheMeterBalance()
        {
            BLL.DLMSOperator oper = Connect();
            using (ConfigForm form = OpenConfigForm(oper))
            {
                var editor = OpenEditor<SmartSet.Forms.ClassTemplate.FundsFunctionalTables254Form>(form, "63", "fundsFunctionalTables254Form");
                Type t = typeof(SmartSet.Forms.ClassTemplate.FundsFunctionalTables254Form);
                editor.btn_ReadMeterBalance.PerformClick();
                uint before = uint.Parse(editor.tb_MeterBalance.Text);
                Field<TextBox>(editor, t, "tb_AttributeIndex").Text = "6"; // meter_balance
                Field<TextBox>(editor, t, "tb_ShiftValue").Text = "500";
                Field<Button>(editor, t, "btn_Adjustment").PerformClick();
                editor.btn_ReadMeterBalance.PerformClick();
                Assert.Equal(before + 500, uint.Parse(editor.tb_MeterBalance.Text));
            }
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void BillingScriptEditor_SetsAnEditedAction_AndTheScriptsReadBack()
        {
            BLL.DLMSOperator oper = Connect();
            using (ConfigForm form = OpenConfigForm(oper))
            {
                var editor = OpenEditor<MensaBillingScriptForm>(form, "303", "mensaBillingScriptForm");
                Type t = typeof(SmartSet.Forms.ClassTemplate.ScriptTableForm);
                ListView scripts = Field<ListView>(editor, t, "lv_Scripts");
                Field<Button>(editor, t, "btn_Read").PerformClick();
                scripts.Items[0].Selected = true; // script 1's capture of the monthly billing profile
                MainFormsTests.Answer<SmartSet.Forms.ClassTemplate.Jade.ActionSpecificationExForm>(f =>
                {
                    Field<TextBox>(f, typeof(SmartSet.Forms.ClassTemplate.Jade.ActionSpecificationExForm), "tb_Parameter").Text = "05";
                    MainFormsTests.Click(f, "OK");
                });
                typeof(Control).GetMethod("OnDoubleClick", Any).Invoke(scripts, new object[] { EventArgs.Empty });
                Field<Button>(editor, typeof(MensaBillingScriptForm), "btn_Set").PerformClick();
                var table = new SmartSet.Forms.Commands.ScriptTableClass(null, "00000A0001FF");
                Assert.True(table.ReadDisconnectorScript(oper), oper.GetClassDLMS.ErrorMessage);
                ActionSpecification action = table.Scripts.Single().ActionSpecifications.Single();
                Assert.Equal("1.0.98.1.1.255 2 05", Common.Common.Hex2OBISCode(action.Obis) + " " + action.Index + " " + action.Parameter);
            }
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void DemandManagementEditor_SetsTheDemandChannels_AndTheyReadBack()
        {
            BLL.DLMSOperator oper = Connect();
            using (ConfigForm form = OpenConfigForm(oper))
            {
                TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "17"); // Demand Management
                DemandManageForm editor = Field<DemandManageForm>(form, typeof(ConfigForm), "demandmanageform");
                Type t = typeof(DemandManageForm);
                ComboBox channel1 = Field<ComboBox>(editor, t, "cb_channel1");
                Field<Button>(editor, t, "btn_ReadChannels").PerformClick();
                Assert.True(channel1.SelectedIndex == 1, editor.StatusText); // the meter's first channel: demand type 1
                channel1.SelectedIndex = 4;
                Field<NumericUpDown>(editor, t, "ud_period1").Value = 30;
                Field<Button>(editor, t, "btn_SetChannels").PerformClick();
                SingleActionSchedule demandreset = new SingleActionSchedule(null, "00000F0000FF");
                Assert.True(demandreset.GetMaxDemandChannels(oper), oper.GetClassDLMS.ErrorMessage);
                Assert.Equal(new DemandParams(4, 30, 1), demandreset.Maxdemand.ChannelList.Single());
            }
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void ArrayOfSimpleData_ShowsASignedElementWithItsSign()
        {
            BLL.DLMSOperator oper = Connect();
            var array = new SmartSet.Forms.ClassTemplate.Class1_ArrayOfSimpleDataClass(null, new SmartSet.Forms.Read.DataItem("Signed", "0.0.96.50.9.255", 1, 2, RegisterType.Integer));
            Assert.True(array.Read(oper));
            Assert.Equal(new[] { "-1", "5" }, array.lstRlt); // integers FF and 05
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void ArrayOfSimpleData_SetsOctetStringsBackAsRead()
        {
            BLL.DLMSOperator oper = Connect();
            var array = new SmartSet.Forms.ClassTemplate.Class1_ArrayOfSimpleDataClass(null, new SmartSet.Forms.Read.DataItem("Names", "0.0.96.50.91.255", 1, 2, RegisterType.OctetString));
            Assert.True(array.Read(oper));
            Assert.True(array.Set(oper));
            Assert.True(array.Read(oper));
            Assert.Equal(new[] { "5331", "5732" }, array.lstRlt);
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void ArrayStructPage_ForAnObjectWithNoStructInfo_Opens()
        {
            Exception error = null;
            System.Threading.ThreadExceptionEventHandler onError = (s, e) => error = e.Exception;
            Application.ThreadException += onError; // where Mono reports an error on load
            try
            {
                using (var page = new ArrayStructForm(null, new ArrayStructClass("0.0.96.50.9.255", "Array")))
                    page.Show();
            }
            finally
            {
                Application.ThreadException -= onError;
            }
            Assert.Null(error);
        }

        [Fact]
        public void ArrayStruct_SetsTheStructuresBackAsRead()
        {
            BLL.DLMSOperator oper = Connect();
            var array = new ArrayStructClass("0.0.96.50.90.255", "Array");
            Func<string> stored = () => Global.Read_GetXmlNodeList_BySendXML(oper, array.oBis, 1, 2)[0].OuterXml;
            string before = stored();
            Assert.True(array.Read(oper));
            Assert.True(array.Set(oper));
            Assert.Equal(before, stored());
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void ArrayStructPage_ShownReadOnly_HidesSet_AndShownForSet_KeepsIt()
        {
            Func<EN_ShowType, bool> setShown = type =>
            {
                using (var page = new ArrayStructForm(null, new ArrayStructClass("0.0.96.50.9.255", "Array", new Dictionary<string, string>())) { showType = type })
                {
                    page.Show();
                    return Field<Button>(page, typeof(SmartSet.Forms.Read.TabPageForm), "btn_Set").Visible;
                }
            };
            Assert.False(setShown(EN_ShowType.ST_Read));
            Assert.True(setShown(EN_ShowType.ST_Set));
        }

        [Fact]
        public void ArrayStructPage_SetsTheEditedNumbers_AndTheyReadBack()
        {
            BLL.DLMSOperator oper = Connect();
            var fields = new Dictionary<string, string> { { "Period", "LongUnsigned" }, { "Offset", "Integer" }, { "Level", "Unsigned" } };
            using (var page = new ArrayStructForm(oper, new ArrayStructClass("0.0.96.50.90.255", "Array", fields)) { showType = EN_ShowType.ST_All })
            {
                page.Show();
                Type t = typeof(SmartSet.Forms.Read.TabPageForm);
                DataGridView grid = Field<DataGridView>(page, typeof(ArrayStructForm), "dataGridView1");
                Field<Button>(page, t, "btn_read").PerformClick();
                Func<object[]> row = () => grid.Rows[0].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value).ToArray();
                Assert.Equal(new object[] { "900", "-1", "200" }, row());
                grid.Rows[0].Cells[1].Value = "600";
                Field<Button>(page, t, "btn_Set").PerformClick();
                Field<Button>(page, t, "btn_read").PerformClick();
                Assert.Equal(new object[] { "600", "-1", "200" }, row());
            }
            oper.GprsDirectlyDisconnect();
        }

        [Theory]
        [InlineData(typeof(SmartSet.Forms.ClassTemplate.DemandRegisterZirconForm))]
        [InlineData(typeof(SmartSet.Forms.ClassTemplate.DemandRegisterDeerForm))]
        [InlineData(typeof(SmartSet.Forms.ClassTemplate.DemandRegisterSimpleForm))]
        public void DemandRegisterPages_APanelsReadThatFails_IsReportedOnTheForm(Type formType)
        {
            var list = new SmartSet.Forms.ClassTemplate.DemandRegisterListClass();
            list.demandRegisterList.Add(new SmartSet.Forms.ClassTemplate.DemandRegisterClass { Name = "Demand A+", oBis = "0100010400FF", Xml = "<Object />" });
            var errors = new List<string>();
            using (var form = (SmartSet.Common.Forms.BasicForm)Activator.CreateInstance(formType, list, new BLL.DLMSOperator())) // no meter connected
            {
                form.onDelegateRecState = (text, state) => { if (state == en_state.en_error) errors.Add(text); }; // as ContainForm hands it the status bar
                form.Show();
                ((Button)form.Controls.Find("btn_ReadI", true).First()).PerformClick(); // the panel's own Read
            }
            Assert.NotEmpty(errors);
        }

        [Fact]
        public void IPv6SetupEditor_ReadsTheTrafficClass()
        {
            BLL.DLMSOperator oper = Connect();
            using (var editor = new IPv6SetupForm(new IPv6SetupClass(null, SmartSet.Common.Common.OBISCode2Hex("0.0.25.7.0.255")), oper))
            {
                editor.Show();
                Field<Button>(editor, typeof(IPv6SetupForm), "btn_ReadTrafficClass").PerformClick();
                Assert.Equal("46", Field<TextBox>(editor, typeof(IPv6SetupForm), "tb_TrafficClass").Text); // the stand-in's traffic class 2E, not its address config mode
            }
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void IPv6SetupEditor_OpenedFirstByTheBatchForm_TakesNoData()
        {
            using (var editor = new IPv6SetupForm(new IPv6SetupClass(null, SmartSet.Common.Common.OBISCode2Hex("0.0.25.7.0.255")), null))
                editor.SetMultiBatchData(null); // as MultiBatchForm's ExecuteMethod hands a page that it opens for the first time
        }

        [Fact]
        public void MultiRead_CertificateStatus_ShowsTheLedRate()
        {
            BLL.DLMSOperator oper = Connect();
            using (var form = new SmartSet.Forms.ClassTemplate.MultiReadForm())
            {
                Type t = typeof(SmartSet.Forms.ClassTemplate.MultiReadForm);
                t.GetField("dlmsOper", Any).SetValue(form, oper);
                Assert.True((bool)t.GetMethod("ReadCetusStatus", Any).Invoke(form, new object[] { new SmartSet.Forms.ClassTemplate.DataClass(null, "00005E2B01FF") }));
                ListViewItem rate = Field<ListView>(form, t, "lvReadMeter").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "LED_rate");
                Assert.Equal("4000", rate.SubItems[2].Text);
            }
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void MultiReadExportPdu_StopPressedDuringTheRead_IsTakenBeforeTheNextItem()
        {
            using (var form = new SmartSet.Forms.ClassTemplate.MultiRead_ExportPDUForm())
            {
                Type t = typeof(SmartSet.Forms.ClassTemplate.MultiRead_ExportPDUForm);
                var clock = new SmartSet.Forms.ClassTemplate.Struct_ReadItemInfo { sName = "Clock", sType = "timeclock" };
                var items = new SmartSet.Forms.ClassTemplate.MultiReadClass();
                items.lstReadItem.Add(clock);
                t.GetField("multiReadClass", Any).SetValue(form, items);
                Field<ListView>(form, t, "lvMultiInfo").Items.Add(new ListViewItem { Tag = clock, Checked = true });
                form.Show();
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    MainFormsTests.Answer<DialogForm>(f => MainFormsTests.Click(f, "Yes"));
                    t.GetMethod("btnStop_Click", Any).Invoke(form, new object[] { form.btnStop, EventArgs.Empty });
                }));
                t.GetMethod("MultiRead", Any).Invoke(form, null); // as the read thread has it run on the form's thread
                Assert.Empty(Field<ListView>(form, t, "lvReadMeter").Items); // the clock is not read
            }
        }

        [Fact]
        public void SetupConfigurationEditor_SetsTheModemsApn_AndItReadsBack()
        {
            BLL.DLMSOperator oper = Connect();
            using (ConfigForm form = OpenConfigForm(oper))
            {
                TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "23"); // Setup Configuration
                SetupConfigForm editor = Field<SetupConfigForm>(form, typeof(ConfigForm), "setupConfigForm");
                Type t = typeof(SmartSet.Forms.ClassTemplate.GPRSModemSetupForm);
                Control modem = editor.Controls[0].Controls[0].Controls[0]; // the GPRS modem setup page's form
                TextBox apn = Field<TextBox>(modem, t, "tb_APN");
                Field<Button>(modem, t, "btn_read").PerformClick(); // APN, PIN code, quality of service
                Assert.Equal(new[] { "internet", "1234", "31" }, new[] { apn.Text, Field<TextBox>(modem, t, "tb_PinCode").Text, Field<TextBox>(modem, t, "tb_DefMean").Text });
                apn.Text = "apn.example";
                Field<Button>(modem, t, "btn_SetAPN").PerformClick();
                apn.Text = "";
                Field<Button>(modem, t, "btn_ReadAPN").PerformClick(); // from the meter
                Assert.Equal("apn.example", apn.Text);
                // Read all leaves out what the rights do not let it read
                Field<GPRSModernSetupClass>(modem, t, "gPRSModernSetupClass").lstRight = new List<RightInfo>
                {
                    new RightInfo { Type = en_AttrMethod.en_Attribute, Id = 2, Right = EN_ShowType.ST_All }, // APN
                    new RightInfo { Type = en_AttrMethod.en_Attribute, Id = 4, Right = EN_ShowType.ST_Set }, // quality of service: set only
                };
                t.GetMethod("DoComponentRights", Any).Invoke(modem, null);
                Field<TextBox>(modem, t, "tb_DefMean").Text = "";
                Field<Button>(modem, t, "btn_read").PerformClick();
                Assert.NotEqual("", Field<TextBox>(modem, t, "tb_APN").Text); // read
                Assert.Equal("", Field<TextBox>(modem, t, "tb_DefMean").Text); // not read
            }
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void CepehusModemSetupEditor_SavesThePinToTheBinFile_AndLeavesTheMetersPin()
        {
            BLL.DLMSOperator oper = Connect();
            string bin = BinFileClass.Cetus02_P2P_BinFilePath;
            BinFileClass.Cetus02_P2P_BinFilePath = Dir + "CepehusPin" + Guid.NewGuid().ToString("N") + ".bin";
            try
            {
                GPRSModernSetupClass modem = new GPRSModernSetupClass(null, "0000190400FF");
                using (var editor = new SmartSet.Forms.ClassTemplate.CepehusGPRSModemSetupForm(modem, oper))
                {
                    Type t = typeof(SmartSet.Forms.ClassTemplate.CepehusGPRSModemSetupForm);
                    editor.Show();
                    Field<TextBox>(editor, t, "tb_PinCode").Text = "5678";
                    t.GetMethod("tsSetOption_SaveToBinFile_3_PIN_code_Click", Any).Invoke(editor, new object[] { null, EventArgs.Empty }); // the PIN's Save to Bin File
                    Assert.True(System.IO.File.Exists(BinFileClass.Cetus02_P2P_BinFilePath), editor.StatusText);
                    Assert.EndsWith("090435363738", BitConverter.ToString(System.IO.File.ReadAllBytes(BinFileClass.Cetus02_P2P_BinFilePath)).Replace("-", "")); // the set request's PIN "5678"
                    Assert.True(modem.ReadPinCode(oper), oper.GetClassDLMS.ErrorMessage);
                    Assert.Equal(1234, modem.PINCode); // the meter's PIN stays
                }
            }
            finally
            {
                System.IO.File.Delete(BinFileClass.Cetus02_P2P_BinFilePath);
                BinFileClass.Cetus02_P2P_BinFilePath = bin;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void ExtendedDataEditor_OnADoryHKMeter_SetsThePassiveScalerWithoutARead()
        {
            EN_MeterType type = Global.metertype;
            EN_MeterSubType sub = Global.meterSubType;
            Global.metertype = EN_MeterType.Mt_Opal;
            Global.meterSubType = EN_MeterSubType.ms_DoryHK; // the unit combo is hidden, "(KWh)" shown
            BLL.DLMSOperator oper = Connect();
            int dialogs = 0;
            var timer = new Timer { Interval = 50 }; // answers a dialog, as a user can only do
            timer.Tick += (s, e) => { Form d = Application.OpenForms.OfType<DialogForm>().FirstOrDefault(f => f.Visible); if (d != null) { dialogs++; d.DialogResult = DialogResult.OK; } };
            try
            {
                var data = new SmartSet.Forms.ClassTemplate.ExtendedDataClass(null, "00005E2C83FF");
                using (var editor = new SmartSet.Forms.ClassTemplate.ExtendedDataForm(data, oper))
                {
                    Type t = typeof(SmartSet.Forms.ClassTemplate.ExtendedDataForm);
                    editor.Show();
                    timer.Start();
                    Field<TextBox>(editor, t, "tb_ScalerPassive").Text = "-3";
                    Field<Button>(editor, t, "btn_SetScalerUnitPassive").PerformClick();
                    Assert.Equal(0, dialogs);
                    Assert.True(data.ReadScalerUnitPassive(oper), oper.GetClassDLMS.ErrorMessage);
                    Assert.Equal(-3, data.ScalerUnitPassive.Scaler);
                }
            }
            finally
            {
                timer.Dispose();
                Global.metertype = type;
                Global.meterSubType = sub;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void LoadControlEditor_AfterADirectPduRead_ReadsTheSwitchesAndTheAlgorithmConfiguration()
        {
            BLL.DLMSOperator oper = Connect();
            using (ConfigForm form = OpenConfigForm(oper))
            {
                TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "324"); // Direct PDU first: its default read is the clock's
                Field<Button>(Field<DirectPduForm>(form, typeof(ConfigForm), "directPduForm"), typeof(SmartSet.Forms.Read.TabPageForm), "btn_read").PerformClick();
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "29"); // Load Control
                LoadControlForm editor = Field<LoadControlForm>(form, typeof(ConfigForm), "loadControlForm");
                Type t = typeof(LoadControlForm);
                Field<RadioButton>(editor, t, "rbEnable").Checked = true;
                Field<RadioButton>(editor, t, "rb_ButtonConnectEnable").Checked = true;
                Field<Button>(editor, t, "btnSetLoadTwo").PerformClick();
                Field<RadioButton>(editor, t, "rbDisable").Checked = true;
                Field<RadioButton>(editor, t, "rb_ButtonConnectDisable").Checked = true;
                Field<Button>(editor, t, "btnReadLoadTwo").PerformClick(); // both registers' unsigned values, as the meter holds them
                Assert.True(Field<RadioButton>(editor, t, "rbEnable").Checked && Field<RadioButton>(editor, t, "rb_ButtonConnectEnable").Checked, editor.StatusText);
                Field<Button>(editor, t, "btnReadLoadcontrol").PerformClick(); // the algorithm configuration (a data object's octet string)
                Assert.True(Field<NumericUpDown>(editor, t, "numDemandAlgT1").Value == 15, editor.StatusText);
            }
            oper.GprsDirectlyDisconnect();
        }

        /// <summary>Runs a job on the editor of a Config tree node of a DiB meter on the stand-in (ConfigForm's field of that name).</summary>
        void OnConfigEditor(string node, string field, Action<Form> job)
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            BLL.DLMSOperator oper = Connect();
            try
            {
                using (ConfigForm form = OpenConfigForm(oper))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == node);
                    job(Field<Form>(form, typeof(ConfigForm), field));
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void PlcSetupEditor_SetsTheReceivingGainAndTheFrequencies_AndTheyReadBack()
        {
            OnConfigEditor("PLC Setup", "pLCRelatedForm", editor =>
            {
                Func<string, Control> find = name => editor.Controls.Find(name, true)[0];
                find("tb_MaxRecvGain").Text = "9";
                ((Button)find("btn_SetMaxRecvGain")).PerformClick();
                find("tb_MarkFreq").Text = "72000";
                find("tb_SpaceFreq").Text = "76000";
                ((Button)find("btn_SetFreq")).PerformClick();
                foreach (string box in new[] { "tb_MaxRecvGain", "tb_MarkFreq", "tb_SpaceFreq" })
                    find(box).Text = "";
                ((Button)find("btn_ReadMaxRecvGain")).PerformClick();
                ((Button)find("btn_ReadFreq")).PerformClick();
                Assert.Equal(new[] { "9", "72000", "76000" }, new[] { "tb_MaxRecvGain", "tb_MarkFreq", "tb_SpaceFreq" }.Select(n => find(n).Text));
            });
        }

        [Fact]
        public void ExchangeKeyEditor_SetsTheKey_AndItReadsBack()
        {
            OnConfigEditor("Exchange Key", "exchangeKeyForm", editor =>
            {
                Control key = editor.Controls.Find("tb_ExchangeKey", true)[0];
                key.Text = "0F0E0D0C0B0A09080706050403020100";
                ((Button)editor.Controls.Find("btn_Set", true)[0]).PerformClick();
                key.Text = "";
                ((Button)editor.Controls.Find("btn_read", true)[0]).PerformClick();
                Assert.Equal("0F0E0D0C0B0A09080706050403020100", key.Text);
            });
        }

        /// <summary>The tariff editor of the DiB meter (Tariff Schedule), with its Read and Set buttons.</summary>
        static void OnTariffEditor(BLL.DLMSOperator oper, string node, Action<TariffForm, ActiveCalendar> job)
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            Global.connectkey = Global.GetEncryptKey(); // as the main form keeps it: the tariff read first checks the link with it
            try
            {
                using (ConfigForm form = OpenConfigForm(oper))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == node);
                    TariffForm editor = (TariffForm)Field<SplitContainer>(form, typeof(ContainForm), "splitContainer1").Panel2.Controls[0];
                    job(editor, Field<ActiveCalendar>(editor, typeof(TariffForm), "activecalendar"));
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void TariffEditor_SetAfterItsRead_WritesThePassiveDayProfiles()
        {
            OnTariffEditor(Connect(), "Tariff Schedule", (editor, calendar) =>
            {
                Button read = Field<Button>(editor, typeof(TariffForm), "btn_read");
                read.PerformClick();
                DayProfileAction action = calendar.PassiveTariff.DayList[0].Schedule[1];
                action.scriptSelector = 3; // day 0 from 08:00 in T3
                calendar.PassiveTariff.DayList[0].Schedule[1] = action;
                Field<Button>(editor, typeof(TariffForm), "btn_Set").PerformClick(); // written a day profile at a time
                calendar.PassiveTariff.DayList.Clear();
                read.PerformClick();
                Assert.Equal(new[] { "0: 1 3", "1: 1" }, calendar.PassiveTariff.DayList.Select(d => d.Id + ": " + string.Join(" ", d.Schedule.Select(a => a.scriptSelector))));
                action.scriptSelector = 2;
                calendar.PassiveTariff.DayList[0].Schedule[1] = action;
                string bin = BinFileClass.Cetus02_P2P_BinFilePath;
                BinFileClass.Cetus02_P2P_BinFilePath = Dir + "no such folder/Cetus02_P2P.bin"; // the bin file's folder is gone
                try { Assert.ThrowsAny<Exception>(() => typeof(TariffForm).GetMethod("tsSetOption_SaveToBinFile_9_DayProfileTblePassive_Click", Any).Invoke(editor, new object[] { null, EventArgs.Empty })); }
                finally { BinFileClass.Cetus02_P2P_BinFilePath = bin; }
                Field<Button>(editor, typeof(TariffForm), "btn_Set").PerformClick(); // sent to the meter again
                calendar.PassiveTariff.DayList.Clear();
                read.PerformClick();
                Assert.Equal(new[] { "0: 1 2", "1: 1" }, calendar.PassiveTariff.DayList.Select(d => d.Id + ": " + string.Join(" ", d.Schedule.Select(a => a.scriptSelector))));
            });
        }

        [Fact]
        public void HolidayEditor_SetAfterItsRead_WritesTheHolidays()
        {
            OnTariffEditor(Connect(), "Holiday List", (editor, calendar) =>
            {
                Button read = Field<Button>(editor, typeof(TariffForm), "btn_readholiday");
                read.PerformClick();
                List<SpecialDay> holidays = calendar.GetHolidaySepcDay();
                SpecialDay christmas = holidays[1];
                christmas.DayId = 0;
                holidays[1] = christmas;
                Field<Button>(editor, typeof(TariffForm), "btn_setholiday").PerformClick();
                holidays.Clear();
                read.PerformClick();
                Assert.Equal(new[] { "0 2026-01-01 1", "1 2026-12-25 0" }, calendar.GetHolidaySepcDay().Select(h => h.Index + " " + h.Year + "-" + h.Month + "-" + h.DayOfMonth + " " + h.DayId));
            });
        }

        [Fact]
        public void DeerSettingsFile_SavesATariffPutInBeforeTheSettingsWereAskedForAgain()
        {
            bool deer = Global.IsDeerVersion;
            Global.IsDeerVersion = true; // the Deer project's SmartXMLConfig.xml, which the tariff editor's Save to XML writes
            string path = XML.SmartSetXMLDeer.GetDefXMLPath();
            try
            {
                XML.SmartSetXMLDeer.GetInstant().dConfig._PassiveTariff = new XML.PassiveTariffClass { oBis = "00000D0000FF" };
                XML.SmartSetXMLDeer.GetInstant(); // another page asks for the settings before the save
                XML.SmartSetXMLDeer.Save();
                Assert.Equal("00000D0000FF", XML.SmartSetXMLDeer.LoadXml(new MeterClass()).dConfig._PassiveTariff?.oBis);
            }
            finally
            {
                Global.IsDeerVersion = deer;
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void CommandTree_DiBCaptureMonthlyBillingData_AddsARow()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            BLL.DLMSOperator oper = Connect();
            try
            {
                using (MeterAllForm form = OpenCommandTree(oper))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    TreeNode capture = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Capture Monthly Billing Data");
                    int rows = Convert.ToInt32(Global.GetOBISValue(oper, "1.0.98.1.1.255", "7", 7)); // entries in use
                    var said = new List<string>();
                    Action answer = null; // each dialog: the confirmation (Yes), then the result
                    answer = () => MainFormsTests.Answer<DialogForm>(d =>
                    {
                        said.Add(d.Controls.OfType<Label>().First().Text);
                        d.FormClosed += (s, e) => { if (said.Count < 2) answer(); };
                        d.DialogResult = DialogResult.Yes;
                    });
                    answer();
                    typeof(MeterAllForm).GetMethod("treeView1_NodeMouseClick", Any).Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(capture, MouseButtons.Left, 1, 0, 0) });
                    Assert.Equal("Capture Monthly Billing Data " + Const.S_Succ, said.Last());
                    Assert.Equal(rows + 1, Convert.ToInt32(Global.GetOBISValue(oper, "1.0.98.1.1.255", "7", 7)));
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void CommandTree_TuNaResetLoadProfile_LeavesTheBillingDataCapturedBefore()
        {
            EN_MeterType type = Global.metertype;
            BLL.DLMSOperator oper = Connect();
            Global.metertype = EN_MeterType.Mt_TuNa; // a type Reset Load Profile has no profile for
            var timer = new Timer { Interval = 50 }; // answers every dialog: the confirmations (Yes) and the results
            timer.Tick += (s, e) => { Form d = Application.OpenForms.OfType<DialogForm>().FirstOrDefault(f => f.Visible); if (d != null) d.DialogResult = DialogResult.Yes; };
            try
            {
                using (MeterAllForm form = OpenCommandTree(oper))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    timer.Start();
                    foreach (string command in new[] { "Capture Monthly Billing Data", "Reset Load Profile" })
                        typeof(MeterAllForm).GetMethod("treeView1_NodeMouseClick", Any).Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(tree.Nodes.Cast<TreeNode>().First(n => n.Text == command), MouseButtons.Left, 1, 0, 0) });
                    Assert.NotEqual(0, Convert.ToInt32(Global.GetOBISValue(oper, "1.0.98.1.1.255", "7", 7))); // entries in use
                }
            }
            finally
            {
                timer.Dispose();
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void CommandTree_DiBRelayControl_DisconnectsAndReconnectsTheMeter()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB; // the default main form's meters
            BLL.DLMSOperator oper = Connect();
            try
            {
                using (MeterAllForm form = OpenCommandTree(oper))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    Assert.Equal(30, tree.Nodes.Count); // the Command section's nodes
                    TreeNode relay = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "22");
                    typeof(MeterAllForm).GetMethod("treeView1_NodeMouseClick", Any).Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(relay, MouseButtons.Left, 1, 0, 0) });
                    OutputForm editor = Field<OutputForm>(form, typeof(MeterAllForm), "outputform");
                    Type t = typeof(SmartSet.Forms.Commands.AmberSwitchControlForm);
                    foreach (bool connect in new[] { false, true })
                    {
                        Field<RadioButton>(editor, t, connect ? "rb_connMethod" : "rb_discMethod").Checked = true;
                        Field<Button>(editor, t, "btn_exec").PerformClick();
                        Field<Button>(editor, t, "btn_readoutput").PerformClick(); // the form's own read of the output state
                        Assert.True(Field<RadioButton>(editor, t, "rb_outputclose").Checked == connect, editor.StatusText);
                    }
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void CommandTree_DiBRelayControl_StillDisconnectsTheMeterAfterASaveToBinFileFailed()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            BLL.DLMSOperator oper = Connect();
            string bin = BinFileClass.Cetus02_P2P_BinFilePath;
            try
            {
                using (MeterAllForm form = OpenCommandTree(oper))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    TreeNode relay = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "22");
                    typeof(MeterAllForm).GetMethod("treeView1_NodeMouseClick", Any).Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(relay, MouseButtons.Left, 1, 0, 0) });
                    OutputForm editor = Field<OutputForm>(form, typeof(MeterAllForm), "outputform");
                    Type t = typeof(SmartSet.Forms.Commands.AmberSwitchControlForm);
                    Field<RadioButton>(editor, t, "rb_connMethod").Checked = true;
                    Field<Button>(editor, t, "btn_exec").PerformClick();
                    Field<Button>(editor, t, "btn_readoutput").PerformClick();
                    Assert.True(Field<RadioButton>(editor, t, "rb_outputclose").Checked, editor.StatusText);
                    Field<RadioButton>(editor, t, "rb_discMethod").Checked = true;
                    BinFileClass.Cetus02_P2P_BinFilePath = Dir + "no such folder/Cetus02_P2P.bin"; // the bin file's folder is gone
                    Assert.ThrowsAny<Exception>(() => t.GetMethod("ExecMethod", Any).Invoke(editor, new object[] { true })); // Save to Bin File
                    BinFileClass.Cetus02_P2P_BinFilePath = bin;
                    Field<Button>(editor, t, "btn_exec").PerformClick(); // sent to the meter again
                    Field<Button>(editor, t, "btn_readoutput").PerformClick();
                    Assert.False(Field<RadioButton>(editor, t, "rb_outputclose").Checked, editor.StatusText);
                    Field<RadioButton>(editor, t, "rb_connMethod").Checked = true;
                    Field<Button>(editor, t, "btn_exec").PerformClick();
                }
            }
            finally
            {
                BinFileClass.Cetus02_P2P_BinFilePath = bin;
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }

        /// <summary>Runs job on the editor that the Config tree's node (by its function id) opens for a DiB (or the given type's) meter on the stand-in.</summary>
        T OnEditor<T>(string tag, Func<Control, T> job, EN_MeterType meterType = EN_MeterType.Mt_DiB)
        {
            EN_MeterType type = Global.metertype;
            string version = Global.ProjectVersion;
            Global.metertype = meterType; // DiB: the default main form's meters
            Global.ProjectVersion = ""; // as the shipped config.ini gives it
            BLL.DLMSOperator oper = Connect();
            try
            {
                using (ConfigForm form = OpenConfigForm(oper))
                {
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == tag);
                    return job(Field<SplitContainer>(form, typeof(ContainForm), "splitContainer1").Panel2.Controls[0]);
                }
            }
            finally
            {
                Global.metertype = type;
                Global.ProjectVersion = version;
                oper.GprsDirectlyDisconnect();
            }
        }

        /// <summary>Row i of a LayOutForm editor: sets text through the row's Set, empties the box and reads the row back.</summary>
        static string SetAndReadBack(Control editor, int i, string text)
        {
            CommonSetPanel row = Field<List<CommonSetPanel>>(editor, typeof(LayOutForm), "panelList")[i];
            RichTextBox box = Field<RichTextBox>(row, typeof(CommonSetPanel), "rtb_Value");
            box.Text = text;
            row.SetOBISValue();
            box.Text = "";
            row.ReadOBISValue(false);
            return box.Text;
        }

        [Fact]
        public void IndiaBillingManagement_SetsTheBillingDay_AndItReadsBack()
        {
            Assert.Equal("17 07:30", OnEditor("8", e =>
            {
                ComboBox day = Field<ComboBox>(e, typeof(SimpleDemandResetForm), "cb_Day");
                Usercontrol.CustomDatePicker time = Field<Usercontrol.CustomDatePicker>(e, typeof(SimpleDemandResetForm), "cdp");
                Button read = Field<Button>(e, typeof(LayOutForm), "btn_read");
                read.PerformClick();
                Assert.NotEqual(-1, day.SelectedIndex); // the stand-in's schedule
                day.SelectedItem = "17";
                Usercontrol.CustDateTime t = time.date; t.hour = "07"; t.minute = "30"; time.date = t;
                Field<Button>(e, typeof(LayOutForm), "btn_Set").PerformClick();
                day.SelectedIndex = -1;
                read.PerformClick();
                return day.Text + " " + time.date.hour + ":" + time.date.minute;
            }, EN_MeterType.Mt_India));
        }

        [Fact]
        public void IndiaTariffSchedule_SetWritesTheCalendarName_AndLeavesTheActiveProfilesToRead()
        {
            Assert.Equal("494E44", OnEditor("1", e =>
            {
                List<CommonSetPanel> rows = Field<List<CommonSetPanel>>(e, typeof(LayOutForm), "panelList");
                Field<Button>(e, typeof(LayOutForm), "btn_read").PerformClick();
                RichTextBox name = Field<RichTextBox>(rows[0], typeof(CommonSetPanel), "rtb_Value");
                Assert.All(rows, r => Assert.NotEqual("", Field<RichTextBox>(r, typeof(CommonSetPanel), "rtb_Value").Text));
                name.Text = "494E44";
                Field<Button>(e, typeof(LayOutForm), "btn_Set").PerformClick(); // "Set to meter": every row, the read-only ones skipped
                Assert.All(rows, r => Assert.Equal("OK", Field<Label>(r, typeof(CommonSetPanel), "lab_Status").Text));
                name.Text = "";
                rows[0].ReadOBISValue(false);
                return name.Text;
            }, EN_MeterType.Mt_India));
        }

        [Fact]
        public void RegisterMonitorEditor_SetsTheMonitoredValue_AndItReadsBack()
        {
            Assert.Equal("3,1.0.52.7.0.255,2", OnEditor("51", e => SetAndReadBack(Field<LayOutForm>(e, typeof(RegisterMonitorForm), "items"), 1, "3,1.0.52.7.0.255,2")));
        }

        [Fact]
        public void PHYRandomisationEditor_SetsTheRandomisation_AndItReadsBack()
        {
            Assert.Equal("40,20,6", OnEditor("75", e => SetAndReadBack(e, 0, "40,20,6")));
        }

        [Fact]
        public void EmergencyLimitEditor_SetsTheLimit_AndItReadsBack()
        {
            Assert.Equal("250", OnEditor("316", e => SetAndReadBack(e, 0, "250")));
        }

        [Fact]
        public void DeviceIdEditor_SetsDeviceId1_AndItReadsBack()
        {
            Assert.Equal("53544E4430303030303939", OnEditor("58", e => SetAndReadBack(e, 0, "53544E4430303030303939")));
        }

        [Fact]
        public void AlarmRegisterEditor_SetsTheAlarmFilter_AndItReadsBack()
        {
            string ticked = OnEditor("55", e =>
            {
                TabControl tabs = Field<TabControl>(e, typeof(AlarmRegisterForm), "tabControl1");
                tabs.SelectedTab = Field<TabPage>(e, typeof(AlarmRegisterForm), "tab_AlarmFilter");
                DataGridView bits = Field<DataGridView>(e, typeof(AlarmRegisterForm), "gv_AlarmFilter");
                Button read = Field<Button>(e, typeof(AlarmRegisterForm), "btn_read");
                read.PerformClick(); // the stand-in's bits 0..15
                bits.Rows[1].Cells[0].Value = 0;
                bits.Rows[20].Cells[0].Value = 1;
                Field<Button>(e, typeof(AlarmRegisterForm), "btn_Set").PerformClick();
                bits.Rows.Clear();
                read.PerformClick();
                return string.Join(",", bits.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToInt16(r.Cells[0].Value) == 1).Select(r => r.Cells[1].Value));
            });
            Assert.Equal(string.Join(",", new[] { 0, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 20 }.Select(i => "Bit " + i)), ticked);
        }

        [Fact]
        public void DisplayControlEditor_SetsTheScrollDisplayTime_AndItReadsBack()
        {
            Type t = typeof(SmartSet.Forms.Configure.TALDAVIO.TALDAVIODisplayListForm);
            Assert.Equal("25", OnEditor("68", e =>
            {
                Field<TabControl>(e, typeof(SmartSet.Forms.Read.TabPageForm), "tabControl1").SelectedTab = Field<TabPage>(e, t, "tab_Other");
                NumericUpDown time = Field<NumericUpDown>(e, t, "ud_ScrollDisplayTime");
                time.Value = 25;
                Field<Button>(e, t, "btn_SetScrollDisplayTime").PerformClick();
                time.Value = 1;
                Field<Button>(e, t, "btn_ReadScrollDisplayTime").PerformClick();
                return time.Text;
            }));
        }
    }
}
