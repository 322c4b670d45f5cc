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
            new DAL.DBAccess(); // the start makes the database again where a fixture removed it under the program's singletons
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
                typeof(Forms.Tallenor.TallenorMainForm), typeof(Forms.Opal.OpalMainFormGPRS),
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
                "IsShowMeterTransferTest", "IsShowSMR5P1PortTest", "IsShowNormaSendRecvPduDirectly" })
                ini.WriteString("Other", key, "true");
            foreach (string key in new[] { "IsShowBatchSaveToBinbyTreeNodes", "IsShowBatchReadbyTreeNodes", "IsShowBatchSetbyTreeNodes", "IsShowBatchReadSetbyTreeNodes" })
                ini.WriteString("BatchSetting", key, "true");
            ini.WriteString("MultiBatchForm", "IsShowMultiBatchForm", "true");
            List<string> errors = new List<string>();
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += onError;
            try
            {
                using (Form main = StartMainForm())
                using (Timer closer = new Timer { Interval = 300 })
                {
                    main.Show();
                    Application.DoEvents();
                    // Closes whatever the click opened, modal or not.
                    closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) f.Close(); };
                    closer.Start();
                    ToolStripMenuItem tools = (ToolStripMenuItem)typeof(Forms.Opal.OpalMainFormGPRS)
                        .GetField("tsmi_TestTool", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    Assert.True(tools.DropDownItems.Count >= 20);
                    foreach (ToolStripItem item in tools.DropDownItems.Cast<ToolStripItem>().ToList())
                    {
                        try { item.PerformClick(); Application.DoEvents(); }
                        catch (Exception ex) { errors.Add(item.Text + ": " + ex); }
                    }
                }
            }
            finally
            {
                Application.ThreadException -= onError;
                File.WriteAllText(Ini, saved);
            }
            Assert.Empty(errors);
        }
    }
}
