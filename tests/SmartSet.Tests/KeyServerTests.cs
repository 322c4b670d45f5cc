using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using OleDbSqlite;
using SmartSet.Tools.GetMeterKeys;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>Meter keys from the HES key server (the stand-in stubs/KeyServer on a free loopback port) into the database, through customers A's, B's and C's forms.</summary>
    [Collection("Base folder")]
    public class KeyServerTests : IClassFixture<FirstStartDatabase>
    {
        static string Base { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        // A stand-in server on a free loopback port under the path given: each call is answered by the text for its path, until the listener stops.
        static HttpListener Serve(string path, Func<string, string> answer, out int port)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + path);
            http.Start();
            new System.Threading.Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext call = http.GetContext();
                        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(answer(call.Request.Url.AbsolutePath));
                        call.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        call.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
            return http;
        }

        [Fact]
        public void CustomerKeyForms_FetchTheKeysOfADeviceAndStoreThem()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string table = Path.GetTempFileName(), envFile = Base + "EnvironmentInfo.txt", ini = Base + "config.ini";
            string env = File.ReadAllText(envFile), config = File.ReadAllText(ini);
            File.WriteAllText(table, "user=smartset;smartset\ntransport=TK01;000102030405060708090A0B0C0D0E0F\n" +
                "key=K-77;005;GAK;32323232323232323232323232323232\nkey=K-77;005;GUEK;31313131313131313131313131313131\n" +
                "key=K-77;005;HLS_SECRET;30303030303030303030303030303030\n" +
                "signkey=0101010101010101010101010101010101010101010101010101010101010101\nkey=K-78;mm;GUEK;34343434343434343434343434343434\n" +
                "key=K-78;mm;AK;35353535353535353535353535353535\nkey=K-78;mm;HLSSECRET;36363636363636363636363636363636\n" +
                "key=K-79;IC;4;37373737373737373737373737373737\nkey=K-79;IC;6;38383838383838383838383838383838\nkey=K-79;IC;12;39393939393939393939393939393939\n");
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Base + "KeyServer.exe\" " + port + " \"" + table + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            new DAL.DBAccess(); // makes the database again where the fixture removed it under the program's singletons
            DAL.AccessDB db = DAL.AccessDB.GetInstance();
            try
            {
                Assert.StartsWith("Key server on", server.StandardOutput.ReadLine());
                string publicKey = server.StandardOutput.ReadLine().Split(' ').Last();
                File.WriteAllText(envFile, env.Replace("127.0.0.1:8089", "127.0.0.1:" + port));
                new BLL.IniFile(ini).WriteString("GetMeterKeys", "Environment", "Local");
                new BLL.IniFile(ini).WriteString("GetMeterKeys", "CustomName", "B");
                new BLL.IniFile(ini).WriteString("GetMeterKeys", "B_SaveTransfer_WrapKey2", "00112233445566778899AABBCCDDEEFF00112233445566778899AABBCCDDEEFF");
                Global.ConfigIniFilePath = ini;
                Global.PopulateProjectType();
                Global.InitDbInstance();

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
                // Customer A: the crypto set of a device, each key's signature checked with the server's public key.
                using (var form = new Cetus02GetHesKey_A_Meldatia_OffLine_Form())
                {
                    form.Show();
                    form.Controls.Find("tb_publicKeyPEM", true)[0].Text = publicKey;
                    form.Controls.Find("rtb_DeviceID", true)[0].Text = "K-78";
                    Click(form, "bt_GetMeterKey");
                    Assert.Equal("K-78: 3 key(s) saved", form.Controls.Find("rtb_log", true)[0].Text.Trim());
                }
                // Customer C: one request a key, each checked by its fingerprint.
                using (var form = new Cetus02GetHesKey_C_Brimetro_OffLine_Form())
                {
                    form.Show();
                    form.Controls.Find("rtb_DeviceID", true)[0].Text = "K-79";
                    foreach (string box in new[] { "cb_HLS_SM_IC", "cb_GUEK_SM_IC", "cb_GAK_SM_IC" })
                        ((CheckBox)form.Controls.Find(box, true)[0]).Checked = true;
                    Click(form, "bt_GetMeterKey");
                }
                string ekey, akey, hls;
                foreach (var meter in new[] { new[] { "K-77", "5", "31", "32", "30" }, new[] { "K-78", "6", "34", "35", "36" }, new[] { "K-79", "5", "37", "38", "39" } })
                {
                    Assert.True(BLL.DBObjectLists.GetInstance().GetMeterKey(meter[0], out ekey, out akey, out hls, meter[1]), meter[0]);
                    Assert.Equal(new[] { meter[2], meter[3], meter[4] }.Select(b => string.Concat(Enumerable.Repeat(b, 16))), new[] { ekey, akey, hls });
                }
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                File.Delete(table);
                File.WriteAllText(envFile, env);
                File.WriteAllText(ini, config);
                foreach (string meter in new[] { "K-77", "K-78", "K-79" })
                {
                    db.ExecuteSQL("Delete from tb_MeterKey where MeterNo=?", new[] { new OleDbParameter("@MeterNo", meter) });
                    db.ExecuteSQL("Delete from tb_MeterKeyExpiryTime where MeterNo=?", new[] { new OleDbParameter("@MeterNo", meter) });
                }
                db.ExecuteSQL("Delete from tb_TransportKey where TransportKeyName=?", new[] { new OleDbParameter("@Name", "TK01") });
            }
        }

        [Fact]
        public void DolphinKeys_SavedTwiceUnderAnEstonianCulture_KeepTheTimesOfTheImportAndItsExpiry()
        {
            int port;
            HttpListener http = Serve("/api/", path => path.EndsWith("tokens.json") ? "{\"desc\":\"OK\",\"data\":{\"access_token\":\"t\"}}"
                : "{\"data\":{\"pageData\":[{\"bkey\":\"\",\"devAk\":\"\",\"devEk\":\"\",\"masterKey\":\"\",\"passwordH\":\"\"}]}}", out port); // the HES: a token, then a meter with no keys to hand over
            new DAL.DBAccess();
            Global.InitDbInstance();
            DAL.AccessDB db = DAL.AccessDB.GetInstance();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("et-EE"); // shows times as 9:04.06
            try
            {
                using (var form = new SmartSet.Forms.DolphinGetMeterKeys())
                {
                    form.Show();
                    ((CheckBox)form.Controls.Find("cb_GetMeterKey", true)[0]).Checked = true;
                    form.Controls.Find("tb_HESAddress", true)[0].Text = "http://127.0.0.1:" + port;
                    form.Controls.Find("tb_user", true)[0].Text = "admin";
                    form.Controls.Find("tb_psw", true)[0].Text = "admin";
                    ((ListView)form.Controls.Find("listView1", true)[0]).Items.Add("DG-01");
                    for (int run = 0; run < 2; run++) // the meter's expiry added, then updated
                    {
                        Click(form, "bt_SaveToDB");
                        Assert.Equal("Save meterkeys success.", ((StatusStrip)form.Controls.Find("statusStrip1", true)[0]).Items["lb_hint"].Text);
                    }
                }
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                var row = db.GetDataSetBySQL("Select * from tb_MeterKeyExpiryTime where MeterNo=?", "t", new[] { new OleDbParameter("@MeterNo", "DG-01") }).Tables[0].Rows[0];
                Assert.InRange(Convert.ToDateTime(row["ImportTime"]), DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal(14, (Convert.ToDateTime(row["ExpiryTime"]) - Convert.ToDateTime(row["ImportTime"])).TotalDays, 3);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                http.Stop();
                db.ExecuteSQL("Delete from tb_MeterKeyExpiryTime where MeterNo=?", new[] { new OleDbParameter("@MeterNo", "DG-01") });
            }
        }

        [Fact]
        public void CustomerAKeySignature_WithAShortR_IsTurnedIntoR_S()
        {
            // About 1 in 256 signatures: r has a leading zero byte, so DER carries it in 31 bytes.
            byte[] r = Enumerable.Range(1, 31).Select(i => (byte)i).ToArray(), s = Enumerable.Repeat((byte)0x55, 32).ToArray();
            byte[] der = new byte[] { 0x30, 0x43, 0x02, 31 }.Concat(r).Concat(new byte[] { 0x02, 32 }).Concat(s).ToArray();
            Assert.Equal(new byte[] { 0 }.Concat(r).Concat(s).ToArray(), Cetus02GetHesKey_A_Meldatia_OnLine_Form.Handlingdifferences(der));
        }

        [Fact]
        public void ImportMeterKey_StoresTheConcentratorKeysThatTheVendingServerGives()
        {
            // The vending server's reply: its result, and the meters' and concentrators' keys
            var keys = new System.Data.DataSet("DATA");
            keys.Tables.Add("OUT").Columns.Add("Result");
            keys.Tables["OUT"].Rows.Add("0");
            foreach (string table in new[] { "MT", "CON" })
                foreach (string column in new[] { "SN", "KEY", "AKEY", "EKEY", "KEK" })
                    (keys.Tables[table] ?? keys.Tables.Add(table)).Columns.Add(column);
            keys.Tables["CON"].Rows.Add("D-88", "", "41414141414141414141414141414141", "45454545454545454545454545454545", "4B4B4B4B4B4B4B4B4B4B4B4B4B4B4B4B");
            var reply = new StringWriter();
            keys.WriteXml(reply, System.Data.XmlWriteMode.WriteSchema);
            int port;
            HttpListener http = Serve("/KPTariffApi/", path => path.EndsWith("GetToken") ? "token" : reply.ToString(), out port);
            string ini = Base + "config.ini", config = File.ReadAllText(ini);
            var ok = new Timer { Interval = 50 }; // "import 1 Meters success!"
            ok.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
            try
            {
                new DAL.DBAccess();
                Global.ConfigIniFilePath = ini;
                Global.InitDbInstance();
                Assert.True(Global.userman.FindUserFromList("admin", "admin"));
                ok.Start();
                using (var form = new ImportMeterKey())
                {
                    form.Show();
                    form.Controls.Find("txtEispAdd", true)[0].Text = "127.0.0.1:" + port;
                    form.Controls.Find("txtGenKeyUser", true)[0].Text = "admin";
                    form.Controls.Find("txtGenKeyPsw", true)[0].Text = "admin";
                    Click(form, "btnGenKey");
                }
                string akey, ekey;
                Assert.True(Global.userman.GetMeterAKey("D-88", out akey));
                Assert.True(Global.userman.GetMeterEKey("D-88", out ekey));
                Assert.Equal("41414141414141414141414141414141", akey);
                Assert.Equal("45454545454545454545454545454545", ekey);
            }
            finally
            {
                ok.Dispose();
                http.Stop();
                File.WriteAllText(ini, config);
            }
        }
    }
}
