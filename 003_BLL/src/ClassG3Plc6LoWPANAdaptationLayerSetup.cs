/*
 * Mirrors a COSEM object with class id 92, whose attribute 1 is the logical name and whose
 * attributes 2 to 21 map one-to-one, in declaration order, onto the properties below, from
 * AdpMaxHops to AdpDestinationAddressSet. Get writes OBISCode and AttributeID onto the shared
 * DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup object, sends a get request, and copies
 * the answer into the property with the same number. Set stages that property on the shared object
 * and sends a set request. Refused requests and unknown IDs set the static ClassDLMS._errMessage
 * and return false, while HDLCException is passed up to the caller.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassG3Plc6LoWPANAdaptationLayerSetup : ClassBase
    {
        /// <summary>
        /// Get fills each property only for its own attribute number. Until then, byte and ushort
        /// properties read 0, the bool reads false and the lists read null.
        /// </summary>
        public byte AdpMaxHops { get; set; }
        public byte AdpWeakLqiValue { get; set; }
        public byte AdpSecurityLevel { get; set; }
        /// <summary>
        /// Attributes 5, 6, 8 to 12 and 21 are held as lists. Get assigns the whole list returned
        /// by the shared object and does not merge entries into the existing one.
        /// </summary>
        public List<PrefixTableEntry> AdpPrefixTable { get; set; }
        public List<RoutingConfiguration> AdpRoutingConfiguration { get; set; }
        /// <summary>
        /// Attribute 7 is a ushort, unlike its byte neighbours. Set sends whatever this property
        /// holds, so read it first if only part of the configuration is meant to change.
        /// </summary>
        public ushort AdpBroadcastLogTableEntryTtl { get; set; }
        public List<RoutingTableItem> AdpRoutingTable { get; set; }
        public List<ContextInformationTableItem> AdpContextInformationTable { get; set; }
        public List<BlackListedNeighbourSetItem> AdpBlackListTable { get; set; }
        public List<BroadCastLogTableItem> AdpBroadcastLogTable { get; set; }
        /// <summary>
        /// The group table and the destination address set are plain lists of ushort values rather
        /// than lists of entry types.
        /// </summary>
        public List<ushort> AdpGroupTable { get; set; }
        public ushort AdpMaxJoinWaitTime { get; set; }
        public byte AdpPathDiscoveryTime { get; set; }
        public byte AdpActiveKeyIndex { get; set; }
        public byte AdpMetricType { get; set; }
        public ushort AdpCoordShortAddress { get; set; }
        public byte AdpDisableDefaultRouting { get; set; }
        public byte AdpDeviceType { get; set; }
        public bool AdpDefaultCoordRouteEnabled { get; set; }
        public List<ushort> AdpDestinationAddressSet { get; set; }

        public ClassG3Plc6LoWPANAdaptationLayerSetup(ClassDLMS dlms)
            : base(dlms) 
        {
            // Fixes the class id at the literal 92 for every instance; the counters class takes
            // its class id from CosemClassId instead.
            classId = 92;
        }
        public override bool Get()
        {
            // The shared object is reused by every call, so the OBIS code and attribute must be
            // written before the request on each call.
            DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AttributeID = AttributeID;
            // bln carries the request result through the try block, so the single return at the
            // end covers success, a refused request and a logged exception.
            bool bln;
            try
            {
                bln = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.GetRequest();
                if (bln)
                {
                    // The switch runs only after a successful request. For example, AttributeID 13
                    // copies AdpMaxJoinWaitTime, leaves bln true and returns true.
                    switch (AttributeID)
                    {
                        case 1:
                            LogicName = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.LogicalName;
                            break;
                        case 2:
                            AdpMaxHops = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpMaxHops;
                            break;
                        case 3:
                            AdpWeakLqiValue = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpWeakLqiValue;
                            break;
                        case 4:
                            AdpSecurityLevel = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpSecurityLevel;
                            break;
                        case 5:
                            AdpPrefixTable = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpPrefixTable;
                            break;
                        case 6:
                            AdpRoutingConfiguration = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingConfiguration;
                            break;
                        case 7:
                            AdpBroadcastLogTableEntryTtl = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTableEntryTtl;
                            break;
                        case 8:
                            AdpRoutingTable = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingTable;
                            break;
                        case 9:
                            AdpContextInformationTable = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpContextInformationTable;
                            break;
                        case 10:
                            AdpBlackListTable = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpBlackListTable;
                            break;
                        case 11:
                            AdpBroadcastLogTable = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTable;
                            break;
                        case 12:
                            AdpGroupTable = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpGroupTable;
                            break;
                        case 13:
                            AdpMaxJoinWaitTime = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpMaxJoinWaitTime;
                            break;
                        case 14:
                            AdpPathDiscoveryTime = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpPathDiscoveryTime;
                            break;
                        case 15:
                            AdpActiveKeyIndex = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpActiveKeyIndex;
                            break;
                        case 16:
                            AdpMetricType = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpMetricType;
                            break;
                        case 17:
                            AdpCoordShortAddress = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpCoordShortAddress;
                            break;
                        case 18:
                            AdpDisableDefaultRouting = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDisableDefaultRouting;
                            break;
                        case 19:
                            AdpDeviceType = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDeviceType;
                            break;
                        case 20:
                            AdpDefaultCoordRouteEnabled = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDefaultCoordRouteEnabled;
                            break;
                        case 21:
                            AdpDestinationAddressSet = DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDestinationAddressSet;
                            break;
                        // An ID outside 1 to 21 is turned away only after the get request has
                        // already been sent. It returns false with "Service not supported" instead
                        // of the library's message.
                        default:
                            ClassDLMS._errMessage = "Service not supported";
                            return false;
                    }
                }
                else
                {
                    // A refused request takes the library's ResultMessage, and the property keeps
                    // its old value.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    bln = false;
                }
            }
            catch (Melsazo.DLMS.HDLCException ex)
            {
                // HDLCException propagates to the caller instead of becoming false.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is only logged, ClassDLMS._errMessage is left as it was, and
                // false is returned.
                Utils.LoggingService.Info(ex.Message);
                bln = false;
            }
            return bln;
        }
        public override bool ReadFromHHU(object classobj)
        {
            // Reading from a hand-held unit is not offered for this class, and every call throws.
            throw new NotSupportedException();
        }
        public override bool Set()
        {
            DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AttributeID = AttributeID;
            // Attribute 1 has no case here, so the logical name falls to default and is never
            // written.
            switch (AttributeID)
            {
                case 2:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpMaxHops = AdpMaxHops;
                    break;
                case 3:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpWeakLqiValue = AdpWeakLqiValue;
                    break;
                case 4:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpSecurityLevel = AdpSecurityLevel;
                    break;
                case 5:
                    // List attributes are staged as the property currently holds them. A null list
                    // is passed on as it is and is not checked here.
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpPrefixTable = AdpPrefixTable;
                    break;
                case 6:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingConfiguration = AdpRoutingConfiguration;
                    break;
                case 7:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTableEntryTtl = AdpBroadcastLogTableEntryTtl;
                    break;
                case 8:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingTable = AdpRoutingTable;
                    break;
                case 9:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpContextInformationTable = AdpContextInformationTable;
                    break;
                case 10:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpBlackListTable = AdpBlackListTable;
                    break;
                case 11:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTable = AdpBroadcastLogTable;
                    break;
                case 12:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpGroupTable = AdpGroupTable;
                    break;
                case 13:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpMaxJoinWaitTime = AdpMaxJoinWaitTime;
                    break;
                case 14:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpPathDiscoveryTime = AdpPathDiscoveryTime;
                    break;
                case 15:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpActiveKeyIndex = AdpActiveKeyIndex;
                    break;
                case 16:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpMetricType = AdpMetricType;
                    break;
                case 17:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpCoordShortAddress = AdpCoordShortAddress;
                    break;
                case 18:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDisableDefaultRouting = AdpDisableDefaultRouting;
                    break;
                case 19:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDeviceType = AdpDeviceType;
                    break;
                case 20:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDefaultCoordRouteEnabled = AdpDefaultCoordRouteEnabled;
                    break;
                case 21:
                    DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.AdpDestinationAddressSet = AdpDestinationAddressSet;
                    break;
                // Refused IDs, including 1 and anything above 21, return before SetRequest, so
                // nothing is sent.
                default:
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
            }
            // Success depends only on the library's SetRequest result; the property is not read
            // back afterwards.
            if (DLMS._classDLMS.ClassG3Plc6LoWPANAdaptationLayerSetup.SetRequest())
            {
                return true;
            }
            else
            {
                // A refused set copies the library's ResultMessage, so callers see the meter's
                // reason rather than a fixed text.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }
}
