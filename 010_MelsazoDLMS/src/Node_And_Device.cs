/*
 * Three two-member records (a node to delete, a meter to delete and a device's communication type)
 * each convert to and from a Structure XML element whose Qty attribute is hexadecimal 2. Each
 * LoadFromXml parses the text into a fresh XmlDocument and checks the root name and count. It then
 * walks the first child and its next sibling by position, taking their Value attributes. Numeric
 * members travel as fixed-width uppercase hex and strings are copied unchanged, so each
 * ToXmlString result parses back to an equal struct through the matching LoadFromXml.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// the structure information of delete node
    /// </summary>
    public struct DeleteNode
    {
        /// <summary>
        /// delete object_id
        /// </summary>
        public UInt16 NodeId;
        public byte NodeType;  //meter type
        #region xml
        public static DeleteNode LoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode nd = doc.DocumentElement;

            if (nd.Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            // Only the declared count is checked. If the root has fewer than two children, the
            // sibling walk reaches null and the Value lookup throws a NullReferenceException
            // rather than a parse message.
            if (Convert.ToInt32(nd.Attributes["Qty"].Value, 16) != 2)   //exactly 2 elements
                throw new Exception("Parse fail, expected Qty=2");
            DeleteNode dn = new DeleteNode();
            nd = nd.FirstChild;
            // The Value is parsed as base 16, so "001A" gives NodeId 26. A value above FFFF throws
            // OverflowException, and a non-hex digit throws FormatException.
            dn.NodeId = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);
            nd = nd.NextSibling;
            dn.NodeType = System.Convert.ToByte(nd.Attributes["Value"].Value,16);
            return dn;
        }
        public static string ToXmlString(DeleteNode dn)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The element is created by xmlDoc but never appended to it. OuterXml of the detached
            // element is still the full serialized subtree.
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // X4 pads to four uppercase hex digits, so NodeId 26 is written as "001A", which
            // matches the base-16 parse in LoadFromXml.
            attr.Value = dn.NodeId.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // X2 writes the byte as two hex digits, so NodeType 5 becomes "05".
            attr.Value = dn.NodeType.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);
            return nd.OuterXml;
        }
        #endregion  
    }


    /// <summary>
    /// the structure information of delete meter
    /// </summary>
    public struct delete_report_meter
    {
        /// <summary>
        /// delete object_id
        /// </summary>
        public string MeterId;
        public byte MeterType;  //meter type,N/A 
        #region xml
        public static delete_report_meter LoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode nd = doc.DocumentElement;

            if (nd.Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            if (Convert.ToInt32(nd.Attributes["Qty"].Value, 16) != 2)   //exactly 2 elements
                throw new Exception("Parse fail, expected Qty=2");
            delete_report_meter dn = new delete_report_meter();
            nd = nd.FirstChild;
            // MeterId is taken verbatim with no hex conversion, unlike NodeId in DeleteNode, so
            // any string is accepted here.
            dn.MeterId = nd.Attributes["Value"].Value;
            nd = nd.NextSibling;
            // MeterType goes through a hex byte parse, so "FF" gives 255 and "100" throws
            // OverflowException.
            dn.MeterType = System.Convert.ToByte(nd.Attributes["Value"].Value,16);
            return dn;
        }
        public static string ToXmlString(delete_report_meter dn)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            // Written back unchanged, so whatever text LoadFromXml read reappears in the Value
            // attribute.
            attr.Value = dn.MeterId;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = dn.MeterType.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);
            return nd.OuterXml;
        }
        #endregion  
    }
    /// <summary>
    /// DeviceCommunicationType structure
    /// </summary>
    public struct DeviceCommunicationType
    {
        public string DiviceName;
        public byte CommType;

        #region xml read
        public static DeviceCommunicationType LoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode nd = doc.DocumentElement;

            if (nd.Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            if (Convert.ToInt32(nd.Attributes["Qty"].Value, 16) != 2)   //exactly 2 elements
                throw new Exception("Parse fail, expected Qty=2");
            DeviceCommunicationType dct = new DeviceCommunicationType();

            nd = nd.FirstChild;
            // The name is stored exactly as it appears in the Value attribute. The child's element
            // name is not checked, so any element in first position is accepted.
            dct.DiviceName = nd.Attributes["Value"].Value;
            nd = nd.NextSibling;
            dct.CommType = Convert.ToByte(nd.Attributes["Value"].Value, 16);
            return dct;
        }

        #endregion
        #region xml write
        public static string ToXmlString(DeviceCommunicationType dct)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = dct.DiviceName;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // CommType is written as two hex digits, the same form LoadFromXml parses back with
            // base 16.
            attr.Value = dct.CommType.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);
            return nd.OuterXml;
        }
        #endregion
    }
}
