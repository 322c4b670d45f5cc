using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Melsazo.DLMS;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using Xunit;

namespace SmartSet.Tests
{
    // The device jobs that the stand-in's data file serves, through the program's own classes.
    public class DeviceJobsTests : IClassFixture<MeterStandInFixture>
    {
        readonly MeterStandInFixture meter;

        public DeviceJobsTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        [Fact]
        public void FirmwareImage_StoppedAfterItsFirstBlock_IsResumedVerifiedAndActivated()
        {
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            string file = Path.Combine(Path.GetTempPath(), "image_" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray()); // six blocks of the meter's 192 bytes
            try
            {
                XMLConfig appconfig = new XMLConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartSet.exe.config"));
                ImageTransferClass image = new ImageTransferClass(new MeterClass(appconfig), "00002C0000FF");
                // The step transfer's first steps: initiate, then one block, then the transfer stops.
                Assert.Equal(0, image.UpdateImage_Cetus_1HighSecurity(file, "V2", oper));
                using (FileStream fs = File.OpenRead(file))
                    Assert.True(image.TransferSpecifyBlock(0, fs, oper));
                Assert.True(image.ReadImageFirstNotTransferredBlockNumber(oper));
                Assert.Equal(1u, oper.GetClassDLMS.classImageTransfer.ImageFirstNotTransferredBlockNumber);
                // Resume: the missing blocks, verify, activate.
                Assert.Equal(0, image.ResumeUpdateImage(file, "V2", oper));
                oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password); // activation ends the association
                Assert.True(image.ReadImageTransferStatus(oper));
                Assert.Equal(ImageTransferStatus.ActivationSuccessful, oper.GetClassDLMS.classImageTransfer.ImageTransferProcessStatus);
            }
            finally
            {
                File.Delete(file);
                oper.GprsDirectlyDisconnect();
            }
        }

        [Fact]
        public void Concentrator_ListsItsMeters_AndEachAnswersAtItsSap()
        {
            // The stand-in as a concentrator (its own data file), on a port of its own.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = Path.GetDirectoryName(typeof(MeterStandInFixture).Assembly.Location);
            Process dcu = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", Path.Combine(dir, "MeterStandIn.exe"), port,
                Path.Combine(dir, "MeterStandIn.ini"), Path.Combine(dir, "ConcentratorStandIn.xml"))) { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                dcu.StandardOutput.ReadLine();
                // As DeviceClass.connect reaches a concentrator (server SAP 1), then connectEx each meter by its SAP.
                BLL.DLMSOperator oper = Connect(port, 1);
                DeviceClass concentrator = new DeviceClass();
                Assert.True(concentrator.ReadMeterTable(oper), oper.GetClassDLMS.ErrorMessage);
                Assert.True(concentrator.ReadMeterStatusTable(oper, 17, 1), oper.GetClassDLMS.ErrorMessage); // from SAP 17, one entry
                Assert.Equal(new ushort[] { 17 }, concentrator.meterStatusTableList.Select(m => m.SapId).ToArray());
                oper.GprsDirectlyDisconnect();
                Assert.Equal(new ushort[] { 16, 17 }, concentrator.meterParamList.Select(m => m.SapId).ToArray());
                foreach (MeterParamEntry meter in concentrator.meterParamList)
                {
                    oper = Connect(port, meter.SapId);
                    Assert.Equal("2300", oper.GetDLMSService.Read("0100200700FF", "3", 2).Result); // its voltage register
                    oper.GprsDirectlyDisconnect();
                }
            }
            finally
            {
                dcu.Kill();
                dcu.WaitForExit();
            }
        }

        static BLL.DLMSOperator Connect(int port, ushort sap)
        {
            ClassDLMS.IsCheckedLic = true; // the tests begin behind the licence check
            BLL.DLMSOperator oper = new BLL.DLMSOperator();
            CommunicationParameters param = oper.GetClassDLMS._classDLMS.CommunicationParam;
            param.GprsParam.ServerIpAddress = "127.0.0.1";
            param.GprsParam.ServerIpPort = port.ToString();
            param.GprsParam.SourceAddr = 0x10;
            param.GprsParam.DestinedAddr = sap;
            param.AARQParam.ApplicationContextName = "LN";
            param.AARQParam.MechanismName = "LOW SECURITY";
            param.AARQParam.ClientMaxReceivePDUSize = 0xFFFF;
            param.AARQParam.ConfirmService = true;
            param.SecInfo.UsingLlsKey = "12345678"; // the shipped MeterStandIn.ini
            Assert.Equal(ConnectResult.ConnectOk, oper.GprsDirectlyConnect());
            return oper;
        }
    }
}
