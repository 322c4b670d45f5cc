/*
 * Reads and writes the active initiator attribute of an S-FSK COSEM object over the DLMS link held
 * by the ClassDLMS given to the constructor. GetRequest builds a normal get request for the
 * current OBISCode and AttributeID, sends it through ProtocolManager, and stores the decoded value
 * in LogicalName or activeInitiator. SetRequest handles only attribute 2 and sends the stored
 * InitiatorDescriptor as XML. Every failure returns false, and the device-error and no-data cases
 * also leave a text in the static ClassDLMS.resMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassSFSKActiveInitiator : ClassBase
    {
        /// <summary>
        /// Value of attribute 2: GetRequest overwrites it from the reply, and SetRequest sends it
        /// as it stands.
        /// </summary>
        private InitiatorDescriptor activeInitiator;

        public InitiatorDescriptor ActiveInitiator
        {
            get { return activeInitiator; }
            set { activeInitiator = value; }
        }

        #region Construct
        public ClassSFSKActiveInitiator(ClassDLMS dlms):base(dlms)
        {
            classId = (byte)CosemClassId.SFSKActiveInitiator;
        }
        internal ClassSFSKActiveInitiator()
        { }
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
            // Both values share the bits of 0x81. 0xC1 adds bit 0x40 and is chosen when the
            // association parameters ask for a confirmed service.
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
            // If the reply parses, GetBlockData builds the final table from the parsed one. If it
            // does not parse, the parsed table is used as it is, so a parse failure alone does not
            // end the call.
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
                // Only the first 15 characters are compared, ignoring case. A value such as
                // "dataaccesserror" or one that starts with "DataAccessError" counts as a device
                // error and is copied into resMessage.
                if (string.Compare(strCompare, 0, strData, 0, strCompare.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // Any other attribute id stores nothing but still returns true. The casts need the
                // table to hold exactly a string or an InitiatorDescriptor, or they throw
                // InvalidCastException.
                if (_objIns.AttrID == 1)
                    this.LogicalName = (string)blockHash["Data1"];
                else if (_objIns.AttrID == 2)
                    this.activeInitiator = (InitiatorDescriptor)blockHash["Data1"];
                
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
            // Attribute 1 and every other id send nothing and return false.
            if (AttributeID == 2)
                return this.SetInitiatorDescriptorRequest(activeInitiator);
            return false;
        }
       /// <summary>
       /// Set request of attribute active_initiator
       /// </summary>
       /// <param name="initiatorDescriptor"></param>
       /// <returns></returns>
        private bool SetInitiatorDescriptorRequest(InitiatorDescriptor initiatorDescriptor)
        {
            string sendText = "";
            string recvText = "";
            if (BuildXmlTextFromObjectType(initiatorDescriptor, ref sendText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendText, ref recvText))
                    return false;
            }
            else
                return false;
            // An empty reply counts as success; otherwise ParseSetResponse decides the result.
            if (recvText.Length > 0)
                return Melsazo.DLMS.ParseXML.ParseSetResponse(recvText);
            return true;

        }
        #endregion   
        /// <summary>
       /// This result reset occurs when node earlier synchronized restart its searching process
       /// </summary>
       /// <returns>bool</returns>
        public bool ResetNewNotSynchronized()
        {
            // This is the same inherited ActionDataWithInteger0 call with 0x01 that Reset makes in
            // the MAC counters class.
            return this.ActionDataWithInteger0(0x01);
        }
    }
}
