using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using OleDbSqlite;
using SmartSet.Tools.GetMeterKeys;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>Meter keys from the HES key server (the stand-in stubs/KeyServer on a free loopback port) into the database.</summary>
    [Collection("Base folder")]
    public class KeyServerTests : IClassFixture<FirstStartDatabase>
    {
        static string Base { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void CustomerBForm_FetchesTheKeysOfADeviceAndStoresThem()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string table = Path.GetTempFileName(), envFile = Base + "EnvironmentInfo.txt", ini = Base + "config.ini";
            string env = File.ReadAllText(envFile), config = File.ReadAllText(ini);
            File.WriteAllText(table, "user=smartset;smartset\ntransport=TK01;000102030405060708090A0B0C0D0E0F\n" +
                "key=K-77;005;GAK;32323232323232323232323232323232\nkey=K-77;005;GUEK;31313131313131313131313131313131\n" +
                "key=K-77;005;HLS_SECRET;30303030303030303030303030303031\n");
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Base + "KeyServer.exe\" " + port + " \"" + table + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            new DAL.DBAccess(); // makes the database again where the fixture removed it under the program's singletons
            DAL.AccessDB db = DAL.AccessDB.GetInstance();
            try
            {
                Assert.StartsWith("Key server on", server.StandardOutput.ReadLine());
                File.WriteAllText(envFile, env.Replace("127.0.0.1:8089", "127.0.0.1:" + port));
                new BLL.IniFile(ini).WriteString("GetMeterKeys", "Environment", "Local");
                Global.ConfigIniFilePath = ini;
                Global.InitDbInstance();
                Global.CustomName = "B";
                Global.B_SaveTransfer_WrapKey2 = "00112233445566778899AABBCCDDEEFF00112233445566778899AABBCCDDEEFF"; // no file sets it (see report)

                // The transport key TK01, given as two shares, stored through the transport-key form.
                using (var form = new Cetus02GetTransportKeyForm())
                {
                    form.Show();
                    form.Controls.Find("cb_exportKeyLabel", true)[0].Text = "TK01";
                    form.Controls.Find("txkeyShare1", true)[0].Text = "000102030405060708090A0B0C0D0E0F";
                    form.Controls.Find("txkeyShare2", true)[0].Text = "00000000000000000000000000000000";
                    Click(form, "bt_OK");
                    Assert.Contains("Save Success", form.Controls.Find("richTextBox2", true)[0].Text);
                }
                using (var form = new Cetus02GetHesKey_B_Lantano_OffLine_Form())
                {
                    form.Show();
                    form.Controls.Find("rtb_DeviceID", true)[0].Text = "K-77";
                    Click(form, "bt_GetMeterKey");
                    Assert.Equal("K-77: 3 key(s) saved", form.Controls.Find("rtb_log", true)[0].Text.Trim());
                }
                string ekey, akey, hls;
                Assert.True(BLL.DBObjectLists.GetInstance().GetMeterKey("K-77", out ekey, out akey, out hls, "5"));
                Assert.Equal(new[] { "31313131313131313131313131313131", "32323232323232323232323232323232", "30303030303030303030303030303031" },
                    new[] { ekey, akey, hls });
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                File.Delete(table);
                File.WriteAllText(envFile, env);
                File.WriteAllText(ini, config);
                db.ExecuteSQL("Delete from tb_MeterKey where MeterNo=?", new[] { new OleDbParameter("@MeterNo", "K-77") });
                db.ExecuteSQL("Delete from tb_TransportKey where TransportKeyName=?", new[] { new OleDbParameter("@Name", "TK01") });
            }
        }
    }
}
