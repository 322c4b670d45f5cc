/*
 * Reads and writes the thirteen parameters of a DLMS object of class id 0x53: identifiers, state,
 * hierarchy level, beacon slots and frequencies, and a capabilities bitmap. GetRequest fetches the
 * attribute chosen by AttributeID and converts the decoded Data1 into the field's type, mostly by
 * unboxing. SetRequest sends the field back with a data type picked for each attribute. Errors
 * reach callers through the static ClassDLMS.resMessage. OBISCode and AttributeID are set before
 * each call, and the fields are filled before a set.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassPrimePlcMacFunctionalParameters:ClassBase
    {

        // Identifier of the network to which this node belongs
        private Int16 macLnid;
        public Int16 MacLnid
        {
            get { return macLnid; }
            set { macLnid = value; }
        }
        // Unique identifier of this node in the network
        private byte macLsid;
        public byte MacLsid
        {
            get { return macLsid; }
            set { macLsid = value; }
        }
        // Short node identifier used in logical addressing inside the network
        private byte macSid;
        public byte MacSid
        {
            get { return macSid; }
            set { macSid = value; }
        }
        // Simplified node address used to support the routing process in the network
        private string macSna;
        /// <summary>
        /// Has no initializer, so it is null until GetRequest with attribute 5 or the setter fills
        /// it.
        /// </summary>
        public string MacSna
        {
            get { return macSna; }
            set { macSna = value; }
        }
        // Current Mac state
        private MacState macState;
        /// <summary>
        /// Holds the enum converted from the reply's byte. That cast does not check that the number
        /// names a defined member.
        /// </summary>
        public MacState MacState
        {
            get { return macState; }
            set { macState = value; }
        }
        // UCAST Short Convergence Protocol (SCP) length
        private Int16 macScpLength;
        public Int16 MacScpLength
        {
            get { return macScpLength; }
            set { macScpLength = value; }
        }
        // Node hierarchy level in the network
        private byte macNodeHierarchyLevel;
        public byte MacNodeHierarchyLevel
        {
            get { return macNodeHierarchyLevel; }
            set { macNodeHierarchyLevel = value; }
        }
        // Number of beacon periods in the network
        private byte macBeaconSlotCount;
        public byte MacBeaconSlotCount
        {
            get { return macBeaconSlotCount; }
            set { macBeaconSlotCount = value; }
        }
        // Beacon slot in which this node listens beacons
        private byte macBeaconRxSlot;
        public byte MacBeaconRxSlot
        {
            get { return macBeaconRxSlot; }
            set { macBeaconRxSlot = value; }
        }
        // Beacon slot used for retransmitting beacon PDUs
        private byte macBeaconTxSlot;
        public byte MacBeaconTxSlot
        {
            get { return macBeaconTxSlot; }
            set { macBeaconTxSlot = value; }
        }
        // Index in Table 162 with the primary reception channel
        private byte macBeaconRxFrequency;
        public byte MacBeaconRxFrequency
        {
            get { return macBeaconRxFrequency; }
            set { macBeaconRxFrequency = value; }
        }
        // Index in Table 162 with the broadcast transmission channel
        private byte macBeaconTxFrequency;
        public byte MacBeaconTxFrequency
        {
            get { return macBeaconTxFrequency; }
            set { macBeaconTxFrequency = value; }
        }
        // This bitmap register (long-unsigned) provides information about device capabilities
        private UInt64 macCapabilities;
        /// <summary>
        /// Unlike the other fields, it is filled with Convert.ToUInt64 rather than by unboxing.
        /// </summary>
        public UInt64 MacCapabilities
        {
            get { return macCapabilities; }
            set { macCapabilities = value; }
        }
        /// <summary>
        /// Passes no ClassDLMS to the base and sets no classId.
        /// </summary>
        internal ClassPrimePlcMacFunctionalParameters()
        {
        }

        /// <summary>
        /// 0x53 is 83 in decimal, and every request built here carries it.
        /// </summary>
        public ClassPrimePlcMacFunctionalParameters(ClassDLMS cDlms)
            : base(cDlms)
        {
            this.classId = 0x53;
        }
        public override bool GetRequest()
        {
            List<ObjectInstance> objs = new List<ObjectInstance>();
            ObjectInstance tmp = new ObjectInstance();
            tmp.CLSID = this.classId;
            tmp.OBISCode = this.OBISCode;
            tmp.AttrID = this.AttributeID;
            objs.Add(tmp);
            byte confirmed;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                confirmed = 0xC1;
            }
            else
            {
                confirmed = 0x81;
            }
            string requestXmlText = ParseXML.BuildGetRequestNormal(confirmed, tmp);
            string recvText = "";
            // A failed exchange returns false and leaves every field unchanged.
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref recvText))
            {
                return false;
            }
            Hashtable htResult = new Hashtable();
            Hashtable htBlockResult = new Hashtable();
            // A successful parse goes through GetBlockData; otherwise the parser's table is used
            // directly.
            if (ParseXML.ParseXmlToData(ref recvText, objs, ref htResult))
                htBlockResult = ClDLMS.ProtocolManager.GetBlockData(htResult, objs, false);
            else
                htBlockResult = htResult;
            if (htBlockResult == null)
            {
                return false;
            }
            if (htBlockResult.ContainsKey("Data1"))
            {
                if (htBlockResult["Data1"] == null)
                    return false;
                string dataAccErr = ("DataAccessError");
                string resstr = htBlockResult["Data1"].ToString();
                // This is a case-insensitive prefix match on DataAccessError. A match stores the
                // text in resMessage and returns before any cast is tried.
                if (string.Compare(dataAccErr, 0, resstr, 0, dataAccErr.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resstr;
                    return false;
                }
                // Most branches unbox Data1, which throws InvalidCastException unless the boxed
                // type is exactly the one named: Int16 for attributes 2 and 7, and byte for the
                // rest apart from 5 and 14. Ids above 0x0E store nothing and still return true.
                if (tmp.AttrID == 0x01)
                {
                    this.LogicalName = (string)htBlockResult["Data1"];
                }
                else if (tmp.AttrID == 0x02)
                {
                    this.macLnid = (Int16)htBlockResult["Data1"];

                }
                else if (tmp.AttrID == 0x03)
                {
                    this.macLsid = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x04)
                {
                    this.macSid = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x05)
                {
                    // ToString accepts any decoded type, so the field holds whatever text form the
                    // parser produced.
                    this.macSna = htBlockResult["Data1"].ToString();


                }
                else if (tmp.AttrID == 0x06)
                {
                    // The byte is unboxed first and then cast. A boxed byte 3, for example,
                    // becomes (MacState)3 whether or not the enum defines that value, while a
                    // boxed int here would throw.
                    byte tmp1 = (byte)htBlockResult["Data1"];
                    this.macState = (MacState)tmp1;


                }
                else if (tmp.AttrID == 0x07)
                {
                    this.macScpLength = (Int16)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x08)
                {
                    this.macNodeHierarchyLevel = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x09)
                {
                    this.macBeaconSlotCount = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x0A)
                {
                    this.macBeaconRxSlot = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x0B)
                {
                    this.macBeaconTxSlot = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x0C)
                {
                    this.macBeaconRxFrequency = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x0D)
                {
                    this.macBeaconTxFrequency = (byte)htBlockResult["Data1"];


                }
                else if (tmp.AttrID == 0x0E)
                {
                    // Convert.ToUInt64 accepts any convertible value. A boxed UInt16 0x0102
                    // becomes 258, and a negative number throws OverflowException.
                    this.macCapabilities = Convert.ToUInt64(htBlockResult["Data1"]);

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
        /// Each field is sent with the data type its size suggests: Long for the Int16 fields,
        /// Unsigned for the byte fields, LongUnsigned for the capabilities bitmap. Attribute 1 and
        /// unknown ids return false without setting a message.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 0x02)
            {
                return SetIntegerRequest(macLnid, RegisterType.Long);
            }
            else if (this.AttributeID == 0x03)
            {
                return SetIntegerRequest(macLsid, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x04)
            {
                return SetIntegerRequest(macSid, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x05)
            {
                // The address string is sent as an octet string through the same helper used for
                // the numeric fields.
                return SetIntegerRequest(macSna, RegisterType.OctetString);
            }
            else if (this.AttributeID == 0x06)
            {
                // The enum field is sent with the Enum data type, the reverse of the byte-to-enum
                // cast in GetRequest.
                return SetIntegerRequest(macState, RegisterType.Enum);
            }
            else if (this.AttributeID == 0x07)
            {
                return SetIntegerRequest(macScpLength, RegisterType.Long);
            }
            else if (this.AttributeID == 0x08)
            {
                return SetIntegerRequest(macNodeHierarchyLevel, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x09)
            {
                return SetIntegerRequest(macBeaconSlotCount, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x0A)
            {
                return SetIntegerRequest(macBeaconRxSlot, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x0B)
            {
                return SetIntegerRequest(macBeaconTxSlot, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x0C)
            {
                return SetIntegerRequest(macBeaconRxFrequency, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x0D)
            {
                return SetIntegerRequest(macBeaconTxFrequency, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 0x0E)
            {
                // The bitmap is a long-unsigned, so bits above the lowest eight are sent too.
                return SetIntegerRequest(macCapabilities, RegisterType.LongUnsigned);
            }
            return false;
        }
    }
}
