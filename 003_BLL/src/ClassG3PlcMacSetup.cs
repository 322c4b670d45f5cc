/*
 * Wraps one G3-PLC MAC setup object for the business layer, with classId 91. Callers fill OBISCode
 * and AttributeID, then call Get or Set. Both copy those two values onto the shared
 * ClassG3PlcMacSetup object held by DLMS._classDLMS and run its request. Get moves the one
 * attribute named by AttributeID from that object into the matching property, and Set moves it the
 * other way before sending. Failures return false, with the reason in the static
 * ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassG3PlcMacSetup : ClassBase
    {
        /// <summary>
        /// The properties below map to attributes in declaration order, from MacShortAddress at 2
        /// to MacPosTable at 25. Get fills only the one that matches AttributeID and leaves the
        /// rest at their previous values.
        /// </summary>
        public UInt16 MacShortAddress { get; set; }
        public UInt16 MacRcCoord { get; set; }
        public UInt16 MacPanId { get; set; }
        /// <summary>
        /// This list, MacNeighbourTable and MacPosTable are assigned as references in Get and Set.
        /// This class makes no copy of them.
        /// </summary>
        public List<MacGmk> MacKeyTable { get; set; }
        public UInt32 MacFrameCounter { get; set; }
        public string MacToneMask { get; set; }
        public byte MacTmrTtl { get; set; }
        public byte MacMaxFrameRetries { get; set; }
        public byte MacNeighbourTableEntryTtl { get; set; }
        public List<NeighbourTable> MacNeighbourTable { get; set; }
        public byte MacHighPriorityWindowSize { get; set; }
        public byte MacCsmaFairnessLimit { get; set; }
        public byte MacBeaconRandomizationWindowLength { get; set; }
        public byte MacA { get; set; }
        public byte MacK { get; set; }
        public byte MacMinCwAttempts { get; set; }
        public byte MacCenelecLegacyMode { get; set; }
        public byte MacFccLegacyMode { get; set; }
        public byte MacMaxBe { get; set; }
        public byte MacMaxCsmaBackoffs { get; set; }
        public byte MacMinBe { get; set; }
        public bool MacBroadcastMaxCWEnabled { get; set; }
        public byte MacTransmitAtten { get; set; }
        public List<PosTable> MacPosTable { get; set; }

        /// <summary>
        /// classId is fixed at 91 for every instance, and the dlms argument is handed to ClassBase.
        /// </summary>
        public ClassG3PlcMacSetup(ClassDLMS dlms)
            : base(dlms)
        {
            this.classId = 91;
        }

        /// <summary>
        /// Reads one attribute. Both selectors go onto the shared object first, because it keeps
        /// whatever was last written to it. GetRequest then runs, and on success one branch copies
        /// the library's value for AttributeID. For example, AttributeID 7 fills MacToneMask. An ID
        /// with no branch, such as 0 or 26, still sends the request and returns true with no
        /// property changed.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassG3PlcMacSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassG3PlcMacSetup.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassG3PlcMacSetup.GetRequest())
                {
                    // Attribute 1 has its own if rather than joining the chain below. One ID can
                    // match only one test, so the result is the same.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassG3PlcMacSetup.LogicalName;
                    }
                    if (this.AttributeID == 2)
                    {
                        this.MacShortAddress = DLMS._classDLMS.ClassG3PlcMacSetup.MacShortAddress;

                    }
                    else if (this.AttributeID == 3)
                    {
                        this.MacRcCoord = DLMS._classDLMS.ClassG3PlcMacSetup.MacRcCoord;
                    }
                    else if (this.AttributeID == 4)
                    {

                        this.MacPanId = DLMS._classDLMS.ClassG3PlcMacSetup.MacPanId;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.MacKeyTable = DLMS._classDLMS.ClassG3PlcMacSetup.MacKeyTable;
                    }
                    else if (this.AttributeID == 6)
                    {

                        this.MacFrameCounter = DLMS._classDLMS.ClassG3PlcMacSetup.MacFrameCounter;
                    }
                    else if (this.AttributeID == 7)
                    {

                        this.MacToneMask = DLMS._classDLMS.ClassG3PlcMacSetup.MacToneMask;
                    }
                    else if (this.AttributeID == 8)
                    {

                        this.MacTmrTtl = DLMS._classDLMS.ClassG3PlcMacSetup.MacTmrTtl;
                    }
                    else if (this.AttributeID == 9)
                    {

                        this.MacMaxFrameRetries = DLMS._classDLMS.ClassG3PlcMacSetup.MacMaxFrameRetries;
                    }
                    else if (this.AttributeID == 10)
                    {
                        this.MacNeighbourTableEntryTtl = DLMS._classDLMS.ClassG3PlcMacSetup.MacNeighbourTableEntryTtl;
                    }
                    else if (this.AttributeID == 11)
                    {
                        this.MacNeighbourTable = DLMS._classDLMS.ClassG3PlcMacSetup.MacNeighbourTable;
                    }
                    else if (this.AttributeID == 12)
                    {
                        this.MacHighPriorityWindowSize = DLMS._classDLMS.ClassG3PlcMacSetup.MacHighPriorityWindowSize;
                    }
                    else if (this.AttributeID == 13)
                    {
                        this.MacCsmaFairnessLimit = DLMS._classDLMS.ClassG3PlcMacSetup.MacCsmaFairnessLimit;
                    }
                    else if (this.AttributeID == 14)
                    {

                        this.MacBeaconRandomizationWindowLength = DLMS._classDLMS.ClassG3PlcMacSetup.MacBeaconRandomizationWindowLength;
                    }
                    else if (this.AttributeID == 15)
                    {

                        this.MacA = DLMS._classDLMS.ClassG3PlcMacSetup.MacA;
                    }
                    else if (this.AttributeID == 16)
                    {

                        this.MacK = DLMS._classDLMS.ClassG3PlcMacSetup.MacK;
                    }
                    else if (this.AttributeID == 17)
                    {

                        this.MacMinCwAttempts = DLMS._classDLMS.ClassG3PlcMacSetup.MacMinCwAttempts;
                    }
                    else if (this.AttributeID == 18)
                    {

                        this.MacCenelecLegacyMode = DLMS._classDLMS.ClassG3PlcMacSetup.MacCenelecLegacyMode;
                    }
                    else if (this.AttributeID == 19)
                    {

                        this.MacFccLegacyMode = DLMS._classDLMS.ClassG3PlcMacSetup.MacFccLegacyMode;
                    }
                    else if (this.AttributeID == 20)
                    {

                        this.MacMaxBe = DLMS._classDLMS.ClassG3PlcMacSetup.MacMaxBe;
                    }
                    else if (this.AttributeID == 21)
                    {

                        this.MacMaxCsmaBackoffs = DLMS._classDLMS.ClassG3PlcMacSetup.MacMaxCsmaBackoffs;
                    }
                    else if (this.AttributeID == 22)
                    {

                        this.MacMinBe = DLMS._classDLMS.ClassG3PlcMacSetup.MacMinBe;
                    }
                    else if (this.AttributeID == 23)
                    {

                        this.MacBroadcastMaxCWEnabled = DLMS._classDLMS.ClassG3PlcMacSetup.MacBroadcastMaxCWEnabled;
                    }
                    else if (this.AttributeID == 24)
                    {
                        this.MacTransmitAtten = DLMS._classDLMS.ClassG3PlcMacSetup.MacTransmitAtten;
                    }
                    else if (this.AttributeID == 25)
                    {
                        this.MacPosTable = DLMS._classDLMS.ClassG3PlcMacSetup.MacPosTable;
                    }
                    // Reached whenever GetRequest succeeds, whether or not a branch copied
                    // anything.
                    return true;
                }
                else
                {
                    // The error text is a static field, so it is shared by all wrappers and
                    // replaced by the next failure.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                    return false;
                }
            }
            catch (HDLCException ex)
            {
                // HDLCException goes up to the caller unlogged. Every other exception is only
                // logged at Info level and reported as false, leaving ClassDLMS._errMessage as it
                // was.
                throw ex;
            }
            catch (System.Exception ex)
            {

                LoggingService.Info(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Writes one attribute. The property for AttributeID is copied onto the shared object,
        /// then SetRequest sends it. Attribute 1 and any ID outside 2 to 25 return false with
        /// "Service not supported" before any request goes out, though the two selectors have
        /// already been written to the shared object. This method has no try/catch, so exceptions
        /// from SetRequest reach the caller.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassG3PlcMacSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassG3PlcMacSetup.AttributeID = this.AttributeID;
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacShortAddress = this.MacShortAddress;

            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacRcCoord = this.MacRcCoord;
            }
            else if (this.AttributeID == 4)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacPanId = this.MacPanId;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacKeyTable = this.MacKeyTable;
            }
            else if (this.AttributeID == 6)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacFrameCounter = this.MacFrameCounter;
            }
            else if (this.AttributeID == 7)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacToneMask = this.MacToneMask;
            }
            else if (this.AttributeID == 8)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacTmrTtl = this.MacTmrTtl;
            }
            else if (this.AttributeID == 9)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacMaxFrameRetries = this.MacMaxFrameRetries;
            }
            else if (this.AttributeID == 10)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacNeighbourTableEntryTtl = this.MacNeighbourTableEntryTtl;
            }
            else if (this.AttributeID == 11)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacNeighbourTable = this.MacNeighbourTable;
            }
            else if (this.AttributeID == 12)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacHighPriorityWindowSize = this.MacHighPriorityWindowSize;
            }
            else if (this.AttributeID == 13)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacCsmaFairnessLimit = this.MacCsmaFairnessLimit;
            }
            else if (this.AttributeID == 14)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacBeaconRandomizationWindowLength = this.MacBeaconRandomizationWindowLength;
            }
            else if (this.AttributeID == 15)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacA = this.MacA;
            }
            else if (this.AttributeID == 16)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacK = this.MacK;
            }
            else if (this.AttributeID == 17)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacMinCwAttempts = this.MacMinCwAttempts;
            }
            else if (this.AttributeID == 18)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacCenelecLegacyMode = this.MacCenelecLegacyMode;
            }
            else if (this.AttributeID == 19)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacFccLegacyMode = this.MacFccLegacyMode;
            }
            else if (this.AttributeID == 20)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacMaxBe = this.MacMaxBe;
            }
            else if (this.AttributeID == 21)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacMaxCsmaBackoffs = this.MacMaxCsmaBackoffs;
            }
            else if (this.AttributeID == 22)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacMinBe = this.MacMinBe;
            }
            else if (this.AttributeID == 23)
            {

                DLMS._classDLMS.ClassG3PlcMacSetup.MacBroadcastMaxCWEnabled = this.MacBroadcastMaxCWEnabled;
            }
            else if (this.AttributeID == 24)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacTransmitAtten = this.MacTransmitAtten;
            }
            else if (this.AttributeID == 25)
            {
                DLMS._classDLMS.ClassG3PlcMacSetup.MacPosTable = this.MacPosTable;
            }
            else
            {
                // For example, AttributeID 1 (the logical name) ends here, because there is no
                // branch that writes it.
                ClassDLMS._errMessage = "Service not supported";

                return false;
            }
            // On false, the library's ResultMessage replaces the static error text.
            if (DLMS._classDLMS.ClassG3PlcMacSetup.SetRequest())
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
        /// Sets the OBIS code on the shared object, then passes through to the library's
        /// per-address neighbour table lookup. The result list is only what the library fills in,
        /// and the returned bool is its success flag.
        /// </summary>
        public bool MacGetNeighbourTableEntry(ushort macAddress, out List<NeighbourTable> neighbourTable)
        {
            // Only OBISCode is pushed here. AttributeID on the shared object keeps whatever value
            // was last written to it.
            DLMS._classDLMS.ClassG3PlcMacSetup.OBISCode = OBISCode;
            return DLMS._classDLMS.ClassG3PlcMacSetup.MacGetNeighbourTableEntry(macAddress, out neighbourTable);
        }
    }
}
