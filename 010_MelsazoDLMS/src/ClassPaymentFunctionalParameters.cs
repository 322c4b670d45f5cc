/*
 * Reads and writes one attribute at a time of a DLMS/COSEM object with class id 255 that holds
 * balances, a token value with a mode, a list of windows and several 16-bit thresholds. The caller
 * sets OBISCode and AttributeID first. GetRequest then fetches that single attribute from the
 * meter into its matching field. SetRequest sends the current field value back. Both paths build
 * XML, exchange it through ClDLMS.ProtocolManager and report failure as false, on some paths with
 * a message in the static ClassDLMS.resMessage.
 */
using System;


using System.Xml;

using System.Windows.Forms;

using System.Collections;

using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Class ID : 255  
    /// </summary>
    public class ClassPaymentFunctionalParameters : ClassBase
    {
        /// <summary>
        /// Attribute 6; a successful read of that attribute replaces this list with the parsed one,
        /// not merges into it.
        /// </summary>
        private List<WindowElement> no_disconnect_calendar = new List<WindowElement>();
        private UTRN_Value utrnValue;
        /// <summary>
        /// Attribute 2 is the only signed balance and is written as DoubleLong; attributes 3 and 5
        /// are unsigned and go out as DoubleLongUnsigned.
        /// </summary>
        public Int32 Normal_Balance;
        public UInt32 Holiday_Balance;

        public UInt32 Weekend_Balance;

        /// <summary>
        /// Attributes 7 to 10 are held as UInt16 and written as LongUnsigned, so valid values are 0
        /// to 65535.
        /// </summary>
        private UInt16 emergency_credit_threshold;

        private UInt16 emergency_credit_limit;

        private UInt16 disablement_threshold;

        private UInt16 low_credit_threshold;

        /// <summary>
        /// Attributes 11 and 12, also written as LongUnsigned.
        /// </summary>
        public UInt16 Holiday_alarm_threshold;

        public UInt16 Weekend_alarm_threshold;

        public UTRN_Value UtrnValue { get => utrnValue; set => utrnValue = value; }
        public List<WindowElement> No_disconnect_calendar { get => no_disconnect_calendar; set => no_disconnect_calendar = value; }
        public UInt16 Emergency_credit_threshold { get => emergency_credit_threshold; set => emergency_credit_threshold = value; }
        public UInt16 Emergency_credit_limit { get => emergency_credit_limit; set => emergency_credit_limit = value; }
        public UInt16 Disablement_threshold { get=> disablement_threshold; set => disablement_threshold = value; }
        /// <summary>
        /// Uses the same backing field as Disablement_threshold (attribute 9), so assigning either
        /// property changes both.
        /// </summary>
        public UInt16 Holiday_credit_threshold_1 { get => disablement_threshold; set => disablement_threshold = value; }
        public UInt16 Low_credit_threshold { get => low_credit_threshold; set => low_credit_threshold = value; }
        /// <summary>
        /// Uses the same backing field as Low_credit_threshold (attribute 10), so the two
        /// properties always hold the same value.
        /// </summary>
        public UInt16 Weekend_credit_threshold_2 { get => low_credit_threshold; set => low_credit_threshold = value; }

        public ClassPaymentFunctionalParameters(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 255;
        }
        /// <summary>
        /// Unlike the other constructor, this one assigns no classId and passes no ClassDLMS to the
        /// base.
        /// </summary>
        public ClassPaymentFunctionalParameters() { 
        }
        /// <summary>
        /// Reads the attribute selected by AttributeID and stores it in the matching field. It
        /// returns false on a transport failure, a null table, a missing or null "Data1" entry, or
        /// a DataAccessError reply.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            objectList.Add(objectInstance);

            // Normal get request
            Byte invokeIDPrio;

            // Both values give invoke id 1 with the high-priority bit set; 0xC1 also sets the
            // confirmed-service bit when the association asked for confirmed services.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeIDPrio = 0xC1;
            else
                invokeIDPrio = 0x81;
            String strXml = ParseXML.BuildGetRequestNormal(invokeIDPrio, objectInstance);
            String strResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXml, ref strResponse))
                return false;

            Hashtable hsData = new Hashtable();
            Hashtable hsAllData = new Hashtable();

            // When the parser returns true, the table is passed through GetBlockData to produce
            // the final data. Otherwise the parsed table is used as it is.
            if (ParseXML.ParseXmlToData(ref strResponse, objectList, ref hsData))
                hsAllData = ClDLMS.ProtocolManager.GetBlockData(hsData, objectList, false);
            else
                hsAllData = hsData;

            if (hsAllData == null)
                return false;

            String strData;
            string resCode = "DataAccessError";
            if (hsAllData.ContainsKey("Data1"))
            {
                if (hsAllData["Data1"] == null)
                    return false;

                strData = (String)hsAllData["Data1"].ToString();
                // Case-insensitive prefix match: a value such as "DataAccessError..." is treated
                // as an error reply rather than attribute data.
                if (String.Compare(resCode, 0, strData, 0, resCode.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                if (objectInstance.AttrID == 1)//get logical name
                {
                    LogicalName = (String)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 2)
                {
                    // Each cast below unboxes, so the parser must return exactly the boxed type
                    // named here. For example, an Int64 in "Data1" would throw
                    // InvalidCastException instead of returning false.
                    Normal_Balance = (Int32)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 3)
                {
                    Holiday_Balance = (UInt32)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 4)
                {
                    utrnValue = (UTRN_Value)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 5)
                {
                    Weekend_Balance = (UInt32)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 6)
                {
                    no_disconnect_calendar = (List<WindowElement>)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 7)
                {
                    emergency_credit_threshold = (UInt16)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 8)
                {
                    emergency_credit_limit = (UInt16)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 9)
                {
                    disablement_threshold = (UInt16)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 10)
                {
                    low_credit_threshold = (UInt16)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 11)
                {
                    Holiday_alarm_threshold = (UInt16)hsAllData["Data1"];
                }
                else if (objectInstance.AttrID == 12)
                {
                    Weekend_alarm_threshold = (UInt16)hsAllData["Data1"];
                }

            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            // An AttributeID outside 1 to 12 still returns true after a valid response, without
            // updating any field.
            return true;
        }

        /// <summary>
        /// Writes the field for the current AttributeID. IDs 1 and anything above 12 are not
        /// handled and return false without contacting the meter.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetIntegerRequest(Normal_Balance, RegisterType.DoubleLong);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(Holiday_Balance, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 4)
            {
                return SetUTRNValue(utrnValue);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(Weekend_Balance, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 6)
            {
                return SetListOfWindows(no_disconnect_calendar);
            }
            else if (AttributeID == 7)
            {
                return SetIntegerRequest(emergency_credit_threshold, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 8)
            {
                return SetIntegerRequest(emergency_credit_limit, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 9)
            {
                return SetIntegerRequest(disablement_threshold, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 10)
            {
                return SetIntegerRequest(low_credit_threshold, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 11)
            {
                return SetIntegerRequest(Holiday_alarm_threshold, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 12)
            {
                return SetIntegerRequest(Weekend_alarm_threshold, RegisterType.LongUnsigned);
            }
            return false;
        }

        /// <summary>
        /// Sends the value and mode as a two-element structure: an octet string followed by an
        /// enum.
        /// </summary>
        private bool SetUTRNValue(UTRN_Value uTRN_Value)
        {

            List<ObjectInstance> objectList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            objectList.Add(objectInstance);

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement Structure = xmlDoc.CreateElement("Structure");

            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // Must match the two child elements appended below.
            xmlAttr.Value = "0002";
            Structure.SetAttributeNode(xmlAttr);

            XmlElement xmlData = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = uTRN_Value.Value;
            xmlData.SetAttributeNode(xmlAttr);
            Structure.AppendChild(xmlData);

            xmlData = xmlDoc.CreateElement("Enum");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // The mode is written as two uppercase hex digits, for example 5 becomes "05" and 26
            // becomes "1A".
            xmlAttr.Value = uTRN_Value.Mode.ToString("X2");
            xmlData.SetAttributeNode(xmlAttr);
            Structure.AppendChild(xmlData);

            // Normal set request
            Byte invokeIDPrio;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeIDPrio = 0xC1;
            else
                invokeIDPrio = 0x81;
            String strXml = ParseXML.BuildSetRequestNormal(invokeIDPrio, objectInstance, xmlDoc, Structure);
            String strResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXml, ref strResponse))
                return false;

            // The result depends only on the parsed set response; no field is changed here.
            return ParseXML.ParseSetResponse(strResponse);
        }
    }
}
