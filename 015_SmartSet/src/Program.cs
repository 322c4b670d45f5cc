using System;
using System.Threading;
using System.Windows.Forms;

// The tests reach the database wrapper's internal listings as the GPRS main forms do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SmartSet.Tests")]

namespace SmartSet
{
    internal static class Program
    {
        /// <summary>
        /// Reads the settings beside the exe, opens the database, shows the login window and, after a
        /// good login, runs the main form of the meter family that the settings name.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // InitMainFormConfig may point the path at configRF.ini; the readers after it use that file.
            Global.ConfigIniFilePath = AppDomain.CurrentDomain.BaseDirectory + "config.ini";
            Global.InitMainFormConfig();
            Global.PopulateProjectType();
            Global.InitIsLicense();
            Global.InitLanguageClass();
            // With [Version] IsHideSmartSetDB the database was hidden as FarsiLibrary.dll on closing: brought back before it opens.
            Global.Rename_HideSmartSetDB(false);
            // After PopulateProjectType: the meter type picks the user class.
            Global.InitDbInstance();

            // InitMainFormConfig reads whether the tool type (iToolType 10..14) is asked at each start.
            if (Global.IsShowChooseNBIoTForm && new ChooseCetus02NBIoTForm().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(CreateMainForm());
        }

        private static Form CreateMainForm()
        {
            if (Global.IsShowChooseMainForm && Global.MainFormType == 1)
            {
                return new MainFormRF();
            }
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_Opal:
                    return new Forms.Opal.OpalMainFormGPRS();
                case EN_MeterType.Mt_Amber:
                case EN_MeterType.Mt_Mars:
                    // Amber's main form keeps Mars's menus (CommandFuncVisible) and makes its meters.
                    return new AmberMainFormGPRS();
                case EN_MeterType.Mt_Jade:
                    return new JadeMainFormGPRS();
                case EN_MeterType.Mt_CGI:
                    return new Forms.CGI.CGIMainForm();
                case EN_MeterType.Mt_Tallenor:
                    return new Forms.Tallenor.TallenorMainForm();
                case EN_MeterType.Mt_TuNa:
                    return new Forms.TUNA.TunaMainForm();
                case EN_MeterType.Mt_Cydelin04Gprs:
                    // Its meters are Tuna's (TunaMeterClass; its batch read takes the Tuna branch).
                    Global.metertype = EN_MeterType.Mt_TuNa;
                    return new Forms.CydelinGprs.Cydelin04GprsMainForm();
                case EN_MeterType.Mt_SYLETIA1004:
                    return new SYLETIA1004MainForm();
                case EN_MeterType.Mt_Cydelin05:
                    return new Forms.Cydelin05.Cydelin05MainForm();
                case EN_MeterType.Mt_Pakistan:
                    // Amber's main form with one handler more: the Amber branches apply.
                    Global.metertype = EN_MeterType.Mt_Amber;
                    return new Forms.Pakistan.PakistanMainForm();
                case EN_MeterType.Mt_CetusTool:
                    return new CetusToolFormMain();
                case EN_MeterType.Mt_CetusToolEx:
                    return new CetusToolFormMainEx();
                default:
                    return new MainFormNew();
            }
        }

        /// <summary>
        /// LoginForm starts this thread once the licence has passed. It reads the licence again each
        /// minute and ends the program as soon as the licence no longer passes.
        /// </summary>
        internal static void CheckLicence()
        {
            Licence.LicenceClass licence = new Licence.LicenceClass();
            Licence.LicState state;
            while ((state = licence.ReadLicenceFile(AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Lic")) == Licence.LicState.LIC_PASSED)
            {
                Thread.Sleep(60000);
            }
            MessageBox.Show(Licence.LicenceClass.GetLicDescription(state), Const.S_SmartSet, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            Environment.Exit(0);
        }
    }
}
