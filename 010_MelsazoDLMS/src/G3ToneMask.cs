/*
 * Converts a tone mask setting, a flag byte plus a value string, between the G3ToneMask struct and
 * a two-element XML structure. LoadFromXml checks the root name and a hex Qty of 2, then reads the
 * children by position. ToXmlString writes an Unsigned and an OctetString in that order, so its
 * output loads back into an equal value.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    //tonemask
    public struct G3ToneMask
    {
        public byte tonemask_flag;
        public string tonemask_value;

        public static G3ToneMask LoadFromXml(string xmlText)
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

            G3ToneMask tonemask = new G3ToneMask();

            node = node.FirstChild;
            // The flag is parsed as hexadecimal, so "1F" gives 31. Values above "FF" throw an
            // OverflowException.
            tonemask.tonemask_flag = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // tonemask_value keeps the raw Value text, and ToXmlString writes it back unchanged.
            tonemask.tonemask_value = node.Attributes["Value"].Value;

            return tonemask;
        }
        public static string ToXmlString(G3ToneMask sc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // X2 pads the flag to two digits, so a flag of 5 becomes "05".
            attr.Value = sc.tonemask_flag.ToString("X2");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.tonemask_value;
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;
        
        }
    }
}
