/*
 * Provides managed wrappers over native AES, GCM, CMAC, MD5, SHA-1 and AES key-wrap routines, plus
 * static helpers that work on octet strings. Most instance methods copy their byte arrays into
 * unmanaged memory with Marshal.AllocHGlobal and call the native routine with a handle passed by
 * ref. They then copy the reported output back and return it as text, either via
 * UsefulFunction.ByteArrayToOctetString or, for the wrap methods, as bare hex. Their finally
 * blocks free the input buffers and close the handle through CloseObj, including when an exception
 * escapes. The static RFC3394 helpers use the managed KeyWrapAlgorithm instead, and ExecuteSHA1
 * builds on SHA1Compute.
 */
using RFC3394;
using System;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    /// <summary>
    /// 加密解密算法
    /// </summary>
    public class EncryptAlgorithm
    {
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="buf">明文</param>
        /// <param name="key">密钥16字节</param>
        /// <param name="iv">初始向量</param>
        /// <param name="mode">模式EAAES_MODE_ECB = 0, EAAES_MODE_CBC = 1, EAAES_MODE_CTR = 2</param>
        /// <returns>密文</returns>
        public string AESEncryptData(byte[] buf, byte[] key, byte[] iv, int mode)
        {
            // Every pointer starts as IntPtr.Zero so the finally block can free them
            // unconditionally. Marshal.FreeHGlobal ignores IntPtr.Zero, which covers the IV buffer
            // when it was never allocated.
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero; //明文
            IntPtr keyBuf = IntPtr.Zero;//密钥
            IntPtr ivBuf = IntPtr.Zero;//向量
            IntPtr outBuf = IntPtr.Zero;//密文

            try
            {
                string strOut = "";
                UInt32 outLen = 0;
                inBuf = Marshal.AllocHGlobal(buf.Length);
                Marshal.Copy(buf, 0, inBuf, buf.Length);

                keyBuf = Marshal.AllocHGlobal(key.Length);
                Marshal.Copy(key, 0, keyBuf, key.Length);

                // Only mode 1 marshals the IV. For modes 0 and 2 the native call receives
                // IntPtr.Zero for the IV, and iv is never read, so it may be null.
                if (mode == 1)//cbc模式
                {
                    ivBuf = Marshal.AllocHGlobal(iv.Length);
                    Marshal.Copy(iv, 0, ivBuf, iv.Length);
                }

                // A return of 0 means success. Any other code leaves strOut empty, so callers get
                // "" rather than an exception. The output length comes from the native call, not
                // from buf.Length.
                if (EAAESInterface.AESEncryptData(ref inst, mode, keyBuf, ivBuf, inBuf, (UInt32)buf.Length, ref outBuf, ref outLen) == 0)
                {
                    byte[] cipherBuf = new byte[outLen];
                    Marshal.Copy(outBuf, cipherBuf, 0, (int)outLen);
                    strOut = UsefulFunction.ByteArrayToOctetString(cipherBuf);
                }
                return strOut;
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                Marshal.FreeHGlobal(keyBuf);
                Marshal.FreeHGlobal(ivBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="buf">密文</param>
        /// <param name="key">密钥</param>
        /// <param name="iv">初始向量</param>
        /// <param name="mode">模式EAAES_MODE_ECB = 0, EAAES_MODE_CBC = 1, EAAES_MODE_CTR = 2</param>
        /// <returns>明文</returns>
        public string AESDecryptData(byte[] buf, byte[] key, byte[] iv, int mode)
        {
            IntPtr inst = IntPtr.Zero;
            IntPtr outBuf = IntPtr.Zero;//明文
            IntPtr keyBuf = IntPtr.Zero;//密钥
            IntPtr ivBuf = IntPtr.Zero;//向量
            IntPtr inBuf = IntPtr.Zero;//密文

            try
            {
                string strOut = "";
                UInt32 outLen = 0;
                inBuf = Marshal.AllocHGlobal(buf.Length);
                Marshal.Copy(buf, 0, inBuf, buf.Length);

                keyBuf = Marshal.AllocHGlobal(key.Length);
                Marshal.Copy(key, 0, keyBuf, key.Length);

                if (mode == 1)//cbc模式
                {
                    ivBuf = Marshal.AllocHGlobal(iv.Length);
                    Marshal.Copy(iv, 0, ivBuf, iv.Length);
                }

                // Follows the same contract as AESEncryptData: 0 means success, anything else
                // returns "", and outLen from the native call sizes the plaintext copy.
                if (EAAESInterface.AESDecryptData(ref inst, mode, keyBuf, ivBuf, inBuf, (UInt32)buf.Length, ref outBuf, ref outLen) == 0)
                {
                    byte[] txtBuf = new byte[outLen];
                    Marshal.Copy(outBuf, txtBuf, 0, (int)outLen);
                    strOut = UsefulFunction.ByteArrayToOctetString(txtBuf);
                }
                return strOut;
            }
            finally
            {
                Marshal.FreeHGlobal(keyBuf);
                Marshal.FreeHGlobal(ivBuf);
                Marshal.FreeHGlobal(inBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// AES CMAC
        /// </summary>
        public IntPtr AES_CMAC(byte[] buf, byte[] key, int len)
        {
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero; //明文
            IntPtr keyBuf = IntPtr.Zero;//密钥
            IntPtr outBuf = IntPtr.Zero;//输出

            try
            {
                inBuf = Marshal.AllocHGlobal(buf.Length);
                Marshal.Copy(buf, 0, inBuf, buf.Length);

                keyBuf = Marshal.AllocHGlobal(key.Length);
                Marshal.Copy(key, 0, keyBuf, key.Length);

                // Returns outBuf exactly as the native call set it (IntPtr.Zero if it set
                // nothing), without reading it or the return code. len is passed through as given,
                // independent of buf.Length.
                EAAESInterface.AES_CMAC_Data(ref inst, keyBuf, inBuf, len, ref outBuf);
                return outBuf;
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                Marshal.FreeHGlobal(keyBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// GCM加密数据
        /// </summary>
        /// <param name="buf">明文</param>
        /// <param name="key">密钥</param>
        /// <param name="iv">向量</param>
        /// <param name="aad">附加认证数据</param>
        /// <param name="tag">结果标签</param>
        /// <returns>密文</returns>
        public string GCMEncryptData(byte[] buf, byte[] key, byte[] iv, byte[] aad, ref string tag)
        {
            string str = "";
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero; //明文
            IntPtr keyBuf = IntPtr.Zero;//密钥
            IntPtr ivBuf = IntPtr.Zero;//向量
            IntPtr aadBuf = IntPtr.Zero;//AAD
            IntPtr outBuf = IntPtr.Zero;//密文
            IntPtr outTagBuf = IntPtr.Zero;//密文标签
            try
            {
                Int32 len = 0;
                // buf may be null, which gives a zero-length input and IntPtr.Zero. key and iv
                // must not be null, because their lengths are read directly.
                if (buf != null)
                {
                    len = buf.Length;
                    inBuf = Marshal.AllocHGlobal(len);
                    Marshal.Copy(buf, 0, inBuf, len);
                }
                keyBuf = Marshal.AllocHGlobal(key.Length);
                Marshal.Copy(key, 0, keyBuf, key.Length);

                ivBuf = Marshal.AllocHGlobal(iv.Length);
                Marshal.Copy(iv, 0, ivBuf, iv.Length);

                Int32 aadLen = 0;
                // aad is optional in the same way: null means length 0 and IntPtr.Zero.
                if (aad != null)
                {
                    aadLen = aad.Length;
                    aadBuf = Marshal.AllocHGlobal(aadLen);
                    Marshal.Copy(aad, 0, aadBuf, aadLen);
                }

                // The value 12 is passed to the native call, and exactly 12 tag bytes are copied
                // back from outTagBuf. The ciphertext copy uses len, the input length. On a
                // nonzero return the method returns "" and tag keeps the caller's value.
                if (EAGCMInterface.GCMEncryptData(ref inst, keyBuf, key.Length, ivBuf, iv.Length, inBuf, len, aadBuf, aadLen, ref outBuf, ref outTagBuf, 12) == 0)
                {
                    byte[] ciphertext = new byte[len];
                    Marshal.Copy(outBuf, ciphertext, 0, len);
                    str = UsefulFunction.ByteArrayToOctetString(ciphertext);

                    byte[] cbtag = new byte[12];
                    Marshal.Copy(outTagBuf, cbtag, 0, 12);
                    tag = "";
                    tag = UsefulFunction.ByteArrayToOctetString(cbtag);
                }
                return str;
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                Marshal.FreeHGlobal(keyBuf);
                Marshal.FreeHGlobal(ivBuf);
                Marshal.FreeHGlobal(aadBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// GCM解密数据
        /// </summary>
        /// <param name="buf">密文</param>
        /// <param name="key">密钥</param>
        /// <param name="iv">向量</param>
        /// <param name="aad">附加认证数据</param>
        /// <param name="tag">结果标签</param>
        /// <returns>明文</returns>
        public string GCMDecryptData(byte[] buf, byte[] key, byte[] iv, byte[] aad, ref string tag)
        {
            string str = "";
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero; //密文
            IntPtr keyBuf = IntPtr.Zero;//密钥
            IntPtr ivBuf = IntPtr.Zero;//向量
            IntPtr aadBuf = IntPtr.Zero;//AAD
            IntPtr outBuf = IntPtr.Zero;//明文
            IntPtr outTagBuf = IntPtr.Zero;//明文标签
            try
            {
                Int32 len = 0;
                if (buf != null)
                {
                    len = buf.Length;
                    inBuf = Marshal.AllocHGlobal(len);
                    Marshal.Copy(buf, 0, inBuf, len);
                }
                keyBuf = Marshal.AllocHGlobal(key.Length);
                Marshal.Copy(key, 0, keyBuf, key.Length);

                ivBuf = Marshal.AllocHGlobal(iv.Length);
                Marshal.Copy(iv, 0, ivBuf, iv.Length);

                Int32 aadLen = 0;
                if (aad != null)
                {
                    aadLen = aad.Length;
                    aadBuf = Marshal.AllocHGlobal(aadLen);
                    Marshal.Copy(aad, 0, aadBuf, aadLen);
                }

                // Mirrors GCMEncryptData using the native decrypt routine. The incoming tag text
                // is not passed to the native call. On a 0 return, tag is overwritten with the 12
                // bytes from outTagBuf and the len-byte plaintext is returned.
                if (EAGCMInterface.GCMDecryptData(ref inst, keyBuf, key.Length, ivBuf, iv.Length, inBuf, len, aadBuf, aadLen, ref outBuf, ref outTagBuf, 12) == 0)
                {
                    byte[] ciphertext = new byte[len];
                    Marshal.Copy(outBuf, ciphertext, 0, len);
                    str = UsefulFunction.ByteArrayToOctetString(ciphertext);

                    byte[] cbtag = new byte[12];
                    Marshal.Copy(outTagBuf, cbtag, 0, 12);
                    tag = "";
                    tag = UsefulFunction.ByteArrayToOctetString(cbtag);
                }
                return str;
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                Marshal.FreeHGlobal(keyBuf);
                Marshal.FreeHGlobal(ivBuf);
                Marshal.FreeHGlobal(aadBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// MD5计算
        /// </summary>
        public string MD5Compute(byte[] buf)
        {
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero;//明文
            IntPtr outBuf = IntPtr.Zero;
            try
            {
                string hashTxt = "";
                inBuf = Marshal.AllocHGlobal(buf.Length);
                int textlength = 0;
                Marshal.Copy(buf, 0, inBuf, buf.Length);
                // textlength is set by the native call and sizes the copy. A nonzero return gives
                // "", and buf must not be null.
                if (EAMD5Interface.MD5Compute(ref inst, inBuf, (uint)buf.Length, ref outBuf, ref textlength) == 0)
                {
                    byte[] txtBuf = new byte[textlength];
                    Marshal.Copy(outBuf, txtBuf, 0, textlength);
                    hashTxt = UsefulFunction.ByteArrayToOctetString(txtBuf);
                }
                return hashTxt;
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// SHA1计算
        /// </summary>
        public string SHA1Compute(byte[] buf)
        {
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero;//明文
            IntPtr outBuf = IntPtr.Zero;
            try
            {
                string hashTxt = "";
                inBuf = Marshal.AllocHGlobal(buf.Length);
                int textlength = 0;
                Marshal.Copy(buf, 0, inBuf, buf.Length);
                // Follows the same pattern as MD5Compute: the digest length comes from the native
                // call, and a nonzero return gives "".
                if (EASHA1Interface.SHA1Compute(ref inst, inBuf, (uint)buf.Length, ref outBuf, ref textlength) == 0)
                {
                    byte[] txtBuf = new byte[textlength];
                    Marshal.Copy(outBuf, txtBuf, 0, textlength);
                    hashTxt = UsefulFunction.ByteArrayToOctetString(txtBuf);
                }
                return hashTxt;
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// 关闭对象
        /// </summary>
        /// <param name="hObj">对象指针</param>
        private void CloseObj(IntPtr hObj)
        {
            // Zero handles are skipped. Because hObj is a local copy, anything CloseHandle writes
            // through ref does not reach the caller's variable.
            if (hObj != IntPtr.Zero)
            {
                EAInterface.CloseHandle(ref hObj);
            }
        }

        /// <summary>
        /// 密钥解包
        /// </summary>
        public static string RFC3394_UnwrapKey(string CipherKey, string MasterKey)
        {
            try
            {
                // Spaces are removed and letters upper-cased before parsing. The master key goes
                // through OctetStringToString and then StringToByteArray, while the wrapped key is
                // parsed directly to bytes by OctetStringToByteArray.
                byte[] masterKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(MasterKey.Replace(" ", "").ToUpper()));
                byte[] outData = UsefulFunction.OctetStringToByteArray(CipherKey.Replace(" ", "").ToUpper());  //加密密钥
                KeyWrapAlgorithm wrapAlgorithm = new KeyWrapAlgorithm(masterKey);
                // Any exception from parsing or unwrapping is swallowed and becomes "".
                byte[] data = wrapAlgorithm.UnwrapKey(outData);
                return UsefulFunction.ByteArrayToOctetString(data);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 密钥打包
        /// </summary>
        public static string RFC3394_WrapKey(string unCipherKey, string MasterKey)
        {
            try
            {
                // Input handling matches RFC3394_UnwrapKey, except that the plaintext key is
                // parsed by OctetStringToByteArray. Any exception returns "".
                byte[] inData = UsefulFunction.OctetStringToByteArray(unCipherKey.Replace(" ", "").ToUpper());  //明文密钥

                byte[] masterKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(MasterKey.Replace(" ", "").ToUpper()));
                KeyWrapAlgorithm wrapAlgorithm = new KeyWrapAlgorithm(masterKey);
                byte[] data = wrapAlgorithm.WrapKey(inData);
                return UsefulFunction.ByteArrayToOctetString(data);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// XOR算法
        /// </summary>
        public static string XOR(string content, string secretKey)
        {
            byte[] buf = UsefulFunction.OctetStringToByteArray(content);
            byte[] keyBuf = UsefulFunction.OctetStringToByteArray(secretKey);

            // The key repeats across the content: content bytes 01 02 03 with key bytes FF 00 give
            // FE 02 FC. Key bytes beyond the content length are ignored.
            for (int i = 0; i < buf.Length; i++)
            {
                buf[i] = (byte)(buf[i] ^ keyBuf[i % keyBuf.Length]);
            }
            string sign = UsefulFunction.ByteArrayToOctetString(buf);
            return sign;
        }

        /// <summary>
        /// 求SHA1哈希值，结果为Base64字符串
        /// </summary>
        /// <param name="strOriginal"></param>
        public static string ExecuteSHA1(string strOriginal)
        {
            // Spaces, carriage returns, line feeds and tabs are stripped so the octet string
            // parses as one run. Because iteration is 1, the loop below hashes exactly once.
            int iteration = 1;  //迭代次数
            strOriginal = strOriginal.Replace(" ", "");
            strOriginal = strOriginal.Replace("\r", "");
            strOriginal = strOriginal.Replace("\n", "");
            strOriginal = strOriginal.Replace("\t", "");
            byte[] bytes = UsefulFunction.OctetStringToByteArray(strOriginal);
            // A parse failure inside this try returns "".
            try
            {
                bytes = UsefulFunction.OctetStringToByteArray(strOriginal);
            }
            catch (Exception)
            {
                return "";
            }
            EncryptAlgorithm oMacAlgorithm = new EncryptAlgorithm();
            for (int i = 0; i < iteration; i++)
            {
                // The digest is converted from SHA1Compute's octet-string output back to bytes, so
                // with more iterations each pass would hash the previous digest.
                byte[] new_byte = UsefulFunction.OctetStringToByteArray(oMacAlgorithm.SHA1Compute(bytes));
                bytes = new byte[new_byte.Length];
                Array.Copy(new_byte, bytes, new_byte.Length);
            }
            // A 20-byte SHA-1 digest becomes a 28-character Base64 string.
            string base64 = Convert.ToBase64String(bytes);
            return base64;
        }

        /// <summary>
        /// 密钥打包
        /// </summary>
        public string AESWrapData(byte[] buf, byte[] key, byte[] iv)
        {
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero; //明文
            IntPtr keyBuf = IntPtr.Zero;//密钥
            IntPtr ivBuf = IntPtr.Zero;//初始向量
            IntPtr outBuf = IntPtr.Zero;
            try
            {
                inBuf = Marshal.AllocHGlobal(buf.Length);
                Marshal.Copy(buf, 0, inBuf, buf.Length);
                // iv is optional, and null passes IntPtr.Zero to the native routine. buf and key
                // must not be null.
                if (iv != null)
                {
                    ivBuf = Marshal.AllocHGlobal(iv.Length);
                    Marshal.Copy(iv, 0, ivBuf, iv.Length);
                }
                keyBuf = Marshal.AllocHGlobal(key.Length);
                Marshal.Copy(key, 0, keyBuf, key.Length);
                bool bo = false;
                int l = 24;
                // A 32-byte input uses AESWrapKey32 and reads 40 output bytes; any other length
                // uses AESWrapKey and reads 24. Here success is a return value greater than 0,
                // unlike the zero-means-success rule of the AES and GCM calls.
                if (buf.Length == 32)
                {
                    bo = EAAESWrapInterface.AESWrapKey32(ref inst, keyBuf, ivBuf, ref outBuf, inBuf) > 0;
                    l = 40;
                }
                else
                {
                    bo = EAAESWrapInterface.AESWrapKey(ref inst, keyBuf, ivBuf, ref outBuf, inBuf) > 0;
                }
                if (bo)
                {
                    byte[] txtBuf = new byte[l];
                    Marshal.Copy(outBuf, txtBuf, 0, l);
                    System.Text.StringBuilder hashtext = new System.Text.StringBuilder();
                    // Each byte becomes two upper-case hex digits with no separator, so bytes 0A
                    // FF give "0AFF".
                    foreach (int i in txtBuf)
                    {
                        hashtext.Append(i.ToString("X2"));

                    }
                    return hashtext.ToString();
                }
                return "";
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                Marshal.FreeHGlobal(ivBuf);
                Marshal.FreeHGlobal(keyBuf);
                CloseObj(inst);
            }
        }

        /// <summary>
        /// 密钥解包
        /// </summary>
        public string AESUnwrapData(byte[] buf, byte[] key, byte[] iv)
        {
            IntPtr inst = IntPtr.Zero;
            IntPtr inBuf = IntPtr.Zero; //明文
            IntPtr keyBuf = IntPtr.Zero;//密钥
            IntPtr ivBuf = IntPtr.Zero;//初始向量
            IntPtr outBuf = IntPtr.Zero;
            try
            {
                inBuf = Marshal.AllocHGlobal(buf.Length);
                Marshal.Copy(buf, 0, inBuf, buf.Length);
                if (iv != null)
                {
                    ivBuf = Marshal.AllocHGlobal(iv.Length);
                    Marshal.Copy(iv, 0, ivBuf, iv.Length);
                }
                keyBuf = Marshal.AllocHGlobal(key.Length);
                Marshal.Copy(key, 0, keyBuf, key.Length);
                // Success is again a return value above 0. Exactly 16 bytes are read back whatever
                // the input length, and failure returns "".
                if (EAAESWrapInterface.AESUnwrapKey(ref inst, keyBuf, ivBuf, ref outBuf, inBuf) > 0)
                {
                    byte[] txtBuf = new byte[16];
                    Marshal.Copy(outBuf, txtBuf, 0, 16);
                    System.Text.StringBuilder hashtext = new System.Text.StringBuilder();
                    foreach (int i in txtBuf)
                    {
                        hashtext.Append(i.ToString("X2"));

                    }
                    return hashtext.ToString();
                }
                return "";
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                Marshal.FreeHGlobal(ivBuf);
                Marshal.FreeHGlobal(keyBuf);
                CloseObj(inst);
            }
        }
    }
}
