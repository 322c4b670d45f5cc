/*
 * Turns in-memory table entries and single values into the XML text of a DLMS Set-Request-Normal
 * or Action-Request-Normal for the object this instance describes. Every overload follows the same
 * path. It creates a fresh XmlDocument and builds one root element tree whose element names are
 * DLMS data-type tags carrying hexadecimal Value and Qty attributes. It then picks the
 * invoke-and-priority byte from the shared AARQ settings and hands the tree to ParseXML, together
 * with an ObjectInstance built from classId, obISCode and either attributeID or methodid. Those
 * base-class fields and clDLMS.CommunicationParam are read at call time, so they must be set
 * before any overload runs. Every overload returns true and writes the ref string only for the two
 * request types it recognises.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Melsazo;
using System.Reflection.Emit;
using System.Windows.Forms;


namespace Melsazo.DLMS
{
    public abstract partial class ClassBase:ICloneable
    {
        #region Protected Method

        /// <summary>
        /// Encodes each NeighbourTable entry as an 11-field Structure inside one Array. The order
        /// of the AppendChild calls below is the order of the fields in the encoded Structure, so
        /// reordering them changes the request, and the Structure Qty must stay equal to the number
        /// of children appended.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<NeighbourTable> list, ref string outXmlText, XmlType xmlType)
        {
            // A new document per call means no XML state carries over between requests.
            // XmlDocument only accepts nodes it created, so the root element and its owner
            // document are passed together to ParseXML instead of the element being attached here.
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            // Qty is the entry count as at least four uppercase hex digits: 3 entries give "0003"
            // and 26 give "001A". An empty list yields "0000" and an Array with no children, which
            // is still passed on to build a request. A null list throws at list.Count.
            attrQty.Value = list.Count.ToString("X4");
            ele.SetAttributeNode(attrQty);
            foreach (NeighbourTable tableEntry in list)
            {
                XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
                XmlAttribute attrStructureQty = m_xmlDoc.CreateAttribute("Qty");
                // 000B is 11 in hex, matching the eleven typed children appended for each entry,
                // from ShortAddress through NeighbourValidTime.
                attrStructureQty.Value = "000B";
                eleStructure.SetAttributeNode(attrStructureQty);

                // eleQty and attrVal are reused for every field. Each reassignment creates a new
                // node, so children already appended to the Structure are not altered.
                XmlElement eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
                // LongUnsigned carries two bytes, hence four hex digits: a ShortAddress of 0x12 is
                // written as "0012".
                attrVal.Value = tableEntry.ShortAddress.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Bool");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // The Bool tag is filled with the value as two hex digits, so 1 becomes "01" and 0
                // becomes "00" rather than true or false text.
                attrVal.Value = tableEntry.PayloadModulationScheme.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("BitString");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // ToneMap is a string copied verbatim into the BitString Value; no formatting or
                // length check happens here, so its text reaches the request unchanged.
                attrVal.Value = tableEntry.ToneMap;
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Enum");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // Enum values take one byte: a modulation code of 3 is written as "03".
                attrVal.Value = tableEntry.Modulation.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Integer");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // TxGain is tagged Integer, a signed one-byte type in DLMS, but is still rendered
                // with X2: a gain of 5 becomes "05".
                attrVal.Value = tableEntry.TxGain.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Enum");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.TxRes.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("BitString");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.TxCoeff;
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // Lqi is one unsigned byte: 200 becomes "C8".
                attrVal.Value = tableEntry.Lqi.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Integer");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.PhaseDifferential.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.TmrValidTime.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.NeighbourValidTime.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                // The Structure is attached only after all its fields have been added, and Array
                // children follow the order of the list.
                ele.AppendChild(eleStructure);
            }

            // This is the invoke-id-and-priority byte. Both values set the high-priority bit 0x80
            // and invoke id 1. 0xC1 adds 0x40, the DLMS confirmed-service bit, when the
            // association parameters ask for confirmed service.
            byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;


            // Only SetRequestNormal and ActionRequestNormal produce output. Any other XmlType
            // falls through, leaves outXmlText as the caller passed it, and the method still
            // returns true.
            if (xmlType == XmlType.SetRequestNormal)
            {
                // For a Set, the target is addressed by class id, OBIS code and attributeID;
                // methodid is not read on this path.
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                // For an Action, methodid takes the place of attributeID, and the same Array is
                // handed to the action builder instead of the set builder.
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            // No path here returns false, so the result cannot tell a caller whether an XmlType
            // was handled.
            return true;
        }

        /// <summary>
        /// Follows the same pattern as the NeighbourTable overload, with six fields per
        /// PrefixTableEntry.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<PrefixTableEntry> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            attrQty.Value = list.Count.ToString("X4");
            ele.SetAttributeNode(attrQty);
            foreach (PrefixTableEntry tableEntry in list)
            {
                XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
                XmlAttribute attrStructureQty = m_xmlDoc.CreateAttribute("Qty");
                // 0006 counts the six children: PrefixLength, Link, AutoAddrCfg, the two lifetimes
                // and Prefix.
                attrStructureQty.Value = "0006";
                eleStructure.SetAttributeNode(attrStructureQty);


                XmlElement eleQty = m_xmlDoc.CreateElement("Unsigned");
                XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
                // PrefixLength is one byte: 64 becomes "40".
                attrVal.Value = tableEntry.PrefixLength.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Bool");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // Link and AutoAddrCfg are both flags written as two hex digits under Bool tags.
                attrVal.Value = tableEntry.Link.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Bool");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AutoAddrCfg.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("DoubleLongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // DoubleLongUnsigned is four bytes, hence X8: a lifetime of 3600 becomes
                // "00000E10".
                attrVal.Value = tableEntry.ValidLifetime.ToString("X8");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("DoubleLongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.PreferredLifetime.ToString("X8");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("OctetString");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // Prefix is a string that is placed as-is in the OctetString, with no conversion
                // in this method.
                attrVal.Value = tableEntry.Prefix;
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                ele.AppendChild(eleStructure);
            }

            byte invokeAndPriority;
            // The byte is recomputed on each call, so a change to ConfirmService between builds
            // takes effect on the next request built.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;


            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
        }

        /// <summary>
        /// Encodes each RoutingConfiguration as a 14-field Structure. The order of the Adp values
        /// appended below is their encoded order.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<RoutingConfiguration> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            attrQty.Value = list.Count.ToString("X4");
            ele.SetAttributeNode(attrQty);
            foreach (RoutingConfiguration tableEntry in list)
            {
                XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
                XmlAttribute attrStructureQty = m_xmlDoc.CreateAttribute("Qty");
                // 000E is 14, made up of ten Unsigned, two LongUnsigned and two Bool children.
                attrStructureQty.Value = "000E";
                eleStructure.SetAttributeNode(attrStructureQty);


                XmlElement eleQty = m_xmlDoc.CreateElement("Unsigned");
                XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
                // The traversal time is one byte: 20 becomes "14".
                attrVal.Value = tableEntry.AdpNetTraversalTime.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // The routing-table TTL is LongUnsigned, four hex digits: 300 becomes "012C".
                attrVal.Value = tableEntry.AdpRoutingTableEntryTtl.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // Each of the K weighting values is one byte in X2 form: 10 becomes "0A".
                attrVal.Value = tableEntry.AdpKr.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpKm.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpKc.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpKq.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpKh.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpKrt.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpRreqRetries.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpRreqRerrWait.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // The blacklist TTL is also 16-bit: 60 becomes "003C".
                attrVal.Value = tableEntry.AdpBlackListTableEntryTtl.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Bool");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // Flags are written as two hex digits, not as true/false text.
                attrVal.Value = tableEntry.AdpUnicastRreqGenEnable.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Bool");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.AdpRlcEnabled.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // This is the last child. Adding a field means appending it after this one and
                // raising the Qty above to match.
                attrVal.Value = tableEntry.AdpAddRevLinkCost.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                ele.AppendChild(eleStructure);
            }

            byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;


            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
        }

        /// <summary>
        /// Encodes each RoutingTableItem as six fields: destination, next hop and route cost as
        /// LongUnsigned, two one-byte counters, and a LongUnsigned validity time.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<RoutingTableItem> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            attrQty.Value = list.Count.ToString("X4");
            ele.SetAttributeNode(attrQty);
            foreach (RoutingTableItem tableEntry in list)
            {
                XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
                XmlAttribute attrStructureQty = m_xmlDoc.CreateAttribute("Qty");
                // 0006 matches the six children appended per item.
                attrStructureQty.Value = "0006";
                eleStructure.SetAttributeNode(attrStructureQty);

                XmlElement eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
                // Destination and next hop are written as 16-bit values: 0x0001 becomes "0001".
                attrVal.Value = tableEntry.DestinationAddress.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.NextHopAddress.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // RouteCost is also 16-bit here, so a cost of 256 becomes "0100".
                attrVal.Value = tableEntry.RouteCost.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // HopCount is one byte: 3 becomes "03".
                attrVal.Value = tableEntry.HopCount.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.WeakLinkCount.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // ValidTime is 16-bit, so 1000 becomes "03E8".
                attrVal.Value = tableEntry.ValidTime.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                ele.AppendChild(eleStructure);
            }

           byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
        }

        /// <summary>
        /// Encodes each ContextInformationTableItem as five fields, mixing pass-through strings
        /// (Cid and Context) with hex-formatted numbers.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<ContextInformationTableItem> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            attrQty.Value = list.Count.ToString("X4");
            ele.SetAttributeNode(attrQty);
            foreach (ContextInformationTableItem tableEntry in list)
            {
                XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
                XmlAttribute attrStructureQty = m_xmlDoc.CreateAttribute("Qty");
                // 0005 matches Cid, ContextLength, Context, C and ValidLifeTime.
                attrStructureQty.Value = "0005";
                eleStructure.SetAttributeNode(attrStructureQty);


                XmlElement eleQty = m_xmlDoc.CreateElement("BitString");
                XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
                // Cid goes into a BitString verbatim.
                attrVal.Value = tableEntry.Cid;
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // ContextLength is written from its own property, and the code does not derive it
                // from the Context string or compare the two.
                attrVal.Value = tableEntry.ContextLength.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("OctetString");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.Context;
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Bool");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // C is written as a two-digit hex value under a Bool tag, so 1 becomes "01".
                attrVal.Value = tableEntry.C.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // ValidLifeTime is 16-bit here (X4), unlike the 32-bit lifetimes in the prefix
                // table.
                attrVal.Value = tableEntry.ValidLifeTime.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                ele.AppendChild(eleStructure);
            }

              byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;


            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }

            return true;
        }

        /// <summary>
        /// Encodes each BlackListedNeighbourSetItem as a two-field Structure of neighbour address
        /// and validity time.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<BlackListedNeighbourSetItem> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            attrQty.Value = list.Count.ToString("X4");
            ele.SetAttributeNode(attrQty);
            foreach (BlackListedNeighbourSetItem tableEntry in list)
            {
                XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
                XmlAttribute attrStructureQty = m_xmlDoc.CreateAttribute("Qty");
                // 0002 matches the two LongUnsigned children.
                attrStructureQty.Value = "0002";
                eleStructure.SetAttributeNode(attrStructureQty);

                XmlElement eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
                // Both fields are 16-bit: an address of 0xAB becomes "00AB".
                attrVal.Value = tableEntry.BlackListedNeighbourAddress.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // ValidTime uses the same four-digit form: 30 becomes "001E".
                attrVal.Value = tableEntry.ValidTime.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                ele.AppendChild(eleStructure);
            }

              byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }

            return true;
        }

        /// <summary>
        /// Encodes each BroadCastLogTableItem as source address, sequence number and validity time.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<BroadCastLogTableItem> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            attrQty.Value = list.Count.ToString("X4");
            ele.SetAttributeNode(attrQty);
            foreach (BroadCastLogTableItem tableEntry in list)
            {
                XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
                XmlAttribute attrStructureQty = m_xmlDoc.CreateAttribute("Qty");
                // 0003 counts the three children appended per item.
                attrStructureQty.Value = "0003";
                eleStructure.SetAttributeNode(attrStructureQty);

                XmlElement eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
                attrVal.Value = tableEntry.SourceAddress.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("Unsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // SequenceNumber is one byte: 255 becomes "FF".
                attrVal.Value = tableEntry.SequenceNumber.ToString("X2");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                eleQty = m_xmlDoc.CreateElement("LongUnsigned");
                attrVal = m_xmlDoc.CreateAttribute("Value");
                // ValidTime is 16-bit: 5 becomes "0005".
                attrVal.Value = tableEntry.ValidTime.ToString("X4");
                eleQty.SetAttributeNode(attrVal);
                eleStructure.AppendChild(eleQty);

                ele.AppendChild(eleStructure);
            }

               byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
            }

        /// <summary>
        /// Unlike the table overloads, the root here is a single Structure with no surrounding
        /// Array, holding an address type and the address.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(IPv6AddressInfo address, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Structure");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            // Two children follow: the Enum type code and the OctetString address.
            attrQty.Value = "0002";
            ele.SetAttributeNode(attrQty);

            XmlElement elevalue = m_xmlDoc.CreateElement("Enum");
            XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
            // The type code is one byte in hex: 2 becomes "02".
            attrVal.Value = address.IPv6AddressType.ToString("X2");
            elevalue.SetAttributeNode(attrVal);
            ele.AppendChild(elevalue);

            elevalue = m_xmlDoc.CreateElement("OctetString");
            attrVal = m_xmlDoc.CreateAttribute("Value");
            // IPv6Address is copied as text; this method neither parses nor checks the address.
            attrVal.Value = address.IPv6Address;
            elevalue.SetAttributeNode(attrVal);
            ele.AppendChild(elevalue);

           byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;

            // The dispatch is the same as in the table overloads: Set addresses attributeID and
            // Action addresses methodid.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
        }

        /// <summary>
        /// Wraps one octet-string value as the whole payload, with no Array or Structure around it.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(string octetString, ref string xmlText, XmlType buildType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            // The helper creates the element from m_xmlDoc, so it belongs to the document that is
            // passed to ParseXML below.
            XmlElement ele = BuildXmlTextFromData(octetString,m_xmlDoc);

            byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
        }

        /// <summary>
        /// Creates an OctetString element whose Value is the given text, without attaching it to
        /// the document; the caller decides where the element goes.
        /// </summary>
        protected XmlElement BuildXmlTextFromData(string octetString, XmlDocument xmlDoc)
        {
            XmlElement element = xmlDoc.CreateElement("OctetString");
            XmlAttribute attr = xmlDoc.CreateAttribute("Value");
            // The string is stored verbatim, so any hex formatting must already be done by the
            // caller.
            attr.Value = octetString;
            element.SetAttributeNode(attr);
            return element;
        }

        /// <summary>
        /// Builds a one-element Array holding a three-field Structure of octet strings. The last of
        /// these is the caller's data.
        /// </summary>
        protected bool BuildXmlTextFromObjectType_SMR5_MbusClient_DataSend(string data, ref string xmlText, XmlType buildType, RegisterType regType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            XmlElement ele = m_xmlDoc.CreateElement("Array");
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Qty");
            // (1).ToString("X4") yields "0001", so the Array always reports exactly one Structure.
            attrQty.Value = (1).ToString("X4");
            ele.SetAttributeNode(attrQty);

            XmlElement eleStructure = m_xmlDoc.CreateElement("Structure");
            XmlAttribute attr = m_xmlDoc.CreateAttribute("Qty");
            // 0003 matches the three OctetString children appended below.
            attr.Value = "0003";
            eleStructure.SetAttributeNode(attr);
            XmlElement elevalue = m_xmlDoc.CreateElement("OctetString");
            XmlAttribute attrVal = m_xmlDoc.CreateAttribute("Value");
            // The first two octet strings are fixed literals, identical on every call; only the
            // third one varies.
            attrVal.Value = "0D";
            elevalue.SetAttributeNode(attrVal);
            eleStructure.AppendChild(elevalue);

            elevalue = m_xmlDoc.CreateElement("OctetString");
            attrVal = m_xmlDoc.CreateAttribute("Value");
            attrVal.Value = "FD19";
            elevalue.SetAttributeNode(attrVal);
            eleStructure.AppendChild(elevalue);

            elevalue = m_xmlDoc.CreateElement("OctetString");
            attrVal = m_xmlDoc.CreateAttribute("Value");
            // data is placed verbatim as the third field.
            attrVal.Value = data;
            elevalue.SetAttributeNode(attrVal);
            eleStructure.AppendChild(elevalue);
            ele.AppendChild(eleStructure);

            byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;
            // The request kind is selected the same way as in the other builders, and any other
            // XmlType leaves xmlText unchanged.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
        }

        /// <summary>
        /// Encodes a single scalar whose DLMS type tag is taken from regType and whose Value is
        /// data.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(string data, ref string xmlText, XmlType buildType, RegisterType regType)
        {
            XmlDocument m_xmlDoc = new XmlDocument();
            // The element name is the enum member's name as returned by ToString, so renaming a
            // RegisterType member changes the tag written into the request.
            XmlElement ele = m_xmlDoc.CreateElement(regType.ToString());
            XmlAttribute attrQty = m_xmlDoc.CreateAttribute("Value");
            // data must already be in the text form used for that tag, because it is not
            // reformatted here.
            attrQty.Value = data;
            ele.SetAttributeNode(attrQty);

            byte invokeAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeAndPriority = 0xC1;
            else
                invokeAndPriority = 0x81;
            // As elsewhere, Set addresses attributeID, Action addresses methodid, and the invoke
            // byte just computed is passed to either builder.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(invokeAndPriority, objInstance, m_xmlDoc, ele);
            }
            return true;
        }
        #endregion
    }
}
