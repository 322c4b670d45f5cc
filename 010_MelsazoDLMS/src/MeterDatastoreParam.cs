/*
 * Converts three 16-bit storage settings between the MeterDatastoreParam struct and a
 * three-element XML structure of LongUnsigned values. The settings cover monthly, daily and
 * load-profile data. The loader checks the root name and a hex Qty of 3, then assigns the children
 * in order to monthly_data, daily_data and loadprofile_data. The writer emits them in the same
 * order, so whatever ToXmlString writes, LoadFromXml reads back as the same three values.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct MeterDatastoreParam
    {
        public UInt16 monthly_data;
        public UInt16 daily_data;
        public UInt16 loadprofile_data;

        public static MeterDatastoreParam LoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlNode node = xmlDoc.DocumentElement;

            if (node.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            // Qty is hex and must read "0003". The children's element names are never compared, so
            // only their order decides which field each one fills.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 3)
            {
                throw new Exception("Parse fail, expected Qty=3");
            }

            MeterDatastoreParam lockChannel = new MeterDatastoreParam();

            node = node.FirstChild;
            // Each Value is hex, so "000C" gives 12. Anything above "FFFF" throws an
            // OverflowException.
            lockChannel.monthly_data = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lockChannel.daily_data = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lockChannel.loadprofile_data = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);

            return lockChannel;
        }
        public static string ToXmlString(MeterDatastoreParam sc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // This fixed count must match the three children appended below. Adding a field means
            // changing both this value and the Qty check in LoadFromXml.
            attr.Value = "0003";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.monthly_data.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.daily_data.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = sc.loadprofile_data.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            return node.OuterXml;

        }
    }
}
