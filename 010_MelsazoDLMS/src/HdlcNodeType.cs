/*
 * Holds a four-field node record and converts it to and from an XML tree of typed elements whose
 * numbers are upper-case hex. LoadFromXml checks for a Structure with Qty 4 and then reads the
 * children by position: address, flag, device name and registration time. ListLoadFromXml reparses
 * each child of an Array root through LoadFromXml. ToXmlString writes the same order as a
 * standalone string, and the private ToXmlNode builds it in a shared document so that
 * ListToXmlString can gather many records under one Array.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// As a value type, each assignment copies all four fields.
    /// </summary>
    public struct HdlcNodeType
    {
       
        /// <summary>
        /// Written as four hex digits; for example, 0x0010 becomes "0010". Parsing in base 16
        /// throws if the value exceeds 0xFFFF.
        /// </summary>
        public ushort HdlcPhAddr;
        public byte NodeFlag;
        public string NodeDeviceName;
        public CustomDateTime RegisterTime;

        public static HdlcNodeType LoadFromXml(string xmlText)
        { 
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlNode node = xmlDoc.DocumentElement;
            if (node.Name != "Structure")
            {
                throw new System.Exception("Parse fail, expected Structure");
            }
            // Parsed in base 16, so "0004" and "4" both pass; a missing Qty attribute throws.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 4)
            {
                throw new System.Exception("Parse fail, expected Qty=4");
            }
            HdlcNodeType gnt = new HdlcNodeType();
            // Element names are not checked, only positions. With fewer than four children, node
            // turns null and the following access throws.
            node = node.FirstChild;
            gnt.HdlcPhAddr = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // The second child must hold a hex value that fits in one byte, such as "05"; "100"
            // overflows and throws.
            gnt.NodeFlag = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.NodeDeviceName = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // Any children after the fourth are ignored.
            gnt.RegisterTime = CustomDateTime.Parse(node.Attributes["Value"].Value);
            return gnt;
        }

        public static List<HdlcNodeType> ListLoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlElement rootElt = xmlDoc.DocumentElement;
            if (rootElt.Name != "Array")
            {
                throw new System.Exception("Parse fail, expected Array");
            }
            System.Xml.XmlNodeList Childrens = rootElt.ChildNodes;
            List<HdlcNodeType> gnts = new List<HdlcNodeType>();
            // The root's Qty is not checked. An empty Array gives an empty list, and one bad child
            // aborts the call.
            foreach (System.Xml.XmlNode xn in Childrens)
            {
                HdlcNodeType gnt = LoadFromXml(xn.OuterXml);
                gnts.Add(gnt);
            }
            return gnts;
        }

        public static string ToXmlString(HdlcNodeType gnt)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement structElt = xmlDoc.CreateElement("Structure");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // Fixed at four to match the four children appended below and LoadFromXml's check.
            xmlAttr.Value = "0004";
            structElt.SetAttributeNode(xmlAttr);
            System.Xml.XmlElement node = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.HdlcPhAddr.ToString("X4");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("Unsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // Always two hex digits, so 5 is written as "05" and 255 as "FF".
            xmlAttr.Value = gnt.NodeFlag.ToString("X2");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.NodeDeviceName;
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // Written with CustomDateTime.ToString, in the slot where LoadFromXml applies
            // CustomDateTime.Parse.
            xmlAttr.Value = gnt.RegisterTime.ToString();
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            return structElt.OuterXml;
        }

        /// <summary>
        /// Same tree as ToXmlString, but owned by the caller's xmlDoc so that ListToXmlString can
        /// append it to its Array without importing it.
        /// </summary>
        private static System.Xml.XmlNode ToXmlNode(HdlcNodeType gnt, System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlElement structElt = xmlDoc.CreateElement("Structure");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0004";
            structElt.SetAttributeNode(xmlAttr);
            System.Xml.XmlElement node = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.HdlcPhAddr.ToString("X4");
            node.SetAttributeNode(xmlAttr);
            structElt.AppendChild(node);
            node = xmlDoc.CreateElement("Unsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = gnt.NodeFlag.ToString("X2");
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
            return structElt;
        }

        public static string ListToXmlString(List<HdlcNodeType> gnts)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement arrayElt = xmlDoc.CreateElement("Array");
            System.Xml.XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // Four hex digits, so twelve records give "000C".
            xmlAttr.Value = gnts.Count.ToString("X4");
            arrayElt.SetAttributeNode(xmlAttr);
            foreach (HdlcNodeType gnt in gnts)
            {
                System.Xml.XmlNode xn = HdlcNodeType.ToXmlNode(gnt, xmlDoc);
                arrayElt.AppendChild(xn);
            }
            return arrayElt.OuterXml;
        }
    }
}
