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
        static Form StartMainForm()
        {
            Global.ConfigIniFilePath = Ini;
            Global.InitMainFormConfig();
            Global.PopulateProjectType();
            Global.InitIsLicense();
            Global.InitDbInstance();
            Assert.True(Global.userman.FindUserFromList("admin", "admin"));
            MethodInfo create = typeof(Global).Assembly.GetType("SmartSet.Program")
                .GetMethod("CreateMainForm", BindingFlags.NonPublic | BindingFlags.Static);
            return (Form)create.Invoke(null, null);
        }

        [Fact]
        public void EachFamilyMainForm_OpensFromTheStart_WhenConfigIniNamesItsFamily()
        {
            Type[] families =
            {
                typeof(MainFormNew), null, typeof(AmberMainFormGPRS), typeof(Forms.Opal.OpalMainFormGPRS),
                typeof(Forms.TUNA.TunaMainForm), null, null, typeof(JadeMainFormGPRS), typeof(Forms.CGI.CGIMainForm),
                typeof(Forms.Tallenor.TallenorMainForm), typeof(Forms.Opal.OpalMainFormGPRS)
            }; // indexed by EN_MeterType, up to Mt_Mars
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
    }
}
