/*
 * Keeps local copies of four join settings of a ZigBee object on a meter and moves them one
 * attribute at a time through a DLMS operator. Each method points the operator's shared
 * classZigBeeSASJoin object at this instance's oBis and an attribute number, from 2 to 5. A read
 * method then calls Get and copies the matching value into its public field. A write method copies
 * the field in and calls Set. Every method returns false when the operator is null.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public class ZigBeeSASJoinClass : BaseClass
    {

        /// <summary>
        /// Each field matches one attribute: ScanAttempts is 2, TimeBetweenScans is 3,
        /// RejoinInterval is 4 and MaxRejoinInterval is 5. A field holds only what was last read or
        /// assigned.
        /// </summary>
        public UInt16 MaxRejoinInterval;
        public UInt16 RejoinInterval;
        public byte ScanAttempts;
        public UInt16 TimeBetweenScans;

        MeterClass meterClass;

        public ZigBeeSASJoinClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            // oBis comes from BaseClass and picks the object that every Get and Set below
            // addresses.
            oBis = obis;
        }

        /// <summary>
        /// read from meter
        /// </summary>
        internal bool ReadScanAttempts(BLL.DLMSOperator dlmsOper)
        {
            // A null operator returns false and leaves ScanAttempts as it was.
            if (dlmsOper != null)
            {
                // OBISCode and AttributeID are set on every call because the classZigBeeSASJoin
                // object is shared through the operator and keeps whatever the previous call left.
                // Without them a read could target another object or attribute.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)2;
                // The value is copied only when Get succeeds, so a failed read leaves ScanAttempts
                // at its old value.
                if (dlmsOper.GetClassDLMS.classZigBeeSASJoin.Get())
                {
                    ScanAttempts = dlmsOper.GetClassDLMS.classZigBeeSASJoin.ScanAttempts;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// set to meter
        /// </summary>
        internal bool SetScanAttempts(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)2;
                // The field must be copied into the shared object before Set; otherwise Set sends
                // whatever ScanAttempts value the shared object last held.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.ScanAttempts = ScanAttempts;
                return dlmsOper.GetClassDLMS.classZigBeeSASJoin.Set();
            }
            return false;
        }

        /// <summary>
        /// read from meter
        /// </summary>
        internal bool ReadTimeBetweenScans(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                // Attribute 3 carries TimeBetweenScans; the steps are the same as in the
                // ScanAttempts read.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)3;
                if (dlmsOper.GetClassDLMS.classZigBeeSASJoin.Get())
                {
                    TimeBetweenScans = dlmsOper.GetClassDLMS.classZigBeeSASJoin.TimeBetweenScans;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// set to meter
        /// </summary>
        internal bool SetTimeBetweenScans(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)3;
                // The field is copied before Set for the same reason as in SetScanAttempts.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.TimeBetweenScans = TimeBetweenScans;
                return dlmsOper.GetClassDLMS.classZigBeeSASJoin.Set();
            }
            return false;
        }
        
        /// <summary>
        /// read from meter
        /// </summary>
        internal bool ReadRejoinInteval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                // Attribute 4 carries RejoinInterval, read into a UInt16.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)4;
                if (dlmsOper.GetClassDLMS.classZigBeeSASJoin.Get())
                {
                    RejoinInterval = dlmsOper.GetClassDLMS.classZigBeeSASJoin.RejoinInterval;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// set to meter
        /// </summary>
        internal bool SetRejoinInteval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)4;
                // Copying before Set keeps a stale RejoinInterval from being written.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.RejoinInterval = RejoinInterval;
                return dlmsOper.GetClassDLMS.classZigBeeSASJoin.Set();
            }
            return false;
        }

        /// <summary>
        /// read from meter
        /// </summary>
        internal bool ReadMaxRejoinInterval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                // Attribute 5 carries MaxRejoinInterval; a failed Get returns false and leaves the
                // field untouched.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)5;
                if (dlmsOper.GetClassDLMS.classZigBeeSASJoin.Get())
                {
                    MaxRejoinInterval = dlmsOper.GetClassDLMS.classZigBeeSASJoin.MaxRejoinInterval;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// set to meter
        /// </summary>
        internal bool SetMaxRejoinInterval(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.AttributeID = (byte)5;
                // Copying the field before Set here too decides the value that Set sends.
                dlmsOper.GetClassDLMS.classZigBeeSASJoin.MaxRejoinInterval = MaxRejoinInterval;
                return dlmsOper.GetClassDLMS.classZigBeeSASJoin.Set();
            }
            return false;
        }


    }
}
