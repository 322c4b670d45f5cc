/*
 * Mirrors six attributes of a remote object with class id 9000 and invokes its methods. The
 * attributes are an active value with its scaler-unit, a passive value with its scaler-unit, and
 * an activation time. GetRequest and SetRequest work on the one attribute chosen by AttributeID
 * and use the same read path and error reporting as the other attribute classes. Reset and
 * ActivatePassiveValue invoke methods 1 and 2 through ActionDataWithInteger0. The Reset overload
 * instead sends method 1 with a two-field structure built by BuildXmlTextFromObjectType.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Defines Class 9000 - Extended Data interface class
    /// </summary>
    public class ClassExtendedData : ClassBase
    {
        /// <summary>
        /// The value fields are untyped. SetRequest encodes them with ValueActiveType and
        /// ValuePassiveType, which GetRequest never fills, so a caller sets them before writing
        /// attribute 2 or 4.
        /// </summary>
        public object ValueActive;
        public RegisterType ValueActiveType;
        public ScalerUnit ScalerUnitActive;
        public object ValuePassive;
        public RegisterType ValuePassiveType;
        public ScalerUnit ScalerUnitPassive;
        public CustomDateTime ActivatePassiveValueTime;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cdlms">ClassDLMS object</param>
        public ClassExtendedData(ClassDLMS cdlms)
            : base(cdlms)
        {
            // Fixes the class id carried by every request this instance builds; the parameterless
            // constructor does not assign it.
            classId = 9000;
        }
        public ClassExtendedData()
        {
        }
        #endregion

        /// <summary>
        /// Sends a get request to a device
        /// </summary>
        /// <returns>true on success false otherwise</returns>
        public override bool GetRequest()
        {
            // The single request item carries classId, OBISCode and AttributeID, and the same
            // item's AttrID later picks which field receives the answer.
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance item;

            item = new ObjectInstance();

            item.CLSID = classId;
            item.OBISCode = this.OBISCode;
            item.AttrID = this.AttributeID;

            list.Add(item);

            byte apLevel;

            // The confirm-service setting picks the builder's first argument: 0xC1 when set, 0x81
            // otherwise.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                apLevel = 0xC1;
            }
            else
            {
                apLevel = 0x81;
            }

            string strXmlReq = ParseXML.BuildGetRequestNormal(apLevel, item);

            string strXmlResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlResponse))
            {
                return false;
            }

            Hashtable htRawValue = new Hashtable();
            Hashtable htValues = new Hashtable();

            // A true from the parser sends the raw table through GetBlockData; otherwise the raw
            // table is used directly, and a null result returns false.
            if (ParseXML.ParseXmlToData(ref strXmlResponse, list, ref htRawValue))
            {
                htValues = ClDLMS.ProtocolManager.GetBlockData(htRawValue, list, false);
            }
            else
            {
                htValues = htRawValue;
            }

            if (htValues == null)
            {
                return false;
            }

            string resData = "", responseError1 = "DataAccessError";

            if (htValues.ContainsKey("Data1"))
            {
                if (htValues["Data1"] == null)
                {
                    return false;
                }
                resData = htValues["Data1"].ToString();
                // This is a case-insensitive comparison of only the first 15 characters, so any
                // reply beginning with DataAccessError, in any letter case, is treated as an error
                // and copied into the shared resMessage.
                if (string.Compare(responseError1, 0, resData, 0, responseError1.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resData;
                    return false;
                }
                else
                {
                    if (item.AttrID == 1)
                    {
                        this.LogicalName = (string)htValues["Data1"];
                    }
                    else if (item.AttrID == 2)
                    {
                        // Attributes 2 and 4 are stored as returned, whatever their boxed type.
                        // Attributes 3 and 5 must cast to ScalerUnit, and attribute 6 must be a
                        // string for CustomDateTime.Parse, or an exception is thrown instead of
                        // false.
                        this.ValueActive = htValues["Data1"];
                    }
                    else if (item.AttrID == 3)
                    {
                        this.ScalerUnitActive = (ScalerUnit)htValues["Data1"];
                    }
                    else if (item.AttrID == 4)
                    {
                        this.ValuePassive = htValues["Data1"];
                    }
                    else if (item.AttrID == 5)
                    {
                        this.ScalerUnitPassive = (ScalerUnit)htValues["Data1"];
                    }
                    else if (item.AttrID == 6)
                    {
                        string strTime = (string)htValues["Data1"];
                        this.ActivatePassiveValueTime = CustomDateTime.Parse(strTime); 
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

        /// <summary>
        /// Sends a set request to a device
        /// </summary>
        /// <returns>true on success false otherwise</returns>
        public override bool SetRequest()
        {
            // Values go out through SetObjectValue with their stored type, scaler-units through
            // SetScalerUnitRequest, and the time as the octet string of its ToString form.
            // Attribute 1 and any other number return false without sending.
            if (this.AttributeID == 2)
            {
                return SetObjectValue(this.ValueActive, this.ValueActiveType);//Value
            }
            else if (this.AttributeID == 3)
            {
                return SetScalerUnitRequest(this.ScalerUnitActive);//Scaler_Unit
            }
            else if(this.AttributeID == 4)
            {
                return SetObjectValue(this.ValuePassive, this.ValuePassiveType);//Value
            }
            else if(this.AttributeID == 5)
            {
                return SetScalerUnitRequest(this.ScalerUnitPassive);
            }
            else if (this.AttributeID == 6)
            {
                return SetOctectStringRequest(this.ActivatePassiveValueTime.ToString());//Activate_time
            }

            return false;
        }

        /// <summary>
        /// Resets active value with method 1
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            // Invokes method 1 through ActionDataWithInteger0 and returns that call's result.
            return ActionDataWithInteger0(1);
        }

        /// <summary>
        /// Resets active value with method 1
        /// </summary>
        /// <param name="zigbeeCancelMessage">Zigbee Cancel Message struct</param>
        /// <returns></returns>
        public bool Reset(ZigBeeCancelMessage zigbeeCancelMessage)
        {
            // MethodID must be set before building, because the action branch of
            // BuildXmlTextFromObjectType copies it into the request item.
            this.MethodID = 1;

            string strXmlReq = "", strXmlRes = "";

            if (BuildXmlTextFromObjectType(zigbeeCancelMessage, ref strXmlReq, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            // The reply is always passed to ParseActionResponseNoData, with no empty-reply
            // shortcut, and that parse decides the result.
            return ParseXML.ParseActionResponseNoData(strXmlRes);
        }

        /// <summary>
        /// Build XMl text from Zigbee Cancel Message struct
        /// </summary>
        /// <param name="zigbeeCancelMessage">Zigbee Cancel Message struct</param>
        /// <param name="xmlText">XML string</param>
        /// <param name="buildType">XmlType</param>
        /// <returns>true when the XML text was built</returns>
        private bool BuildXmlTextFromObjectType(ZigBeeCancelMessage zigbeeCancelMessage, ref string xmlText, XmlType buildType)
        {
            // The Structure element gets Qty 0002 because exactly two children follow, in this
            // order: the message id as DoubleLongUnsigned, then the message control as BitString.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlDataElement1 = xmlDoc.CreateElement("Structure");

            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";

            xmlDataElement1.SetAttributeNode(xmlAttr);

            XmlElement xmlData = xmlDoc.CreateElement("DoubleLongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // X8 gives eight uppercase hex digits, so a MessageID of 255 becomes 000000FF.
            xmlAttr.Value = zigbeeCancelMessage.MessageID.ToString("X8");
            xmlData.SetAttributeNode(xmlAttr);
            xmlDataElement1.AppendChild(xmlData);

            xmlData = xmlDoc.CreateElement("BitString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // MessageControl is copied into the Value attribute without conversion.
            xmlAttr.Value = zigbeeCancelMessage.MessageControl;
            xmlData.SetAttributeNode(xmlAttr);
            xmlDataElement1.AppendChild(xmlData);

            

            byte apLevel;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                apLevel = 0xC1;
            }
            else
            {
                apLevel = 0x81;
            }

            // Set requests address AttributeID and action requests address MethodID. For any other
            // build type, xmlText keeps its incoming value and true is still returned.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance item = new ObjectInstance();

                item.CLSID = this.classId;
                item.OBISCode = this.OBISCode;
                item.AttrID = this.AttributeID;

                xmlText = ParseXML.BuildSetRequestNormal(apLevel, item, xmlDoc, xmlDataElement1); //Data
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance item = new ObjectInstance();

                item.CLSID = this.classId;
                item.OBISCode = this.OBISCode;
                item.MethodID = MethodID;

                xmlText = ParseXML.BuildActionRequestNormal(apLevel, item, xmlDoc, xmlDataElement1); //Data
            }

            return true;
        }

        /// <summary>
        /// Activates Passive Values
        /// </summary>
        /// <returns></returns>
        public bool ActivatePassiveValue()
        {
            // Invokes method 2 the same way Reset invokes method 1.
            return ActionDataWithInteger0(2);
        }
    }
}
