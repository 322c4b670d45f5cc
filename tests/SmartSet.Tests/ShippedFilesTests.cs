using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartSet.Forms;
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
    }
}
