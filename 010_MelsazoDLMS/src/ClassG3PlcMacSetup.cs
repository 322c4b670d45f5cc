/*
 * Reads and writes the attributes of one class 91 object through the ClassDLMS given to the
 * constructor, and calls its method 1 to fetch neighbour-table entries. A caller sets OBISCode and
 * AttributeID, then calls GetRequest or SetRequest; attribute ids 2 to 25 each map to one
 * property, and GetRequest also fills LogicalName for id 1. A read sends XML through
 * ProtocolManager.SendRecvXml, parses the reply with ParseXML, gathers any block data and stores
 * Data1 in the matching property. A write encodes the property's current value by register type
 * and reports the set response. Some failures leave a reason in ClassDLMS.resMessage.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassG3PlcMacSetup : ClassBase
    {
        public ushort MacShortAddress { get; set; }
        public ushort MacRcCoord { get; set; }
        public ushort MacPanId { get; set; }
        /// <summary>
        /// Replaced as a whole by GetRequest for attribute 5 and sent back as one list by
        /// SetMacGmks, so a write always carries every entry in the list.
        /// </summary>
        public List<MacGmk> MacKeyTable { get; set; }
        public uint MacFrameCounter { get; set; }
        /// <summary>
        /// Held as text: GetRequest casts the received value straight to string, and SetRequest
        /// sends the same text as a BitString.
        /// </summary>
        public string MacToneMask { get; set; }
        public byte MacTmrTtl { get; set; }
        public byte MacMaxFrameRetries { get; set; }
        public byte MacNeighbourTableEntryTtl { get; set; }
        public List<NeighbourTable> MacNeighbourTable { get; set; }
        public byte MacHighPriorityWindowSize { get; set; }
        public byte MacCsmaFairnessLimit { get; set; }
        public byte MacBeaconRandomizationWindowLength { get; set; }
        public byte MacA { get; set; }
        public byte MacK { get; set; }
        public byte MacMinCwAttempts { get; set; }
        public byte MacCenelecLegacyMode { get; set; }
        public byte MacFccLegacyMode { get; set; }
        public byte MacMaxBe { get; set; }
        public byte MacMaxCsmaBackoffs { get; set; }
        public byte MacMinBe { get; set; }
        public bool MacBroadcastMaxCWEnabled { get; set; }
        public byte MacTransmitAtten { get; set; }
        public List<PosTable> MacPosTable { get; set; }

        /// <summary>
        /// classId is fixed at 91 here; GetRequest, the list helpers and MacGetNeighbourTableEntry
        /// all copy it into the request descriptor they build.
        /// </summary>
        public ClassG3PlcMacSetup(ClassDLMS dlms)
            : base(dlms)
        { classId = 91; }
        /// <summary>
        /// Sends one normal GET for the attribute in AttributeID and stores the answer in the
        /// matching property. It returns false when sending fails, when no usable answer comes
        /// back, or when the answer is a data-access error, in which case the error text goes to
        /// ClassDLMS.resMessage.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objlist = new List<ObjectInstance>();

            ObjectInstance objInst = new ObjectInstance();
            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.AttrID = this.AttributeID;

            objlist.Add(objInst);

            byte invokeID;
            // The invoke byte follows the ConfirmService setting: 0xC1 and 0x81 differ only in bit
            // 0x40, and both keep the value 1 in their low six bits.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) invokeID = 0xC1;
            else invokeID = 0x81;

            string reqText = ParseXML.BuildGetRequestNormal(invokeID, objInst);
            string recvText = "";

            if (!(ClDLMS.ProtocolManager.SendRecvXml(reqText, ref recvText)))
                return false;

            Hashtable recvList = new Hashtable();
            Hashtable blockDataList = new Hashtable();
            // GetBlockData is only asked to gather further blocks (third argument false) when the
            // reply parses; otherwise whatever ParseXmlToData left in recvList is inspected
            // directly.
            if (ParseXML.ParseXmlToData(ref recvText, objlist, ref recvList))
                blockDataList = ClDLMS.ProtocolManager.GetBlockData(recvList, objlist, false);
            else
                blockDataList = recvList;

            // A null table from GetBlockData counts as a failed read, and no message is set at
            // this point.
            if (blockDataList == null) return false;
            string sDataValue = "";
            string sTag = "DataAccessError";
            if (blockDataList.ContainsKey("Data1"))
            {
                if (blockDataList["Data1"] == null) return false;
                sDataValue = blockDataList["Data1"].ToString();

                // Compares only the first 15 characters ("DataAccessError".Length), ignoring case,
                // so any value whose text starts with that tag is an error reply; for example
                // "dataaccesserror..." matches, while a boxed ushort whose text is "513" does not.
                if (string.Compare(sTag, 0, sDataValue, 0, sTag.Length, true) == 0)
                {
                    ClassDLMS.resMessage = sDataValue;
                    return false;
                }
                // Each case unboxes or casts Data1 to the property's exact type (a ushort for ids
                // 2 to 4, a uint for 6, a byte for most others), so the parser must have stored
                // that type; any other type throws InvalidCastException, which is not caught here.
                // Ids above 25 match no case, and the method still returns true without changing
                // any property.
                switch (objInst.AttrID)
                {
                    case 1:
                        this.LogicalName = (string)blockDataList["Data1"];
                        break;
                    case 2:
                        this.MacShortAddress = (ushort)blockDataList["Data1"];
                        break;
                    case 3:
                        this.MacRcCoord = (ushort)blockDataList["Data1"];
                        break;
                    case 4:
                        this.MacPanId = (ushort)blockDataList["Data1"];
                        break;
                    case 5:
                        this.MacKeyTable = (List<MacGmk>)blockDataList["Data1"];
                        break;
                    case 6:
                        this.MacFrameCounter = (uint)blockDataList["Data1"];
                        break;
                    case 7:
                        this.MacToneMask = (string)blockDataList["Data1"];//MacToneMask
                        break;
                    case 8:
                        this.MacTmrTtl = (byte)blockDataList["Data1"];
                        break;
                    case 9:
                        this.MacMaxFrameRetries = (byte)blockDataList["Data1"];
                        break;
                    case 10:
                        this.MacNeighbourTableEntryTtl = (byte)blockDataList["Data1"];
                        break;
                    case 11:
                      this.MacNeighbourTable = (List<NeighbourTable>)blockDataList["Data1"];
                        break;
                    case 12:
                        this.MacHighPriorityWindowSize = (byte)blockDataList["Data1"];
                        break;
                    case 13:
                        this.MacCsmaFairnessLimit = (byte)blockDataList["Data1"];
                        break;
                    case 14:
                        this.MacBeaconRandomizationWindowLength = (byte)blockDataList["Data1"];
                        break;
                    case 15:
                        this.MacA = (byte)blockDataList["Data1"];
                        break;
                    case 16:
                        this.MacK = (byte)blockDataList["Data1"];
                        break;
                    case 17:
                        this.MacMinCwAttempts = (byte)blockDataList["Data1"];
                        break;
                    case 18:
                        this.MacCenelecLegacyMode = (byte)blockDataList["Data1"];
                        break;
                    case 19:
                        this.MacFccLegacyMode = (byte)blockDataList["Data1"];
                        break;
                    case 20:
                        this.MacMaxBe = (byte)blockDataList["Data1"];
                        break;
                    case 21:
                        this.MacMaxCsmaBackoffs = (byte)blockDataList["Data1"];
                        break;
                    case 22:
                        this.MacMinBe = (byte)blockDataList["Data1"];
                        break;
                    case 23:
                        this.MacBroadcastMaxCWEnabled = (bool)blockDataList["Data1"];
                        break;
                    case 24:
                        this.MacTransmitAtten = (byte)blockDataList["Data1"];
                        break;
                    case 25:
                        this.MacPosTable = (List<PosTable>)blockDataList["Data1"];
                        break;

                }//end switch
            }// end if(ContainKey)
            else
            {
                // Reached when the reply table holds no Data1 entry at all.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the property selected by AttributeID. Scalars go through SetIntegerRequest with
        /// the register type for their width: LongUnsigned for the ushort values,
        /// DoubleLongUnsigned for the uint frame counter and Unsigned for the bytes. The tone mask
        /// goes as a bit string, the flag through SetBooleanRequest, and the three tables through
        /// the private list helpers below.
        /// </summary>
        public override bool SetRequest()
        {
            
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(this.MacShortAddress, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetIntegerRequest(this.MacRcCoord, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 4)
            {
                return this.SetIntegerRequest(this.MacPanId, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 5)
            {
                return SetMacGmks(this.MacKeyTable);
            }
            else if (this.AttributeID == 6)
            {
                return this.SetIntegerRequest(this.MacFrameCounter, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 7)
            {
                return this.SetSimpleValueRequest(this.MacToneMask, RegisterType.BitString);
            }
            else if (this.AttributeID == 8)
            {
                return this.SetIntegerRequest(this.MacTmrTtl, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 9)
            {
                return this.SetIntegerRequest(this.MacMaxFrameRetries, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 10)
            {
                return this.SetIntegerRequest(this.MacNeighbourTableEntryTtl, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 11)
            {
                return SetNeighbourTables(this.MacNeighbourTable);
            }
            else if (this.AttributeID == 12)
            {
                return this.SetIntegerRequest(this.MacHighPriorityWindowSize, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 13)
            {
                return this.SetIntegerRequest(this.MacCsmaFairnessLimit, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 14)
            {
                return this.SetIntegerRequest(this.MacBeaconRandomizationWindowLength, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 15)
            {
                return this.SetIntegerRequest(this.MacA, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 16)
            {
                return this.SetIntegerRequest(this.MacK, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 17)
            {
                return this.SetIntegerRequest(this.MacMinCwAttempts, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 18)
            {
                return this.SetIntegerRequest(this.MacCenelecLegacyMode, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 19)
            {
                return this.SetIntegerRequest(this.MacFccLegacyMode, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 20)
            {
                return this.SetIntegerRequest(this.MacMaxBe, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 21)
            {
                return this.SetIntegerRequest(this.MacMaxCsmaBackoffs, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 22)
            {
                return this.SetIntegerRequest(this.MacMinBe, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 23)
            {
                return this.SetBooleanRequest(MacBroadcastMaxCWEnabled);
            }
            else if (this.AttributeID == 24)
            {
                return this.SetIntegerRequest(this.MacTransmitAtten, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 25)
            {
                return SetMacPostTable(this.MacPosTable);
            }
            // Attribute 1 and any id above 25 fail here without sending anything to the device.
            return false;
        }

        /// <summary>
        /// Encodes the whole list as one normal SET for the current attribute and sends it. A
        /// failed build or send returns false; an empty reply string counts as success without
        /// parsing, and otherwise ParseSetResponse decides. SetNeighbourTables and SetMacGmks below
        /// follow the same steps for their list types.
        /// </summary>
        private bool SetMacPostTable( List<PosTable> list)
        {
            string xmlReqText = ""; string xmlres = "";
            if (this.BuildXmlTextFromObjectType(list, ref xmlReqText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlReqText, ref xmlres))
                    return false;
            }
            else return false;
            return (xmlres.Length <= 0 || ParseXML.ParseSetResponse(xmlres));
        }

        
        private bool SetNeighbourTables(List<NeighbourTable> list)
        {
            string xmlReqText = ""; string xmlres = "";
            if (this.BuildXmlTextFromObjectType(list, ref xmlReqText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlReqText, ref xmlres))
                    return false;
            }
            else return false;
            return (xmlres.Length <= 0 || ParseXML.ParseSetResponse(xmlres));
        }

        private bool SetMacGmks(List<MacGmk> list)
        {
            string xmlReqText = ""; string xmlres = "";
            if (this.BuildXmlTextFromObjectType(list, ref xmlReqText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlReqText, ref xmlres))
                    return false;
            }
            else return false;
            return (xmlres.Length <= 0 || ParseXML.ParseSetResponse(xmlres));
        }

        /// <summary>
        /// Invokes method 1 with the 16-bit address as its only argument and hands back the list
        /// the device returns. On success neighboutTable holds that list and true is returned; on
        /// every failure path it stays null. MethodID on this object stays at 1 after the call.
        /// </summary>
        public bool MacGetNeighbourTableEntry(ushort macAddress, out List<NeighbourTable> neighboutTable)
        {
            neighboutTable = null;
            this.MethodID = 1;


            string xmlReqText = ""; string xmlres = "";

            // The address goes out as a LongUnsigned in four uppercase hex digits, so 0x12AB
            // becomes "12AB" and 10 becomes "000A".
            if (this.BuildXmlTextFromObjectType(macAddress.ToString("X4"), ref xmlReqText, XmlType.ActionRequestNormal, RegisterType.LongUnsigned))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlReqText, ref xmlres))
                    return false;
            }
            else return false;

            // The parser is given a one-entry descriptor list naming this class, OBIS code and
            // method 1, which matches the action that was sent.
            List<ObjectInstance> objlist = new List<ObjectInstance>();
            ObjectInstance objent = new ObjectInstance();
            objent.CLSID = this.classId;
            objent.OBISCode = this.OBISCode;
            objent.MethodID = 1;
            objlist.Add(objent);

            XmlDocument Xmldoc = new XmlDocument();
            // LoadXml throws XmlException when the reply is not well-formed XML, an empty reply
            // included, and that exception reaches the caller.
            Xmldoc.LoadXml(xmlres);
            Hashtable htNeighbourTable = ParseXML.ParseActionNormalResponse(Xmldoc, objlist);

            if (htNeighbourTable == null) return false;

            if (htNeighbourTable.ContainsKey("Data1"))
            {
                object value = htNeighbourTable["Data1"];
                if (value == null) return false;
                // Only a List<NeighbourTable> counts as success; any other type in Data1 returns
                // false with the out value still null.
                if (value is List<NeighbourTable>)
                {
                    neighboutTable = value as List<NeighbourTable>;
                    return true;
                }
                else return false;
            }
            return false;

        }
    }
}
