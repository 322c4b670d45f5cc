using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// PRIME physical layer counters (class 81). Each Read gets one attribute (the logical name is attribute 1, the rest follow
    /// in the object's order) and keeps the value read.
    /// </summary>
    public class PrimePlcPhysicalLayerCountersClass : BaseClass
    {
        public ushort PhyStatsCrcIncorrectCount;
        public ushort PhyStatsCrcFailCount;
        public ushort PhyStatsTxDropCount;
        public ushort PhyStatsRxDropCount;

        private MeterClass meterClass;

        public PrimePlcPhysicalLayerCountersClass()
        {
        }

        public PrimePlcPhysicalLayerCountersClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private BLL.ClassPrimePlcPhysicalLayerCounters Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            BLL.ClassPrimePlcPhysicalLayerCounters obj = new BLL.ClassPrimePlcPhysicalLayerCounters(dlmsOper.GetClassDLMS);
            obj.OBISCode = oBis;
            obj.AttributeID = attr;
            return obj.Get() ? obj : null;
        }

        public bool ReadLogicName(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcPhysicalLayerCounters obj = Get(dlmsOper, 1);
            if (obj != null) LogicalName = obj.LogicName;
            return obj != null;
        }

        public bool ReadPhyStatsCrcIncorrectCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcPhysicalLayerCounters obj = Get(dlmsOper, 2);
            if (obj != null) PhyStatsCrcIncorrectCount = obj.PhyStatsCrcIncorrectCount;
            return obj != null;
        }

        public bool ReadPhyStatsCrcFailCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcPhysicalLayerCounters obj = Get(dlmsOper, 3);
            if (obj != null) PhyStatsCrcFailCount = obj.PhyStatsCrcFailCount;
            return obj != null;
        }

        public bool ReadPhyStatsTxDropCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcPhysicalLayerCounters obj = Get(dlmsOper, 4);
            if (obj != null) PhyStatsTxDropCount = obj.PhyStatsTxDropCount;
            return obj != null;
        }

        public bool ReadPhyStatsRxDropCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcPhysicalLayerCounters obj = Get(dlmsOper, 5);
            if (obj != null) PhyStatsRxDropCount = obj.PhyStatsRxDropCount;
            return obj != null;
        }
    }
}
