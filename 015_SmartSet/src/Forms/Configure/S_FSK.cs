/*
 * Reads and writes the attributes of three S-FSK metering objects on a device through a
 * DLMSOperator, and keeps the last values read or to be written in public fields. Each wrapper
 * method works the same way: it fills in the OBIS code and attribute number on a single object
 * reached through dlmsOper.GetClassDLMS, then calls Get, Set or a reset method on it. Reads copy
 * the value from that object into the matching field only when Get succeeds. Writes copy the field
 * onto that object before Set. Every method returns false at once on a null operator, and
 * otherwise returns the result of the device call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using AccessRight;
using BLL;
using Melsazo.DLMS;
using DataExchange_PC;
using Utils;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Holds one PHY/MAC setup object's values, with a Read and, for most fields, a Set method per
    /// attribute number (2 to 15). Unlike the other two classes, the OBIS code comes from the oBis
    /// field rather than a constant.
    /// </summary>
    public class S_FSKPhyMACSetupClass
    {
        /// <summary>
        /// OBIS code sent with every request from this class; the caller must set it before any
        /// Read or Set, since the empty default is passed through unchanged.
        /// </summary>
        public string oBis = "";
        /// <summary>
        /// Attribute 7 on the device, filled by ReadFreq and sent by SetFreq.
        /// </summary>
        public FrequenciesType Frequencies;

        /// <summary>
        /// Attribute 8: ReadMacAddr fills it and SetMacAddr writes it back.
        /// </summary>
        public ushort MacAddress;
        /// <summary>
        /// Attribute 9; ReadGroupAddr replaces this reference with the list held by the DLMS object
        /// rather than adding items to it.
        /// </summary>
        public List<ushort> MacGroupAddress = new List<ushort>();

        public byte Repeater;
        public bool RepeaterStatus;
        public byte MinDeltaCredit;
        public ushort InitiatorMacAddress;
        public bool SynchronizationLocked;
        public byte TransmissionSpeed;

        /// <summary>
        /// Attribute 2, read by ReadInitElecPhase and written by SetInitElecPhase.
        /// </summary>
        public byte InitiatorElectricalPhase;
        /// <summary>
        /// The OBIS code and attribute ID must be set before Get, because the same DLMS object
        /// serves every attribute and keeps whatever the previous call left on it.
        /// </summary>
        internal bool ReadInitElecPhase(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 2;
            // If Get fails, the field keeps its old value and the method reports false, so callers
            // must check the result before trusting the field.
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.InitiatorElectricalPhase = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.InitiatorElectricalPhase;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Stages OBIS code, attribute number and value on the shared DLMS object in that order,
        /// then Set sends them; skipping a step would send whatever the previous call left there.
        /// </summary>
        internal bool SetInitElecPhase(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 2;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.InitiatorElectricalPhase = this.InitiatorElectricalPhase;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        public byte DeltaElectricalPhase;
        /// <summary>
        /// Reads attribute 3 into DeltaElectricalPhase, following the same pattern as the other
        /// read methods.
        /// </summary>
        internal bool ReadDeltaElecPhase(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 3;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.DeltaElectricalPhase = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.DeltaElectricalPhase;

                return true;
            }

            return false;
        }

        public byte MaxReceivingGain;
        /// <summary>
        /// Reads attribute 4 into MaxReceivingGain; the field is unchanged when Get fails.
        /// </summary>
        internal bool ReadMaxRecvGain(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 4;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.MaxReceivingGain = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MaxReceivingGain;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes MaxReceivingGain as attribute 4 and returns the result of Set.
        /// </summary>
        internal bool SetMaxRecvGain(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 4;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MaxReceivingGain = this.MaxReceivingGain;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        public byte MaxTransmittingGain;
        /// <summary>
        /// Reads attribute 5 into MaxTransmittingGain.
        /// </summary>
        internal bool ReadMaxTransGain(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 5;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.MaxTransmittingGain = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MaxTransmittingGain;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes MaxTransmittingGain as attribute 5.
        /// </summary>
        internal bool SetMaxTransGain(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 5;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MaxTransmittingGain = this.MaxTransmittingGain;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        public byte SearchInitiatorThreshold;
        /// <summary>
        /// Reads attribute 6 into SearchInitiatorThreshold.
        /// </summary>
        internal bool ReadSearchInitThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 6;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.SearchInitiatorThreshold = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.SearchInitiatorThreshold;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes SearchInitiatorThreshold as attribute 6.
        /// </summary>
        internal bool SetSearchInitThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 6;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.SearchInitiatorThreshold = this.SearchInitiatorThreshold;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 7; the FrequenciesType value is taken as the DLMS object returns it.
        /// </summary>
        internal bool ReadFreq(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 7;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.Frequencies = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Frequencies;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes Frequencies as attribute 7; the field must be filled first, for example by
        /// ReadFreq, or its default value is sent.
        /// </summary>
        internal bool SetFreq(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 7;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Frequencies = this.Frequencies;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 8 into MacAddress; SetMacAddr at the end of the class uses the same
        /// attribute number.
        /// </summary>
        internal bool ReadMacAddr(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 8;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.MacAddress = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MacAddress;

                return true;
            }

            return false;
        }
        /// <summary>
        /// Reads attribute 9; on success MacGroupAddress points at the list returned by the DLMS
        /// object.
        /// </summary>
        internal bool ReadGroupAddr(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 9;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                // Plain reference assignment: the field and the DLMS object now hold the same list
                // reference.
                this.MacGroupAddress = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MacGroupAddress;

                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes the current MacGroupAddress list as attribute 9; an empty list is passed on as
        /// is.
        /// </summary>
        internal bool SetGroupAddr(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 9;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MacGroupAddress = this.MacGroupAddress;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 10 into Repeater.
        /// </summary>
        internal bool ReadRepeater(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 10;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.Repeater = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Repeater;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes Repeater as attribute 10.
        /// </summary>
        internal bool SetRepeater(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 10;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Repeater = this.Repeater;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 11 into the boolean RepeaterStatus.
        /// </summary>
        internal bool ReadRepeaterStatus(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 11;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.RepeaterStatus = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.RepeaterStatus;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes RepeaterStatus as attribute 11.
        /// </summary>
        internal bool SetRepeaterStatus(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 11;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.RepeaterStatus = this.RepeaterStatus;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 12 into MinDeltaCredit.
        /// </summary>
        internal bool ReadMinDeltaCredit(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 12;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.MinDeltaCredit = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MinDeltaCredit;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes MinDeltaCredit as attribute 12.
        /// </summary>
        internal bool SetMinDeltaCredit(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 12;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MinDeltaCredit = this.MinDeltaCredit;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 13 into InitiatorMacAddress.
        /// </summary>
        internal bool ReadInitMacAddr(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 13;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.InitiatorMacAddress = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.InitiatorMacAddress;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes InitiatorMacAddress as attribute 13.
        /// </summary>
        internal bool SetInitMacAddr(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 13;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.InitiatorMacAddress = this.InitiatorMacAddress;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 14 into SynchronizationLocked.
        /// </summary>
        internal bool ReadSynLock(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 14;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.SynchronizationLocked = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.SynchronizationLocked;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes SynchronizationLocked as attribute 14.
        /// </summary>
        internal bool SetSynLock(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 14;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.SynchronizationLocked = this.SynchronizationLocked;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Reads attribute 15 into TransmissionSpeed.
        /// </summary>
        internal bool ReadTransSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 15;
            if (dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Get())
            {
                this.TransmissionSpeed = dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.TransmissionSpeed;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes TransmissionSpeed as attribute 15.
        /// </summary>
        internal bool SetTransSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 15;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.TransmissionSpeed = this.TransmissionSpeed;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }

        /// <summary>
        /// Writes MacAddress as attribute 8, the same number ReadMacAddr reads.
        /// </summary>
        internal bool SetMacAddr(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.OBISCode = this.oBis;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.AttributeID = 8;
            dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.MacAddress = this.MacAddress;
            return dlmsOper.GetClassDLMS.classSFSKPhyNMACSetUp.Set();
        }
    }


    /// <summary>
    /// Counter values for one MAC counters object, always addressed by the fixed OBIS string below;
    /// most attributes here are only read, and Reset clears them on the device.
    /// </summary>
    public class S_FSKMACCountersClass
    {
        /// <summary>
        /// Attribute 4, replaced as a whole by ReadBroadFramesCounter.
        /// </summary>
        public List<BroadcastCouplesType> BroadcastFramesCounter = new List<BroadcastCouplesType>();

        public uint CrcNOKFramesCounter;
        public uint CrcOKFramesCounter;
        public DesynchronizationListingType DesynchronizationListing;
        public uint RepetitionsCounter;
        public uint TransmissionsCounter;
        /// <summary>
        /// Attribute 2, the one counters attribute this class can both read and write.
        /// </summary>
        public List<SynchronizationCouples> SynchronizationRegister = new List<SynchronizationCouples>();
        /// <summary>
        /// Reads attribute 2; on success the field takes the list reference from the DLMS object.
        /// </summary>
        internal bool ReadSynRegister(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            // Fixed OBIS code, repeated as a string literal in every method of this class;
            // changing the target means editing each copy.
            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 2;
            if (dlmsOper.GetClassDLMS.classSFSKMACCounters.Get())
            {
                this.SynchronizationRegister = dlmsOper.GetClassDLMS.classSFSKMACCounters.SynchronizationRegister;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes SynchronizationRegister as attribute 2 through Set.
        /// </summary>
        internal bool SetSynRegister(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 2;
            dlmsOper.GetClassDLMS.classSFSKMACCounters.SynchronizationRegister = this.SynchronizationRegister;
            return dlmsOper.GetClassDLMS.classSFSKMACCounters.Set();
        }

        /// <summary>
        /// Reads attribute 4 into BroadcastFramesCounter.
        /// </summary>
        internal bool ReadBroadFramesCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 4;
            if (dlmsOper.GetClassDLMS.classSFSKMACCounters.Get())
            {
                this.BroadcastFramesCounter = dlmsOper.GetClassDLMS.classSFSKMACCounters.BroadcastFramesCounter;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 3 into DesynchronizationListing; attribute numbers in this class are not
        /// declared in field order.
        /// </summary>
        internal bool ReadDesyList(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 3;
            if (dlmsOper.GetClassDLMS.classSFSKMACCounters.Get())
            {
                this.DesynchronizationListing = dlmsOper.GetClassDLMS.classSFSKMACCounters.DesynchronizationListing;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 5 into RepetitionsCounter.
        /// </summary>
        internal bool ReadRepetCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 5;
            if (dlmsOper.GetClassDLMS.classSFSKMACCounters.Get())
            {
                this.RepetitionsCounter = dlmsOper.GetClassDLMS.classSFSKMACCounters.RepetitionsCounter;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 6 into TransmissionsCounter.
        /// </summary>
        internal bool ReadTransCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 6;
            if (dlmsOper.GetClassDLMS.classSFSKMACCounters.Get())
            {
                this.TransmissionsCounter = dlmsOper.GetClassDLMS.classSFSKMACCounters.TransmissionsCounter;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 7 into CrcOKFramesCounter.
        /// </summary>
        internal bool ReadCRCOKFrameCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 7;
            if (dlmsOper.GetClassDLMS.classSFSKMACCounters.Get())
            {
                this.CrcOKFramesCounter = dlmsOper.GetClassDLMS.classSFSKMACCounters.CrcOKFramesCounter;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads attribute 8 into CrcNOKFramesCounter.
        /// </summary>
        internal bool ReadCRCNokFrameCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            dlmsOper.GetClassDLMS.classSFSKMACCounters.AttributeID = 8;
            if (dlmsOper.GetClassDLMS.classSFSKMACCounters.Get())
            {
                this.CrcNOKFramesCounter = dlmsOper.GetClassDLMS.classSFSKMACCounters.CrcNOKFramesCounter;

                return true;
            }

            return false;
        }
        /// <summary>
        /// Invokes the reset method on the device object; only the OBIS code is set, and the local
        /// fields keep their values until they are read again.
        /// </summary>
        internal bool Reset(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKMACCounters.OBISCode = "00001A0300FF";
            return dlmsOper.GetClassDLMS.classSFSKMACCounters.Reset();
        }
    }

    /// <summary>
    /// Wraps the active initiator object at a fixed OBIS code: one readable attribute and one
    /// device method.
    /// </summary>
    public class S_FSKActiveInitiatorClass
    {

        /// <summary>
        /// 当前已建立系统的 L2 ID 和管理物理设备地址
        /// </summary>
        public InitiatorDescriptor ActiveInitiator;
        /// <summary>
        /// Reads attribute 2 into ActiveInitiator; on failure the field keeps its previous value.
        /// </summary>
        internal bool ReadActiveInitiator(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKActiveInitiator.OBISCode = "00001A0100FF";
            dlmsOper.GetClassDLMS.classSFSKActiveInitiator.AttributeID = 2;
            if (dlmsOper.GetClassDLMS.classSFSKActiveInitiator.Get())
            {
                this.ActiveInitiator = dlmsOper.GetClassDLMS.classSFSKActiveInitiator.ActiveInitiator;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls ResetNewNotSynchronized on the device after setting the OBIS code; no attribute ID
        /// is set, and ActiveInitiator is not refreshed, so call ReadActiveInitiator afterwards to
        /// see any change.
        /// </summary>
        internal bool ResetNewNotSyn(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classSFSKActiveInitiator.OBISCode = "00001A0100FF";
            return dlmsOper.GetClassDLMS.classSFSKActiveInitiator.ResetNewNotSynchronized();
        }
    }
}
