/*
 * Reads and writes the attributes of a COSEM object with class id 22 that holds a script
 * reference, a type byte and a list of execution date-times. GetRequest rejects attribute 0.
 * Otherwise it sends one get request and stores Data1 in the field for attributes 1 to 4.
 * SetRequest picks an encoder by AttributeID: a two-element structure built here for the script,
 * an enum for the type, and a list encoder for the date-times. Every path returns a bool, and
 * errors from the meter land in ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassSingleActionSchedule : ClassBase
    {
        /// <summary>
        /// Attribute 2. On a write it is sent as a structure made of its LogicalName and its
        /// Selector.
        /// </summary>
        private ScriptType executedScript;

        public ScriptType ExecutedScript
        {
            get { return executedScript; }
            set { executedScript = value; }
        }
        /// <summary>
        /// Attribute 3. On a write it is sent as an enum value.
        /// </summary>
        private byte executedType;

        public byte ExecutedType
        {
            get { return executedType; }
            set { executedType = value; }
        }
        /// <summary>
        /// Attribute 4. The constructor creates it empty, and GetRequest replaces the reference
        /// with the list taken from the response.
        /// </summary>
        private List<ExecutionDateTime> executeDateTimes;

        public List<ExecutionDateTime> ExecuteDateTimes
        {
            get { return executeDateTimes; }
            set { executeDateTimes = value; }
        }

        public ClassSingleActionSchedule(ClassDLMS DLMS)
            : base(DLMS)
        {
            this.classId = 22;
            this.executeDateTimes = new List<ExecutionDateTime>();
        }

        /// <summary>
        /// Attribute id 0 is refused before any traffic, and the reason is left in resMessage.
        /// </summary>
        public override bool GetRequest()
        {
            if (AttributeID == 0)
            {
                ClassDLMS.resMessage = "Service Not Supported!";
                return false;
            }
            return GetRequestNormal();
        }
        private bool GetRequestNormal()
        {
            List<ObjectInstance> objInst = new List<ObjectInstance>();
            var obiSetAc = new ObjectInstance();
            obiSetAc.CLSID = this.classId;
            obiSetAc.OBISCode = this.OBISCode;
            obiSetAc.AttrID = this.AttributeID;
            objInst.Add(obiSetAc);
            byte invoke_ID_and_Priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invoke_ID_and_Priority = 0xC1;
            }
            else
            {
                invoke_ID_and_Priority = 0x81;
            }
            string strXmlPdu = ParseXML.BuildGetRequestNormal(invoke_ID_and_Priority, obiSetAc);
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
            if (ValueListB == null)
            {
                return false;
            }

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
                    this.LogicalName = (String)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 2)//executed_script
                {
                    // This is a direct cast of the parsed value, with no try/catch here. If Data1
                    // is not a ScriptType, InvalidCastException leaves GetRequest.
                    this.executedScript = (ScriptType)ValueListB["Data1"];
                    
                }
                else if (obiSetAc.AttrID == 3)//Executed Type
                {
                    // Unboxing needs Data1 to be a boxed byte exactly. A boxed int, for example,
                    // throws.
                    this.executedType = (byte)ValueListB["Data1"];
                    
                }
                else if (obiSetAc.AttrID == 4)//executed datetime
                {
                    // The list from the response replaces the current one. Callers holding the old
                    // list keep a separate object.
                    this.executeDateTimes = (List<ExecutionDateTime>)ValueListB["Data1"];
                    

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
        /// Checks run 4, 3, 2. Attribute 1 and any other id send nothing and return true.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 4)
            {
                return SetExecuteDateTime(executeDateTimes);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(executedType, RegisterType.Enum);
            }
            else if (AttributeID == 2)
            {
                return SetScriptRequest(executedScript);
            }
            return true;
        }

        /// <summary>
        /// Returns false when building the PDU fails, when the transport fails, or when
        /// ParseSetResponse rejects the reply. An empty reply counts as success.
        /// </summary>
        private bool SetScriptRequest(ScriptType scriptType)
        {
            string strXmlPdu = "";
            string strXmlDataResponse = "";
            if (BuildXmlTextFromObjectType(scriptType, ref strXmlPdu, XmlType.SetRequestNormal))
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

        /// <summary>
        /// Builds a Structure with two children: an OctetString holding the logical name and a
        /// LongUnsigned holding the selector as four hex digits. For example, Selector 1 becomes
        /// "0001" and Selector 26 becomes "001A".
        /// </summary>
        private bool BuildXmlTextFromObjectType(ScriptType scriptType, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument messageXML = new XmlDocument();
            XmlElement structEle = messageXML.CreateElement("Structure");
            XmlElement elemtmp;
            XmlAttribute xatt = messageXML.CreateAttribute("Qty");
            // Qty must agree with the number of children appended below, which is two.
            xatt.Value = "0002";
            structEle.SetAttributeNode(xatt);

            elemtmp = messageXML.CreateElement("OctetString");
            xatt = messageXML.CreateAttribute("Value");
            xatt.Value = scriptType.LogicalName;
            elemtmp.SetAttributeNode(xatt);
            structEle.AppendChild(elemtmp);

            elemtmp = messageXML.CreateElement("LongUnsigned");
            xatt = messageXML.CreateAttribute("Value");
            xatt.Value = scriptType.Selector.ToString("X4");
            elemtmp.SetAttributeNode(xatt);
            structEle.AppendChild(elemtmp);

            ObjectInstance obiSetAc = new ObjectInstance();
            obiSetAc.CLSID = this.classId;
            obiSetAc.OBISCode = this.OBISCode;
            obiSetAc.AttrID = this.AttributeID;
            byte invoke_ID_and_Priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invoke_ID_and_Priority = 0xC1;
            }
            else
            {
                invoke_ID_and_Priority = 0x81;
            }
            // The set PDU reuses the same class id, OBIS code, attribute id and priority rule as
            // the get path.
            outXmlText = ParseXML.BuildSetRequestNormal(invoke_ID_and_Priority, obiSetAc, messageXML, structEle);

            return true;
        }

        /// <summary>
        /// Passes the whole list to the BuildXmlTextFromObjectType overload that takes a List of
        /// ExecutionDateTime in one request. The reply is handled exactly as in SetScriptRequest.
        /// </summary>
        private bool SetExecuteDateTime(List<ExecutionDateTime> datetime)
        {
            string strXmlPdu = "";
            string strXmlDataResponse = "";
            if (BuildXmlTextFromObjectType(datetime, ref strXmlPdu, XmlType.SetRequestNormal))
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
    }
}
