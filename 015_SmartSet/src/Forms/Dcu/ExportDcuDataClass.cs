using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Files of meter data that the DCU's FTP upload sends on.
    /// </summary>
    public static class ExportDcuDataClass
    {
        /// <summary>
        /// Writes a profile's block data to [baseDir]\FTP\[meterNo]_[obis]_[time].dat, ciphered as
        /// DLMS suite 0 ciphers (AES-128-GCM, the meter's encryption key as key, its
        /// authentication key as authenticated data): a 12-byte random IV, then the ciphertext and
        /// its 16-byte tag. Only the newest maxFiles files of the meter are kept.
        /// </summary>
        public static void SaveEncryptedFiles(string meterNo, string eKey, string aKey, string obis, byte[] pduData, string baseDir, int maxFiles)
        {
            string folder = Path.Combine(baseDir, "FTP");
            Directory.CreateDirectory(folder);

            byte[] iv = new byte[12];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(iv);
            }
            GcmBlockCipher gcm = new GcmBlockCipher(new AesEngine());
            gcm.Init(true, new AeadParameters(new KeyParameter(HexToBytes(eKey)), 128, iv, HexToBytes(aKey)));
            byte[] cipher = new byte[gcm.GetOutputSize(pduData.Length)];
            int len = gcm.ProcessBytes(pduData, 0, pduData.Length, cipher, 0);
            gcm.DoFinal(cipher, len);

            string file = Path.Combine(folder, meterNo + "_" + obis + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".dat");
            File.WriteAllBytes(file, iv.Concat(cipher).ToArray());

            string[] old = Directory.GetFiles(folder, meterNo + "_*.dat").OrderByDescending(f => f).Skip(maxFiles).ToArray();
            foreach (string f in old)
            {
                File.Delete(f);
            }
        }

        private static byte[] HexToBytes(string hex)
        {
            hex = (hex ?? string.Empty).Replace(" ", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
