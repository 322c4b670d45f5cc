/*
 * Reads and writes the attributes of a DLMS object of class 91 (per the first constructor) on a
 * meter, one attribute per call, and keeps the values in local properties for the forms layer.
 * Every read or write goes through the object reached at dlmsOper.GetClassDLMS.classG3PlcMacSetup.
 * Each call first points that object at this instance's OBIS code (oBis) and an attribute number
 * from 2 to 25, then calls Get or Set. A read copies the matching property from that object into
 * this one. A write copies this property into it before sending. Each call is independent, so
 * callers may read or write any subset in any order, and the returned bool is the only sign of
 * success.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using BLL;
using Utils;
using DAL;
using Excel = Microsoft.Office.Interop.Excel;
using NpoiExcel = NPOI.SS.UserModel;
using HSSFWorkbook = NPOI.HSSF.UserModel.HSSFWorkbook;

namespace SmartSet.Forms.Configure
{
    public class G3PlcMacSetupClass : BaseClass
    {
        /// <summary>
        /// Interface class number; only the constructor that takes a ClassDLMS assigns it (91), so
        /// an instance built from a meter and OBIS code keeps the default 0.
        /// </summary>
        protected ushort classId;
        /// <summary>
        /// Meter the instance was created for; held here but not read by any method in this class.
        /// </summary>
        private MeterClass meterClass;

        /// <summary>
        /// Local copies of the object's attributes, declared in attribute order: the property on a
        /// given line maps to the attribute numbered seventeen less, so MacShortAddress is
        /// attribute 2, MacPanId is 4 and MacPosTable is 25. Each Read method fills one property
        /// and each Set method sends one.
        /// </summary>
        public UInt16 MacShortAddress { get; set; }
        public UInt16 MacRcCoord { get; set; }
        public UInt16 MacPanId { get; set; }
        /// <summary>
        /// Filled either by ReadMacKeyTable (attribute 5) or by FillMacKeyTable, and sent by
        /// SetMacKeyTable.
        /// </summary>
        public List<MacGmk> MacKeyTable { get; set; }
        public UInt32 MacFrameCounter { get; set; }
        /// <summary>
        /// Held as a string here and passed unchanged to and from the shared object in both
        /// directions.
        /// </summary>
        public String MacToneMask { get; set; }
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
        /// <summary>
        /// The only boolean attribute (23); it stays false until ReadMacBroadCastMaxCWEnabled
        /// succeeds or a caller sets it.
        /// </summary>
        public bool MacBroadcastMaxCWEnabled { get; set; }
        public byte MacTransmitAtten { get; set; }
        public List<PosTable> MacPosTable { get; set; }

        /// <summary>
        /// Sets only the class number; the OBIS code and meter stay unset, so a read or write made
        /// through this instance uses whatever oBis holds by default.
        /// </summary>
        public G3PlcMacSetupClass(BLL.ClassDLMS dlms)
        {
            classId = 91;
        }

        /// <summary>
        /// Binds the instance to one meter and one OBIS code; the OBIS code is copied into the
        /// shared DLMS object on every later read or write.
        /// </summary>
        public G3PlcMacSetupClass(MeterClass meterclass, String obis)
        {
            meterClass = meterclass;
            oBis = obis;
        }

        /// <summary>
        /// Replaces the key table in memory only; nothing reaches the meter until SetMacKeyTable is
        /// called. The list reference is stored as given, including null.
        /// </summary>
        public void FillMacKeyTable(List<MacGmk> macKeyTable) {
            MacKeyTable = macKeyTable;
        }

        /// <summary>
        /// Asks the meter for the neighbour table entries of one MAC short address and hands the
        /// shared object's result straight back through the out parameter. Unlike the attribute
        /// reads, this method leaves MacNeighbourTable unchanged and sets no attribute ID.
        /// </summary>
        public bool MacGetNeighbourTableEntry(UInt16 macAddress, out List<NeighbourTable> neighboutTable, DLMSOperator dlmsOper)
        {
            // The out parameter must be assigned on every path, so it is null before the null
            // check; a null operator therefore yields false with a null table.
            neighboutTable = null;
            if (dlmsOper != null)
            {
                // Sets the OBIS code before the call so the request targets this instance's object
                // rather than whatever code an earlier call left on the shared object.
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacGetNeighbourTableEntry(macAddress, out neighboutTable);
            }
            return false;
        }
        #region Read
        /// <summary>
        /// Reads attribute 2 into MacShortAddress. The pattern below is shared by all Read methods:
        /// false when dlmsOper is null or Get fails, and on false the property keeps its previous
        /// value.
        /// </summary>
        internal bool ReadMacShortAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Both the OBIS code and the attribute ID are set before Get, so Get runs with
                // this object's code and attribute 2 rather than values left by the last read or
                // write.
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 2;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    // Copied only after a successful Get; reading the shared property after a
                    // failed Get could pick up a stale value from an earlier request.
                    this.MacShortAddress = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacShortAddress;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 3, a 16-bit value, into MacRcCoord; returns false without touching the
        /// property if the operator is null or the read fails.
        /// </summary>
        internal bool ReadMacRcCoord(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 3;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacRcCoord = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacRcCoord;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 4 into MacPanId, a ushort in the range 0 to 65535.
        /// </summary>
        internal bool ReadMacPanId(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 4;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacPanId = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacPanId;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 5 and replaces MacKeyTable with the list held by the shared object,
        /// overwriting anything FillMacKeyTable stored earlier.
        /// </summary>
        internal bool ReadMacKeyTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 5;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacKeyTable = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacKeyTable;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 6, the only 32-bit unsigned attribute, into MacFrameCounter.
        /// </summary>
        internal bool ReadMacFrameCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 6;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacFrameCounter = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacFrameCounter;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 7 into MacToneMask as the string form held by the shared object.
        /// </summary>
        internal bool ReadMacToneMask(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 7;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacToneMask = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacToneMask;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 8 into the byte MacTmrTtl (0 to 255).
        /// </summary>
        internal bool ReadMacTmrTtl(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 8;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacTmrTtl = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacTmrTtl;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 9 into MacMaxFrameRetries.
        /// </summary>
        internal bool ReadMacMaxFrameRetries(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 9;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacMaxFrameRetries = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMaxFrameRetries;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 10, the single-byte value named for the neighbour table entry TTL, not
        /// the table itself, which is attribute 11.
        /// </summary>
        internal bool ReadMacNeighbourTableEntryTtl(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 10;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacNeighbourTableEntryTtl = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacNeighbourTableEntryTtl;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 11 and replaces the whole MacNeighbourTable list. For the entries of a
        /// single address, MacGetNeighbourTableEntry is used instead.
        /// </summary>
        internal bool ReadMacNeighbourTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 11;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacNeighbourTable = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacNeighbourTable;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 12 into MacHighPriorityWindowSize.
        /// </summary>
        internal bool ReadMacHighPriorityWindowSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 12;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacHighPriorityWindowSize = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacHighPriorityWindowSize;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 13 into MacCsmaFairnessLimit.
        /// </summary>
        internal bool ReadMacCsmaFairnessLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 13;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacCsmaFairnessLimit = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacCsmaFairnessLimit;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 14 into MacBeaconRandomizationWindowLength.
        /// </summary>
        internal bool ReadMacBeaconRandomizationWindowLength(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 14;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacBeaconRandomizationWindowLength = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacBeaconRandomizationWindowLength;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 15 into the byte MacA.
        /// </summary>
        internal bool ReadMacA(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 15;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacA = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacA;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 16 into the byte MacK.
        /// </summary>
        internal bool ReadMacK(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 16;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacK = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacK;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 17 into MacMinCwAttempts.
        /// </summary>
        internal bool ReadMacMinCwAttempts(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 17;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacMinCwAttempts = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMinCwAttempts;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 18 into MacCenelecLegacyMode, held as a byte rather than a bool.
        /// </summary>
        internal bool ReadMacCenelecLegacyMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 18;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacCenelecLegacyMode = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacCenelecLegacyMode;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 19 into MacFccLegacyMode, also held as a byte.
        /// </summary>
        internal bool ReadMacFccLegacyMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 19;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacFccLegacyMode = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacFccLegacyMode;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 20 into MacMaxBe; MacMinBe is a separate read of attribute 22.
        /// </summary>
        internal bool ReadMacMaxBe(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 20;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacMaxBe = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMaxBe;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 21 into MacMaxCsmaBackoffs.
        /// </summary>
        internal bool ReadMacMaxCsmaBackoffs(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 21;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacMaxCsmaBackoffs = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMaxCsmaBackoffs;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 22 into MacMinBe.
        /// </summary>
        internal bool ReadMacMinBe(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 22;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacMinBe = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMinBe;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 23 into the boolean MacBroadcastMaxCWEnabled.
        /// </summary>
        internal bool ReadMacBroadCastMaxCWEnabled(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 23;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacBroadcastMaxCWEnabled = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacBroadcastMaxCWEnabled;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 24 into MacTransmitAtten.
        /// </summary>
        internal bool ReadMacTransmitAtten(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 24;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    this.MacTransmitAtten = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacTransmitAtten;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 25, the last attribute this class handles, and replaces MacPosTable with
        /// the shared object's list.
        /// </summary>
        internal bool ReadMacPosTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 25;

                if (dlmsOper.GetClassDLMS.classG3PlcMacSetup.Get())
                {
                    MacPosTable = dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacPosTable;

					return true;
                }
                return false;
            }
            return false;
        }
        #endregion
        #region Write
        /// <summary>
        /// Writes MacShortAddress to attribute 2. The pattern below is shared by all Set methods:
        /// set the target, load the value into the shared object, then send, returning false for a
        /// null operator or whatever Set reports otherwise.
        /// </summary>
        internal bool SetMacShortAddress(DLMSOperator dlmsOper){
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 2;

                // The value must be on the shared object before Set is called, because Set takes
                // nothing but the state already loaded onto that object.
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacShortAddress = this.MacShortAddress;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacRcCoord to attribute 3; the ushort is sent as stored, with no range check in
        /// this method.
        /// </summary>
        internal bool SetMacRcCoord(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 3;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacRcCoord = this.MacRcCoord;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacPanId to attribute 4; on failure the local property still holds the value that
        /// was not written.
        /// </summary>
        internal bool SetMacPanId(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 4;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacPanId = this.MacPanId;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes the current MacKeyTable list to attribute 5, which is typically prepared
        /// beforehand with FillMacKeyTable or ReadMacKeyTable.
        /// </summary>
        internal bool SetMacKeyTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 5;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacKeyTable = this.MacKeyTable;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes the 32-bit MacFrameCounter to attribute 6.
        /// </summary>
        internal bool SetMacFrameCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 6;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacFrameCounter = this.MacFrameCounter;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes the MacToneMask string to attribute 7 without any format check in this method.
        /// </summary>
        internal bool SetMacToneMask(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 7;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacToneMask = this.MacToneMask;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacTmrTtl to attribute 8.
        /// </summary>
        internal bool SetMacTmrTtl(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 8;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacTmrTtl = this.MacTmrTtl;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacMaxFrameRetries to attribute 9.
        /// </summary>
        internal bool SetMacMaxFrameRetries(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 9;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMaxFrameRetries = this.MacMaxFrameRetries;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacNeighbourTableEntryTtl to attribute 10.
        /// </summary>
        internal bool SetMacNeighbourTableEntryTtl(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 10;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacNeighbourTableEntryTtl = this.MacNeighbourTableEntryTtl;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes the whole MacNeighbourTable list to attribute 11.
        /// </summary>
        internal bool SetMacNeighbourTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 11;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacNeighbourTable = this.MacNeighbourTable;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacHighPriorityWindowSize to attribute 12.
        /// </summary>
        internal bool SetMacHighPriorityWindowSize(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 12;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacHighPriorityWindowSize = this.MacHighPriorityWindowSize;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacCsmaFairnessLimit to attribute 13.
        /// </summary>
        internal bool SetMacCsmaFairnessLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 13;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacCsmaFairnessLimit = this.MacCsmaFairnessLimit;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacBeaconRandomizationWindowLength to attribute 14.
        /// </summary>
        internal bool SetMacBeaconRandomizationWindowLength(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 14;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacBeaconRandomizationWindowLength = this.MacBeaconRandomizationWindowLength;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacA to attribute 15.
        /// </summary>
        internal bool SetMacA(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 15;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacA = this.MacA;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacK to attribute 16.
        /// </summary>
        internal bool SetMacK(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 16;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacK = this.MacK;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacMinCwAttempts to attribute 17.
        /// </summary>
        internal bool SetMacMinCwAttempts(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 17;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMinCwAttempts = this.MacMinCwAttempts;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes the byte MacCenelecLegacyMode to attribute 18.
        /// </summary>
        internal bool SetMacCenelecLegacyMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 18;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacCenelecLegacyMode = this.MacCenelecLegacyMode;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes the byte MacFccLegacyMode to attribute 19.
        /// </summary>
        internal bool SetMacFccLegacyMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 19;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacFccLegacyMode = this.MacFccLegacyMode;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacMaxBe to attribute 20; this method does not compare it with MacMinBe.
        /// </summary>
        internal bool SetMacMaxBe(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 20;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMaxBe = this.MacMaxBe;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacMaxCsmaBackoffs to attribute 21.
        /// </summary>
        internal bool SetMacMaxCsmaBackoffs(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 21;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMaxCsmaBackoffs = this.MacMaxCsmaBackoffs;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacMinBe to attribute 22.
        /// </summary>
        internal bool SetMacMinBe(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 22;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacMinBe = this.MacMinBe;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacBroadcastMaxCWEnabled to attribute 23; an instance that never read or assigned
        /// it sends false.
        /// </summary>
        internal bool SetMacBroadcastMaxCWEnabled(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 23;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacBroadcastMaxCWEnabled = this.MacBroadcastMaxCWEnabled;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes MacTransmitAtten to attribute 24.
        /// </summary>
        internal bool SetMacTransmitAtten(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 24;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacTransmitAtten = this.MacTransmitAtten;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        /// <summary>
        /// Writes the MacPosTable list to attribute 25, the last of the attributes this class
        /// covers.
        /// </summary>
        internal bool SetMacPosTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacSetup.AttributeID = 25;

                dlmsOper.GetClassDLMS.classG3PlcMacSetup.MacPosTable = this.MacPosTable;

                return dlmsOper.GetClassDLMS.classG3PlcMacSetup.Set();
            }
            return false;
        }
        #endregion
    }
}
