using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>Jobs that stopped where two parts didn't meet: the option links, a stored DCU's address, register reads, GPRS quick set, the ENCS tabs, the Jade forms, the prompts' buttons.</summary>
    [Collection("Base folder")]
    public class PartsMeetTests : IClassFixture<FirstStartDatabase>, IClassFixture<MeterStandInFixture>
    {
        static string Base { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        readonly MeterStandInFixture meter;

        public PartsMeetTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        static Control[] All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        /// <summary>Runs the test with config.ini and the link Global keeps put back after it.</summary>
        static void WithSavedIni(Action test)
        {
            string saved = File.ReadAllText(Base + "config.ini");
            EN_CommType commType = Global.commType;
            try
            {
                new DAL.DBAccess();
                Global.ConfigIniFilePath = Base + "config.ini";
                Global.InitMainFormConfig();
                Global.PopulateProjectType();
                Global.InitDbInstance();
                Assert.True(Global.userman.FindUserFromList("admin", "admin"));
                test();
            }
            finally
            {
                File.WriteAllText(Base + "config.ini", saved);
                Global.commType = commType;
            }
        }

        BLL.DLMSOperator Connect()
        {
            return new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
        }

        [Fact]
        public void OpalOptions_OfferTheEthernetLink_AndKeepIt()
        {
            WithSavedIni(() =>
            {
                new BLL.IniFile(Base + "config.ini").WriteInteger("CommProfileType", "Value", 2);
                using (var form = new Forms.Opal.OpalOptionGPRSForm(new BLL.DLMSOperator()))
                {
                    form.Show();
                    All(form).OfType<RadioButton>().Single(r => r.Text == "Ethernet").Checked = true;
                    MainFormsTests.Click(form, "OK");
                }
                Assert.Equal(3, new BLL.IniFile(Base + "config.ini").ReadInteger("CommProfileType", "Value", 0));
                using (var form = new Forms.Opal.OpalOptionGPRSForm(new BLL.DLMSOperator()))
                {
                    form.Show();
                    Assert.True(All(form).OfType<RadioButton>().Single(r => r.Text == "Ethernet").Checked);
                }
            });
        }

        [Fact]
        public void CgiConnect_AConnectThatThrows_GivesBackTheUsersLevel()
        {
            WithSavedIni(() =>
            {
                Global.commType = EN_CommType.ct_Ethernet; // nothing listens on port 1: the connect throws
                using (var form = new Forms.CGI.GGIForm(new BLL.DLMSOperator(), new DeviceClass { ipAddr = "127.0.0.1", port = "1" }))
                {
                    form.Show();
                    ((ComboBox)All(form).Single(c => c.Name == "cb_Client")).SelectedIndex = 0; // Public: level 0
                    Assert.ThrowsAny<Exception>(() => typeof(Forms.CGI.GGIForm).GetMethod("ConnectDevice", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
                }
                Assert.Equal(3, Global.userman.UserLevel); // admin's
                using (var test = new Forms.TestForm.CGIConnectionTest(new BLL.DLMSOperator(), new DeviceClass { ipAddr = "127.0.0.1", port = "1" }))
                    Assert.ThrowsAny<Exception>(() => typeof(Forms.TestForm.CGIConnectionTest).GetMethod("ConnectDevice", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int) }, null).Invoke(test, new object[] { 0 })); // the meter: level 0
                Assert.Equal(3, Global.userman.UserLevel);
            });
        }

        [Fact]
        public void CgiOptions_ANonNumericResponseTimeout_KeepsTheStoredOne()
        {
            WithSavedIni(() =>
            {
                var ini = new BLL.IniFile(Base + "config.ini");
                ini.WriteString(Global.EthernetSec, "ResponseTimeout", "30000");
                using (var form = new Forms.CGI.CGIOptionForm(new BLL.DLMSOperator()))
                {
                    form.Show();
                    ((TextBox)typeof(Forms.Configure.Crot.CrotOptionForm).GetField("tb_RespTimeOut", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "30 s";
                    MainFormsTests.Click(form, "OK");
                }
                Assert.Equal("30000", new BLL.IniFile(Base + "config.ini").ReadString(Global.EthernetSec, "ResponseTimeout", ""));
            });
        }

        [Fact]
        public void CgiOptionsEx_AbeleEdition_KeepsTheGlobalKey_OverASavedDedicatedKey()
        {
            WithSavedIni(() =>
            {
                var ini = new BLL.IniFile(Base + "config.ini");
                ini.WriteString("AARQParams", "ApplicationContextName", "LNC");
                Global.bDedicatedKey = true; // as saved
                bool abele = Global.IsAbeleVersion;
                Global.IsAbeleVersion = true;
                try
                {
                    using (var form = new Forms.CGI.CGIOptionFormEx(new BLL.DLMSOperator()))
                    {
                        form.Show();
                        MainFormsTests.Click(form, "OK");
                    }
                }
                finally
                {
                    Global.IsAbeleVersion = abele;
                }
                Assert.False(Global.bDedicatedKey);
                Assert.False(new BLL.IniFile(Base + "config.ini").ReadBool("DedicatedKey", "isDedicatedKey", true));
            });
        }

        class Opal : Forms.Opal.OpalMainFormGPRS
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
            public void NewArea() { toolbtn_newsite_Click(null, EventArgs.Empty); }
            public void NewDcu() { toolbtn_NewDcu_Click(null, EventArgs.Empty); }
            public void PickArea(string name)
            {
                TreeView areas = (TreeView)typeof(MainFormGPRS).GetField("tv_Area", Any).GetValue(this);
                TreeNode area = areas.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Single(n => n.Text == name);
                typeof(MainFormGPRS).GetMethod("tv_Area_NodeMouseClick", Any).Invoke(this, new object[] { areas, new TreeNodeMouseClickEventArgs(area, MouseButtons.Left, 1, 0, 0) });
            }
            public void Connect(int i)
            {
                System.Drawing.Rectangle row = listView1.Items[i].Bounds;
                listView1_MouseDown(listView1, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0));
                Menu_Conn_Click(null, EventArgs.Empty);
            }
            public DeviceClass Item(int i) { return (DeviceClass)listView1.Items[i].Tag; }
        }

        [Fact]
        public void OpalMainFormGprs_AfterARestart_ConnectsAStoredDcuAtItsOwnAddressOverEthernet()
        {
            WithSavedIni(() =>
            {
                var ini = new BLL.IniFile(Base + "config.ini");
                ini.WriteInteger("Version", "MeterType", (int)EN_MeterType.Mt_Opal);
                ini.WriteInteger("CommProfileType", "Value", 3); // Options' Ethernet link
                Global.userman.AddUser(new UserRecord { UserName = "reader4", UserPass = "pw", UserLevel = (byte)EN_UserLevel.LLsLevel });
                Assert.True(Global.userman.FindUserFromList("reader4", "pw"));
                ClassDLMS.IsCheckedLic = true;
                using (var form = new Opal())
                {
                    form.Show();
                    MainFormsTests.Answer<EditAreaForm>(f => { f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().First().Text = "Stored DCUs"; MainFormsTests.Click(f, "OK"); });
                    form.NewArea();
                    form.PickArea("Stored DCUs");
                    MainFormsTests.Answer<EditConcentratorForm>(f =>
                    {
                        TextBox[] boxes = f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ToArray(); // name, number, account, address, SAP, lower address, IP, port
                        boxes[1].Text = "D-25";
                        boxes[6].Text = "127.0.0.1";
                        boxes[7].Text = meter.Port.ToString();
                        MainFormsTests.Click(f, "OK");
                    });
                    form.NewDcu();
                }
                using (var form = new Opal()) // the restart: the DCU comes from the database, under the front-end root
                {
                    form.Show();
                    form.PickArea("Stored DCUs");
                    MainFormsTests.Answer<EnterKeyForm>(f => { f.Controls.OfType<TextBox>().First().Text = string.Concat(MeterStandInFixture.Password.Select(c => ((int)c).ToString("X2"))); MainFormsTests.Click(f, "OK"); });
                    MainFormsTests.Answer<DialogForm>(f => f.DialogResult = DialogResult.OK);
                    form.Connect(0);
                    Assert.Equal(ConnectResult.ConnectOk, form.Item(0).connected);
                }
            });
        }

        [Fact]
        public void CommunicationTestRead_ReadsTheEnergyRegisterAsClass3_WithItsValue()
        {
            BLL.DLMSOperator oper = Connect();
            var energy = new Forms.Read.DataItem("Active energy import", "1.0.1.8.0.255", 3, 2, RegisterType.Undefined, ""); // as Tools' Communication test reads an item
            Assert.True(energy.Read(oper, false), BLL.ClassDLMS._errMessage);
            Assert.StartsWith("123456", energy.Result);
        }

        [Fact]
        public void MeterEncsForm_SendPduPage_SendsAPduAndShowsTheAnswer()
        {
            BLL.DLMSOperator oper = Connect();
            using (var form = new Tools.MeterENCSForm(oper, null))
            {
                Control page = form.Controls.Find("pagSendPDU", true)[0];
                All(page).OfType<RichTextBox>().Single(r => r.Name == "rtxSendPdu").Text = "C0 01 C1 00 08 00 00 01 00 00 FF 02 00"; // get the clock
                Button send = All(page).OfType<Button>().Single(b => b.Text == "Send Pdu");
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(send, new object[] { EventArgs.Empty });
                string memo = form.Controls.Find("txtMemo", true)[0].Text;
                Assert.Contains("C4 01 C1 00 09 0C", memo.ToUpperInvariant());
                Assert.Contains(All(form.Controls.Find("pagConnDiscStep", true)[0]).OfType<Button>(), b => b.Text == "Dlms Connect");
            }
        }

        [Fact]
        public void JadeTariffAndPaymentForms_OpenWithTheirWeekProfileAndExportEnergyControls()
        {
            var meterClass = new MeterClass();
            using (Form tariff = new Forms.Factory.TariffFormExFactory().ObjectCreate(new ActiveCalendar(meterClass), null))
                Assert.Contains(All(tariff).OfType<GroupBox>(), g => g.Text == "Week profile");
            using (Form payment = new Forms.Factory.PaymentConfigWithTimeFormatFormFactory().ObjectCreate(new Forms.ClassTemplate.PaymentConfigClass(meterClass, "0.0.19.20.0.255"), null))
                Assert.Contains(All(payment).OfType<Button>(), b => b.Text == "Read export energy");
        }

        [Fact]
        public void SecurityCheckPrompt_WithEmptyCaptions_ShowsYesAndNo()
        {
            string[] buttons = null;
            MainFormsTests.Answer<DialogForm>(f => { buttons = All(f).OfType<Button>().Where(b => b.Visible).Select(b => b.Text).ToArray(); f.DialogResult = DialogResult.No; });
            Assert.False(Global.GetAnswered("Security Check", "Are you sure to perform:\r\nReset", "", "")); // as MeterAllForm's reset commands ask
            Assert.Equal(new[] { "No", "Yes" }, buttons.OrderBy(t => t));
        }
    }
}
