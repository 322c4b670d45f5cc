/*
 * Reads, writes and invokes methods on one M-Bus client object in a meter over DLMS, identified by
 * the OBIS code held in this instance. Every call goes through the client object reached via the
 * operator passed in, which is shared across calls. Each call first writes this instance's OBIS
 * code into that client. Attribute reads and writes also set the attribute index, and a write
 * copies the matching local field across. Only then does it run Get, Set or the method call, so
 * the order of those assignments matters. A read copies the client's value into the matching
 * public field only when the request reports success, and a write sends whatever that field holds
 * at the time.
 */
using System.Collections.Generic;

namespace SmartSet.Forms.Configure
{
    public class MBusClientSetupClass : BaseClass
    {
        /// <summary>
        /// These fields are filled only by the matching Read method on success. They keep their
        /// previous value, the type default at first, when a read fails. The Set methods send them
        /// as they are.
        /// </summary>
        public byte AccessNumber;
        public byte Alarm;
        public uint CapturePeriod;
        public ushort Configuration;
        public byte DeviceType;
        public byte EncryptionKeyStatus;
        public byte Status;
        public byte Version;
        public string IdentificationNumber;
        public ushort ManufacturerId;
        public string LogicalName;
        public string MBusPortReference;
        /// <summary>
        /// Starts as an empty string, so an instance built with the parameterless constructor makes
        /// every method that checks for an empty OBIS return false without contacting the meter.
        /// </summary>
        public string oBIS = "";
        public byte PrimaryAddress;
        /// <summary>
        /// Starts as an empty list so callers can enumerate it before any read. A successful
        /// ReadCaptureDefinition replaces it with the list the client returns.
        /// </summary>
        public List<Melsazo.DLMS.CaptureDefinitionElement> CaptureDefinition = new List<Melsazo.DLMS.CaptureDefinitionElement>();
        private MeterClass meterClass;

        public MBusClientSetupClass()
        {
        }

        /// <summary>
        /// The OBIS code given here is what each later request uses to address the object on the
        /// meter. Passing null or "" disables the guarded methods.
        /// </summary>
        public MBusClientSetupClass(MeterClass meterclass, string obis)
        {
            meterClass = meterclass;
            oBIS = obis;
        }

        /// <summary>
        /// Reads attribute 1 into LogicalName. Unlike the other reads, it does not check for an
        /// empty OBIS code.
        /// </summary>
        internal bool ReadLogicName(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // This method and ReadMBusPortRefer reach the client through
                // _classDLMS.ClassMBusClient and call GetRequest. The other methods use
                // classMBusClient and Get. Keep that distinction in mind when changing either
                // path.
                dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.AttributeID = (byte)(1);
                // The OBIS code and attribute index must be set before the request, because the
                // request addresses whatever the shared client currently holds.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.GetRequest())
                {
                    LogicalName = dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.LogicalName;
                    return true;
                }
            }
            // A null operator or a failed request both end here, leaving LogicalName unchanged.
            return false;
        }

