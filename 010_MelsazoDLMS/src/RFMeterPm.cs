/*
 * Converts an RF meter parameter entry between the RFMeterPm struct and a three-element XML
 * structure. The entry is a device name, a 16-bit parameter id and the parameter's value text.
 * LoadFromXml checks the root name and a hex Qty of 3, then reads the children by position.
 * ToXmlString writes an OctetString, a LongUnsigned and an OctetString in that order. Both strings
 * pass through untouched in either direction.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct RFMeterPm
    {
        public string divice_name;
        public UInt16 RF_meter_pm_id;
        public string RF_meter_pm_id_value;

        public static RFMeterPm LoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlNode node = xmlDoc.DocumentElement;

            if (node.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            // Qty is read as hexadecimal, so the root must carry "0003". A structure with fewer
            // children leaves node null, and the next attribute read throws.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 3)
            {
                throw new Exception("Parse fail, expected Qty=3");
            }

            RFMeterPm rp = new RFMeterPm();

            node = node.FirstChild;
            rp.divice_name = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // The id is hex, so "0102" gives 258. Values above "FFFF" throw an OverflowException.
            rp.RF_meter_pm_id = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            rp.RF_meter_pm_id_value = node.Attributes["Value"].Value;
            return rp;
        }

        public static string ToXmlString(RFMeterPm rp)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0003";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rp.divice_name;
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // The id goes out as four hex digits, so 258 becomes "0102", which is the form
            // LoadFromXml parses.
            attr.Value = rp.RF_meter_pm_id.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rp.RF_meter_pm_id_value;
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;

        }
    }
}
