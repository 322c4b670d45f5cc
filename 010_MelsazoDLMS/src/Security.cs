/*
 * Wraps native COSEM security routines from Cosem.dll so that hex strings can be encrypted and
 * decrypted with one cipher key. The constructor only stores the key and mode; Init decodes the
 * key, copies it into unmanaged memory and creates the native instance. After that the encrypt and
 * decrypt calls reuse the same parameter struct. Destroy releases the native instance and the
 * unmanaged key. Every public call reports failure through ClassDLMS.resMessage and a false
 * return, and converts hex text to bytes and back around each native call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    public class Security
    {
        public class SecurityAPI
        {
            /// <summary>
            /// Marshalled by ref to the native functions; this class fills only cipherType,
            /// cipherKey and cipherKeyLen, so the other fields keep their default zero or
            /// IntPtr.Zero values.
            /// </summary>
            internal struct TSecurityParameters
            {
                internal int cipherType;
                internal System.IntPtr cipherKey;
                internal System.Byte cipherKeyLen;
                internal System.IntPtr aesSecurityObj;
                internal System.Byte securitySuiteId;
                internal System.Byte keySet;
                internal System.IntPtr xDLMSPDUObj;
            }

            #region Securit
            [DllImport("Cosem.dll", EntryPoint = "KFCosem_CreateSecurityInstance")]
            internal static extern void KFCosem_CreateSecurityInstance(ref TSecurityParameters securityParams);

            [DllImport("Cosem.dll", EntryPoint = "KFCosem_DestroySecurityInstance")]
            internal static extern void KFCosem_DestroySecurityInstance(ref TSecurityParameters securityParams);

            [DllImport("Cosem.dll", EntryPoint = "KFCosem_Encrypt")]
            internal static extern void KFCosem_Encrypt(ref TSecurityParameters securityParams,
                    IntPtr pPlainBuf, ref IntPtr pCipherBuf, int bufSize);

            [DllImport("Cosem.dll", EntryPoint = "KFCosem_Decrypt")]
            internal static extern void KFCosem_Decrypt(ref TSecurityParameters securityParams,
            IntPtr pCipherBuf, ref IntPtr pPlainBuf, int bufSize);
            #endregion
        }

        /// <summary>
        /// Shared by Init, Destroy and all encrypt and decrypt calls, so the native instance state
        /// stays in this one struct for the object's lifetime.
        /// </summary>
        private SecurityAPI.TSecurityParameters securityParams;
        private bool isInit;
        private string cipherKey;
        private EncryptType encryptMode;

        public bool IsInit
        {
            get
            {
                return isInit;
            }
        }
        public string CipherKey
        {
            get
            {
                return cipherKey;
            }
        }
        public EncryptType EncryptMode
        {
            get
            {
                return encryptMode;
            }
        }

        /// <summary>
        /// Stores settings only; nothing native is allocated until Init succeeds.
        /// </summary>
        public Security(string cipherKey, EncryptType encryptMode)
        {
            this.isInit = false;
            this.cipherKey = cipherKey;
            this.encryptMode = encryptMode;
        }

        /// <summary>
        /// The key must decode to exactly 16 bytes, for example 32 hex characters; any other length
        /// or any non-hex pair fails before unmanaged memory is allocated.
        /// </summary>
        public bool Init()
        {
            byte[] bArr;
            int length;
            if (!GraphicStringToByteArray(this.cipherKey, out bArr, out length))
            {
                ClassDLMS.resMessage = "The format of Cipher-Key is error";
                return false;
            }
            if (length != 16)
            {
                ClassDLMS.resMessage = "The length of key is error";
                return false;
            }
            // The mode enum's numeric value is passed as the native cipher type.
            securityParams.cipherKeyLen = (System.Byte)length;
            securityParams.cipherType = (int)encryptMode;
            // Key bytes go into unmanaged memory because the struct carries only a pointer;
            // Destroy frees this block.
            securityParams.cipherKey = Marshal.AllocHGlobal(length);
            Marshal.Copy(bArr, 0, securityParams.cipherKey, length);
            try
            {
                SecurityAPI.KFCosem_CreateSecurityInstance(ref securityParams);
                // Set only when the native call returns without throwing, which gates every
                // encrypt and decrypt call.
                this.isInit = true;
                return true;
            }
            catch (Exception ex)
            {
                ClassDLMS.resMessage = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Tears down the native instance first while the key pointer it holds is still valid, then
        /// frees the key block.
        /// </summary>
        public void Destroy()
        {
            if (this.isInit)
            {
                this.isInit = false;
                SecurityAPI.KFCosem_DestroySecurityInstance(ref securityParams);
            }
            if (securityParams.cipherKey != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(securityParams.cipherKey);
                // Resetting to IntPtr.Zero makes a repeated Destroy skip the free.
                securityParams.cipherKey = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Splits the text with a division length of 2 and parses each piece as hex, so "0A1B"
        /// gives {0x0A, 0x1B}; any exception, including a bad digit, yields false, a null array and
        /// zero length.
        /// </summary>
        private bool GraphicStringToByteArray(string gs, out byte[] bArr, out int length)
        {
            try
            {
                string[] sArr=UsefulFunction.StringSplitWithDivLength(gs,2);
                length = sArr.Length;
                bArr = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    bArr[i] = Convert.ToByte(sArr[i], 16);
                }
                return true;
            }
            catch
            {
                bArr = null;  length = 0;
                return false;
            }
        }
        /// <summary>
        /// Writes each byte as two uppercase hex digits, so {0x0A, 0xFF} becomes "0AFF"; always
        /// returns true.
        /// </summary>
        private bool ByteArrayToGraphicString(byte[] bArr, ref string gs)
        {
            gs = "";
            foreach (byte b in bArr)
            {
                gs += b.ToString("X2");
            }
            return true;
        }

        /// <summary>
        /// Logs the plain, IV and cipher strings, and checks both formats before checking isInit.
        /// </summary>
        public bool EncryptWithAES(string plainString, string ivString, ref string cipherString)
        {
            UsefulFunction.SaveLog("EncryptWithAES-PlainStr : ", plainString, true);
            UsefulFunction.SaveLog("EncryptWithAES-IvStr    : ", ivString, true);
            byte[] bArr;
            int length;
            if (!GraphicStringToByteArray(plainString, out bArr, out length))
            {
                ClassDLMS.resMessage = "Format Error";
                return false;
            }
            byte[] ivArr;
            int ivArrLen;
            if (!GraphicStringToByteArray(ivString, out ivArr, out ivArrLen))
            {
                ClassDLMS.resMessage = "Format Error";
                return false;
            }
            if (!isInit)
            {
                ClassDLMS.resMessage = "Not init";
                return false;
            }
            // The IV is indexed by the plaintext length, so it must decode to at least as many
            // bytes as the plaintext. For example, 0x12 XOR 0x34 gives 0x26 before encryption.
            byte[] tmpArr = new byte[length];
            for (int i = 0; i < length; i++)
            {
                tmpArr[i] = (byte)(bArr[i] ^ ivArr[i]);
            }
            // Input and output buffers are sized to the plaintext length; both are freed in the
            // finally block even if the native call throws.
            IntPtr bArrPtr = Marshal.AllocHGlobal(length);
            IntPtr rArrPtr = Marshal.AllocHGlobal(length);
            try
            {
                Marshal.Copy(tmpArr, 0, bArrPtr, length);
                SecurityAPI.KFCosem_Encrypt(ref securityParams, bArrPtr, ref rArrPtr, length);
                byte[] rArr = new byte[length];
                // As many bytes are read back from the native output buffer as the input holds.
                Marshal.Copy(rArrPtr, rArr, 0, length);
                bool re = ByteArrayToGraphicString(rArr, ref cipherString);
                UsefulFunction.SaveLog("EncryptWithAES-CipherStr: ",cipherString, true);
                return re;
            }
            finally
            {
                Marshal.FreeHGlobal(bArrPtr);
                Marshal.FreeHGlobal(rArrPtr);
            }
        }
        /// <summary>
        /// Same flow as the IV overload, but the decoded bytes go to the native encrypt unchanged.
        /// </summary>
        public bool EncryptWithAES(string plainString,ref string cipherString)
        {
            UsefulFunction.SaveLog("EncryptWithAES-PlainStr : ", plainString, true);
            byte[] bArr;
            int length;
            if (!GraphicStringToByteArray(plainString, out bArr, out length))
            {
                ClassDLMS.resMessage = "Format Error";
                return false;
            }
            if (!isInit)
            {
                ClassDLMS.resMessage = "Not init";
                return false;
            }
            // Output is assumed to be exactly as long as the input; only length bytes are read
            // back.
            IntPtr bArrPtr = Marshal.AllocHGlobal(length);
            IntPtr rArrPtr = Marshal.AllocHGlobal(length);
            try
            {
                Marshal.Copy(bArr, 0, bArrPtr, length);
                SecurityAPI.KFCosem_Encrypt(ref securityParams, bArrPtr, ref rArrPtr, length);
                byte[] rArr = new byte[length];
                Marshal.Copy(rArrPtr, rArr, 0, length);
                bool re = ByteArrayToGraphicString(rArr, ref cipherString);
                UsefulFunction.SaveLog("EncryptWithAES-CipherStr: ", cipherString, true);
                return re;
            }
            finally
            {
                Marshal.FreeHGlobal(bArrPtr);
                Marshal.FreeHGlobal(rArrPtr);
            }
        }

        /// <summary>
        /// Unlike the encrypt methods, this path writes no log entries.
        /// </summary>
        public bool DecryptWithAES(string cipherString,ref string plainString)
        {
            byte[] bArr;
            int length;
            if (!GraphicStringToByteArray(cipherString, out bArr, out length))
            {
                ClassDLMS.resMessage = "Format Error";
                return false;
            }
            if (!isInit)
            {
                ClassDLMS.resMessage = "Not init";
                return false;
            }
            // The names are swapped here: rArrPtr holds the cipher input and bArrPtr receives the
            // plaintext.
            IntPtr bArrPtr = Marshal.AllocHGlobal(length);
            IntPtr rArrPtr = Marshal.AllocHGlobal(length);
            try
            {
                Marshal.Copy(bArr, 0, rArrPtr, length);
                SecurityAPI.KFCosem_Decrypt(ref securityParams, rArrPtr, ref bArrPtr, length);
                byte[] rArr = new byte[length];
                // The decrypted bytes are read from bArrPtr, the buffer the native call wrote to,
                // and returned as uppercase hex.
                Marshal.Copy(bArrPtr, rArr, 0, length);
                bool re = ByteArrayToGraphicString(rArr, ref plainString);
                return re;
            }
            finally
            {
                Marshal.FreeHGlobal(bArrPtr);
                Marshal.FreeHGlobal(rArrPtr);
            }
        }
    }
}
