/*
 * Gzip-compresses a byte array in memory with SharpZipLib, closing the stream before ToArray so
 * the gzip trailer is written.
 */
namespace SmartSet.Common
{
    public class ZipHelper
    {
        public static byte[] CompressGZip(byte[] rawData)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.Stream compressedzipStream = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(ms);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            compressedzipStream.Close();
            return ms.ToArray();
        }
    }
}
