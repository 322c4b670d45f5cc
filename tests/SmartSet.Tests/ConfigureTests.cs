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
        public void CommandTree_DiBCaptureMonthlyBillingData_AddsARow()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB;
            BLL.DLMSOperator oper = Connect();
            try
            {
                XMLConfig appconfig = new XMLConfig(Dir + "SmartSet.exe.config");
                using (MeterAllForm form = new MeterAllForm(new DeviceClass(appconfig), oper, null))
                {
                    typeof(MeterAllForm).GetField("treeconfig", Any).SetValue(form, appconfig);
                    form.Show();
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
