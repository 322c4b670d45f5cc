/*
 * Converts blacklist entries between the G3BlackList struct and a two-element XML structure,
 * either one entry at a time or as an Array of entries. Each entry is an option byte and a device
 * name. The loaders check the root name and, for a single entry, a hexadecimal Qty of 2, then read
 * the children by position. The writers emit an Unsigned holding the option as two hex digits and
 * an OctetString carrying the name text unchanged, so LoadFromXml reads back what ToXmlString
 * writes. The list writer builds every entry inside one shared XmlDocument through the private
 * ToXmlNode.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct G3BlackList
    {
        public byte NodeOption;
        public string NodeDeviceName;

        public static G3BlackList LoadFromXml(string xmlText)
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

            G3BlackList blackListItem = new G3BlackList();

            // NodeOption
            node = node.FirstChild;
            // The option is parsed as hex, so "0A" gives 10. Anything above "FF" throws an
            // OverflowException.
            blackListItem.NodeOption = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            blackListItem.NodeDeviceName = node.Attributes["Value"].Value;

            return blackListItem;
        }

        public static List<G3BlackList> ListLoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlElement rootElement = xmlDoc.DocumentElement;

            // Only the root name is checked here. The array's own Qty is ignored and the entry
            // count comes from the children actually present, so an empty Array gives an empty
            // list.
            if (rootElement.Name != "Array")
            {
                throw new Exception("Parse fail, expected Array");
            }

            XmlNodeList xmlNodeList = rootElement.ChildNodes;
            List<G3BlackList> g3BlackList = new List<G3BlackList>();
            foreach (var xmlNode in xmlNodeList)
            {
                // Each child is serialised back to text and parsed again by LoadFromXml, which
                // applies the per-entry Structure and Qty checks to every element. One malformed
                // entry fails the whole list.
                G3BlackList value = G3BlackList.LoadFromXml(((XmlNode)xmlNode).OuterXml);
                g3BlackList.Add(value);
            }

            return g3BlackList;
        }

        public static string ToXmlString(G3BlackList gnt)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = gnt.NodeOption.ToString("X2");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = gnt.NodeDeviceName;
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);
            return node.OuterXml;

        }

        /// <summary>
        /// Unlike ToXmlString, this creates the element in the caller's document, which AppendChild
        /// in ListToXmlString requires. AppendChild rejects a node owned by a different
        /// XmlDocument.
        /// </summary>
        private static XmlNode ToXmlNode(G3BlackList gnt, XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = gnt.NodeOption.ToString("X2");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            childNode = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = gnt.NodeDeviceName;
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            return node;
        }

        public static string ListToXmlString(List<G3BlackList> gnts)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement lstnode = xmlDoc.CreateElement("Array");
            XmlAttribute lstattr = xmlDoc.CreateAttribute("Qty");
            // The count is written as four hex digits: 3 entries give "0003" and 20 entries give
            // "0014".
            lstattr.Value = gnts.Count.ToString("X4");
            lstnode.SetAttributeNode(lstattr);
            foreach (var gnt in gnts)
            {
                var node = ToXmlNode(gnt, xmlDoc);
                lstnode.AppendChild(node);
            }

            return lstnode.OuterXml;
        }
    }
}