        /// <summary>
        /// Reads attribute 2 into MBusPortReference. It returns false when the operator is null,
        /// the OBIS code is null or empty, or the request fails.
        /// </summary>
        internal bool ReadMBusPortRefer(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.AttributeID = (byte)(2);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.GetRequest())
                {
                    // The value is taken from the same client object the request was sent through,
                    // after the request succeeded.
                    MBusPortReference = dlmsOper.GetClassDLMS._classDLMS.ClassMBusClient.MBusPortReference;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3, the capture definition list, through the classMBusClient path.
        /// </summary>
        internal bool ReadCaptureDefinition(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(3);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    // The field takes whatever list the client property returns, replacing the
                    // previous list, including the initial empty one.
                    CaptureDefinition = dlmsOper.GetClassDLMS.classMBusClient.CaptureDefinition;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4 into CapturePeriod. For example, with oBIS empty it returns false at
        /// once and CapturePeriod stays 0. With oBIS set and a failed Get, it returns false and
        /// keeps the last value.
        /// </summary>
        internal bool ReadCapturePeriod(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(4);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    CapturePeriod = dlmsOper.GetClassDLMS.classMBusClient.CapturePeriod;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 5 into PrimaryAddress, a byte, so values stay within 0 to 255.
        /// </summary>
        internal bool ReadPrimaryAddress(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(5);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    PrimaryAddress = dlmsOper.GetClassDLMS.classMBusClient.PrimaryAddress;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 6 into IdentificationNumber as the string the client provides.
        /// </summary>
        internal bool ReadIdentificationNumber(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(6);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    IdentificationNumber = dlmsOper.GetClassDLMS.classMBusClient.IdentificationNumber;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 7 into ManufacturerId as a 16-bit value.
        /// </summary>
        internal bool ReadManufacturerId(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(7);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    ManufacturerId = dlmsOper.GetClassDLMS.classMBusClient.ManufacturerId;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 8 into Version.
        /// </summary>
        internal bool ReadVersion(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(8);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    Version = dlmsOper.GetClassDLMS.classMBusClient.Version;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 9 into DeviceType.
        /// </summary>
        internal bool ReadDeviceType(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(9);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    DeviceType = dlmsOper.GetClassDLMS.classMBusClient.DeviceType;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 10 into AccessNumber.
        /// </summary>
        internal bool ReadAccessNumber(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(10);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    AccessNumber = dlmsOper.GetClassDLMS.classMBusClient.AccessNumber;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 11 into Status.
        /// </summary>
        internal bool ReadStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(11);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    Status = dlmsOper.GetClassDLMS.classMBusClient.Status;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 12 into Alarm.
        /// </summary>
        internal bool ReadAlarm(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(12);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    Alarm = dlmsOper.GetClassDLMS.classMBusClient.Alarm;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 13 into Configuration as a 16-bit value.
        /// </summary>
        internal bool ReadConfiguration(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(13);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    Configuration = dlmsOper.GetClassDLMS.classMBusClient.Configuration;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 14 into EncryptionKeyStatus, the last attribute index used by the reads.
        /// </summary>
        internal bool ReadEncryptionKeyStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(14);
                if (dlmsOper.GetClassDLMS.classMBusClient.Get())
                {
                    EncryptionKeyStatus = dlmsOper.GetClassDLMS.classMBusClient.EncryptionKeyStatus;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 2 from MBusPortReference. Callers must set the field, or read it,
        /// before calling, since the current field value is what gets sent.
        /// </summary>
        internal bool SetMBusPortRefer(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(2);
                // The value is staged on the shared client before Set, which sends the attribute
                // selected above together with this staged value.
                dlmsOper.GetClassDLMS.classMBusClient.MBusPortReference = MBusPortReference;
                if (dlmsOper.GetClassDLMS.classMBusClient.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 4 from CapturePeriod. It has the same guards as the reads: a null
        /// operator or empty OBIS returns false without a request.
        /// </summary>
        internal bool SetCapturePeriod(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(4);
                dlmsOper.GetClassDLMS.classMBusClient.CapturePeriod = CapturePeriod;
                if (dlmsOper.GetClassDLMS.classMBusClient.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 5. For example, with PrimaryAddress = 5 and a valid OBIS code, the
        /// client gets attribute 5 and value 5, and the result of Set is returned.
        /// </summary>
        internal bool SetPrimaryAddress(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(5);
                dlmsOper.GetClassDLMS.classMBusClient.PrimaryAddress = PrimaryAddress;
                if (dlmsOper.GetClassDLMS.classMBusClient.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 6 from IdentificationNumber.
        /// </summary>
        internal bool SetIdentificationNumber(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(6);
                dlmsOper.GetClassDLMS.classMBusClient.IdentificationNumber = IdentificationNumber;
                if (dlmsOper.GetClassDLMS.classMBusClient.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 3 by handing the CaptureDefinition list to the client. Edits to the
        /// list made before this call are what the request carries.
        /// </summary>
        internal bool SetCaptureDefinition(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(3);
                dlmsOper.GetClassDLMS.classMBusClient.CaptureDefinition = CaptureDefinition;
                if (dlmsOper.GetClassDLMS.classMBusClient.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Invokes the slave install method with a one-byte argument. Only the OBIS code is set
        /// first, not an attribute index, so a value left from an earlier attribute call stays on
        /// the client.
        /// </summary>
        internal bool SlaveInstall(BLL.DLMSOperator dlmsOper, byte data)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.SlaveInstall(data);
            }
            return false;
        }

        /// <summary>
        /// Same invocation as above, without the byte argument. The client's own result is returned
        /// directly.
        /// </summary>
        internal bool SlaveInstall(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.SlaveInstall();
            }
            return false;
        }

        /// <summary>
        /// Invokes slave deinstall on the object addressed by oBIS.
        /// </summary>
        internal bool SlaveDeinstall(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.SlaveDeinstall();
            }
            return false;
        }

        /// <summary>
        /// Invokes capture on the object. This method changes no local field, so reread the values
        /// afterwards to see any effect.
        /// </summary>
        internal bool Capture(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.Capture();
            }
            return false;
        }

        /// <summary>
        /// Invokes reset alarm. Call ReadAlarm afterwards to refresh the local Alarm field.
        /// </summary>
        internal bool ResetAlarm(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.ResetAlarm();
            }
            return false;
        }

        /// <summary>
        /// Invokes clock synchronisation on the object addressed by oBIS.
        /// </summary>
        internal bool SynchronizeClock(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.SynchronizeClock();
            }
            return false;
        }

        /// <summary>
        /// Passes the key string straight to the client. Only the operator is checked, so an empty
        /// oBIS is still written to the client before the call.
        /// </summary>
        internal bool SetEncryptionKey(string encryptionKey, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.SetEncryptionKey(encryptionKey);
            }
            return false;
        }

        /// <summary>
        /// Forwards the three key strings to the client's transfer routine, with the same
        /// null-operator-only guard as SetEncryptionKey.
        /// </summary>
        internal bool TransferKey(string masterKey, string encryptionKey, string ivKey, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.TransferKey(masterKey, encryptionKey, ivKey);
            }
            return false;
        }

        /// <summary>
        /// Overload that also forwards kcc and a key id byte to the client.
        /// </summary>
        internal bool TransferKey(string masterKey, string encryptionKey, string ivKey, string kcc, byte keyid, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.TransferKey(masterKey, encryptionKey, ivKey, kcc, keyid);
            }
            return false;
        }

        /// <summary>
        /// Forwards the keys, kcc, the bSetToMeter flag and shortID unchanged to the client's
        /// TransferKey_Cetus02.
        /// </summary>
        internal bool TransferKey_Cetus02(string masterKey, string encryptionKey, string kcc, bool bSetToMeter, string shortID, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.TransferKey_Cetus02(masterKey, encryptionKey, kcc, bSetToMeter, shortID);
            }
            return false;
        }

        /// <summary>
        /// Forwards the keys, KeyId and KeyVersion unchanged to the client's TransferKey_Cetus05.
        /// </summary>
        internal bool TransferKey_Cetus05(string masterKey, string encryptionKey, string KeyId, string KeyVersion, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.TransferKey_Cetus05(masterKey, encryptionKey, KeyId, KeyVersion);
            }
            return false;
        }

        /// <summary>
        /// Sends key material through the client's DataSend. Like the key transfers, it does not
        /// reject an empty OBIS code.
        /// </summary>
        internal bool DataSend(string masterKey, string encryptionKey, string ivKey, string kcc, byte keyid, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.DataSend(masterKey, encryptionKey, ivKey, kcc, keyid);
            }
            return false;
        }

        /// <summary>
        /// Sends the given list of data definition elements. The list is passed through without
        /// being stored on this instance.
        /// </summary>
        internal bool DataSend(List<Melsazo.DLMS.DataDefinitionElement> data, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                return dlmsOper.GetClassDLMS.classMBusClient.DataSend(data);
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 7 from ManufacturerId and returns the Set result directly.
        /// </summary>
        internal bool SetManufacturerId(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(7);
                dlmsOper.GetClassDLMS.classMBusClient.ManufacturerId = ManufacturerId;
                return dlmsOper.GetClassDLMS.classMBusClient.Set();
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 9 from DeviceType.
        /// </summary>
        internal bool SetDeviceType(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(9);
                dlmsOper.GetClassDLMS.classMBusClient.DeviceType = DeviceType;
                return dlmsOper.GetClassDLMS.classMBusClient.Set();
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 8 from Version.
        /// </summary>
        internal bool SetVersion(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBIS))
            {
                dlmsOper.GetClassDLMS.classMBusClient.OBISCode = oBIS;
                dlmsOper.GetClassDLMS.classMBusClient.AttributeID = (byte)(8);
                dlmsOper.GetClassDLMS.classMBusClient.Version = Version;
                return dlmsOper.GetClassDLMS.classMBusClient.Set();
            }
            return false;
        }
    }
}
