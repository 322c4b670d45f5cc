using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SmartSet.Tests
{
    // The main forms as the program's start picks them from config.ini.
    [Collection("Base folder")]
    public class MainFormsTests : IClassFixture<FirstStartDatabase>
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
    }
}
