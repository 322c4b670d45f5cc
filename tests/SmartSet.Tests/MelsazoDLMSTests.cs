using System;
using System.IO;
using Melsazo.DLMS;
using Melsazo.DLMS.Layer.PhysicalLayer;
using Melsazo.DLMS.Layer.ProtocolLayer;
using Xunit;

namespace SmartSet.Tests
{
    public class MelsazoDLMSTests
    {
        [Fact]
        public void DeviceConnect_WithoutLicence_IsRefused()
        {
            ClassDLMS.IsCheckedLic = false;
            ClassDLMS dlms = new ClassDLMS();
            dlms.LicDir = Path.Combine(Path.GetTempPath(), "melsazo_no_licence");
            Assert.Equal(ConnectResult.LicError, dlms.DeviceConnect());
            Assert.False(ClassDLMS.IsCheckedLic);
        }

        [Fact]
        public void Lic_RefusesMissingAndForgedFiles_AndWritesRequest()
        {
            string dir = Path.Combine(Path.GetTempPath(), "melsazo_lic_test");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "DLMS.lic");
            File.Delete(path);
            License.Lic lic = new License.Lic("PRODUCT-1");
            int dayLeft = 0;
            Assert.Equal(License.LicState.FILE_NOT_FOUND, lic.ReadLicenceFile(path, ref dayLeft));
            Assert.Contains("Machine=" + License.Lic.MachineId, File.ReadAllText(Path.Combine(dir, "DLMS.Rawx")));

            File.WriteAllText(path, "Product=PRODUCT-1\r\nMachine=" + License.Lic.MachineId + "\r\nExpire=2999-01-01\r\nSignature=" + Convert.ToBase64String(new byte[128]) + "\r\n");
            Assert.Equal(License.LicState.INVALID, lic.ReadLicenceFile(path, ref dayLeft));
            Assert.Equal(0, dayLeft);
        }

        [Fact]
        public void RFC3394_WrapsTheStandardVector_AndRefusesAWrongMasterKey()
        {
            string kek = "000102030405060708090A0B0C0D0E0F";
            string wrapped = EncryptAlgorithm.RFC3394_WrapKey("00112233445566778899AABBCCDDEEFF", kek);
            Assert.Equal("1FA68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE5", wrapped.Replace(" ", ""));
            Assert.Equal("00112233445566778899AABBCCDDEEFF", EncryptAlgorithm.RFC3394_UnwrapKey(wrapped, kek).Replace(" ", ""));
            Assert.Equal("", EncryptAlgorithm.RFC3394_UnwrapKey(wrapped, "0F0E0D0C0B0A09080706050403020100"));
        }

        [Fact]
        public void HdlcConnect_AcceptsAUaWithRightCheck_AndRefusesABrokenOne()
        {
            // UA from server 0x01 to client 0x10; its frame check sequence is 01 40.
            byte[] ua = { 0x7E, 0xA0, 0x07, 0x21, 0x03, 0x73, 0x01, 0x40, 0x7E };
            Assert.True(Connect(ua));
            ua[7] = 0x41;
            Assert.Throws<Exception>(() => Connect(ua));
        }

        private static bool Connect(byte[] reply)
        {
            AnsweringPort port = new AnsweringPort(reply);
            MelsazoHDLCProcotol hdlc = new MelsazoHDLCProcotol(port);
            hdlc.enHeartbeat = false;
            hdlc.ServerAddressSize = 1;
            hdlc.ServerUpperMACAddressValue = 1;
            hdlc.ClientMacAddress = 0x10;
            bool connected = hdlc.DL_CONNECT();
            // The SNRM goes to server 0x01 (address byte 03) from client 0x10 (21).
            Assert.Equal(new byte[] { 0x7E, 0xA0 }, new[] { port.Sent[0], port.Sent[1] });
            Assert.Equal(0x03, port.Sent[3]);
            Assert.Equal(0x21, port.Sent[4]);
            Assert.Equal(0x93, port.Sent[5]);
            return connected;
        }

        /// <summary>Test double of a physical link: records what is sent and answers one fixed frame.</summary>
        private class AnsweringPort : IPhyLayerProvider
        {
            private readonly byte[] reply;
            public byte[] Sent;

            public AnsweringPort(byte[] reply)
            {
                this.reply = reply;
            }

            public override bool PH_CONNECT() { return true; }
            public override void PH_ABORT() { }
            public override void PH_CLEAR() { }
            public override void PH_WRITE(byte[] data, int offset, int len) { }

            public override int PH_READ(out byte[] data, int offset, int len)
            {
                data = new byte[0];
                return 0;
            }

            public override int PH_DATA(byte[] inData, out byte[] outData)
            {
                Sent = inData;
                outData = (byte[])reply.Clone();
                return outData.Length;
            }

            protected override void Dispose(bool disposing) { }
        }
    }
}
