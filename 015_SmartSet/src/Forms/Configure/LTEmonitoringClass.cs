using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The LTE monitoring object (class 151, version 0): attribute 2 holds the quality of service
    /// (T3402, T3412, RSRQ, RSRP, qRxlevMin). Read and Set return false when the meter refuses.
    /// </summary>
    public class LTEmonitoringClass : BaseClass
    {
        public LTE_qos_type lte_quality_of_service;

        private MeterClass meterClass;

        public LTEmonitoringClass() { }

        public LTEmonitoringClass(MeterClass meterclass, string obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        internal bool Read(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassLTEmonitoring lte = new BLL.ClassLTEmonitoring(dlmsOper.GetClassDLMS);
            lte.OBISCode = oBis;
            lte.AttributeID = 2;
            if (!lte.Get()) return false;
            lte_quality_of_service = lte.Lte_quality_of_service;
            return true;
        }

        internal bool Set(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassLTEmonitoring lte = new BLL.ClassLTEmonitoring(dlmsOper.GetClassDLMS);
            lte.OBISCode = oBis;
            lte.AttributeID = 2;
            lte.Lte_quality_of_service = lte_quality_of_service;
            return lte.Set();
        }
    }
}
