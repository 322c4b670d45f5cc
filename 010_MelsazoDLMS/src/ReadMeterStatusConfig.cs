/*
 * Carries the schedule and target settings for reading a meter status, and converts them to and
 * from a Structure of nine typed children. LoadFromXml reads the children by position, parsing
 * numbers as hex and keeping times, OBIS text and mask as raw strings. ToXmlString writes the same
 * nine children in the same order, with fixed-width hex for numbers. The two methods must keep
 * matching positions, because the reader ignores element names.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct ReadMeterStatusConfig
    {
        public byte Enable;
        public byte Priority;
        public String StartTime;
        public String LastExecuteTime;
        public uint Periodicity;
        public ushort StatusClassId;
        public String StatusObis;
        public byte StatusAttribute;
        public String StatusMask;

        public static ReadMeterStatusConfig LoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlNode node = xmlDoc.DocumentElement;
            if (node.Name != "Structure")
            {
                throw new System.Exception("Parse fail, expected Structure");
            }
            // Qty must be present and valid hex or this throws, but its value is not compared with
            // the nine children read below.
            System.Convert.ToInt32(node.Attributes["Qty"].Value, 16);
            ReadMeterStatusConfig gnt = new ReadMeterStatusConfig();
            // Fewer than nine children leave node null partway through, and the next access
            // throws.
            node = node.FirstChild;
            gnt.Enable = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.Priority = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // Both times are kept as the raw Value text and written back unchanged.
            gnt.StartTime = node.Attributes["Value"].Value;
            node = node.NextSibling;
            gnt.LastExecuteTime = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // A 32-bit hex value; for example, "00000E10" gives 3600.
            gnt.Periodicity = System.Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.StatusClassId = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // Kept as the raw Value text, so its format is whatever the source supplied.
            gnt.StatusObis = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // StatusAttribute is parsed as hex, matching how ToXmlString writes it.
            gnt.StatusAttribute = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // The mask is stored as the BitString element's Value text, without conversion.
            gnt.StatusMask = node.Attributes["Value"].Value;
            
            return gnt;
        }

        public static string ToXmlString(ReadMeterStatusConfig sc)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement structElt = xmlDoc.CreateElement("Structure");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // Fixed at nine, matching the nine children appended below.
            xmlAttr.Value = "0009";
            structElt.SetAttributeNode(xmlAttr);
            System.Xml.XmlElement node = xmlDoc.CreateElement("Unsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = sc.Enable.ToString("X2");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("Unsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = sc.Priority.ToString("X2");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = sc.StartTime;
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = sc.LastExecuteTime;
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("DoubleLongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // Eight hex digits, so 3600 becomes "00000E10"; LoadFromXml parses it back in base 16.
            xmlAttr.Value = sc.Periodicity.ToString("X8");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // Four hex digits; for example, class id 1 is written as "0001".
            xmlAttr.Value = sc.StatusClassId.ToString("X4");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = sc.StatusObis;
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("Unsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = sc.StatusAttribute.ToString("X2");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            // The mask is written verbatim as a BitString, in the ninth position where LoadFromXml
            // reads it.
            node = xmlDoc.CreateElement("BitString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = sc.StatusMask;
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);

            return structElt.OuterXml;
        }
    }
}
