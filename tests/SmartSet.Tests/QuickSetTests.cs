using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using Xunit;

namespace SmartSet.Tests
{
    // The Opal GPRS main form's quick set tools, each on its own connection to the stand-in on the optical port.
    [Collection("Base folder")]
    public class QuickSetTests : IClassFixture<FirstStartDatabase>
    {
        [Fact]
        public void QuickSetDeviceAddress_AndGprsQuickSet_SetTheirValuesAndReadThemBack()
        {
            Process hdlc;
            string line = MeterStandInFixture.Start("--hdlc", out hdlc);
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = File.ReadAllText(dir + "config.ini");
            // The domain is not unloaded: unloading finalizes the native HDLC library's link there, which crashes the test host.
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                Environment.SetEnvironmentVariable("SMARTSET_COM6", line.Substring(line.IndexOf("/dev/")));
                File.WriteAllText(dir + "MeterNoAddress.txt", "3030303030303039,2A\r\n53544E4430303030303031,1F\r\n"); // RS485 addresses by meter number, as read (hex)
                domain.DoCallBack(QuickSet);
                Assert.Null(domain.GetData("failed"));
                Assert.Equal(new[] { "0010", "127.0.0.2:4061", "001F" }, (string[])domain.GetData("results"));
            }
            finally
            {
                File.Delete(dir + "MeterNoAddress.txt");
                File.WriteAllText(dir + "config.ini", config);
                hdlc.Kill();
                hdlc.WaitForExit();
            }
        }

        static void QuickSet()
        {
            try
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                var ini = new BLL.IniFile(dir + "config.ini");
                ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                ini.WriteInteger("CommProfileType", "Value", 0); // Options' serial port with the IEC opening
                ini.WriteInteger("ComPortParams", "ComPortNumber", 6);
                new DAL.DBAccess();
                Global.ConfigIniFilePath = dir + "config.ini";
                Global.InitMainFormConfig();
                Global.PopulateProjectType();
                Global.InitDbInstance();
                Global.userman.AddUser(new UserRecord { UserName = "quick", UserPass = "pw", UserLevel = (byte)EN_UserLevel.LLsLevel });
                Assert.True(Global.userman.FindUserFromList("quick", "pw"));
                ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
                string[] results = new string[3];
                using (var form = new Forms.Opal.OpalMainFormGPRS())
                {
                    form.Show();
                    Action<string> run = name => typeof(Forms.Opal.OpalMainFormGPRS).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    // The first connect asks the stand-in's password (in hex); it is then kept for the quick set's meter.
                    MainFormsTests.Answer<EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = "4142434431323334"; MainFormsTests.Click(f, "OK"); MainFormsTests.Answer<DialogForm>(d => d.DialogResult = DialogResult.OK); });
                    MainFormsTests.Answer<Tools.IvyMeterGprsQuickSetForm>(f =>
                    {
                        f.Controls.Find("tb_MasterIPAddress", true)[0].Text = "127.0.0.2";
                        f.Controls.Find("tb_MasterPort", true)[0].Text = "4061";
                        MainFormsTests.Click(f, "Set");
                        f.Controls.Find("tb_MasterIPAddress", true)[0].Text = f.Controls.Find("tb_MasterPort", true)[0].Text = "";
                        MainFormsTests.Click(f, "Read");
                        results[1] = f.Controls.Find("tb_MasterIPAddress", true)[0].Text + ":" + f.Controls.Find("tb_MasterPort", true)[0].Text;
                        f.Close();
                    });
                    run("tsbtn_MeterGprsQuickSet_Click"); // Tools > Meter GPRS Quick Set (Other/IsShowMeterGprsQuickSet)
                    MainFormsTests.Answer<Tools.MeterQuickSetDeviceAddressForm_Opal>(f =>
                    {
                        Button set = (Button)f.Controls.Find("btnSetParameters", true)[0];
                        set.PerformClick(); // sets the HDLC device address 16, then the RS485 one, on a thread of its own, and reads them back
                        DateTime end = DateTime.Now.AddSeconds(60);
                        do Application.DoEvents(); while ((!set.Enabled || f.Controls.Find("txtMemo", true)[0].Text.Split(new[] { "Disconnect OK" }, StringSplitOptions.None).Length < 3) && DateTime.Now < end);
                        string memo = f.Controls.Find("txtMemo", true)[0].Text;
                        results[0] = memo.Contains("Read HDLC Device Address (0x0010) OK") ? "0010" : memo;
                        results[2] = memo.Contains("Read RS485 Device Address (0x001F) OK") ? "001F" : memo; // over a connection at lower address 31
                        f.Close();
                    });
                    run("toolbtn_MeterQuickSetDeviceAddress_Opal_Click"); // the SetAddr tool button (Other/IsShowMeterQuickSetDeviceAddress)
                }
                AppDomain.CurrentDomain.SetData("results", results);
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failed", ex.ToString()); // the test framework's exceptions don't cross domains
            }
        }
    }
}
