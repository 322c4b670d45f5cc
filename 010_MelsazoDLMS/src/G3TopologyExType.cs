/*
 * Holds a node record that carries a value alongside each repeater address, and converts it to and
 * from an XML tree of typed, hex-valued elements. Here each entry of the fifth child's Array is
 * itself a two-element Structure. LoadFromXml reads the five top-level children by position and
 * fills two parallel lists from each entry. ListLoadFromXml reparses every child of an Array root
 * through LoadFromXml. ToXmlString builds a standalone string, while the private ToXmlNode builds
 * the same tree in a caller's document so that ListToXmlString can place all records under one
 * Array. Reader and writers must keep the same child order and pairing.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Repeater data is held as two parallel lists in which index i of one belongs with index i of
    /// the other.
    /// </summary>
    public struct G3TopologyExType
    {
        public ushort ShortAddr;			
        public string NodeDeviceName;
        public CustomDateTime RegisterTime;
        public byte Phase;
        public List<ushort> RepeaterShortAddrList;
        /// <summary>
        /// The writers index this list with the same i as RepeaterShortAddrList. It therefore needs
        /// at least as many entries, or writing throws ArgumentOutOfRangeException.
        /// </summary>
        public List<ushort> ReperterValueList;
        
        /// <summary>
        /// Expects a Structure with Qty exactly 5 (hex); children are read by position, so their
        /// order must match the assignments below, and a missing Value attribute throws.
        /// </summary>
        public static G3TopologyExType LoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlNode node = xmlDoc.DocumentElement;
            if (node.Name != "Structure")
            {
                throw new System.Exception("Parse fail, expected Structure");
            }
            // Qty is parsed as hex, so "0005" passes and "5" passes too.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 5)
            {
                throw new System.Exception("Parse fail, expected Qty=5");
            }
            G3TopologyExType gnt = new G3TopologyExType();
            node = node.FirstChild;
            // The short address is read in base 16 and must fit in 16 bits; for example, "00A1"
            // gives 161.
            gnt.ShortAddr = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.NodeDeviceName = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // The accepted text is whatever CustomDateTime.Parse takes; the writers put
            // RegisterTime.ToString() in this slot.
            gnt.RegisterTime = CustomDateTime.Parse(node.Attributes["Value"].Value);
            node = node.NextSibling;
            gnt.Phase = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            System.Xml.XmlNodeList Childrens = node.ChildNodes;
            gnt.RepeaterShortAddrList = new List<ushort>();
            // Both lists gain one entry per loop pass, so a successful load always returns them
            // with equal counts.
            gnt.ReperterValueList = new List<ushort>();
            // Each entry's first two child nodes supply the address and the value, and the entry's
            // own Qty is ignored. With fewer than two children the indexer yields null and the
            // Attributes access throws.
            foreach (System.Xml.XmlNode xn in Childrens)
            {
                // For example, an entry holding LongUnsigned "0012" and "00FF" adds 0x0012 to the
                // addresses and 0x00FF to the values at the same index.
                gnt.RepeaterShortAddrList.Add(System.Convert.ToUInt16(xn.ChildNodes[0].Attributes["Value"].Value, 16));
                gnt.ReperterValueList.Add(System.Convert.ToUInt16(xn.ChildNodes[1].Attributes["Value"].Value, 16));
            }
            return gnt;
        }

        public static List<G3TopologyExType> ListLoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlElement rootElt = xmlDoc.DocumentElement;
            if (rootElt.Name != "Array")
            {
                throw new System.Exception("Parse fail, expected Array");
            }
            System.Xml.XmlNodeList Childrens = rootElt.ChildNodes;
            List<G3TopologyExType> gnts = new List<G3TopologyExType>();
            // The root's Qty is not compared with the child count. Each child is reparsed as its
            // own document, so one malformed record aborts the whole list.
            foreach (System.Xml.XmlNode xn in Childrens)
            {
                G3TopologyExType gnt = LoadFromXml(xn.OuterXml);
                gnts.Add(gnt);
            }
            return gnts;
        }

        /// <summary>
        /// Writes Qty 0005 and five children, each repeater as a structure of its address and value,
        /// as LoadFromXml reads them.
        /// </summary>
        public static string ToXmlString(G3TopologyExType gnt)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement structElt = xmlDoc.CreateElement("Structure");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0005";
            structElt.SetAttributeNode(xmlAttr);
            System.Xml.XmlElement node = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.ShortAddr.ToString("X4");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.NodeDeviceName;
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.RegisterTime.ToString();
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("Unsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.Phase.ToString("X2");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
			node = xmlDoc.CreateElement("Array");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            // This Qty counts repeaters, not the numbers inside them; two repeaters give "0002",
            // even though four LongUnsigned elements follow.
            xmlAttr.Value = gnt.RepeaterShortAddrList.Count.ToString("X4");
            node.SetAttributeNode(xmlAttr);
			System.Xml.XmlNode RepeaterShortAddrListNode = structElt.AppendChild(node);
            // Iteration follows the address list's count. Extra entries in ReperterValueList are
            // not written, and a shorter value list throws on indexing.
            for (int i = 0; i < gnt.RepeaterShortAddrList.Count; i++)
            {
                System.Xml.XmlElement repeaterElt = xmlDoc.CreateElement("Structure");
                // The fixed "0002" matches the two LongUnsigned children appended to each entry.
                repeaterElt.SetAttribute("Qty", "0002");
                node = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = gnt.RepeaterShortAddrList[i].ToString("X4");
                node.SetAttributeNode(xmlAttr);
                repeaterElt.AppendChild(node);
                node = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = gnt.ReperterValueList[i].ToString("X4");
                node.SetAttributeNode(xmlAttr);
                repeaterElt.AppendChild(node);
                RepeaterShortAddrListNode.AppendChild(repeaterElt);
            }
            return structElt.OuterXml;
        }

        /// <summary>
        /// Builds the same tree as ToXmlString, but creates it in the caller's xmlDoc. This lets
        /// ListToXmlString append it to its Array, which AppendChild would refuse for a node from
        /// another document.
        /// </summary>
        private static System.Xml.XmlNode ToXmlNode(G3TopologyExType gnt, System.Xml.XmlDocument xmlDoc )
		{
            System.Xml.XmlElement structElt = xmlDoc.CreateElement("Structure");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0005";
            structElt.SetAttributeNode(xmlAttr);
            System.Xml.XmlElement node = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.ShortAddr.ToString("X4");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.NodeDeviceName;
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.RegisterTime.ToString();
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("Unsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.Phase.ToString("X2");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
			node = xmlDoc.CreateElement("Array");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = gnt.RepeaterShortAddrList.Count.ToString("X4");
            node.SetAttributeNode(xmlAttr);
			System.Xml.XmlNode RepeaterShortAddrListNode = structElt.AppendChild(node);
            for (int i = 0; i < gnt.RepeaterShortAddrList.Count; i++)
            {
                System.Xml.XmlElement repeaterElt = xmlDoc.CreateElement("Structure");
                repeaterElt.SetAttribute("Qty", "0002");
                node = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = gnt.RepeaterShortAddrList[i].ToString("X4");
                node.SetAttributeNode(xmlAttr);
                repeaterElt.AppendChild(node);
                node = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = gnt.ReperterValueList[i].ToString("X4");
                node.SetAttributeNode(xmlAttr);
                repeaterElt.AppendChild(node);
                RepeaterShortAddrListNode.AppendChild(repeaterElt);
            }
            return structElt;
		}


        public static string ListToXmlString(List<G3TopologyExType> gnts)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement arrayElt = xmlDoc.CreateElement("Array");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // The record count is written as four hex digits, so an empty list gives "0000" and no
            // children.
            xmlAttr.Value = gnts.Count.ToString("X4");
            arrayElt.SetAttributeNode(xmlAttr);
            foreach (G3TopologyExType gnt in gnts)
            {
                // Every record is built in the same xmlDoc as arrayElt so that it can be appended
                // directly.
                System.Xml.XmlNode xn = G3TopologyExType.ToXmlNode(gnt, xmlDoc);
                arrayElt.AppendChild(xn);
            }
            return arrayElt.OuterXml;
        }
    }
}
