/*
 * Reads, writes and invokes methods on one DLMS object through XML exchanged with
 * ClDLMS.ProtocolManager. GetRequest builds a normal get request for the current OBISCode and
 * AttributeID, sends it, and copies the "Data1" entry of the parsed reply into the field for that
 * attribute. SetRequest goes the other way, serialising the field picked by AttributeID into a set
 * request. The three method wrappers each set MethodID, build an action request from a
 * caller-supplied parameter object and send it; methods 1 and 3 then walk the ReturnParameters
 * node of the reply into a response object. Every call is a blocking round trip that reports
 * success only as a bool, with some failure texts left in ClassDLMS.resMessage.
 */
namespace Melsazo.DLMS
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;

    public class ClassDataProtection : ClassBase
    {
        /// <summary>
        /// Attribute 2, kept as a string both when read by GetRequest and when sent back by
        /// SetRequest.
        /// </summary>
        private string _protection_buffer;
        private List<protection_parameters_element> _protection_parameters_get;
        private List<protection_parameters_element> _protection_parameters_set;
        /// <summary>
        /// Attribute 6. SetRequest sends it as RegisterType.Enum, and GetRequest unboxes the reply
        /// with (byte), so the parsed value must be a boxed byte or the cast throws.
        /// </summary>
        private byte _required_protection;
        private List<object_definition> _protection_object_list;
        public string protection_buffer
        {
            get
            {
                return this._protection_buffer;
            }
            set
            {
                this._protection_buffer = value;
            }
        }

        public List<object_definition> protection_object_list
        {
            get
            {
                return this._protection_object_list;
            }
            set
            {
                this._protection_object_list = value;
            }
        }

        public List<protection_parameters_element> protection_parameters_get
        {
            get
            {
                return this._protection_parameters_get;
            }
            set
            {
                this._protection_parameters_get = value;
            }
        }

        public List<protection_parameters_element> protection_parameters_set
        {
            get
            {
                return this._protection_parameters_set;
            }
            set
            {
                this._protection_parameters_set = value;
            }
        }

        public byte required_protection
        {
            get
            {
                return this._required_protection;
            }
            set
            {
                this._required_protection = value;
            }
        }

        public ClassDataProtection(ClassDLMS DLMS) : base(DLMS)
        {
            // Requests built from this instance carry class id 30.
            base.classId = 30;
        }
        public ClassDataProtection()
        {
        }
        /// <summary>
        /// Fetches only the attribute named by AttributeID and overwrites just that one field; the
        /// other fields keep whatever they held before.
        /// </summary>
        public override bool GetRequest()
        {
            var objectList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.AttrID = this.AttributeID;
            objectList.Add(objectInstance);
            // With ConfirmService on, 0x40 is ORed into 129, giving 193; otherwise 129 is sent
            // unchanged.
            byte Priority = this.ClDLMS.CommunicationParam.AARQParam.ConfirmService ? (byte)(129 | 0x40) : (byte)129;
            string sendXml = ParseXML.BuildGetRequestNormal(Priority, objectInstance);
            string recvXml = "";
            // A transport failure returns false without setting ClassDLMS.resMessage.
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            Hashtable data = new Hashtable();
            Hashtable dataBlock = new Hashtable();
            // When parsing succeeds the table goes through GetBlockData, which may return null and
            // so end the call with false; when parsing fails, the table as the parser left it is
            // checked directly.
            if (ParseXML.ParseXmlToData(ref recvXml, objectList, ref data))
            {
                dataBlock = this.ClDLMS.ProtocolManager.GetBlockData(data, objectList, false);
            }
            else
            {
                dataBlock = data;
            }
            if (dataBlock == null)
            {
                return false;
            }
            if (!dataBlock.ContainsKey("Data1"))
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            if (dataBlock["Data1"] == null)
            {
                return false;
            }
            string response = dataBlock["Data1"].ToString();
            string resstr = @"DataAccessError";
            // Case-insensitive prefix test: any response text whose first 15 characters spell
            // "DataAccessError" in any case is treated as an error and copied to resMessage.
            // Shorter text never matches.
            if (string.Compare(resstr, 0, response, 0, resstr.Length, true) == 0)
            {
                ClassDLMS.resMessage = response;
                return false;
            }
            // An AttrID outside 1 to 6 changes no field but still returns true. The casts are not
            // guarded, so a parsed value of another type throws InvalidCastException out of the
            // method.
            switch (objectInstance.AttrID)
            {
                case 1:
                    this.LogicalName = (string)dataBlock["Data1"];
                    break;

                case 2:
                    this._protection_buffer = (string)dataBlock["Data1"];
                    break;

                case 3:
                    this._protection_object_list = (List<object_definition>)dataBlock["Data1"];
                    break;

                case 4:
                    this._protection_parameters_get = (List<protection_parameters_element>)dataBlock["Data1"];
                    break;

                case 5:
                    this._protection_parameters_set = (List<protection_parameters_element>)dataBlock["Data1"];
                    break;
                case 6:
                    this._required_protection = (byte)dataBlock["Data1"];
                    break;
            }
            return true;
        }

        /// <summary>
        /// Sends the field picked by AttributeID. It returns false if the text cannot be built, the
        /// exchange fails, or the set response does not parse as success.
        /// </summary>
        public override bool SetRequest()
        {
            string sendXml = "";
            string recvXml = "";
            bool valid = false;
            // Attribute 1 and any id outside 2 to 6 leave valid false, so nothing is sent and the
            // call returns false.
            switch (this.AttributeID)
            {                
                case 2:
                    valid = base.BuildXmlTextFromObjectType(this._protection_buffer, ref sendXml, XmlType.SetRequestNormal);
                    break;

                case 3:
                    valid = base.BuildXmlTextFromObjectType(this._protection_object_list, ref sendXml, XmlType.SetRequestNormal);
                    break;

                case 4:
                    valid = base.BuildXmlTextFromObjectType(this._protection_parameters_get, ref sendXml, XmlType.SetRequestNormal);
                    break;
                case 5:
                    valid = base.BuildXmlTextFromObjectType(this._protection_parameters_set, ref sendXml, XmlType.SetRequestNormal);
                    break;
                case 6:
                    valid = base.BuildXmlTextFromObjectType(this._required_protection, ref sendXml, XmlType.SetRequestNormal, RegisterType.Enum);
                    break;
            }
            if (!valid)
            {
                return false;
            }
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            // An empty reply is taken as success; otherwise ParseSetResponse decides.
            return ((recvXml.Length <= 0) || ParseXML.ParseSetResponse(recvXml));
        }
        /// <summary>
        /// Method 1: 
        /// </summary>
        /// <param name="inParam">get_protected_attributes_request</param>
        /// <param name="outParam">get_protected_attributes_response</param>
        /// <returns>bool</returns>
        public bool get_protected_attributes(get_protected_attributes_request inParam,
                                          ref get_protected_attributes_response outParam)
        {
            // Reset first, so a caller whose call fails gets an empty response object rather than
            // the value it passed in.
            outParam = new get_protected_attributes_response();
            string sendXml = "";
            string recvXml = "";
            // Set before the request text is built, and it stays set on the instance after the
            // call.
            this.MethodID = 1;
            if (base.BuildXmlTextFromObjectType(inParam, ref sendXml, XmlType.ActionRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
                {
                    return false;
                }
                XmlDocument doc = new XmlDocument();
                // LoadXml sits outside the try, so a reply that is not well-formed XML throws
                // XmlException out of the method instead of returning false.
                doc.LoadXml(recvXml);
                XmlNode aNode = doc.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");
                // If the ReturnParameters path is missing, aNode is null and reading FirstChild
                // throws inside the try, which turns into false. Any error from the conversion
                // helper is caught the same way.
                try
                {
                    outParam = XmlTo_get_protected_attributes_response(aNode.FirstChild);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Expects the given node's first child to hold the protection parameter list and its next
        /// sibling to carry a Value attribute. A missing node or attribute throws, and the caller
        /// catches it.
        /// </summary>
        private get_protected_attributes_response XmlTo_get_protected_attributes_response(XmlNode aNode)
        {
            get_protected_attributes_response baseData = new get_protected_attributes_response();
            XmlNode subNode = aNode.FirstChild;
            baseData.protection_parameters = ParseXML.XmlToList_protection_parameters_element(subNode);
            subNode = subNode.NextSibling;
            baseData.protected_attributes = subNode.Attributes["Value"].Value;
            return baseData;
        }
        /// <summary>
        /// Method 2: 
        /// </summary>
        /// <param name="data">set_protected_attributes_request</param>
        /// <returns>bool</returns>
        public bool set_protected_attributes(set_protected_attributes_request data)
        {
            // Method 2 returns no data, so only success is reported.
            this.MethodID = 2;
            string sendXml = "";
            string recvXml = "";
            if (base.BuildXmlTextFromObjectType(data, ref sendXml, XmlType.ActionRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // An empty reply counts as success; otherwise ParseActionResponseNoData decides.
            return ((recvXml.Length == 0) || ParseXML.ParseActionResponseNoData(recvXml));
        }

        /// <summary>
        /// Method 3: 
        /// </summary>
        /// <param name="inParam">invoke_protected_method_request</param>
        /// <param name="outParam">invoke_protected_method_response</param>
        /// <returns>bool</returns>
        public bool invoke_protected_method(invoke_protected_method_request inParam,
                                           ref invoke_protected_method_response outParam)
        {
            // Same flow as get_protected_attributes: reset outParam, send method 3, then convert
            // the ReturnParameters node, with parse failures caught.
            outParam = new invoke_protected_method_response();
            string sendXml = "";
            string recvXml = "";
            this.MethodID = 3;
            if (base.BuildXmlTextFromObjectType(inParam, ref sendXml, XmlType.ActionRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
                {
                    return false;
                }
                XmlDocument doc = new XmlDocument();
                // Outside the try, as in method 1, so malformed XML throws to the caller.
                doc.LoadXml(recvXml);
                XmlNode aNode = doc.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");
                try
                {
                    outParam = XmlTo_invoke_protected_method_response(aNode.FirstChild);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Same layout as the method 1 reply, a parameter list followed by a sibling whose Value
        /// attribute becomes protected_method_return_parameters.
        /// </summary>
        private invoke_protected_method_response XmlTo_invoke_protected_method_response(XmlNode aNode)
        {
            invoke_protected_method_response baseData = new invoke_protected_method_response();
            XmlNode subNode = aNode.FirstChild;
            baseData.protection_parameters = ParseXML.XmlToList_protection_parameters_element(subNode);
            subNode = subNode.NextSibling;
            baseData.protected_method_return_parameters = subNode.Attributes["Value"].Value;
            return baseData;
        }
    }
}
