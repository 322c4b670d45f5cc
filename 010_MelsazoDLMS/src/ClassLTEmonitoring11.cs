/*
 * Mirrors a device object whose attribute 2 holds an LTE quality-of-service value of type
 * LTE_qos_type11. GetRequest reads attribute 1 or 2, chosen by AttributeID, into LogicalName or
 * Lte_quality_of_service through the inherited ClDLMS connection. SetRequest sends the cached
 * value back in one set request.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassLTEmonitoring11 : ClassBase
    {
        private LTE_qos_type11 lte_quality_of_service;
        public LTE_qos_type11 Lte_quality_of_service
        {
            get { return lte_quality_of_service; }
            set { lte_quality_of_service = value; }
        }

        /// <summary>
        /// Only this constructor assigns classId; an instance made with the parameterless
        /// constructor keeps whatever classId the base leaves, and its requests carry that value.
        /// </summary>
        public ClassLTEmonitoring11(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 151;
        }
        public ClassLTEmonitoring11()
        {
        }

        public override bool GetRequest()
        {
            // Construct the 'this' object 
            List<ObjectInstance> GetObjectes = new List<ObjectInstance>();
            ObjectInstance GetObject = new ObjectInstance();
            GetObject.CLSID = classId;
            GetObject.OBISCode = OBISCode;
            GetObject.AttrID = AttributeID;
            GetObjectes.Add(GetObject);

            //Construct the GetRequstNormal command
            Byte InvokeByte;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                InvokeByte = 0xC1;  // Confirmed +  Invoke ID 1
            }
            else
            {
                InvokeByte = 0x81;  // Not Confirmed +  Invoke ID 1
            }
            String xmlTxt = ParseXML.BuildGetRequestNormal(InvokeByte, GetObject);

            String retmessage = "";
            if (!(ClDLMS.ProtocolManager.SendRecvXml(xmlTxt, ref retmessage)))
            {
                return false;
            }

            Hashtable ParsedData = new Hashtable();
            Hashtable htAll = new Hashtable();

            if (ParseXML.ParseXmlToData(ref retmessage, GetObjectes, ref ParsedData))
            {
                htAll = ClDLMS.ProtocolManager.GetBlockData(ParsedData, GetObjectes, false);
            }
            else
                htAll = ParsedData;
            if (htAll == null)
                return false;
            String strKey = "DataAccessError";
            if (htAll.ContainsKey("Data1"))
            {
                if (htAll["Data1"] == null) return false;
                String strRet = htAll["Data1"].ToString();
                // Case-insensitive prefix test: any value that starts with "DataAccessError" is
                // copied to the static resMessage, and the read fails.
                if (String.Compare(strKey, 0, strRet, 0, strKey.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strRet;
                    return false;
                }

                if (GetObject.AttrID == 0x01)
                {
                    this.LogicalName = (String)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x02)
                {
                    // The value is unboxed directly, so the parser must return an LTE_qos_type11
                    // for attribute 2. Ids above 2 set nothing but still return true.
                    this.lte_quality_of_service = (LTE_qos_type11)htAll["Data1"];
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
            string strObject = "";
            string retMessage = "";
            // The request is built from lte_quality_of_service whatever AttributeID holds.
            if (BuildXmlTextFromObjectType(lte_quality_of_service, ref strObject, XmlType.SetRequestNormal) == true)
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strObject, ref retMessage))
                {
                    return false;
                }
            }
            else
                return false;
            // An empty reply counts as success; a non-empty one is judged by ParseSetResponse.
            if (retMessage.Length > 0)
            {
                return ParseXML.ParseSetResponse(retMessage);
            }
            return true;
        }
    }
}
