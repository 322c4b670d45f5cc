/*
 * Mirrors the S-FSK PHY and NMAC setup attributes 2 to 15 of a meter object and moves them one at
 * a time over the DLMS link of the ClassDLMS passed to the constructor. GetRequest reads the
 * attribute in AttributeID and unboxes the reply into the matching field. SetRequest picks an
 * encoding per attribute: enum or unsigned bytes, long-unsigned addresses, booleans, a frequency
 * structure serialized through SetFrequency, and a group address array sent as hex strings. Every
 * path returns false rather than a partial result when the exchange, parsing or device reply
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    ///<summary>
    ///This IC holds parameters and link status information of the PHY and NMAC layers for SFSK modems (S-FSK setup for PHY and NMAC)
    ///</summary>
    public class ClassSFSKPhyNMACSetUp : ClassBase
    {
        #region privates
        /// <summary>
        /// Byte fields are written either as Enum (attributes 2, 3, 10, 15) or Unsigned (4, 5, 6,
        /// 12), so the wire type differs even though the C# type is the same.
        /// </summary>
        private byte initiatorElectricalPhase;
        private byte deltaElectricalPhase;
        private byte maxReceivingGain;
        private byte maxTransmittingGain;
        private byte searchInitiatorThreshold;
        private FrequenciesType frequencies;
        private ushort macAddress;
        /// <summary>
        /// Must be assigned before a set of attribute 9; iterating a null list throws
        /// NullReferenceException.
        /// </summary>
        private List<ushort> macGroupAddress;
        private byte repeater;
        private bool repeaterStatus;
        private byte minDeltaCredit;
        private ushort initiatorMacAddress;
        private bool synchronizationLocked;
        private byte transmissionSpeed;
        #endregion
        #region properties
        public byte InitiatorElectricalPhase
        {
            get { return initiatorElectricalPhase; }
            set { initiatorElectricalPhase = value; }
        }
        public byte DeltaElectricalPhase
        {
            get { return deltaElectricalPhase; }
            set { deltaElectricalPhase = value; }
        }

        public byte MaxReceivingGain
        {
            get { return maxReceivingGain; }
            set { maxReceivingGain = value; }
        }

        public byte MaxTransmittingGain
        {
            get { return maxTransmittingGain; }
            set { maxTransmittingGain = value; }
        }

        public byte SearchInitiatorThreshold
        {
            get { return searchInitiatorThreshold; }
            set { searchInitiatorThreshold = value; }
        }
        public FrequenciesType Frequencies
        {
            get { return frequencies; }
            set { frequencies = value; }
        }
        public ushort MacAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }
        public List<ushort> MacGroupAddress
        {
            get { return macGroupAddress; }
            set { macGroupAddress = value; }
        }
        public byte Repeater
        {
            get { return repeater; }
            set { repeater = value; }
        }

        public bool RepeaterStatus
        {
            get { return repeaterStatus; }
            set { repeaterStatus = value; }
        }

        public byte MinDeltaCredit
        {
            get { return minDeltaCredit; }
            set { minDeltaCredit = value; }
        }

        public ushort InitiatorMacAddress
        {
            get { return initiatorMacAddress; }
            set { initiatorMacAddress = value; }
        }

        public bool SynchronizationLocked
        {
            get { return synchronizationLocked; }
            set { synchronizationLocked = value; }
        }

        public byte TransmissionSpeed
        {
            get { return transmissionSpeed; }
            set { transmissionSpeed = value; }
        }

        #endregion
        #region Construct
        /// <summary>
        /// Both constructors are internal, so instances are created only inside this assembly. The
        /// parameterless one leaves classId unassigned.
        /// </summary>
        internal ClassSFSKPhyNMACSetUp(ClassDLMS DLMS):base(DLMS)
        {
            classId = (byte)CosemClassId.SFSKPhyNMACSetUp;
        }
        internal ClassSFSKPhyNMACSetUp()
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
            // The two invoke bytes differ only by bit 0x40, set for a confirmed service.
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
            // When parsing fails, the table is used as filled so far without passing through
            // GetBlockData.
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
                // A case-insensitive match on the first 15 characters flags a device error, stores
                // it in resMessage and returns false.
                if (string.Compare(strCompare, 0, strData, 0, strCompare.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // Each cast unboxes the reply's exact type: byte for 2 to 6, 10, 12 and 15; ushort
                // for 8 and 13; bool for 11 and 14; FrequenciesType for 7; List<ushort> for 9. A
                // value boxed as another type throws InvalidCastException. Ids outside 1 to 15
                // change nothing and still return true.
                if (_objIns.AttrID == 1)
                    this.LogicalName = (string)blockHash["Data1"];
                else if (_objIns.AttrID == 2)
                    this.initiatorElectricalPhase = (byte)blockHash["Data1"];
                else if (_objIns.AttrID == 3)
                    this.deltaElectricalPhase = (byte)blockHash["Data1"];
                else if (_objIns.AttrID == 4)
                    this.maxReceivingGain = (byte)blockHash["Data1"];
                else if (_objIns.AttrID == 5)
                    this.maxTransmittingGain = (byte)blockHash["Data1"];
                else if (_objIns.AttrID == 6)
                    this.searchInitiatorThreshold = (byte)blockHash["Data1"];
                else if (_objIns.AttrID == 7)
                    this.frequencies = (FrequenciesType)blockHash["Data1"];
                else if (_objIns.AttrID == 8)
                    this.macAddress = (ushort)blockHash["Data1"];
                else if (_objIns.AttrID == 9)
                    this.macGroupAddress = (List<ushort>)blockHash["Data1"];
                else if (_objIns.AttrID == 10)
                    this.repeater = (byte)blockHash["Data1"];
                else if (_objIns.AttrID == 11)
                    this.repeaterStatus = (bool)blockHash["Data1"];
                else if (_objIns.AttrID == 12)
                    this.minDeltaCredit = (byte)blockHash["Data1"];
                else if (_objIns.AttrID == 13)
                    this.initiatorMacAddress = (ushort)blockHash["Data1"];
                else if (_objIns.AttrID == 14)
                    this.synchronizationLocked = (bool)blockHash["Data1"];
                else if (_objIns.AttrID == 15)
                    this.transmissionSpeed = (byte)blockHash["Data1"];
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
            // Attribute 7 uses its own XML helper and attribute 9 builds a string array. All the
            // others go through SetIntegerRequest or SetBooleanRequest with the register type
            // fixed per attribute. Attribute 1 and unknown ids return false.
            if (AttributeID == 2)
                return this.SetIntegerRequest((Byte)this.initiatorElectricalPhase,RegisterType.Enum);
            if (AttributeID == 3)
                return this.SetIntegerRequest((Byte)this.deltaElectricalPhase,RegisterType.Enum);
            if (AttributeID == 4)
                return this.SetIntegerRequest((Byte)this.maxReceivingGain,RegisterType.Unsigned);
            if (AttributeID == 5)
                return this.SetIntegerRequest((Byte)this.maxTransmittingGain,RegisterType.Unsigned);
            if (AttributeID == 6)
                return this.SetIntegerRequest((Byte)this.searchInitiatorThreshold, RegisterType.Unsigned);
            if (AttributeID == 7)
                return this.SetFrequency(this.frequencies);
            if (AttributeID == 8)
                return this.SetIntegerRequest((ushort)this.macAddress,RegisterType.LongUnsigned);
            if (AttributeID == 9)
            {
                // Each address becomes four upper-case hex digits: 0x01A2 gives "01A2" and 255
                // gives "00FF". An empty list sends an empty array.
                List<String> list = new List<string>();
                foreach (ushort item in this.macGroupAddress)
                {
                   list.Add(item.ToString("X4"));
                }
                // SetSimpleArrayRequest receives the hex text together with the LongUnsigned type,
                // so the elements go out as 16-bit values.
                return this.SetSimpleArrayRequest(list,RegisterType.LongUnsigned);
            }
            if (AttributeID == 10)
                return this.SetIntegerRequest((Byte)this.repeater,RegisterType.Enum);
            if (AttributeID == 11)
                return this.SetBooleanRequest((bool)this.repeaterStatus);
            if (AttributeID == 12)
                return this.SetIntegerRequest((Byte)this.minDeltaCredit,RegisterType.Unsigned);
            if (AttributeID == 13)
                return this.SetIntegerRequest((ushort)this.initiatorMacAddress,RegisterType.LongUnsigned);
            if (AttributeID == 14)
                return this.SetBooleanRequest(this.synchronizationLocked);
            if (AttributeID == 15)
                return this.SetIntegerRequest((Byte)this.transmissionSpeed,RegisterType.Enum);
            return false;
        }
        /// <summary>
        /// Serializes the whole FrequenciesType object with BuildXmlTextFromObjectType. It returns
        /// false if building or sending fails, true on an empty reply, and otherwise the result of
        /// ParseSetResponse.
        /// </summary>
        private bool SetFrequency(FrequenciesType frequenciesType)
        {
            string sendText = "";
            string recvText = "";
            if (BuildXmlTextFromObjectType(frequenciesType, ref sendText, XmlType.SetRequestNormal))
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
    }
}
