/*
 * Converts a generic pair of unsigned 16-bit values between the StructOf2UInt16 struct and a
 * two-element XML structure of LongUnsigned children. LoadFromXml checks the root name and a hex
 * Qty of 2, then fills p1_UInt16 and p2_UInt16 from the first and second child in that order.
 * ToXmlString writes the same layout, so its output loads back to the same pair.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct StructOf2UInt16
    {
        public UInt16 p1_UInt16;
        public UInt16 p2_UInt16;

        public static StructOf2UInt16 LoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlNode node = xmlDoc.DocumentElement;

            if (node.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 2)
            {
                throw new Exception("Parse fail, expected Qty=2");
            }

            StructOf2UInt16 structOf2U8 = new StructOf2UInt16();

            node = node.FirstChild;
            // Values are hex text, so "00FF" gives 255. Anything above "FFFF" throws an
            // OverflowException, and a missing Value attribute throws a NullReferenceException.
            structOf2U8.p1_UInt16 = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            structOf2U8.p2_UInt16 = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);

            return structOf2U8;
        }

        public static string ToXmlString(StructOf2UInt16 sc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // Both numbers are padded to four hex digits, so 5 is written "0005".
            attr.Value = sc.p1_UInt16.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.p2_UInt16.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;
        }
    }
}
