/*
 * Converts a server address and a 32-bit timeout between the ServerCycle struct and a two-element
 * XML structure. LoadFromXml checks the root name and a hex Qty of 2, then reads the address text
 * and the timeout by position. ToXmlString writes an OctetString and a DoubleLongUnsigned in the
 * same order.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct ServerCycle
    {
        public string ServerAddress;
        public UInt32 TimeOut;

        public static ServerCycle LoadFromXml(string xmlText)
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

            ServerCycle serverCycle= new ServerCycle();
            node = node.FirstChild;
            // The address keeps the raw Value text, with no format check or decoding applied.
            serverCycle.ServerAddress = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // The timeout is hex, so "0000003C" gives 60. More than eight significant hex digits
            // throw an OverflowException.
            serverCycle.TimeOut = System.Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            return serverCycle;
        }

        public static string ToXmlString(ServerCycle sc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.ServerAddress;
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("DoubleLongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // X8 pads to eight digits, matching the 32-bit width, so 60 is written "0000003C".
            attr.Value = sc.TimeOut.ToString("X8");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;

        }
    }
}
