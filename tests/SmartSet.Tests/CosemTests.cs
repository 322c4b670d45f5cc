using System;
using System.Runtime.InteropServices;
using Xunit;

namespace SmartSet.Tests
{
    // Cosem.dll's replacement (stubs/native/cosem) through P/Invoke declarations copied from 010's CosemAPI.cs and
    // Security.cs, which don't compile yet. Expected bytes are the DLMS/COSEM encodings written out by hand.
    public class CosemTests
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct XmlPduStatus
        {
            internal int ErrorKind;
            internal int ErrorIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            internal string ErrorMessage;
        }

        struct TSecurityParameters
        {
            internal int cipherType;
            internal IntPtr cipherKey;
            internal byte cipherKeyLen;
            internal IntPtr aesSecurityObj;
            internal byte securitySuiteId;
            internal byte keySet;
            internal IntPtr xDLMSPDUObj;
        }

        [DllImport("Cosem.dll", CharSet = CharSet.Unicode)]
        static extern void KFCosem_XmlToPdu(string XmlRef, ref IntPtr XmlPduBuffer, ref XmlPduStatus Status);
        [DllImport("Cosem.dll")]
        static extern void KFCosem_PduToXml(IntPtr PduRef, int PduSize, ref IntPtr XmlPduBuffer, ref XmlPduStatus Status);
        [DllImport("Cosem.dll")]
        static extern IntPtr KFCosem_XmlPduBufferData(IntPtr Buffer);
        [DllImport("Cosem.dll")]
        static extern int KFCosem_XmlPduBufferSize(IntPtr Buffer);
        [DllImport("Cosem.dll")]
        static extern void KFCosem_XmlPduBufferRelease(ref IntPtr Buffer);
        [DllImport("Cosem.dll")]
        static extern void KFCosem_CreateSecurityInstance(ref TSecurityParameters securityParams);
        [DllImport("Cosem.dll")]
        static extern void KFCosem_DestroySecurityInstance(ref TSecurityParameters securityParams);
        [DllImport("Cosem.dll")]
        static extern void KFCosem_Encrypt(ref TSecurityParameters securityParams, IntPtr pPlainBuf, ref IntPtr pCipherBuf, int bufSize);
        [DllImport("Cosem.dll")]
        static extern void KFCosem_Decrypt(ref TSecurityParameters securityParams, IntPtr pCipherBuf, ref IntPtr pPlainBuf, int bufSize);

        static byte[] TakeBuffer(ref IntPtr buffer)
        {
            byte[] data = new byte[KFCosem_XmlPduBufferSize(buffer)];
            Marshal.Copy(KFCosem_XmlPduBufferData(buffer), data, 0, data.Length);
            KFCosem_XmlPduBufferRelease(ref buffer);
            Assert.Equal(IntPtr.Zero, buffer);
            return data;
        }

        static XmlPduStatus ToPdu(string xml, out byte[] pdu)
        {
            IntPtr buffer = IntPtr.Zero;
            XmlPduStatus status = new XmlPduStatus();
            KFCosem_XmlToPdu(xml, ref buffer, ref status);
            pdu = status.ErrorKind == 0 ? TakeBuffer(ref buffer) : null;
            return status;
        }

        static XmlPduStatus ToXml(byte[] pdu, out string xml)
        {
            IntPtr buffer = IntPtr.Zero, p = Marshal.AllocHGlobal(pdu.Length);
            XmlPduStatus status = new XmlPduStatus();
            Marshal.Copy(pdu, 0, p, pdu.Length);
            KFCosem_PduToXml(p, pdu.Length, ref buffer, ref status);
            Marshal.FreeHGlobal(p);
            xml = status.ErrorKind == 0 ? System.Text.Encoding.ASCII.GetString(TakeBuffer(ref buffer)) : null;
            return status;
        }

        static byte[] Hex(string s)
        {
            s = s.Replace(" ", "");
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
            return b;
        }

        static void RoundTrip(string xml, string pduHex)
        {
            byte[] pdu;
            string back;
            XmlPduStatus st = ToPdu(xml, out pdu);
            Assert.True(st.ErrorKind == 0, st.ErrorMessage);
            Assert.Equal(BitConverter.ToString(Hex(pduHex)), BitConverter.ToString(pdu));
            st = ToXml(pdu, out back);
            Assert.True(st.ErrorKind == 0, st.ErrorMessage);
            Assert.Equal(xml, back);
        }

        const string ClockTime = "<AttributeDescriptor><ClassId Value=\"0008\" /><InstanceId Value=\"0000010000FF\" /><AttributeId Value=\"02\" /></AttributeDescriptor>";

        [Fact]
        public void GetRequestNormal_RoundTrips()
        {
            RoundTrip("<GetRequest><GetRequestNormal><InvokeIdAndPriority Value=\"C1\" />" + ClockTime + "</GetRequestNormal></GetRequest>",
                // get-request, normal, invoke-id-and-priority, class 8, 0.0.1.0.0.255, attribute 2, no access selection
                "C0 01 C1 0008 0000010000FF 02 00");
        }

