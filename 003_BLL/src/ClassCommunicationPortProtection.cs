/*
 * Wraps the communication port protection interface class, with class id 124. Nine public
 * properties mirror attributes 2 to 10 and are read or written one at a time through the shared
 * object DLMS._classDLMS.ClassCommunicationPortProtection. Get, Set and Reset hand the OBIS code
 * and an attribute or method id to that object before calling it. Problems are reported through
 * the static ClassDLMS._errMessage.
 */
using Melsazo.DLMS;
using System;
using Utils;

namespace BLL
{
    public class ClassCommunicationPortProtection : ClassBase
    {
        public ClassCommunicationPortProtection(ClassDLMS dlms) : base(dlms)
        {
            this.classId = 124;
        }

        /// <summary>
        /// The properties only hold values and nothing here checks their ranges, so Set passes on
        /// whatever a caller stored.
        /// </summary>
        public int ProtectionMode { get; set; }
        public ushort AllowedFailedAttempts { get; set; }
        public uint InitialLockoutTime { get; set; }
        public byte SteepnessFactor { get; set; }
        public uint MaxLockoutTime { get; set; }
        public string PortReference { get; set; }
        public int ProtectionStatus { get; set; }
        public uint FailedAttempts { get; set; }
        public uint CumulativeFailedAttempts { get; set; }

        /// <summary>
        /// Requests the attribute named by AttributeID and copies just that one back: 1 goes into
        /// the inherited LogicName, and 2 to 10 go into the properties in declared order. For
        /// example, 9 fills FailedAttempts. HDLCException goes to the caller unchanged, while other
        /// exceptions are logged and yield false without a new error message.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassCommunicationPortProtection.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassCommunicationPortProtection.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassCommunicationPortProtection.GetRequest())
                {
                    if (AttributeID == 1) LogicName = DLMS._classDLMS.ClassCommunicationPortProtection.LogicalName;
                    if (AttributeID == 2) ProtectionMode = DLMS._classDLMS.ClassCommunicationPortProtection.ProtectionMode;
                    else if (AttributeID == 3) AllowedFailedAttempts = DLMS._classDLMS.ClassCommunicationPortProtection.AllowedFailedAttempts;
                    else if (AttributeID == 4) InitialLockoutTime = DLMS._classDLMS.ClassCommunicationPortProtection.InitialLockoutTime;
                    else if (AttributeID == 5) SteepnessFactor = DLMS._classDLMS.ClassCommunicationPortProtection.SteepnessFactor;
                    else if (AttributeID == 6) MaxLockoutTime = DLMS._classDLMS.ClassCommunicationPortProtection.MaxLockoutTime;
                    else if (AttributeID == 7) PortReference = DLMS._classDLMS.ClassCommunicationPortProtection.PortReference;
                    else if (AttributeID == 8) ProtectionStatus = DLMS._classDLMS.ClassCommunicationPortProtection.ProtectionStatus;
                    else if (AttributeID == 9) FailedAttempts = DLMS._classDLMS.ClassCommunicationPortProtection.FailedAttempts;
                    else if (AttributeID == 10) CumulativeFailedAttempts = DLMS._classDLMS.ClassCommunicationPortProtection.CumulativeFailedAttempts;

                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Attribute 1, and any id outside 2 to 10, is refused before a request. There is no try
        /// block, so exceptions from SetRequest propagate to the caller.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassCommunicationPortProtection.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassCommunicationPortProtection.AttributeID = this.AttributeID;
            if (AttributeID == 2) DLMS._classDLMS.ClassCommunicationPortProtection.ProtectionMode = ProtectionMode;
            else if (AttributeID == 3) DLMS._classDLMS.ClassCommunicationPortProtection.AllowedFailedAttempts = AllowedFailedAttempts;
            else if (AttributeID == 4) DLMS._classDLMS.ClassCommunicationPortProtection.InitialLockoutTime = InitialLockoutTime;
            else if (AttributeID == 5) DLMS._classDLMS.ClassCommunicationPortProtection.SteepnessFactor = SteepnessFactor;
            else if (AttributeID == 6) DLMS._classDLMS.ClassCommunicationPortProtection.MaxLockoutTime = MaxLockoutTime;
            else if (AttributeID == 7) DLMS._classDLMS.ClassCommunicationPortProtection.PortReference = PortReference;
            else if (AttributeID == 8) DLMS._classDLMS.ClassCommunicationPortProtection.ProtectionStatus = ProtectionStatus;
            else if (AttributeID == 9) DLMS._classDLMS.ClassCommunicationPortProtection.FailedAttempts = FailedAttempts;
            else if (AttributeID == 10) DLMS._classDLMS.ClassCommunicationPortProtection.CumulativeFailedAttempts = CumulativeFailedAttempts;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassCommunicationPortProtection.SetRequest())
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
        /// Reading from a hand-held unit is not available here; it always throws
        /// NotSupportedException.
        /// </summary>
        public override bool ReadFromHHU(object classobj)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invokes whichever method id the caller put in the inherited MethodID rather than a fixed
        /// one. ResultMessage is copied into _errMessage even on success, so the error text is
        /// replaced after every Reset.
        /// </summary>
        public bool Reset()
        {
            DLMS._classDLMS.ClassCommunicationPortProtection.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCommunicationPortProtection.MethodID = MethodID;
            bool b = DLMS._classDLMS.ClassCommunicationPortProtection.Reset();
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return b;
        }
    }
}
