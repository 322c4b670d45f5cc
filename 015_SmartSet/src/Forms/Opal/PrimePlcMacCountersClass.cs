using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// PRIME MAC counters (class 84). Each Read gets one attribute (the logical name is attribute 1, the rest follow
    /// in the object's order) and keeps the value read.
    /// </summary>
    public class PrimePlcMacCountersClass : BaseClass
    {
        public uint MacTxDataPktCount;
        public uint MacRxDataPktCount;
        public uint MacTxCtrlPktCount;
        public uint MacRxCtrlPktCount;
        public uint MacCsmaFailCount;
        public uint MacCsmaChBusyCount;

        private MeterClass meterClass;

        public PrimePlcMacCountersClass()
        {
        }

        public PrimePlcMacCountersClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private BLL.ClassPrimePlcMacCounters Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            BLL.ClassPrimePlcMacCounters obj = new BLL.ClassPrimePlcMacCounters(dlmsOper.GetClassDLMS);
            obj.OBISCode = oBis;
            obj.AttributeID = attr;
            return obj.Get() ? obj : null;
        }

        public bool ReadLogicName(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacCounters obj = Get(dlmsOper, 1);
            if (obj != null) LogicalName = obj.LogicName;
            return obj != null;
        }

        public bool ReadMacTxDataPktCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacCounters obj = Get(dlmsOper, 2);
            if (obj != null) MacTxDataPktCount = obj.MacTxDataPktCount;
            return obj != null;
        }

        public bool ReadMacRxDataPktCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacCounters obj = Get(dlmsOper, 3);
            if (obj != null) MacRxDataPktCount = obj.MacRxDataPktCount;
            return obj != null;
        }

        public bool ReadMacTxCtrlPktCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacCounters obj = Get(dlmsOper, 4);
            if (obj != null) MacTxCtrlPktCount = obj.MacTxCtrlPktCount;
            return obj != null;
        }

        public bool ReadMacRxCtrlPktCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacCounters obj = Get(dlmsOper, 5);
            if (obj != null) MacRxCtrlPktCount = obj.MacRxCtrlPktCount;
            return obj != null;
        }

        public bool ReadMacCsmaFailCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacCounters obj = Get(dlmsOper, 6);
            if (obj != null) MacCsmaFailCount = obj.MacCsmaFailCount;
            return obj != null;
        }

        public bool ReadMacCsmaChBusyCount(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacCounters obj = Get(dlmsOper, 7);
            if (obj != null) MacCsmaChBusyCount = obj.MacCsmaChBusyCount;
            return obj != null;
        }
    }
}
