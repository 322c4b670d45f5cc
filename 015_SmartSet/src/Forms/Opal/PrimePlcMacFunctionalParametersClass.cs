using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// PRIME MAC functional parameters (class 83). Each Read gets one attribute (the logical name is attribute 1, the rest follow
    /// in the object's order) and keeps the value read.
    /// </summary>
    public class PrimePlcMacFunctionalParametersClass : BaseClass
    {
        public short MacLnid;
        public byte MacLsid;
        public byte MacSid;
        public string MacSna;
        public MacState MacState;
        public short MacScpLength;
        public byte MacNodeHierarchyLevel;
        public byte MacBeaconSlotCount;
        public byte MacBeaconRxSlot;
        public byte MacBeaconTxSlot;
        public byte MacBeaconRxFrequency;
        public byte MacBeaconTxFrequency;
        public ulong MacCapabilities;

        private MeterClass meterClass;

        public PrimePlcMacFunctionalParametersClass()
        {
        }

        public PrimePlcMacFunctionalParametersClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private BLL.ClassPrimePlcMacFunctionalParameters Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            BLL.ClassPrimePlcMacFunctionalParameters obj = new BLL.ClassPrimePlcMacFunctionalParameters(dlmsOper.GetClassDLMS);
            obj.OBISCode = oBis;
            obj.AttributeID = attr;
            return obj.Get() ? obj : null;
        }

        public bool ReadLogicName(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 1);
            if (obj != null) LogicalName = obj.LogicName;
            return obj != null;
        }

        public bool ReadMacLnid(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 2);
            if (obj != null) MacLnid = obj.MacLnid;
            return obj != null;
        }

        public bool ReadMacLsid(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 3);
            if (obj != null) MacLsid = obj.MacLsid;
            return obj != null;
        }

        public bool ReadMacSid(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 4);
            if (obj != null) MacSid = obj.MacSid;
            return obj != null;
        }

        public bool ReadMacSna(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 5);
            if (obj != null) MacSna = obj.MacSna;
            return obj != null;
        }

        public bool ReadMacState(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 6);
            if (obj != null) MacState = obj.MacState;
            return obj != null;
        }

        public bool ReadMacScpLength(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 7);
            if (obj != null) MacScpLength = obj.MacScpLength;
            return obj != null;
        }

        public bool ReadMacNodeHierarchyLevel(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 8);
            if (obj != null) MacNodeHierarchyLevel = obj.MacNodeHierarchyLevel;
            return obj != null;
        }

        public bool ReadMacBeaconSlotCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 9);
            if (obj != null) MacBeaconSlotCount = obj.MacBeaconSlotCount;
            return obj != null;
        }

        public bool ReadMacBeaconRxSlot(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 10);
            if (obj != null) MacBeaconRxSlot = obj.MacBeaconRxSlot;
            return obj != null;
        }

        public bool ReadMacBeaconTxSlot(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 11);
            if (obj != null) MacBeaconTxSlot = obj.MacBeaconTxSlot;
            return obj != null;
        }

        public bool ReadMacBeaconRxFrequency(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 12);
            if (obj != null) MacBeaconRxFrequency = obj.MacBeaconRxFrequency;
            return obj != null;
        }

        public bool ReadMacBeaconTxFrequency(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 13);
            if (obj != null) MacBeaconTxFrequency = obj.MacBeaconTxFrequency;
            return obj != null;
        }

        public bool ReadMacCapabilities(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacFunctionalParameters obj = Get(dlmsOper, 14);
            if (obj != null) MacCapabilities = obj.MacCapabilities;
            return obj != null;
        }
    }
}
