/*
 * Works with the same two attributes, 2 and 3, as ZigBeeSASFragmentationClass, but routes them to
 * the ClassZigBeeSASFragmentationDlmsStandard handler under GetClassDLMS._classDLMS, using
 * GetRequest and SetRequest. A read copies the handler value into its public field only after
 * GetRequest succeeds. A write loads the field into the handler before SetRequest. The OBIS code
 * and attribute ID are written on every call because the handler is reached through the operator
 * and other callers may have changed them. A null operator returns false and touches nothing.
 */
using System;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public class ZigBeeSASFragmentationClass_dlms : BaseClass
    {
        private MeterClass meterClass;

        /// <summary>
        /// The handler names this property ApsInterFrameDelay, and the read and set methods map
        /// between the two names.
        /// </summary>
        public ushort ApsInterframeDalay;
        public ushort ApsMaxWindowSize;

        public ZigBeeSASFragmentationClass_dlms(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        #region Attribute Read & Write

        /// <summary>
        /// Reads attribute 2. After a failed GetRequest the field keeps its previous value and the
        /// method returns false.
        /// </summary>
        internal bool ReadApsInterframeDelay(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.AttributeID = 2;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.GetRequest())
                {
                    ApsInterframeDalay = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsInterFrameDelay;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends ApsInterframeDalay as attribute 2, so set the field first; a field that was never
        /// set sends 0.
        /// </summary>
        internal bool SetApsInterframeDelay(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.AttributeID = 2;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsInterFrameDelay = ApsInterframeDalay;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3 into ApsMaxWindowSize under the same success rule as the attribute 2
        /// read.
        /// </summary>
        internal bool ReadApsMaxWindowSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.AttributeID = 3;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.GetRequest())
                {
                    ApsMaxWindowSize = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsMaxWindowSize;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 3. The OBIS code, attribute ID and value must all be on the handler
        /// before SetRequest, so the order of these lines matters.
        /// </summary>
        internal bool SetApsMaxWindowSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.AttributeID = 3;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsMaxWindowSize = ApsMaxWindowSize;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.SetRequest();
            }
            return false;
        }

        #endregion
    }
}
