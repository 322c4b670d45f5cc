using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = Path.GetDirectoryName(typeof(MeterStandInFixture).Assembly.Location);
            string settings = Path.Combine(Path.GetTempPath(), "meter_stand_in_" + Port + ".ini");
            File.WriteAllText(settings, "LlsPassword=" + Password + "\nMaxPduSize=512\n");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "MeterStandIn.exe") + "\" " + Port + " \"" + settings + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = dir });
            Assert.StartsWith("Meter stand-in listening", process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    // The meter jobs through Melsazo.DLMS's ClassDLMS (what BLL's DLMSOperator wraps) over the TCP wrapper to the stand-in.
    public class MeterJobsTests : IClassFixture<MeterStandInFixture>
    {
        readonly MeterStandInFixture meter;

        public MeterJobsTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        ClassDLMS Connect(string mechanism, string password, ConnectResult expected = ConnectResult.ConnectOk)
        {
            ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
            ClassDLMS dlms = new ClassDLMS();
            dlms.CommunicationParam.GprsParam.ServerIpAddress = "127.0.0.1";
            dlms.CommunicationParam.GprsParam.ServerIpPort = meter.Port.ToString();
            dlms.CommunicationParam.GprsParam.SourceAddr = 0x10;
            dlms.CommunicationParam.GprsParam.DestinedAddr = 0x01;
            dlms.CommunicationParam.AARQParam.ApplicationContextName = "LN";
            dlms.CommunicationParam.AARQParam.MechanismName = mechanism;
            dlms.CommunicationParam.AARQParam.ClientMaxReceivePDUSize = 0xFFFF;
            dlms.CommunicationParam.AARQParam.ConfirmService = true;
            dlms.CommunicationParam.SecInfo.UsingLlsKey = password;
            dlms.SetCommunicationType(2);
            Assert.Equal(expected, dlms.DeviceConnect());
            return dlms;
        }

        [Fact]
        public void ConnectsOverTcp_AndDisconnects()
        {
            ClassDLMS dlms = Connect("LOW SECURITY", MeterStandInFixture.Password);
            Assert.True(dlms.DeviceConnected);
            Assert.True(dlms.DeviceDisconnect(true));
            Assert.False(dlms.DeviceConnected);
        }

        [Fact]
        public void Clock_IsRead_Set_AndReadBackChanged()
        {
            ClassDLMS dlms = Connect("NO SECURITY", "");
            ClassClock clock = dlms.ClassClock;
            clock.OBISCode = "0000010000FF";
            clock.AttributeID = 2;
            Assert.True(clock.GetRequest(), dlms.ResultMessage);
            Assert.Equal(DateTime.Now.Year.ToString("D4"), clock.RealTime.Year);
            clock.RealTime = new CustomDateTime("2031", "05", "06", "02", "07", "08", "09");
            Assert.True(clock.SetRequest(), dlms.ResultMessage);
            clock.RealTime = CustomDateTime.Zero;
            Assert.True(clock.GetRequest(), dlms.ResultMessage);
            Assert.Equal("2031-05-06 07:08", clock.RealTime.GetDateTime(false).ToString("yyyy-MM-dd HH:mm"));
            dlms.DeviceDisconnect(true);
        }

        [Fact]
        public void Register_GivesValueScalerAndUnit()
        {
            ClassDLMS dlms = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassRegister voltage = dlms.ClassRegister;
            voltage.OBISCode = "0100200700FF";
            voltage.AttributeID = 0; // value and scaler_unit in one request with list
            Assert.True(voltage.GetRequest(), dlms.ResultMessage);
            Assert.Equal(230.0, Convert.ToDouble(voltage.Value)); // 2300 with the scaler applied
            Assert.Equal(-1, voltage.ScalerUnit.Scaler);
            Assert.Equal(35, voltage.ScalerUnit.Unit); // V
            dlms.DeviceDisconnect(true);
        }

        [Fact]
        public void ProfileBuffer_IsReadForATimeRange()
        {
            ClassDLMS dlms = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassProfileGeneric profile = dlms.ClassProfileGeneric;
            profile.OBISCode = "0100630100FF";
            Assert.True(profile.GetBufferData(new CustomDateTime("2024", "01", "01", "FF", "00", "30", "00"),
                new CustomDateTime("2024", "01", "01", "FF", "01", "00", "00"), null), dlms.ResultMessage);
            // Column by column: the capture times 00:30, 00:45 and 01:00, then the energy captured at each
            Assert.Equal(new[] { "07E8010101001E0000800000", "07E8010101002D0000800000", "07E801010101000000800000" }, profile.Buffer[0]);
            Assert.Equal(new[] { "100500", "100750", "101000" }, profile.Buffer[1]);
            dlms.DeviceDisconnect(true);
        }

        [Fact]
        public void ObjectList_IsReadInBlocks()
        {
            ClassDLMS dlms = Connect("LOW SECURITY", MeterStandInFixture.Password);
            ClassAssociationLN association = dlms.ClassAssociationLN;
            association.OBISCode = "0000280000FF";
            association.AttributeID = 2;
            Assert.True(association.GetRequest(), dlms.ResultMessage);
            Assert.Contains(association.ObjectList, o => o.ClassId == 70 && o.LogicalName == "0000600310FF");
            Assert.Contains(association.ObjectList, o => o.ClassId == 7 && o.LogicalName == "0100630100FF");
            dlms.DeviceDisconnect(true);
        }

        [Fact]
        public void WrongLlsPassword_IsRefused()
        {
            ClassDLMS dlms = Connect("LOW SECURITY", "WRONG999", ConnectResult.DlmsConnectFail);
            Assert.Equal("Association rejected", dlms.ResultMessage);
            Assert.False(dlms.DeviceConnected);
            dlms.DeviceDisconnect(false);
        }
    }
}
