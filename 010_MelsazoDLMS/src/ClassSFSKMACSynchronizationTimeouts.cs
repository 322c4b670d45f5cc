/*
 * Holds four S-FSK synchronization timeout values of a meter object and reads or writes them one
 * attribute at a time over the DLMS link of the ClassDLMS passed to the constructor. GetRequest
 * asks for the attribute in AttributeID and stores the ushort reply in the matching field, or the
 * logical name for attribute 1. SetRequest writes the matching field back as a LongUnsigned value.
 * Both return false on a failed exchange, a null table, a missing Data1 entry or a device error.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassSFSKMACSynchronizationTimeouts : ClassBase
    {
        #region privates
        /// <summary>
        /// All four fields are 16-bit, which matches the LongUnsigned type SetRequest uses. A value
        /// such as 300 fits, while anything above 65535 cannot be stored.
        /// </summary>
        private ushort searchInitiatorTimeout;
        private ushort synchronizationConfirmationTimeout;
        private ushort timeoutNotAddressed;
        private ushort timeoutFrameNotOk;
        #endregion
        #region properties
        /// <summary>
        /// search_initiator_timeout
        /// timeout value (seconds) used at the inactive devices for setting the
        /// Indicator.SEARCH_INITIATOR
        /// </summary>
        public ushort SearchInitiatorTimeout
        {
            get { return searchInitiatorTimeout; }
            set { searchInitiatorTimeout = value; }
        }
        /// <summary>
        /// synchronization_confirm_timeout
        /// timeout value (seconds) for backward compatibility, not used anymore,
        /// should be set to zero
        /// </summary>
        public ushort SynchronizationConfirmationTimeout
        {
            get { return synchronizationConfirmationTimeout; }
            set { synchronizationConfirmationTimeout = value; }
        }
        /// <summary>
        /// timeout_not_adddressed
        /// timeout value (seconds) for the management of SYNC frames not
        /// addressed to a node.
        /// </summary>
        public ushort TimeoutNotAddressed
        {
            get { return timeoutNotAddressed; }
            set { timeoutNotAddressed = value; }
        }
        /// <summary>
        /// timeout_frame_not_ok
        /// timeout value (seconds) for the management of SYNC frames addressed to
        /// a node but with wrong FCH-CRC or wrong DT-CRC.
        /// </summary>
        public ushort TimeoutFrameNotOk
        {
            get { return timeoutFrameNotOk; }
            set { timeoutFrameNotOk = value; }
        }
        #endregion
        #region
        public ClassSFSKMACSynchronizationTimeouts(ClassDLMS dlms) : base(dlms)
        {
            // This is the only constructor, so every instance has a ClassDLMS link and the class
            // id set.
            classId = (byte)CosemClassId.SFSKMACSyncTimeouts;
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
            // The confirmed variant 0xC1 is 0x81 plus bit 0x40.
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
            // If parsing succeeds, GetBlockData's output becomes the table to read. Otherwise the
            // table filled so far is read directly.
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
                // A reply whose first 15 characters equal "DataAccessError", ignoring case, is
                // reported through resMessage and returns false.
                if (string.Compare(strCompare, 0, strData, 0, strCompare.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // Each cast unboxes exactly a ushort, so the parser must box these replies as
                // ushort or the cast throws. Ids other than 1 to 5 store nothing and still return
                // true.
                if (_objIns.AttrID == 1)
                    this.LogicalName = (string)blockHash["Data1"];
                else if (_objIns.AttrID == 2)
                    this.searchInitiatorTimeout = (ushort)blockHash["Data1"];
                else if (_objIns.AttrID == 3)
                    this.synchronizationConfirmationTimeout = (ushort)blockHash["Data1"];
                else if (_objIns.AttrID == 4)
                    this.timeoutNotAddressed = (ushort)blockHash["Data1"];
                else if (_objIns.AttrID == 5)
                    this.timeoutFrameNotOk = (ushort)blockHash["Data1"];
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
            // Ids 2 to 5 map one-to-one to the four fields. Attribute 1 and any other id return
            // false without sending anything.
            if (AttributeID == 2)
                return this.SetIntegerRequest(this.searchInitiatorTimeout, RegisterType.LongUnsigned);
            if (AttributeID == 3)
                return this.SetIntegerRequest(synchronizationConfirmationTimeout, RegisterType.LongUnsigned);
            if (AttributeID == 4)
                return this.SetIntegerRequest(timeoutNotAddressed, RegisterType.LongUnsigned);
            if (AttributeID == 5)
                return this.SetIntegerRequest(timeoutFrameNotOk, RegisterType.LongUnsigned);
            return false;
        }
        #endregion
        
    }
}
