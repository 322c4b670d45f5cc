/*
 * Holds one node record and converts it to and from an XML tree of typed elements whose Value
 * attributes carry numbers as upper-case hex. LoadFromXml reads a Structure of five children
 * strictly by position. ListLoadFromXml takes an Array root and passes each child's outer XML back
 * to LoadFromXml. ToXmlString builds a standalone Structure string, while the private ToXmlNode
 * builds the same tree inside a caller's document so that ListToXmlString can put every record
 * under one Array. The writers emit children in the order the reader expects, so a field added on
 * one side must be added on the other in the same position.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// As a struct this is copied by value, but copies share the same RepeaterShortAddrList object,
    /// so a change to the list through one copy is seen through all of them.
    /// </summary>
    public struct G3NodeType
    {
        /// <summary>
        /// Written as four hex digits and read back in base 16, so 0x1A2B is stored in the XML as
        /// "1A2B".
        /// </summary>
        public ushort ShortAddr;			
        public string NodeDeviceName;
        public CustomDateTime RegisterTime;
        public byte Phase;
        /// <summary>
        /// A default-constructed value leaves this null. LoadFromXml always creates it, but
        /// ToXmlString and ToXmlNode read its Count and throw if it is still null.
        /// </summary>
        public List<ushort> RepeaterShortAddrList;

        public static G3NodeType LoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlNode node = xmlDoc.DocumentElement;
            if (node.Name != "Structure")
            {
                throw new System.Exception("Parse fail, expected Structure");
            }
            // Qty is compared after base-16 parsing, so "0005" and "5" both pass. A missing Qty
            // attribute throws before the comparison is made.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 5)
            {
                throw new System.Exception("Parse fail, expected Qty=5");
            }
            G3NodeType gnt = new G3NodeType();
            // Children are taken by position and their element names are never checked. With fewer
            // than five children, node becomes null and the next Attributes access throws.
            node = node.FirstChild;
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
            // The list length comes from the number of children actually present, not from the
            // nested Array's Qty. An empty Array gives an empty list.
            System.Xml.XmlNodeList Childrens = node.ChildNodes;
            gnt.RepeaterShortAddrList = new List<ushort>();
            foreach (System.Xml.XmlNode xn in Childrens)
            {
                // Each repeater child needs a hex Value that fits in 16 bits. Otherwise Convert
                // throws and no record is returned.
                ushort usv = System.Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                gnt.RepeaterShortAddrList.Add(usv);
            }
            
            return gnt;
        }

        public static List<G3NodeType> ListLoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlElement rootElt = xmlDoc.DocumentElement;
            if (rootElt.Name != "Array")
            {
                throw new System.Exception("Parse fail, expected Array");
            }
            System.Xml.XmlNodeList Childrens = rootElt.ChildNodes;
            List<G3NodeType> gnts = new List<G3NodeType>();
            // The root's Qty is not compared with the child count. Each child is reparsed as its
            // own document, so a single bad child aborts the whole list with LoadFromXml's
            // exception.
            foreach (System.Xml.XmlNode xn in Childrens)
            {
                G3NodeType gnt = LoadFromXml(xn.OuterXml);
                gnts.Add(gnt);
            }
            return gnts;
        }

        /// <summary>
        /// Builds the tree in a private document and returns only the element's markup, without an
        /// XML declaration.
        /// </summary>
        public static string ToXmlString(G3NodeType gnt)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement structElt = xmlDoc.CreateElement("Structure");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // Fixed at five to match the five children appended below and the check in
            // LoadFromXml.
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
            // The repeater count is written as hex; for example, three entries give "0003".
            xmlAttr.Value = gnt.RepeaterShortAddrList.Count.ToString("X4");
            node.SetAttributeNode(xmlAttr);
			System.Xml.XmlNode RepeaterShortAddrListNode = structElt.AppendChild(node);
            foreach (ushort usv in gnt.RepeaterShortAddrList)
            {
                node = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = usv.ToString("X4");
                node.SetAttributeNode(xmlAttr);
                RepeaterShortAddrListNode.AppendChild(node);
            }
            return structElt.OuterXml;
        }

        /// <summary>
        /// Builds the same tree as ToXmlString, but creates it in the caller's xmlDoc. This lets
        /// the caller append the result to an element of that document, which AppendChild would
        /// refuse for a node owned by another document.
        /// </summary>
        private static System.Xml.XmlNode ToXmlNode(G3NodeType gnt, System.Xml.XmlDocument xmlDoc )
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
            foreach (ushort usv in gnt.RepeaterShortAddrList)
            {
                node = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = usv.ToString("X4");
                node.SetAttributeNode(xmlAttr);
                RepeaterShortAddrListNode.AppendChild(node);
            }
            return structElt;
		}


        public static string ListToXmlString(List<G3NodeType> gnts)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement arrayElt = xmlDoc.CreateElement("Array");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // An empty list produces an Array with Qty "0000" and no children, which
            // ListLoadFromXml reads back as an empty list.
            xmlAttr.Value = gnts.Count.ToString("X4");
            arrayElt.SetAttributeNode(xmlAttr);
            foreach (G3NodeType gnt in gnts)
            {
                System.Xml.XmlNode xn = G3NodeType.ToXmlNode(gnt, xmlDoc);
                arrayElt.AppendChild(xn);
            }
            return arrayElt.OuterXml;
        }
    }
}
