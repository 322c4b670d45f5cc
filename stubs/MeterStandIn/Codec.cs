// The meter stand-in's use of the Cosem.dll codec (stubs/native/cosem, libCosem.so here): xDLMS/ACSE APDU bytes <-> the XML that Melsazo.DLMS builds and reads.
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace MeterStandIn
{
    static class Codec
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct Status
        {
            public int Kind;
            public int Index;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Message;
        }

        [DllImport("Cosem", CharSet = CharSet.Unicode)]
        static extern void KFCosem_XmlToPdu(string xml, ref IntPtr buffer, ref Status status);
        [DllImport("Cosem")]
        static extern void KFCosem_PduToXml(IntPtr pdu, int size, ref IntPtr buffer, ref Status status);
        [DllImport("Cosem")]
        static extern IntPtr KFCosem_XmlPduBufferData(IntPtr buffer);
        [DllImport("Cosem")]
        static extern int KFCosem_XmlPduBufferSize(IntPtr buffer);
        [DllImport("Cosem")]
        static extern void KFCosem_XmlPduBufferRelease(ref IntPtr buffer);

        static byte[] Take(IntPtr buffer, Status status)
        {
            if (status.Kind != 0) throw new FormatException(status.Message);
            byte[] data = new byte[KFCosem_XmlPduBufferSize(buffer)];
            Marshal.Copy(KFCosem_XmlPduBufferData(buffer), data, 0, data.Length);
            KFCosem_XmlPduBufferRelease(ref buffer);
            return data;
        }

        public static byte[] ToPdu(string xml)
        {
            IntPtr buffer = IntPtr.Zero;
            Status status = new Status();
            KFCosem_XmlToPdu(xml, ref buffer, ref status);
            return Take(buffer, status);
        }

        public static XmlElement ToXml(byte[] pdu)
        {
            IntPtr buffer = IntPtr.Zero, p = Marshal.AllocHGlobal(pdu.Length);
            Status status = new Status();
            try
            {
                Marshal.Copy(pdu, 0, p, pdu.Length);
                KFCosem_PduToXml(p, pdu.Length, ref buffer, ref status);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Encoding.ASCII.GetString(Take(buffer, status)));
            return doc.DocumentElement;
        }

        /// <summary>One COSEM value (its XML, e.g. &lt;LongUnsigned Value="0102" /&gt;) as A-XDR bytes.</summary>
        public static byte[] DataBytes(string data)
        {
            byte[] pdu = ToPdu("<Data>" + data + "</Data>");
            byte[] raw = new byte[pdu.Length - 1];
            Array.Copy(pdu, 1, raw, 0, raw.Length);
            return raw;
        }

        /// <summary>A-XDR bytes of one COSEM value back to its XML.</summary>
        public static string DataXml(byte[] raw)
        {
            byte[] pdu = new byte[raw.Length + 1];
            pdu[0] = 0xFF;
            raw.CopyTo(pdu, 1);
            XmlElement data = ToXml(pdu);
            if (data.ChildNodes.Count != 1) throw new FormatException("one value expected");
            return data.FirstChild.OuterXml;
        }

        public static string Hex(byte[] b, int offset, int count)
        {
            return BitConverter.ToString(b, offset, count).Replace("-", "");
        }

        public static byte[] Bytes(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return b;
        }
    }
}
