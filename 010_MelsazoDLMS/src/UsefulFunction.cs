/*
 * Static helpers that the rest of the library calls to move data between hex text, byte arrays,
 * unmanaged memory and numbers. They also read and write BER-style length prefixes, build XML
 * value trees for composite register types, wrap and unwrap keys under RFC 3394, and write log
 * files. Most conversions use hex text of two characters per byte. OctetStringToString turns that
 * text into one char per byte, and StringToByteArray turns those chars into bytes, so the pair
 * decodes hex. The XML builders write counts as four hex digits in a Qty attribute and scalars as
 * hex in a Value attribute, the same shapes GetQtyFromXml and GetValueFromXml read back. The
 * static fields are process-wide: bWriteLog gates every SaveLog overload, and the log writers
 * normalise LogPath and store it back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml;
using System.Collections;
using System.Security.Cryptography;
using System.IO;

using RFC3394;

namespace Melsazo.DLMS
{
    public class UsefulFunction
    {
        /// <summary>
        /// Process-wide switch read at the start of every SaveLog overload; while it is false they
        /// return at once. SaveExceptionLog does not check it.
        /// </summary>
        public static bool bWriteLog = false;

        /// <summary>
        /// Folder for log files. Empty means a logs folder under the application base directory.
        /// Otherwise the log writers rewrite it to end in \logs\ on their first run, so later reads
        /// see the normalised value.
        /// </summary>
        public static string LogPath = string.Empty;

        public static bool IsCheckWrapHeader = true;
        /// <summary>GBT协议连接存在时，是否继续发送普通协议报文
        /// <para>[false]：禁用</para></summary>
        public static bool IsSendNormalWhenGBTConn = false;
        /// <summary>帧计数器的增加时机
        /// <para>[默认值]：PlusInSend</para></summary>
        public static Enum_FrameCounterPlusTime FrameCounterPlusTime = Enum_FrameCounterPlusTime.PlusInSend;

        /// <summary>
        /// Writes a BER-style length into pdu at index and advances index past it. Lengths 0 to 127
        /// take one byte, 128 to 255 take 0x81 plus one byte, and 256 to 65535 take 0x82 plus two
        /// big-endian bytes. For len 300 it writes 82 01 2C and moves index by 3. The caller must
        /// leave room in pdu. Lengths of 65536 and above match no branch, so nothing is written and
        /// index stays put.
        /// </summary>
        public static void EncodeLength(int len, ref byte[] pdu, ref int index)
        {
            // Short form: the byte itself is the length, with its high bit clear.
            if (len < 0x80)
            {
                pdu[index++] = (byte) len;
            }
            else
            {
                // 0x81 announces one length byte. The marker is needed because a bare byte from
                // 0x80 to 0xFF would read as a long-form marker rather than a length.
                if (len < 256)
                {
                    pdu[index++] = 0x81;
                    pdu[index++] = (byte) (len);
                }
                else
                {
                    // 0x82 announces two length bytes, high byte first; 1000 becomes 82 03 E8.
                    if (len < 65536)
                    {
                        pdu[index++] = 0x82;
                        pdu[index++] = (byte) (len >> 8 & 0xff);
                        pdu[index++] = (byte) (len & 0xff);
                    }
                }
            }
        }

        /// <summary>
        /// Copies srcLen bytes from unmanaged memory into a new managed array. The pointer must
        /// address at least srcLen readable bytes, and the unmanaged block itself is left as it
        /// was.
        /// </summary>
        public static byte[] IntPtrToByteArray(IntPtr srcPtr,int srcLen)
        {
            byte[] returnData = new byte[srcLen];
            Marshal.Copy(srcPtr, returnData, 0, srcLen);
            return returnData;
        }

        /// <summary>
        /// Allocates an unmanaged block of exactly srcArray.Length bytes with AllocHGlobal and
        /// copies the array into it. The caller owns the returned pointer and must release it with
        /// Marshal.FreeHGlobal, since nothing here frees it.
        /// </summary>
        public static IntPtr ByteArrayToIntPtr(byte[] srcArray)
        {
            IntPtr returnPtr = Marshal.AllocHGlobal(srcArray.Length);
            Marshal.Copy(srcArray, 0, returnPtr, srcArray.Length);
            return returnPtr;
        }

        /// <summary>
        /// Inserts a space after each two-character pair of hex text, so "0A1B" becomes "0A 1B "
        /// with a trailing space. The pair count is Length / 2, so an odd final character is
        /// dropped.
        /// </summary>
        public static string OctetStringToSpaceOctetString(string s)
        {
            int len = s.Length / 2;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                sb.Append(s.Substring(i * 2, 2));
                sb.Append(" ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Renders bytes as uppercase hex, two digits per byte and no separator: {0x0A, 0xFF} gives
        /// "0AFF", and an empty array gives an empty string. This is the inverse of
        /// OctetStringToByteArray.
        /// </summary>
        public static string ByteArrayToOctetString(byte[] bArray)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bArray)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same as ByteArrayToOctetString, but each pair is followed by a space: {0x0A, 0xFF} gives
        /// "0A FF ", trailing space included.
        /// </summary>
        public static string ByteArrayToOctetStringSpace(byte[] bArray)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bArray)
            {
                sb.Append(b.ToString("X2"));
                sb.Append(" ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Maps each byte to the char with the same code (0 to 255), one char per byte. It reverses
        /// StringToByteArray, so a round trip through both returns the original bytes.
        /// </summary>
        internal static string ByteArrayToString(byte[] bArray)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bArray)
            {
                sb.Append(Convert.ToChar(b));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 使用RFC3394标准对密码进行加密
        /// </summary>
        /// <param name="unCipherKey">未加密的密码</param>
        /// <param name="MasterKey">加密使用的主密码</param>
        public static string RFC3394_WrapKey(string unCipherKey, string MasterKey)
        {
            // Strips spaces from both hex inputs, wraps the key using the master key as
            // key-encryption key, and returns the result as uppercase hex. The master key goes
            // through OctetStringToString and StringToByteArray, which together decode hex just as
            // OctetStringToByteArray does for the key. Under RFC 3394 the wrapped form is 8 bytes
            // longer than the input, so a 16-byte key yields 24 bytes, or 48 hex characters.
            try
            {
                byte[] pwd = OctetStringToByteArray(unCipherKey.Replace(" ", "").ToUpper());
                KeyWrapAlgorithm oKey = new KeyWrapAlgorithm(StringToByteArray(OctetStringToString(MasterKey.Replace(" ", "").ToUpper())));
                return ByteArrayToOctetString(oKey.WrapKey(pwd));
            }
            catch
            {
                // Any exception, from malformed hex or from the wrap itself, becomes an empty
                // string. Callers must treat that as failure, because a wrapped key is never
                // empty.
                return "";
            }
        }

        /// <summary>
        /// 使用RFC3394标准对密码进行解密
        /// </summary>
        /// <param name="CipherKey">密码</param>
        /// <param name="MasterKey">解密使用的主密码</param>
        public static string RFC3394_UnwrapKey(string CipherKey, string MasterKey)
        {
            // Mirror of RFC3394_WrapKey: decodes the master key and the wrapped key from hex,
            // unwraps, and returns the plain key as uppercase hex. Under RFC 3394 the result is 8
            // bytes shorter than the input, so 48 hex characters in give 32 out.
            try
            {
                byte[] pwdKEK = StringToByteArray(OctetStringToString(MasterKey.Replace(" ", "").ToUpper()));
                byte[] pwd = OctetStringToByteArray(CipherKey.Replace(" ", "").ToUpper());
                KeyWrapAlgorithm oKey = new KeyWrapAlgorithm(pwdKEK);
                return ByteArrayToOctetString(oKey.UnwrapKey(pwd));
            }
            catch
            {
                // Errors, including malformed hex or a failed unwrap, come back as an empty string
                // rather than as an exception.
                return "";
            }
        }

        /// <summary>
        /// Applies a scaler as Value times 10 to the power Scaler. Scaler 0 returns the input
        /// object untouched. Otherwise numeric inputs come back boxed as double: int 1234 with
        /// Scaler -2 gives 12.34, and UInt64 5 with Scaler 3 gives 5000.0. Reference types such as
        /// strings are returned unchanged.
        /// </summary>
        internal static object CalculateValueWithScaler(object Value, int Scaler)
        {
            if (Scaler == 0)
                return Value;
            Type type = Value.GetType();
            if (type == typeof(UInt64))
            {
                // UInt64 has its own branch because values above long.MaxValue would not survive
                // the long.Parse path below; the ulong converts to double for the product.
                return ((UInt64)Value) * Math.Pow(10, Scaler);
            }
            else if (type.IsValueType)
            {
                // Other value types go through their text form and long.Parse, so the value must
                // print as a whole number within long range; the product is a double.
                return (long.Parse(Value.ToString()) * Math.Pow(10, Scaler));
            }
            else
            {
                return Value;
            }
        }

        #region "内部方法"

        /// <summary>
        /// Turns a scalar into the hex text used for a Value attribute, with a width set by the
        /// register type: Unsigned 2 digits, LongUnsigned 4, DoubleLongUnsigned 8, the Long64 types
        /// 16. Signed types print their two's complement, so Integer -1 gives "FF" and Long -2
        /// gives "FFFE". Values are parsed from their ToString text, so numbers and numeric strings
        /// both work; out-of-range input throws from Parse. OctetString, Bcd and unlisted types
        /// pass the text through unchanged, and NullData yields an empty string.
        /// </summary>
        public static string GetObjValueString(object value, RegisterType objType)
        {
            switch (objType)
            {
                case RegisterType.OctetString:
                    return value.ToString();
                case RegisterType.VisibleString:
                    // VisibleString input is plain text, so each char becomes its two-digit code:
                    // "AB" gives "4142".
                    return StringToOctetString(value.ToString());
                case RegisterType.Unsigned:
                    return byte.Parse(value.ToString()).ToString("X2");
                case RegisterType.Integer:
                    return sbyte.Parse(value.ToString()).ToString("X2");
                case RegisterType.LongUnsigned:
                    return ushort.Parse(value.ToString()).ToString("X4");
                case RegisterType.Long:
                    return short.Parse(value.ToString()).ToString("X4");
                case RegisterType.DoubleLongUnsigned:
                    return uint.Parse(value.ToString()).ToString("X8");
                case RegisterType.DoubleLong:
                    return int.Parse(value.ToString()).ToString("X8");
                case RegisterType.Long64Unsigned:
                     return ulong.Parse(value.ToString()).ToString("X16");
                case RegisterType.Long64:
                      return long.Parse(value.ToString()).ToString("X16");
                // Convert.ToByte accepts numbers and bools, so true or 1 give "01". A string such
                // as "true" makes it throw. The fallback then compares the text ignoring case and
                // turns anything but "true" into "00".
                case RegisterType.Bool:
                    string r;
                    try
                    {
                        r = Convert.ToByte(value).ToString("X2");
                    }
                    catch
                    {
                        if (value.ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
                            r = "01";
                        else
                            r = "00";
                    }
                    return r;

                // Enum values are written as a single byte; Convert.ToByte throws for values
                // outside 0 to 255.
                case RegisterType.Enum:
                    return Convert.ToByte(value).ToString("X2");
                // GetBytes returns the host's byte order, and the loop writes the bytes from last
                // to first. On a little-endian host this gives big-endian IEEE 754 hex, so 1.0
                // becomes "3F800000".
                case RegisterType.Float32:
                    byte[] Float32Value = System.BitConverter.GetBytes(Convert.ToSingle(value.ToString()));
                    StringBuilder Float32Sb = new StringBuilder();
                    for (int i = Float32Value.Length - 1; i >= 0; i--)
                    {
                        Float32Sb.Append(Float32Value[i].ToString("X2"));
                    }
                    return Float32Sb.ToString();
                // Same reversal for doubles, giving 16 digits; on a little-endian host 1.0 becomes
                // "3FF0000000000000".
                case RegisterType.Float64:
                    byte[] Float64Value = System.BitConverter.GetBytes(Convert.ToDouble(value.ToString()));
                    StringBuilder Float64Sb = new StringBuilder();
                    for (int i = Float64Value.Length - 1; i >= 0; i--)
                    {
                        Float64Sb.Append(Float64Value[i].ToString("X2"));
                    }
                    return Float64Sb.ToString();
                case RegisterType.Bcd:
                    return value.ToString();
                // NullData carries no content, so its Value text is empty.
                case RegisterType.NullData:
                    return "";
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Cuts Source into pieces of DivLength characters. An empty source yields an empty array,
        /// and a length that is not a multiple of DivLength throws ArgumentException. Callers in
        /// this class pass 2 to split hex text into byte pairs, turning "0A1B2C" into "0A", "1B",
        /// "2C".
        /// </summary>
        internal static string[] StringSplitWithDivLength(string Source, int DivLength)
        {
            #region 判断入参
            if (Source.Length == 0)
                return new string[0];
            // decimal.Divide followed by the int cast truncates toward zero, so divLen is the
            // count of whole pieces; the remainder test then rejects leftovers.
            int divLen = (int)(decimal.Divide(Source.Length, DivLength));
            // IEEERemainder gives a nonzero remainder, possibly negative, for any length not
            // divisible by DivLength. With DivLength 2, lengths 5 and 7 give 1 and -1, and both
            // throw.
            if (((int)(Math.IEEERemainder(Source.Length, DivLength))) != 0)
                throw new ArgumentException("Length is invalid", "Source");
            #endregion
            string[] strTrans = new string[divLen];
            for (int i = 0; i < divLen; i++)
            {
                string temp = Source.Substring(i * 2, DivLength);
                strTrans[i] = temp;
            }
            return strTrans;
        }

        /// <summary>
        /// Builds a PDU from hex fragments: joins them behind a leading "FF", splits the result
        /// into pairs and parses each pair as a byte. {"0102", "03"} gives FF 01 02 03.
        /// </summary>
        internal static byte[] RawDataToPdu(List<string> RawDataList)
        {
            StringBuilder sb = new StringBuilder();
            // The FF byte is always placed first, so the PDU is one byte longer than the fragments
            // alone decode to.
            sb.Append("FF");
            foreach (string item in RawDataList)
            {
                sb.Append(item);
            }
            // An odd total length makes the split throw ArgumentException before any byte is
            // parsed.
            string[] dataTrans = StringSplitWithDivLength(sb.ToString(), 2);
            byte[] pdu = new byte[dataTrans.Length];
            int index = 0;
            foreach (string item in dataTrans)
            {
                pdu[index++] = Convert.ToByte(item, 16);
            }
            return pdu;
        }

        /// <summary>
        /// Decodes hex text into a string holding one char per byte, so "4142" gives "AB". The
        /// length must be even, and Convert.ToByte throws on pairs that are not hex. Followed by
        /// StringToByteArray, it acts as a hex-to-bytes decoder.
        /// </summary>
        public static string OctetStringToString(string OctetString)
        {
            string[] strTrans = StringSplitWithDivLength(OctetString, 2);
            StringBuilder sb = new StringBuilder();
            foreach (string item in strTrans)
            {
                sb.Append(Convert.ToChar(Convert.ToByte(item, 16)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a random string of length characters from RNGCryptoServiceProvider output. The
        /// alphabet is custom followed by the selected sets of digits, lowercase, uppercase and
        /// ASCII punctuation. A character that appears in more than one part is drawn more often. A
        /// length of 0 or less returns null rather than an empty string, because s starts as null.
        /// </summary>
        public static string GetRandomString(int length, bool useNum, bool useLow, bool useUpp, bool useSpe, string custom)
        {
            byte[] b = new byte[4];
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            // str starts from custom; a null custom concatenates as empty, so the flags alone can
            // supply the alphabet.
            string s = null, str = custom;
            if (useNum == true) { str += "0123456789"; }
            if (useLow == true) { str += "abcdefghijklmnopqrstuvwxyz"; }
            if (useUpp == true) { str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; }
            if (useSpe == true) { str += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~"; }
            for (int i = 0; i < length; i++)
            {
                rng.GetBytes(b);
                // Each character takes four fresh random bytes as a UInt32 and reduces it modulo
                // the alphabet size; with 62 symbols, a draw of 100 picks index 38. The alphabet
                // must be non-empty for this step to work.
                s += str.Substring((int)(BitConverter.ToUInt32(b, 0) % (uint)str.Length), 1);
            }
            return s;
        }
        #endregion
        /// <summary>
        /// Parses hex text into bytes two characters at a time, so "0A1B" gives {0x0A, 0x1B}. The
        /// byte count is Length / 2, so a trailing odd character is ignored. Spaces are not
        /// skipped, so callers strip them first, as the RFC 3394 helpers do.
        /// </summary>
        public static byte[] OctetStringToByteArray(string octetString)
        {
            int length = octetString.Length / 2;
            byte[] byteArray = new byte[length];
            int index = 0;
            for (int i = 0; i < length; i++)
            {
                string temp = octetString.Substring(index, 2);
                byteArray[i] = Convert.ToByte(temp, 16);
                index += 2;
            }
            return byteArray;
        }

        /// <summary>
        /// Encodes each char as its two-digit hex code, so "AB" gives "4142". Chars above 0xFF make
        /// Convert.ToByte throw OverflowException.
        /// </summary>
        public static string StringToOctetString(string data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(Convert.ToByte(data[i]).ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the count from a Qty attribute fragment such as Qty="0005"&gt; or Qty="8180"/&gt;.
        /// Spaces are removed first, so the fixed offset of 5 lands just past the opening quote. A
        /// leading 81 or 82 length marker is stripped before hex parsing: "0005" gives 5 and "8180"
        /// gives 128.
        /// </summary>
        public static int GetQtyFromXml(string valTmp)
        {
            int index = 5;//Qty="
            valTmp = valTmp.Replace(" ", "");
            string qty = "";
            // The self-closing ending is looked for first, then the ending of a start tag. If
            // neither is present, IndexOf returns -1 and Substring throws.
            if (valTmp.Contains("\"/>"))
                qty = valTmp.Substring(index, valTmp.IndexOf("\"/>") - index);
            else
                qty = valTmp.Substring(index, valTmp.IndexOf("\">") - index);
            if (qty.StartsWith("81") || qty.StartsWith("82"))
                qty = qty.Substring(2);
            return Convert.ToInt32(qty, 16);
        }

        /// <summary>
        /// Finds the first Qty attribute in srcXml, returns its count, and advances srcXml past the
        /// &gt; that closes that start tag. Repeated calls therefore walk through nested Array and
        /// Structure elements in document order. For &lt;Array Qty="0002"&gt;&lt;Unsigned
        /// Value="01"/&gt; it returns 2 and leaves srcXml starting at &lt;Unsigned.
        /// </summary>
        public static int GetQtyFromXml(ref string srcXml)
        {
            // Drops everything before the attribute. The space before Qty= stays in and is removed
            // by the string overload before it applies its fixed offset.
            srcXml = srcXml.Substring(srcXml.IndexOf(" Qty="));
            // The fragment ends at the first >, which closes the start tag that carries this Qty.
            int index = srcXml.IndexOf('>') + 1;
            string temp = srcXml.Substring(0, index);
            // srcXml becomes the remainder after that >, and the caller sees the shortened string
            // through ref.
            srcXml = srcXml.Substring(index);
            return GetQtyFromXml(temp);
        }

        /// <summary>
        /// Extracts the text of a Value attribute from a self-closing element fragment such as
        /// Value="0A" /&gt;. Spaces are removed first, including any inside the value, then the
        /// offset of 7 skips past the opening quote and the text runs to the first "/&gt;. A
        /// fragment without that ending makes IndexOf return -1 and Substring throw.
        /// </summary>
        public static string GetValueFromXml(string valTmp)
        {
            int index = 7;//Value="
            valTmp = valTmp.Replace(" ", "");
            return valTmp.Substring(index, valTmp.IndexOf("\"/>") - index);
        }

        /// <summary>
        /// Produces a BER-style length prefix as hex text, the string form of EncodeLength. 127
        /// gives "7F", 200 gives "81C8", 300 gives "82012C", and 70000 gives "83011170" with three
        /// length bytes. DecodeVarLength reads back the short, 81 and 82 forms.
        /// </summary>
        public static string EncodeVarLength(int qty)
        {
            if (qty <= 127)
                return qty.ToString("X2");
            else if (qty <= 255)
                return "81" + qty.ToString("X2");
            else if (qty <= 65535)
                return "82" + qty.ToString("X4");
            else
                return "83" + qty.ToString("X6");
        }

        /// <summary>
        /// Reads a BER-style length from the front of a hex string and removes the characters it
        /// used from s. "05AB" returns 5 and leaves "AB", "81C8AB" returns 200 and leaves "AB", and
        /// "82012CAB" returns 300 and leaves "AB". Other first bytes, including 0x80 and the 0x83
        /// form that EncodeVarLength can write, return -1 and leave s unchanged.
        /// </summary>
        public static int DecodeVarLength(ref string s)
        {
            // The first byte decides the form; values 0x00 to 0x7F are the length itself.
            int len = Convert.ToInt32(s.Substring(0, 2), 16);
            if (len < 128)
            {
                s = s.Substring(2);
                return len;
            }
            else if (len == 0x81)
            {
                string s1 = s.Substring(2, 2);
                s = s.Substring(4);
                return Convert.ToInt32(s1, 16);
            }
            else if (len == 0x82)
            {
                string s2 = s.Substring(2, 4);
                s = s.Substring(6);
                return Convert.ToInt32(s2, 16);
            }
            return -1;
        }

        /// <summary>
        /// Unpacks a clock status byte into flags. BitArray numbers bits from the least significant
        /// end, so ba[0] is 0x01 and ba[7] is 0x80. For example, 0x81 sets InvalidClock and
        /// DaylightSavingActive. Bits 2 to 4 are not read.
        /// </summary>
        internal static ClockStatus ByteToClockStatus(byte Value)
        {
            BitArray ba = new BitArray(new byte[] { Value });
            ClockStatus result = new ClockStatus
            {
                InvalidClock = ba[0],
                DoubtfulClock = ba[1],
                InvalidRTCState = ba[5],
                SynsRTCState = ba[6],
                DaylightSavingActive = ba[7]
            };
            return result;
        }

        /// <summary>
        /// Maps each char to a byte with the same code, the reverse of ByteArrayToString. After
        /// OctetStringToString it completes a hex-to-bytes decode. Chars above 0xFF throw
        /// OverflowException.
        /// </summary>
        public static byte[] StringToByteArray(string data)
        {
            char[] chars = data.ToCharArray();
            byte[] bArray = new byte[chars.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                bArray[i] = Convert.ToByte(chars[i]);
            }
            return bArray;
        }

        public static string ConvertUInt32ToIpAddress(uint uIntValue)
        {
            StringBuilder sb = new StringBuilder();
            byte[] bytesArray = BitConverter.GetBytes(uIntValue);
            for (int i = 3; i >= 0; i--)
            {
                sb.Append(bytesArray[i].ToString());
                if (i != 0)
                    sb.Append(".");
            }
            return sb.ToString();
        }

        public static uint ConvertIpAddressToUInt32(string ipAddress)
        {
            try
            {
                string[] strArray = ipAddress.Split('.');
                byte[] bRet = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    // Convert.ToByte rejects text above 255 and non-numeric text, which sends
                    // control to the catch.
                    bRet[i]=Convert.ToByte(strArray[i]);
                }
                // The unsigned constants keep the arithmetic in uint, so a first part of 128 or
                // more does not turn the sum negative; 200 in front gives 0xC8000000 and up.
                return bRet[0]*0x1000000u+bRet[1]*0x10000u+bRet[2]*0x100u+bRet[3];
            }
            catch 
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads a 24-character string of '0' and '1' into conformance flags, indexed from the
        /// left. Positions 0, 6 and 7 are not read, and positions 1 to 5 and 8 to 23 each set one
        /// flag. Any character other than '1' reads as false. A string of any other length throws.
        /// </summary>
        internal static ConformanceDLMS BitStringToConformanceDLMS(string BitString)
        {
            if (BitString.Length != 24)
                throw new Exception("Conformance Length is Error");
            ConformanceDLMS cf = new ConformanceDLMS();
            // For "011" followed by 21 zeros, GeneralProtection and GeneralBlockTransfer come out
            // true and the other flags false.
            if (BitString[1] == '1')
                cf.GeneralProtection = true;
            else
                cf.GeneralProtection = false;
            if (BitString[2] == '1')
                cf.GeneralBlockTransfer = true;
            else
                cf.GeneralBlockTransfer = false;
            if (BitString[3] == '1')
                cf.Read = true;
            else
                cf.Read = false;
            if (BitString[4] == '1')
                cf.Write = true;
            else
                cf.Write = false;
            if (BitString[5] == '1')
                cf.UnconfirmedWrite = true;
            else
                cf.UnconfirmedWrite = false;
            if (BitString[8] == '1')
                cf.Attribute0SupportedWithSet = true;
            else
                cf.Attribute0SupportedWithSet = false;
            if (BitString[9] == '1')
                cf.PriorityMgmtSupported = true;
            else
                cf.PriorityMgmtSupported = false;
            if (BitString[10] == '1')
                cf.Attribute0SupportedWithGet = true;
            else
                cf.Attribute0SupportedWithGet = false;
            if (BitString[11] == '1')
                cf.BlockTransferWithGet = true;
            else
                cf.BlockTransferWithGet = false;
            if (BitString[12] == '1')
                cf.BlockTransferWithSet = true;
            else
                cf.BlockTransferWithSet = false;
            if (BitString[13] == '1')
                cf.BlockTransferWithAction = true;
            else
                cf.BlockTransferWithAction = false;
            if (BitString[14] == '1')
                cf.MultipleReferences = true;
            else
                cf.MultipleReferences = false;
            if (BitString[15] == '1')
                cf.InformationReport = true;
            else
                cf.InformationReport = false;
            if (BitString[16] == '1')
                cf.DataNotification = true;
            else
                cf.DataNotification = false;
            if (BitString[17] == '1')
                cf.Access = true;
            else
                cf.Access = false;
            if (BitString[18] == '1')
                cf.ParameterizedAccess = true;
            else
                cf.ParameterizedAccess = false;
            if (BitString[19] == '1')
                cf.Get = true;
            else
                cf.Get = false;
            if (BitString[20] == '1')
                cf.Set = true;
            else
                cf.Set = false;
            if (BitString[21] == '1')
                cf.SelectiveAccess = true;
            else
                cf.SelectiveAccess = false;
            if (BitString[22] == '1')
                cf.EventNotification = true;
            else
                cf.EventNotification = false;
            if (BitString[23] == '1')
                cf.Action = true;
            else
                cf.Action = false;
            return cf;
        }

        /// <summary>
        /// Returns the bytes as uppercase hex with no separators, the same output as
        /// ByteArrayToOctetString, not the characters themselves.
        /// </summary>
        internal static string BytesToVisibleString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends a two-byte checksum to a hex key. The key is decoded to bytes,
        /// CrcServiceProvider.GetCrc16NotCB computes a 16-bit value, and the value's two bytes are
        /// swapped before being written as four hex digits after the key. If the CRC were 0x1234,
        /// the key "0102" would come back as "01023412".
        /// </summary>
        internal static string GetKeyValueWithCrc(string keyValue)
        {
            // Only the fixed label is logged, not the key itself, and only while bWriteLog is set.
            SaveLog("GetKeyValueWithCrc-KeyValue: ");
            // Decoding through OctetStringToString and then char by char gives the same bytes
            // OctetStringToByteArray would.
            char[] keyValueChars = OctetStringToString(keyValue).ToCharArray();
            byte[] keyValueBytes = new byte[keyValueChars.Length];
            for (int i = 0; i < keyValueChars.Length; i++)
            {
                keyValueBytes[i] = Convert.ToByte(keyValueChars[i]);
            }
            CrcServiceProvider cs = new CrcServiceProvider();
            ushort ky = cs.GetCrc16NotCB(keyValueBytes);
            // Swaps the high and low bytes. Shifting left moves the low byte up, the cast to
            // ushort drops the bits pushed past 16, and ky >> 8 brings the high byte down, so
            // 0x1234 becomes 0x3412.
            ky = (ushort)((ky << 8) + (ky >> 8));
            string strOut = keyValue + ky.ToString("X4");
            SaveLog("GetKeyValueWithCrc-Result  : ");
            return strOut;
        }

        /// <summary>
        /// Builds the XML value tree for a composite register type. data must be the type that the
        /// matching case casts to, or the cast throws InvalidCastException. Containers are
        /// Structure or Array elements whose Qty holds the child count as four hex digits. Leaves
        /// carry a Value attribute, written in hex at X2, X4, X8 or X16 for one, two, four or eight
        /// bytes, or copied as text for OctetString and BitString. A type with no case returns
        /// null.
        /// </summary>
        internal static XmlElement GetComplexValue(object data, RegisterType objType, XmlDocument xmlDoc)
        {
            // Stays null unless a case below assigns it, which is how unsupported types reach the
            // caller.
            XmlElement valueElememt = null;
            // attr is reused for each attribute; each new XmlAttribute is attached through
            // SetAttributeNode before the variable moves on, so reassigning it does not disturb
            // earlier elements.
            XmlAttribute attr;
            XmlElement introsectionSubElem;
            XmlElement valueSubElem1;

            switch (objType)
            {
                // Five children in fixed order: status Bool, two Enums, an Unsigned, and a rate
                // whose width follows certification_LED_rate_DataType. The Enum and Unsigned
                // fields pass through Convert.ToInt16 and print with at least two hex digits.
                case RegisterType.CertificateType:
                    CertificateType ct = (CertificateType)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0005";
                    valueElememt.SetAttributeNode(attr);
                    introsectionSubElem = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ct.certification_status) ? "01" : "00";
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = Convert.ToInt16(ct.Engergy).ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = Convert.ToInt16(ct.Demand).ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = Convert.ToInt16(ct.certification_LED_source).ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    // The rate is written as an 8-digit DoubleLongUnsigned only when that data
                    // type is set. Any other setting writes it as a 4-digit LongUnsigned, and
                    // Convert.ToUInt16 throws for rates above 65535.
                    if (ct.certification_LED_rate_DataType == RegisterType.DoubleLongUnsigned)
                    {
                        introsectionSubElem = xmlDoc.CreateElement("DoubleLongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = Convert.ToUInt32(ct.certification_LED_rate).ToString("X8");
                        introsectionSubElem.SetAttributeNode(attr);
                        valueElememt.AppendChild(introsectionSubElem);
                    }
                    else
                    {
                        introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = Convert.ToUInt16(ct.certification_LED_rate).ToString("X4");
                        introsectionSubElem.SetAttributeNode(attr);
                        valueElememt.AppendChild(introsectionSubElem);
                    }
                    break;
                // Two children: the GPRS mode as a one-byte Enum, and Flags copied verbatim as
                // BitString text.
                case RegisterType.ConfigurationObj:
                    ConfigurationObj co = (ConfigurationObj)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueElememt.SetAttributeNode(attr);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = co.GPRSOperationMode.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("BitString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = co.Flags;
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    break;
                case RegisterType.DemandParams:
                    // Array with one three-Unsigned Structure per entry, holding type, period and
                    // period count. Qty is the list count, so an empty list gives an Array with
                    // Qty 0000 and no children.
                    List<DemandParams> dps = (List<DemandParams>)data;
                    valueElememt = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = dps.Count.ToString("X4");
                    valueElememt.SetAttributeNode(attr);
                    // The guard only skips an empty loop; the Array element is returned either
                    // way.
                    if (dps.Count != 0)
                    {
                        foreach (DemandParams dp in dps)
                        {
                            introsectionSubElem = xmlDoc.CreateElement("Structure");
                            attr = xmlDoc.CreateAttribute("Qty");
                            attr.Value = "0003";
                            introsectionSubElem.SetAttributeNode(attr);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = dp.DemandType.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = dp.Period.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = dp.PeriodNum.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueElememt.AppendChild(introsectionSubElem);
                        }
                    }
                    break;
                // Four children: the channel as Unsigned, the station address copied verbatim as
                // OctetString text, and port and heartbeat as four-digit LongUnsigned values.
                case RegisterType.GprsCommunicationParameters:
                    GprsCommunicationParameter gcp = (GprsCommunicationParameter)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0004";
                    valueElememt.SetAttributeNode(attr);
                    introsectionSubElem = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = gcp.Chinnal.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = gcp.Mast_station_IP_address;
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = gcp.Mast_station_port.ToString("X4");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = gcp.Heart_beat_time.ToString("X4");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    break;
                // One 12-field Structure per entry, and Qty 000C matches the twelve children added
                // below: LongUnsigned, OctetString, Enum, OctetString, LongUnsigned, five
                // Unsigned, then two OctetStrings.
                case RegisterType.MeterParamEntrys:
                    List<MeterParamEntry> mes = (List<MeterParamEntry>)data;
                    valueElememt = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = mes.Count.ToString("X4");
                    valueElememt.SetAttributeNode(attr);
                    if (mes.Count != 0)
                    {
                        foreach (MeterParamEntry me in mes)
                        {
                            introsectionSubElem = xmlDoc.CreateElement("Structure");
                            attr = xmlDoc.CreateAttribute("Qty");
                            attr.Value = "000C";
                            introsectionSubElem.SetAttributeNode(attr);
                            valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.SapId.ToString("X4");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("OctetString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.LogicalDevName;
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Enum");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.CommunicationType.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("OctetString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.CommunicationAddress;
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.DevUpId.ToString("X4");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.ClientAddress.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.ApplicationContextId.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.AuthenticationMechanismId.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.DevType.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.DevEnable.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("OctetString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.DevSecret;
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("OctetString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.DevCryphering;
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueElememt.AppendChild(introsectionSubElem);
                        }
                    }
                    break;
                // Five DoubleLongUnsigned values in the order Monthly, Daily, Load, Alarm, Other.
                case RegisterType.ReportProfileAutomaticallyFilter:
                    ReportProfileAutomaticallyFilter rpm = (ReportProfileAutomaticallyFilter)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0005";
                    valueElememt.SetAttributeNode(attr);
                    introsectionSubElem = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = rpm.Monthly.ToString("X8");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = rpm.Daily.ToString("X8");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = rpm.Load.ToString("X8");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = rpm.Alarm.ToString("X8");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = rpm.Other.ToString("X8");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueElememt.AppendChild(introsectionSubElem);
                    break;
                // Six fields per entry, Qty 0006: SapId, LogicalDevName, CommunicationType,
                // CommunicationAttr as the fourth field, then DevType and DevEnable as one-byte
                // Unsigned values.
                case RegisterType.NewMeterParamEntrys:
                    List<NewMeterParamEntry> meOld = (List<NewMeterParamEntry>)data;
                    valueElememt = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = meOld.Count.ToString("X4");
                    valueElememt.SetAttributeNode(attr);
                    if (meOld.Count != 0)
                    {
                        foreach (NewMeterParamEntry me in meOld)
                        {
                            introsectionSubElem = xmlDoc.CreateElement("Structure");
                            attr = xmlDoc.CreateAttribute("Qty");
                            attr.Value = "0006";
                            introsectionSubElem.SetAttributeNode(attr);
                            valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.SapId.ToString("X4");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("OctetString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.LogicalDevName;
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Enum");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.CommunicationType.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("OctetString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.CommunicationAttr;
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.DevType.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = me.DevEnable.ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            valueElememt.AppendChild(introsectionSubElem);
                        }
                    }
                    break;
                // Two Float64 children, latitude then longitude.
                case RegisterType.GpsCoordinate:
                    GpsCoordinate gpsCoodinate = (GpsCoordinate)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("Float64");
                    attr = xmlDoc.CreateAttribute("Value");
                    // DoubleToInt64Bits gives the IEEE 754 bit pattern as a number. Printing it
                    // with X16 yields big-endian hex whatever the host byte order, so 1.0 becomes
                    // 3FF0000000000000.
                    long temp = BitConverter.DoubleToInt64Bits(gpsCoodinate.Latitude);
                    attr.Value = temp.ToString("X16");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Float64");
                    attr = xmlDoc.CreateAttribute("Value");
                    temp = BitConverter.DoubleToInt64Bits(gpsCoodinate.Longitude);
                    attr.Value = temp.ToString("X16");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    break;
                // Array of five-field Structures: period type as Enum, start and end as
                // OctetString text taken from their ToString, decrease as a one-byte Integer, and
                // absolute power as DoubleLongUnsigned.
                case RegisterType.DemandManagementPeriod:
                    List<DemandManagementPeriod> dmps = (List<DemandManagementPeriod>)data;
                    valueElememt = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = dmps.Count.ToString("X4");
                    valueElememt.SetAttributeNode(attr);
                    foreach (DemandManagementPeriod dmp in dmps)
                    {
                        introsectionSubElem = xmlDoc.CreateElement("Structure");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0005";
                        introsectionSubElem.SetAttributeNode(attr);
                        valueSubElem1 = xmlDoc.CreateElement("Enum");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = dmp.PeriodType.ToString("X2");
                        valueSubElem1.SetAttributeNode(attr);
                        introsectionSubElem.AppendChild(valueSubElem1);
                        valueSubElem1 = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = dmp.StartDateTime.ToString();
                        valueSubElem1.SetAttributeNode(attr);
                        introsectionSubElem.AppendChild(valueSubElem1);
                        valueSubElem1 = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = dmp.EndDateTime.ToString();
                        valueSubElem1.SetAttributeNode(attr);
                        introsectionSubElem.AppendChild(valueSubElem1);
                        valueSubElem1 = xmlDoc.CreateElement("Integer");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = dmp.DecreasePercentage.ToString("X2");
                        valueSubElem1.SetAttributeNode(attr);
                        introsectionSubElem.AppendChild(valueSubElem1);
                        valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = dmp.AbsolutePowerValue.ToString("X8");
                        valueSubElem1.SetAttributeNode(attr);
                        introsectionSubElem.AppendChild(valueSubElem1);
                        valueElememt.AppendChild(introsectionSubElem);
                    }
                    break;
                // The matrix layout depends on MatrixType. Types 1 and 3 list PriceMatrix as flat
                // DoubleLongUnsigned items, and types 2 and 4 flatten BlockPriceMatrix row by row.
                // Qty is fixed per type: 0x30 = 48, 0x20 = 32, 0x08 = 8 and 0x24 = 36. The number
                // of children comes from the data, so the data must hold exactly that many values.
                // Any other MatrixType leaves the result null.
                case RegisterType.PriceMatrixInSSWG:
                    PriceMatrixInSSWG pmis = (PriceMatrixInSSWG)data;
                    if (pmis.MatrixType == 1)
                    {
                        valueElememt = xmlDoc.CreateElement("Array");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0030";
                        valueElememt.SetAttributeNode(attr);
                        foreach (uint tempItem in pmis.PriceMatrix)
                        {
                            valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = tempItem.ToString("X8");
                            valueSubElem1.SetAttributeNode(attr);
                            valueElememt.AppendChild(valueSubElem1);
                        }
                    }
                    else if (pmis.MatrixType == 2)
                    {
                        valueElememt = xmlDoc.CreateElement("Array");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0020";
                        valueElememt.SetAttributeNode(attr);
                        // Row-major flattening: the outer loop runs over dimension 0 and the inner
                        // loop over dimension 1, so a 2 by 3 matrix emits [0,0], [0,1], [0,2],
                        // [1,0] and so on.
                        uint[,] tmpmatrix = pmis.BlockPriceMatrix;
                        int j = tmpmatrix.GetUpperBound(0);
                        int k = tmpmatrix.GetUpperBound(1);
                        for (int i = tmpmatrix.GetLowerBound(0); i <= j; i++)
                        {
                            for (int t = tmpmatrix.GetLowerBound(1); t <= k; t++)
                            {
                                uint tempItem = tmpmatrix[i, t];
                                valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                                attr = xmlDoc.CreateAttribute("Value");
                                attr.Value = tempItem.ToString("X8");
                                valueSubElem1.SetAttributeNode(attr);
                                valueElememt.AppendChild(valueSubElem1);
                            }
                        }
                    }
                    else if (pmis.MatrixType == 3)
                    {
                        valueElememt = xmlDoc.CreateElement("Array");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0008";
                        valueElememt.SetAttributeNode(attr);
                        foreach (uint tempItem in pmis.PriceMatrix)
                        {
                            valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = tempItem.ToString("X8");
                            valueSubElem1.SetAttributeNode(attr);
                            valueElememt.AppendChild(valueSubElem1);
                        }
                    }
                    else if (pmis.MatrixType == 4)
                    {
                        valueElememt = xmlDoc.CreateElement("Array");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0024";
                        valueElememt.SetAttributeNode(attr);
                        uint[,] tmpmatrix = pmis.BlockPriceMatrix;
                        int j = tmpmatrix.GetUpperBound(0);
                        int k = tmpmatrix.GetUpperBound(1);
                        for (int i = tmpmatrix.GetLowerBound(0); i <= j; i++)
                        {
                            for (int t = tmpmatrix.GetLowerBound(1); t <= k; t++)
                            {
                                uint tempItem = tmpmatrix[i, t];
                                valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                                attr = xmlDoc.CreateAttribute("Value");
                                attr.Value = tempItem.ToString("X8");
                                valueSubElem1.SetAttributeNode(attr);
                                valueElememt.AppendChild(valueSubElem1);
                            }
                        }
                    }

                    break;
                // Array of two-field Structures: the label as OctetString, then a nested Structure
                // holding the rate's class id as LongUnsigned and its logical name as OctetString.
                case RegisterType.TariffRateLabels:
                    List<TariffRateLabel> trls = (List<TariffRateLabel>)data;
                    valueElememt = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = trls.Count.ToString("X4");
                    valueElememt.SetAttributeNode(attr);
                    foreach (TariffRateLabel trlTmp in trls)
                    {
                        TariffRateLabel trl = trlTmp;
                        XmlElement labelElem = xmlDoc.CreateElement("Structure");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0002";
                        labelElem.SetAttributeNode(attr);
                        // The label Structure is attached to the Array before its children are
                        // added. DOM order depends only on the order of appends, so filling it
                        // afterwards gives the same tree.
                        valueElememt.AppendChild(labelElem);
                        introsectionSubElem = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = trl.PriceLabel;
                        introsectionSubElem.SetAttributeNode(attr);
                        labelElem.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("Structure");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0002";
                        introsectionSubElem.SetAttributeNode(attr);
                        // AppendChild returns the node it attached, so n points at the nested
                        // Structure and the next two leaves land inside it.
                        XmlNode n = labelElem.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = trl.TouRate.ClassId.ToString("X4");
                        introsectionSubElem.SetAttributeNode(attr);
                        n.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = trl.TouRate.LogicalName;
                        introsectionSubElem.SetAttributeNode(attr);
                        n.AppendChild(introsectionSubElem);
                    }
                    break;
                // Nine children: TariffName, four change Bools, the block thresholds BitString,
                // then three more Bools; each Bool writes 01 or 00.
                case RegisterType.TariffInformation:
                    TariffInformation ti = (TariffInformation)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0009";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = ti.TariffName;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ti.PriceMatrixChange) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ti.StandingChargeChange) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ti.CalendarChange) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ti.BlockConfigurationChange) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("BitString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = ti.BlockThresholdsChange;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ti.RateLabelChange) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ti.SpecialDaysChange) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (ti.CurrencyChange) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    break;
                // Five children: MessageID with 8 digits, Message text, Duration with 4 digits,
                // MessageControl as BitString text, then MacAddress text.
                case RegisterType.ZigBeeMessage:
                    ZigBeeMessage zbm = (ZigBeeMessage)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0005";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = zbm.MessageID.ToString("X8");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = zbm.Message;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = zbm.Duration.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("BitString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = zbm.MessageControl;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = zbm.MacAddress;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    break;
                // Four children from two sources, in the order CellID, LocationID, SignalQuality,
                // Ber. Cell id and signal quality come from AdjacentCellInfo, and location id and
                // Ber come from the outer object.
                case RegisterType.CellInfoType:
                    CellInfoType cit = (CellInfoType)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0004";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = cit.AdjacentCellInfo.CellID.ToString("X8");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = cit.LocationID.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = cit.AdjacentCellInfo.SignalQuality.ToString("X2");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = cit.Ber.ToString("X2");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    break;
                // Three children: start interval as DoubleLongUnsigned, then multiplication factor
                // and retry count as LongUnsigned.
                case RegisterType.PhyRandomisation:
                    PhyRandomisation pr = (PhyRandomisation)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0003";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = pr.RandomisationStartInterval.ToString("X8");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = pr.MultiplicationFactor.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = pr.NumberOfRetries.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    break;
                // Three children: Mode and Format as one-byte Unsigned values, then Oper copied as
                // OctetString text.
                case RegisterType.SelectionObjectDefinition:
                    SelectionObjectDefinition sod = (SelectionObjectDefinition)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0003";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = sod.Mode.ToString("X2");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = sod.Format.ToString("X2");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = sod.Oper;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    break;
                // Structure of six fields, or seven when Type has a value; in that case Type comes
                // first as a one-byte Unsigned.
                case RegisterType.DcuUploadParams:
                    DcuUploadParams dup = (DcuUploadParams)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    // The Qty attribute is attached before its value is known. attr still refers
                    // to it until the branch sets 0006 or 0007, and that has to happen before attr
                    // is reused for the Type leaf.
                    valueElememt.SetAttributeNode(attr);
                    if (!dup.Type.HasValue)
                    {
                        attr.Value = "0006";
                    }
                    else
                    {
                        // Setting attr.Value here updates the Qty already on the element, because
                        // it is the same attribute object.
                        attr.Value = "0007";
                        valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = dup.Type.Value.ToString("X2");
                        valueSubElem1.SetAttributeNode(attr);
                        valueElememt.AppendChild(valueSubElem1);
                    }
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = dup.ServerAddress;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = dup.ServerPort.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = dup.ServerDir;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = dup.UserName;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = dup.Password;
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    // The last field is an Array of SpontTime entries, each an OctetString holding
                    // the entry's ToString text; an empty list gives Qty 0000.
                    valueSubElem1 = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = dup.SpontTime.Count.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    foreach (CustomTime spontTime in dup.SpontTime)
                    {
                        introsectionSubElem = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = spontTime.ToString();
                        introsectionSubElem.SetAttributeNode(attr);
                        valueSubElem1.AppendChild(introsectionSubElem);
                    }
                    break;
                // Two DoubleLongUnsigned children, adjust_min then adjust_max.
                case RegisterType.clock_adjust_parameter:
                    clock_adjust_parameter sou = (clock_adjust_parameter)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = sou.adjust_min.ToString("X8");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = sou.adjust_max.ToString("X8");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    break;
                // Large Structure whose Qty 002E = 46 equals the children appended below. They
                // are: four date and flag fields, TimeZone, Tariff, the AutomaticEndOfBP Array and
                // the integration interval. Then come eighteen pairs of a LongUnsigned value and
                // its scaler-unit Structure, and finally two display Arrays. Adding or removing a
                // field means changing Qty to match.
                case RegisterType.MarsConfigTable:
                    MarsConfigTable mct = (MarsConfigTable)data;
                    valueElememt = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "002E";
                    valueElememt.SetAttributeNode(attr);
                    valueSubElem1 = xmlDoc.CreateElement("DateTime");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.DateTime.ToString();
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Bool");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = (mct.DaylightSaving) ? "01" : "00";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("DateTime");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.DaylightStart.ToString();
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("DateTime");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.DaylightFinish.ToString();
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Long");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeZone.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("OctetString");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Tariff.ToString();
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    // AutomaticEndOfBP becomes an Array of two-OctetString Structures, date then
                    // time, each taken from its ToString.
                    valueSubElem1 = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = mct.AutomaticEndOfBP.Count.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    foreach (ExecutionDateTime edt in mct.AutomaticEndOfBP)
                    {
                        introsectionSubElem = xmlDoc.CreateElement("Structure");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0002";
                        introsectionSubElem.SetAttributeNode(attr);
                        // xx is the Structure just attached, so its date and time leaves go inside
                        // it rather than into the Array.
                        XmlNode xx = valueSubElem1.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = edt.ExecuteDate.ToString();
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = edt.ExecuteTime.ToString();
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                    }
                    valueSubElem1 = xmlDoc.CreateElement("DoubleLongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.IntegrationInterval4LoadProfile.ToString("X8");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4LongPowerFailure.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    // Scaler-unit Structure for the LongUnsigned just before it: scaler as a
                    // one-byte Integer, unit as Enum. The same two-child pattern follows each
                    // threshold and time threshold below.
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4LongPowerFailure.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4LongPowerFailure.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4VoltageReduction.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageReduction.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageReduction.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4VoltageReduction.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageReduction.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageReduction.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4VoltageIncrease.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageIncrease.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageIncrease.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4VoltageIncrease.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageIncrease.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageIncrease.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4VoltageUnbalance.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageUnbalance.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageUnbalance.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4VoltageUnbalance.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageUnbalance.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageUnbalance.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4CurrentUnbalance.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4CurrentUnbalance.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4CurrentUnbalance.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4CurrentUnbalance.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentUnbalance.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentUnbalance.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4CurrentInversion.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentInversion.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentInversion.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4CurrentLost.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4CurrentLost.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4CurrentLost.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4CurrentLost.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentLost.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentLost.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4InstantaneousPowerLower.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4InstantaneousPowerLower.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4InstantaneousPowerLower.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4InstantaneousPowerLower.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4InstantaneousPowerLower.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4InstantaneousPowerLower.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4VoltageTHDUpper.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageTHDUpper.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4VoltageTHDUpper.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4VoltageTHDUpper.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageTHDUpper.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4VoltageTHDUpper.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.Threshold4CurrentTHDUpper.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4CurrentTHDUpper.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUThreshold4CurrentTHDUpper.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    valueSubElem1 = xmlDoc.CreateElement("LongUnsigned");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.TimeThreshold4CurrentTHDUpper.ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    valueSubElem1 = xmlDoc.CreateElement("Structure");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    introsectionSubElem = xmlDoc.CreateElement("Integer");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentTHDUpper.Scaler.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    introsectionSubElem = xmlDoc.CreateElement("Enum");
                    attr = xmlDoc.CreateAttribute("Value");
                    attr.Value = mct.SUTimeThreshold4CurrentTHDUpper.Unit.ToString("X2");
                    introsectionSubElem.SetAttributeNode(attr);
                    valueSubElem1.AppendChild(introsectionSubElem);
                    // The two display lists become Arrays of four-field Structures: class id as
                    // LongUnsigned, OBIS text as OctetString, attribute index as a two-digit
                    // Integer, and data index as LongUnsigned.
                    valueSubElem1 = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = (mct.AutoScrollDisplayMode.Count).ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    foreach (CaptureObject displayObj in mct.AutoScrollDisplayMode)
                    {
                        introsectionSubElem = xmlDoc.CreateElement("Structure");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0004";
                        introsectionSubElem.SetAttributeNode(attr);
                        XmlNode xx = valueSubElem1.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.ClassId.ToString("X4");
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.OBIS.ToString();
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("Integer");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.AttributeIndex.ToString("X2");
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.DataIndex.ToString("X4");
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                    }
                    // Same layout for the button list, with Qty taken from that list's own count.
                    valueSubElem1 = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = (mct.ButtonAlternateDisplayMode.Count).ToString("X4");
                    valueSubElem1.SetAttributeNode(attr);
                    valueElememt.AppendChild(valueSubElem1);
                    foreach (CaptureObject displayObj in mct.ButtonAlternateDisplayMode)
                    {
                        introsectionSubElem = xmlDoc.CreateElement("Structure");
                        attr = xmlDoc.CreateAttribute("Qty");
                        attr.Value = "0004";
                        introsectionSubElem.SetAttributeNode(attr);
                        XmlNode xx = valueSubElem1.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.ClassId.ToString("X4");
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("OctetString");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.OBIS.ToString();
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("Integer");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.AttributeIndex.ToString("X2");
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                        introsectionSubElem = xmlDoc.CreateElement("LongUnsigned");
                        attr = xmlDoc.CreateAttribute("Value");
                        attr.Value = displayObj.DataIndex.ToString("X4");
                        introsectionSubElem.SetAttributeNode(attr);
                        xx.AppendChild(introsectionSubElem);
                    }
                    break;
                // Array of Structures that pair the meter number with a five-field Structure. Both
                // VisibleString fields are stored as hex char codes through StringToOctetString,
                // unlike the OctetString fields elsewhere, which are copied verbatim.
                case RegisterType.white_lists_parameter:
                    List<WhiteListParam> mes2 = (List<WhiteListParam>)data;
                    valueElememt = xmlDoc.CreateElement("Array");
                    attr = xmlDoc.CreateAttribute("Qty");
                    attr.Value = mes2.Count.ToString("X4");
                    valueElememt.SetAttributeNode(attr);
                    if (mes2.Count != 0)
                    {
                        foreach (WhiteListParam me in mes2)
                        {
                            introsectionSubElem = xmlDoc.CreateElement("Structure");
                            attr = xmlDoc.CreateAttribute("Qty");
                            attr.Value = "0002";
                            introsectionSubElem.SetAttributeNode(attr);
                            valueSubElem1 = xmlDoc.CreateElement("VisibleString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = StringToOctetString(me.MeterNo);
                            valueSubElem1.SetAttributeNode(attr);
                            introsectionSubElem.AppendChild(valueSubElem1);
                            // The inner Structure holds three Enums, an Unsigned and the LLS
                            // VisibleString. It is attached to the outer Structure after the meter
                            // number.
                            XmlElement valueSubElem2 = xmlDoc.CreateElement("Structure");
                            attr = xmlDoc.CreateAttribute("Qty");
                            attr.Value = "0005";
                            valueSubElem2.SetAttributeNode(attr);

                            valueSubElem1 = xmlDoc.CreateElement("Enum");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = Convert.ToInt16(me.Manufactor).ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            valueSubElem2.AppendChild(valueSubElem1);

                            valueSubElem1 = xmlDoc.CreateElement("Enum");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = Convert.ToInt16(me.MeterModel).ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            valueSubElem2.AppendChild(valueSubElem1);

                            valueSubElem1 = xmlDoc.CreateElement("Enum");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = Convert.ToInt16(me.CurrentSpecification).ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            valueSubElem2.AppendChild(valueSubElem1);

                            valueSubElem1 = xmlDoc.CreateElement("Unsigned");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = Convert.ToInt16(me.MeterType).ToString("X2");
                            valueSubElem1.SetAttributeNode(attr);
                            valueSubElem2.AppendChild(valueSubElem1);

                            valueSubElem1 = xmlDoc.CreateElement("VisibleString");
                            attr = xmlDoc.CreateAttribute("Value");
                            attr.Value = StringToOctetString(me.LLS);
                            valueSubElem1.SetAttributeNode(attr);
                            valueSubElem2.AppendChild(valueSubElem1);

                            introsectionSubElem.AppendChild(valueSubElem2);
                            valueElememt.AppendChild(introsectionSubElem);
                        }
                    }
                    break;
            }

            // Null when objType has no case, or for PriceMatrixInSSWG when MatrixType is not 1 to
            // 4.
            return valueElememt;
        }

        /// <summary>
        /// String form of RawDataToPdu: prefixes FF and decodes the hex, so "0102" gives FF 01 02.
        /// The combined text must have even length.
        /// </summary>
        internal static byte[] RawDataToPdu(string rawData)
        {
            string result = "FF" + rawData;
            return StringToByteArray(OctetStringToString(result));
        }

        /// <summary>
        /// Pretty-prints XML for display. Null or empty input returns a fixed message. A parse
        /// error returns a message carrying the input and the exception text, so bad XML does not
        /// throw to the caller.
        /// </summary>
        internal static string ShowFormatXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return "XML is null.";
            else
            {
                StringBuilder builder = new StringBuilder();
                XmlTextWriter textWriter = null;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops LoadXml from fetching external DTDs or entities named
                    // in the input.
                    doc.XmlResolver = null;
                    doc.LoadXml(xml);
                    textWriter = new XmlTextWriter(new StringWriter(builder));
                    textWriter.Formatting = Formatting.Indented;//设置属性：缩进
                    doc.WriteTo(textWriter);//写入流中
                }
                catch (Exception ex)
                {
                    return "XML error: " + xml + " ; Exception: " + ex.Message;
                }
                finally
                {
                    // finally closes the writer on both paths; on success, closing flushes it
                    // before builder.ToString() runs.
                    if (textWriter != null)
                        textWriter.Close();
                }
                return builder.ToString();
            }
        }
        /// <summary>保存日志
        /// <para>写入格式：yyyy-MM-dd HH:mm:ss.fff  内容</para>
        /// </summary>
        /// <param name="pdu">字节数组</param>
        /// <param name="len">数据长度</param>
        /// <param name="isSend">是否是发送的字节：[false]：不是</param>
        /// <param name="msg">自定义的前置信息</param>
        internal static void SaveLog(IntPtr pdu, int len, bool isSend = false, string msg = "")
        {
            // Logs len bytes from an unmanaged buffer as spaced hex after a timestamp, msg and a
            // Send or Recv tag. With len zero or negative nothing is copied, and the line carries
            // only the header. pdu must point at len readable bytes. Failures are caught and do
            // not reach the caller.
            if (!bWriteLog)
                return;

            try
            {
                StringBuilder sb = new StringBuilder();
                if (len > 0)
                {
                    byte[] item = new byte[len];
                    Marshal.Copy(pdu, item, 0, len);
                    foreach (byte b in item)
                    {
                        sb.Append(b.ToString("X2") + " ");
                    }
                }
                SaveLog(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg + (isSend ? " Send :  " : " Recv :  ") + sb.ToString());
            }
            catch (Exception)
            {
            }
        }
        /// <summary>保存日志
        /// <para>写入格式：yyyy-MM-dd HH:mm:ss.fff  内容</para>
        /// </summary>
        /// <param name="pData">字节数组</param>
        /// <param name="iSize">数据长度</param>
        /// <param name="isSend">是否是发送的字节：[false]：不是</param>
        internal static void SaveLog(byte[] pData, int iSize, bool isSend = false)
        {
            // Logs the contents of pData as spaced hex after a timestamp and a Send or Recv tag. A
            // null array logs only the header, and failures are caught.
            if (!bWriteLog)
                return;

            try
            {
                StringBuilder sb = new StringBuilder();
                if (pData != null)
                {
                    foreach (byte item in pData)
                    {
                        sb.Append(item.ToString("X2"));
                        sb.Append(" ");
                    }
                }
                SaveLog(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + (isSend ? " Send :  " : " Recv :  ") + sb.ToString());
            }
            catch (Exception)
            {
            }
        }
        /// <summary>保存日志
        /// <para>写入格式：内容</para>
        /// </summary>
        internal static void SaveLog(string Hint, byte[] buf)
        {
            // Logs Hint followed by buf as unspaced hex through the string overload, which adds
            // the timestamp. A null buf makes the conversion throw; the exception is caught and
            // the line is dropped.
            if (!bWriteLog)
                return;

            try
            {
                SaveLog(Hint + ByteArrayToOctetString(buf));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>保存日志
        /// <para>写入格式：[TimeStamp] msg文件名称取fileName，文件名称取日期</para></summary>
        /// <param name="fileName">[""]：不重用，直接创新新文件，文件名称为日期</param>
        internal static void SaveLog(string msg, string fileName = "", bool isContainTimeStamp = true)
        {
            // Core writer that the other SaveLog overloads feed. It adds a timestamp unless
            // isContainTimeStamp is false, normalises LogPath, creates the folder if needed, and
            // appends one line to PduLog plus yyyyMMdd, or to fileName when that is given. The
            // file is opened and closed on each call, and I/O errors are swallowed.
            if (!bWriteLog)
                return;

            try
            {
                string newMsg = "";
                if (isContainTimeStamp)
                    newMsg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  :  " + msg;
                else
                    newMsg = msg;
                // LogPath is normalised and stored back. An empty value becomes the application
                // base directory plus logs\. A path not already ending in \logs\ has surrounding
                // backslashes trimmed and \logs\ appended, so D:\data\ becomes D:\data\logs\ and
                // is kept that way for later calls.
                if (string.IsNullOrEmpty(LogPath)) LogPath = AppDomain.CurrentDomain.BaseDirectory + "logs\\";
                else if (!LogPath.EndsWith("\\logs\\")) LogPath = LogPath.Trim(new char[] { '\\' }) + "\\logs\\";
                // Without a fileName, the name carries the current date, so a new file starts each
                // day.
                string filePath = LogPath + "PduLog" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                // A non-empty fileName replaces the dated name, so those calls append to one file
                // with no daily change.
                if (!string.IsNullOrEmpty(fileName)) filePath = LogPath + fileName + ".log";
                // The folder is everything before the last backslash, which is LogPath without its
                // trailing separator.
                string folderPath = filePath.Substring(0, filePath.LastIndexOf("\\"));
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
                // A missing file is created and an existing one is appended to, so lines
                // accumulate across calls within the day.
                FileInfo fileInfo = new FileInfo(filePath);
                StreamWriter streamWriter = null;

                // Open file, if exist, append data at the end, else create new file.
                if (!fileInfo.Exists)
                {
                    streamWriter = fileInfo.CreateText();
                }
                else
                {
                    streamWriter = fileInfo.AppendText();
                }
                streamWriter.WriteLine(newMsg);

                streamWriter.Flush();
                // Flush and Close release the file after each line, so the next call or another
                // process can open it.
                streamWriter.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes one timestamped line to Exception plus yyyyMMdd in the same folder as SaveLog.
        /// Unlike the SaveLog overloads it ignores bWriteLog, so exception lines are written even
        /// with logging off. It normalises the shared LogPath the same way and swallows I/O errors.
        /// </summary>
        internal static void SaveExceptionLog(string msg)
        {
            try
            {
                string newMsg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  :  " + msg;
                if (string.IsNullOrEmpty(LogPath)) LogPath = AppDomain.CurrentDomain.BaseDirectory + "logs\\";
                else if (!LogPath.EndsWith("\\logs\\")) LogPath = LogPath.Trim(new char[] { '\\' }) + "\\logs\\";
                string filePath = LogPath + "Exception" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                string folderPath = filePath.Substring(0, filePath.LastIndexOf("\\"));
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
                FileInfo fileInfo = new FileInfo(filePath);
                StreamWriter streamWriter = null;

                // Open file, if exist, append data at the end, else create new file.
                if (!fileInfo.Exists)
                {
                    streamWriter = fileInfo.CreateText();
                }
                else
                {
                    streamWriter = fileInfo.AppendText();
                }
                streamWriter.WriteLine(newMsg);

                streamWriter.Flush();
                streamWriter.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
