/*
 * Wraps three native AES entry points from EncryptAlgorithm.dll behind two static helpers that
 * encrypt or decrypt a byte array and return the result as an uppercase hex string. Each helper
 * copies the input, the key and, for mode 1 only, the IV into unmanaged memory, then calls the
 * native routine. It copies the output that the routine reports back into a managed array and
 * hex-encodes it. The native call fills a handle, and the finally block closes that handle and
 * frees the input buffers, so this cleanup also runs when marshalling throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS.Algorithm
{
    class AlgAes
    {
        //加密底层接口类
        internal class EAAESInterface
        {
            /// <summary>
            /// The encrypt and decrypt entries return 0 on success, which is how the callers read
            /// them, and write back a handle, an output pointer and its byte count through the ref
            /// parameters.
            /// </summary>
            [DllImport("EncryptAlgorithm.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "EncryptData_AES")]
            public static extern int AESEncryptData(
                [In, Out] ref IntPtr hObj,
                [In]      int aesMode,
                [In]      IntPtr key, 
                [In]      IntPtr iv,
                [In]      IntPtr plainBuf,
                [In]      uint bufLen,
                [In, Out] ref IntPtr encryptBuf,
                [In, Out] ref uint encryptLen
            );

            [DllImport("EncryptAlgorithm.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "DecryptData_AES")]
            public static extern int AESDecryptData(
                [In,Out] ref IntPtr hObj,
                [In]      int aesMode,
                [In]      IntPtr key,
                [In]      IntPtr iv,
                [In]      IntPtr encryptBuf,
                [In]      uint bufLen,
                [In, Out] ref IntPtr plainBuf,
                [In, Out] ref uint decryptLen
            );

            //释放密钥资源
            [DllImport("EncryptAlgorithm.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "CloseEncryptHandle")]
            public static extern int CloseHandle
            (
                [In, Out] ref IntPtr hObj
            ); 
        }
        
 
        public static string AESEncryptData(byte[] buf, byte[] key, byte[] iv, int mode)
        {
            // Every pointer starts as IntPtr.Zero, so the finally block can free them without
            // checks; Marshal.FreeHGlobal does nothing for IntPtr.Zero.
            IntPtr hObj = IntPtr.Zero;
            IntPtr tPlainBuf = IntPtr.Zero;
            IntPtr tKeyBuf = IntPtr.Zero;
            IntPtr tIvBuf = IntPtr.Zero;
            IntPtr tCipherBuf = IntPtr.Zero;
            try
            {
                String strCipherText = "";
                UInt32 nCipherLen = 0;
                tPlainBuf  = Marshal.AllocHGlobal((int)buf.Length);
                Marshal.Copy(buf, 0, tPlainBuf, buf.Length);
                tKeyBuf = Marshal.AllocHGlobal((int)key.Length);
                Marshal.Copy(key, 0, tKeyBuf, key.Length);
                // Only mode 1 marshals the IV; for any other mode the native call gets IntPtr.Zero
                // for it, and iv is never touched, so it may be null.
                if (mode == 1)
                {
                    tIvBuf = Marshal.AllocHGlobal((int)iv.Length);
                    Marshal.Copy(iv, 0, tIvBuf, iv.Length);
                }
 
                // A non-zero result does not throw; it leaves the method returning an empty
                // string.
                if (0 == EAAESInterface.AESEncryptData(ref hObj, mode, tKeyBuf, tIvBuf, tPlainBuf, (UInt32)buf.Length, ref tCipherBuf, ref nCipherLen))
                {
                    byte[] cipherBytes = new byte[nCipherLen];
                    Marshal.Copy(tCipherBuf, cipherBytes, 0, (int)nCipherLen);

                    // Each byte becomes two uppercase hex digits, e.g. {0x0A, 0xFF} gives "0AFF",
                    // so the string is twice nCipherLen characters long.
                    foreach (byte bt in cipherBytes)
                    {
                        strCipherText += bt.ToString("X2");
                    }
                }

                return strCipherText;
            }
            finally
            {
                Marshal.FreeHGlobal(tPlainBuf);
                Marshal.FreeHGlobal(tKeyBuf);
                Marshal.FreeHGlobal(tIvBuf);
                // hObj stays IntPtr.Zero unless the native call set it, so CloseHandle runs only
                // for a handle the DLL returned.
                if (hObj != IntPtr.Zero)
                {
                    EAAESInterface.CloseHandle(ref hObj);
                }
            }
        }

        /// <summary>
        /// Mirrors AESEncryptData, with ciphertext in and plaintext out; the plaintext also comes
        /// back hex-encoded rather than as bytes, e.g. bytes 0x31 0x32 give "3132".
        /// </summary>
        public static string AESDecryptData(byte[] buf, byte[] key, byte[] iv, int mode)
        {
            IntPtr hObj = IntPtr.Zero;
            IntPtr tPlainBuf = IntPtr.Zero;
            IntPtr tKeyBuf = IntPtr.Zero;
            IntPtr tIvBuf = IntPtr.Zero;
            IntPtr tCipherBuf = IntPtr.Zero;
            try
            {
                String strPlainText = "";
                UInt32 nPlainLen = 0;

                tCipherBuf = Marshal.AllocHGlobal((int)buf.Length);
                Marshal.Copy(buf, 0, tCipherBuf, buf.Length);

                tKeyBuf = Marshal.AllocHGlobal((int)key.Length);
                Marshal.Copy(key, 0, tKeyBuf, key.Length);

                if (mode == 1)
                {
                    tIvBuf = Marshal.AllocHGlobal((int)iv.Length);
                    Marshal.Copy(iv, 0, tIvBuf, iv.Length);
                }

                // The native routine writes the plaintext pointer and nPlainLen, which can differ
                // from buf.Length; only nPlainLen sizes the copy.
                if (0 == EAAESInterface.AESDecryptData(ref hObj, mode, tKeyBuf, tIvBuf, tCipherBuf, (UInt32)buf.Length, ref tPlainBuf, ref nPlainLen))
                {
                    byte[] plainBytes = new byte[nPlainLen];
                    Marshal.Copy(tPlainBuf, plainBytes, 0, (int)nPlainLen);

                    foreach (byte bt in plainBytes)
                    {
                        strPlainText += bt.ToString("X2");
                    }
                }

                return strPlainText;
            }
            finally
            {
                Marshal.FreeHGlobal(tKeyBuf);
                Marshal.FreeHGlobal(tIvBuf);
                Marshal.FreeHGlobal(tCipherBuf);
                if (hObj != IntPtr.Zero)
                {
                    EAAESInterface.CloseHandle(ref hObj);
                }
            }
        }
    
    }
}
