using System;
using System.IO;

namespace SmartSet.Common
{
    /// <summary>
    /// The point-to-point bin file of the Cetus02 meters: a set request that a form builds with
    /// "save to bin file" instead of sending it is added to this file, to be loaded into the meter
    /// later.
    /// </summary>
    public static class BinFileClass
    {
        /// <summary>
        /// The file the set requests are added to, beside the program.
        /// </summary>
        public static string Cetus02_P2P_BinFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cetus02_P2P.bin");

        /// <summary>
        /// Adds one encoded set request (hex text, spaces allowed) at the end of the bin file.
        /// </summary>
        public static void Refresh_Cetus02_P2P_BinFile(string pduHex)
        {
            string hex = (pduHex ?? "").Replace(" ", "");
            byte[] pdu = new byte[hex.Length / 2];
            for (int i = 0; i < pdu.Length; i++)
                pdu[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            using (FileStream fs = new FileStream(Cetus02_P2P_BinFilePath, FileMode.Append, FileAccess.Write))
            {
                fs.Write(pdu, 0, pdu.Length);
            }
        }
    }
}
