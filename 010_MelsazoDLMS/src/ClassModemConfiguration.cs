/*
 * Reads and writes a modem configuration object, class 27, and defines CommSpeed, the baud-rate
 * enumeration that object stores. GetRequest and SetRequest act on the attribute chosen through
 * the inherited AttributeID: 2 is the speed, 3 the list of initialization strings and 4 the modem
 * profile. Reads follow the get-request, parse and Data1 path. Writes use base-class helpers,
 * except for attribute 3, whose nested array of structures is built locally by
 * BuildXmlTextFromObjectType and sent by SetModemInitializationStrings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Communication speed
    /// </summary>
    public enum CommSpeed
    {
        /// <summary>
        /// 300 bps
        /// </summary>
        bps300 = 0,
        /// <summary>
        /// 600 bps
        /// </summary>
        bps600 = 1,
        /// <summary>
        /// 1 200 bps
        /// </summary>
        bps1200 = 2,
        /// <summary>
        /// 2 400 bps
        /// </summary>
        bps2400 = 3,
        /// <summary>
        /// 4 800 bps
        /// </summary>
        bps4800 = 4,
        /// <summary>
        /// 9 600 bps
        /// </summary>
        bps9600 = 5,
        /// <summary>
        /// 19 200 bps
        /// </summary>
        bps19200 = 6,
        /// <summary>
        /// 38 400 bps
        /// </summary>
        bps38400 = 7,
        /// <summary>
        /// 57 600 bps
        /// </summary>
        bps57600 = 8,
        /// <summary>
        /// 115 200 bps
        /// </summary>
        bps115200 = 9
    }

    /// <summary>
    /// Modem configuration
    /// </summary>
    public class ClassModemConfiguration : ClassBase
    {
        /// <summary>
        /// Attribute 2, held as the enum but exchanged as a one-byte Enum value, so bps9600 travels
        /// as 5. A received byte outside 0 to 9 becomes an unnamed CommSpeed value, not an error.
        /// </summary>
        public CommSpeed CommSpeed;
        /// <summary>
        /// Attribute 3; each entry becomes a three-element structure in BuildXmlTextFromObjectType.
        /// </summary>
        public List<ModemInitializationString> InitializationStrings;
        /// <summary>
        /// Attribute 4, sent as an array of OctetString elements through SetSimpleArrayRequest.
        /// </summary>
        public List<string> ModemProfile;
        /// <summary>
        /// Modem configuration
        /// </summary>
        /// <param name="cdlms"></param>
        public ClassModemConfiguration(ClassDLMS cdlms)
            : base(cdlms)
        {
            classId = 27;
        }
        /// <summary>
        /// Unlike the constructor above, this one assigns no classId and passes no ClassDLMS,
        /// leaving both to ClassBase.
        /// </summary>
        public ClassModemConfiguration()
        {

        }
        /// <summary>
        /// Get request
        /// </summary>
        /// <returns></returns>
        public override bool GetRequest()
        {
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            attrList.Add(objectInstance);

            // Bit 0x40 separates the two values and is set only when the association confirms
            // services.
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

                // A Data1 text that starts with DataAccessError, in any case, is stored in the
                // static, shared ClassDLMS.resMessage and makes the call return false.
                string crc = "DataAccessError";
                string sErrorMsg = baseRspData["Data1"].ToString();

                if (string.Compare(crc, 0, sErrorMsg, 0, crc.Length, true) == 0)
                {
                    ClassDLMS.resMessage = sErrorMsg;
                    return false;
                }

                // IDs other than 1 to 4 fall through and still return true. Attributes 3 and 4
                // keep the parser's list objects by reference.
                if (objectInstance.AttrID == 1)
                    this.LogicalName = (string)baseRspData["Data1"];
                else if (objectInstance.AttrID == 2)
                {
                    // The reply is unboxed as a byte first and then converted. CommSpeed's
                    // underlying type is int, so unboxing a boxed byte straight to it would throw
                    // InvalidCastException.
                    Byte bfTemp = (byte)baseRspData["Data1"];
                    this.CommSpeed = (CommSpeed)bfTemp;
                }
                else if (objectInstance.AttrID == 3)
                    this.InitializationStrings = (List<ModemInitializationString>)baseRspData["Data1"];
                else if (objectInstance.AttrID == 4)
                    this.ModemProfile = (List<string>)baseRspData["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }
        /// <summary>
        /// Set request 
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                // Converts back to the byte value, for example bps115200 becomes 9, and sends it
                // typed as Enum.
                Byte bData = (byte)CommSpeed;
                return SetIntegerRequest((object)bData, RegisterType.Enum);
            }
            else if (AttributeID == 3)
                return SetModemInitializationStrings(InitializationStrings);
            else if (AttributeID == 4)
                return SetSimpleArrayRequest(ModemProfile, RegisterType.OctetString);
            else
                return false;
        }
        /// <summary>
        /// Sends the locally built array. Returns false if the exchange fails, true on an empty
        /// reply, and otherwise whatever ParseSetResponse reports.
        /// </summary>
        private bool SetModemInitializationStrings(List<ModemInitializationString> modemInitializationStrings)
        {
            string requestXmlText = "";
            string responseXmlText = "";
            if (BuildXmlTextFromObjectType(modemInitializationStrings, ref requestXmlText, XmlType.SetRequestNormal))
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
        /// Builds an Array whose Qty is the entry count in four hex digits, so three entries give
        /// 0003. Each entry is a Structure of Qty 0003 holding Request and Response as OctetString
        /// and DelayAfterResponse as a four-digit hex LongUnsigned, so a delay of 500 gives 01F4.
        /// data must not be null, because its Count is read first; the method returns true whenever
        /// it completes.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<ModemInitializationString> data, ref string outXmlText, XmlType xmlType)
        {

            XmlDocument doc = new XmlDocument();
            //Create the Content Element
            XmlElement elemData = doc.CreateElement("Array");

            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = data.Count.ToString("X4");
            elemData.SetAttributeNode(attr);

            foreach (ModemInitializationString initPart in data)
            {
                XmlElement instanceIndex = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                attr.Value = "0003";
                instanceIndex.SetAttributeNode(attr);
                XmlElement elem;
                elem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                // Request and Response go into Value unchanged. Nothing here converts them to
                // octet-string form, unlike ServerAddress in ClassNTPSetup.
                attr.Value = initPart.Request;
                elem.SetAttributeNode(attr);
                instanceIndex.AppendChild(elem);

                elem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                attr.Value = initPart.Response;
                elem.SetAttributeNode(attr);
                instanceIndex.AppendChild(elem);

                elem = doc.CreateElement("LongUnsigned");
                attr = doc.CreateAttribute("Value");
                attr.Value = initPart.DelayAfterResponse.ToString("X4");
                elem.SetAttributeNode(attr);
                instanceIndex.AppendChild(elem);

                elemData.AppendChild(instanceIndex);
            }

            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = OBISCode;
            objInstance.AttrID = AttributeID;
            byte priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                priority = 0xC1;
            else
                priority = 0x81;
            // The descriptor uses the current classId, OBISCode and AttributeID, so they must
            // still name attribute 3 when this runs.
            outXmlText = ParseXML.BuildSetRequestNormal(priority, objInstance, doc, elemData);

            return true;
        }
    }
}
