/*
 * Models the logical-name association object of a DLMS/COSEM meter. It reads attributes 1 to 9
 * into local fields, writes the mechanism name or the LLS secret back, and runs the object's
 * actions for HLS replies, secret changes and adding or removing object-list entries. Reads build
 * a get request and exchange it through ClDLMS.ProtocolManager.SendRecvXml, then store the parsed
 * Data1 value by attribute id. Writes and actions build XML with BuildXmlTextFromObjectType, send
 * it, and parse the set or action response. The target attribute or method comes from AttributeID
 * or MethodID as set on the instance beforehand. A failure returns false, often with text left in
 * the shared ClassDLMS.resMessage.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{    
    /// <summary>
    /// Holds the last values read from the meter. Only MechanismName and LLSSecret have setters,
    /// and they match the two attributes SetRequest can write.
    /// </summary>
    public class ClassAssociationLN : ClassBase
    {
        /// <summary>
        /// Attribute 2, replaced as a whole by a read. AddObject and RemoveObject send single
        /// elements and do not touch this array.
        /// </summary>
        private ObjectListElement[] objectList;
        private AssociatedPartnersType associatedPartnersId; 
        private string applicationContextName;
        private XDLMSContextType xDLMSContextInfo;
        private string mechanismName;
        /// <summary>
        /// Kept as plain text. A read converts the received octet string with OctetStringToString,
        /// and SetLlsSecret converts back with StringToOctetString before sending.
        /// </summary>
        private string llsSecret;
        private AssociationStatusType associationStatus;
        /// <summary>
        /// Attribute 9, stored exactly as the parser returns it.
        /// </summary>
        private string security_setup_reference;

        public ObjectListElement[] ObjectList
        {
            get { return objectList; }
        }
        public AssociatedPartnersType AssociatedPartnersId
        {
            get { return associatedPartnersId; }
        }
        public string ApplicationContextName
        {
            get { return applicationContextName;  }
        }
        public XDLMSContextType XDLMSContextInfo
        {
            get { return xDLMSContextInfo;   }
        }
        public string MechanismName
        {
            get { return mechanismName; }
            set { mechanismName = value; }
        }
        public string LLSSecret
        {
            get { return llsSecret; }
            set { llsSecret = value; }
        }
        public AssociationStatusType AssociationStatus
        {
            get { return associationStatus; }
        }
        public string Security_setup_reference
        {
            get { return security_setup_reference; }
        }

        /// <summary>
        /// Only the class id is set here. OBISCode, AttributeID and MethodID must be set on the
        /// instance before any request, because every request object is built from them.
        /// </summary>
        public ClassAssociationLN(ClassDLMS DLMS)
           : base(DLMS)
        {            
            classId = (int)CosemClassId.AssociationLN;           
        }

        private bool GetRequestNormal()
        {
            // Both the parser and GetBlockData are given this one-element list together with the
            // reply.
            List<ObjectInstance> getObjectInstance = new System.Collections.Generic.List<ObjectInstance>();
            ObjectInstance aObject = new ObjectInstance();
            aObject.CLSID = classId;
            aObject.OBISCode = OBISCode;
            aObject.AttrID = AttributeID;
            getObjectInstance.Add(aObject);

            byte serviceClass;
            // The ConfirmService flag of the AARQ parameters picks which of the two service-class
            // bytes goes into the request. BuildXmlTextFromObjectType makes the same choice.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                serviceClass = 0xC1;
            }
            else
            {
                serviceClass = 0x81;
            }
            
            string requestText = ParseXML.BuildGetRequestNormal(serviceClass, aObject);
            string recvInfo = "";
            // A failed exchange ends the read with false and leaves every field as it was.
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestText, ref recvInfo))
            {
                return false;
            }
            Hashtable returnData = new Hashtable();
            Hashtable returnNoBlockData = new Hashtable();
            // When parsing succeeds, the table is passed through ProtocolManager.GetBlockData and
            // its result replaces it. When parsing fails, the raw table is used anyway, so a
            // partial or empty table still reaches the key checks below.
            bool parseRslt = ParseXML.ParseXmlToData(ref recvInfo, getObjectInstance, ref returnData);
            if (parseRslt)
            {
                returnNoBlockData = ClDLMS.ProtocolManager.GetBlockData(returnData, getObjectInstance, false);
            }
            else
            {
                returnNoBlockData = returnData;
            }
            // A null table coming back from GetBlockData is treated as a failed read, with no
            // message set.
            if (returnNoBlockData == null)
            {
                return false;
            }

            string strData;
            const string noAccessError = "DataAccessError";

            // Only the Data1 entry is used. A table without it sets resMessage to "No Data
            // Response!", while a null entry fails without a message.
            if (returnNoBlockData.ContainsKey("Data1"))
            {
                if (returnNoBlockData["Data1"] == null)
                    return false;
                strData = returnNoBlockData["Data1"].ToString();
                // Compares the first 15 characters, the length of "DataAccessError", ignoring
                // case. A value such as "dataaccesserror ..." matches and is copied to resMessage;
                // a value shorter than the constant never matches.
                if (string.Compare(noAccessError, 0, strData, 0, noAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }

                // Each id casts Data1 to the type the parser produced for it, so any other boxed
                // type throws InvalidCastException. Attribute 1 goes to the base LogicalName, and
                // ids above 9 store nothing yet still return true.
                if (aObject.AttrID == 1)
                { LogicalName = (string)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 2)
                { objectList = (ObjectListElement[])returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 3)
                { associatedPartnersId = (AssociatedPartnersType)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 4)
                { applicationContextName = (string)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 5)
                { xDLMSContextInfo = (XDLMSContextType)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 6)
                { mechanismName = (string)returnNoBlockData["Data1"];  }
                else if (aObject.AttrID == 7)
                { llsSecret = UsefulFunction.OctetStringToString((string)returnNoBlockData["Data1"]); }
                else if (aObject.AttrID == 8)
                { associationStatus = (AssociationStatusType)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 9)
                { security_setup_reference = (string)returnNoBlockData["Data1"]; }
            }
            else
            { ClassDLMS.resMessage = "No Data Response!";  return false; }

            return true;
        }
        /// <summary>
        /// Attribute id 0 is refused with "Service Not Supported!". Every other id, including ids
        /// above 9, goes to GetRequestNormal.
        /// </summary>
        public override bool GetRequest()
        {
            if (this.AttributeID == 0)
            {
                ClassDLMS.resMessage = "Service Not Supported!";
                return false;
            }
            return GetRequestNormal();
        }

        /// <summary>
        /// The path SetRequest takes for attribute 7: the secret is written with an empty prefix.
        /// </summary>
        private bool SetLlsSecret()
        {
            return SetLlsSecret("");
        }

        /// <summary>
        /// The value sent is ivy followed by the octet-string form of llsSecret. With ivy empty,
        /// only StringToOctetString(llsSecret) is sent.
        /// </summary>
        public bool SetLlsSecret(string ivy)
        {
            string xmlInfo = "";
            string recvInfo = "";
            string aVal = ivy + UsefulFunction.StringToOctetString(llsSecret);
            if(BuildXmlTextFromObjectType(aVal, ref xmlInfo, XmlType.SetRequestNormal))
            {
                if(!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // An empty reply is taken as success without parsing; otherwise the result of
            // ParseSetResponse is returned.
            if (recvInfo.Length > 0)
                return ParseXML.ParseSetResponse(recvInfo);
            else
                return true;
        }
        
        /// <summary>
        /// Writes mechanismName exactly as stored, with no conversion, and treats an empty reply as
        /// success just as SetLlsSecret does.
        /// </summary>
        public bool SetMechanismName()
        {
            string xmlInfo = "";
            string recvInfo = "";
            string aVal = mechanismName;
            if (BuildXmlTextFromObjectType(aVal, ref xmlInfo, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (recvInfo.Length > 0)
                return ParseXML.ParseSetResponse(recvInfo);
            else
                return true;
        }

        /// <summary>
        /// Only attributes 6 and 7 can be written. Any other id throws a plain Exception instead of
        /// returning false, so callers have to catch it.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 6)
            {
                return SetMechanismName();
            }
            else if (AttributeID == 7)
            {
                return SetLlsSecret();
            }

            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sends stoc as the action parameter and hands back the result data of the response in
        /// fctos. An HDLCException from the exchange becomes false with its message in resMessage;
        /// other exceptions propagate. fctos is assigned only on success, so on failure it keeps
        /// the caller's value. Unlike AddObject and RemoveObject, this method does not set
        /// MethodID.
        /// </summary>
        internal bool ReplyToHLSAuthentication(string stoc, ref string fctos)
        {            
            string xmlInfo = "";

            if (BuildXmlTextFromObjectType(stoc, ref xmlInfo, XmlType.ActionRequestNormal))
            {               
                string recvInfo = "";
                try
                {
                    if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                    {
                        return false;
                    }
                }
                catch (HDLCException ex)
                {                    
                    ClassDLMS.resMessage = ex.Message;
                    return false;
                }

                string fctosVal = "";
                if (ParseXML.ParseActionResponseNoDataWithResult(recvInfo, ref fctosVal))
                {
                    fctos = fctosVal;
                    return true;
                }
                return false;
            }
            return false;
        }

          /// <summary>
          /// Same exchange as the overload above, but it expects an action response without data.
          /// When ProtocolManager.NotCheckRespond is set, the reply is not parsed and any completed
          /// exchange returns true.
          /// </summary>
          internal bool ReplyToHLSAuthentication(string stoc)
        {            
            string xmlInfo = "";
            if (BuildXmlTextFromObjectType(stoc,ref xmlInfo, XmlType.ActionRequestNormal))
            {               
                string recvInfo = "";
                try
                {
                    if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                    {
                        return false;
                    }
                }
                catch (HDLCException ex)
                {                    
                    ClassDLMS.resMessage = ex.Message;
                    return false;
                }

                if (!ClDLMS.ProtocolManager.NotCheckRespond)
                    return ParseXML.ParseActionResponseNoData(recvInfo);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the action request from stoc and returns the result of
        /// ProtocolManager.GetXmlorPduByXml, which fills sendInfo according to bXml. This overload
        /// makes no SendRecvXml call and reads no reply.
        /// </summary>
        internal bool ReplyToHLSAuthentication_GetXMLorPDU(string stoc, bool bXml, ref string sendInfo)
        {
            string xmlInfo = "";
            if (BuildXmlTextFromObjectType(stoc, ref xmlInfo, XmlType.ActionRequestNormal))
            {
                try
                {
                    return ClDLMS.ProtocolManager.GetXmlorPduByXml(bXml, xmlInfo, ref sendInfo);
                }
                catch (HDLCException ex)
                {
                    ClassDLMS.resMessage = ex.Message;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the request into sendInfo, sends it, and passes back the meter's answer in fctos.
        /// </summary>
        internal bool ReplyToHLSAuthentication_GetXMLorPDU(string stoc, bool bXml, ref string sendInfo, ref string fctos)
        {
            string xmlInfo = "";
            if (BuildXmlTextFromObjectType(stoc, ref xmlInfo, XmlType.ActionRequestNormal))
            {
                string recvInfo = "";
                try
                {
                    // The || short-circuits: if GetXmlorPduByXml fails, nothing is sent. Both
                    // calls get the same xmlInfo, so sendInfo is produced from exactly the request
                    // that is then exchanged.
                    if (!ClDLMS.ProtocolManager.GetXmlorPduByXml(bXml, xmlInfo, ref sendInfo)
                        || !ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                    {
                        return false;
                    }                        
                }
                catch (HDLCException ex)
                {
                    ClassDLMS.resMessage = ex.Message;
                    return false;
                }

                string fctosVal = "";
                if (ParseXML.ParseActionResponseNoDataWithResult(recvInfo, ref fctosVal))
                {
                    fctos = fctosVal;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sends newKey unchanged as the action parameter. Unlike ChangeHlsSecret it does no
        /// wrapping, and unlike the set methods it always parses the reply, so an empty reply also
        /// goes to ParseActionResponseNoData.
        /// </summary>
        internal bool ChangeHLSSecret(string newKey)
        {        
            string xmlInfo = "";
            if (BuildXmlTextFromObjectType(newKey, ref xmlInfo, XmlType.ActionRequestNormal))
            {               
                string recvInfo = "";
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                {
                    return false;
                }
                return ParseXML.ParseActionResponseNoData(recvInfo);
            }
            return false;
        }
      
        /// <summary>
        /// Both keys arrive as octet-string text and become bytes through OctetStringToString and
        /// StringToByteArray. The new-key bytes and master-key bytes go to
        /// EncryptAlgorithm.AESWrapData, and only its string result is sent as the action
        /// parameter.
        /// </summary>
        public bool ChangeHlsSecret(string newKey,string masterKey)
        {
            byte[] sKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(newKey));
            byte[] mKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(masterKey));
            EncryptAlgorithm encAlgorithm = new EncryptAlgorithm();
            string sendVal = encAlgorithm.AESWrapData(sKey, mKey, null);

            string xmlInfo = "";
            if (BuildXmlTextFromObjectType(sendVal,ref xmlInfo, XmlType.ActionRequestNormal))
            {                
                string recvInfo = "";
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                {
                    return false;
                }
                return ParseXML.ParseActionResponseNoData(recvInfo);
            }
            return false;
        }

        /// <returns>返回是否通信成功</returns>
        public bool AddObject(ObjectListElement aObject)
        {
            // AddObject uses method 3. MethodID has to be set before BuildXmlTextFromObjectType,
            // which copies it into the action object, and it stays 3 on the instance afterwards.
            MethodID = 3;           
            string xmlInfo = "";
            string recvInfo = "";

            // The element is encoded by the ObjectListElement overload below. An empty reply
            // counts as success, otherwise ParseActionResponseNoData decides.
            if (BuildXmlTextFromObjectType(aObject,ref xmlInfo, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (recvInfo.Length > 0)
                return ParseXML.ParseActionResponseNoData(recvInfo);
            else
                return true;
        }
        
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns>返回是否通信成功</returns>
        public bool RemoveObject(ObjectListElement aObject)
        {
            // Sends the same element encoding as AddObject; the only difference is method 4.
            MethodID = 4;         
            string xmlInfo = "";
            string recvInfo = "";
            if (BuildXmlTextFromObjectType(aObject,ref xmlInfo, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (recvInfo.Length > 0)           
                return ParseXML.ParseActionResponseNoData(recvInfo);            
            else
                return true;
        }

        /// <summary>
        /// Encodes one object-list element as a four-member structure (class id, version, logical
        /// name, access rights) and wraps it in a set or action request. Numbers are written as
        /// upper-case hex padded to the element's width: class id 8 gives "0008" and version 2
        /// gives "02". Access rights form a two-member structure holding an attribute-access array
        /// and a method-access array.
        /// </summary>
        private bool BuildXmlTextFromObjectType(ObjectListElement aObject, ref string outXmlText, XmlType xmlType)
        {            
            XmlDocument xmlDoc = new XmlDocument();

            //Structure 1
            XmlElement xmlStructure1 = xmlDoc.CreateElement("Structure");
            // Qty is the member count in four hex digits. "0004" covers class id, version, logical
            // name and the access-rights structure appended below.
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = "0004";
            xmlStructure1.SetAttributeNode(xmlAttribute);
            //layer 2
            XmlElement xmlLongUnsigned = xmlDoc.CreateElement("LongUnsigned");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = aObject.ClassId.ToString("X4");
            xmlLongUnsigned.SetAttributeNode(xmlAttribute);
            xmlStructure1.AppendChild(xmlLongUnsigned);

            XmlElement xmlUnsigned = xmlDoc.CreateElement("Unsigned");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = aObject.Version.ToString("X2");
            xmlUnsigned.SetAttributeNode(xmlAttribute);
            xmlStructure1.AppendChild(xmlUnsigned);

            XmlElement xmlOctetString = xmlDoc.CreateElement("OctetString");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // The logical name is copied as the element holds it, with no conversion.
            xmlAttribute.Value = aObject.LogicalName;
            xmlOctetString.SetAttributeNode(xmlAttribute);
            xmlStructure1.AppendChild(xmlOctetString);
            //structure 2
            XmlElement xmlStructure2 = xmlDoc.CreateElement("Structure");
            xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = "0002";
            xmlStructure2.SetAttributeNode(xmlAttribute);
            xmlStructure1.AppendChild(xmlStructure2);

            XmlElement xmlArray3 = xmlDoc.CreateElement("Array");
            xmlAttribute = xmlDoc.CreateAttribute("Qty");
            // An AttributeAccess of three items gives Qty "0003". The array must not be null,
            // since its Length is read here and the loop walks it.
            xmlAttribute.Value = aObject.AccessRight.AttributeAccess.Length.ToString("X4");
            xmlArray3.SetAttributeNode(xmlAttribute);
            xmlStructure2.AppendChild(xmlArray3);

            XmlElement xmlStructure4, xmlValue;
            // Each attribute item becomes a three-member structure: the attribute id as Integer,
            // the access mode's int value as Enum, then the selectors.
            foreach (AttributeAccessItem item in aObject.AccessRight.AttributeAccess)
            {
                xmlStructure4 = xmlDoc.CreateElement("Structure");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                xmlAttribute.Value = "0003";
                xmlStructure4.SetAttributeNode(xmlAttribute);
                xmlArray3.AppendChild(xmlStructure4);

                xmlValue = xmlDoc.CreateElement("Integer");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = item.AttributeId.ToString("X2");
                xmlValue.SetAttributeNode(xmlAttribute);
                xmlStructure4.AppendChild(xmlValue);

                xmlValue = xmlDoc.CreateElement("Enum");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = ((int)item.AccessMode).ToString("X2");
                xmlValue.SetAttributeNode(xmlAttribute);
                xmlStructure4.AppendChild(xmlValue);

                // A null selector array is written as NullData. A non-null one, even an empty one,
                // becomes an Array: selectors {1, 2} give Qty "0002" with Integer values "01" and
                // "02".
                if (item.AccessSelectors == null)
                {
                    xmlValue = xmlDoc.CreateElement("NullData");
                    xmlStructure4.AppendChild(xmlValue);
                }
                else
                {
                    xmlValue = xmlDoc.CreateElement("Array");
                    xmlAttribute = xmlDoc.CreateAttribute("Qty");
                    xmlAttribute.Value = item.AccessSelectors.Length.ToString("X4");
                    xmlValue.SetAttributeNode(xmlAttribute);
                    xmlStructure4.AppendChild(xmlValue);

                    XmlElement xmlCompactArray;
                    foreach (int type in item.AccessSelectors)
                    {
                        xmlCompactArray = xmlDoc.CreateElement("Integer");
                        xmlAttribute = xmlDoc.CreateAttribute("Value");
                        xmlAttribute.Value = type.ToString("X2");
                        xmlCompactArray.SetAttributeNode(xmlAttribute);
                        xmlValue.AppendChild(xmlCompactArray);
                    }
                 }               
             }

            xmlArray3 = xmlDoc.CreateElement("Array");
            xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = aObject.AccessRight.MethodAccess.Length.ToString("X4");
            xmlArray3.SetAttributeNode(xmlAttribute);
            xmlStructure2.AppendChild(xmlArray3);
            
            // Method items are two-member structures of method id and access mode. AccessMode is
            // formatted directly here, without the int cast used for attribute items.
            foreach (MethodAccessItem item in aObject.AccessRight.MethodAccess)
            {
                xmlStructure4 = xmlDoc.CreateElement("Structure");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                xmlAttribute.Value = "0002";
                xmlStructure4.SetAttributeNode(xmlAttribute);
                xmlArray3.AppendChild(xmlStructure4);

                xmlValue = xmlDoc.CreateElement("Integer");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = item.MethodId.ToString("X2");
                xmlValue.SetAttributeNode(xmlAttribute);
                xmlStructure4.AppendChild(xmlValue);

                xmlValue = xmlDoc.CreateElement("Enum");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = item.AccessMode.ToString("X2");
                xmlValue.SetAttributeNode(xmlAttribute);
                xmlStructure4.AppendChild(xmlValue);
            }   
                      
            // Same ConfirmService choice of service-class byte as in GetRequestNormal.
            byte serviceClass;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                serviceClass = 0xC1;
            }
            else
            {
                serviceClass = 0x81;
            }

            // A set request targets AttributeID and an action request targets MethodID. Both carry
            // xmlStructure1 as the value, with xmlDoc passed alongside.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance setObject = new ObjectInstance();
                setObject.CLSID = classId;
                setObject.OBISCode = OBISCode;
                setObject.AttrID = AttributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(serviceClass, setObject, xmlDoc, xmlStructure1);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance actionObject = new ObjectInstance();
                actionObject.CLSID = classId;
                actionObject.OBISCode = OBISCode;
                actionObject.MethodID = MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal(serviceClass, actionObject, xmlDoc, xmlStructure1);
            }
            return true;
        }
    }
}
