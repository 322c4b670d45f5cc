/*
 * Reads and writes two fragmentation attributes, 2 and 3, of one OBIS object through the
 * classZigBeeSASFragmentation handler that DLMSOperator.GetClassDLMS exposes, using its Get and
 * Set calls. Values pass through the two public ushort fields. A read copies the handler property
 * into its field only when Get succeeds, and a write copies the field into the handler before Set.
 * Each call sets the OBIS code and attribute ID again because the handler is shared, and a null
 * operator returns false.
 */
using System;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public class ZigBeeSASFragmentationClass : BaseClass
    {
        private MeterClass meterClass;

        public ushort ApsInterframeDalay;
        public ushort ApsMaxWindowSize;

        public ZigBeeSASFragmentationClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        #region Attribute Read & Write

        /// <summary>
        /// Reads attribute 2. If Get fails, the field keeps its old value and false is returned.
        /// </summary>
        internal bool ReadApsInterframeDelay(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.Get())
                {
                    ApsInterframeDalay = dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.ApsInterframeDalay;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Assign ApsInterframeDalay before calling, since its current value is what gets written;
        /// a field that was never set sends 0.
        /// </summary>
        internal bool SetApsInterframeDelay(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.AttributeID = 2;
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.ApsInterframeDalay = ApsInterframeDalay;
                return dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3 into ApsMaxWindowSize under the same success rule as attribute 2.
        /// </summary>
        internal bool ReadApsMaxWindowSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.Get())
                {
                    ApsMaxWindowSize = dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.ApsMaxWindowSize;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 3 and returns the result of Set as is.
        /// </summary>
        internal bool SetApsMaxWindowSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.AttributeID = 3;
                dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.ApsMaxWindowSize = ApsMaxWindowSize;
                return dlmsOper.GetClassDLMS.classZigBeeSASFragmentation.Set();
            }
            return false;
        }

        #endregion
    }
}
