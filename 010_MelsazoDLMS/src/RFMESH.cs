/*
 * Converts three RF-mesh records to and from XML: a per-node status entry with eighteen members, a
 * node parameter set with seven, and a repeater entry with five. Each record is a Structure
 * element whose hex Qty must match its member count, with children read and written strictly by
 * position. The node and repeater entries can also come as an Array of such Structures. For
 * arrays, the writer builds every child in one shared XmlDocument through the private ToXmlNode,
 * while the reader re-serializes each child and hands it to the single-record LoadFromXml. Adding
 * or moving a member means changing the reader, both writers and the Qty together.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// for <long-unsigned><octet-string><unsigned><octet-string><unsigned><unsigned><unsigned><long-unsigned><integer><integer><integer><integer> <long-unsigned><integer><integer><integer><integer><octet-string>
    /// in attribute 2 of RF Mesh interface class
    /// </summary>
    public struct RfNode
    {
        /// <summary>
        /// NodeIndex and the two repeater index members below are 16-bit and written as four hex
        /// digits. The flag and status members are single unsigned bytes written as two.
        /// </summary>
        public UInt16 NodeIndex;
        public string NodeDeviceName;
        public byte NodeFlag;
        /// <summary>
        /// RegisterTime and LastReceiveTime are kept as the raw Value text, and no date parsing
        /// happens in this struct.
        /// </summary>
        public string RegisterTime;
        public byte LockFlag;
        public byte NodeStatus;
        public byte NodeChannelStatus;
        public UInt16 MasterRepeaterNodeIndex;
        /// <summary>
        /// The sbyte members are exchanged as two-digit two's-complement hex: -70 is written as
        /// "BA" by X2, and "BA" parses back to -70 through Convert.ToSByte with base 16.
        /// </summary>
        public sbyte NodeToMasterRepeaterRssi;
        public sbyte NodeToMasterRepeaterSnr;
        public sbyte MasterToNodeRepeaterRssi;
        public sbyte MasterToNodeRepeaterSnr;
        public UInt16 ViceMasterRepeaterNodeIndex;
        public sbyte NodeToViceMasterRepeaterRssi;
        public sbyte NodeToViceMasterRepeaterSnr;
        public sbyte ViceMasterToNodeRepeaterRssi;
        public sbyte ViceMasterToNodeRepeaterSnr;
        public string LastReceiveTime;

        //read xml node 
        public static RfNode LoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode nd = doc.DocumentElement;

            if (nd.Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            // Qty is hex, so the check wants "12" or "0012", which is 18, the number of members
            // read below. A decimal "18" would parse as 24 and be rejected.
            if (Convert.ToInt32(nd.Attributes["Qty"].Value, 16) != 18)   //exactly 18 elements
                throw new Exception("Parse fail, expected Qty=18");

            // The default struct starts with every number at zero and both strings null. Each of
            // the 18 members is then overwritten in order.
            RfNode nd_struct = new RfNode(); //a clean one

            // Members are read in a fixed sequence that must match the child order written by
            // ToXmlString and ToXmlNode. Child element names are ignored, so a swapped pair of
            // same-width values would load silently into the wrong fields.
            nd = nd.FirstChild;
            // Base-16 parse into ushort: "FFFF" gives 65535, and anything wider overflows.
            nd_struct.NodeIndex = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.NodeDeviceName = nd.Attributes["Value"].Value;

            nd = nd.NextSibling;
            nd_struct.NodeFlag = Convert.ToByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.RegisterTime = nd.Attributes["Value"].Value;

            nd = nd.NextSibling;
            nd_struct.LockFlag = Convert.ToByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.NodeStatus = Convert.ToByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.NodeChannelStatus = Convert.ToByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            // MasterRepeaterNodeIndex is the eighth child. The four signed values that follow
            // belong to the master link, and the same pattern repeats from the thirteenth child
            // for the vice master.
            nd_struct.MasterRepeaterNodeIndex = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            // Convert.ToSByte with base 16 treats the digits as two's complement, so "80" is -128
            // and "7F" is 127. Three or more significant digits throw OverflowException.
            nd_struct.NodeToMasterRepeaterRssi = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.NodeToMasterRepeaterSnr = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.MasterToNodeRepeaterRssi = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.MasterToNodeRepeaterSnr = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.ViceMasterRepeaterNodeIndex = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.NodeToViceMasterRepeaterRssi = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.NodeToViceMasterRepeaterSnr = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.ViceMasterToNodeRepeaterRssi = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.ViceMasterToNodeRepeaterSnr = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            // If the Structure holds fewer than 18 children, one of the NextSibling steps yields
            // null and the next Value lookup throws a NullReferenceException. Extra children after
            // the eighteenth are ignored.
            nd = nd.NextSibling;
            nd_struct.LastReceiveTime = nd.Attributes["Value"].Value;

            return nd_struct;
        }

        public static List<RfNode> ListLoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlElement nd = doc.DocumentElement;

            // Only the root name is checked here. The Array's Qty attribute is never read, so the
            // list length comes from the actual child count.
            if (nd.Name != "Array")
                throw new Exception("Parse fail, expected Array");

            XmlNodeList list = nd.ChildNodes;
            // Capacity is preset to the child count, and an Array with no children yields an empty
            // list.
            List<RfNode> structList = new List<RfNode>(list.Count);
            foreach (XmlNode item in list)
            {
                // Each child is turned back into text and parsed in its own XmlDocument, so every
                // entry gets the same name and Qty checks as a single record. The first bad entry
                // throws, and the partial list is never returned.
                RfNode tmp = LoadFromXml(item.OuterXml);

                structList.Add(tmp);
            }
            return structList;
        }

        //generate xml node
        public static string ToXmlString(RfNode rn)
        {
            // This XmlDocument only serves as the factory for the elements and is not itself
            // filled.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // The count 18 is written as hex "0012" because LoadFromXml parses Qty as base 16.
            attr.Value = "0012";
            nd.SetAttributeNode(attr);

            // Each member becomes one child element whose tag names its wire type and whose Value
            // attribute holds the encoded text. The order here is the sequence LoadFromXml relies
            // on.
            XmlElement sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // X4 gives uppercase, zero-padded hex, so NodeIndex 300 is written as "012C".
            attr.Value = rn.NodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeDeviceName;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeFlag.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.RegisterTime;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.LockFlag.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeStatus.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeChannelStatus.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            // X2 on an sbyte formats its two's-complement byte, so -1 becomes "FF", which
            // Convert.ToSByte reads back as -1.
            attr.Value = rn.NodeToMasterRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeToMasterRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterToNodeRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterToNodeRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ViceMasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeToViceMasterRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeToViceMasterRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ViceMasterToNodeRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ViceMasterToNodeRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            // The last child closes the 18-member sequence. OuterXml of the detached root returns
            // only this Structure, with no XML declaration.
            attr.Value = rn.LastReceiveTime;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            return nd.OuterXml;
        }

        /// <summary>
        /// Builds the same Structure as ToXmlString but returns the element created by the caller's
        /// XmlDocument, so ListToXmlString can append it. AppendChild rejects nodes created by a
        /// different document, which is why the string-returning version cannot be reused there.
        /// </summary>
        private static XmlNode ToXmlNode(RfNode rn, XmlDocument xmlDoc)
        {
            // The element is not attached to xmlDoc here; attaching it is left to the caller.
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0012";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeDeviceName;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeFlag.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.RegisterTime;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.LockFlag.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeStatus.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeChannelStatus.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeToMasterRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeToMasterRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterToNodeRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterToNodeRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ViceMasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeToViceMasterRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeToViceMasterRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ViceMasterToNodeRepeaterRssi.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ViceMasterToNodeRepeaterSnr.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.LastReceiveTime;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            // Any change to the members or their order must be made both here and in ToXmlString,
            // since the two build the same 18 children independently.
            return nd;
        }

        public static string ListToXmlString(List<RfNode> rns)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // One document owns the Array root and every child Structure so that they can be
            // linked together.
            XmlElement rootNd = xmlDoc.CreateElement("Array");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // The Array Qty is the list length in hex with at least four digits, so 20 nodes give
            // "0014". ListLoadFromXml ignores this value when reading back.
            attr.Value = rns.Count.ToString("X4");
            rootNd.SetAttributeNode(attr);

            // Children are appended in list order, so a list read back by ListLoadFromXml keeps
            // the same order. An empty list yields an Array with Qty "0000" and no children.
            foreach (RfNode item in rns)
            {
                XmlNode nd = ToXmlNode(item, xmlDoc);

                rootNd.AppendChild(nd);
            }

            // The root element is never appended to xmlDoc, but OuterXml still serializes it with
            // all its children.
            return rootNd.OuterXml;
        }
    }

    /// <summary>
    /// for <octet-string><long-unsigned><long-unsigned><long-unsigned><long-unsigned><integer><integer>
    /// in attribute 3 of RF Mesh interface class
    /// </summary>
    public struct RfNodeParameter
    {
        public string NodeDeviceName;
        public UInt16 ThresholdValue1;
        public UInt16 ThresholdValue2;
        public UInt16 ThresholdValue3;
        public UInt16 LeadingLength;
        /// <summary>
        /// The two power values are signed bytes carried as two-digit two's-complement hex, for
        /// example -3 as "FD".
        /// </summary>
        public sbyte PowerWithDcu;
        public sbyte PowerWithCiu;

        //read xml node 
        public static RfNodeParameter LoadFromXml(string xmlText)
        {
            // Malformed text fails inside LoadXml with an XmlException before any name or count
            // check.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode nd = doc.DocumentElement;

            if (nd.Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            // Here Qty must be 7, written as "0007". Single-digit counts read the same in hex and
            // decimal.
            if (Convert.ToInt32(nd.Attributes["Qty"].Value, 16) != 7)   //exactly 7 elements
                throw new Exception("Parse fail, expected Qty=7");

            RfNodeParameter nd_struct = new RfNodeParameter(); //a clean one

            // The name is copied as raw text. The next four Values are parsed as hex ushort, so
            // "03E8" gives 1000.
            nd = nd.FirstChild;
            nd_struct.NodeDeviceName = nd.Attributes["Value"].Value;

            nd = nd.NextSibling;
            nd_struct.ThresholdValue1 = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.ThresholdValue2 = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.ThresholdValue3 = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.LeadingLength = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            // The last two Values must fit a signed byte after hex parsing: "FD" gives -3, while
            // "1FF" throws OverflowException.
            nd_struct.PowerWithDcu = Convert.ToSByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.PowerWithCiu = Convert.ToSByte(nd.Attributes["Value"].Value, 16);


            // Children beyond the seventh are ignored, and fewer than seven cause a
            // NullReferenceException at the first missing sibling.
            return nd_struct;
        }

        //generate xml node
        public static string ToXmlString(RfNodeParameter rn)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // The written Qty and the number of children appended below must both stay at seven so
            // that LoadFromXml accepts the result.
            attr.Value = "0007";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeDeviceName;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // X4 zero-pads, so a threshold of 10 is written as "000A", and the base-16 parse in
            // LoadFromXml returns 10.
            attr.Value = rn.ThresholdValue1.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ThresholdValue2.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ThresholdValue3.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.LeadingLength.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.PowerWithDcu.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.PowerWithCiu.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            return nd.OuterXml;
        }
    }

    /// <summary>
    /// for <long-unsigned><octet-string><unsigned><long-unsigned><long-unsigned>
    /// in attribute 2 of RF Mesh interface class
    /// </summary>
    public struct RepeaterNode
    {
        public UInt16 NodeIndex;
        public string NodeDeviceName;
        public byte LockFlag;
        public UInt16 MasterRepeaterNodeIndex;
        public UInt16 ViceMasterRepeaterNodeIndex;

        //read xml node 
        public static RepeaterNode LoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode nd = doc.DocumentElement;

            if (nd.Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            // Five members are expected. The "0005" from ToXmlString passes, and so does "5".
            if (Convert.ToInt32(nd.Attributes["Qty"].Value, 16) != 5)   //exactly 5 elements
                throw new Exception("Parse fail, expected Qty=5");

            // A fresh default struct, after which five positional assignments overwrite every
            // field.
            RepeaterNode nd_struct = new RepeaterNode(); //a clean one

            nd = nd.FirstChild;
            // Same positional read as RfNode but with only index, name, lock flag and the two
            // repeater indices. The element tags are not checked.
            nd_struct.NodeIndex = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.NodeDeviceName = nd.Attributes["Value"].Value;

            nd = nd.NextSibling;
            nd_struct.LockFlag = Convert.ToByte(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            nd_struct.MasterRepeaterNodeIndex = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            nd = nd.NextSibling;
            // Any siblings after the fifth child are left unread.
            nd_struct.ViceMasterRepeaterNodeIndex = Convert.ToUInt16(nd.Attributes["Value"].Value, 16);

            return nd_struct;
        }

        public static List<RepeaterNode> ListLoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlElement nd = doc.DocumentElement;

            // As with the RfNode list, the Array's Qty is not consulted, and each child is parsed
            // on its own through LoadFromXml.
            if (nd.Name != "Array")
                throw new Exception("Parse fail, expected Array");

            XmlNodeList list = nd.ChildNodes;
            List<RepeaterNode> structList = new List<RepeaterNode>(list.Count);
            foreach (XmlNode item in list)
            {
                // Re-serializing the child through OuterXml lets the single-record parser run
                // unchanged. A non-element child such as a comment fails there because its text
                // has no root element.
                RepeaterNode tmp = LoadFromXml(item.OuterXml);

                structList.Add(tmp);
            }
            return structList;
        }

        //generate xml node
        public static string ToXmlString(RepeaterNode rn)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // Qty "0005" equals the five children appended below.
            attr.Value = "0005";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeDeviceName;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.LockFlag.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // The vice master index is the fifth and last child, and LoadFromXml reads it into
            // ViceMasterRepeaterNodeIndex by position.
            attr.Value = rn.ViceMasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            return nd.OuterXml;
        }


        /// <summary>
        /// Mirrors ToXmlString but creates the Structure with the caller's document, so
        /// ListToXmlString can append it under its Array root.
        /// </summary>
        private static XmlNode ToXmlNode(RepeaterNode rn, XmlDocument xmlDoc)
        {
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0005";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.NodeDeviceName;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.LockFlag.ToString("X2");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.MasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = rn.ViceMasterRepeaterNodeIndex.ToString("X4");
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            // Keep this sequence identical to ToXmlString and to the read order in LoadFromXml.
            return nd;
        }

        public static string ListToXmlString(List<RepeaterNode> rns)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNd = xmlDoc.CreateElement("Array");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // Hex count of entries, so 5 repeaters give "0005". A list above 65535 entries would
            // produce more than four digits, since X4 only sets a minimum width.
            attr.Value = rns.Count.ToString("X4");
            rootNd.SetAttributeNode(attr);

            foreach (RepeaterNode item in rns)
            {
                // Every Structure is created by the same xmlDoc that created rootNd, which
                // AppendChild requires.
                XmlNode nd = ToXmlNode(item, xmlDoc);

                rootNd.AppendChild(nd);
            }

            // Serializes the unattached Array root with its children in list order.
            return rootNd.OuterXml;
        }
    }
}
