using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Melsazo.DLMS;
using Xunit;

namespace SmartSet.Tests
{
    // Cosem.dll's replacement (stubs/native/cosem) through 010's own declarations: CosemAPI (internal, so reached by
    // reflection) and the public Security class. Expected bytes are the DLMS/COSEM encodings written out by hand.
    public class CosemTests
    {
        static readonly Type Api = typeof(ClassDLMS).Assembly.GetType("Melsazo.DLMS.CosemAPI", true);
        const BindingFlags Static = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static object Call(string name, params object[] args)
        {
            return Api.GetMethod(name, Static).Invoke(null, args);
        }

        static int Kind(object status, out string message)
        {
            message = (string)status.GetType().GetField("ErrorMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(status);
            return (int)status.GetType().GetField("ErrorKind", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(status);
        }

        // As 010 reads a PDU: KFCosem_XmlToPdu, then IntPtrToString (one char per byte, buffer released).
        static int ToPdu(string xml, out byte[] pdu, out string message)
        {
            object[] args = { xml, IntPtr.Zero, Activator.CreateInstance(Api.GetNestedType("XmlPduStatus", BindingFlags.NonPublic)) };
            Call("KFCosem_XmlToPdu", args);
            int kind = Kind(args[2], out message);
            pdu = null;
            if (kind == 0)
            {
                object[] buffer = { args[1] };
                string text = (string)Call("IntPtrToString", buffer);
                Assert.Equal(IntPtr.Zero, (IntPtr)buffer[0]);
                pdu = Array.ConvertAll(text.ToCharArray(), c => (byte)c);
            }
            return kind;
        }

        static int ToXml(byte[] pdu, out string xml, out string message)
        {
            IntPtr p = Marshal.AllocHGlobal(pdu.Length);
            Marshal.Copy(pdu, 0, p, pdu.Length);
            object[] args = { p, pdu.Length, IntPtr.Zero, Activator.CreateInstance(Api.GetNestedType("XmlPduStatus", BindingFlags.NonPublic)) };
            Call("KFCosem_PduToXml", args);
            Marshal.FreeHGlobal(p);
            int kind = Kind(args[3], out message);
            xml = kind == 0 ? (string)Call("IntPtrToString", new object[] { args[2] }) : null;
            return kind;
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
            string back, message;
            Assert.True(ToPdu(xml, out pdu, out message) == 0, message);
            Assert.Equal(BitConverter.ToString(Hex(pduHex)), BitConverter.ToString(pdu));
            Assert.True(ToXml(pdu, out back, out message) == 0, message);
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
            string xml, message;
            Assert.Equal(3, ToXml(Hex("C4 01 C1 00 09 06 0000"), out xml, out message)); // octet string cut short
            Assert.Equal(2, ToPdu("<Data><Decimal Value=\"01\" /></Data>", out pdu, out message));
            Assert.Contains("Decimal", message);
            Assert.Equal(1, ToPdu("<GetRequest><GetRequestNormal>", out pdu, out message));
        }

        [Fact]
        public void SecurityInstance_CiphersAndDeciphers()
        {
            // FIPS-197 appendix C.1: AES-128
            Security security = new Security("000102030405060708090A0B0C0D0E0F", EncryptType.AES);
            Assert.True(security.Init());
            string cipher = "", plain = "";
            Assert.True(security.EncryptWithAES("00112233445566778899AABBCCDDEEFF", ref cipher));
            Assert.Equal("69C4E0D86A7B0430D8CDB78070B4C55A", cipher);
            Assert.True(security.DecryptWithAES(cipher, ref plain));
            Assert.Equal("00112233445566778899AABBCCDDEEFF", plain);
            security.Destroy();
            Assert.False(security.IsInit);
        }
    }
}
