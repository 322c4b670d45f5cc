/*
 * Wraps the M-Bus diagnostic interface object. Get and Set move one attribute, chosen by
 * AttributeID 2 through 9, between the local fields and DLMS._classDLMS.ClassMBusDiagnostic after
 * copying this object's OBIS code and attribute ID onto it. Reset invokes method 1 on the same
 * protocol object. A refusal shows up as a false return, with the reason in the static
 * ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassMBusDiagnostic : ClassBase
    {
        private byte receivedSignalStrength;

        public byte ReceivedSignalStrength
        {
            get { return receivedSignalStrength; }
            set { receivedSignalStrength = value; }
        }
        private byte channelId;

        public byte ChannelId
        {
            get { return channelId; }
            set { channelId = value; }
        }
        private byte linkStatus;

        public byte LinkStatus
        {
            get { return linkStatus; }
            set { linkStatus = value; }
        }
        /// <summary>
        /// This field has no initializer, so it stays null until a successful Get of attribute 5 or
        /// an assignment by the caller. Set of attribute 5 passes whatever the field holds, null
        /// included.
        /// </summary>
        private List<BroadcastFrameCounterDefinition> broadcastFramesCounter;

        public List<BroadcastFrameCounterDefinition> BroadcastFramesCounter
        {
            get { return broadcastFramesCounter; }
            set { broadcastFramesCounter = value; }
        }
        private uint transmissionsCounter;

        public uint TransmissionsCounter
        {
            get { return transmissionsCounter; }
            set { transmissionsCounter = value; }
        }
        private uint fcsOKframesCounter;

        public uint FcsOKframesCounter
        {
            get { return fcsOKframesCounter; }
            set { fcsOKframesCounter = value; }
        }
        private uint fcsNOKframesCounter;

        public uint FcsNOKframesCounter
        {
            get { return fcsNOKframesCounter; }
            set { fcsNOKframesCounter = value; }
        }
        /// <summary>
        /// Attribute 9 is stored in the CaptureTime form that the protocol object returns.
        /// </summary>
        private CaptureTime capturetime;

        public CaptureTime Capturetime
        {
            get { return capturetime; }
            set { capturetime = value; }
        }
     

        public ClassMBusDiagnostic(ClassDLMS dlms) : base(dlms) { classId = (int)CosemClassId.MBusDiagnostic; }
        /// <summary>
        /// Copies the attribute named by AttributeID from the protocol object after a successful
        /// get request. Attribute 1 goes to LogicName through a separate if, and an unmatched ID
        /// returns true with nothing copied. A refusal sets ClassDLMS._errMessage. HDLCException is
        /// rethrown, while other exceptions are only logged and return false.
        /// </summary>
        override
        public bool Get()
        {
            DLMS._classDLMS.ClassMBusDiagnostic.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusDiagnostic.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassMBusDiagnostic.GetRequest())
                {
                    if (this.AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassMBusDiagnostic.LogicalName;
                    if (this.AttributeID == 2) this.receivedSignalStrength = DLMS._classDLMS.ClassMBusDiagnostic.ReceivedSignalStrength;
                    else if (this.AttributeID == 3) this.channelId = DLMS._classDLMS.ClassMBusDiagnostic.ChannelId;
                    else if (this.AttributeID == 4) this.linkStatus = DLMS._classDLMS.ClassMBusDiagnostic.LinkStatus;
                    else if (this.AttributeID == 5) this.broadcastFramesCounter = DLMS._classDLMS.ClassMBusDiagnostic.BroadcastFramesCounter;
                    else if (this.AttributeID == 6) this.transmissionsCounter = DLMS._classDLMS.ClassMBusDiagnostic.TransmissionsCounter;
                    else if (this.AttributeID == 7) this.fcsOKframesCounter = DLMS._classDLMS.ClassMBusDiagnostic.FcsOKframesCounter;
                    else if (this.AttributeID == 8) this.fcsNOKframesCounter = DLMS._classDLMS.ClassMBusDiagnostic.FcsNOKframesCounter;
                    else if (this.AttributeID == 9) this.capturetime = DLMS._classDLMS.ClassMBusDiagnostic.Capturetime;
                 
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
            catch (System.Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Accepts AttributeID 2 through 9 and rejects anything else locally with "Service not
        /// supported". With no try block here, exceptions from SetRequest propagate to the caller.
        /// </summary>
        override
        public bool Set()
        {
            DLMS._classDLMS.ClassMBusDiagnostic.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusDiagnostic.AttributeID = this.AttributeID;
            if (this.AttributeID == 2) DLMS._classDLMS.ClassMBusDiagnostic.ReceivedSignalStrength = this.receivedSignalStrength;
            else if (this.AttributeID == 3) DLMS._classDLMS.ClassMBusDiagnostic.ChannelId = this.channelId;
            else if (this.AttributeID == 4) DLMS._classDLMS.ClassMBusDiagnostic.LinkStatus = this.linkStatus;
            else if (this.AttributeID == 5) DLMS._classDLMS.ClassMBusDiagnostic.BroadcastFramesCounter = this.broadcastFramesCounter;
            else if (this.AttributeID == 6) DLMS._classDLMS.ClassMBusDiagnostic.TransmissionsCounter = this.transmissionsCounter;
            else if (this.AttributeID == 7) DLMS._classDLMS.ClassMBusDiagnostic.FcsOKframesCounter = this.fcsOKframesCounter;
            else if (this.AttributeID == 8) DLMS._classDLMS.ClassMBusDiagnostic.FcsNOKframesCounter = this.fcsNOKframesCounter;
            else if (this.AttributeID == 9) DLMS._classDLMS.ClassMBusDiagnostic.Capturetime = this.capturetime;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassMBusDiagnostic.SetRequest())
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
        /// Method 1. Unlike Get, this catches every exception, HDLCException included, and stores
        /// its message in ClassDLMS._errMessage, so the caller only ever sees a boolean.
        /// AttributeID is not written before the call.
        /// </summary>
        public bool Reset()
        {
            try
            {
                DLMS._classDLMS.ClassMBusDiagnostic.OBISCode = this.OBISCode;
                DLMS._classDLMS.ClassMBusDiagnostic.MethodID = 1;
                if (DLMS._classDLMS.ClassMBusDiagnostic.Reset())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }
    }
}
