using System;
using System.IO;
using System.Runtime.InteropServices;
using Melsazo.DLMS.Algorithm;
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
        public void HdlcConnect_AcceptsAUaWithRightCheck_AndRefusesABrokenOne()
        {
            // UA from server 0x01 to client 0x10; its frame check sequence is 01 40.
            byte[] ua = { 0x7E, 0xA0, 0x07, 0x21, 0x03, 0x73, 0x01, 0x40, 0x7E };
            Assert.True(Connect(ua));
            ua[7] = 0x41;
            Assert.Throws<Exception>(() => Connect(ua));
        }

        [Fact]
        public void DataXml_WithAnEmptyArrayAndStructure_KeepsTheItemsAfterThem()
        {
            string xml = "<Structure Qty=\"0003\" ><Array Qty=\"0000\" /><Structure Qty=\"0000\" /><Unsigned Value=\"05\" /></Structure><Unsigned Value=\"07\" />";
            DlmsDataItem item = new DlmsDataItem();
            Assert.True(item.ParseXml(ref xml));
            Assert.Equal("05", ((DlmsStructure)item.Value).Items[2].Value);
            Assert.Equal("<Unsigned Value=\"07\" />", xml);
        }

        [Fact]
        public void MeterStatusConfig_ReadsBackTheAttributeItWrites()
        {
            ReadMeterStatusConfig config = new ReadMeterStatusConfig { StartTime = "", LastExecuteTime = "", StatusObis = "0000600A01FF", StatusAttribute = 16, StatusMask = "" };
            Assert.Equal(16, ReadMeterStatusConfig.LoadFromXml(ReadMeterStatusConfig.ToXmlString(config)).StatusAttribute);
        }

        [Fact]
        public void G3RoutePath_IsReadWithItsValidityTimeAndLockModeBeforeTheHops()
        {
            MeterPathStruct path = G3Route.LoadFromXML("<Structure Qty=\"0003\"><LongUnsigned Value=\"001E\" /><Unsigned Value=\"01\" /><OctetString Value=\"4142\" /></Structure>");
            Assert.Equal(30, path.validtimeinmin);
            Assert.Equal(1, path.lockmodu);
            Assert.Equal(new[] { "4142" }, path.meter_device_name);
        }

        [Fact]
        public void G3TopologyEx_ANodeListItWrites_IsReadBackWithEachRepeaterAndItsValue()
        {
            G3TopologyExType node = new G3TopologyExType { ShortAddr = 0x12, NodeDeviceName = "4142", RegisterTime = CustomDateTime.Parse("07E801010100000000800000"), Phase = 1,
                RepeaterShortAddrList = new System.Collections.Generic.List<ushort> { 3, 4 }, ReperterValueList = new System.Collections.Generic.List<ushort> { 7, 8 } };
            G3TopologyExType loaded = G3TopologyExType.ListLoadFromXml(G3TopologyExType.ListToXmlString(new System.Collections.Generic.List<G3TopologyExType> { node }))[0];
            Assert.Equal(0x12, loaded.ShortAddr);
            Assert.Equal(new ushort[] { 3, 4 }, loaded.RepeaterShortAddrList);
            Assert.Equal(new ushort[] { 7, 8 }, loaded.ReperterValueList);
            Assert.Equal(new ushort[] { 3, 4 }, G3TopologyExType.LoadFromXml(G3TopologyExType.ToXmlString(node)).RepeaterShortAddrList);
        }

        [Fact]
        public void AesEncrypt_OfTwoBlocks_GivesBothCipherBlocks()
        {
            string key = "00112233445566778899AABBCCDDEEFF", plain = "000102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1F";
            Security security = new Security(key, EncryptType.AES);
            Assert.True(security.Init());
            string cipher = "";
            Assert.True(security.EncryptWithAES(plain, ref cipher));
            security.Destroy();
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Mode = System.Security.Cryptography.CipherMode.ECB;
                aes.Padding = System.Security.Cryptography.PaddingMode.None;
                aes.Key = UsefulFunction.OctetStringToByteArray(key);
                Assert.Equal(BitConverter.ToString(aes.CreateEncryptor().TransformFinalBlock(UsefulFunction.OctetStringToByteArray(plain), 0, 32)).Replace("-", ""), cipher);
            }
        }

        [Fact]
        public void GeneralCiphering1e1s_IsCipheredUnderTheKeyTheMeterAgreesFromTheSentEphemeralKey()
        {
            byte[] clientPublic = null, clientPrivate = null, meterPublic = null, meterPrivate = null;
            new AlgKeyPairWithEccP256().CreateKeyPair(ref clientPublic, ref clientPrivate);
            new AlgKeyPairWithEccP256().CreateKeyPair(ref meterPublic, ref meterPrivate);
            KeyPairInfo agreement = new KeyPairInfo { PrivateKeyClient = UsefulFunction.ByteArrayToOctetString(clientPrivate), PublicKeyServer = UsefulFunction.ByteArrayToOctetString(meterPublic) };
            string titleClient = "4D454C0000000001", titleMeter = "4D454C0000000002";
            byte[] plain = { 0xC0, 0x01, 0xC1, 0x00, 0x08, 0x00, 0x00, 0x01, 0x00, 0x00, 0xFF, 0x02, 0x00 }; // get the clock's time
            IntPtr apdu = Marshal.AllocHGlobal(plain.Length);
            Marshal.Copy(plain, 0, apdu, plain.Length);
            object context = Activator.CreateInstance(typeof(ClassDLMS).Assembly.GetType("Melsazo.DLMS.SecurityContext"));
            object[] args = { agreement, agreement, new KeyPairInfo(), "", titleClient, titleMeter, apdu, plain.Length, (byte)0x30, IntPtr.Zero, (byte)0 };
            int length = (int)context.GetType().GetMethod("CipheringApdu_GeneralCiphering_1e1s").Invoke(context, args);
            Marshal.FreeHGlobal(apdu);
            byte[] sent = new byte[length];
            Marshal.Copy((IntPtr)args[9], sent, 0, length);
            Marshal.FreeHGlobal((IntPtr)args[9]);
            // The meter agrees the key from its own agreement key and the ephemeral public key sent in the key info (bytes 36 to 99)
            byte[] ephemeral = new byte[64];
            Array.Copy(sent, 36, ephemeral, 0, 64);
            byte[] key = UsefulFunction.OctetStringToByteArray(AlgKdf.CalculateKey_KDF(meterPrivate, ephemeral, "60857405080300", titleClient, "", titleMeter));
            string tag = "";
            string cipher = new EncryptAlgorithm().GCMEncryptData(plain, key, UsefulFunction.OctetStringToByteArray(titleClient + "00000000"), null, ref tag);
            Assert.Equal(cipher, UsefulFunction.ByteArrayToOctetString(sent).Substring(170 * 2, plain.Length * 2));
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
