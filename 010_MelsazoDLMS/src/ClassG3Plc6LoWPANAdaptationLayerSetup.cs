/*
 * Mirrors 21 attributes of a remote object with class id 92: the logical name plus twenty
 * adaptation-layer settings and tables, kept as public properties. GetRequest reads the one
 * attribute chosen by AttributeID and stores the decoded value in the matching property.
 * SetRequest writes the matching property back in one of three ways: scalars through
 * SetIntegerRequest or SetBooleanRequest, number lists as arrays of hex strings, and structured
 * tables through six private helpers. Each helper builds set-request XML, sends it and parses any
 * reply. Results are true or false, and some failure texts are left in the shared
 * ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassG3Plc6LoWPANAdaptationLayerSetup : ClassBase
    {
        /// <summary>
        /// Properties follow attribute order: AdpMaxHops is attribute 2 and
        /// AdpDestinationAddressSet is 21, matching both the GetRequest and SetRequest chains.
        /// </summary>
        public Byte AdpMaxHops { get; set; }

        public Byte AdpWeakLqiValue { get; set; }

        public Byte AdpSecurityLevel { get; set; }

        /// <summary>
        /// Structured tables such as this one are replaced wholesale by GetRequest and written
        /// through their own private helper in SetRequest.
        /// </summary>
        public List<PrefixTableEntry> AdpPrefixTable { get; set; }

        public List<RoutingConfiguration> AdpRoutingConfiguration { get; set; }

        public UInt16 AdpBroadcastLogTableEntryTtl { get; set; }

        public List<RoutingTableItem> AdpRoutingTable { get; set; }

        public List<ContextInformationTableItem> AdpContextInformationTable { get; set; }

        public List<BlackListedNeighbourSetItem> AdpBlackListTable { get; set; }

        public List<BroadCastLogTableItem> AdpBroadcastLogTable { get; set; }

        /// <summary>
        /// Group ids are kept as numbers, and SetRequest turns each into four hex digits. The list
        /// must be non-null when attribute 12 is written, because the foreach walks it directly.
        /// </summary>
        public List<UInt16> AdpGroupTable { get; set; }

        public UInt16 AdpMaxJoinWaitTime { get; set; }

        public Byte AdpPathDiscoveryTime { get; set; }

        public Byte AdpActiveKeyIndex { get; set; }

        public Byte AdpMetricType { get; set; }

        public UInt16 AdpCoordShortAddress { get; set; }

        /// <summary>
        /// Kept as a byte although GetRequest receives a bool: true is stored as 1 and false as 0,
        /// and SetRequest sends the byte with RegisterType.Bool.
        /// </summary>
        public Byte AdpDisableDefaultRouting { get; set; }

        public Byte AdpDeviceType { get; set; }

        public Boolean AdpDefaultCoordRouteEnabled { get; set; }

        public List<UInt16> AdpDestinationAddressSet { get; set; }

        /// <summary>
        /// The only constructor; it requires a connection and fixes the class id placed in every
        /// request.
        /// </summary>
        public ClassG3Plc6LoWPANAdaptationLayerSetup(ClassDLMS dlms)
            : base(dlms)
        {
            classId = 92;
        }

        #region GetRequest

        public override bool GetRequest()
        {
            // The single request item names classId, OBISCode and AttributeID, and its AttrID
            // later selects the property that takes the answer.
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance item;

            item = new ObjectInstance();

            item.CLSID = classId;
            item.OBISCode = this.OBISCode;
            item.AttrID = this.AttributeID;

            list.Add(item);

            byte apLevel;

            // The confirm-service setting picks the builder's first argument: 0xC1 when set, 0x81
            // otherwise.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                apLevel = 0xC1;
            }
            else
            {
                apLevel = 0x81;
            }

            string strXmlReq = ParseXML.BuildGetRequestNormal(apLevel, item);

            string strXmlResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlResponse))
            {
                return false;
            }

            Hashtable htRawValue = new Hashtable();
            Hashtable htValues = new Hashtable();

            // A true from the parser routes the raw table through GetBlockData; otherwise the raw
            // table is used directly, and a null result returns false.
            if (ParseXML.ParseXmlToData(ref strXmlResponse, list, ref htRawValue))
            {
                htValues = ClDLMS.ProtocolManager.GetBlockData(htRawValue, list, false);
            }
            else
            {
                htValues = htRawValue;
            }

            if (htValues == null)
            {
                return false;
            }

            string resData = "", responseError1 = "DataAccessError";

            if (htValues.ContainsKey("Data1"))
            {
                if (htValues["Data1"] == null)
                {
                    return false;
                }
                resData = htValues["Data1"].ToString();
                // This is a case-insensitive comparison of the first 15 characters only, so any
                // reply beginning with DataAccessError fails the read and is copied to resMessage.
                if (string.Compare(responseError1, 0, resData, 0, responseError1.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resData;
                    return false;
                }
                else
                {
                    if (item.AttrID == 1)
                    {
                        this.LogicalName = (string)htValues["Data1"];
                    }
                    else if (item.AttrID == 2)
                    {
                        // Every cast below unboxes Data1 to the property's exact type, and a value
                        // of any other type throws InvalidCastException. Attribute 18 alone
                        // catches that case.
                        this.AdpMaxHops = (byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 3)
                    {
                        this.AdpWeakLqiValue = (byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 4)
                    {
                        this.AdpSecurityLevel = (byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 5)
                    {
                        this.AdpPrefixTable = (List<PrefixTableEntry>)htValues["Data1"];
                    }
                    else if (item.AttrID == 6)
                    {
                        this.AdpRoutingConfiguration = (List<RoutingConfiguration>)htValues["Data1"];
                    }
                    else if (item.AttrID == 7)
                    {
                        // Attributes 7, 13 and 17 must arrive boxed as UInt16, and attributes 14
                        // to 16 and 19 as Byte.
                        this.AdpBroadcastLogTableEntryTtl = (UInt16)htValues["Data1"];
                    }
                    else if (item.AttrID == 8)
                    {
                        this.AdpRoutingTable = (List<RoutingTableItem>)htValues["Data1"];
                    }
                    else if (item.AttrID == 9)
                    {
                        this.AdpContextInformationTable = (List<ContextInformationTableItem>)htValues["Data1"];
                    }
                    else if (item.AttrID == 10)
                    {
                        this.AdpBlackListTable = (List<BlackListedNeighbourSetItem>)htValues["Data1"];
                    }
                    else if (item.AttrID == 11)
                    {
                        this.AdpBroadcastLogTable = (List<BroadCastLogTableItem>)htValues["Data1"];
                    }
                    else if (item.AttrID == 12)
                    {
                        this.AdpGroupTable = (List<UInt16>)htValues["Data1"];
                    }
                    else if (item.AttrID == 13)
                    {
                        this.AdpMaxJoinWaitTime = (UInt16)htValues["Data1"];
                    }
                    else if (item.AttrID == 14)
                    {
                        this.AdpPathDiscoveryTime = (Byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 15)
                    {
                        this.AdpActiveKeyIndex = (Byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 16)
                    {
                        this.AdpMetricType = (Byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 17)
                    {
                        this.AdpCoordShortAddress = (UInt16)htValues["Data1"];
                    }
                    else if (item.AttrID == 18)
                    {
                        // If Data1 is not a boxed bool, the cast throws and the catch stores 0, so
                        // the call still returns true instead of failing.
                        try
                        {
                            this.AdpDisableDefaultRouting = ((bool)htValues["Data1"]) ? (byte)1 : (byte)0;
                        }
                        catch
                        {
                            this.AdpDisableDefaultRouting = 0;
                        }
                    }
                    else if (item.AttrID == 19)
                    {
                        this.AdpDeviceType = (Byte)htValues["Data1"];
                    }
                    else if (item.AttrID == 20)
                    {
                        this.AdpDefaultCoordRouteEnabled = (bool)htValues["Data1"];
                    }
                    else if (item.AttrID == 21)
                    {
                        // Attributes 12 and 21 both expect a List<UInt16>, which SetRequest later
                        // re-encodes as hex strings.
                        this.AdpDestinationAddressSet = (List<UInt16>)htValues["Data1"];
                    }
                }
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
            // One-byte values are sent as Unsigned, two-byte values as LongUnsigned, attribute 19
            // as Enum and attribute 18 as Bool. Attribute 20 goes through SetBooleanRequest.
            // Attribute 1 and any number outside 2 to 21 return false without sending.
            if (this.AttributeID == 2)
            {
                return SetIntegerRequest(this.AdpMaxHops, RegisterType.Unsigned);//Data
            }
            else if (this.AttributeID == 3)
            {
                return SetIntegerRequest(this.AdpWeakLqiValue, RegisterType.Unsigned);//Data
            }
            else if (this.AttributeID == 4)
            {
                return SetIntegerRequest(this.AdpSecurityLevel, RegisterType.Unsigned);//Data
            }
            else if (this.AttributeID == 5)
            {
                return this.SetAdpPrefixTable(this.AdpPrefixTable);//Data
            }
            else if (this.AttributeID == 6)
            {
                return SetAdpRoutingConfiguration(AdpRoutingConfiguration);//Data
            }
            else if (this.AttributeID == 7)
            {
                return SetIntegerRequest(this.AdpBroadcastLogTableEntryTtl, RegisterType.LongUnsigned);//Data
            }
            else if (this.AttributeID == 8)
            {
                return SetAdpRoutingTable(AdpRoutingTable);//Data
            }
            else if (this.AttributeID == 9)
            {
                return SetContextInformationTable(AdpContextInformationTable);//Data
            }
            else if (this.AttributeID == 10)
            {
                return SetBlackListTable(AdpBlackListTable);//Data
            }
            else if (this.AttributeID == 11)
            {
                return SetBroadcastLogTable(AdpBroadcastLogTable);//Data
            }
            else if (this.AttributeID == 12)
            {
                // Each id becomes four uppercase hex digits (10 gives 000A, 0x1A2B gives 1A2B),
                // and the strings are written as an array of LongUnsigned. An empty table passes
                // an empty string list.
                List<string> groupIds = new List<string>();
                foreach (UInt16 id in this.AdpGroupTable)
                {
                    groupIds.Add(id.ToString("X4"));
                }

                return SetSimpleArrayRequest(groupIds, RegisterType.LongUnsigned);//Data
            }
            else if (this.AttributeID == 13)
            {
                return SetIntegerRequest(this.AdpMaxJoinWaitTime, RegisterType.LongUnsigned);//Data
            }
            else if (this.AttributeID == 14)
            {
                return SetIntegerRequest(this.AdpPathDiscoveryTime, RegisterType.Unsigned);//Data
            }
            else if (this.AttributeID == 15)
            {
                return SetIntegerRequest(this.AdpActiveKeyIndex, RegisterType.Unsigned);//Data
            }
            else if (this.AttributeID == 16)
            {
                return SetIntegerRequest(this.AdpMetricType, RegisterType.Unsigned);//Data
            }
            else if (this.AttributeID == 17)
            {
                return SetIntegerRequest(this.AdpCoordShortAddress, RegisterType.LongUnsigned);//Data
            }
            else if (this.AttributeID == 18)
            {
                return SetIntegerRequest(this.AdpDisableDefaultRouting, RegisterType.Bool);//Data
            }
            else if (this.AttributeID == 19)
            {
                return SetIntegerRequest(this.AdpDeviceType, RegisterType.Enum);//Data
            }
            else if (this.AttributeID == 20)
            {
                return SetBooleanRequest(this.AdpDefaultCoordRouteEnabled);//Data
            }
            else if (this.AttributeID == 21)
            {
                // Uses the same hex encoding as attribute 12, applied to the destination address
                // set, which must be non-null here.
                List<string> groupIds = new List<string>();
                foreach (UInt16 id in this.AdpDestinationAddressSet)
                {
                    groupIds.Add(id.ToString("X4"));
                }

                return SetSimpleArrayRequest(groupIds, RegisterType.LongUnsigned);//Data
            }

            return false;
        }

        #region Private Methods

        /// <summary>
        /// Called by SetRequest for attribute 11. The list goes through BuildXmlTextFromObjectType
        /// and then SendRecvXml, and a false from either returns false before any parsing.
        /// </summary>
        private bool SetBroadcastLogTable(List<BroadCastLogTableItem> list)
        {
            string strXmlReq = "", strXmlRes = "";

            if (BuildXmlTextFromObjectType(list, ref strXmlReq, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            // An empty reply is taken as success without parsing; only a non-empty reply is
            // checked by ParseSetResponse.
            if (strXmlRes.Length > 0)
                return ParseXML.ParseSetResponse(strXmlRes);
            return true;
        }

        /// <summary>
        /// Called by SetRequest for attribute 10 with AdpBlackListTable, following the same build,
        /// send and parse path as SetBroadcastLogTable.
        /// </summary>
        private bool SetBlackListTable(List<BlackListedNeighbourSetItem> list)
        {
            string strXmlReq = "", strXmlRes = "";

            if (BuildXmlTextFromObjectType(list, ref strXmlReq, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            if (strXmlRes.Length > 0)
                return ParseXML.ParseSetResponse(strXmlRes);
            return true;
        }

        /// <summary>
        /// Called by SetRequest for attribute 9 with AdpContextInformationTable; an empty reply
        /// again counts as success.
        /// </summary>
        private bool SetContextInformationTable(List<ContextInformationTableItem> list)
        {
            string strXmlReq = "", strXmlRes = "";

            if (BuildXmlTextFromObjectType(list, ref strXmlReq, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            if (strXmlRes.Length > 0)
                return ParseXML.ParseSetResponse(strXmlRes);
            return true;
        }

        /// <summary>
        /// Called by SetRequest for attribute 8 with AdpRoutingTable, returning false if building
        /// or sending fails.
        /// </summary>
        private bool SetAdpRoutingTable(List<RoutingTableItem> list)
        {
            string strXmlReq = "", strXmlRes = "";

            if (BuildXmlTextFromObjectType(list, ref strXmlReq, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            if (strXmlRes.Length > 0)
                return ParseXML.ParseSetResponse(strXmlRes);
            return true;
        }

        /// <summary>
        /// Called by SetRequest for attribute 6 with AdpRoutingConfiguration; a non-empty reply
        /// decides the result through ParseSetResponse.
        /// </summary>
        private bool SetAdpRoutingConfiguration(List<RoutingConfiguration> list)
        {
            string strXmlReq = "", strXmlRes = "";

            if (BuildXmlTextFromObjectType(list, ref strXmlReq, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            if (strXmlRes.Length > 0)
                return ParseXML.ParseSetResponse(strXmlRes);
            return true;
        }

        /// <summary>
        /// Called by SetRequest for attribute 5 with AdpPrefixTable, following the same path as the
        /// other five table helpers.
        /// </summary>
        private bool SetAdpPrefixTable(List<PrefixTableEntry> list)
        {
            string strXmlReq = "", strXmlRes = "";

            if (BuildXmlTextFromObjectType(list, ref strXmlReq, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            if (strXmlRes.Length > 0)
                return ParseXML.ParseSetResponse(strXmlRes);
            return true;
        }

        #endregion
        #endregion
    }
}
