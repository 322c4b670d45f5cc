/*
 * Converts a lock-channel setting between the LockChannel struct and a two-element XML structure
 * of LongUnsigned values. The setting is a flag and a maximum error count, both held as 16-bit
 * numbers. LoadFromXml validates the root name and a hex Qty of 2, then reads the two children by
 * position. ToXmlString emits the same layout, so a value it writes loads back unchanged.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct LockChannel
    {
        public UInt16 lock_channel_flag;
        public UInt16 max_errortimes;

        public static LockChannel LoadFromXml(string xmlText)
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

            LockChannel lockChannel = new LockChannel();

            node = node.FirstChild;
            // Both children are hex text, so "0003" gives 3, and values past "FFFF" throw an
            // OverflowException. A missing second child leaves node null, and the attribute read
            // then throws.
            lockChannel.lock_channel_flag = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lockChannel.max_errortimes = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);

            return lockChannel;
        }
        public static string ToXmlString(LockChannel sc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // Each number is padded to four hex digits, so a flag of 1 is written as "0001".
            attr.Value = sc.lock_channel_flag.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.max_errortimes.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;

        }
    }
}
