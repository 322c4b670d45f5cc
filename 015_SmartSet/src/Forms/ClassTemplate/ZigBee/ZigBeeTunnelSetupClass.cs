/*
 * Reads and writes four settings of a ZigBee tunnel setup object on a meter over DLMS, attributes
 * 2 to 5, and keeps the values in public fields. Two classes share the same shape: the first goes
 * through the operator's classZigBeeTunnelSetup object with Get and Set, the second through
 * _classDLMS.ClassZigBeeTunnelSetupDlmsStandard with GetRequest and SetRequest. Each method first
 * writes the OBIS code and attribute ID into that shared protocol object, then issues the request.
 * A Read copies the reply into the matching field only on success. A Set sends the field's current
 * value, so callers fill the field before calling it.
 */
using System;

using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    /// <summary>
    /// Holds the four tunnel settings for one OBIS code and moves them through the operator's
    /// classZigBeeTunnelSetup object. Each attribute has its own Read and Set pair, so the fields
    /// can be refreshed or written one at a time.
    /// </summary>
    public class ZigBeeTunnelSetupClass : BaseClass
    {
        /// <summary>
        /// These fields act as both the last values read from the meter and the values the Set
        /// methods will send. A failed or skipped Read leaves the old value in place, so a field
        /// may be stale or still zero.
        /// </summary>
        public UInt16 CloseTunnelTimeout;
        public UInt16 MaximumIncomingTransferSize;
        public UInt16 MaximumOutgoingTransferSize;
        public String ProtocolAddress;

        MeterClass meterClass;

        /// <summary>
        /// The obis string goes into the inherited oBis member. Every method below sends it as the
        /// OBISCode, so it must name the tunnel setup object on the meter.
        /// </summary>
        public ZigBeeTunnelSetupClass(MeterClass meter, String obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
        }

        /// <summary>
        /// Reads attribute 2 into MaximumIncomingTransferSize and returns true only when Get
        /// succeeds. A null operator or a failed Get returns false and leaves the field unchanged.
        /// </summary>
        internal bool ReadMaximumIncomingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The protocol object belongs to the operator and is reused by other calls, so the
                // OBIS code and attribute ID are written again before every request. Without this,
                // Get could query whatever object or attribute an earlier call left set.
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Get() == true)
                {
                    this.MaximumIncomingTransferSize = dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.MaximumIncomingTransferSize;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes MaximumIncomingTransferSize to attribute 2. The value is copied into the protocol
        /// object after the OBIS code and attribute ID and before Set, and Set's result is returned
        /// unchanged.
        /// </summary>
        internal bool SetMaximumIncomingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 2;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.MaximumIncomingTransferSize = this.MaximumIncomingTransferSize;
                return dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Same read path as attribute 2 but for attribute 3, which fills
        /// MaximumOutgoingTransferSize on success.
        /// </summary>
        internal bool ReadMaximumOutgoingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Get() == true)
                {
                    this.MaximumOutgoingTransferSize = dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.MaximumOutgoingTransferSize;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends MaximumOutgoingTransferSize as attribute 3. Assign the field before calling, or
        /// the last read value is sent back.
        /// </summary>
        internal bool SetMaximumOutgoingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 3;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.MaximumOutgoingTransferSize = this.MaximumOutgoingTransferSize;
                return dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4 into the string ProtocolAddress. Unlike the UInt16 fields, the copied
        /// value may be null if the protocol object holds none.
        /// </summary>
        internal bool ReadProtocolAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Get() == true)
                {
                    this.ProtocolAddress = dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.ProtocolAddress;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends ProtocolAddress as attribute 4 in the same order: OBIS code, attribute ID, value,
        /// then Set.
        /// </summary>
        internal bool SetProtocolAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 4;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.ProtocolAddress = this.ProtocolAddress;
                return dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 5 into CloseTunnelTimeout, a UInt16 from 0 to 65535, on success only.
        /// </summary>
        internal bool ReadCloseTunnelTimeout(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Get() == true)
                {
                    this.CloseTunnelTimeout = dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.CloseTunnelTimeout;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends CloseTunnelTimeout as attribute 5 and returns false without any request when the
        /// operator is null.
        /// </summary>
        internal bool SetCloseTunnelTimeout(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.AttributeID = 5;
                dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.CloseTunnelTimeout = this.CloseTunnelTimeout;
                return dlmsOper.GetClassDLMS.classZigBeeTunnelSetup.Set();
            }
            return false;
        }
    }

    /// <summary>
    /// Same fields, constructor and attribute numbers as ZigBeeTunnelSetupClass, but it talks
    /// through GetClassDLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard with GetRequest and
    /// SetRequest. The two classes keep separate field copies and do not share them.
    /// </summary>
    public class ZigBeeTunnelSetupClass_dlms : BaseClass
    {
        public UInt16 CloseTunnelTimeout;
        public UInt16 MaximumIncomingTransferSize;
        public UInt16 MaximumOutgoingTransferSize;
        public String ProtocolAddress;

        MeterClass meterClass;

        public ZigBeeTunnelSetupClass_dlms(MeterClass meter, String obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
        }

        internal bool ReadMaximumIncomingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // As in the first class, the OBIS code and attribute ID go into the shared
                // standard object before the request, because other calls reuse that object.
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 2;
                // MaximumIncomingTransferSize is copied out only when GetRequest returns true;
                // otherwise the method falls through to false.
                if (dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .GetRequest() == true)
                {
                    this.MaximumIncomingTransferSize = dlmsOper.GetClassDLMS._classDLMS.
                        ClassZigBeeTunnelSetupDlmsStandard
                        .MaximumIncomingTransferSize;
                    return true;
                }
            }
            return false;
        }

        internal bool SetMaximumIncomingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 2;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .MaximumIncomingTransferSize = this.MaximumIncomingTransferSize;
                // The method returns SetRequest's boolean as is, so false means either a null
                // operator or a failed write.
                return dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .SetRequest();
            }
            return false;
        }

        internal bool ReadMaximumOutgoingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 3;
                // Attribute 3 read; on failure MaximumOutgoingTransferSize keeps its previous
                // value.
                if (dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .GetRequest() == true)
                {
                    this.MaximumOutgoingTransferSize = dlmsOper.GetClassDLMS._classDLMS.
                        ClassZigBeeTunnelSetupDlmsStandard
                        .MaximumOutgoingTransferSize;
                    return true;
                }
            }
            return false;
        }

        internal bool SetMaximumOutgoingTransferSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 3;
                // The field value is placed into the standard object before SetRequest, since the
                // request sends what that object holds.
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .MaximumOutgoingTransferSize = this.MaximumOutgoingTransferSize;
                return dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .SetRequest();
            }
            return false;
        }

        internal bool ReadProtocolAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 4;
                // Attribute 4 read; the string reference from the standard object is stored in
                // ProtocolAddress.
                if (dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .GetRequest() == true)
                {
                    this.ProtocolAddress = dlmsOper.GetClassDLMS._classDLMS.
                        ClassZigBeeTunnelSetupDlmsStandard
                        .ProtocolAddress;
                    return true;
                }
            }
            return false;
        }

        internal bool SetProtocolAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 4;
                // ProtocolAddress must be set by the caller before this call; the current field
                // value, even null, goes into the request object.
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .ProtocolAddress = this.ProtocolAddress;
                return dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .SetRequest();
            }
            return false;
        }

        internal bool ReadCloseTunnelTimeout(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 5;
                // Attribute 5 read into CloseTunnelTimeout, a UInt16, so a value like 300 is kept
                // exactly as received.
                if (dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard.GetRequest() == true)
                {
                    this.CloseTunnelTimeout = dlmsOper.GetClassDLMS._classDLMS.
                        ClassZigBeeTunnelSetupDlmsStandard
                        .CloseTunnelTimeout;
                    return true;
                }
            }
            return false;
        }

        internal bool SetCloseTunnelTimeout(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .OBISCode = this.oBis;
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .AttributeID = 5;
                // CloseTunnelTimeout is assigned after the attribute ID 5 and before SetRequest,
                // matching the order used by every Set method in both classes.
                dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .CloseTunnelTimeout = this.CloseTunnelTimeout;
                return dlmsOper.GetClassDLMS._classDLMS.
                    ClassZigBeeTunnelSetupDlmsStandard
                    .SetRequest();
            }
            return false;
        }
    }
}
