/*
 * Reads and writes attribute 2 (the LTE quality-of-service value) of one meter object, selected by
 * the OBIS code given to the constructor. Read and Set each point the operator's shared LTE
 * monitoring object at that OBIS code and attribute, then call its Get or Set.
 */
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public class LTEmonitoring11Class : BaseClass
    {
        /// <summary>
        /// Holds zeros until a successful Read, and Set sends whatever value is held here.
        /// </summary>
        public LTE_qos_type11 lte_quality_of_service;

        private MeterClass meterClass;

        public LTEmonitoring11Class() { }

        public LTEmonitoring11Class(MeterClass meterclass, string obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        internal bool Read(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The target is set again on every call because the object belongs to the
                // operator, not to this instance.
                dlmsOper.GetClassDLMS.classLTEmonitoring11.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classLTEmonitoring11.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classLTEmonitoring11.Get())
                {
                    // The field is updated only when Get succeeds, so a failed read keeps the
                    // previous value.
                    lte_quality_of_service = dlmsOper.GetClassDLMS.classLTEmonitoring11.Lte_quality_of_service;
                    return true;
                }
                return false;
            }

            // A null operator returns false and leaves the field unchanged.
            return false;
        }

        internal bool Set(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classLTEmonitoring11.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classLTEmonitoring11.AttributeID = 2;
                // The held value is copied onto the operator object, and Set's result is returned
                // directly.
                dlmsOper.GetClassDLMS.classLTEmonitoring11.Lte_quality_of_service = lte_quality_of_service;
                return dlmsOper.GetClassDLMS.classLTEmonitoring11.Set();
            }

            return false;
        }
    }
}
