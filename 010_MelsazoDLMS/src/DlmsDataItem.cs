/*
 * Represents one typed value and translates it between an XML fragment, a tagged hex PDU string
 * and the untagged form used inside a compact array. TypeName selects the case in every converter.
 * Value holds a fixed-width hex string for numbers, text for a visible string, a '0'/'1' string
 * for a bit string, or a DlmsStructure, DlmsArray or DlmsCompactArray for containers. Parsers take
 * their source string by ref, cut off what they read and leave the rest for the next item, which
 * is how the container classes read their children in sequence. Serializers write Value without
 * converting it, so it must already be hex of the right width.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Melsazo.DLMS
{
	/// <summary>
	/// Value is typed object, so XmlSerializer needs these attributes to write and read it when it
	/// holds one of these container classes.
	/// </summary>
	[XmlInclude(typeof(DlmsStructure))]
	[XmlInclude(typeof(DlmsArray))]
    [XmlInclude(typeof(DlmsCompactArray))]
	public class DlmsDataItem
    {
        /// <summary>
        /// The serializers compare this through ToUpper, so case does not matter there. The XML and
        /// tagged PDU parsers store lowercase names, with "null" for the nulldata tag.
        /// </summary>
        private string typeName;
        /// <summary>
        /// ToXml and ToPduStringInHex accept null here only for the octetstring and null types. For
        /// fixed-size types the parsers store hex text padded to the type's width.
        /// </summary>
        private object value;

        [XmlAttribute]
        public string TypeName
        {
            get
            {
                return typeName;
            }
            set
            {
                this.typeName = value;
            }
        }

        public object Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public string ToXml()
        {
            StringBuilder ret = new StringBuilder();
            // A null TypeName throws here, and an unknown one reaches the default and throws, so
            // no partial text is returned.
            string srcType = typeName.ToUpper();
            switch (srcType)
            {
                case "BOOLEAN":
                    // Value is written as stored, so after parsing, a boolean appears in its
                    // two-hex-digit form.
                    ret.Append(string.Format("<Bool Value=\"{0}\" />",value));
                    break;
                case "BITSTRING":
                    ret.Append(string.Format("<BitString Value=\"{0}\" />",value.ToString()));
                    break;
                case "DOUBLELONG":
                    ret.Append(string.Format("<DoubleLong Value=\"{0}\" />", value.ToString()));
                    break;
                case "DOUBLELONGUNSIGNED":
                    ret.Append(string.Format("<DoubleLongUnsigned Value=\"{0}\" />", value.ToString()));
                    break;
                case "OCTETSTRING":
                    // A null octet string is written with an empty Value attribute. The remaining
                    // scalar cases other than boolean call ToString and throw on null.
                    ret.Append(string.Format("<OctetString Value=\"{0}\" />", value == null ? "" : value.ToString()));
                    break;
                case "VISIBLESTRING":
                    // Value holds the text itself and is written through StringToOctetString;
                    // ParseXml turns it back with OctetStringToString.
                    ret.Append(string.Format("<VisibleString Value=\"{0}\" />", UsefulFunction.StringToOctetString(value.ToString())));
                    break;
                case "INTEGER":
                    ret.Append(string.Format("<Integer Value=\"{0}\" />", value.ToString()));
                    break;
                case "LONG":
                    ret.Append(string.Format("<Long Value=\"{0}\" />", value.ToString()));
                    break;
                case "UNSIGNED":
                    ret.Append(string.Format("<Unsigned Value=\"{0}\" />", value.ToString()));
                    break;
                case "LONGUNSIGNED":
                    ret.Append(string.Format("<LongUnsigned Value=\"{0}\" />", value.ToString()));
                    break;
                case "LONG64":
                    ret.Append(string.Format("<Long64 Value=\"{0}\" />", value.ToString()));
                    break;
                case "LONG64UNSIGNED":
                    ret.Append(string.Format("<Long64Unsigned Value=\"{0}\" />", value.ToString()));
                    break;
                case "ENUM":
                    ret.Append(string.Format("<Enum Value=\"{0}\" />", value.ToString()));
                    break;
                case "FLOAT32":
                    ret.Append(string.Format("<Float32 Value=\"{0}\" />", value.ToString()));
                    break;
                case "FLOAT64":
                    ret.Append(string.Format("<Float64 Value=\"{0}\" />", value.ToString()));
                    break;
                case "STRUCTURE":
                    // Containers cast value to their own class and let it write its element, which
                    // recurses into the children.
                    DlmsStructure s = (DlmsStructure)value;
                    ret.Append(s.ToXml());
                    break;
                case "ARRAY":
                    DlmsArray a = (DlmsArray)value;
                    ret.Append(a.ToXml());
                    break;
                case "COMPACTARRAY":
                    DlmsCompactArray ca = (DlmsCompactArray)value;
                    ret.Append(ca.ToXml());
                    break;
                case "NULL":
                    ret.Append("<NullData />");
                    break;
                default:
                    throw new Exception("Unrecognized Type");
            }
            return ret.ToString();
        }

        /// <summary>
        /// Reads one element from the front of srcXml and leaves srcXml just after it, ready for
        /// the next sibling.
        /// </summary>
        public bool ParseXml(ref string srcXml)
        {
            try
            {
                // Leading whitespace left by the previous sibling is dropped. The first remaining
                // character must be '<'; otherwise the exception is caught below and false is
                // returned.
                srcXml = srcXml.Trim();
                if (srcXml.Substring(0, 1) != "<") { throw new Exception("Xml Format Error(not start with <):" + srcXml); }
                srcXml = srcXml.Substring(1).Trim();
                // The element name ends at the first space, so every element needs a space after
                // its name, as in "<NullData />". Without one, index is -1 and Substring throws.
                int index = srcXml.IndexOf(' ');

                string curTag;
                string item = "";

                // Names are matched in lowercase, so "<LONG" and "<Long" both reach the long case;
                // a '>' still attached to the name is stripped.
                curTag = srcXml.Substring(0, index).Replace(">", "").ToLower();
                // srcXml now starts at the attributes, which is exactly the position the container
                // parsers below expect.
                srcXml = srcXml.Substring(index + 1).Trim();

                switch (curTag)
                {
                    case "bool":
                        typeName = "boolean";
                        {
                            // Scalar elements are single self-closing tags. Everything through the
                            // first '>' is the element and GetValueFromXml extracts its Value,
                            // while the remainder stays in srcXml for the next sibling.
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            // Padding fixes the width used in the PDU at two hex characters per
                            // byte, so a boolean of "1" becomes "01". PadLeft never truncates, so
                            // a longer value is kept unchanged.
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(2, '0');
                        }
                        break;
                    case "bitstring":
                        typeName = "bitstring";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            value = UsefulFunction.GetValueFromXml(item);
                        }
                        break;
                    case "doublelong":
                        typeName = "doublelong";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            // A doublelong takes 4 bytes, so "FF" becomes "000000FF" and is later
                            // written as "05000000FF".
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(8, '0');
                        }
                        break;
                    case "doublelongunsigned":
                        typeName = "doublelongunsigned";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(8, '0');
                        }
                        break;
                    case "octetstring":
                        typeName = "octetstring";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            // Octet strings are not padded; their length comes from the number of
                            // hex characters when the PDU is built.
                            value = UsefulFunction.GetValueFromXml(item);
                        }
                        break;
                    case "visiblestring":
                        typeName = "visiblestring";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            // Value keeps OctetStringToString's result, the form that
                            // GetVisibleStringValue takes when the PDU is built.
                            value = UsefulFunction.OctetStringToString(UsefulFunction.GetValueFromXml(item));
                        }
                        break;
                    case "integer":
                        typeName = "integer";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index);
                            // Integer, unsigned and enum are one byte each, so "5" becomes "05".
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(2, '0');
                        }
                        break;
                    case "long":
                        typeName = "long";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            // A long takes 2 bytes, so Value="7F" is stored as "007F".
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(4, '0');
                        }
                        break;
                    case "unsigned":
                        typeName = "unsigned";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(2, '0');
                        }
                        break;
                    case "longunsigned":
                        typeName = "longunsigned";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index);
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(4, '0');
                        }
                        break;
                    case "compactarray":
                        typeName = "compactarray";
                        {
                            DlmsCompactArray ca = new DlmsCompactArray();
                            ca.ParseXml(ref srcXml);
                            value = ca;
                        }
                        break;
                    case "long64":
                        typeName = "long64";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            // Long64, long64unsigned and float64 values are 8 bytes, padded to 16
                            // hex characters.
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(16, '0');
                        }
                        break;
                    case "long64unsigned":
                        typeName = "long64unsigned";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(16, '0');
                        }
                        break;
                    case "enum":
                        typeName = "enum";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index);
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(2, '0');
                        }
                        break;
                    case "float32":
                        typeName = "float32";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            // The text ends up as hex digits in the PDU, so a float must be given
                            // as its bit pattern in hex, not as a decimal number.
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(8, '0');
                        }
                        break;
                    case "float64":
                        typeName = "float64";
                        {
                            index = srcXml.IndexOf('>') + 1;
                            item = srcXml.Substring(0, index);
                            srcXml = srcXml.Substring(index); ;
                            value = UsefulFunction.GetValueFromXml(item).PadLeft(16, '0');
                        }
                        break;
                    case "structure":
                        typeName = "structure";
                        {
                            // Container parsers receive srcXml at their attributes and leave it
                            // after their own element.
                            DlmsStructure s = new DlmsStructure();
                            s.ParseXml(ref srcXml);
                            value = s;
                        }
                        break;
                    case "array":
                        typeName = "array";
                        {
                            DlmsArray a = new DlmsArray();
                            a.ParseXml(ref srcXml);
                            value = a;
                        }
                        break;
                    case "nulldata":
                        // The type name becomes "null", matching the NULL case of the serializers
                        // rather than the tag name.
                        typeName = "null";
                        value = null;
                        // Everything through the first '>' is dropped, which for "<NullData />" is
                        // the trailing "/>".
                        index = srcXml.IndexOf('>') + 1;
                        srcXml = srcXml.Substring(index); 
                        break;
                    default:
                        throw new Exception("Unrecognized Tag");
                }

                return true;
            }
            catch
            {
                // Any exception, including the Unrecognized Tag one, becomes false. srcXml is not
                // restored and keeps whatever was already cut.
                return false;
            }
        }


        public string ToPduStringInHex()
        {
            string pdu;
            // The tagged form is a one-byte type tag in hex followed by the stored value.
            // Fixed-size types add no length, so unsigned "2A" becomes "112A".
            string srcType = typeName.ToUpper();
            switch (srcType)
            {
                case "BOOLEAN":
                    // Value must already be hex of the right width; nothing is checked or
                    // converted here.
                    pdu = "03" + value.ToString();
                    break;
                case "BITSTRING":
                    // Bit strings are written as a bit count followed by packed bytes, built by
                    // GetBitStringValue.
                    pdu = "04" + GetBitStringValue(value.ToString());
                    break;
                case "DOUBLELONG":
                    pdu = "05" + value.ToString();
                    break;
                case "DOUBLELONGUNSIGNED":
                    pdu = "06" + value.ToString();
                    break;
                case "OCTETSTRING":
                    // A null octet string is tag 09 with a zero length.
                    if (this.value == null)
                        pdu = "0900";
                    else
                        pdu = "09" + GetOctetStringValue(value.ToString());
                    break;
                case "VISIBLESTRING":
                    pdu = "0A" + GetVisibleStringValue(value.ToString());
                    break;
                case "INTEGER":
                    pdu = "0F" + value.ToString();
                    break;
                case "LONG":
                    pdu = "10" + value.ToString();
                    break;
                case "UNSIGNED":
                    pdu = "11" + value.ToString();
                    break;
                case "LONGUNSIGNED":
                    pdu = "12" + value.ToString();
                    break;
                case "LONG64":
                    pdu = "14" + value.ToString();
                    break;
                case "LONG64UNSIGNED":
                    pdu = "15" + value.ToString();
                    break;
                case "ENUM":
                    pdu = "16" + value.ToString();
                    break;
                case "FLOAT32":
                    pdu = "17" + value.ToString();
                    break;
                case "FLOAT64":
                    pdu = "18" + value.ToString();
                    break;
                case "STRUCTURE":
                    // Containers write their own tag and count, so no tag is prepended here.
                    pdu = ((DlmsStructure)value).ToPduStringInHex();
                    break;
                case "ARRAY":
                    pdu = ((DlmsArray)value).ToPduStringInHex();
                    break;
                case "COMPACTARRAY":
                    pdu = ((DlmsCompactArray)value).ToPduStringInHex();
                    break;
                case "NULL":
                    // Null data is the tag alone, with no value.
                    pdu = "00";
                    break;
                default:
                    throw new Exception("Unrecognized Type");
            }
            return pdu;
        }

        public string ToPduStringInHexWithinCompactArray()
        {
            string s;
            // Inside a compact array the type comes from the description, so only the value is
            // written: the same strings as ToPduStringInHex, without the leading tag. A
            // compactarray type has no case here and throws.
            string srcType = typeName.ToUpper();
            switch (srcType)
            {
                case "BOOLEAN":
                    s = value.ToString();
                    break;
                case "BITSTRING":
                    s = GetBitStringValue(value.ToString());
                    break;
                case "DOUBLELONG":
                    s = value.ToString();
                    break;
                case "DOUBLELONGUNSIGNED":
                    s = value.ToString();
                    break;
                case "OCTETSTRING":
                    // Octet, visible and bit strings keep their length prefixes here because their
                    // size varies.
                    s = GetOctetStringValue(value.ToString());
                    break;
                case "VISIBLESTRING":
                    s = GetVisibleStringValue(value.ToString());
                    break;
                case "INTEGER":
                    s = value.ToString();
                    break;
                case "LONG":
                    s = value.ToString();
                    break;
                case "UNSIGNED":
                    s = value.ToString();
                    break;
                case "LONGUNSIGNED":
                    s = value.ToString();
                    break;
                case "LONG64":
                    s = value.ToString();
                    break;
                case "LONG64UNSIGNED":
                    s = value.ToString();
                    break;
                case "ENUM":
                    s = value.ToString();
                    break;
                case "FLOAT32":
                    s = value.ToString();
                    break;
                case "FLOAT64":
                    s = value.ToString();
                    break;
                case "STRUCTURE":
                    s = ((DlmsStructure)value).ToPduStringInHexWithinCompactArray();
                    break;
                case "ARRAY":
                    s = ((DlmsArray)value).ToPduStringInHexWithinCompactArray();
                    break;
                case "NULL":
                    // Null is written as "00", and PduStringIndexWhithinCompactArrayConstructor
                    // reads those two characters back into Value.
                    s = "00";
                    break;
                default:
                    throw new Exception("Unrecognized Type");
            }
            return s;
        }

        /// <summary>
        /// Reads one tagged value from the front of the string and leaves the string after it, so
        /// calling again on the remainder reads the next sibling.
        /// </summary>
        public bool PduStringInHexConstructor(ref string pduStringInHex)
        {
            try
            {
                // The first two characters are the type tag. It is matched case-sensitively, so
                // "0a" hits the default and returns false.
                string tag = pduStringInHex.Substring(0,2);
                switch (tag)
                {
                    case "03":
                        typeName = "boolean";
                        // Fixed-size types copy their hex digits straight into Value and cut the
                        // tag plus the value, here 2 + 2 characters.
                        value = pduStringInHex.Substring(2, 2); ;
                        pduStringInHex = pduStringInHex.Substring(4);
                        break;
                    case "04":
                        typeName = "bitstring";
                        pduStringInHex = pduStringInHex.Substring(2);
                        // Variable-length types cut the tag first; the helper then reads the
                        // length and the content and cuts them.
                        value = BitStringConstructor(ref pduStringInHex);
                        break;
                    case "05":
                        typeName = "doublelong";
                        value = pduStringInHex.Substring(2, 8); ;
                        // For "05000000FF..." Value becomes "000000FF" and the string loses its
                        // first 10 characters.
                        pduStringInHex = pduStringInHex.Substring(10);
                        break;
                    case "06":
                        typeName = "doublelongunsigned";
                        value = pduStringInHex.Substring(2, 8); ;
                        pduStringInHex = pduStringInHex.Substring(10);
                        break;
                    case "09":
                        typeName = "octetstring";
                        pduStringInHex = pduStringInHex.Substring(2);
                        // Value becomes the raw hex bytes, without the length prefix.
                        value = OctetStringConstructor(ref pduStringInHex);
                        break;
                    case "0A":
                        typeName = "visiblestring";
                        pduStringInHex = pduStringInHex.Substring(2);
                        value = VisibleStringConstructor(ref pduStringInHex);
                        break;
                    case "0F":
                        typeName = "integer";
                        value = pduStringInHex.Substring(2, 2); ;
                        pduStringInHex = pduStringInHex.Substring(4);
                        break;
                    case "10":
                        typeName = "long";
                        value = pduStringInHex.Substring(2, 4); ;
                        pduStringInHex = pduStringInHex.Substring(6);
                        break;
                    case "11":
                        typeName = "unsigned";
                        value = pduStringInHex.Substring(2, 2); ;
                        pduStringInHex = pduStringInHex.Substring(4);
                        break;
                    case "12":
                        typeName = "longunsigned";
                        value = pduStringInHex.Substring(2, 4); ;
                        pduStringInHex = pduStringInHex.Substring(6);
                        break;
                    case "13":
                        typeName = "compactarray";
                        pduStringInHex = pduStringInHex.Substring(2);
                        DlmsCompactArray ca = new DlmsCompactArray();
                        ca.PduStringInHexConstructor(ref pduStringInHex);
                        value = ca;
                        break;
                    case "14":
                        typeName = "long64";
                        value = pduStringInHex.Substring(2, 16); ;
                        pduStringInHex = pduStringInHex.Substring(18);
                        break;
                    case "15":
                        typeName = "long64unsigned";
                        value = pduStringInHex.Substring(2, 16); ;
                        pduStringInHex = pduStringInHex.Substring(18);
                        break;
                    case "16":
                        typeName = "enum";
                        value = pduStringInHex.Substring(2, 2); ;
                        pduStringInHex = pduStringInHex.Substring(4);
                        break;
                    case "17":
                        typeName = "float32";
                        value = pduStringInHex.Substring(2, 8); ;
                        pduStringInHex = pduStringInHex.Substring(10);
                        break;
                    case "18":
                        typeName = "float64";
                        value = pduStringInHex.Substring(2, 16); ;
                        pduStringInHex = pduStringInHex.Substring(18);
                        break;
                    case "02":
                        typeName = "structure";
                        pduStringInHex = pduStringInHex.Substring(2);
                        DlmsStructure s = new DlmsStructure();
                        // Container tags hand the rest of the string to the container, which reads
                        // its own count and children from what follows.
                        s.PduStringInHexConstructor(ref pduStringInHex);
                        value = s;
                        break;
                    case "01":
                        typeName = "array";
                        pduStringInHex = pduStringInHex.Substring(2);
                        DlmsArray a = new DlmsArray();
                        a.PduStringInHexConstructor(ref pduStringInHex);
                        value = a;
                        break;
                    case "00":
                        typeName = "null";
                        value = null;
                        // Null data has no value, so only the tag is cut.
                        pduStringInHex = pduStringInHex.Substring(2);
                        break;
                    default:
                        throw new Exception("Unrecognized Tag");
                }
                return true;
            }
            catch
            {
                // A string too short for the expected width makes Substring throw. Like the
                // default case, this ends in false, and any cuts already made are kept.
                return false;
            }
        }

        public bool PduStringIndexWhithinCompactArrayConstructor(DlmsDataItem caDescription,ref string pduStringInHex)
        {
            // Without a description type nothing is known about the layout, so false is returned
            // before anything changes.
            if ((caDescription == null) || (string.IsNullOrEmpty(caDescription.TypeName)))
            {
                return false;
            }
            // The type is copied from the description as given, so its case follows the
            // description rather than the lowercase names the other parsers store.
            typeName = caDescription.TypeName;

            try
            {
                string tag = typeName.ToUpper();
                switch (tag)
                {
                    case "BOOLEAN":
                        // No tag precedes the values here; each fixed-size type takes its width
                        // straight from the front, so "01..." gives boolean "01" and cuts 2
                        // characters.
                        value = pduStringInHex.Substring(0, 2);
                        pduStringInHex = pduStringInHex.Substring(2);
                        break;
                    case "BITSTRING":
                        value = BitStringConstructor(ref pduStringInHex);
                        break;
                    case "DOUBLELONG":
                        value = pduStringInHex.Substring(0, 8);
                        pduStringInHex = pduStringInHex.Substring(8);
                        break;
                    case "DOUBLELONGUNSIGNED":
                        value = pduStringInHex.Substring(0, 8);
                        pduStringInHex = pduStringInHex.Substring(8);
                        break;
                    case "OCTETSTRING":
                        value = OctetStringConstructor(ref pduStringInHex);
                        break;
                    case "VISIBLESTRING":
                        value = VisibleStringConstructor(ref pduStringInHex);
                        break;
                    case "INTEGER":
                        value = pduStringInHex.Substring(0, 2);
                        pduStringInHex = pduStringInHex.Substring(2);
                        break;
                    case "LONG":
                        value = pduStringInHex.Substring(0, 4);
                        pduStringInHex = pduStringInHex.Substring(4);
                        break;
                    case "UNSIGNED":
                        value = pduStringInHex.Substring(0, 2);
                        pduStringInHex = pduStringInHex.Substring(2);
                        break;
                    case "LONGUNSIGNED":
                        value = pduStringInHex.Substring(0, 4);
                        pduStringInHex = pduStringInHex.Substring(4);
                        break;
                    case "LONG64":
                        value = pduStringInHex.Substring(0, 16);
                        pduStringInHex = pduStringInHex.Substring(16);
                        break;
                    case "LONG64UNSIGNED":
                        value = pduStringInHex.Substring(0, 16);
                        pduStringInHex = pduStringInHex.Substring(16);
                        break;
                    case "ENUM":
                        value = pduStringInHex.Substring(0, 2);
                        pduStringInHex = pduStringInHex.Substring(2);
                        break;
                    case "FLOAT32":
                        value = pduStringInHex.Substring(0, 8);
                        pduStringInHex = pduStringInHex.Substring(8);
                        break;
                    case "FLOAT64":
                        value = pduStringInHex.Substring(0, 16);
                        pduStringInHex = pduStringInHex.Substring(16);
                        break;
                    case "STRUCTURE":
                        DlmsStructure s = new DlmsStructure();
                        // The same description is passed down; its Value holds the member types
                        // that DlmsStructure uses as a template.
                        s.PduStringIndexWhithinCompactArrayConstructor(caDescription, ref pduStringInHex);
                        value = s;
                        break;
                    case "ARRAY":
                        DlmsArray a = new DlmsArray();
                        // Likewise, the description's Value must be a DlmsArray listing the
                        // element types.
                        a.PduStringIndexWhithinCompactArrayConstructor(caDescription, ref pduStringInHex);
                        value = a;
                        break;
                    case "NULL":
                        // Null takes one byte, matching the "00" written by
                        // ToPduStringInHexWithinCompactArray.
                        value = pduStringInHex.Substring(0, 2);
                        pduStringInHex = pduStringInHex.Substring(2);
                        break;
                    default:
                        throw new Exception("Unrecognized Type");
                }
                return true;
            }
            catch
            {
                return false;
            }


        }
        /// <summary>
        /// 获取Value为VisibleString时对应的PDU
        /// </summary>
        /// <param name="s">
        /// Value为Visible的PDU:VisibleString
        /// </param>
        private string GetVisibleStringValue(string s)
        {
            // The prefix counts the characters of s, and StringToOctetString supplies the content.
            // VisibleStringConstructor reads back length * 2 hex characters, so a round trip needs
            // each character to take one byte.
            return UsefulFunction.EncodeVarLength(s.Length) + UsefulFunction.StringToOctetString(s);
        }


        /// <summary>
        /// 由from 0A起始的PDU获取VisibleString的XML
        /// </summary>
        /// <param name="s">
        /// ref 被调函数从0A开始到最后，函数返回后其为
        /// Value为Visible的PDU:VisibleString剩余部分
        /// </param>
        private string VisibleStringConstructor(ref string s)
        {
            // DecodeVarLength reads the length from the front of s by ref, and the content follows
            // it. For a length of 3 the next 6 hex characters are taken, and s keeps what comes
            // after them.
            int length = UsefulFunction.DecodeVarLength(ref s);
            string retStr = s.Substring(0, length * 2);
            s = s.Substring(length * 2);
            return UsefulFunction.OctetStringToString(retStr);

        }

        private string GetOctetStringValue(string s)
        {
            // The length prefix is a byte count, half the number of hex characters: "A1B2C3" gives
            // a length of 3 followed by "A1B2C3". An odd number of characters rounds down.
            return UsefulFunction.EncodeVarLength(s.Length / 2) + s;
        }

        private string OctetStringConstructor(ref string s)
        {
            // The content is returned as hex text without its length; a length of 0 gives an empty
            // string.
            int length = UsefulFunction.DecodeVarLength(ref s);
            string retStr = s.Substring(0, length*2);
            s = s.Substring(length * 2);
            return retStr;
        }


        private string GetBitStringValue(string s)
        {
            // The prefix is the number of bits, not bytes: "1011" gives a count of 4 followed by
            // the single byte "B0".
            return UsefulFunction.EncodeVarLength(s.Length) + BitStringToHexByteString(s);
        }

        private string BitStringConstructor(ref string s)
        {
            int length = UsefulFunction.DecodeVarLength(ref s);
            // Rounds up to whole bytes: 10 bits need 2 bytes, or 4 hex characters, and the unused
            // low bits of the last byte are never read.
            int byteCnt = (length + 7) / 8; //计算字节数
            string bitStrByte = s.Substring(0, byteCnt * 2);
            s = s.Substring(byteCnt * 2);

            byte curMask = 0;
            byte basedData = 0;
            int index = 0;
            StringBuilder bitStr = new StringBuilder();
            // The result has exactly length characters of '0' and '1', the form GetBitStringValue
            // takes back.
            for (int i = 0; i < length; i++)
            {
                // A zero mask means the previous byte is used up, so the next byte is loaded and
                // read from its highest bit down.
                if (curMask == 0)
                {
                    curMask = 0x80;
                    basedData = Convert.ToByte(bitStrByte.Substring(index,2), 16);
                    index += 2;
                }
                if ((curMask & basedData) != 0)
                {
                    bitStr.Append('1');
                }
                else
                {
                    bitStr.Append('0');
                }
                // After the lowest bit the shift yields 0, which loads the next byte on the
                // following pass.
                curMask = (byte)(curMask >> 1);
            }
            return bitStr.ToString();

        }

        /// <summary>
        /// 将位字符串转换为十六进制字节字符串
        /// </summary>
        /// <param name="bitString">位字符串（内容为'0'和'1'）</param>
        private string BitStringToHexByteString(string bitString)
        {
            int length = bitString.Length;
            byte mask = 0;
            // Bits fill each byte from the highest bit down; once eight are set, the byte is
            // emitted and the mask resets.
            byte curMask = 0x80;
            StringBuilder retStr = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                char c = bitString[i];
                // Any character other than '0' or '1' throws, and the exception reaches the caller
                // of ToPduStringInHex, which has no try.
                if (c == '0')
                    ;
                else if (c == '1')
                    mask |= curMask;
                else
                    throw new Exception("Illegal character in BitString");

                curMask = (byte)(curMask >> 1);
                if (curMask == 0)
                {
                    retStr.Append(mask.ToString("X2")); ;
                    mask = 0;
                    curMask = 0x80;
                }
            }

            // A partial last byte is emitted with its unused low bits zero. "1011" ends with the
            // mask at 0x08 and yields "B0", while exactly 8 bits leave the mask at 0x80 and add
            // nothing more.
            if (curMask != 0x80)
            {
                retStr.Append(mask.ToString("X2"));
            }

            // An empty bit string gives an empty result.
            return retStr.ToString();
        }

    }
}
