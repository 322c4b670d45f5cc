/*
 * Mirrors the S-FSK MAC counter attributes of one meter object and moves them over the DLMS link
 * of the ClassDLMS passed to the constructor. GetRequest reads the attribute chosen by AttributeID
 * and, by attribute id, writes the decoded value into one of seven fields or LogicalName.
 * SetRequest sends the matching field back: three structured attributes go through private helpers
 * that serialize the whole object to XML, and four 32-bit counters go through SetIntegerRequest.
 * Reset runs an action on the object. All of these return false on any failure instead of throwing
 * for protocol errors.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// MAC counters of the SFSK MAC sublayer
    /// </summary>
    public class ClassSFSKMACCounters : ClassBase
    {
        #region privates
        /// <summary>
        /// Attributes 2 to 4 are structured values sent through BuildXmlTextFromObjectType.
        /// Attributes 5 to 8 are the plain UInt32 counters below.
        /// </summary>
        private List<SynchronizationCouples> synchronizationRegister;
        private DesynchronizationListingType desynchronizationListing;
        private List<BroadcastCouplesType> broadcastFramesCounter;
        private UInt32 repetitionsCounter;
        private UInt32 transmissionsCounter;
        private UInt32 crcOKFramesCounter;
        private UInt32 crcNOKFramesCounter;
        #endregion
        #region properties
        public List<SynchronizationCouples> SynchronizationRegister
        {
            get { return synchronizationRegister; }
            set { synchronizationRegister = value; }
        }

        public DesynchronizationListingType DesynchronizationListing
        {
            get { return desynchronizationListing; }
            set { desynchronizationListing = value; }
        }

        public List<BroadcastCouplesType> BroadcastFramesCounter
        {
            get { return broadcastFramesCounter; }
            set { broadcastFramesCounter = value; }
        }

        public UInt32 RepetitionsCounter
        {
            get { return repetitionsCounter; }
            set { repetitionsCounter = value; }
        }

        public UInt32 TransmissionsCounter
        {
            get { return transmissionsCounter; }
            set { transmissionsCounter = value; }
        }

        public UInt32 CrcOKFramesCounter
        {
            get { return crcOKFramesCounter; }
            set { crcOKFramesCounter = value; }
        }

        public UInt32 CrcNOKFramesCounter
        {
            get { return crcNOKFramesCounter; }
            set { crcNOKFramesCounter = value; }
        }

        #endregion
        #region Construct
        public ClassSFSKMACCounters(ClassDLMS dlms):base(dlms)
        {
            // GetRequest places this class id in the CLSID of each request. The parameterless
            // internal constructor does not assign it.
            classId = (byte)CosemClassId.SFSKMACCounters;
        }
        internal ClassSFSKMACCounters()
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
            Byte invokeID = 0x0;
            // 0xC1 equals 0x81 with bit 0x40 added, and is chosen only when ConfirmService is set
            // in the association parameters.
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
            // A successful parse sends the table through GetBlockData, whose result replaces it.
            // Otherwise the unparsed table goes on unchanged, so only a null result from
            // GetBlockData or a missing Data1 key ends the call here.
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
                // A case-insensitive match on the first 15 characters marks a device error. The
                // text is kept in resMessage and no field changes.
                if (string.Compare(strCompare, 0, strData, 0, strCompare.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // The unboxing casts need the exact boxed type: a counter reply for attribute 6
                // must be stored as UInt32, and the same value boxed as Int32 would throw
                // InvalidCastException. An id outside 1 to 8 changes nothing and still returns
                // true.
                if (_objIns.AttrID == 1)
                    this.LogicalName = (string)blockHash["Data1"];
                else if (_objIns.AttrID == 2)
                    this.synchronizationRegister = (List<SynchronizationCouples>)blockHash["Data1"];
                else if (_objIns.AttrID == 3)
                    this.desynchronizationListing = (DesynchronizationListingType)blockHash["Data1"];
                else if (_objIns.AttrID == 4)
                    this.broadcastFramesCounter = (List<BroadcastCouplesType>)blockHash["Data1"];
                else if (_objIns.AttrID == 5)
                    this.repetitionsCounter = (UInt32)blockHash["Data1"];
                else if (_objIns.AttrID == 6)
                    this.transmissionsCounter = (UInt32)blockHash["Data1"];
                else if (_objIns.AttrID == 7)
                    this.crcOKFramesCounter = (UInt32)blockHash["Data1"];
                else if (_objIns.AttrID == 8)
                    this.crcNOKFramesCounter = (UInt32)blockHash["Data1"];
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
            // Each branch sends the current field without checking it, so a counter must be loaded
            // or assigned before it is written. The four counters are written as
            // DoubleLongUnsigned, which matches their UInt32 width. Attribute 1 and ids above 8
            // return false without sending.
            if (AttributeID == 2)
                return this.SetSynchronizationCouplesRequest(this.SynchronizationRegister);
            if (AttributeID == 3)
                return this.SetDesynchronizationListingType(this.desynchronizationListing);
            if (AttributeID == 4)
                return SetBroadcastCouplesTypes(broadcastFramesCounter);
            if (AttributeID == 5)
                return this.SetIntegerRequest(repetitionsCounter, RegisterType.DoubleLongUnsigned);
            if (AttributeID == 6)
                return this.SetIntegerRequest(transmissionsCounter, RegisterType.DoubleLongUnsigned);
            if (AttributeID == 7)
                return this.SetIntegerRequest(crcOKFramesCounter, RegisterType.DoubleLongUnsigned);
            if (AttributeID == 8)
                return this.SetIntegerRequest(crcNOKFramesCounter, RegisterType.DoubleLongUnsigned);
            return false;
        }
        /// <summary>
        /// Set request of attribute broadcastFramesCounterType
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private bool SetBroadcastCouplesTypes(List<BroadcastCouplesType> list)
        {
            string sendText = "";
            string recvText = "";
            // A false result from BuildXmlTextFromObjectType means nothing is sent and the method
            // returns false.
            if (BuildXmlTextFromObjectType(list, ref sendText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendText, ref recvText))
                    return false;
            }
            else
                return false;
            // An empty reply is treated as success; otherwise ParseSetResponse decides the result.
            if (recvText.Length > 0)
                return Melsazo.DLMS.ParseXML.ParseSetResponse(recvText);
            return true;
        }
        /// <summary>
        /// Set request of attribute desynchronizationListing
        /// </summary>
        /// <param name="desynchronizationListingType"></param>
        /// <returns></returns>
        private bool SetDesynchronizationListingType(DesynchronizationListingType desynchronizationListingType)
        {
            string sendText = "";
            string recvText = "";
            // Follows the same build, send and parse steps as SetBroadcastCouplesTypes, for one
            // DesynchronizationListingType object.
            if (BuildXmlTextFromObjectType(desynchronizationListingType, ref sendText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendText, ref recvText))
                    return false;
            }
            else
                return false;
            if (recvText.Length > 0)
                return Melsazo.DLMS.ParseXML.ParseSetResponse(recvText);
            return true;
        }
        /// <summary>
        /// Set request of attribute synchronisation register
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private bool SetSynchronizationCouplesRequest(List<SynchronizationCouples> list)
        {
            string sendText = "";
            string recvText = "";
            // The whole list is serialized in one set request, so the device gets every couple at
            // once.
            if (BuildXmlTextFromObjectType(list, ref sendText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendText, ref recvText))
                    return false;
            }
            else
                return false;
            if (recvText.Length > 0)
                return Melsazo.DLMS.ParseXML.ParseSetResponse(recvText);
            return true;

        }
        #endregion
        #region Methods
        public bool Reset()
        {
             // Uses the inherited ActionDataWithInteger0 helper with 0x01 and returns its result.
             // No local counter field is cleared, so GetRequest is needed to see the new values.
             return this.ActionDataWithInteger0(0x01);
        }
        #endregion
    }
}
