/*
 * Converts a prefix byte and a power byte between the PrefixPower struct and a two-element XML
 * structure of Unsigned values. LoadFromXml checks the root name and a hex Qty of 2, then reads
 * Prefix from the first child and Power from the second. ToXmlString writes them in the same
 * order.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct PrefixPower
    {
        public byte Prefix;
        public byte Power;

        public static PrefixPower LoadFromXml(string xmlText)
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

            PrefixPower prefixPower = new PrefixPower();
            node = node.FirstChild;
            // Both bytes are parsed as hex, so "0F" gives 15 and "100" throws an
            // OverflowException. A missing child leaves node null, and the attribute read then
            // throws.
            prefixPower.Prefix = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            prefixPower.Power = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            return prefixPower;
        }

        public static string ToXmlString(PrefixPower pp)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");

            // X2 keeps every byte at two digits, so a prefix of 7 is written "07", which
            // LoadFromXml reads back as 7.
            attr.Value = pp.Prefix.ToString("X2");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = pp.Power.ToString("X2");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;
        }
    }
}
