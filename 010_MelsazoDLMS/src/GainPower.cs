/*
 * Converts a pair of 16-bit settings, pre_gain and tx_power, between the GainPower struct and a
 * two-element XML structure of LongUnsigned values. LoadFromXml checks the root name and a hex Qty
 * of 2, then reads both children by position and ignores their element names. ToXmlString writes
 * the same layout, so its output parses back to the same pair.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    //gain_power
    public struct GainPower
    {
        public UInt16 pre_gain;
        public UInt16 tx_power;

        public static GainPower LoadFromXml(string xmlText)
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

            GainPower gainPower = new GainPower();

            node = node.FirstChild;
            // Both values are hex text, so "012C" gives 300. Anything above "FFFF" throws an
            // OverflowException.
            gainPower.pre_gain = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gainPower.tx_power = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);

            return gainPower;
        }
        public static string ToXmlString(GainPower sc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // X4 always writes four digits, so a gain of 10 becomes "000A" and a power of 300
            // becomes "012C".
            attr.Value = sc.pre_gain.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.tx_power.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;
        
        }
    }
}
