/*
 * Manages a COSEM Register Activation object: it reads its register assignment, mask list and
 * active mask, writes them back, and calls its methods to add a register, add a mask or delete a
 * mask. Writes and method calls build their payload as an XmlDocument tree of typed elements
 * (Array, Structure, OctetString, LongUnsigned, Unsigned), with each element count written as a
 * Qty attribute in hex. ParseXML then wraps that tree into a Set or Action request for this
 * object's class id and OBISCode. BuildXmlTextFromObjectType is overloaded per payload type, so
 * the argument type decides the XML shape. The three public fields have no initial value and are
 * null until GetRequest or the caller fills them, and SetRequest sends them as they stand.
 */
namespace Melsazo.DLMS
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// A class for register activation.
    /// </summary>
    public class ClassRegisterActivation : ClassBase
    {
        /// <summary>
        /// The register assignment.
        /// </summary>
        public List<ObjectDefinition> RegisterAssignment;
        /// <summary>
        /// The masks.
        /// </summary>
        public List<RegisterActMask> MaskList;
        /// <summary>
        /// The active mask.
        /// </summary>
        public string ActiveMask;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="DLMS">A class containing DLMS objects.</param>
        public ClassRegisterActivation(ClassDLMS DLMS)
            : base(DLMS)
        {
            // This class id becomes the CLSID of every Get, Set and Action built below.
            this.classId = (ushort)CosemClassId.RegisterActivation;
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ClassRegisterActivation()
        {
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <returns>True if successful.</returns>
        public override bool GetRequest()
        {
            // Reads the single attribute named by AttributeID and stores the parser's object: 2
            // replaces RegisterAssignment, 3 replaces MaskList and 4 replaces ActiveMask. Ids
            // outside 1 to 4 store nothing and still return true.
            List<ObjectInstance> olist = new List<ObjectInstance>();

            ObjectInstance od = new ObjectInstance();
            od.CLSID = this.classId;
            od.OBISCode = this.OBISCode;
            od.AttrID = this.AttributeID;

            olist.Add(od);

            byte invokeID;

            // 0xC1 and 0x81 differ only in bit 0x40, set when ConfirmService is on; both keep
            // invoke number 1 in the low bits.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }
            

            string rcvXmlText = ParseXML.BuildGetRequestNormal(
                invokeID,
                od);

            string response = "";

            if (!this.ClDLMS.ProtocolManager.SendRecvXml(rcvXmlText, ref response))
                return false;

            System.Collections.Hashtable rData = new System.Collections.Hashtable();
            System.Collections.Hashtable ritem = new System.Collections.Hashtable();
            // When ParseXmlToData returns true, GetBlockData's table is used; otherwise rData is
            // inspected as the parser left it.
            if (ParseXML.ParseXmlToData(ref response, olist, ref rData))
                ritem = this.ClDLMS.ProtocolManager.GetBlockData(rData, olist, false);
            else
                ritem = rData;

            // A null table returns false and leaves resMessage unchanged.
            if (ritem == null)
                return false;

            string strValue;
            string ResGetRequestNormalError = "DataAccessError";
            if (ritem.ContainsKey("Data1"))
            {
                if (ritem["Data1"] == null)
                    return false;
                strValue = ritem["Data1"].ToString();
                // Case-insensitive prefix test: reply text beginning with "DataAccessError" in any
                // letter case is stored in resMessage and the read fails.
                if (string.Compare(
                    ResGetRequestNormalError, 0, strValue, 0, ResGetRequestNormalError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strValue;
                    return false;
                }
                // Each cast assumes the parser produced the matching type; a different type throws
                // InvalidCastException instead of returning false.
                if (od.AttrID == 1)
                    this.LogicalName = (string)ritem["Data1"];
                else if (od.AttrID == 2)
                    this.RegisterAssignment = (List<ObjectDefinition>)ritem["Data1"];
                else if (od.AttrID == 3)
                    this.MaskList = (List<RegisterActMask>)ritem["Data1"];
                else if (od.AttrID == 4)
                    this.ActiveMask = (string)ritem["Data1"];
            }
            else
            {
                // A reply with no Data1 entry is treated as no data.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

		/// <summary>
		/// Sets the attribute value.
		/// </summary>
		/// <returns>True if successful.</returns>
        public override bool SetRequest()
        {
            // Writes the field for AttributeID. Attributes 2 and 3 use the list builders below,
            // which read Count from the list, so the field must hold a list. Attribute 4 sends
            // ActiveMask as an octet string. Any other id returns false without setting
            // resMessage.
            if (this.AttributeID == 2)
                return this.SetListOfObjectDefinition(this.RegisterAssignment);
            else if (this.AttributeID == 3)
                return this.SetListOfMaskList(this.MaskList);
            else if (this.AttributeID == 4)
                return this.SetOctectStringRequest(this.ActiveMask);
            else
                return false;
        }

        /// <summary>
        /// Builds a SetRequestNormal for the current attribute from the mask list, exchanges it
        /// with the device and judges the reply.
        /// </summary>
        private bool SetListOfMaskList(List<RegisterActMask> data)
        {
            string xmlSndText = "";
            string xmlRcvText = "";

            if (this.BuildXmlTextFromObjectType(
                data,
                ref xmlSndText, 
                XmlType.SetRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(xmlSndText, ref xmlRcvText))
                    return false;
            }
            else
                return false;

            // An empty reply counts as success; otherwise ParseSetResponse decides.
            if (xmlRcvText.Length == 0)
                return true;
            else
                return ParseXML.ParseSetResponse(xmlRcvText);
        }

        /// <summary>
        /// Turns a mask list into nested XML. For example, masks ("A", [1, 2]) and ("B", []) give
        /// an Array with Qty "0002" holding two Structures with Qty "0002". Each Structure has an
        /// OctetString name and an Array of Unsigned indexes: the first with Qty "0002" and values
        /// "01" and "02", the second with Qty "0000".
        /// </summary>
        private bool BuildXmlTextFromObjectType(
            List<RegisterActMask> data,
            ref string outXmlText, 
            XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement rootNode = doc.CreateElement("Array");

            XmlAttribute xmlAttr = doc.CreateAttribute("Qty");
            // Counts are written as at least four upper-case hex digits: 3 becomes "0003" and 300
            // becomes "012C". A count above 65535 would take five digits.
            xmlAttr.Value = data.Count.ToString("X4");
            rootNode.SetAttributeNode(xmlAttr);

            foreach (RegisterActMask ram in data)
            {
                XmlElement currentNode = doc.CreateElement("Structure");
                xmlAttr = doc.CreateAttribute("Qty");
                // Every structure has exactly two members: the mask name and its index array.
                xmlAttr.Value = "0002";
                currentNode.SetAttributeNode(xmlAttr);

                XmlElement treeNode = doc.CreateElement("OctetString");
                xmlAttr = doc.CreateAttribute("Value");
                // The name is copied into the Value attribute as it stands, with no conversion
                // here.
                xmlAttr.Value = ram.MaskName;
                treeNode.SetAttributeNode(xmlAttr);
                currentNode.AppendChild(treeNode);

                treeNode = doc.CreateElement("Array");
                xmlAttr = doc.CreateAttribute("Qty");
                xmlAttr.Value = ram.IndexList.Count.ToString("X4");
                treeNode.SetAttributeNode(xmlAttr);

                foreach (byte idx in ram.IndexList)
                {
                    XmlElement leafNode = doc.CreateElement("Unsigned");
                    xmlAttr = doc.CreateAttribute("Value");
                    // Each index byte becomes two hex digits, so 10 is written as "0A" and 255 as
                    // "FF".
                    xmlAttr.Value = idx.ToString("X2");
                    leafNode.SetAttributeNode(xmlAttr);
                    treeNode.AppendChild(leafNode);
                }
                currentNode.AppendChild(treeNode);

                rootNode.AppendChild(currentNode);
            }

            byte invokeID;

            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }

            // Only SetRequestNormal and ActionRequestNormal produce text. For the action, the
            // method number comes from this.MethodID. Any other xmlType leaves outXmlText as
            // passed in, and true is returned on every path.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.MethodID = this.MethodID;

                outXmlText = ParseXML.BuildActionRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            return true;
        }

        /// <summary>
        /// Same flow as SetListOfMaskList, but it sends the register assignment list through the
        /// ObjectDefinition list overload.
        /// </summary>
        private bool SetListOfObjectDefinition(List<ObjectDefinition> data)
        {
            string xmlSndText = "";
            string xmlRcvText = "";

            if (this.BuildXmlTextFromObjectType(
                data,
                ref xmlSndText,
                XmlType.SetRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(xmlSndText, ref xmlRcvText))
                    return false;
            }
            else
                return false;

            // An empty reply counts as success; otherwise ParseSetResponse decides.
            if (xmlRcvText.Length == 0)
                return true;
            else
                return ParseXML.ParseSetResponse(xmlRcvText);
        }

        /// <summary>
        /// Builds the register assignment tree: an Array whose Qty is the list count. For each
        /// ObjectDefinition it holds a two-member Structure with the class id as LongUnsigned and
        /// the logical name as OctetString.
        /// </summary>
        private bool BuildXmlTextFromObjectType(
            List<ObjectDefinition> data,
            ref string outXmlText,
            XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement rootNode = doc.CreateElement("Array");

            XmlAttribute xmlAttr = doc.CreateAttribute("Qty");
            xmlAttr.Value = data.Count.ToString("X4");
            rootNode.SetAttributeNode(xmlAttr);

            foreach (ObjectDefinition od in data)
            {
                XmlElement currentNode = doc.CreateElement("Structure");
                xmlAttr = doc.CreateAttribute("Qty");
                xmlAttr.Value = "0002";
                currentNode.SetAttributeNode(xmlAttr);

                XmlElement treeNode = doc.CreateElement("LongUnsigned");
                xmlAttr = doc.CreateAttribute("Value");
                // The class id goes out as at least four hex digits, for example 3 as "0003" and
                // 70 as "0046".
                xmlAttr.Value = od.ClassId.ToString("X4");
                treeNode.SetAttributeNode(xmlAttr);
                currentNode.AppendChild(treeNode);

                treeNode = doc.CreateElement("OctetString");
                xmlAttr = doc.CreateAttribute("Value");
                xmlAttr.Value = od.LogicalName;
                treeNode.SetAttributeNode(xmlAttr);
                currentNode.AppendChild(treeNode);

                rootNode.AppendChild(currentNode);
            }

            byte invokeID;

            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }
            

            // As in the mask list builder, only the Set and Action types fill outXmlText, and the
            // action takes its method number from this.MethodID.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.MethodID = this.MethodID;

                outXmlText = ParseXML.BuildActionRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            return true;
        }

        /// <summary>
        /// Adds a register.
        /// </summary>
        /// <param name="register">An <see cref="ObjectDefinition"/> instance which is the register to be added.</param>
        /// <returns>True if successful.</returns>
        public bool AddRegister(ObjectDefinition register)
        {
            // Sends one register as an Action request and passes the reply to
            // ParseActionResponseNoData. Unlike the Set paths, an empty reply is not accepted on
            // its own but is still handed to that parser.
            string xmlSndText = "";
            string xmlRcvText = "";

            if (this.BuildXmlTextFromObjectType(
                register,
                ref xmlSndText,
                XmlType.ActionRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(xmlSndText, ref xmlRcvText))
                    return false;

                return ParseXML.ParseActionResponseNoData(
                    xmlRcvText);
            }
            else
                return false;
        }

        /// <summary>
        /// Builds a single two-member Structure of class id (LongUnsigned, four hex digits) and
        /// logical name (OctetString), the same shape as one entry of the register assignment
        /// array.
        /// </summary>
        private bool BuildXmlTextFromObjectType(
            ObjectDefinition od,
            ref string outXmlText,
            XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement rootNode = doc.CreateElement("Structure");

            XmlAttribute xmlAttr = doc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            rootNode.SetAttributeNode(xmlAttr);

            XmlElement currentNode;
            currentNode = doc.CreateElement("LongUnsigned");
            xmlAttr = doc.CreateAttribute("Value");
            xmlAttr.Value = od.ClassId.ToString("X4");
            currentNode.SetAttributeNode(xmlAttr);
            rootNode.AppendChild(currentNode);

            currentNode = doc.CreateElement("OctetString");
            xmlAttr = doc.CreateAttribute("Value");
            xmlAttr.Value = od.LogicalName;
            currentNode.SetAttributeNode(xmlAttr);
            rootNode.AppendChild(currentNode);

            byte invokeID;

            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }
            
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                // The method number is fixed at 1 here and this.MethodID is ignored; AddRegister
                // relies on that.
                oi.MethodID = 1;

                outXmlText = ParseXML.BuildActionRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            return true;
        }

		/// <summary>
		/// Deletes a mask.
		/// </summary>
		/// <param name="maskName">The name of the mask.</param>
		/// <returns>True if successful.</returns>
        public bool DeleteMask(string maskName)
        {
            // Only the mask name is sent, as an octet string argument to method 3.
            return this.ActionDataWithOctetString(maskName, 3);
        }

		/// <summary>
		/// Adds a mask to the mask list.
		/// </summary>
		/// <param name="ram"><see cref="RegisterActMask"/> instance.</param>
		/// <returns>True if successful.</returns>
        public bool AddMask(RegisterActMask ram)
        {
            // Sends one mask as an Action request and judges the reply with
            // ParseActionResponseNoData, an empty reply included.
            string xmlSndText = "";
            string xmlRcvText = "";

            if (this.BuildXmlTextFromObjectType(
                ram,
                ref xmlSndText, 
                XmlType.ActionRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(xmlSndText, ref xmlRcvText))
                    return false;

                return ParseXML.ParseActionResponseNoData(xmlRcvText);
            }
            else
                return false;
        }

        /// <summary>
        /// Builds one mask as a two-member Structure: the name as OctetString and an Array of
        /// Unsigned indexes, each written as two hex digits, the same shape as one entry of the
        /// mask list.
        /// </summary>
        private bool BuildXmlTextFromObjectType(
            RegisterActMask ra,
            ref string outXmlText,
            XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement rootNode = doc.CreateElement("Structure");

            XmlAttribute xmlAttr = doc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            rootNode.SetAttributeNode(xmlAttr);

            XmlElement currentNode;
            currentNode = doc.CreateElement("OctetString");
            xmlAttr = doc.CreateAttribute("Value");
            xmlAttr.Value = ra.MaskName;
            currentNode.SetAttributeNode(xmlAttr);
            rootNode.AppendChild(currentNode);

            currentNode = doc.CreateElement("Array");
            xmlAttr = doc.CreateAttribute("Qty");
            xmlAttr.Value = ra.IndexList.Count.ToString("X4");
            currentNode.SetAttributeNode(xmlAttr);
            // The Array is appended to the root before its Unsigned children are added. This works
            // because AppendChild links the live node, so children added afterwards still appear
            // in the output.
            rootNode.AppendChild(currentNode);

            XmlElement leafNode;
            foreach (byte idx in ra.IndexList)
            {
                leafNode = doc.CreateElement("Unsigned");
                xmlAttr = doc.CreateAttribute("Value");
                xmlAttr.Value = idx.ToString("X2");
                leafNode.SetAttributeNode(xmlAttr);
                currentNode.AppendChild(leafNode);
            }


            byte invokeID;

            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }
            

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                // The method number is fixed at 2 for AddMask, and this.MethodID is not consulted.
                oi.MethodID = 2;

                outXmlText = ParseXML.BuildActionRequestNormal(
                    invokeID,
                    oi,
                    doc,
                    rootNode);
            }
            return true;
        }
    } // ClassRegisterActivation class
} // namespace