        [Fact]
        public void GetResponseNormal_WithStructureOfMixedTypes_RoundTrips()
        {
            RoundTrip("<GetResponse><GetResponseNormal><InvokeIdAndPriority Value=\"C1\" /><Result><Data><Structure Qty=\"0006\">"
                + "<LongUnsigned Value=\"0102\" /><OctetString Value=\"0000010000FF\" /><Integer Value=\"FE\" /><BitString Value=\"1010\" />"
                + "<Array Qty=\"0002\"><DoubleLongUnsigned Value=\"00012345\" /><VisibleString Value=\"414243\" /></Array><NullData />"
                + "</Structure></Data></Result></GetResponseNormal></GetResponse>",
                // get-response, normal, invoke id, result data (0), structure of 6: long-unsigned, octet-string[6], integer,
                // bit-string of 4 bits, array of 2 (double-long-unsigned, visible-string[3]), null-data
                "C4 01 C1 00 02 06 12 0102 09 06 0000010000FF 0F FE 04 04 A0 01 02 06 00012345 0A 03 414243 00");
        }

        [Fact]
        public void SetRequestNormal_RoundTrips()
        {
            RoundTrip("<SetRequest><SetRequestNormal><InvokeIdAndPriority Value=\"C1\" />" + ClockTime
                + "<Value><DateTime Value=\"07E80C1903FFFFFFFF800000\" /></Value></SetRequestNormal></SetRequest>",
                // set-request, normal, invoke id, descriptor, no access selection, value: date-time (12 octets, no length)
                "C1 01 C1 0008 0000010000FF 02 00 19 07E80C1903FFFFFFFF800000");
        }

        [Fact]
        public void AssociationRequest_RoundTrips()
        {
            RoundTrip("<AssociationRequest><ApplicationContextName Value=\"LN\" /><SenderACSERequirements Value=\"1\" />"
                + "<MechanismName Value=\"LOW_SECURITY\" /><CallingAuthenticationValue Value=\"3132333435363738\" />"
                + "<InitiateRequest><ProposedDlmsVersionNumber Value=\"06\" /><ProposedConformance><ConformanceBit Name=\"BlockTransferWithGet\" />"
                + "<ConformanceBit Name=\"Get\" /><ConformanceBit Name=\"Set\" /><ConformanceBit Name=\"SelectiveAccess\" />"
                + "<ConformanceBit Name=\"Action\" /></ProposedConformance><ProposedMaxPduSize Value=\"FFFF\" /></InitiateRequest></AssociationRequest>",
                "60 36"
                + " A1 09 06 07 60 85 74 05 08 01 01"       // application-context-name: logical names, no ciphering
                + " 8A 02 07 80"                            // sender-acse-requirements: authentication
                + " 8B 07 60 85 74 05 08 02 01"             // mechanism-name: low level security
                + " AC 0A 80 08 3132333435363738"           // calling-authentication-value: the password
                + " BE 10 04 0E"                            // user-information: octet string holding the xDLMS InitiateRequest
                + " 01 00 00 00 06 5F1F 04 00 00101D FFFF"); // no key, response-allowed default, no QoS, version 6, conformance, max PDU
        }

        [Fact]
        public void Codec_ReportsBrokenInput()
        {
            byte[] pdu;
            string xml;
            XmlPduStatus st = ToXml(Hex("C4 01 C1 00 09 06 0000"), out xml); // octet string cut short
            Assert.Equal(3, st.ErrorKind);
            Assert.Null(xml);
            st = ToPdu("<Data><Decimal Value=\"01\" /></Data>", out pdu);
            Assert.Equal(2, st.ErrorKind);
            Assert.Contains("Decimal", st.ErrorMessage);
            st = ToPdu("<GetRequest><GetRequestNormal>", out pdu);
            Assert.Equal(1, st.ErrorKind);
        }

        [Fact]
        public void SecurityInstance_CiphersAndDeciphers()
        {
            // FIPS-197 appendix C.1: AES-128
            byte[] key = Hex("000102030405060708090A0B0C0D0E0F"), plain = Hex("00112233445566778899AABBCCDDEEFF");
            TSecurityParameters sp = new TSecurityParameters { cipherKeyLen = 16, cipherKey = Marshal.AllocHGlobal(16) };
            IntPtr a = Marshal.AllocHGlobal(16), b = Marshal.AllocHGlobal(16);
            try
            {
                Marshal.Copy(key, 0, sp.cipherKey, 16);
                KFCosem_CreateSecurityInstance(ref sp);
                Assert.NotEqual(IntPtr.Zero, sp.aesSecurityObj);
                Marshal.Copy(plain, 0, a, 16);
                KFCosem_Encrypt(ref sp, a, ref b, 16);
                byte[] cipher = new byte[16];
                Marshal.Copy(b, cipher, 0, 16);
                Assert.Equal("69-C4-E0-D8-6A-7B-04-30-D8-CD-B7-80-70-B4-C5-5A", BitConverter.ToString(cipher));
                KFCosem_Decrypt(ref sp, b, ref a, 16);
                byte[] back = new byte[16];
                Marshal.Copy(a, back, 0, 16);
                Assert.Equal(plain, back);
                KFCosem_DestroySecurityInstance(ref sp);
                Assert.Equal(IntPtr.Zero, sp.aesSecurityObj);
            }
            finally
            {
                Marshal.FreeHGlobal(a);
                Marshal.FreeHGlobal(b);
                Marshal.FreeHGlobal(sp.cipherKey);
            }
        }
    }
}
