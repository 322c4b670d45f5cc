/*
 * Wraps the M-Bus client interface object for the business layer by copying this object's OBIS
 * code and attribute or method ID onto DLMS._classDLMS.ClassMBusClient and then running the
 * matching request there. Get reads the one attribute chosen by AttributeID into its field. Set
 * sends one field out, and the other methods invoke device methods by fixed method IDs. The target
 * and ID are held as state on the protocol object, so each wrapper writes them immediately before
 * the request that uses them. When Get or Set fails, the reason is left in the static
 * ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// Local mirror of the M-Bus client attributes, where AttributeID 2 through 14 each select one
    /// field that Get fills or Set sends.
    /// </summary>
    public class ClassMBusClient : ClassBase
    {
        private string mBusPortReference;

        public string MBusPortReference
        {
            get { return mBusPortReference; }
            set { mBusPortReference = value; }
        }
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add capture elements before any
        /// read; a successful Get of attribute 3 replaces it with the list the protocol object
        /// holds.
        /// </summary>
        private List<CaptureDefinitionElement> captureDefinition = new List<CaptureDefinitionElement>();

        public List<CaptureDefinitionElement> CaptureDefinition
        {
            get { return captureDefinition; }
            set { captureDefinition = value; }
        }
        private uint capturePeriod;

        public uint CapturePeriod
        {
            get { return capturePeriod; }
            set { capturePeriod = value; }
        }
        private byte primaryAddress;

        public byte PrimaryAddress
        {
            get { return primaryAddress; }
            set { primaryAddress = value; }
        }
        /// <summary>
        /// Kept as hex text, because Get writes eight uppercase hex digits and Set parses base 16:
        /// 255 becomes "000000FF" and "000000FF" becomes 255 again.
        /// </summary>
        private string identificationNumber;//U32

        public string IdentificationNumber
        {
            get { return identificationNumber; }
            set { identificationNumber = value; }
        }
        private ushort manufacturerId;

        public ushort ManufacturerId
        {
            get { return manufacturerId; }
            set { manufacturerId = value; }
        }
        private byte version;

        public byte Version
        {
            get { return version; }
            set { version = value; }
        }
        private byte deviceType;

        public byte DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }
        private byte accessNumber;

        public byte AccessNumber
        {
            get { return accessNumber; }
            set { accessNumber = value; }
        }
        private byte status;

        public byte Status
        {
            get { return status; }
            set { status = value; }
        }
        private byte alarm;

        public byte Alarm
        {
            get { return alarm; }
            set { alarm = value; }
        }
        private ushort configuration;

        public ushort Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }
        private byte encryptionKeyStatus;

        public byte EncryptionKeyStatus
        {
            get { return encryptionKeyStatus; }
            set { encryptionKeyStatus = value; }
        }
     
        public ClassMBusClient(ClassDLMS dlms) : base(dlms) { classId = (int)CosemClassId.MBusClient; }
        /// <summary>
        /// Reads the attribute selected by AttributeID and copies it into the matching field. A
        /// refused request returns false with ClassDLMS._errMessage set. HDLCException is rethrown
        /// so that link failures reach the caller, while any other exception is logged and returns
        /// false without setting the message. An AttributeID with no branch still returns true and
        /// changes nothing.
        /// </summary>
        override
        public bool Get()
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassMBusClient.GetRequest())
                {
                    // Attribute 1 has its own if, outside the else-if chain, so for AttributeID 1
                    // nothing in the chain matches and only LogicName changes.
                    if (this.AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassMBusClient.LogicalName;
                    if (this.AttributeID == 2) this.mBusPortReference = DLMS._classDLMS.ClassMBusClient.MBusPortReference;
                    else if (this.AttributeID == 3) this.captureDefinition = DLMS._classDLMS.ClassMBusClient.CaptureDefinition;
                    else if (this.AttributeID == 4) this.capturePeriod = DLMS._classDLMS.ClassMBusClient.CapturePeriod;
                    else if (this.AttributeID == 5) this.primaryAddress = DLMS._classDLMS.ClassMBusClient.PrimaryAddress;
                    else if (this.AttributeID == 6) this.identificationNumber = DLMS._classDLMS.ClassMBusClient.IdentificationNumber.ToString("X8");
                    else if (this.AttributeID == 7) this.manufacturerId = DLMS._classDLMS.ClassMBusClient.ManufacturerId;
                    else if (this.AttributeID == 8) this.version = DLMS._classDLMS.ClassMBusClient.Version;
                    else if (this.AttributeID == 9) this.deviceType = DLMS._classDLMS.ClassMBusClient.DeviceType;
                    else if (this.AttributeID == 10) this.accessNumber = DLMS._classDLMS.ClassMBusClient.AccessNumber;
                    else if (this.AttributeID == 11) this.status = DLMS._classDLMS.ClassMBusClient.Status;
                    else if (this.AttributeID == 12) this.alarm = DLMS._classDLMS.ClassMBusClient.Alarm;
                    else if (this.AttributeID == 13) this.configuration = DLMS._classDLMS.ClassMBusClient.Configuration;
                    else if (this.AttributeID == 14) this.encryptionKeyStatus = DLMS._classDLMS.ClassMBusClient.EncryptionKeyStatus;
                 
                    return true;
                }
                else
                {
                    // ResultMessage carries the device's refusal reason, and it is copied to the
                    // shared static so the caller can read it after a false return.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the field chosen by AttributeID onto the protocol object and sends a set request.
        /// Attribute 1 and any ID outside 2 to 14 fail locally with "Service not supported" and
        /// send nothing. There is no try block, so for attribute 6 non-hex text raises
        /// FormatException and a value over eight hex digits raises OverflowException, both
        /// reaching the caller.
        /// </summary>
        override
        public bool Set()
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            if (this.AttributeID == 2) DLMS._classDLMS.ClassMBusClient.MBusPortReference = this.mBusPortReference;
            else if (this.AttributeID == 3) DLMS._classDLMS.ClassMBusClient.CaptureDefinition = this.captureDefinition;
            else if (this.AttributeID == 4) DLMS._classDLMS.ClassMBusClient.CapturePeriod = this.capturePeriod;
            else if (this.AttributeID == 5) DLMS._classDLMS.ClassMBusClient.PrimaryAddress = this.primaryAddress;
            else if (this.AttributeID == 6) DLMS._classDLMS.ClassMBusClient.IdentificationNumber = Convert.ToUInt32(this.identificationNumber, 16);
            else if (this.AttributeID == 7) DLMS._classDLMS.ClassMBusClient.ManufacturerId = this.manufacturerId;
            else if (this.AttributeID == 8) DLMS._classDLMS.ClassMBusClient.Version = this.version;
            else if (this.AttributeID == 9) DLMS._classDLMS.ClassMBusClient.DeviceType = this.deviceType;
            else if (this.AttributeID == 10) DLMS._classDLMS.ClassMBusClient.AccessNumber = this.accessNumber;
            else if (this.AttributeID == 11) DLMS._classDLMS.ClassMBusClient.Status = this.status;
            else if (this.AttributeID == 12) DLMS._classDLMS.ClassMBusClient.Alarm = this.alarm;
            else if (this.AttributeID == 13) DLMS._classDLMS.ClassMBusClient.Configuration = this.configuration;
            else if (this.AttributeID == 14) DLMS._classDLMS.ClassMBusClient.EncryptionKeyStatus = this.encryptionKeyStatus;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassMBusClient.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method 1 with a one-byte argument. Like every method wrapper below, it returns the
        /// protocol object's boolean unchanged and sets no error message.
        /// </summary>
        public bool SlaveInstall(byte data)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            DLMS._classDLMS.ClassMBusClient.MethodID = 1;
            return DLMS._classDLMS.ClassMBusClient.SlaveInstall(data);
        }

        public bool SlaveInstall()
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            DLMS._classDLMS.ClassMBusClient.MethodID = 1;
            return DLMS._classDLMS.ClassMBusClient.SlaveInstall();
        }

        /// <summary>
        /// Method 2. This uses the same pattern of target, attribute and fixed method ID before the
        /// call.
        /// </summary>
        public bool SlaveDeinstall()
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            DLMS._classDLMS.ClassMBusClient.MethodID = 2;
            return DLMS._classDLMS.ClassMBusClient.SlaveDeinstall();
        }

        /// <summary>
        /// Method 3.
        /// </summary>
        public bool Capture()
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            DLMS._classDLMS.ClassMBusClient.MethodID = 3;
            return DLMS._classDLMS.ClassMBusClient.Capture();
        }

        /// <summary>
        /// Method 4.
        /// </summary>
        public bool ResetAlarm()
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            DLMS._classDLMS.ClassMBusClient.MethodID = 4;
            return DLMS._classDLMS.ClassMBusClient.ResetAlarm();
        }

        /// <summary>
        /// Method 5.
        /// </summary>
        public bool SynchronizeClock()
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            DLMS._classDLMS.ClassMBusClient.MethodID = 5;
            return DLMS._classDLMS.ClassMBusClient.SynchronizeClock();
        }

        /// <summary>
        /// Method 6 with a list of data definition elements. The last overload in the class reuses
        /// method ID 6 with key strings instead.
        /// </summary>
        public bool DataSend(List<DataDefinitionElement> data)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.AttributeID = this.AttributeID;
            DLMS._classDLMS.ClassMBusClient.MethodID = 6;
            return DLMS._classDLMS.ClassMBusClient.DataSend(data);
        }

        /// <summary>
        /// Method 7. Only the OBIS code and method ID are written here, and AttributeID is left as
        /// it is.
        /// </summary>
        public bool SetEncryptionKey(string encryptionKey)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.MethodID = 7;
            return DLMS._classDLMS.ClassMBusClient.SetEncryptionKey(encryptionKey);
        }

        /// <summary>
        /// Method 8 with master key, encryption key and IV strings. The overloads below also use
        /// method ID 8 and differ only in the protocol routine they call and its extra arguments.
        /// </summary>
        public bool TransferKey(string mbusMasterKey, string encryptionKey, string ivKey)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.MethodID = 8;
            return DLMS._classDLMS.ClassMBusClient.TransferKey(mbusMasterKey, encryptionKey, ivKey);
        }

        public bool TransferKey(string mbusMasterKey, string encryptionKey, string ivKey, string kcc, byte keyid)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.MethodID = 8;
            return DLMS._classDLMS.ClassMBusClient.TransferKey(mbusMasterKey, encryptionKey, ivKey, kcc, keyid);
        }

        /// <summary>
        /// Method 8 through TransferKey_Cetus02, with bSetToMeter and shortID passed as given.
        /// </summary>
        public bool TransferKey_Cetus02(string mbusMasterKey, string encryptionKey, string kcc, bool bSetToMeter, string shortID)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.MethodID = 8;
            return DLMS._classDLMS.ClassMBusClient.TransferKey_Cetus02(mbusMasterKey, encryptionKey, kcc, bSetToMeter, shortID);
        }

        public bool TransferKey_Cetus05(string mbusMasterKey, string encryptionKey, string KeyID, string KeyVersion)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.MethodID = 8;
            return DLMS._classDLMS.ClassMBusClient.TransferKey_Cetus05(mbusMasterKey, encryptionKey, KeyID, KeyVersion);
        }

        /// <summary>
        /// Method 6 with the same key arguments as the five-argument TransferKey, calling DataSend
        /// on the protocol object instead.
        /// </summary>
        public bool DataSend(string mbusMasterKey, string encryptionKey, string ivKey, string kcc, byte keyid)
        {
            DLMS._classDLMS.ClassMBusClient.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusClient.MethodID = 6;
            return DLMS._classDLMS.ClassMBusClient.DataSend(mbusMasterKey, encryptionKey, ivKey, kcc, keyid);
        }
    }
}
