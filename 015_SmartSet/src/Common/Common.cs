/*
 * Converts OBIS codes between dotted decimal text and compact hex strings for serial-port frames,
 * and holds a set of meter key strings. The conversions are independent static helpers.
 * OBISCode2Hex packs each decimal group into one two-digit hex byte. Hex2OBISCode and
 * Hex2OBISCodeGM reverse that by reading the hex string two characters at a time. Hex2DotHexCode
 * only puts dots between the hex pairs. MeterKeysFromInterface is a plain holder whose fields
 * start empty.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SmartSet.Common
{
    public class Common
    {
        ///<summary>
        /// 将OBIS码转换成HEX的字符串，发往645口或485口时要用到
        ///</summary>
        public static string OBISCode2Hex(string OBISCodeNumber)
        {
            StringBuilder str = new StringBuilder();

            //加if判断是为了避免兼容没有“.”而是以一段16进制串传过来的情况
            if (OBISCodeNumber.IndexOf(".") == -1)
            {
                return OBISCodeNumber;
            }

            try
            {
                if (str.Length > 0)
                {
                    str.Remove(0, str.Length);
                }

                string strTmp = OBISCodeNumber.Replace(" ", "").Replace("-", ".").Replace(":", ".");
                string[] strarray = strTmp.Split('.');
                for (int i = 0; i < strarray.Length; i++)
                {
                    // An empty group, as in "1..2", throws away everything built so far, so the
                    // method returns an empty string.
                    if (strarray[i] == "")
                    {
                        str.Remove(0, str.Length);
                        break;
                    }

                    // Each group is parsed as a decimal byte. Text outside 0 to 255, or text that
                    // is not a number, throws, and the exception reaches the caller.
                    str.Append(Convert.ToByte(strarray[i]).ToString("X2"));
                }
            }
            catch (Exception)
            {
                throw;
            }

            return str.ToString();
        }

        ///<summary>
        /// 将HEX的字符串转换OBIS码转，发往485口或645、Smart4口中返回上来时要用
        ///</summary>
        public static string Hex2OBISCode(string HexCode)
        {
            StringBuilder str = new StringBuilder();

            try
            {
                if (str.Length > 0)
                {
                    str.Remove(0, str.Length);
                }

                // Null or empty input is returned as it is, without conversion.
                if (string.IsNullOrEmpty(HexCode))
                {
                    return HexCode;
                }

                // Reads two hex characters per byte, and an odd final character is ignored:
                // "0100010800FF" becomes "1.0.1.8.0.255".
                for (int i = 0; i < HexCode.Length / 2; i++)
                {
                    int tmp = Convert.ToInt16(HexCode.Substring(i * 2, 2), 16);
                    str.Append(tmp.ToString() + ".");
                }
                // Drops the trailing dot. A one-character input appends nothing, so this removal
                // throws.
                str.Remove(str.Length - 1, 1);
            }
            catch (Exception)
            {
                throw;
            }

            return str.ToString();
        }

        ///<summary>
        /// 将HEX的字符串转换OBIS码转，规则：-:.10进制按照12 34 56 的格式显示 1-2:3.4.5.6.7
        ///</summary>
        public static string Hex2OBISCodeGM(string HexCode)
        {
            StringBuilder str = new StringBuilder();

            try
            {
                if (str.Length > 0)
                {
                    str.Remove(0, str.Length);
                }

                if (string.IsNullOrEmpty(HexCode))
                {
                    return HexCode;
                }

                for (int i = 0; i < HexCode.Length / 2; i++)
                {
                    int tmp = Convert.ToInt16(HexCode.Substring(i * 2, 2), 16);

                    if (i == 0)
                    {
                        str.Append(tmp.ToString() + "-");
                    }
                    else if (i == 1)
                    {
                        str.Append(tmp.ToString() + ":");
                    }
                    else
                    {
                        str.Append(tmp.ToString() + ".");
                    }
                }
                str.Remove(str.Length - 1, 1);
            }
            catch (Exception)
            {
                throw;
            }

            return str.ToString();
        }

        /// <summary>
        /// 将HEX的字符串转换为以“.”分隔的HEX格式的串
        /// </summary>
        /// <param name="HexCode"></param>
        /// <returns></returns>
        public static string Hex2DotHexCode(string HexCode)
        {
            string curHex;

            StringBuilder str = new StringBuilder();
            try
            {
                if (str.Length > 0)
                {
                    str.Remove(0, str.Length);
                }

                for (int i = 0; i < HexCode.Length / 2; i++)
                {
                    // Pairs are copied unchanged, so "0100FF" becomes "01.00.FF". Empty input
                    // makes the trailing-dot removal throw, and null input throws at the loop.
                    curHex = HexCode.Substring(i * 2, 2);
                    str.Append(curHex + ".");
                }

                str.Remove(str.Length - 1, 1);
            }
            catch (Exception)
            {
                throw;
            }

            return str.ToString();
        }
    }

    /// <summary>
    /// Holds key strings and identifiers for one meter. The constructor sets every field to an
    /// empty string, so none is null until a caller assigns it.
    /// </summary>
    public class MeterKeysFromInterface
    {
        public string BKey;
        public string AKey;
        public string EKey;
        public string HLSKey;
        public string MasterKey;
        public string SN;
        public string ClientMacAddress;

        public MeterKeysFromInterface()
        {
            BKey = "";
            AKey = "";
            EKey = "";
            HLSKey = "";
            MasterKey = "";
            SN = "";
            ClientMacAddress = "";
        }
    }
}
