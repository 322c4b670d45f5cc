using System;
using System.IO;
using System.Linq;
using Melsazo.DLMS;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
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
    }
}
