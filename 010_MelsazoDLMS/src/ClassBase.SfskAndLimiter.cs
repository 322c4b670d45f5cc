/*
 * Serializes values of several record types into a typed XML tree and hands it to ParseXML to
 * produce the text of a normal set or action request. Each overload builds a fresh XmlDocument. It
 * describes the value as nested elements whose Qty attribute holds a four-digit hex child count
 * and whose Value attributes hold hex-formatted numbers or passed-through strings, then picks the
 * confirm byte from the shared association parameters. Every overload reads the instance's class
 * id, OBIS code and attribute or method id at call time, so those must be set before a call.
 * BuildActionItemNode is a helper that the ActionSet overload uses to emit each nested script
 * reference.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public abstract partial class ClassBase : ICloneable
    {
        /// <summary>
        /// Encodes an InitiatorDescriptor as a three-element structure: system title as an octet
        /// string, MAC address as a four-digit hex long-unsigned, and LSAP selector as a two-digit
        /// hex unsigned. Returns true in every path shown. When buildType is neither
        /// SetRequestNormal nor ActionRequestNormal, xmlText keeps whatever value the caller passed
        /// in.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(InitiatorDescriptor data, ref string xmlText, XmlType buildType)
        {
            // A new document per call keeps nodes from different requests apart. The root element
            // below is created by this document but not appended to it here; both are handed to
            // ParseXML together.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            // The count is fixed at 0003 because exactly three children are appended below, so
            // adding or removing a field means changing this literal too.
            xAttribute.Value = "0003";
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            node = xmlDoc.CreateElement("OctetString");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // The system title goes in unchanged, so the caller must already supply it in the text
            // form expected for an octet string; no formatting is applied.
            xAttribute.Value = data.SystemTitle;
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);


            node = xmlDoc.CreateElement("LongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // X4 pads to at least four hex digits but never truncates: 10 becomes 000A and 4660
            // becomes 1234, while a value above 0xFFFF would produce more than four digits.
            xAttribute.Value = data.MacAddress.ToString("X4");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("Unsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // X2 gives two hex digits for 0 to 255, for example 5 becomes 05 and 254 becomes FE.
            xAttribute.Value = data.LSapSelector.ToString("X2");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);



            // The header byte is chosen from the shared association parameters at build time, so
            // toggling the flag affects every request built afterwards. The same selection is
            // repeated in every BuildXmlTextFromObjectType overload in this file.
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;
            
            // A set request addresses the object's attribute and an action request addresses its
            // method. Only these two build types produce output.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                // ParseXML receives the document and the detached root and returns the finished
                // request text, which replaces xmlText.
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                // For an action, the method id is carried instead of an attribute id; AttrID is
                // not assigned on this path.
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;                
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            // The body has no failure path. A null data argument or an exception inside ParseXML
            // propagates to the caller instead of producing false.
            return true;
        }

        /// <summary>
        /// Encodes broadcast couples as an array. Each element is a two-item structure of source
        /// MAC address (four hex digits) and frames counter (eight hex digits).
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<BroadcastCouplesType> list, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Array");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            // The array count comes from the list: 3 items give 0003 and 300 items give 012C. An
            // empty list gives 0000 and an array with no children, and a null list throws here
            // before anything is built.
            xAttribute.Value = list.Count.ToString("X4");
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            XmlElement structureNode;
            // Items are written in list order, so the request carries them in the same order as
            // the caller's list.
            foreach (BroadcastCouplesType item in list)
            {
                structureNode = xmlDoc.CreateElement("Structure");
                xAttribute = xmlDoc.CreateAttribute("Qty");
                // Each element has exactly the two children appended below, which matches the
                // fixed 0002.
                xAttribute.Value = "0002";
                structureNode.SetAttributeNode(xAttribute);

                node = xmlDoc.CreateElement("LongUnsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.SourceMacAddress.ToString("X4");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("DoubleLongUnsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // X8 writes the counter with at least eight hex digits, so 1000 becomes 000003E8.
                xAttribute.Value = item.FramesCounter.ToString("X8");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                rootNode.AppendChild(structureNode);
            }

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                // this.obISCode here and the bare obISCode in other overloads refer to the same
                // member.
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            // Always true, so callers cannot use the return value to detect an unsupported
            // buildType.
            return true;
        }

        /// <summary>
        /// Encodes time windows as an array of two-element structures, each holding a start time
        /// and an end time as octet strings.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<WindowElement> data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Array");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = data.Count.ToString("X4");
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            XmlElement structureNode;
            foreach (WindowElement item in data)
            {
                structureNode = xmlDoc.CreateElement("Structure");
                xAttribute = xmlDoc.CreateAttribute("Qty");
                xAttribute.Value = "0002";
                structureNode.SetAttributeNode(xAttribute);

                node = xmlDoc.CreateElement("OctetString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // Start and end times are written with their own ToString output, not
                // hex-formatted, so the text depends entirely on how that time type renders
                // itself.
                xAttribute.Value = item.StartTime.ToString();
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("OctetString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // End follows start inside each structure. The order of these two appends decides
                // which value the receiver reads as which.
                xAttribute.Value = item.EndTime.ToString();
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                rootNode.AppendChild(structureNode);
            }

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            // This overload names its parameters xmlType and outXmlText, but it dispatches and
            // writes its result exactly like the others.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            return true;
        }

        /// <summary>
        /// Encodes a SendDestinationAndMethodType as a three-element structure: service type enum,
        /// destination octet string, message type enum.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(SendDestinationAndMethodType data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = "0003";
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            node = xmlDoc.CreateElement("Enum");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // Enums are written as two hex digits, so a service type of 1 becomes 01.
            xAttribute.Value = data.ServiceType.ToString("X2");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);


            node = xmlDoc.CreateElement("OctetString");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // The destination is passed through as text with no formatting.
            xAttribute.Value = data.Destination;
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("Enum");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // The message type is the third child. Reordering these appends would change which
            // enum sits in which position.
            xAttribute.Value = data.MessageType.ToString("X2");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);



            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;               
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            return true;
        }

        /// <summary>
        /// Encodes a DesynchronizationListingType as a five-element structure of desynchronization
        /// counters, each a double-long-unsigned in eight hex digits.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(DesynchronizationListingType data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            // Five matches the five counters appended below, in this order: physical layer,
            // timeout not addressed, timeout frame not OK, write request, wrong initiator.
            xAttribute.Value = "0005";
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            node = xmlDoc.CreateElement("DoubleLongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // A counter of 0 is written as 00000000, and 65536 as 00010000.
            xAttribute.Value = data.NbPhysicalLayerDesynchronization.ToString("X8");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);


            node = xmlDoc.CreateElement("DoubleLongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            xAttribute.Value = data.NbTimeoutNotAddressedDesynchronization.ToString("X8");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("DoubleLongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            xAttribute.Value = data.NbTimeoutFrameNotOKDesynchronization.ToString("X8");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("DoubleLongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            xAttribute.Value = data.NbWriteRequestDesynchronization.ToString("X8");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("DoubleLongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            xAttribute.Value = data.NbWrongInitiatorDesynchronization.ToString("X8");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);



            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            // Like the other overloads, this returns true even when buildType matched neither
            // branch.
            return true;
        }

        /// <summary>
        /// Encodes synchronization couples as an array of two-element structures: MAC address in
        /// four hex digits and synchronization counter in eight.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<SynchronizationCouples> list, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Array");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            // Two couples give a count of 0002; the count always equals the number of structures
            // the loop appends.
            xAttribute.Value = list.Count.ToString("X4");
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            XmlElement structureNode;
            foreach (SynchronizationCouples item in list)
            {
                structureNode = xmlDoc.CreateElement("Structure");
                xAttribute = xmlDoc.CreateAttribute("Qty");
                xAttribute.Value = "0002";
                structureNode.SetAttributeNode(xAttribute);

                node = xmlDoc.CreateElement("LongUnsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // A MAC address of 255 becomes 00FF.
                xAttribute.Value = item.MacAddress.ToString("X4");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("DoubleLongUnsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // A counter of 16 becomes 00000010.
                xAttribute.Value = item.SynchronizationsCounter.ToString("X8");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                rootNode.AppendChild(structureNode);
            }
            // The confirm byte is chosen after all items are appended. The order does not matter,
            // because nothing in the tree depends on it.
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            return true;
        }

        /// <summary>
        /// Encodes reply statuses as an array of two-element structures: LSAP selector and waiting
        /// LSDU length, both as two-digit hex unsigned values.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<ReplyStatus> list, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Array");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            // The array count is the list length in four hex digits; a null list throws here.
            xAttribute.Value = list.Count.ToString("X4");
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            XmlElement structureNode;
            foreach (ReplyStatus item in list)
            {
                structureNode = xmlDoc.CreateElement("Structure");
                xAttribute = xmlDoc.CreateAttribute("Qty");
                xAttribute.Value = "0002";
                structureNode.SetAttributeNode(xAttribute);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.LSapSelector.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // A length of 16 is written as 10. Because X2 does not truncate, any value above
                // 255 the field's type allows would produce more than two digits.
                xAttribute.Value = item.LengthOfWaitingLSdu.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                rootNode.AppendChild(structureNode);
            }

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            return true;
        }

        /// <summary>
        /// Encodes a ValueObject as a three-element structure naming an attribute of another
        /// object: class id, OBIS code and attribute index.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ValueObject data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = "0003";
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;

            node = xmlDoc.CreateElement("LongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // This ClassId belongs to the referenced object and is written as four hex digits. It
            // is separate from this instance's classId, which goes into the request header below.
            xAttribute.Value = data.ClassId.ToString("X4");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("OctetString");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // The OBIS value is passed through as text unchanged.
            xAttribute.Value = data.OBIS;
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);


            node = xmlDoc.CreateElement("Integer");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // The attribute index goes out as an Integer element in two hex digits, so 2 becomes
            // 02.
            xAttribute.Value = data.AttributeIndex.ToString("X2");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            return true;
        }

        /// <summary>
        /// Encodes action sets as an array. Each element is a two-element structure holding the up
        /// action and then the down action, each written by BuildActionItemNode as its own nested
        /// structure.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<ActionSet> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Array");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            // Three action sets give 0003. Each of them adds one outer structure that contains two
            // inner ones.
            xAttribute.Value = list.Count.ToString("X4");
            rootNode.SetAttributeNode(xAttribute);

            XmlElement structureNode;
            foreach (ActionSet item in list)
            {
                structureNode = xmlDoc.CreateElement("Structure");
                xAttribute = xmlDoc.CreateAttribute("Qty");
                xAttribute.Value = "0002";
                structureNode.SetAttributeNode(xAttribute);

                // BuildActionItemNode appends directly into structureNode. Because of that, the
                // call order makes the up action the first child and the down action the second.
                BuildActionItemNode(structureNode, xmlDoc, item.UpAction);
                BuildActionItemNode(structureNode, xmlDoc, item.DownAction);

                rootNode.AppendChild(structureNode);
            }

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            return true;
        }

        /// <summary>
        /// Appends one script reference to parentNode as a two-element structure. With a script
        /// name, it writes the name as an octet string and the selector as four hex digits. With a
        /// null name, it writes an empty octet string followed by a NullData element, so the
        /// structure still has two children and matches its 0002 count.
        /// </summary>
        protected void BuildActionItemNode(XmlNode parentNode, XmlDocument xmlDoc, ActionItem item)
        {
            XmlElement structureNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = "0002";
            structureNode.SetAttributeNode(xAttribute);
            // AppendChild returns the node it added, so tempNode is the new structure and the
            // children below go inside it rather than into parentNode. After this line,
            // structureNode is reused only as a scratch variable for the children.
            XmlNode tempNode = parentNode.AppendChild(structureNode);

            // Only null selects the empty form. An empty-string name takes the else branch and
            // writes its selector.
            if (item.ScriptName == null)
            {
                structureNode = xmlDoc.CreateElement("OctetString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = "";
                structureNode.SetAttributeNode(xAttribute);
                tempNode.AppendChild(structureNode);

                // NullData carries no Value attribute and occupies the selector position.
                structureNode = xmlDoc.CreateElement("NullData");
                tempNode.AppendChild(structureNode);
            }
            else
            {
                structureNode = xmlDoc.CreateElement("OctetString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.ScriptName;
                structureNode.SetAttributeNode(xAttribute);
                tempNode.AppendChild(structureNode);

                structureNode = xmlDoc.CreateElement("LongUnsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // Selector 1 becomes 0001.
                xAttribute.Value = item.ScriptSelector.ToString("X4");
                structureNode.SetAttributeNode(xAttribute);
                tempNode.AppendChild(structureNode);
            }
        }

        /// <summary>
        /// Encodes a list of script references, each as a two-element structure of name and
        /// four-digit hex selector. buildType is not consulted: the result is always a set request
        /// on the instance's attribute.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<ActionItem> data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The root here is a Structure rather than an Array, while its Qty still carries the
            // list length in four hex digits.
            XmlElement rootNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = data.Count.ToString("X4");
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            XmlElement structureNode;

            foreach (ActionItem item in data)
            {
                structureNode = xmlDoc.CreateElement("Structure");
                xAttribute = xmlDoc.CreateAttribute("Qty");
                xAttribute.Value = "0002";
                structureNode.SetAttributeNode(xAttribute);

                node = xmlDoc.CreateElement("OctetString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // Unlike BuildActionItemNode, this loop has no separate branch for a null
                // ScriptName; the name is assigned to the attribute as it is.
                xAttribute.Value = item.ScriptName;
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("LongUnsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.ScriptSelector.ToString("X4");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                rootNode.AppendChild(structureNode);
            }

            // The object instance is built once, unconditionally and with AttrID only, because
            // only the set form is produced.
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = this.obISCode;
            objInstance.AttrID = attributeID;

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            // There is no branch on buildType here, so the set form is produced for every value.
            xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            return true;
        }

        /// <summary>
        /// Encodes an EmergencyProfileType as a three-element structure: profile id in four hex
        /// digits, activation time as an octet string, duration in eight hex digits.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(EmergencyProfileType data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = "0003";
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            node = xmlDoc.CreateElement("LongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // Profile id 258 becomes 0102.
            xAttribute.Value = data.ProfileId.ToString("X4");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("OctetString");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // The activation time is written with its own ToString text, not hex-formatted.
            xAttribute.Value = data.ActivationTime.ToString();
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            node = xmlDoc.CreateElement("DoubleLongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // A duration of 60 becomes 0000003C.
            xAttribute.Value = data.Duration.ToString("X8");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            return true;
        }

        /// <summary>
        /// Encodes a single control mode as a bare Enum root element, with no enclosing structure
        /// or Qty count. It always builds a set request; buildType is not consulted.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(int conntrolMode, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement rootNode;
            rootNode = xmlDoc.CreateElement("Enum");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Value");
            // X2 on an int does not truncate: 0 becomes 00 and 2 becomes 02, while a value above
            // 255 gives more digits and a negative value gives eight.
            xAttribute.Value = conntrolMode.ToString("X2");
            rootNode.SetAttributeNode(xAttribute);

            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = obISCode;
            objInstance.AttrID = attributeID;

            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;
            // The set request is the only output, and xmlText is overwritten on every call.
            xmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            return true;
        }

        /// <summary>
        /// Encodes network device records as an array of fourteen-element structures. It always
        /// builds a set request, ignoring xmlType.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<NetworkDevice> data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Array");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            // The count is the number of devices. Each device then adds one structure with its own
            // fixed count.
            xAttribute.Value = data.Count.ToString("X4");
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            XmlElement structureNode;

            foreach (NetworkDevice item in data)
            {
                structureNode = xmlDoc.CreateElement("Structure");
                xAttribute = xmlDoc.CreateAttribute("Qty");
                // 000E is fourteen, the number of fields appended per device below: MAC address,
                // status, three RSSI values, three LQI values, last communication time, hop count,
                // failure count, success count, application version and stack version. Adding a
                // field means raising this count.
                xAttribute.Value = "000E";
                structureNode.SetAttributeNode(xAttribute);

                node = xmlDoc.CreateElement("OctetString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // The MAC address is a string here and is passed through unformatted, unlike the
                // numeric MAC addresses in the other overloads.
                xAttribute.Value = item.MacAddress;
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("BitString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // Status is written as a BitString straight from its string form, with no
                // conversion.
                xAttribute.Value = item.Status;
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Integer");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // RSSI values are Integer elements and LQI values are Unsigned ones, all in two
                // hex digits. The receiver sees them in the order max, average, min.
                xAttribute.Value = item.MaxRssi.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Integer");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.AverageRssi.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Integer");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.MinRssi.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.MaxLqi.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.AverageLqi.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.MinLqi.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("OctetString");
                xAttribute = xmlDoc.CreateAttribute("Value");
                // The timestamp uses its own ToString output.
                xAttribute.Value = item.LastCommunicationDateTime.ToString();
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.NumberOfHope.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.TransmissionFailure.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.TransmissionSusses.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.ApplicationVersion.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                node = xmlDoc.CreateElement("Unsigned");
                xAttribute = xmlDoc.CreateAttribute("Value");
                xAttribute.Value = item.StackVersion.ToString("X2");
                node.SetAttributeNode(xAttribute);
                structureNode.AppendChild(node);

                rootNode.AppendChild(structureNode);
            }

            // This overload reads OBISCode and AttributeID by their property names, not through
            // the fields the earlier overloads use.
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.AttrID = this.AttributeID;

            byte confirmService;
            // The association flag is read through ClDLMS here, as in the ArrayManager overload
            // below, rather than through clDLMS.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            outXmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            return true;
        }

        /// <summary>
        /// Encodes an ArrayManagerMethodEntriesInfo as a two-element structure. The first element
        /// is the array object id in two hex digits; the second is a nested structure holding the
        /// from and to entry numbers, each in four hex digits.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ArrayManagerMethodEntriesInfo data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = xmlDoc.CreateElement("Structure");
            XmlAttribute xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = "0002";
            rootNode.SetAttributeNode(xAttribute);

            XmlElement node;
            XmlElement structureNode;

            node = xmlDoc.CreateElement("Unsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // array_object_id 3 becomes 03.
            xAttribute.Value = data.array_object_id.ToString("X2");
            node.SetAttributeNode(xAttribute);
            rootNode.AppendChild(node);

            // The entry range gets its own nested structure with count 0002, so from and to travel
            // as a single inner element.
            structureNode = xmlDoc.CreateElement("Structure");
            xAttribute = xmlDoc.CreateAttribute("Qty");
            xAttribute.Value = "0002";
            structureNode.SetAttributeNode(xAttribute);

            node = xmlDoc.CreateElement("LongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            // A range from 1 to 10 writes 0001 and then 000A, in that order.
            xAttribute.Value = data.list_of_entries.from_entry.ToString("X4");
            node.SetAttributeNode(xAttribute);
            structureNode.AppendChild(node);

            node = xmlDoc.CreateElement("LongUnsigned");
            xAttribute = xmlDoc.CreateAttribute("Value");
            xAttribute.Value = data.list_of_entries.to_entry.ToString("X4");
            node.SetAttributeNode(xAttribute);
            structureNode.AppendChild(node);

            // The inner structure is appended after the id, which makes it the root's second child
            // as the outer 0002 count expects.
            rootNode.AppendChild(structureNode);

            byte confirmService;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)//确认服务
                confirmService = 0xc1;
            else
                confirmService = 0x81;

            // As in the other overloads, an xmlType other than these two leaves outXmlText
            // unchanged.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = OBISCode;
                objInstance.AttrID = AttributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = OBISCode;
                // The action form carries the instance's MethodID property rather than an
                // attribute id.
                objInstance.MethodID = MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal(confirmService, objInstance, xmlDoc, rootNode);
            }
            // Returns true in every path shown, whichever branch ran.
            return true;
        }
    }
}
