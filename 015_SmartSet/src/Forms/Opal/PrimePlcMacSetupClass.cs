using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// PRIME MAC setup (class 82). Each Read gets one attribute (the logical name is attribute 1, the rest follow
    /// in the object's order) and keeps the value read.
    /// </summary>
    public class PrimePlcMacSetupClass : BaseClass
    {
        public byte MacMinSwitchSearchTime;
        public byte MacMaxPromotionPdu;
        public byte MacPromotionPduTxPeriod;
        public byte MacBeaconsPerFrame;
        public byte MacScpMaxTxAttempts;
        public byte MacCtlReTxTimer;
        public byte MacMaxCtlReTx;

        private MeterClass meterClass;

        public PrimePlcMacSetupClass()
        {
        }

        public PrimePlcMacSetupClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private BLL.ClassPrimePlcMacSetup Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            BLL.ClassPrimePlcMacSetup obj = new BLL.ClassPrimePlcMacSetup(dlmsOper.GetClassDLMS);
            obj.OBISCode = oBis;
            obj.AttributeID = attr;
            return obj.Get() ? obj : null;
        }

        public bool ReadLogicName(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 1);
            if (obj != null) LogicalName = obj.LogicName;
            return obj != null;
        }

        public bool ReadMacMinSwitchSearchTime(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 2);
            if (obj != null) MacMinSwitchSearchTime = obj.MacMinSwitchSearchTime;
            return obj != null;
        }

        public bool ReadMacMaxPromotionPdu(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 3);
            if (obj != null) MacMaxPromotionPdu = obj.MacMaxPromotionPdu;
            return obj != null;
        }

        public bool ReadMacPromotionPduTxPeriod(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 4);
            if (obj != null) MacPromotionPduTxPeriod = obj.MacPromotionPduTxPeriod;
            return obj != null;
        }

        public bool ReadMacBeaconsPerFrame(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 5);
            if (obj != null) MacBeaconsPerFrame = obj.MacBeaconsPerFrame;
            return obj != null;
        }

        public bool ReadMacScpMaxTxAttempts(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 6);
            if (obj != null) MacScpMaxTxAttempts = obj.MacScpMaxTxAttempts;
            return obj != null;
        }

        public bool ReadMacCtlReTxTimer(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 7);
            if (obj != null) MacCtlReTxTimer = obj.MacCtlReTxTimer;
            return obj != null;
        }

        public bool ReadMacMaxCtlReTx(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacSetup obj = Get(dlmsOper, 8);
            if (obj != null) MacMaxCtlReTx = obj.MacMaxCtlReTx;
            return obj != null;
        }
    }
}
