/*
 * Mirrors the attributes of a DLMS G3 PLC 6LoWPAN adaptation layer setup object in local
 * properties and moves each one to or from a meter through a shared protocol object, reached as
 * dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup. Each Read method points that shared
 * object at this instance's OBIS code and one attribute ID, calls Get, and on success copies the
 * matching field into the property of the same name. Each Set method copies the property into the
 * shared object and then calls Set. The shared object holds one OBIS code, one attribute ID and
 * one set of values at a time, so calls through the same operator must run one after another.
 * Attribute IDs 2 through 21 each appear in exactly one Read and one Set pair, and every method
 * returns false rather than touching anything when the operator is null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Class implements G3 PLC 6LoWPAN Adaptation Layer Setup class based on Blue Book IC 92
    /// </summary>
    public class G3Plc6LoWPANAdaptationLayerSetupClass : BaseClass
    {
        /// <summary>
        /// DLMS interface class number. Only the ClassDLMS constructor assigns it (92), so an
        /// instance built with the MeterClass constructor leaves it at the ushort default of 0 as
        /// far as this class goes.
        /// </summary>
        protected ushort classId;
        /// <summary>
        /// Meter reference given to the second constructor. The attribute methods here do not reach
        /// their DLMSOperator through this field; each one takes it as a parameter.
        /// </summary>
        private MeterClass meterClass;
        /// <summary>
        /// Attribute 2. Each property is filled only by its Read method after a successful Get and
        /// is sent unchanged by its Set method, with no range check here. A byte property therefore
        /// carries 0 to 255 and a ushort carries 0 to 65535.
        /// </summary>
        public byte AdpMaxHops { get; set; }
        public byte AdpWeakLqiValue { get; set; }
        public byte AdpSecurityLevel { get; set; }
        /// <summary>
        /// Attribute 5. The table properties hold list references. Read stores whatever list object
        /// the shared object's property returns, and Set hands this list to it. A null list is
        /// passed along as null, and both holders refer to the same instance until one side is
        /// reassigned.
        /// </summary>
        public List<PrefixTableEntry> AdpPrefixTable { get; set; }
        /// <summary>
        /// Attribute 6, typed with the library's RoutingConfiguration list exactly as the shared
        /// object exposes it.
        /// </summary>
        public List<Melsazo.DLMS.RoutingConfiguration> AdpRoutingConfiguration { get; set; }
        /// <summary>
        /// Attribute 7. This is a single ushort, kept apart from the attribute 11 list held in
        /// AdpBroadcastLogTable.
        /// </summary>
        public ushort AdpBroadcastLogTableEntryTtl { get; set; }
        /// <summary>
        /// Attribute 8. Attributes 9, 10 and 11 follow in the next three properties, each a list of
        /// the library's item type.
        /// </summary>
        public List<Melsazo.DLMS.RoutingTableItem> AdpRoutingTable { get; set; }
        public List<Melsazo.DLMS.ContextInformationTableItem> AdpContextInformationTable { get; set; }
        public List<Melsazo.DLMS.BlackListedNeighbourSetItem> AdpBlackListTable { get; set; }
        public List<Melsazo.DLMS.BroadCastLogTableItem> AdpBroadcastLogTable { get; set; }
        /// <summary>
        /// Attribute 12. This is a plain list of ushort values, as is AdpDestinationAddressSet,
        /// attribute 21.
        /// </summary>
        public List<ushort> AdpGroupTable { get; set; }
        /// <summary>
        /// Attributes 13 through 19 are scalars: 13 is AdpMaxJoinWaitTime, 14 AdpPathDiscoveryTime,
        /// 15 AdpActiveKeyIndex, 16 AdpMetricType, 17 AdpCoordShortAddress, 18
        /// AdpDisableDefaultRouting and 19 AdpDeviceType.
        /// </summary>
        public ushort AdpMaxJoinWaitTime { get; set; }
        public byte AdpPathDiscoveryTime { get; set; }
        public byte AdpActiveKeyIndex { get; set; }
        public byte AdpMetricType { get; set; }
        public ushort AdpCoordShortAddress { get; set; }
        /// <summary>
        /// Held as a byte, unlike AdpDefaultCoordRouteEnabled, which is a bool. Read and Set move
        /// this byte as it is, without mapping it to true or false.
        /// </summary>
        public byte AdpDisableDefaultRouting { get; set; }
        public byte AdpDeviceType { get; set; }
        /// <summary>
        /// Attribute 20, and the only bool among the properties.
        /// </summary>
        public bool AdpDefaultCoordRouteEnabled { get; set; }
        public List<ushort> AdpDestinationAddressSet { get; set; }

        /// <summary>
        /// Sets classId and nothing else. The oBis and meterClass members are left as this
        /// constructor finds them.
        /// </summary>
        public G3Plc6LoWPANAdaptationLayerSetupClass(Melsazo.DLMS.ClassDLMS dlms)
        {
            classId = 92;
        }

        /// <summary>
        /// Binds the instance to a meter and an OBIS code. The OBIS string becomes the target
        /// object of every later Read and Set call.
        /// </summary>
        public G3Plc6LoWPANAdaptationLayerSetupClass(MeterClass meterclass, string obis)
        {
            this.meterClass = meterclass;
            // Stored in the inherited oBis member, which every attribute method copies into the
            // shared object's OBISCode before its request.
            this.oBis = obis;
        }

        /// <summary>
        /// Read attribute AdpMaxHops
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpMaxHops(DLMSOperator dlmsOper)
        {
            // A null operator short-circuits to false, without touching this property or any
            // shared state.
            if (dlmsOper != null)
            {
                // The shared object is reused for every attribute and by any code holding the same
                // operator. Both the OBIS code and the attribute ID are therefore set on every
                // call; skipping either would send the request to whatever target the previous
                // call left there.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 2 selects max hops. The ID chosen here and the field copied below must
                // name the same attribute.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 2;
                // Get performs the exchange. If it returns false, this property keeps its earlier
                // value; for example, 8 stays 8 after a failed read.
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // Copied only after Get reports success, from the field the shared object
                    // exposes for this attribute.
                    this.AdpMaxHops = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpMaxHops;
                    return true;
                }
            }
            // Reached on a null operator or a failed Get. The caller cannot tell these two cases
            // apart from the result.
            return false;
        }

        /// <summary>
        /// Set attribute AdpMaxHops
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpMaxHops(DLMSOperator dlmsOper)
        {
            // The same null guard as the read path. No value is written anywhere when the operator
            // is missing.
            if (dlmsOper != null)
            {
                // Target and attribute are reset first, because the shared object may still point
                // at another attribute or object from an earlier call.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 2;
                // The value goes into the shared object before Set runs, because Set sends what
                // the shared object holds. The shared object keeps this new value whether or not
                // Set succeeds.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpMaxHops = this.AdpMaxHops;
                // The library's result is returned unchanged: true only when it reports that the
                // write succeeded.
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpWeakLQIValue
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpWeakLQIValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 3. The property is spelled AdpWeakLqiValue, while the method names use
                // LQI; the same spelling applies on the shared object.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The local byte is overwritten only on success, so a failed read leaves the
                    // last known value in place.
                    this.AdpWeakLqiValue = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpWeakLqiValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpWeakLQIValue
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpWeakLQIValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 3;
                // Copied in just before Set, so the outgoing request carries this instance's byte
                // rather than one left by another call.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpWeakLqiValue = this.AdpWeakLqiValue;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpSecurityLevel
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpSecurityLevel(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 4. The steps match ReadAdpMaxHops; only the ID and the copied field
                // differ.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The byte is taken as reported; no check against any allowed levels happens
                    // in this class.
                    this.AdpSecurityLevel = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpSecurityLevel;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpSecurityLevel
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpSecurityLevel(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 4;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpSecurityLevel = this.AdpSecurityLevel;
                // If this returns false, AdpSecurityLevel here is unchanged, but the shared
                // object's copy has already been overwritten.
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpBroadcastLogTableEntryTTL
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpBroadcastLogTableEntryTTL(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 7 carries a ushort rather than a byte, so values up to 65535
                // round-trip through this pair.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    this.AdpBroadcastLogTableEntryTtl = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTableEntryTtl;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpBroadcastLogTableEntryTTL
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpBroadcastLogTableEntryTTL(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 7;
                // Passed as the full ushort, with no conversion in this class.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTableEntryTtl = this.AdpBroadcastLogTableEntryTtl;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpMaxJoinWaitTime
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpMaxJoinWaitTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 13, another ushort value.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 13;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // For example, if Get succeeds with the shared field at 20, the property
                    // becomes 20; if Get fails, the property keeps its prior value.
                    this.AdpMaxJoinWaitTime = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpMaxJoinWaitTime;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpMaxJoinWaitTime
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpMaxJoinWaitTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Same ID as the read, so a value read and then written back targets the same
                // attribute.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 13;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpMaxJoinWaitTime = this.AdpMaxJoinWaitTime;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpPathDiscoveryTime
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpPathDiscoveryTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 14, a byte, so values above 255 cannot be represented here.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 14;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    this.AdpPathDiscoveryTime = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpPathDiscoveryTime;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpPathDiscoveryTime
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpPathDiscoveryTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 14;
                // The current byte is sent as it is, including 0 if the property was never read or
                // assigned.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpPathDiscoveryTime = this.AdpPathDiscoveryTime;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpActiveKeyIndex
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpActiveKeyIndex(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 15.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 15;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // Stored as a byte index as reported; this class does not compare it with any
                    // key list.
                    this.AdpActiveKeyIndex = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpActiveKeyIndex;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpActiveKeyIndex
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpActiveKeyIndex(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 15;
                // Written through the same shared object as every other attribute, so this must
                // not overlap another call on the same operator.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpActiveKeyIndex = this.AdpActiveKeyIndex;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpMetricType
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpMetricType(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 16.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 16;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    this.AdpMetricType = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpMetricType;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpMetricType
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpMetricType(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 16;
                // The byte is forwarded unchanged; any interpretation of the metric value happens
                // outside this class.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpMetricType = this.AdpMetricType;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpCoordShortAddress
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpCoordShortAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 17, a ushort address.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 17;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The full 16-bit value is kept, so addresses from 0 to 65535 are held without
                    // truncation.
                    this.AdpCoordShortAddress = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpCoordShortAddress;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpAdpCoordShortAddress
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpAdpCoordShortAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 17 again. Callers reach this write through the name
                // SetAdpAdpCoordShortAddress, not SetAdpCoordShortAddress.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 17;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpCoordShortAddress = this.AdpCoordShortAddress;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpDisableDefaultRouting
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpDisableDefaultRouting(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 18.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 18;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The byte is kept as received; no zero or non-zero test is applied here.
                    this.AdpDisableDefaultRouting = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDisableDefaultRouting;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpDisableDefaultRouting
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpDisableDefaultRouting(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 18;
                // Whatever byte the property holds is sent, so values other than 0 and 1 reach the
                // library as they are.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDisableDefaultRouting = this.AdpDisableDefaultRouting;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpDeviceType
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpDeviceType(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 19.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 19;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    this.AdpDeviceType = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDeviceType;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpDeviceType
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpDeviceType(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 19;
                // Sent as the raw byte, after the OBIS code and attribute ID have been refreshed
                // for this request.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDeviceType = this.AdpDeviceType;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpPrefixTable
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpPrefixTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 5, the first of the list-valued attributes handled in this class.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The list reference is assigned as returned. If the shared object returns
                    // null, this property becomes null, even though Get succeeded.
                    this.AdpPrefixTable = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpPrefixTable;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpPrefixTable
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpPrefixTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 5;
                // Hands over this list by reference. Changing its items after this line, but
                // before Set runs, changes what is sent.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpPrefixTable = this.AdpPrefixTable;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpRoutingConfiguration
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpRoutingConfiguration(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 6.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // Replaces the whole list reference rather than merging entries into an
                    // existing list, so earlier entries held here are dropped from this property.
                    this.AdpRoutingConfiguration = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingConfiguration;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpRoutingConfiguration
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpRoutingConfiguration(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 6;
                // A null or empty list is forwarded as it stands; this class does not validate
                // entry counts.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingConfiguration = this.AdpRoutingConfiguration;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpRoutingTable
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpRoutingTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 8. Note that attribute 7 is the TTL scalar, not a table.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // After a successful read, this property and the shared object refer to the
                    // same list object that the shared property returned.
                    this.AdpRoutingTable = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingTable;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpRoutingTable
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpRoutingTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 8;
                // The routing table is sent exactly as held in AdpRoutingTable, including any
                // entries edited locally since the last read.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpRoutingTable = this.AdpRoutingTable;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpContextInformationTable
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpContextInformationTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 9.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The reference is assigned only on success; a failed Get leaves the previous
                    // list, or null, in place.
                    this.AdpContextInformationTable = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpContextInformationTable;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpContextInformationTable
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpContextInformationTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 9;
                // Passed by reference, like the other table setters.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpContextInformationTable = this.AdpContextInformationTable;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpBlackListTable
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpBlackListTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 10.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // Takes the library's BlackListedNeighbourSetItem list as it is, with no
                    // filtering or copying here.
                    this.AdpBlackListTable = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpBlackListTable;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpBlackListTable
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpBlackListTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 10;
                // The whole list is written in one Set, so entries missing from this list are not
                // sent.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpBlackListTable = this.AdpBlackListTable;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpBroadcastLogTable
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpBroadcastLogTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 11, the table whose entries sit alongside the attribute 7 TTL value.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 11;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // Replaces the local reference as a whole, as the other table reads do.
                    this.AdpBroadcastLogTable = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTable;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpBroadcastLogTable
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpBroadcastLogTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 11;
                // The list reference is forwarded unchanged; a null property sends null to the
                // shared object.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpBroadcastLogTable = this.AdpBroadcastLogTable;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpGroupTable
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpGroupTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 12.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 12;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The list of ushort values arrives as one reference; no duplicate or ordering
                    // check is applied.
                    this.AdpGroupTable = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpGroupTable;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpGroupTable
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpGroupTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 12;
                // Duplicates or any ordering in this list are sent as they stand.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpGroupTable = this.AdpGroupTable;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpDefaultCoordRouteEnabled
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpDefaultCoordRouteEnabled(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 20.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 20;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // The value is stored as a bool, so there is no byte-to-flag conversion in
                    // this class, unlike AdpDisableDefaultRouting.
                    this.AdpDefaultCoordRouteEnabled = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDefaultCoordRouteEnabled;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpDefaultCoordRouteEnabled
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpDefaultCoordRouteEnabled(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 20;
                // The bool goes to the shared object before Set, keeping the set-value-then-send
                // order used for every attribute.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDefaultCoordRouteEnabled = this.AdpDefaultCoordRouteEnabled;
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Read attribute AdpDestinationAddressSet
        /// </summary>
        /// <returns>false - Failed to read attribute</returns>
        internal bool ReadAdpDestinationAddressSet(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                // Attribute 21, the highest attribute ID handled in this class.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 21;
                if (dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Get())
                {
                    // Assigns the ushort list reference on success; a null list from the shared
                    // object becomes null here.
                    this.AdpDestinationAddressSet = dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDestinationAddressSet;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set attribute AdpDestinationAddressSet
        /// </summary>
        /// <returns>false - Failed to set attribute</returns>
        internal bool SetAdpDestinationAddressSet(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AttributeID = 21;
                // The final write path follows the same order as all the others: target, attribute
                // ID, value, then Set.
                dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.AdpDestinationAddressSet = this.AdpDestinationAddressSet;
                // Returns the library's result directly. A false leaves this property intact, but
                // the shared object already holds this list.
                return dlmsOper.GetClassDLMS.classG3Plc6LoWPANAdaptationLayerSetup.Set();
            }
            return false;
        }
    }
}
