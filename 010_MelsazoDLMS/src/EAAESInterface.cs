/*
 * Declares P/Invoke bindings to exported functions of a native EncryptAlgorithm.dll, grouped into
 * static classes. Each function takes a handle by ref as its first argument and returns an int.
 * Buffers cross as IntPtr, so inputs must point to unmanaged memory, and outputs come back through
 * ref IntPtr parameters. No CallingConvention is given, so the platform default for DllImport
 * applies. The EntryPoint strings, not the C# method names, must match the DLL's exports.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    public class EAInterface
    {
        /// <summary>
        /// Binds the C# name CloseHandle to the export CloseEncryptHandle. The handle is passed by
        /// ref, so the native side can change the caller's variable.
        /// </summary>
        [DllImport("EncryptAlgorithm.dll", EntryPoint = "CloseEncryptHandle")]
        public static extern int CloseHandle(ref IntPtr hObj);
    }

    public class EAAESInterface
    {
        // aes data encrypt route
        [DllImport("EncryptAlgorithm.dll", EntryPoint = "EncryptData_AES")]
        public static extern int AESEncryptData(ref IntPtr hObj, int aesMode, IntPtr key, IntPtr iv, IntPtr plainBuf,
            UInt32 bufLen, ref IntPtr encryptBuf, ref UInt32 encryptLen);

        // aes data decrypt route
        [DllImport("EncryptAlgorithm.dll", EntryPoint = "DecryptData_AES")]
        public static extern int AESDecryptData(ref IntPtr hObj, int aesMode, IntPtr key, IntPtr iv, IntPtr encryptBuf, UInt32 bufLen,
            ref IntPtr plainBuf, ref UInt32 decryptLen);

        [DllImport("EncryptAlgorithm.dll", EntryPoint = "AES_CMAC_Data")]
        public static extern int AES_CMAC_Data(ref IntPtr hObj, IntPtr key, IntPtr data, int dataLength, ref IntPtr mac);
    }

    public class EAGCMInterface
    {
        /// <summary>
        /// Key, IV and AAD lengths are passed explicitly alongside their pointers, unlike the AES
        /// calls, which take only a data length.
        /// </summary>
        [DllImport("EncryptAlgorithm.dll", EntryPoint = "GCM_Encrypt_Packet")]
        public static extern int GCMEncryptData(ref IntPtr hObj, IntPtr key, int keyLen, IntPtr iv, int ivLen,
            IntPtr plainBuf, int bufLen, IntPtr aadBuf, int addLen, ref IntPtr cipherBuf, ref IntPtr tag, int tagLen);

        [DllImport("EncryptAlgorithm.dll", EntryPoint = "GCM_Decrypt_Packet")]
        public static extern int GCMDecryptData(ref IntPtr hObj, IntPtr key, int keyLen, IntPtr iv, int ivLen,
            IntPtr cipherBuf, int cipherLen, IntPtr aadBuf, int addLen, ref IntPtr plainBuf, ref IntPtr tag, int tagLen);
    }

    public class EAMD5Interface
    {
        [DllImport("EncryptAlgorithm.dll", EntryPoint = "MD5_Compute")]
        public static extern int MD5Compute(ref IntPtr hObj, IntPtr buf, UInt32 bufLen, ref IntPtr md5Dig, ref Int32 digSize);
    }

    public class EASHA1Interface
    {
        [DllImport("EncryptAlgorithm.dll", EntryPoint = "SHA1_Compute")]
        public static extern int SHA1Compute(ref IntPtr hObj, IntPtr buf, UInt32 bufLen, ref IntPtr md5Dig, ref Int32 digSize);
    }

    public class EAAESWrapInterface
    {
        /// <summary>
        /// None of the key-wrap calls take a length argument for any of their buffers.
        /// </summary>
        [DllImport("EncryptAlgorithm.dll", EntryPoint = "AES_Wrap_Key")]
        public static extern int AESWrapKey(ref IntPtr hObj, IntPtr keyPtr, IntPtr ivPtr, ref IntPtr wrapedPtr, IntPtr dataPtr);

        [DllImport("EncryptAlgorithm.dll", EntryPoint = "AES_Wrap_Key_32")]
        public static extern int AESWrapKey32(ref IntPtr hObj, IntPtr keyPtr, IntPtr ivPtr, ref IntPtr wrapedPtr, IntPtr dataPtr);


        [DllImport("EncryptAlgorithm.dll", EntryPoint = "AES_Unwrap_Key")]
        public static extern int AESUnwrapKey(ref IntPtr hObj, IntPtr keyPtr, IntPtr ivPtr, ref IntPtr unwrapedPtr, IntPtr dataPtr);
    }
}
