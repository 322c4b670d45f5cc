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
            }
            oper.GprsDirectlyDisconnect();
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

        [Fact]
        public void CommandTree_DiBRelayControl_DisconnectsAndReconnectsTheMeter()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB; // the default main form's meters
            BLL.DLMSOperator oper = Connect();
            try
            {
                XMLConfig appconfig = new XMLConfig(Dir + "SmartSet.exe.config");
                using (MeterAllForm form = new MeterAllForm(new DeviceClass(appconfig), oper, null))
                {
                    typeof(MeterAllForm).GetField("treeconfig", Any).SetValue(form, appconfig); // it reads the running exe's .config: here the test host's
                    form.Show();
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
    }
}
