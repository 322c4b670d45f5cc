/*
 * Reads the attributes of the wired sub-meter port object on the meter over the DLMS link of the
 * ClassDLMS passed to the constructor. GetRequest requests the attribute in AttributeID, checks
 * the reply for a missing value or a device error, and unboxes Data1 into LogicalName or one of
 * the ten auto-properties by attribute id. The properties otherwise hold their defaults or
 * whatever the caller assigned.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Reads attributes of the wired sub-meter port object on the meter. Writing is not supported:
    /// SetRequest sends nothing and returns false.
    /// </summary>
    public class ClassServerMBusPortSetup : ClassBase
    {
        #region property 
        /// <summary>
        /// Each property here maps to one attribute id, 2 to 11 in declaration order, and only
        /// GetRequest fills them from the device.
        /// </summary>
        public string MBusProfileSelection { get; set; }

        public Byte MBusPortCommunicationState { get; set; }

        public byte MBusDataHeaderType { get; set; }

        public byte PrimaryAddress { get; set; }

        public UInt32 IdentificationNumber { get; set; }
        /// <summary>
        /// Manufacturer ID
        /// </summary>
        public UInt16 ManufacturerId { get; set; }

        public byte Version { get; set; }

        public byte DeviceType { get; set; }

        public UInt16 MaxPduSize { get; set; }

        public List<WindowElement> ListeningWindow { get; set; }
        #endregion
        #region Construct
        /// <summary>
        /// This constructor sets no link or class id, so GetRequest needs an instance built with
        /// the ClassDLMS constructor.
        /// </summary>
        public ClassServerMBusPortSetup() { }
        public ClassServerMBusPortSetup(ClassDLMS cdlms):base(cdlms)
        {
            classId = (byte)CosemClassId.ServerMBusPortSetup;
        }
        #endregion
        public override bool SetRequest()
        {
            return false;
        }
        #region GetRequest
        public override bool GetRequest()
        {
            List<ObjectInstance> objIns = new List<ObjectInstance>();
            ObjectInstance _objIns = new ObjectInstance();
            _objIns.CLSID = classId;
            _objIns.OBISCode = OBISCode;
            _objIns.AttrID = AttributeID;
            objIns.Add(_objIns);
            // 0xC1 is 0x81 with bit 0x40 added, used when ConfirmService is on.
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
            // A parse failure does not stop the call; the table is then read without GetBlockData.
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
                // A reply starting with "DataAccessError", in any case, is kept in resMessage and
                // returns false.
                if (string.Compare(strCompare, 0, strData, 0, strCompare.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // The casts need the exact boxed type, such as uint for attribute 6 and UInt16 for
                // 7 and 10, or they throw InvalidCastException. Ids above 11 store nothing but
                // still return true.
                if (_objIns.AttrID == 1)
                    this.LogicalName = (string)blockHash["Data1"];
                else if (_objIns.AttrID == 2)
                    this.MBusProfileSelection = (string)blockHash["Data1"];
                else if (_objIns.AttrID == 3)
                    this.MBusPortCommunicationState = (Byte)blockHash["Data1"];
                else if (_objIns.AttrID == 4)
                    this.MBusDataHeaderType = (Byte)blockHash["Data1"];
                else if (_objIns.AttrID == 5)
                    this.PrimaryAddress = (Byte)blockHash["Data1"];
                else if (_objIns.AttrID == 6)
                    this.IdentificationNumber =(uint)blockHash["Data1"];
                else if (_objIns.AttrID == 7)
                    this.ManufacturerId = (UInt16)blockHash["Data1"];
                else if (_objIns.AttrID == 8)
                    this.Version = (Byte)blockHash["Data1"];
                else if (_objIns.AttrID == 9)
                    this.DeviceType = (Byte)blockHash["Data1"];
                else if (_objIns.AttrID == 10)
                    this.MaxPduSize = (UInt16)blockHash["Data1"];
                else if (_objIns.AttrID == 11)
                    this.ListeningWindow =(List<WindowElement>) blockHash["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }
        #endregion
    }
}
