/*
 * Holds a meter's ZigBee join settings and moves each one to or from the device, one attribute per
 * call, through a shared DLMS object reached via the operator passed in. Each Read method sets the
 * OBIS code and attribute number on that shared object, sends a get request and, on success,
 * copies the received value into the matching public field. Each Set method does the reverse,
 * loading the field into the shared object before a set request. A null operator or a failed
 * request returns false.
 */
using System;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public class ZigBeeSASJoinClass_dlms : BaseClass
    {
        /// <summary>
        /// Local copies of attributes 2 to 5. The Set methods send whatever these hold, so fill
        /// them or call the matching Read first.
        /// </summary>
        public UInt16 MaxRejoinInterval;
        public UInt16 RejoinInterval;
        public byte ScanAttempts;
        public UInt16 TimeBetweenScans;
        MeterClass meterClass;
        /// <summary>
        /// The OBIS code given here addresses the object in every Read and Set call.
        /// </summary>
        public ZigBeeSASJoinClass_dlms(MeterClass meter, string obis)
        {
            this.meterClass = meter;       
            this.oBis = obis;
        }

        /// <summary>
        /// Attribute 2 is the scan attempts byte. Returns true only when the get request succeeds,
        /// and only then overwrites the field.
        /// </summary>
        internal bool ReadScanAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The address is set on every call because the shared object keeps whatever OBIS
                // code and attribute the previous request left in it.
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 2;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.GetRequest())
                {
                    this.ScanAttempts = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.ScanAttempts;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the current ScanAttempts field as attribute 2. The result is that of SetRequest,
        /// and nothing is read back to confirm it.
        /// </summary>
        internal bool SetScanAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 2;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.ScanAttempts = this.ScanAttempts;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Attribute 3 is the time between scans, a 16-bit value. It follows the same get-then-copy
        /// pattern as ReadScanAttempts.
        /// </summary>
        internal bool ReadTimeBetweenScans(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 3;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.GetRequest())
                {
                    this.TimeBetweenScans = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.TimeBetweenScans;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes TimeBetweenScans as attribute 3 and returns the SetRequest result.
        /// </summary>
        internal bool SetTimeBetweenScans(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 3;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.TimeBetweenScans = this.TimeBetweenScans;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Attribute 4 is the rejoin interval. On failure RejoinInterval keeps its previous value.
        /// </summary>
        internal bool ReadRejoinInteval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 4;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.GetRequest())
                {
                    this.RejoinInterval = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinInterval;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes RejoinInterval as attribute 4.
        /// </summary>
        internal bool SetRejoinInteval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 4;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinInterval = this.RejoinInterval;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Attribute 5 comes back in the shared object's RejoinRetryInterval property and is stored
        /// in MaxRejoinInterval.
        /// </summary>
        internal bool ReadMaxRejoinInterval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 5;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.GetRequest())
                {
                    this.MaxRejoinInterval = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinRetryInterval;
                    return true;
                }
            }
            return false;
        }

        internal bool SetMaxRejoinInterval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = 5;
                // SetMaxRejoinInterval uses the same pairing of properties for attribute 5 in
                // reverse.
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinRetryInterval = this.MaxRejoinInterval;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.SetRequest();
            }
            return false;
        }
    }
}
