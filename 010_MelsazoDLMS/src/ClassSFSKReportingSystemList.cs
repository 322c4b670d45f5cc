/*
 * Reads and writes the S-FSK reporting system list of a meter object over the DLMS link of the
 * ClassDLMS passed to the constructor. GetRequest and SetRequest move attribute 2 as a list of
 * strings, written as an array of octet strings. ReadDcuManufacture sends a separate get on
 * attribute 2 that carries a selector byte, and hands the reply text to ParseDcuSelectData to fill
 * the caller's element list. All methods return false when sending, block assembly or the device
 * reply fails.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassSFSKReportingSystemList : ClassBase
    {
        #region privates
        /// <summary>
        /// Filled by GetRequest for attribute 2 and sent unchanged by SetRequest.
        /// </summary>
        private List<string> reportingSystemList;
        #endregion
        
        #region properties
        public List<string> ReportingSystemList
        {
            get { return reportingSystemList; }
            set { reportingSystemList = value; }
        }
        #endregion
        #region construct
        public ClassSFSKReportingSystemList(ClassDLMS dlms):base(dlms)
        {
            classId = (byte)CosemClassId.SFSKReportingSystemList;
        }
        /// <summary>
        /// This public constructor does not assign classId, so requests built from such an instance
        /// carry whatever value classId already holds.
        /// </summary>
        public ClassSFSKReportingSystemList()
        { }
        #endregion 
        #region  methods
        ///<summary>
        ///manufactory_id:string,
        ///version:longunsigned,
        ///device_type:longunsigned
        ///</summary>
        public bool ReadDcuManufacture(Byte select, List<Discover_Element> elems)
        {
            // The attribute id is fixed at 2 here, whatever AttributeID holds, so this method
            // never changes the object's AttributeID.
            ObjectInstance _objIns = new ObjectInstance();
            _objIns.CLSID = classId;
            _objIns.OBISCode = OBISCode;
            _objIns.AttrID = 2;
            Byte invokeID = 0x0;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeID = 0xC1;
            else
                invokeID = 0x81;
            // The select byte goes into the request built by BuildGetDcuManufacture. Invoke byte
            // 0xC1 is 0x81 plus bit 0x40, chosen when ConfirmService is set.
            string sendText = ParseXML.BuildGetDcuManufacture(invokeID, select, _objIns);
            string recvText = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(sendText, ref recvText))
                return false;
            Hashtable parsedHash = new Hashtable();
            Hashtable blockHash = new Hashtable();
            // These overloads take no object list, unlike the ones GetRequest uses. A failed parse
            // still passes the table on as it is.
            if (Melsazo.DLMS.ParseXML.ParseXmlToData(ref recvText, ref parsedHash))
            {
                blockHash = ClDLMS.ProtocolManager.GetBlockData(parsedHash);
            }
            else
            {
                blockHash = parsedHash;
            }
            if (blockHash == null)
                return false;
            string strData;
            string strCompare = "DataAccessError";
            if (blockHash.ContainsKey("Data1"))
            {
                // Data1 is checked for null here, as in GetRequest, so a null entry returns
                // false.
                if (blockHash["Data1"] == null)
                    return false;
                strData = blockHash["Data1"].ToString();
                if (string.Compare(strCompare, 0, strData, 0, strCompare.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // Data1 reaches ParseDcuSelectData as text, and its result becomes this method's
                // result. No field of this object is updated.
                return ParseXML.ParseDcuSelectData(blockHash["Data1"].ToString(),elems);
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
        }
        #endregion
        #region GetRequest
        public override bool GetRequest()
        {
            List<ObjectInstance> objIns = new List<ObjectInstance>();
            ObjectInstance _objIns = new ObjectInstance();
            _objIns.CLSID = classId;
            _objIns.OBISCode = OBISCode;
            _objIns.AttrID = AttributeID;
            objIns.Add(_objIns);
            Byte invokeID = 0x0;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeID = 0xC1;
            else
                invokeID = 0x81;
            string sendText = ParseXML.BuildGetRequestNormal((byte)invokeID, _objIns);
            string recvText = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(sendText, ref recvText))
                return false;
            Hashtable parsedHash = new Hashtable();
            Hashtable blockHash = new Hashtable();
            if (Melsazo.DLMS.ParseXML.ParseXmlToData(ref recvText, objIns, ref parsedHash))
            {
                blockHash = ClDLMS.ProtocolManager.GetBlockData(parsedHash, objIns, false);
            }
            else
            {
                blockHash = parsedHash;
            }
            if (blockHash == null)
                return false;
            string strData;
            string strCompare = "DataAccessError";
            if (blockHash.ContainsKey("Data1"))
            {
                if (blockHash["Data1"] == null)
                    return false;
                strData = blockHash["Data1"].ToString();
                if (string.Compare(strCompare, 0, strData, 0, strCompare.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // The list cast needs a List<string> in the table and throws otherwise. Any id
                // other than 1 or 2 stores nothing and still returns true.
                if (_objIns.AttrID == 1)
                    this.LogicalName = (string)blockHash["Data1"];
                else if (_objIns.AttrID == 2)
                    this.reportingSystemList = (List<string>)blockHash["Data1"];
               
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }
        #endregion
        #region SetRequest
        public override bool SetRequest()
        {
            // Attribute 2 goes out as an array whose elements are octet strings. Every other id
            // returns false without sending.
            if (AttributeID== 2)
                return this.SetSimpleArrayRequest(reportingSystemList,RegisterType.OctetString);
            return false;
        }
        #endregion
    }
}
