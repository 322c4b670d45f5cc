/*
 * Reads and writes the attributes of a DLMS object of class id 44 through the ClassDLMS passed to
 * the constructor. GetRequest sends one Get for AttributeID and stores the decoded value in the
 * matching field. SetRequest sends the current field for AttributeID, and passes the option lists
 * and the authentication data through private builders that produce set-request XML. Every
 * exchange goes through ProtocolManager.SendRecvXml, and failure text is left in the static
 * ClassDLMS.resMessage, which all objects share. Callers set OBISCode and AttributeID first, and
 * for a set they fill the fields before calling.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassPPPSetup : ClassBase
    {
        private string phyReference = "";
        public string PhyReference
        {
            get { return phyReference; }
            set { phyReference = value; }
        }
        /// <summary>
        /// Has no initializer, so it is null until GetRequest with attribute 3 or the setter fills
        /// it, and SetLCP_Options is then handed null.
        /// </summary>
        private List<LCP_options_type_element> lCP_options;
        public List<LCP_options_type_element> LCP_options
        {
            get { return lCP_options; }
            set { lCP_options = value; }
        }
        /// <summary>
        /// Null until GetRequest with attribute 4 or the setter fills it.
        /// </summary>
        private List<IPCP_options_type_element> iPCP_options;
        public List<IPCP_options_type_element> IPCP_options
        {
            get { return iPCP_options; }
            set { iPCP_options = value; }
        }
        /// <summary>
        /// Decides which of the following fields matter: userName with papPassword for PapLogin,
        /// and userName with algorithmId for ChapAlgorithm.
        /// </summary>
        private PppAuthenticationType authenticationType;
        public PppAuthenticationType AuthenticationType
        {
            get { return authenticationType; }
            set { authenticationType = value; }
        }
        /// <summary>
        /// Shared by both authentication types; the set builders turn it into an octet string with
        /// StringToOctetString.
        /// </summary>
        private string userName = "";
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// Sent only when authenticationType is PapLogin.
        /// </summary>
        private string papPassword = "";
        public string PapPassword
        {
            get { return papPassword; }
            set { papPassword = value; }
        }
        /// <summary>
        /// Sent only when authenticationType is ChapAlgorithm.
        /// </summary>
        private byte algorithmId;
        public byte AlgorithmId
        {
            get { return algorithmId; }
            set { algorithmId = value; }
        }
        /// <summary>
        /// Fixes classId at 44, so every request this object builds carries that class id.
        /// </summary>
        public ClassPPPSetup(ClassDLMS cDlms)
            : base(cDlms)
        {
            this.classId = 44;
        }
        /// <summary>
        /// Calls the base class's parameterless constructor instead of passing a ClassDLMS, and
        /// sets no classId.
        /// </summary>
        internal ClassPPPSetup()
        { }
        public override bool GetRequest()
        {
            // objs lists the one attribute requested and is handed to both the parser and
            // GetBlockData together with the reply.
            List<ObjectInstance> objs = new List<ObjectInstance>();
            ObjectInstance tmp = new ObjectInstance();
            tmp.CLSID = this.classId;
            tmp.OBISCode = this.OBISCode;
            tmp.AttrID = this.AttributeID;
            objs.Add(tmp);
            // The byte given to the request builder depends only on ConfirmService from the
            // association parameters.
            byte confirmed;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                confirmed = 0xC1;
            }
            else
            {
                confirmed = 0x81;
            }
            string requestXmlText = ParseXML.BuildGetRequestNormal(confirmed, tmp);
            string recvText = "";
            // A failed exchange returns false at once, and every field keeps its earlier value.
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref recvText))
            {
                return false;
            }
            Hashtable htResult = new Hashtable();
            Hashtable htBlockResult = new Hashtable();
            // A successful parse goes through GetBlockData. Otherwise the parser's table is used
            // as it is.
            if (ParseXML.ParseXmlToData(ref recvText, objs, ref htResult))
                htBlockResult = ClDLMS.ProtocolManager.GetBlockData(htResult, objs, false);
            else
                htBlockResult = htResult;
            // A null table from either path means there is no usable reply.
            if (htBlockResult == null)
            {
                return false;
            }
            if (htBlockResult.ContainsKey("Data1"))
            {
                if (htBlockResult["Data1"] == null)
                    return false;
                // The comparison ignores case and covers only the first 15 characters, the length
                // of DataAccessError. Any reply text that begins with it is copied to resMessage
                // instead of being stored in a field, while shorter text never matches.
                string dataAccErr = ("DataAccessError");
                string resstr = htBlockResult["Data1"].ToString();
                if (string.Compare(dataAccErr, 0, resstr, 0, dataAccErr.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resstr;
                    return false;
                }
                // Each branch casts Data1 to that attribute's stored type, and a value of another
                // type throws InvalidCastException instead of returning false. An AttrID outside 1
                // to 5 matches no branch, so the call still returns true with no field changed.
                if (tmp.AttrID == 0x01)
                {
                    this.LogicalName = (string)htBlockResult["Data1"];
                }
                else if (tmp.AttrID == 0x02)
                {
                    phyReference = (string)htBlockResult["Data1"];
                }
                else if (tmp.AttrID == 0x03)
                {
                    this.lCP_options = (List<LCP_options_type_element>)htBlockResult["Data1"];
                }
                else if (tmp.AttrID == 0x04)
                {
                    this.iPCP_options = (List<IPCP_options_type_element>)htBlockResult["Data1"];
                }
                else if (tmp.AttrID == 0x05)
                {
                    // Only the part matching the returned Type is copied: PapLogin fills userName
                    // and papPassword, and ChapAlgorithm fills userName and algorithmId. Any other
                    // type updates authenticationType and leaves the three fields as they were.
                    PppAuthenticationComplex tmp1 = (PppAuthenticationComplex)htBlockResult["Data1"];
                    this.authenticationType = tmp1.Type;
                    if (authenticationType == PppAuthenticationType.PapLogin)
                    {
                        this.userName = tmp1.PapLogin.UserName;
                        this.papPassword = tmp1.PapLogin.PapPassword;
                    }
                    else if (authenticationType == PppAuthenticationType.ChapAlgorithm)
                    {
                        this.userName = tmp1.ChapAlgorithm.UserName;
                        this.algorithmId = tmp1.ChapAlgorithm.AlgorithmId;
                    }
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }
        public override bool SetRequest()
        {
            // Attribute 1 and ids above 5 end in the else branch, which sets a message and sends
            // nothing.
            if (this.AttributeID == 0x02)
            {
                return SetOctectStringRequest(phyReference);
            }
            else if (this.AttributeID == 0x03)
            {
                return SetLCP_Options(lCP_options);
            }
            else if (this.AttributeID == 0x04)
            {
                return SetIPCP_Options(iPCP_options);
            }
            else if (this.AttributeID == 0x05)
            {
                // Attribute 5 is built from authenticationType and its matching fields rather than
                // from one field.
                return SetPapAuthentication();
            }
            else
            {
                ClassDLMS.resMessage = "This attribute is not support setting";
                return false;
            }
        }
        /// <summary>
        /// Builds set-request XML from the list, exchanges it and reads the reply. A build or send
        /// failure returns false without setting a message here. An empty reply counts as success;
        /// otherwise ParseSetResponse decides the result.
        /// </summary>
        private bool SetLCP_Options(List<LCP_options_type_element> list)
        {
            string requestXmlText = "";
            string recvText = "";
            if (BuildXmlTextFromObjectType(list, ref requestXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref recvText))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (recvText.Length > 0)
            {
                return ParseXML.ParseSetResponse(recvText);
            }
            return true;
        }
        /// <summary>
        /// Follows the same flow as SetLCP_Options, using the IPCP list for attribute 4.
        /// </summary>
        private bool SetIPCP_Options(List<IPCP_options_type_element> list)
        {
            string requestXmlText = "";
            string recvText = "";
            if (BuildXmlTextFromObjectType(list, ref requestXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref recvText))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (recvText.Length > 0)
            {
                return ParseXML.ParseSetResponse(recvText);
            }
            return true;
        }
        /// <summary>
        /// Copies the stored fields into a new PppAuthenticationComplex and sends only the
        /// sub-structure for the current type, either PapLogin or ChapAlgorithm. Any other type is
        /// refused with a message before anything is sent.
        /// </summary>
        private bool SetPapAuthentication()
        {
            string requestXmlText = "";
            string recvText = "";
            bool ok;
            PppAuthenticationComplex tmp = new PppAuthenticationComplex();
            tmp.Type = this.authenticationType;
            if (authenticationType == PppAuthenticationType.PapLogin)
            {
                tmp.PapLogin.UserName = userName;
                tmp.PapLogin.PapPassword = papPassword;
                ok = BuildXmlTextFromObjectType(tmp.PapLogin, ref requestXmlText, XmlType.SetRequestNormal);
            }
            else if (authenticationType == PppAuthenticationType.ChapAlgorithm)
            {
                tmp.ChapAlgorithm.UserName = userName;
                tmp.ChapAlgorithm.AlgorithmId = algorithmId;
                ok = BuildXmlTextFromObjectType(tmp.ChapAlgorithm, ref requestXmlText, XmlType.SetRequestNormal);
            }
            else
            {
                ClassDLMS.resMessage = "PppAuthenticationType Not Supported";
                return false;
            }
            if (ok)
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref recvText))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // No reply text is read as success; otherwise the parsed set response is returned.
            if (recvText.Length > 0)
            {
                return ParseXML.ParseSetResponse(recvText);
            }
            return true;
        }
        /// <summary>
        /// Builds the attribute 5 value as a two-element structure: the user name as an octet
        /// string, then the algorithm id as an unsigned. It wraps this in a normal set request
        /// carrying this object's class id, OBIS code and attribute. Its only return is true.
        /// </summary>
        private bool BuildXmlTextFromObjectType(PppAuthChapAlgorithm tmp, ref string xmlText, XmlType buildType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Structure");
            XmlAttribute qtyAttr = doc.CreateAttribute("Qty");
            // Qty is the element count written as four digits, and it must match the two children
            // appended below.
            qtyAttr.Value = "0002";
            root.SetAttributeNode(qtyAttr);
            XmlElement userNameElem = doc.CreateElement("OctetString");
            // The qtyAttr variable is reused for each Value attribute. Each CreateAttribute call
            // makes a new node, so the Qty attribute already on root stays in place.
            qtyAttr = doc.CreateAttribute("Value");
            qtyAttr.Value = UsefulFunction.StringToOctetString(tmp.UserName);
            userNameElem.SetAttributeNode(qtyAttr);
            root.AppendChild(userNameElem);
            XmlElement algorithmId = doc.CreateElement("Unsigned");
            qtyAttr = doc.CreateAttribute("Value");
            // X2 gives two uppercase hex digits, so 5 becomes 05 and 200 becomes C8.
            qtyAttr.Value = tmp.AlgorithmId.ToString("X2");
            algorithmId.SetAttributeNode(qtyAttr);
            root.AppendChild(algorithmId);
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.AttrID = this.AttributeID;
            byte confirmed;
            // Makes the same ConfirmService choice as GetRequest.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                confirmed = 0xC1;
            }
            else
            {
                confirmed = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(confirmed, objInstance, doc, root);
            return true;
        }
        /// <summary>
        /// Uses the same layout as the CHAP overload, but the second element is the password as an
        /// octet string.
        /// </summary>
        private bool BuildXmlTextFromObjectType(PppAuthPapLogin tmp, ref string xmlText, XmlType buildType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Structure");
            XmlAttribute qtyAttr = doc.CreateAttribute("Qty");
            qtyAttr.Value = "0002";
            root.SetAttributeNode(qtyAttr);
            XmlElement userNameElem = doc.CreateElement("OctetString");
            qtyAttr = doc.CreateAttribute("Value");
            qtyAttr.Value = UsefulFunction.StringToOctetString(tmp.UserName);
            userNameElem.SetAttributeNode(qtyAttr);
            root.AppendChild(userNameElem);
            // The password must follow the user name, because that order makes up the structure
            // that is sent.
            XmlElement papPwd = doc.CreateElement("OctetString");
            qtyAttr = doc.CreateAttribute("Value");
            qtyAttr.Value = UsefulFunction.StringToOctetString(tmp.PapPassword);
            papPwd.SetAttributeNode(qtyAttr);
            root.AppendChild(papPwd);
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.AttrID = this.AttributeID;
            byte confirmed;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                confirmed = 0xC1;
            }
            else
            {
                confirmed = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(confirmed, objInstance, doc, root);
            return true;
        }
    }
}
