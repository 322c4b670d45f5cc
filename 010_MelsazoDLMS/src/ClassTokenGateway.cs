/*
 * Reads and writes the attributes of a COSEM object with class id 115. These are a token string,
 * its time, a list of description strings, a delivery-method byte and a status. GetRequest sends
 * one get request for AttributeID and converts Data1 into the matching field; the time arrives as
 * text and is parsed. SetRequest uses a separate encoder per attribute, including a two-element
 * structure for the status built here. Enter sends a token through an action. Every path returns a
 * bool, with meter errors left in ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
namespace Melsazo.DLMS
{
    public class ClassTokenGateway : ClassBase
    {
        private string token;

        public string Token
        {
            get { return token; }
            set { token = value; }
        }
        /// <summary>
        /// Attribute 3. It is read as a string and converted with CustomDateTime.Parse, and written
        /// back through SetDateTimeRequest.
        /// </summary>
        private CustomDateTime tokenTime;

        public CustomDateTime TokenTime
        {
            get { return tokenTime; }
            set { tokenTime = value; }
        }
        /// <summary>
        /// Attribute 4. It is written as an array whose elements are each sent as an octet string.
        /// </summary>
        private List<string> tokenDescription;

        public List<string> TokenDescription
        {
            get { return tokenDescription; }
            set { tokenDescription = value; }
        }
        private byte tokenDeliveryMethod;

        public byte TokenDeliveryMethod
        {
            get { return tokenDeliveryMethod; }
            set { tokenDeliveryMethod = value; }
        }
        /// <summary>
        /// Attribute 5 is the delivery-method byte, sent as an enum. This status is attribute 6,
        /// encoded by BuildXmlTextFromObjectType below as an enum followed by a bit string.
        /// </summary>
        private TokenStatus tokenStatus;

        public TokenStatus TokenStatus
        {
            get { return tokenStatus; }
            set { tokenStatus = value; }
        }

        public ClassTokenGateway(ClassDLMS cdlms)
            : base(cdlms)
        {
            classId = 115;
        }



        /// <summary>
        /// Leaves classId unassigned and ClDLMS as the parameterless ClassBase constructor leaves
        /// it.
        /// </summary>
        public ClassTokenGateway()
        {
        }


        #region normal get set
        public override bool GetRequest()
        {
            List<ObjectInstance> objInst = new List<ObjectInstance>();
            ObjectInstance obiSetAc = new ObjectInstance();
            obiSetAc.CLSID = classId;
            obiSetAc.OBISCode = OBISCode;
            obiSetAc.AttrID = AttributeID;
            objInst.Add(obiSetAc);
            byte Invoke_ID_and_Priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                Invoke_ID_and_Priority = 0xC1;
            }
            else
            {
                Invoke_ID_and_Priority = 0x81;
            }
            string strXmlPdu = ParseXML.BuildGetRequestNormal(Invoke_ID_and_Priority, obiSetAc);
            string strXmlDataResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
            {
                return false;
            }
            Hashtable ValueList = new Hashtable();
            Hashtable ValueListB = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strXmlDataResponse, objInst, ref ValueList))
            {
                ValueListB = ClDLMS.ProtocolManager.GetBlockData(ValueList, objInst, false);
            }
            else
            {
                ValueListB = ValueList;
            }
            if (ValueListB == null) { return false; }
            string dataAccessStr;
            string dataAccessCode = "DataAccessError";
            if (ValueListB.ContainsKey("Data1"))
            {
                if (ValueListB["Data1"] == null)
                { return false; }
                dataAccessStr = ValueListB["Data1"].ToString();
                if (String.Compare(dataAccessCode, 0, dataAccessStr, 0, dataAccessCode.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataAccessStr;
                    return false;
                }
                if (obiSetAc.AttrID == 1)//LogicalName
                {
                    this.LogicalName = (string)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 2)//Token
                {
                    this.Token = (string)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 3)//token_time
                {
                    // Data1 must be a string here. A non-string throws InvalidCastException, and
                    // failures inside CustomDateTime.Parse are not caught either.
                    string temp = (string)ValueListB["Data1"];
                    this.tokenTime = CustomDateTime.Parse(temp);
                }
                else if (obiSetAc.AttrID == 4)//token_description
                {
                    this.tokenDescription = (List<string>)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 5)
                {
                    this.tokenDeliveryMethod = (byte)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 6)
                {
                    this.tokenStatus = (TokenStatus)ValueListB["Data1"];
                }

            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Attribute 1 and unknown ids send nothing and return false.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetOctectStringRequest(Token);
            }
            else if (AttributeID == 3)
            {
                return SetDateTimeRequest(tokenTime, 9);
            }
            else if (AttributeID == 4)
            {
                return SetSimpleArrayRequest(tokenDescription, RegisterType.OctetString);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(tokenDeliveryMethod, RegisterType.Enum);
            }
            else if (AttributeID == 6)
            {
                return SetTokenStatusRequest(TokenStatus);
            }
            return false;
        }

        /// <summary>
        /// An empty reply counts as success. Otherwise ParseSetResponse decides.
        /// </summary>
        private bool SetTokenStatusRequest(TokenStatus tokenStatus)
        {
            string strXmlPdu = "";
            string strXmlDataResponse = "";
            if (this.BuildXmlTextFromObjectType(tokenStatus, ref strXmlPdu, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (strXmlDataResponse.Length > 0)
            {
                return ParseXML.ParseSetResponse(strXmlDataResponse);
            }
            return true;
        }

        private bool BuildXmlTextFromObjectType(TokenStatus tokenStatus, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument messageXML = new XmlDocument();
            XmlElement structEle = messageXML.CreateElement("Structure");
            XmlAttribute xatt = messageXML.CreateAttribute("Qty");
            // Qty has to match the two children appended below: the status code and the data bit
            // string.
            xatt.Value = "0002";
            structEle.SetAttributeNode(xatt);

            XmlElement elemtmp3 = messageXML.CreateElement("Enum");
            xatt = messageXML.CreateAttribute("Value");
            // The status code is written as hex, at least two digits. For example, StatusCode 3
            // becomes "03" and 26 becomes "1A".
            xatt.Value = tokenStatus.StatusCode.ToString("X2");
            elemtmp3.SetAttributeNode(xatt);
            structEle.AppendChild(elemtmp3);

            elemtmp3 = messageXML.CreateElement("BitString");
            xatt = messageXML.CreateAttribute("Value");
            // DataValue is copied into the bit string as is, so it must already be in the text
            // form the XML encoder expects.
            xatt.Value = tokenStatus.DataValue;
            elemtmp3.SetAttributeNode(xatt);
            structEle.AppendChild(elemtmp3);

            ObjectInstance obiSetAc = new ObjectInstance();
            obiSetAc.CLSID = this.classId;
            obiSetAc.OBISCode = this.OBISCode;
            obiSetAc.AttrID = this.AttributeID;
            byte Invoke_ID_and_Priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                Invoke_ID_and_Priority = 0xC1;
            }
            else
            {
                Invoke_ID_and_Priority = 0x81;
            }
            // The priority byte follows the same ConfirmService rule as the get path.
            outXmlText = ParseXML.BuildSetRequestNormal(Invoke_ID_and_Priority, obiSetAc, messageXML, structEle);

            return true;
        }


        /// <summary>
        /// Sends tokenString as an octet-string argument of action 1. The Token field is neither
        /// read nor updated.
        /// </summary>
        public bool Enter(string tokenString)
        {
            return this.ActionDataWithOctetString(tokenString, 1);
        }
        #endregion
    }
}
