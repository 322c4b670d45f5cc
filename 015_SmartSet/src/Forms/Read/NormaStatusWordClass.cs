/*
 * Describes one meter status word from an XML string: its address on the meter (OBIS, class,
 * attribute, data type) and named groups of bit records. ReadStatusWord reads the value over DLMS,
 * saves the raw text in DictionaryList and sets each record to '1' or '0'. SetStatusWord rebuilds
 * a value from the records and writes it back. How a value is parsed and encoded depends on the
 * configured data type: octet strings are handled as text of '0' and '1' characters, bit strings
 * as hex bytes, and any other type as an unsigned integer mask.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using BLL;
using System.Collections;
using Utils;
namespace SmartSet.Forms.Read
{
    public class NormaStatusWordClass : BaseClass
    {
        /// <summary>
        /// True when no meter is attached, otherwise the meter's own flag.
        /// </summary>
        public bool isSP
        {
            get
            {
                if (meter == null)
                {
                    return true;
                }
                else
                {
                    return meter.issp;
                }
            }
        }

        protected MeterClass meter;

        /// <summary>
        /// Named groups of bit records in config order; the string parser relies on this order to
        /// compute character offsets.
        /// </summary>
        public List<StatusWordsListClass> lstStatusWordsList = new List<StatusWordsListClass>();
        /// <summary>
        /// Raw XML text that InitStatusWord parses.
        /// </summary>
        protected string XmllstStatusWordsList = string.Empty;

        /// <summary>
        /// OBIS code in the hex form returned by OBISCode2Hex; the readable form is rebuilt from it
        /// on each read and write.
        /// </summary>
        public string OBIS;
        public UInt16 ClassID;
        public byte AttrIndex;
        public RegisterType registerType;
        /// <summary>
        /// Display flags taken from config; this class only stores them.
        /// </summary>
        public bool IsShowSetToMeter = true;
        public bool IsShowClear = false;

        public string ClearValue = string.Empty;
        /// <summary>
        /// Minimum length of the text encoding; EncodeStatusValue() raises it to the highest
        /// configured bit plus one and keeps the larger value.
        /// </summary>
        public int bitStringLen = 0;
        /// <summary>
        /// The parameterless form parses nothing, so the lists stay empty and OBIS stays null.
        /// </summary>
        public NormaStatusWordClass()
        { 
        }
        public NormaStatusWordClass(MeterClass _meter, string _XmllstStatusWordsList)
        {
            meter = _meter;
            XmllstStatusWordsList = _XmllstStatusWordsList;
            // Parsing runs inside the constructor, so malformed XML or non-numeric values throw
            // out of it.
            InitStatusWord();
        }

        /// <summary>
        /// Reads the children of the document element's first child, matching tag names
        /// case-insensitively by upper-casing them; unknown tags are ignored. The OBIS value is
        /// stored both in the inherited oBis, which SetStatusWord compares, and in OBIS, which
        /// feeds each DataItem.
        /// </summary>
        protected virtual void InitStatusWord()
        {
            XmlDocument configxml = new XmlDocument();
            configxml.LoadXml(XmllstStatusWordsList);
            foreach (XmlNode node in configxml.DocumentElement.FirstChild.ChildNodes)
            {
                switch (node.Name.ToUpper())
                {
                    case "OBIS":
                        oBis = Common.Common.OBISCode2Hex(node.InnerText.ToString());
                        OBIS = oBis;
                        break;
                    case "ATTRIBUTEID":
                        AttrIndex = Convert.ToByte(node.InnerText);
                        break;
                    case "CLASSID":
                        ClassID = Convert.ToUInt16(node.InnerText);
                        break;
                    case "DATATYPE":
                        registerType = Global.GetDateType(node.InnerText);
                        break;
                    case "ISSHOWCLEAR":
                        IsShowClear = Global.GetBoolValueFromXml(node.InnerText);
                        break;
                    case "ISSHOWSETTOMETER":
                        IsShowSetToMeter = Global.GetBoolValueFromXml(node.InnerText);
                        break;
                    case "BITSTRINGLEN":
                        bitStringLen = Convert.ToInt32(node.InnerText);
                        break;
                    case "CLEARVALUE":
                        ClearValue = node.InnerText.ToString();
                        break;
                    // Each child is a group whose first attribute is its name. Each grandchild is
                    // a bit whose attributes are read by position, not by name: first the bit
                    // number, then the name, then an optional third that marks it reserved when it
                    // is "1". Reordering attributes in the XML therefore changes their meaning.
                    case "STATUSWORDSLIST":
                        foreach (XmlNode node1 in node.ChildNodes)
                        {
                            StatusWordsListClass statusWordsListrec = new StatusWordsListClass();
                            statusWordsListrec.Name = node1.Attributes[0].Value;
                            statusWordsListrec.listStateWordRec = new List<StateWordRec>();
                            foreach (XmlNode node2 in node1.ChildNodes)
                            {
                                StateWordRec stateWordRec = new StateWordRec();
                                stateWordRec.Bit = Convert.ToByte(node2.Attributes[0].Value);
                                stateWordRec.Name = node2.Attributes[1].Value;
                                if (node2.Attributes.Count >= 3)
                                {
                                    stateWordRec.IsReserved = node2.Attributes[2].Value == "1" ? true : false;
                                }
                                else 
                                {
                                    stateWordRec.IsReserved = false;
                                }
                                // Every record holds Global.C_Default until the first successful
                                // read.
                                stateWordRec.Value = Global.C_Default;
                                statusWordsListrec.listStateWordRec.Add(stateWordRec);
                            }
                            lstStatusWordsList.Add(statusWordsListrec);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a DataItem from the configured address and reads it; on a usable result it saves
        /// the raw text and decodes it by data type. Returns true only in that case; any exception,
        /// including a bad number format, is swallowed and gives false.
        /// </summary>
        internal bool ReadStatusWord(DLMSOperator dlmsoper)
        {
            try
            {
                DataItem item = new DataItem();
                item.oBis = this.OBIS;
                item.OBIS = Common.Common.Hex2OBISCode(this.OBIS);
                item.ClassID = this.ClassID;
                item.Attribute = this.AttrIndex;
                item.RegisterType = this.registerType;
                item.Read(dlmsoper, true);
                // Either marker string means no value was read, so the records keep their previous
                // state.
                if (item.Result != Const.S_ReadNullValue && item.Result != "--")
                {
                    // The raw text is kept in the first dictionary under OBIS plus "_ReadValue",
                    // replacing any earlier read.
                    if (this.DictionaryList == null)
                    {
                        this.DictionaryList = new List<Dictionary<object, object>>();
                        Dictionary<object, object> diclist = new Dictionary<object, object>();
                        diclist.Add(OBIS + "_ReadValue", item.Result);
                        this.DictionaryList.Add(diclist);
                    }
                    else
                    {
                        if (this.DictionaryList[0].ContainsKey(OBIS + "_ReadValue"))
                        {
                            this.DictionaryList[0].Remove(OBIS + "_ReadValue");
                        }
                        this.DictionaryList[0].Add(OBIS + "_ReadValue", item.Result);
                    }
                    if (item.RegisterType == RegisterType.OctetString)
                    {
                        ParseStatusWord(item.Result);
                    }
                    else if (item.RegisterType == RegisterType.BitString)
                    {
                        // Bit strings arrive as hex text and are parsed here to a 64-bit word; the
                        // remaining non-octet types arrive as decimal text.
                        ulong errorobj = Convert.ToUInt64(item.Result,16);
                        ParseStatusWord(errorobj);
                    }
                    else
                    {
                        ulong errorobj = Convert.ToUInt64(item.Result);
                        ParseStatusWord(errorobj);
                    }
                    return true;
                }
            }
            catch (Exception)
            { 
            }
            return false;
        }

        /// <summary>
        /// Marks each record '1' when its Bit is set in the word. For 0x12 (binary 10010), Bit 1
        /// gives '1' and Bit 0 gives '0'. The shift is done on a signed long and cast back, so a
        /// set Bit 63 still yields a value above zero.
        /// </summary>
        protected void ParseStatusWord(ulong errorobj)
        {
            for (int j = 0; j < lstStatusWordsList.Count; j++)
            {
                for (int i = 0; i < lstStatusWordsList[j].listStateWordRec.Count; i++)
                {
                    StateWordRec rec = lstStatusWordsList[j].listStateWordRec[i];
                    rec.Value = (ulong)(1L << rec.Bit & (long)errorobj) > 0 ? '1' : '0';
                    lstStatusWordsList[j].listStateWordRec[i] = rec;
                }
            }
        }
        /// <summary>
        /// 表自定义状态字解析
        /// </summary>
        /// <param name="errorobj"></param>
        protected void ParseStatusWord(string errorobj)
        {
            // Spaces are removed first, so grouped text such as "1010 0001" is read as one run of
            // characters.
            errorobj = errorobj.Replace(" ", "");
            int bitlen=0;
            for (int j = 0; j < lstStatusWordsList.Count; j++)
            {
                // Each group's characters follow those of the earlier groups: the offset grows by
                // each earlier group's record count, not by its highest Bit. With groups of 8 and
                // 4 records, Bit 2 of the second group reads character 10.
                if (j > 0)
                {
                    bitlen += lstStatusWordsList[j - 1].listStateWordRec.Count;
                }
                for (int i = 0; i < lstStatusWordsList[j].listStateWordRec.Count; i++)
                {
                    StateWordRec rec = lstStatusWordsList[j].listStateWordRec[i];
                    rec.Value = '0';
                    // A record whose position lies past the end of the text stays '0'.
                    if (errorobj.Length > (bitlen + rec.Bit))
                    {
                        rec.Value = errorobj.Substring(bitlen+rec.Bit, 1) == "1" ? '1' : '0';
                    }
                    lstStatusWordsList[j].listStateWordRec[i] = rec;
                }
            }
        }

        /// <summary>
        /// ORs 1 shifted by each '1' record's Bit across all groups and then overwrites value,
        /// ignoring what it held before. Bit numbers are not offset by group here.
        /// </summary>
        protected void EncodeStatusValue(ref ulong value)
        {
            ulong tempvalue = 0;
            for (int j = 0; j < lstStatusWordsList.Count; j++)
            {
                for (int i = 0; i < lstStatusWordsList[j].listStateWordRec.Count; i++)
                {
                    StateWordRec rec = lstStatusWordsList[j].listStateWordRec[i];
                    if (rec.Value == '1')
                    {
                        tempvalue |= (ulong)1 << rec.Bit;
                    }
                }
            }
            value = tempvalue;
        }

        /// <summary>
        /// Returns a text of '0' and '1' whose character index equals Bit, used directly for octet
        /// strings and as the base of the bit-string encoding. Its length is the larger of
        /// bitStringLen and the highest Bit plus one, and bitStringLen is updated to that length.
        /// With bitStringLen 8 and records Bit 0 and Bit 5 set, the result is "10000100".
        /// </summary>
        protected string EncodeStatusValue()
        {
            string value = string.Empty;
            int LastBit=bitStringLen;
            for (int j = 0; j < lstStatusWordsList.Count; j++)
            {
                for (int i = 0; i < lstStatusWordsList[j].listStateWordRec.Count; i++)
                {
                    StateWordRec rec = lstStatusWordsList[j].listStateWordRec[i];
                    if (rec.Bit + 1 > LastBit)
                    {
                        LastBit = rec.Bit+1;
                    }
                }
            }
            if (LastBit > bitStringLen)
            {
                bitStringLen = LastBit;
            }
            // With bitStringLen 0 and no records, this still yields "0", one character long.
            value = "0".PadLeft(bitStringLen, '0');
            for (int j = 0; j < lstStatusWordsList.Count; j++)
            {
                for (int i = 0; i < lstStatusWordsList[j].listStateWordRec.Count; i++)
                {
                    StateWordRec rec = lstStatusWordsList[j].listStateWordRec[i];
                    if (rec.Value == '1')
                    {
                        // The three branches splice a '1' at the first, last or an inner index;
                        // each gives the same string as replacing the character at Bit.
                        if (rec.Bit == 0)
                        {
                            value = "1" + value.Substring(1);
                        }
                        else if (rec.Bit == bitStringLen - 1)
                        {
                            value = value.Substring(0, bitStringLen - 1) + "1";
                        }
                        else
                        {
                            value = value.Substring(0, rec.Bit) + "1" + value.Substring(rec.Bit + 1, bitStringLen - 1 - rec.Bit);
                        }
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Packs the records into a ulong for integer data types.
        /// </summary>
        private ulong EncodeStatusWord()
        {
            ulong b = 0; EncodeStatusValue(ref b); return b;
        }
        /// <summary>
        /// Writes the records back to the configured address, choosing the encoding by data type.
        /// Returns false when the operator is null or the write fails; unlike the read, exceptions
        /// are not caught here and no status text is shown.
        /// </summary>
        internal bool SetStatusWord(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                DataItem item = new DataItem();
                item.oBis = this.OBIS;
                item.OBIS = Common.Common.Hex2OBISCode(this.OBIS);
                item.ClassID = this.ClassID;
                item.Attribute = this.AttrIndex;
                item.RegisterType = this.registerType;
                // Octet strings are sent as the plain '0'/'1' text whose index equals Bit.
                if (item.RegisterType == RegisterType.OctetString)
                {
                    if (item.Set(dlmsoper, this.EncodeStatusValue(), false))
                    {
                        return true;
                    }
                }
                else if (item.RegisterType == RegisterType.BitString)
                {
                    // For one project version and one OBIS code, the value sent is two bytes
                    // packed from the first 16 reversed characters followed by eight hex digits
                    // from DictionaryList[0] under oBis plus "_SetValue". That entry must already
                    // exist and the text must hold at least 16 characters, or this throws.
                    if (Global.ProjectVersion == "Camel" && this.oBis == "00600F8000FF")
                    {
                        string str = this.EncodeStatusValue();
                        ArrayList alChars = new ArrayList();
                        for (int i = 0; i < str.Length; i++)
                        {
                            alChars.Add(str.Substring(i, 1));
                        }
                        // Reversing puts the highest bit first, so the packing below writes it as
                        // the most significant bit of the first byte.
                        alChars.Reverse();
                        string revstr = "";
                        foreach (string substr in alChars)
                        {
                         revstr += substr;
                        }

                        string bitstring = this.BitStringToHexByteString(revstr.Substring(0, 16)) + Convert.ToUInt64(this.DictionaryList[0][this.oBis + "_SetValue"]).ToString("X8");
                        if (item.Set(dlmsoper, bitstring, false))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        string str = this.EncodeStatusValue();
                        ArrayList alChars = new ArrayList();
                        for (int i = 0; i < str.Length; i++)
                        {
                            alChars.Add(str.Substring(i, 1));
                        }
                        alChars.Reverse();
                        string revstr = "";
                        foreach (string substr in alChars)
                        {
                            revstr += substr;
                        }

                        // For example, "10000100" reverses to "00100001", which packs to "21".
                        string bitstring = this.BitStringToHexByteString(revstr);
                        if (item.Set(dlmsoper, bitstring, false))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // Other data types are sent as the integer mask.
                    ulong setvalue = this.EncodeStatusWord();
                    if (item.Set(dlmsoper, setvalue, false))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Packs characters into bytes, most significant bit first and eight per byte, and returns
        /// them as upper-case hex pairs. A final partial byte is padded with zero bits on the
        /// right, so "101" becomes "A0". Any character other than '0' or '1' throws.
        /// </summary>
        private string BitStringToHexByteString(string bitString)
        {
            int length = bitString.Length;
            byte data = 0;
            byte mask = 0x80;
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < length; i++)
            {
                char c = bitString[i];
                switch (c)
                {
                    case '0':
                        break;
                    case '1':
                        data |= (byte)mask;
                        break;
                    default:
                        throw new Exception("Illegal character in BitString");
                }

                mask >>= 1;
                if (mask == 0)
                {
                    sb.Append(data.ToString("X2"));
                    data = 0;
                    mask = 0x80;
                }
            }
            // Emits the last byte only when at least one bit was placed in it; an empty input
            // returns an empty string.
            if (mask != 0x80)
            {
                sb.Append(data.ToString("X2"));
            }
            return sb.ToString();
        }
        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            return 0;
        }
    }
}
