/*
 * Configures a device's NTP client through a COSEM object of class 100 and asks it to synchronize.
 * The caller sets the inherited OBISCode and AttributeID, then calls GetRequest to copy that
 * attribute into its backing field or SetRequest to send the field. The attributes are 2
 * activation flag, 3 server address, 4 port, 5 authentication method, 6 key list and 7 client key.
 * The address is converted between octet-string and plain text on both read and write, while the
 * client key passes through unchanged. Synchronize sends method 1 with an Integer 0 argument; the
 * key list is serialized by a local BuildXmlTextFromObjectType, whose action branch reads the
 * MethodID field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Only the constructor that takes a ClassDLMS is declared, so every instance is created with
    /// classId 100 and a ClassDLMS passed to the base.
    /// </summary>
    public class ClassNTPSetup : ClassBase
    {
        /// <summary>
        /// Attribute 2, exchanged as a DLMS boolean.
        /// </summary>
        private bool activated;
        /// <summary>
        /// Attribute 3, kept as plain text. The wire form is produced by StringToOctetString and
        /// read back by OctetStringToString.
        /// </summary>
        private string serverAddress;
        /// <summary>
        /// Attribute 4 is stored as int but read through Convert.ToUInt16, so read values stay
        /// within 0 to 65535 and a larger reply throws OverflowException. Writes go out as
        /// LongUnsigned.
        /// </summary>
        private int serverPort;
        /// <summary>
        /// Attribute 5 is written as an Enum through the base-class builder and read by converting
        /// the reply's text to Int32.
        /// </summary>
        private Authentication_method authenticationMethod;
        /// <summary>
        /// Attribute 6. Each entry pairs a KeyID with a Key and is serialized by the local
        /// BuildXmlTextFromObjectType.
        /// </summary>
        private List<AuthenticationKey> authenticationKeys;
        /// <summary>
        /// Attribute 7 is kept exactly as the reply string and sent back the same way.
        /// </summary>
        private string clientKey;

        public ClassNTPSetup(ClassDLMS cDlms)
            : base(cDlms)
        {
            classId = 100;
        }
        public bool Activated
        {
            get { return activated; }
            set { this.activated = value; }
        }
        /// <summary>
        /// contains the NTP server IP address or the NTP server URL in octet-string coded ASCII format.
        /// </summary>
        public string ServerAddress
        {
            get { return serverAddress; }
            set { this.serverAddress = value; }
        }
        /// <summary>
        /// contains the NTP server IP port number as a 16-bit unsigned integer value.
        /// </summary>
        public int ServerPort
        {
            get { return serverPort; }
            set { this.serverPort = value; }
        }
        /// <summary>
        /// Shall indicate the symmetric authentication algorithm that the meter shall use with the NTP server.
        /// </summary>
        public Authentication_method AuthenticationMethod
        {
            get { return authenticationMethod; }
            set { this.authenticationMethod = value; }
        }
        /// <summary>
        /// Shall contain a list of the authentication key-identifiers (keyid) and their corresponding symmetric keys. 
        /// It is a pair of: this.KeyID, this.Key.
        /// </summary>
        public List<AuthenticationKey> AuthenticationKeys
        {
            get { return authenticationKeys; }
            set { this.authenticationKeys = value; }
        }
        public string ClientKey
        {
            get { return clientKey; }
            set { this.clientKey = value; }
        }
        /// <summary>
        /// Builds, exchanges, parses and passes the reply through GetBlockData. It returns false
        /// and sets ClassDLMS.resMessage for a missing Data1 or a DataAccessError prefix. IDs above
        /// 7 return true with no change.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            attrList.Add(objectInstance);

            // Bit 0x40 is the only difference and follows ConfirmService.
            byte priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                priority = 0xC1;
            else
                priority = 0x81;

            string requestXmlText = ParseXML.BuildGetRequestNormal(priority, objectInstance);
            string responseXmlText = "";

            if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                return false;

            Hashtable rspData = new Hashtable();
            Hashtable baseRspData = new Hashtable();
            if (ParseXML.ParseXmlToData(ref responseXmlText, attrList, ref rspData))
            {
                baseRspData = ClDLMS.ProtocolManager.GetBlockData(rspData, attrList, false);
            }
            else
            {
                baseRspData = rspData;
            }
            if (baseRspData == null)
                return false;

            if (baseRspData.ContainsKey("Data1"))
            {
                if (baseRspData["Data1"] == null)
                    return false;

                string crc = "DataAccessError";
                string sErrorMsg = baseRspData["Data1"].ToString();

                if (string.Compare(crc, 0, sErrorMsg, 0, crc.Length, true) == 0)
                {
                    ClassDLMS.resMessage = sErrorMsg;
                    return false;
                }

                // Attributes 4 and 5 convert through Data1.ToString, so any boxed number whose
                // text is a plain decimal works; a boxed byte 123 gives port 123. The other
                // attributes unbox and need the exact type.
                if (objectInstance.AttrID == 1)
                    this.LogicalName = (string)baseRspData["Data1"];
                else if (objectInstance.AttrID == 2)
                    this.activated = (bool)baseRspData["Data1"];
                else if (objectInstance.AttrID == 3)
                    this.serverAddress = UsefulFunction.OctetStringToString((string)baseRspData["Data1"]);
                else if (objectInstance.AttrID == 4)
                    this.serverPort = Convert.ToUInt16(baseRspData["Data1"].ToString());
                else if (objectInstance.AttrID == 5)
                    this.AuthenticationMethod = (Authentication_method)Convert.ToInt32(baseRspData["Data1"].ToString());
                else if (objectInstance.AttrID == 6)
                    this.authenticationKeys = (List<AuthenticationKey>)baseRspData["Data1"];
                else if (objectInstance.AttrID == 7)
                    this.clientKey = (string)baseRspData["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }
        /// <summary>
        /// Attribute 1 and unlisted IDs return false without sending. Attribute 3 is converted to
        /// octet-string form before sending, and attribute 7 is not.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
                return SetBooleanRequest(activated);
            else if (AttributeID == 3)
                return SetOctectStringRequest(UsefulFunction.StringToOctetString(serverAddress));
            else if (AttributeID == 4)
                return SetIntegerRequest((object)serverPort, RegisterType.LongUnsigned);
            else if (AttributeID == 5)
                return SetAuthenticationMethod(authenticationMethod);
            else if (AttributeID == 6)
                return SetAuthenticationKeys(authenticationKeys);
            else if (AttributeID == 7)
                return SetOctectStringRequest(clientKey);
            else
                return false;
        }
        /// <summary>
        /// Encodes the method through the base-class object overload with RegisterType.Enum.
        /// Returns false if building or the exchange fails.
        /// </summary>
        private bool SetAuthenticationMethod(Authentication_method authenticationMethod)
        {
            string requestXmlText = "";
            string responseXmlText = "";
            if (BuildXmlTextFromObjectType((object)authenticationMethod, ref requestXmlText, XmlType.SetRequestNormal, RegisterType.Enum))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                    return false;
            }
            else
                return false;
            // As with the other setters, an empty reply here is reported as success.
            if (responseXmlText.Length > 0)
                return ParseXML.ParseSetResponse(responseXmlText);
            else
                return true;
        }
        /// <summary>
        /// Same flow for the key list, using the local overload below with SetRequestNormal.
        /// </summary>
        private bool SetAuthenticationKeys(List<AuthenticationKey> AuthenticationKeyList)
        {
            string requestXmlText = "";
            string responseXmlText = "";
            if (BuildXmlTextFromObjectType(AuthenticationKeyList, ref requestXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                    return false;
            }
            else
                return false;

            if (responseXmlText.Length > 0)
                return ParseXML.ParseSetResponse(responseXmlText);
            else
                return true;
        }
        /// <summary>
        /// Sets the MethodID field to 1 as a side effect, then builds an action request for method
        /// 1 whose argument is an Integer element with Value 00. The reply is checked with
        /// ParseSetResponse, and an empty reply counts as success.
        /// </summary>
        public bool Synchronize()
        {
            this.MethodID = 1;
            string requestXmlText = "";

            byte priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                priority = 0xC1;
            else
                priority = 0x81;

            string responseXmlText = "";

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            XmlElement elemData = doc.CreateElement("Integer");

            XmlAttribute attr;

            attr = doc.CreateAttribute("Value");
            attr.Value = 0x00.ToString("X2");
            elemData.SetAttributeNode(attr);


            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = OBISCode;
            objInstance.MethodID = 1;

            requestXmlText = ParseXML.BuildActionRequestNormal(priority, objInstance, doc, elemData);

            if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                return false;
            if (responseXmlText.Length > 0)
                return ParseXML.ParseSetResponse(responseXmlText);
            else
                return true;
        }

        /// <summary>
        /// Builds an Array whose Qty is the key count in four hex digits. Each item is a
        /// two-element Structure: KeyID as an eight-digit hex DoubleLongUnsigned, so KeyID 26 gives
        /// 0000001A, and Key as an OctetString passed unchanged. data must not be null, because its
        /// Count is read first.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<AuthenticationKey> data, ref string outXmlText, XmlType xmlType)
        {

            XmlDocument doc = new XmlDocument();
            //Create the Content Element
            XmlElement elemData = doc.CreateElement("Array");

            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = data.Count.ToString("X4");
            elemData.SetAttributeNode(attr);

            foreach (AuthenticationKey authenticationKey in data)
            {
                XmlElement elemStructure = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                attr.Value = "0002";
                elemStructure.SetAttributeNode(attr);
                XmlElement elem;
                elem = doc.CreateElement("DoubleLongUnsigned");
                attr = doc.CreateAttribute("Value");
                attr.Value = authenticationKey.KeyID.ToString("X8");
                elem.SetAttributeNode(attr);
                elemStructure.AppendChild(elem);

                elem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                attr.Value = authenticationKey.Key;
                elem.SetAttributeNode(attr);
                elemStructure.AppendChild(elem);

                elemData.AppendChild(elemStructure);
            }

            byte priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                priority = 0xC1;
            else
                priority = 0x81;

            // xmlType selects either a set request on AttributeID or an action request on the
            // MethodID field, so an action needs MethodID set beforehand, as Synchronize does. Any
            // other xmlType leaves outXmlText as it came in.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = OBISCode;
                objInstance.AttrID = AttributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(priority, objInstance, doc, elemData);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = OBISCode;
                objInstance.MethodID = MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal(priority, objInstance, doc, elemData);
            }

            return true;
        }
    }

}
