/*
 * Wraps the native Cosem library that converts between binary PDUs and their XML form, and copies
 * the library's result buffers into managed memory. The native calls return a buffer handle that
 * is read through KFCosem_XmlPduBufferSize and KFCosem_XmlPduBufferData and then freed with
 * KFCosem_XmlPduBufferRelease. Both helpers here follow that order: size, data pointer, copy,
 * release. After copying, one helper turns the bytes into a string, while the other also writes
 * them to a file.
 */
namespace Melsazo.DLMS
{
    using System;
    using System.Runtime.InteropServices;

    internal class CosemAPI
    {
        /// <summary>
        /// Sequential layout with Unicode strings lets the marshaler map the native status record
        /// field by field. ErrorMessage is a fixed inline buffer of 256 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct XmlPduStatus
        {
            internal int ErrorKind;        // ERRORKIND
            internal int ErrorIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            internal string ErrorMessage;     // Defined Exception etc
        }

        /// <summary>
        /// Values reported in ErrorKind. Callers in this code treat anything other than zero as a
        /// failure.
        /// </summary>
        internal const int XMLPDU_NO_ERROR = 0;
        internal const int XMLPDU_XML_ERROR = 1;
        internal const int XMLPDU_OBJECT_ERROR = 2;
        internal const int XMLPDU_PDU_ERROR = 3;


        [DllImport("Cosem.dll", CharSet = CharSet.Unicode)]
        public static extern void KFCosem_XmlToPdu
                (
                    string XmlRef,
                    ref IntPtr XmlPduBuffer,
                    ref XmlPduStatus Status
                );

        [DllImport("Cosem.dll")]
        public static extern void KFCosem_PduToXml
                (
                    IntPtr PduRef,
                    int PduSize,
                    ref IntPtr XmlPduBuffer,
                    ref XmlPduStatus Status
                );
        [DllImport("Cosem.dll")]
        public static extern IntPtr KFCosem_XmlPduBufferData(IntPtr Buffer);

        [DllImport("Cosem.dll")]
        public static extern int KFCosem_XmlPduBufferSize(IntPtr Buffer);

        /// <summary>
        /// Takes the handle by reference; the helpers below do not touch the handle after this
        /// call.
        /// </summary>
        [DllImport("Cosem.dll")]
        public static extern void KFCosem_XmlPduBufferRelease(ref IntPtr Buffer);
        /// <summary>
        /// 将C++的char*转化为c#的string类型
        /// </summary>
        /// <param name="xmlPtr"></param>
        /// <returns></returns>
        internal static string IntPtrToString(ref IntPtr xmlPtr)
        {
            int size = KFCosem_XmlPduBufferSize(xmlPtr);
            IntPtr ipData = KFCosem_XmlPduBufferData(xmlPtr);
            byte[] bxmlByte = new byte[size];
            Marshal.Copy(ipData, bxmlByte, 0, size);
            // Release comes only after Marshal.Copy, because ipData points into the buffer being
            // freed.
            KFCosem_XmlPduBufferRelease(ref xmlPtr);

            char[] cxmlPdu = new char[size];
            // Each byte becomes the char with the same code, so 0x3C becomes '<'. Multi-byte UTF-8
            // sequences are not combined, so non-ASCII text comes out as one char per byte.
            for (int i = 0; i < size; i++)
            {
                cxmlPdu[i] = Convert.ToChar(bxmlByte[i]);
            }
            bxmlByte = null;
            GC.Collect();
            string retString = new string(cxmlPdu);
            cxmlPdu = null;
            GC.Collect();
            return retString;
        }

        internal static string LargePtrToFile(ref IntPtr xmlPtr, string cosemxml)
        {
            UsefulFunction.SaveLog("Start execute KFCosem_XmlPduBufferSize");
            int size = KFCosem_XmlPduBufferSize(xmlPtr);
            UsefulFunction.SaveLog("Start execute KFCosem_XmlPduBufferData");
            IntPtr ipData = KFCosem_XmlPduBufferData(xmlPtr);
            byte[] bxmlByte = new byte[size];            
            UsefulFunction.SaveLog("Start execute Marshal.Copy");
            Marshal.Copy(ipData, bxmlByte, 0, size);
            UsefulFunction.SaveLog("Start execute KFCosem_XmlPduBufferRelease");
            KFCosem_XmlPduBufferRelease(ref xmlPtr);
            UsefulFunction.SaveLog("Start write CosemXml.xml");
            try
            {
                // FileMode.Create overwrites any existing file at the cosemxml path. A write
                // failure is only logged, and the bytes are still converted and returned below.
                using (System.IO.FileStream stream = new System.IO.FileStream(cosemxml, System.IO.FileMode.Create))
                {
                    stream.Write(bxmlByte, 0, bxmlByte.Length);
                    stream.Close();
                }
                UsefulFunction.SaveLog("Write CosemXml.xml success");
            }
            catch (Exception exp)
            {
                UsefulFunction.SaveLog("Write CosemXml.xml error:" + exp.Message);
            }
            string ret=UsefulFunction.ByteArrayToString(bxmlByte);
            bxmlByte = null;
            GC.Collect();
            return ret;
        }

    }
}
