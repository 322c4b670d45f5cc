using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Melsazo.DLMS;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>Starts the meter stand-in (stubs/MeterStandIn) on a free loopback port for the meter jobs, and stops it.</summary>
    public sealed class MeterStandInFixture : IDisposable
    {
        public const string Password = "ABCD1234";
        public readonly int Port;
        readonly Process process;

        public MeterStandInFixture()
        {
            FirstStartDatabase.CloseBaseFolder();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Assert.StartsWith("Meter stand-in (DLMS/COSEM over the TCP wrapper) listening", Start(Port.ToString(), out process));
        }

        /// <summary>Starts the stand-in with the given first argument and its own settings file; gives its first line.</summary>
        public static string Start(string mode, out Process process)
        {
            string dir = Path.GetDirectoryName(typeof(MeterStandInFixture).Assembly.Location);
            string settings = Path.Combine(Path.GetTempPath(), "meter_stand_in_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(settings, "LlsPassword=" + Password + "\nMaxPduSize=512\n");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "MeterStandIn.exe") + "\" " + mode + " \"" + settings + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = dir });
            string line = process.StandardOutput.ReadLine();
            File.Delete(settings); // read before the stand-in's first line
            return line;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    // The meter jobs through BLL's DLMSOperator and Melsazo.DLMS's classes, over the TCP wrapper (and HDLC on a pty) to the stand-in.
    public class MeterJobsTests : IClassFixture<MeterStandInFixture>
    {
        readonly MeterStandInFixture meter;

        public MeterJobsTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        /// <summary>Connects as the program does for a meter on TCP (BLL's DLMSOperator, communication type 2), behind the licence check.</summary>
        internal BLL.DLMSOperator Connect(string mechanism, string password, ConnectResult expected = ConnectResult.ConnectOk)
        {
            ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
            BLL.DLMSOperator oper = new BLL.DLMSOperator();
            CommunicationParameters param = oper.GetClassDLMS._classDLMS.CommunicationParam;
            param.GprsParam.ServerIpAddress = "127.0.0.1";
            param.GprsParam.ServerIpPort = meter.Port.ToString();
            param.GprsParam.SourceAddr = 0x10;
            param.GprsParam.DestinedAddr = 0x01;
            param.AARQParam.ApplicationContextName = "LN";
            param.AARQParam.MechanismName = mechanism;
            param.AARQParam.ClientMaxReceivePDUSize = 0xFFFF;
            param.AARQParam.ConfirmService = true;
            param.SecInfo.UsingLlsKey = password;
            Assert.Equal(expected, oper.GprsDirectlyConnect());
            return oper;
        }

        [Fact]
        public void Register_GivesValueScalerAndUnit()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassDLMS dlms = oper.GetClassDLMS._classDLMS;
            ClassRegister voltage = dlms.ClassRegister;
            voltage.OBISCode = "0100200700FF";
            voltage.AttributeID = 0; // value and scaler_unit in one request with list
            Assert.True(voltage.GetRequest(), dlms.ResultMessage);
            Assert.Equal(230.0, Convert.ToDouble(voltage.Value)); // 2300 with the scaler applied
            Assert.Equal(-1, voltage.ScalerUnit.Scaler);
            Assert.Equal(35, voltage.ScalerUnit.Unit); // V
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void Parameter_IsSet_AndReadBack()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            // The demand integration period (data 1.0.0.8.0.255), as the program sets and reads a parameter by OBIS
            Assert.True(oper.GetDLMSService.Set("1", "0100000800FF", 2, (ushort)1800, RegisterType.LongUnsigned), BLL.ClassDLMS._errMessage);
            Assert.Equal("1800", oper.GetDLMSService.Read("0100000800FF", "1", 2).Result);
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void AutoAnswer_GivesAllowedCallersSentAsPlainNumbers()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassAutoAnswer autoAnswer = oper.GetClassDLMS._classDLMS.ClassAutoAnswer;
            autoAnswer.OBISCode = "0000020200FF";
            autoAnswer.AttributeID = 7;
            // The first version of the class holds the allowed callers as an array of octet strings
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml("<Array Qty=\"0001\"><OctetString Value=\"3132\" /></Array>");
            Assert.True(autoAnswer.Set_DirectlySendAndRecvXml(doc, doc.DocumentElement));
            Assert.True(autoAnswer.GetRequest());
            Assert.Equal("3132", Assert.Single(autoAnswer.ListOfAllowedCallers).CallerId);
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void AttributeAboveNine_IsReadByTheDataModelCheck()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            string send = "", recv = "";
            // Attribute 13 of the M-Bus client (configuration, long-unsigned 0), as the data model right check reads it
            Assert.True(SmartSet.Common.SendParseXmlClass.GetRequest(oper, "0001180100FF", 72, 13, ref send, ref recv), recv);
            Assert.Contains("<LongUnsigned Value=\"0000\" />", recv);
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void MBusTransferKey_SendsTheNewKeyEncryptedUnderTheMasterKey()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassDLMS dlms = oper.GetClassDLMS._classDLMS;
            string sent = "";
            dlms.OnSentData = frame => sent += frame;
            dlms.ClassMBusClient.OBISCode = "0001180100FF";
            string master = "00112233445566778899AABBCCDDEEFF", key = "000102030405060708090A0B0C0D0E0F";
            dlms.ClassMBusClient.TransferKey(master, key, new string('0', 32)); // the stand-in has no method 8: only the request is looked at
            byte[] expected;
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Mode = System.Security.Cryptography.CipherMode.ECB;
                aes.Padding = System.Security.Cryptography.PaddingMode.None;
                aes.Key = UsefulFunction.OctetStringToByteArray(master);
                expected = aes.CreateEncryptor().TransformFinalBlock(UsefulFunction.OctetStringToByteArray(key), 0, 16);
            }
            Assert.Contains(" " + BitConverter.ToString(expected).Replace("-", " ") + " ", sent);
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void PrimeMacCapabilitiesWiSunPanIdAndRplRank_AreSetAsTwoByteValues()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassDLMS dlms = oper.GetClassDLMS._classDLMS;
            string sent = "";
            dlms.OnSentData = frame => sent += frame;
            // The stand-in has none of these objects: only the requests are looked at
            ClassPrimePlcMacFunctionalParameters mac = dlms.ClassPrimePlcMacFunctionalParameters;
            mac.OBISCode = "00001C0300FF";
            mac.AttributeID = 14;
            mac.MacCapabilities = 0x0A01;
            mac.SetRequest();
            Assert.Contains(" 0E 00 12 0A 01 ", sent); // attribute 14, long-unsigned 0A01
            ClassWiSUNSetup wiSun = dlms.ClassWiSUNSetup;
            wiSun.OBISCode = "00001C0400FF";
            wiSun.AttributeID = 4;
            wiSun.PanId = 0x1234;
            wiSun.SetRequest();
            Assert.Contains(" 04 00 12 12 34 ", sent); // attribute 4, long-unsigned 1234
            ClassRPLDiagnostic rpl = dlms.ClassRPLDiagnostic;
            rpl.OBISCode = "00001C0500FF";
            rpl.AttributeID = 4;
            rpl.DodagRank = 0x0123;
            rpl.SetRequest();
            Assert.Contains(" 04 00 10 01 23 ", sent); // attribute 4, long 0123, as the rank is read
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void WiSunIfTable_IsSetWithEachCounterInItsOwnSlot()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassDLMS dlms = oper.GetClassDLMS._classDLMS;
            string sent = "";
            dlms.OnSentData = frame => sent += frame;
            // The stand-in has no such object: only the request is looked at
            ClassWiSUNDiagnostic diagnostic = dlms.ClassWiSUNDiagnostic;
            diagnostic.OBISCode = "00001C0600FF";
            diagnostic.AttributeID = 4;
            diagnostic.Iftable = new System.Collections.Generic.List<Ifentry> { new Ifentry { Ifdescr = "41", Ifphysaddress = "0102", Ifinoctets = 1, Ifouterrors = 11, IfoutQlen = 12 } };
            diagnostic.SetRequest();
            Assert.Contains(" 06 00 00 00 0B 06 00 00 00 0C ", sent); // if-out-errors 11, then if-out-qlen 12
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void TallenorPersistenceTimesGivenAsFloats_AreSetAsTwoByteValues()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            string sent = "";
            oper.GetClassDLMS._classDLMS.OnSentData = frame => sent += frame;
            var parameters = new Forms.Tallenor.ClassLib.TallenorMeterParameter();
            parameters.SetCurrentReversalPersistenceTime(oper, 30f); // a float or int argument takes the Single overload
            Assert.Contains(" 02 00 12 00 1E ", sent); // attribute 2, long-unsigned 001E, as the register is read
            parameters.SetUnauthorisedExportOfEnergyPersistenceTime(oper, 45f);
            Assert.Contains(" 02 00 12 00 2D ", sent);
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void ProfileBuffer_IsReadForATimeRange()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassDLMS dlms = oper.GetClassDLMS._classDLMS;
            BLL.CatchDataPackage data = oper.GetDLMSService.GetCaptureData(new CustomDateTime("2024", "01", "01", "FF", "00", "30", "00"),
                new CustomDateTime("2024", "01", "01", "FF", "01", "00", "00"), null, "0100630100FF", 2, false);
            Assert.True(data != null, BLL.ClassDLMS._errMessage);
            Assert.Equal(new[] { "0000010000FF", "0100010800FF" }, data.DefineCapObjLists.ConvertAll(c => c.OBISCode).ToArray());
            // The energy captured at 00:30, 00:45 and 01:00
            Assert.Equal(new[] { "100500", "100750", "101000" }, data.ListOfCapturePoints[1].ConvertAll(p => p.Value).ToArray());
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void ObjectList_IsReadInBlocks()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassDLMS dlms = oper.GetClassDLMS._classDLMS;
            ClassAssociationLN association = dlms.ClassAssociationLN;
            association.OBISCode = "0000280000FF";
            association.AttributeID = 2;
            string received = "";
            dlms.OnReceivedData = frame => received += frame;
            Assert.True(association.GetRequest(), dlms.ResultMessage);
            // The list is longer than the meter sends at once (512 bytes): get-response-with-datablock, blocks 1 and 2 (last)
            Assert.Contains(" C4 02 C1 00 00 00 00 01 00 ", received);
            Assert.Contains(" C4 02 C1 01 00 00 00 02 00 ", received);
            Assert.Contains(association.ObjectList, o => o.ClassId == 70 && o.LogicalName == "000060030AFF");
            Assert.Contains(association.ObjectList, o => o.ClassId == 7 && o.LogicalName == "0100630100FF");
            oper.GprsDirectlyDisconnect();
        }

        [Fact]
        public void ConnectsOverHdlcOnAPty_WithTheIecOpening_AndReadsTheObjectList()
        {
            Process hdlc;
            string line = MeterStandInFixture.Start("--hdlc", out hdlc);
            try
            {
                Assert.StartsWith("Meter stand-in (DLMS/COSEM over HDLC) on /dev/", line);
                Environment.SetEnvironmentVariable("SMARTSET_COM8", line.Substring(line.IndexOf("/dev/")));
                ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
                BLL.DLMSOperator oper = new BLL.DLMSOperator();
                ClassDLMS dlms = oper.GetClassDLMS._classDLMS;
                CommunicationParameters param = dlms.CommunicationParam;
                param.CommPortParam.PortNumber = 8;
                param.HDLCParam.ClientMACAddress = 0x10;
                param.HDLCParam.ServerAddressSize = 4;
                param.HDLCParam.ServerUpperMACAddressValue = 1;
                param.HDLCParam.ServerLowerMACAddressValue = 17;
                param.HDLCParam.Baud = 9600;
                param.HDLCParam.ResponseTimeout = 3000;
                param.HDLCParam.InterFrameTimeout = 500;
                param.HDLCParam.InactivityTimeout = 120000;
                param.HDLCParam.DiscToNDMTimeout = 3000;
                param.HDLCParam.OpeningUsesIEC = true;
                param.IECParam.OpeningBaud = 300;
                param.IECParam.MaxBaud = 9600;
                param.AARQParam.ApplicationContextName = "LN";
                param.AARQParam.MechanismName = "LOW SECURITY";
                param.AARQParam.ClientMaxReceivePDUSize = 0xFFFF;
                param.AARQParam.ConfirmService = true;
                param.SecInfo.UsingLlsKey = MeterStandInFixture.Password;
                dlms.SetCommunicationType(0);
                Assert.Equal(ConnectResult.ConnectOk, oper.DeviceConnect());
                dlms.ClassAssociationLN.OBISCode = "0000280000FF"; // the object list: segmented I-frames as well as blocks
                dlms.ClassAssociationLN.AttributeID = 2;
                Assert.True(dlms.ClassAssociationLN.GetRequest(), dlms.ResultMessage);
                Assert.Equal(11, dlms.ClassAssociationLN.ObjectList.Length);
                Assert.True(oper.DeviceDisconnect());
            }
            finally
            {
                hdlc.Kill();
                hdlc.WaitForExit();
            }
        }

        [Fact]
        public void Release_WithTheUnconfirmedService_NeedsNoReply()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", MeterStandInFixture.Password);
            oper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.ConfirmService = false; // as an image transfer without confirmation sets it while it runs
            Assert.True(oper.GprsDirectlyDisconnect());
        }

        [Fact]
        public void WrongLlsPassword_IsRefused()
        {
            BLL.DLMSOperator oper = Connect("LOW SECURITY", "WRONG999", ConnectResult.DlmsConnectFail);
            Assert.Equal("Association rejected", BLL.ClassDLMS._errMessage);
            Assert.False(oper.GetClassDLMS._classDLMS.DeviceConnected);
            oper.GprsDirectlyDisconnect();
        }
    }
}
