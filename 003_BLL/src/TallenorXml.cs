/*
 * Converts between .NET values and hex text of typed data, each value written as a one-byte tag, a
 * BER-style length for variable-size types, and then the payload, all as uppercase hex pairs. A
 * caller names a DataType, and GetRawData or GetOriginalData finds the nested converter class of
 * that name by reflection and calls its ToRawData or ToOriginalData. Every converter derives from
 * TallenorType for the shared length helpers and keeps no state. Structures and arrays are parsed
 * by consuming a string passed by ref. Nested elements are therefore read strictly front to back,
 * and the order of the calls fixes which bytes each field gets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// 从二进制转换为xml格式
    /// </summary>
    public class TallenorXml
    {
        /// <summary>
        /// Each member names a nested converter class of the same name, and the two entry points
        /// find that class by reflection. Renaming a member or its class breaks the lookup, and the
        /// call then returns an empty string or null. Inside TallenorXml the nested names Boolean,
        /// Enum, UInt16, Int16, UInt32 and DateTime hide the System types of those names. Likewise
        /// CaptureObject, ScalerUnit, QualityOfService and ObjectListElement hide the library
        /// types, which the code therefore writes with the Melsazo.DLMS prefix.
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// Tag 0A; the value is a string, and the written length is its character count.
            /// </summary>
            VisibleString,
            /// <summary>
            /// Tag 09; the value is a string of hex digits, two per byte.
            /// </summary>
            OctetString,
            Unsigned,
            UInt16,
            Int16,
            UInt32,
            /// <summary>
            /// Tag 17; the IEEE single-precision bit pattern is written most significant byte
            /// first.
            /// </summary>
            Float32,
            /// <summary>
            /// Shares tag 09 with OctetString and DateTime; only the length byte, 4 here and 12 for
            /// DateTime, tells them apart when parsing.
            /// </summary>
            Time,
            DateTime,
            ObjectDefinitions,
            ObjectListElement,
            /// <summary>
            /// Tag 04; the value is a string of '0' and '1' characters, and the length counts bits,
            /// not bytes.
            /// </summary>
            BitString,
            Boolean,
            Enum,
            ScalerUnit,
            WindowElementList,
            QualityOfService,
            SendDestinationAndMethod,
            CaptureObject,
        }

        /// <summary>
        /// 获取原始数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static string GetRawData(object data, DataType dataType)
        {
            // Loads the assembly by its simple name and builds a fresh converter on every call;
            // the converters hold no state, so nothing needs caching.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load("BLL");
            // A '+' separates a nested type from its outer class in a reflection type name, so
            // this resolves to a class such as TallenorXml.Time.
            string typeName = "BLL.TallenorXml+" + dataType.ToString();
            // A type name that matches no class makes CreateInstance return null, and the call on
            // it then throws. That exception, and any exception a converter throws (such as a
            // FormatException from non-numeric text), ends up in the catch below.
            try
            {
                TallenorType tallenorType = (TallenorType)assembly.CreateInstance(typeName);
                return tallenorType.ToRawData(data);
            }
            catch
            {
                // An empty string therefore stands for a lookup failure, a conversion error, or a
                // value of the wrong .NET type, because converters also return an empty string in
                // that last case.
                return "";
            }
        }

        /// <summary>
        /// 获取原始类型的数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static object GetOriginalData(string data, DataType dataType)
        {
            // Mirrors GetRawData with the same lookup of the nested class. Here the hex text goes
            // to ToOriginalData, and the result is a boxed number, a string or a library object,
            // depending on dataType.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load("BLL");
            string typeName = "BLL.TallenorXml+" + dataType.ToString();
            try
            {
                TallenorType tallenorType = (TallenorType)assembly.CreateInstance(typeName);
                return tallenorType.ToOriginalData(data);
            }
            catch
            {
                // Null covers lookup failures and thrown parse errors; the structure parsers throw
                // on a wrong tag or length. It also covers converters that themselves return null
                // for a wrong leading tag or length.
                return null;
            }
        }

        /// <summary>
        /// Cosem 数据类型抽象类
        /// </summary>
        private abstract class TallenorType
        {
            /// <summary>
            /// Encodes obj as tag, optional length and payload in hex; each override returns an
            /// empty string when obj is not the .NET type it expects.
            /// </summary>
            public abstract string ToRawData(object obj);

            /// <summary>
            /// Decodes hex text that must start at the tag byte; overrides return null or throw
            /// when the tag or a fixed length does not match.
            /// </summary>
            public abstract object ToOriginalData(string rawData);

            /// <summary>
            /// 根据长度参数转化为字符串
            /// </summary>
            /// <param name="length"></param>
            /// <returns></returns>
            public string DecordBerLength(int length)
            {
                // Writes the length in BER definite form: below 128 as one byte, up to 255 as the
                // prefix 81 and one byte, otherwise as 82 and two bytes. For example 5 gives 05,
                // 200 gives 81C8 and 300 gives 82012C.
                if (length < 0x80)
                    return length.ToString("X2");
                else if (length < 0x0100)
                {
                    return "81" + length.ToString("X2");
                }
                else
                {
                    return "82" + length.ToString("X4");
                }
            }

            /// <summary>
            /// 根据报文获取长度
            /// </summary>
            /// <param name="berString"></param>
            /// <returns></returns>
            public int EncordBerLength(string berString, ref int dataIndex)
            {
                // Reads the length that follows a one-byte tag, so the text must start at the tag;
                // characters 0 and 1 are never examined. dataIndex is set to the payload's
                // starting position, counted in hex characters.
                string lenString = berString.Substring(2, 2);
                // Example: 0A81C8... gives 200, with the payload starting at character 6.
                if (lenString == "81")
                {
                    lenString = berString.Substring(4, 2);
                    byte _len = Convert.ToByte(lenString, 16);
                    dataIndex = 6;
                    return _len;
                }
                else if (lenString == "82")
                {
                    lenString = berString.Substring(4, 4);
                    ushort _len = Convert.ToUInt16(lenString, 16);
                    dataIndex = 8;
                    return (int)_len;
                }
                else
                {
                    // Any other first length byte is itself the length, so 0A05... gives 5 with
                    // the payload at character 4.
                    byte _len = Convert.ToByte(lenString, 16);
                    dataIndex = 4;
                    return (int)_len;
                }
            }
        }

        /// <summary>
        /// VisibleString类型
        /// </summary>
        private class VisibleString : TallenorType
        {
            /// <summary>
            /// Each ToOriginalData in these converters compares the leading characters with the tag
            /// exactly as written, in uppercase, so lowercase hex such as 0a does not match.
            /// </summary>
            private string tag = "0A";

            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    string value = obj as string;
                    // The length written is the string's character count: "ABC" gives 0A03 ahead
                    // of the payload text produced by UsefulFunction.
                    int length = value.Length;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(this.DecordBerLength(length));
                    sb.Append(UsefulFunction.StringToOctetString(value));
                    return sb.ToString();
                }
                else
                    return "";
            }

            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    int dataIndex = 0;
                    int length = EncordBerLength(rawData, ref dataIndex);
                    if (length < 0)
                        return null;

                    // Everything after the length header is taken as the payload, and the decoded
                    // length does not cut it, so rawData must end where this value ends.
                    string value = rawData.Substring(dataIndex);
                    return UsefulFunction.OctetStringToString(value);
                }
                return null;
            }
        }

        /// <summary>
        /// OctetString类型
        /// </summary>
        private class OctetString : TallenorType
        {
            private string tag = "09";

            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    string value = obj as string;
                    // Each byte needs two hex digits, so an odd character count cannot be encoded
                    // and yields an empty string.
                    if ((value.Length % 2) != 0)
                        return "";

                    // For example "0102A0" has 6 characters, so the length is 3 and the result is
                    // 09030102A0.
                    int length = value.Length / 2;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(this.DecordBerLength(length));
                    sb.Append(value);
                    return sb.ToString();
                }
                else
                    return "";
            }

            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    int dataIndex = 0;
                    int length = EncordBerLength(rawData, ref dataIndex);
                    if (length < 0)
                        return null;

                    // Returns the hex payload as text, again the whole remainder after the header,
                    // so the string must hold just this one value.
                    return rawData.Substring(dataIndex);
                }
                return null;
            }
        }

        /// <summary>
        /// BitString类型
        /// </summary>
        private class BitString : TallenorType
        {
            private string tag = "04";
            /// <summary>
            /// Turns the payload into a string of '0' and '1', taking the most significant bit of
            /// each byte first. The header length is the bit count, so only the needed bytes are
            /// read. For example 0405A8 gives 10101: byte A8 is read and its last three bits are
            /// dropped.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    int index = 0;
                    int len = EncordBerLength(rawData, ref index);
                    if (len < 0)
                        return null;
                    string _data = rawData.Substring(index);
                    int bitLen = len;
                    byte _mask = 0;
                    byte single = 0;
                    int j = 0;

                    StringBuilder _bitString = new StringBuilder();
                    for (int i = 0; i < bitLen; i++)
                    {
                        // A zero mask means the current byte is used up, so the next two hex
                        // characters are fetched and the mask restarts at the top bit. The mask
                        // starts at zero so that the first pass loads the first byte.
                        if (_mask == 0)
                        {
                            _mask = 0x80;
                            single = Convert.ToByte(_data.Substring(j, 2), 16);
                            j += 2;
                        }
                        if ((_mask & single) != 0)
                        {
                            _bitString.Append('1');
                        }
                        else
                        {
                            _bitString.Append('0');
                        }
                        // After eight shifts the mask is empty, which triggers the next byte load.
                        _mask >>= 1;
                    }
                    return _bitString.ToString();
                }
                return null;
            }

            /// <summary>
            /// The length written is the number of bits, which is what ToOriginalData reads back;
            /// an empty string gives just 0400.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    string _bitString = obj as string;
                    StringBuilder data = new StringBuilder();
                    data.Append(tag);
                    data.Append(this.DecordBerLength(_bitString.Length));

                    data.Append(this.BitStringToHexByteString(_bitString));
                    return data.ToString();
                }
                else
                    return "";
            }

            /// <summary>
            /// Packs the bits most significant first, eight per byte, and pads the last byte with
            /// zero bits. For example 10101 sets 0x80, 0x20 and 0x08, giving A8.
            /// </summary>
            private string BitStringToHexByteString(string bitString)
            {
                int bitLen = bitString.Length;

                byte _data = 0;
                byte _mask = 0x80;
                StringBuilder result = new StringBuilder();

                for (int i = 0; i < bitLen; i++)
                {
                    char c = bitString[i];
                    if (c=='0')  {}
                    else if(c=='1')
                    {
                        _data |= _mask;
                    }
                    else
                    {
                        // The exception reaches GetRawData, whose catch returns an empty string.
                        throw new Exception("Illegal character in BitString");
                    }
                    _mask >>= 1;
                    // A full byte is flushed, and the accumulator and mask are reset for the next
                    // eight bits.
                    if (_mask == 0)
                    {
                        result.Append(_data.ToString("X2"));
                        _data = 0;
                        _mask = 0x80;
                    }
                }
                // A mask still at 0x80 means the bits filled whole bytes, so no partial byte is
                // pending.
                if (_mask != 0x80)
                    result.Append(_data.ToString("X2"));

                return result.ToString();
            }
        }

        /// <summary>
        /// Boolean类型
        /// </summary>
        private class Boolean : TallenorType
        {
            private string tag = "03";

            /// <summary>
            /// Expects exactly one payload byte after the tag. 0301 gives true, and any other byte
            /// value, 00 or FF alike, gives false.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    string value = rawData.Substring(2);
                    if (value.Length != 2)
                        return null;

                    return Convert.ToByte(value, 16) == 1;
                }
                return null;
            }

            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    // Parses the string as a decimal number, not as true or false. "1" gives 0301,
                    // "true" throws FormatException, and values above 255 throw OverflowException;
                    // in both failing cases GetRawData returns an empty string.
                    byte _value = Convert.ToByte(obj as string);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(_value.ToString("X2"));
                    return sb.ToString();
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Enum类型
        /// </summary>
        private class Enum : TallenorType
        {
            private string tag = "16";

            /// <summary>
            /// Tag 16 followed by exactly two hex characters. 1603 returns the byte 3, and a longer
            /// or shorter payload returns null.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    string value = rawData.Substring(2);
                    if (value.Length != 2)
                        return null;

                    return (byte)Convert.ToByte(value, 16);
                }
                return null;
            }

            /// <summary>
            /// Takes the value as decimal text, so "3" gives 1603.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    byte _value = Convert.ToByte(obj as string);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(((byte)_value).ToString("X2"));
                    return sb.ToString();
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// UInt8类型
        /// </summary>
        private class Unsigned : TallenorType
        {
            private string tag = "11";

            /// <summary>
            /// Tag 11 with one byte; the input is decimal text, so "200" gives 11C8.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    byte value = Convert.ToByte(obj as string);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(value.ToString("X2"));
                    return sb.ToString();
                }
                else
                    return "";
            }

            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    // The remainder after the tag must be exactly two characters, so any trailing
                    // data makes the result null.
                    string value = rawData.Substring(2);
                    if (value.Length != 2)
                        return null;

                    return Convert.ToByte(value, 16);
                }
                return null;
            }
        }

        /// <summary>
        /// UInt16类型
        /// </summary>
        private class UInt16 : TallenorType
        {
            private string tag = "12";

            /// <summary>
            /// Tag 12 with two bytes written most significant first; "1000" gives 1203E8.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    ushort _value = Convert.ToUInt16(obj as string);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(_value.ToString("X4"));
                    return sb.ToString();
                }
                else
                    return "";
            }

            /// <summary>
            /// Needs exactly four hex characters after the tag, read most significant digit first.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    string value = rawData.Substring(2);
                    if (value.Length != 4)
                        return null;

                    return Convert.ToUInt16(value, 16);
                }
                return null;
            }
        }

        /// <summary>
        /// Int16类型
        /// </summary>
        private class Int16 : TallenorType
        {
            private string tag = "10";

            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    // Negative values are written as 16-bit two's complement: "-2" gives 10FFFE.
                    short _value = Convert.ToInt16(obj as string);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(_value.ToString("X4"));
                    return sb.ToString();
                }
                else
                    return "";
            }

            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    string value = rawData.Substring(2);
                    if (value.Length != 4)
                        return null;

                    // Convert.ToInt16 with base 16 treats the four digits as two's complement, so
                    // FFFE comes back as -2.
                    return Convert.ToInt16(value, 16);
                }
                return null;
            }
        }

        /// <summary>
        /// UInt32类型
        /// </summary>
        private class UInt32 : TallenorType
        {
            private string tag = "06";

            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    // Tag 06 with four bytes; "1000" gives 06000003E8. Values outside 0 to
                    // 4294967295 make Convert throw.
                    uint _value = Convert.ToUInt32(obj as string);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(_value.ToString("X8"));
                    return sb.ToString();
                }
                else
                    return "";
            }

            /// <summary>
            /// Requires exactly eight hex characters after the tag.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    string value = rawData.Substring(2);
                    if (value.Length != 8)
                        return null;

                    return Convert.ToUInt32(value, 16);
                }
                return null;
            }
        }

        /// <summary>
        /// Float32类型
        /// </summary>
        private class Float32 : TallenorType
        {
            private string tag = "17";

            public override string ToRawData(object obj)
            {
                if (obj is string)
                {
                    // Takes the float's IEEE bit pattern as a uint. GetBytes and ToUInt32 use the
                    // same machine byte order, so the uint equals the bit pattern on any machine.
                    // For example 1.0 gives 0x3F800000 and the result 173F800000. The input is
                    // parsed with the current culture, so the decimal separator depends on that
                    // culture.
                    uint _value = BitConverter.ToUInt32(BitConverter.GetBytes(Convert.ToSingle(obj as string)), 0);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    sb.Append(_value.ToString("X8"));
                    return sb.ToString();
                }
                else
                    return "";
            }

            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    string value = rawData.Substring(2);
                    if (value.Length != 8)
                        return null;

                    byte[] x = UsefulFunction.OctetStringToByteArray(value);
                    // ToRawData writes the most significant byte first, and the parsed bytes are
                    // reversed before BitConverter.ToSingle reads them.
                    Array.Reverse(x);
                    return BitConverter.ToSingle(x, 0);
                }
                return null;
            }
        }

        /// <summary>
        /// Time类型
        /// </summary>
        private class Time : TallenorType
        {
            /// <summary>
            /// Uses the same tag as OctetString; the length byte is what marks the value as a time.
            /// </summary>
            private string tag = "09";

            public override string ToRawData(object obj)
            {
                if (obj is CustomTime)
                {
                    CustomTime _value = (CustomTime)obj;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    // The length byte is fixed at 4, the only length ToOriginalData accepts; the
                    // payload is whatever CustomTime.ToString returns.
                    sb.Append("04");
                    sb.Append(_value.ToString());
                    return sb.ToString();
                }
                else
                    return "";
            }

            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    int dataIndex = 0;
                    int length = this.EncordBerLength(rawData, ref dataIndex);
                    // Any length other than 4 bytes returns null, so an octet string of another
                    // size is not taken for a time.
                    if (length != 4)
                        return null;

                    return CustomTime.Parse(rawData.Substring(dataIndex));
                }
                return null;
            }
        }

        /// <summary>
        /// DateTime类型
        /// </summary>
        private class DateTime : TallenorType
        {
            private string tag = "09";

            public override string ToRawData(object obj)
            {
                if (obj is CustomDateTime)
                {
                    CustomDateTime _value = (CustomDateTime)obj;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(tag);
                    // Fixed length 12, matching the check in ToOriginalData and in GetInstance.
                    sb.Append("0C");
                    sb.Append(_value.ToString());
                    return sb.ToString();
                }
                else
                    return "";
            }

            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith(tag))
                {
                    int dataIndex = 0;
                    int length = this.EncordBerLength(rawData, ref dataIndex);
                    // Only a 12-byte octet string is accepted; the payload after the header goes
                    // to CustomDateTime.Parse.
                    if (length != 12)
                        return null;

                    return CustomDateTime.Parse(rawData.Substring(dataIndex));
                }
                return null;
            }

            /// <summary>
            /// This reads one date-time from the front of rawData and advances rawData past the 28
            /// characters it reads. It throws instead of returning null, so a list parse stops at
            /// the first bad entry.
            /// </summary>
            internal static CustomDateTime GetInstance(ref string rawData)
            {
                if (rawData.StartsWith("09"))
                {
                    string lenTag = rawData.Substring(2, 2);
                    if (lenTag != "0C")
                        throw new System.Exception("DateTime length needs 0x0C");

                    // The length byte checked above says 12 bytes, which are 24 hex characters.
                    CustomDateTime result = CustomDateTime.Parse(rawData.Substring(4, 24));
                    rawData = rawData.Substring(28);
                    return result;
                }
                else
                    throw new System.Exception("DateTime tag needs 0x09");
            }
        }

        /// <summary>
        /// CaptureObject类型
        /// </summary>
        private class CaptureObject : TallenorType
        {

            public override string ToRawData(object obj)
            {
                return "";
            }

            public override object ToOriginalData(string rawData)
            {
                return null;
            }

            /// <summary>
            /// Reads one capture-object structure from the front of rawData and moves rawData past
            /// its 36 characters (18 bytes). The layout is 02 04, then 12 and a two-byte class id,
            /// 09 with the logical name, 0F and a signed attribute index, and 12 with a two-byte
            /// data index. For example, 020412000309060102030405060F02120000 gives class id 3, OBIS
            /// 010203040506, attribute index 2 and data index 0.
            /// </summary>
            internal static Melsazo.DLMS.CaptureObject GetInstance(ref string rawData)
            {
                if (rawData.StartsWith("02"))
                {
                    Melsazo.DLMS.CaptureObject result=new Melsazo.DLMS.CaptureObject();
                    // Each tag below is compared at a fixed offset, so a structure with a
                    // different field count or order throws rather than being skipped.
                    string tag = rawData.Substring(2, 2);
                    if (tag != "04")
                        throw new System.Exception("CaptureObject length needs 0x04");

                    tag = rawData.Substring(4, 2);
                    if (tag != "12")
                        throw new System.Exception("CaptureObject.ClassId tag needs 0x12");
                    tag = rawData.Substring(6, 4);
                    result.ClassId = Convert.ToUInt16(tag, 16);

                    tag = rawData.Substring(10, 2);
                    if (tag != "09")
                        throw new System.Exception("CaptureObject.OBIS tag needs 0x09");
                    // Characters 12 and 13, the name's length byte, are not read; the name is
                    // taken as the next 12 hex characters.
                    tag = rawData.Substring(14, 12);
                    result.OBIS = tag;

                    tag = rawData.Substring(26, 2);
                    if (tag != "0F")
                        throw new System.Exception("CaptureObject.AttributeIndex tag needs 0x0F");
                    tag = rawData.Substring(28, 2);
                    // Base 16 gives a signed result, so FF becomes -1.
                    result.AttributeIndex = Convert.ToSByte(tag, 16);

                    tag = rawData.Substring(30, 2);
                    if (tag != "12")
                        throw new System.Exception("CaptureObject.DataIndex tag needs 0x12");
                    tag = rawData.Substring(32, 4);
                    result.DataIndex = Convert.ToUInt16(tag, 16);

                    // Dropping the consumed characters leaves rawData at the next array element
                    // for the caller's loop.
                    rawData = rawData.Substring(36);
                    return result;
                }
                else
                    throw new System.Exception("CaptureObject tag needs 0x02");
            }
        }

        /// <summary>
        /// ObjectDefinitions类型
        /// </summary>
        private class ObjectDefinitions : TallenorType
        {
            /// <summary>
            /// Writes an array, tag 01, whose length is the element count. Each capture object
            /// follows in the same 18-byte layout that CaptureObject.GetInstance parses.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is List<Melsazo.DLMS.CaptureObject>)
                {
                    List<Melsazo.DLMS.CaptureObject> _list = obj as List<Melsazo.DLMS.CaptureObject>;
                    int len = _list.Count;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("01");
                    sb.Append(DecordBerLength(len));
                    foreach (Melsazo.DLMS.CaptureObject _object in _list)
                    {
                        sb.Append("02");
                        sb.Append("04");
                        sb.Append("12");
                        sb.Append(_object.ClassId.ToString("X4"));
                        sb.Append("09");
                        // The logical-name length is fixed at 6, so OBIS must hold exactly 12 hex
                        // characters for the output to parse back.
                        sb.Append("06");
                        sb.Append(_object.OBIS);
                        sb.Append("0F");
                        sb.Append(_object.AttributeIndex.ToString("X2"));
                        sb.Append("12");
                        sb.Append(_object.DataIndex.ToString("X4"));
                    }
                    return sb.ToString();
                }
                else
                    return "";
            }

            /// <summary>
            /// Reads the element count from the array header, then calls CaptureObject.GetInstance
            /// that many times, each call consuming one element. A bad element throws, and
            /// GetOriginalData then returns null.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith("01"))
                {
                    List<Melsazo.DLMS.CaptureObject> result = new List<Melsazo.DLMS.CaptureObject>();
                    int dataIndex = 0;
                    int count = this.EncordBerLength(rawData, ref dataIndex);
                    // Removes the array header so the first element sits at character 0, where
                    // GetInstance expects it.
                    rawData = rawData.Substring(dataIndex);
                    for (int i = 0; i < count; i++)
                    {
                        result.Add(CaptureObject.GetInstance(ref rawData));
                    }
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// WindowElementList类型
        /// </summary>
        private class WindowElementList : TallenorType
        {

            public override object ToOriginalData(string rawData)
            {
                //WindowElementList ::= SEQUENCE OF WindowElement
                //WindowElement ::= SEQUENCE
                //{
                //    start_time           DateTimeBaseTypes,
                //    --DateTime
                //    end_time             DateTimeBaseTypes
                //    --DateTime  
                //}
                if (rawData.StartsWith("01"))
                {
                    List<WindowElement> result = new List<WindowElement>();
                    int dataIndex = 0;
                    // The count is the number of windows, not bytes.
                    int count = this.EncordBerLength(rawData, ref dataIndex);
                    rawData = rawData.Substring(dataIndex);
                    for (int i = 0; i < count; i++)
                    {
                        WindowElement element = new WindowElement();
                        // Skips the four characters of each window's structure header, 02 02,
                        // without comparing them.
                        rawData = rawData.Substring(4);
                        // DateTime here is the nested converter, not System.DateTime. Each call
                        // consumes 28 characters, so one window takes 60 in all.
                        element.StartTime = DateTime.GetInstance(ref rawData);
                        element.EndTime = DateTime.GetInstance(ref rawData);
                        result.Add(element);
                    }
                    return result;
                }
                return null;
            }

            /// <summary>
            /// Writes an array of windows, each a two-field structure holding the start and end
            /// times as 12-byte octet strings, which is the layout ToOriginalData reads back.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is List<WindowElement>)
                {
                    List<WindowElement> _list = obj as List<WindowElement>;
                    int len = _list.Count;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("01");
                    sb.Append(DecordBerLength(len));
                    foreach(WindowElement _element in _list)
                    {
                        sb.Append("02");
                        sb.Append("02");
                        sb.Append("09");
                        sb.Append("0C");
                        sb.Append(_element.StartTime.ToString());
                        sb.Append("09");
                        sb.Append("0C");
                        sb.Append(_element.EndTime.ToString());
                    }
                    return sb.ToString();
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// ScalerUnit类型
        /// </summary>
        private class ScalerUnit : TallenorType
        {

            /// <summary>
            /// Expects a two-field structure: 0F with a signed scaler byte, then 16 with a unit
            /// byte. For example 02020FFD161E gives scaler -3 and unit 30. It throws on a wrong
            /// leading tag instead of returning null, and GetOriginalData turns that into null.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith("02"))
                {
                    Melsazo.DLMS.ScalerUnit result = new Melsazo.DLMS.ScalerUnit();
                    string tag = rawData.Substring(2, 2);
                    if (tag != "02")
                        throw new System.Exception("ScalerUnit length needs 0x02");

                    tag = rawData.Substring(4, 2);
                    if (tag != "0F")
                        throw new System.Exception("ScalerUnit.Scaler tag needs 0x0F");
                    tag = rawData.Substring(6, 2);
                    result.Scaler = Convert.ToSByte(tag, 16);

                    tag = rawData.Substring(8, 2);
                    if (tag != "16")
                        throw new System.Exception("ScalerUnit.Unit tag needs 0x16");
                    tag = rawData.Substring(10, 2);
                    result.Unit = Convert.ToByte(tag, 16);

                    return result;
                }
                else
                    throw new System.Exception("ScalerUnit tag needs 0x02");
            }

            public override string ToRawData(object obj)
            {
                if (obj is Melsazo.DLMS.ScalerUnit)
                {
                    Melsazo.DLMS.ScalerUnit _scaler = (Melsazo.DLMS.ScalerUnit)obj;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("02");
                    sb.Append("02");
                    sb.Append("0F");
                    // A negative scaler is written as two's complement, so -3 becomes FD and
                    // round-trips through Convert.ToSByte with base 16.
                    sb.Append(Convert.ToSByte(_scaler.Scaler).ToString("X2"));
                    sb.Append("16");
                    sb.Append(_scaler.Unit.ToString("X2"));

                    return sb.ToString();
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// QosElement类型
        /// </summary>
        private class QosElement : TallenorType
        {

            /// <summary>
            /// Parses the same 12-byte layout as GetInstance, five one-byte fields each tagged 11.
            /// It leaves its argument unconsumed and returns null on a wrong leading tag instead of
            /// throwing.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith("02"))
                {
                    Melsazo.DLMS.QosElement result = new Melsazo.DLMS.QosElement();
                    string tag = rawData.Substring(2, 2);
                    if (tag != "05")
                        throw new System.Exception("QosElement length needs 0x05");

                    tag = rawData.Substring(4, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.Precedence tag needs 0x11");
                    tag = rawData.Substring(6, 2);
                    result.Precedence = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(8, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.Delay tag needs 0x11");
                    tag = rawData.Substring(10, 2);
                    result.Delay = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(12, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.Reliability tag needs 0x11");
                    tag = rawData.Substring(14, 2);
                    result.Reliability = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(16, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.PeakThroughPut tag needs 0x11");
                    tag = rawData.Substring(18, 2);
                    result.PeakThroughPut = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(20, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.MeanThroughPut tag needs 0x11");
                    tag = rawData.Substring(22, 2);
                    result.MeanThroughPut = Convert.ToByte(tag, 16);

                    return result;
                }
                return null;
            }

            /// <summary>
            /// Emits the five fields in the fixed order and with the fixed tags that both parsers
            /// check.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is Melsazo.DLMS.QosElement)
                {
                    Melsazo.DLMS.QosElement _element = (Melsazo.DLMS.QosElement)obj;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("02");
                    sb.Append("05");
                    sb.Append("11");
                    sb.Append(_element.Precedence.ToString("X2"));
                    sb.Append("11");
                    sb.Append(_element.Delay.ToString("X2"));
                    sb.Append("11");
                    sb.Append(_element.Reliability.ToString("X2"));
                    sb.Append("11");
                    sb.Append(_element.PeakThroughPut.ToString("X2"));
                    sb.Append("11");
                    sb.Append(_element.MeanThroughPut.ToString("X2"));

                    return sb.ToString();
                }
                else
                    return "";
            }

            /// <summary>
            /// Lets QualityOfService read its two elements in sequence. It checks the same tags and
            /// offsets as ToOriginalData, then cuts the 24 characters it read from rawData so the
            /// next call starts on the following element.
            /// </summary>
            internal static Melsazo.DLMS.QosElement GetInstance(ref string rawData)
            {
                if (rawData.StartsWith("02"))
                {
                    Melsazo.DLMS.QosElement result = new Melsazo.DLMS.QosElement();
                    string tag = rawData.Substring(2, 2);
                    if (tag != "05")
                        throw new System.Exception("QosElement length needs 0x05");

                    tag = rawData.Substring(4, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.Precedence tag needs 0x11");
                    tag = rawData.Substring(6, 2);
                    result.Precedence = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(8, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.Delay tag needs 0x11");
                    tag = rawData.Substring(10, 2);
                    result.Delay = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(12, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.Reliability tag needs 0x11");
                    tag = rawData.Substring(14, 2);
                    result.Reliability = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(16, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.PeakThroughPut tag needs 0x11");
                    tag = rawData.Substring(18, 2);
                    result.PeakThroughPut = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(20, 2);
                    if (tag != "11")
                        throw new System.Exception("QosElement.MeanThroughPut tag needs 0x11");
                    tag = rawData.Substring(22, 2);
                    result.MeanThroughPut = Convert.ToByte(tag, 16);

                    rawData = rawData.Substring(24);
                    return result;
                }
                else
                    throw new System.Exception("QosElement tag needs 0x02");
            }
        }

        /// <summary>
        /// QualityOfService类型
        /// </summary>
        private class QualityOfService : TallenorType
        {

            /// <summary>
            /// Checks the two-field structure header, then hands the rest, starting at the first
            /// element, to QosElement.GetInstance twice. The first call's advance of rawData is
            /// what places the second call on the requested element.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith("02"))
                {
                    Melsazo.DLMS.QualityOfService result = new Melsazo.DLMS.QualityOfService();
                    string tag = rawData.Substring(2, 2);
                    if (tag != "02")
                        throw new System.Exception("QualityOfService length needs 0x02");
                    rawData = rawData.Substring(4);

                    result.DefaultQos=TallenorXml.QosElement.GetInstance(ref rawData);
                    result.RequestedQos = TallenorXml.QosElement.GetInstance(ref rawData);

                    return result;
                }
                return null;
            }

            public override string ToRawData(object obj)
            {
                if (obj is Melsazo.DLMS.QualityOfService)
                {
                    Melsazo.DLMS.QualityOfService _quality = (Melsazo.DLMS.QualityOfService)obj;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("02");
                    sb.Append("02");
                    // One helper encodes both elements because it keeps no state. An element that
                    // is not a QosElement, null included, contributes an empty string.
                    TallenorXml.QosElement helper = new QosElement();
                    sb.Append(helper.ToRawData(_quality.DefaultQos));
                    sb.Append(helper.ToRawData(_quality.RequestedQos));

                    return sb.ToString();
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// ObjectListElement类型
        /// </summary>
        private class ObjectListElement : TallenorType
        {
            /// <summary>
            /// Writes a four-field structure: class id (12, two bytes), version (11, one byte),
            /// logical name (09 06, six bytes), and an access-right structure holding the attribute
            /// and method access arrays.
            /// </summary>
            public override string ToRawData(object obj)
            {
                if (obj is Melsazo.DLMS.ObjectListElement)
                {
                    Melsazo.DLMS.ObjectListElement _element = (Melsazo.DLMS.ObjectListElement)obj;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("02");
                    sb.Append("04");
                    // ClassID
                    sb.Append("12");
                    sb.Append(_element.ClassId.ToString("X4"));
                    // Version
                    sb.Append("11");
                    sb.Append(_element.Version.ToString("X2"));
                    // Logical Name
                    sb.Append("09");
                    sb.Append("06");
                    sb.Append(_element.LogicalName);
                    // Access Right
                    sb.Append("02");
                    sb.Append("02");
                    // Attribute Access
                    sb.Append("01");
                    // Array lengths here are element counts; each attribute entry is a three-field
                    // structure of id, access mode and selectors.
                    sb.Append(DecordBerLength(_element.AccessRight.AttributeAccess.Length));
                    foreach (AttributeAccessItem item in _element.AccessRight.AttributeAccess)
                    {
                        sb.Append("02");
                        sb.Append("03");
                        sb.Append("0F");
                        sb.Append(item.AttributeId.ToString("X2"));
                        sb.Append("16");
                        sb.Append(((byte)item.AccessMode).ToString("X2"));
                        // Null selectors are written as the single byte 00, which ToOriginalData
                        // reads back as null; an empty array gives 0100 instead.
                        if (item.AccessSelectors == null)
                        {
                            sb.Append("00");
                        }
                        else
                        {
                            sb.Append("01");
                            sb.Append(this.DecordBerLength(item.AccessSelectors.Length));
                            foreach (int i in item.AccessSelectors)
                            {
                                // Each selector is written as 0F followed by its value in hex.
                                sb.Append("0F");
                                sb.Append(i.ToString("X2"));
                            }
                        }
                    }
                    // Method Access
                    sb.Append("01");
                    sb.Append(DecordBerLength(_element.AccessRight.MethodAccess.Length));
                    // Method entries have two fields, id and access mode, and no selector part.
                    foreach (MethodAccessItem item in _element.AccessRight.MethodAccess)
                    {
                        sb.Append("02");
                        sb.Append("02");
                        sb.Append("0F");
                        sb.Append(item.MethodId.ToString("X2"));
                        sb.Append("16");
                        sb.Append(((byte)item.AccessMode).ToString("X2"));
                    }

                    return sb.ToString();
                }
                else
                    return "";
            }

            /// <summary>
            /// Parses by cutting rawData as it goes. The first four fields sit at fixed offsets,
            /// and after that the BER length of each array drives the loops. Any tag or length
            /// mismatch throws, and GetOriginalData then returns null.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith("02"))
                {
                    Melsazo.DLMS.ObjectListElement result = new Melsazo.DLMS.ObjectListElement();
                    string tag = rawData.Substring(2, 2);
                    if (tag != "04")
                        throw new System.Exception("ObjectListElement length needs 0x04");

                    tag = rawData.Substring(4, 2);
                    if (tag != "12")
                        throw new System.Exception("ObjectListElement.ClassId tag needs 0x12");
                    tag = rawData.Substring(6, 4);
                    result.ClassId = Convert.ToUInt16(tag, 16);

                    tag = rawData.Substring(10, 2);
                    if (tag != "11")
                        throw new System.Exception("ObjectListElement.Version tag needs 0x11");
                    tag = rawData.Substring(12, 2);
                    result.Version = Convert.ToByte(tag, 16);

                    tag = rawData.Substring(14, 2);
                    if (tag != "09")
                        throw new System.Exception("ObjectListElement.LogicalName tag needs 0x09");
                    tag = rawData.Substring(18, 12);
                    result.LogicalName = tag;

                    // This drops the 15 bytes read so far, which holds only if the logical-name
                    // length byte at characters 16 and 17 is 06.
                    rawData = rawData.Substring(30);
                    if (!rawData.StartsWith("02"))
                        throw new System.Exception("AccessRigth tag needs 0x02");
                    tag = rawData.Substring(2, 2);
                    if (tag != "02")
                        throw new System.Exception("AccessRigth length needs 0x02");

                    rawData = rawData.Substring(4);
                    if (!rawData.StartsWith("01"))
                        throw new System.Exception("AttributeAccess tag needs 0x01");

                    List<AttributeAccessItem> attributeAccess = new List<AttributeAccessItem>();
                    int dataIndex = 0;
                    // The count is the number of attribute entries, and dataIndex marks where the
                    // first entry starts.
                    int attributeNum = this.EncordBerLength(rawData, ref dataIndex);
                    rawData = rawData.Substring(dataIndex);

                    for (int i = 0; i < attributeNum; i++)
                    {
                        AttributeAccessItem attributeItem = new AttributeAccessItem();
                        if (!rawData.StartsWith("02"))
                            throw new System.Exception("AttributeAccessItem tag needs 0x02");

                        tag = rawData.Substring(2, 2);
                        if (tag != "03")
                            throw new System.Exception("AttributeAccessItem length needs 0x03");

                        tag = rawData.Substring(4, 2);
                        if (tag != "0F")
                            throw new System.Exception("AttributeAccessItem.AttributeId tag needs 0x0F");
                        tag = rawData.Substring(6, 2);
                        attributeItem.AttributeId = Convert.ToInt32(tag, 16);

                        tag = rawData.Substring(8, 2);
                        if (tag != "16")
                            throw new System.Exception("AttributeAccessItem.AccessMode tag needs 0x16");
                        tag = rawData.Substring(10, 2);
                        attributeItem.AccessMode = (_AccessMode)Convert.ToInt32(tag, 16);

                        // The fixed part of an entry is 12 characters: 02 03, then 0F with the id,
                        // then 16 with the mode.
                        rawData = rawData.Substring(12);
                        // 00 means no selectors and is stored as null, while 01 starts an array of
                        // them. Any other byte leaves AccessSelectors unset and consumes nothing.
                        if (rawData.StartsWith("00"))
                        {
                            rawData = rawData.Substring(2);
                            attributeItem.AccessSelectors = null;
                        }
                        else if (rawData.StartsWith("01"))
                        {
                            List<int> accessSelectors = new List<int>();
                            dataIndex = 0;
                            int selectorNum = this.EncordBerLength(rawData, ref dataIndex);
                            rawData = rawData.Substring(dataIndex);

                            int j = 0;
                            // Each selector takes four characters: tag 0F and one byte.
                            while (j < selectorNum)
                            {
                                if (!rawData.StartsWith("0F"))
                                    throw new System.Exception("AccessSelectors tag needs 0x0F");
                                tag = rawData.Substring(2, 2);
                                accessSelectors.Add(Convert.ToInt32(tag, 16));
                                rawData = rawData.Substring(4);
                                j++;
                            }
                            attributeItem.AccessSelectors = accessSelectors.ToArray();
                        }

                        attributeAccess.Add(attributeItem);
                    }

                    result.AccessRight.AttributeAccess = attributeAccess.ToArray();

                    // After the last attribute entry, rawData must start on the method array.
                    if (!rawData.StartsWith("01"))
                        throw new System.Exception("MethodAccess tag needs 0x01");

                    List<MethodAccessItem> methodAccess = new List<MethodAccessItem>();
                    dataIndex = 0;
                    int methodNum = this.EncordBerLength(rawData, ref dataIndex);
                    rawData = rawData.Substring(dataIndex);
                    for (int i = 0; i < methodNum; i++)
                    {
                        MethodAccessItem methodItem = new MethodAccessItem();
                        if (!rawData.StartsWith("02"))
                            throw new System.Exception("MethodAccessItem tag needs 0x02");

                        tag = rawData.Substring(2, 2);
                        if (tag != "02")
                            throw new System.Exception("MethodAccessItem length needs 0x02");

                        tag = rawData.Substring(4, 2);
                        if (tag != "0F")
                            throw new System.Exception("MethodAccessItem.MethodId tag needs 0x0F");
                        tag = rawData.Substring(6, 2);
                        methodItem.MethodId = Convert.ToInt32(tag, 16);

                        tag = rawData.Substring(8, 2);
                        if (tag != "16")
                            throw new System.Exception("MethodAccessItem.AccessMode tag needs 0x16");
                        tag = rawData.Substring(10, 2);
                        methodItem.AccessMode = Convert.ToInt32(tag, 16);

                        // Each method entry takes exactly 12 characters.
                        rawData = rawData.Substring(12);
                        methodAccess.Add(methodItem);
                    }
                    result.AccessRight.MethodAccess = methodAccess.ToArray();

                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// SendDestinationAndMethod类型
        /// </summary>
        private class SendDestinationAndMethod : TallenorType
        {

            /// <summary>
            /// Parses a three-field structure: 16 with a service-type byte, an octet string holding
            /// the destination, then 16 with a message-type byte. For example
            /// 020316000903AABBCC1601 gives service type 0, destination AABBCC and message type 1.
            /// </summary>
            public override object ToOriginalData(string rawData)
            {
                if (rawData.StartsWith("02"))
                {
                    Melsazo.DLMS.SendDestinationAndMethodType result = new Melsazo.DLMS.SendDestinationAndMethodType();
                    string tag = rawData.Substring(2, 2);
                    if (tag != "03")
                        throw new System.Exception("SendDestinationAndMethodType length needs 0x03");

                    tag = rawData.Substring(4, 2);
                    if (tag != "16")
                        throw new System.Exception("SendDestinationAndMethodType.ServiceType tag needs 0x16");
                    tag = rawData.Substring(6, 2);
                    result.ServiceType = Convert.ToByte(tag, 16);

                    // From character 8 on, the text starts at the destination's 09 tag. That tag
                    // is not compared, but EncordBerLength reads the length after it: 03 in the
                    // example, with the payload at character 4.
                    tag = rawData.Substring(8);
                    int dataIdx=0;
                    int len = this.EncordBerLength(tag, ref dataIdx);
                    rawData = tag.Substring(dataIdx);
                    // The destination is len bytes, so len*2 hex characters, and the text after it
                    // must start with the message-type tag.
                    tag = rawData.Substring(0, len * 2);
                    result.Destination = tag;
                    rawData = rawData.Substring(len * 2);

                    tag = rawData.Substring(0, 2);
                    if (tag != "16")
                        throw new System.Exception("SendDestinationAndMethodType.MessageType tag needs 0x16");
                    result.MessageType = Convert.ToByte(rawData.Substring(2, 2), 16) ;

                    return result;
                }
                return null;
            }

            public override string ToRawData(object obj)
            {
                if (obj is Melsazo.DLMS.SendDestinationAndMethodType)
                {
                    Melsazo.DLMS.SendDestinationAndMethodType item = (Melsazo.DLMS.SendDestinationAndMethodType)obj;
                    StringBuilder sb = new StringBuilder();
                    sb.Append("02");
                    sb.Append("03");
                    sb.Append("16");
                    sb.Append(item.ServiceType.ToString("X2"));
                    sb.Append("09");
                    // Destination is hex text, so its byte count is half its character length;
                    // AABBCC gives 03.
                    sb.Append(DecordBerLength(item.Destination.Length/2));
                    sb.Append(item.Destination);
                    sb.Append("16");
                    sb.Append(item.MessageType.ToString("X2"));

                    return sb.ToString();
                }
                else
                    return "";
            }
        }

    }
}
