/*
 * Reads and writes a GPRS modem setup object (class 45): the APN, the PIN code and a pair of QoS
 * elements. GetRequest sends a get for the current AttributeID, decodes the reply and stores Data1
 * in the matching field. SetRequest encodes the field for the current AttributeID and sends a set
 * request. Both go through the shared ClDLMS protocol manager and report failure by returning
 * false; device errors are copied to the static ClassDLMS.resMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// This class implement the COSEM interface class 45  GPRS modem setup
    /// </summary>
    public class ClassGPRSModemSetup : ClassBase
    {
        private string apnName = "";
        private UInt16 pinCode;
        private QosElement defaultQos;
        private QosElement requestedQos;
        public ClassGPRSModemSetup(ClassDLMS dlms)
            : base(dlms)
        {
            classId = 45;
        }
        public string ApnName
        {
            get { return apnName; }
            set { apnName = value; }
        }
        public UInt16 PinCode
        {
            get { return pinCode; }
            set { pinCode = value; }
        }
        public QosElement DefaultQos
        {
            get { return defaultQos; }
            set { defaultQos = value; }
        }
        public QosElement RequestedQos
        {
            get { return requestedQos; }
            set { requestedQos = value; }
        }
        public override bool GetRequest()
        {
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance attr = new ObjectInstance();
            attr.CLSID = classId;
            attr.OBISCode = OBISCode;
            attr.AttrID = AttributeID;
            attrList.Add(attr);
            byte invokedPriority;
            // The priority byte gains bit 0x40 only when the association uses the confirmed
            // service.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                invokedPriority = 0xc1;
            }
            else
            {
                invokedPriority = 0x81;
            }
            string strReq = ParseXML.BuildGetRequestNormal(invokedPriority, attr);
            string strResp = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strResp) == false)
            {
                return false;
            }

            Hashtable blockData = new Hashtable();
            Hashtable data = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strResp, attrList, ref blockData) == true)
            {
                data = ClDLMS.ProtocolManager.GetBlockData(blockData, attrList, false);
            }
            else
            {
                data = blockData;
            }

            string str;
            string strErrorTitle = "DataAccessError";
            if (data.ContainsKey("Data1") == true)
            {
                // A null Data1 fails quietly, before the error test would call ToString on it.
                if (data["Data1"] == null)
                {
                    return false;
                }
                str = data["Data1"].ToString();
                if (String.Compare(strErrorTitle, 0, str, 0, strErrorTitle.Length, true) == 0)
                {
                    ClassDLMS.resMessage = str;
                    return false;
                }
                if (attr.AttrID == 1)
                {
                    LogicalName = (string) data["Data1"];
                }
                else if (attr.AttrID == 2)
                {
                    // The APN arrives as octet-string text and is converted to a plain string
                    // here. SetRequest converts it back with StringToOctetString, so ApnName is
                    // handled in plain form on both paths.
                    apnName = UsefulFunction.OctetStringToString((string) data["Data1"]);
                }
                else if (attr.AttrID == 3)
                {
                    // Direct unboxing: the decoder must return a boxed UInt16, because any other
                    // boxed numeric type throws InvalidCastException.
                    pinCode = (UInt16) data["Data1"];
                }
                else if (attr.AttrID == 4)
                {
                    // Attribute 4 is read as a list: element 0 goes to defaultQos and element 1 to
                    // requestedQos, the same order SetRequest rebuilds it in.
                    List<QosElement> list = (List<QosElement>) data["Data1"];
                    defaultQos = list[0];
                    requestedQos = list[1];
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
            if (AttributeID == 2)
            {
                string val = UsefulFunction.StringToOctetString(apnName);
                return SetOctectStringRequest(val);
            }
            else if (AttributeID == 3)
            {
                // The PIN is written as long-unsigned, which matches the 16-bit range of the
                // field.
                return SetIntegerRequest(pinCode, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 4)
            {
                // Rebuilds the two-element list from the stored fields, default first and
                // requested second, and sends it as one value.
                List<QosElement> val = new List<QosElement>();
                val.Add(defaultQos);
                val.Add(requestedQos);
                return SetQosRequest(val);
            }

            // Attribute 1 and any unknown number fail here without setting resMessage.
            return false;
        }

        private bool SetQosRequest(List<QosElement> qosData)
        {
            string outString = "";
            string res = "";
            if (BuildXmlTextFromObjectType(qosData, ref outString, XmlType.SetRequestNormal) == true)
            {
                if (ClDLMS.ProtocolManager.SendRecvXml(outString, ref res) == false)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // An empty reply is treated as success; a non-empty reply must parse as a positive set
            // response.
            if (res.Length > 0)
            {
                if (ParseXML.ParseSetResponse(res) == false)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
