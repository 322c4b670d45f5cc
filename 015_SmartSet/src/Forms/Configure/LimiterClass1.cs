/*
 * Keeps a local copy of one limiter object's attributes, addressed by its OBIS code, and moves
 * each attribute between that copy and a meter through a DLMSOperator. Every Read method points
 * the operator's shared classLimiter1 at this OBIS code and an attribute number, calls Get, and
 * takes the matching property into a field. Every Set method puts the field onto classLimiter1
 * first and then calls Set. Because classLimiter1 is one object reused by all calls, its OBISCode
 * and AttributeID must be set right before each Get or Set, as each method does. Most Set methods
 * can instead have the request built and handed to BinFileClass, with IsJustReturnSetPdu switched
 * on around that one call. Failures come back as false, with the operator's message kept in
 * ErrorMessage, or in bin-file mode shown as status text through the owning MeterClass.
 */
using AccessRight;
using BLL;
using ICSharpCode.SharpZipLib.Zip;
using Melsazo.DLMS;
using Microsoft.Office.Interop.Excel;
using SmartSet.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Inherits from BaseClass but refuses its XML import, export and comparison members. The
    /// object is a plain holder filled by the Read methods and sent by the Set methods, so
    /// assigning a property alone changes nothing on the meter.
    /// </summary>
    public class LimiterClass1 : BaseClass
    {
        /// <summary>
        /// Owning meter, used only to forward status text; it may be null, in which case status
        /// messages are dropped.
        /// </summary>
        private MeterClass meterClass;
        private ValueObject monitoredValue;
        /// <summary>
        /// ThresholdActive has no public setter, so this only changes through ReadThresholdActive
        /// and stays 0 until a read succeeds.
        /// </summary>
        private float thresholdActive = 0;
        private float thresholdNormal = 0;
        /// <summary>
        /// Held as uint, unlike the two float thresholds; it is passed unchanged to and from
        /// classLimiter1.ThresholdEmergency.
        /// </summary>
        private uint thresholdEmergency = 0;
        private uint minOverThresholdDuration = 0;
        private uint minUnderThresholdDuration = 0;
        private EmergencyProfileType emergencyProfile;
        /// <summary>
        /// Filled only by ReadEmergencyProfileActive; no method in this class sends it to the
        /// meter.
        /// </summary>
        private bool emergencyProfileActive = false;
        private ActionItem overThresholdAction;
        private ActionItem underThresholdAction;

        /// <summary>
        /// Excluded from XML serialization, so a serialized limiter carries no reference back to
        /// its meter, and Meter is left null when XmlSerializer builds the object through the
        /// parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public MeterClass Meter
        {
            get { return meterClass; }
            set { meterClass = value; }
        }

        /// <summary>
        /// Empty by default; every Read and Set method returns false without touching the operator
        /// while this is null or empty.
        /// </summary>
        private string oBIS = "";
        public string OBIS
        {
            get { return oBIS; }
            set { oBIS = value; }
        }

        public ValueObject MonitoredValue
        {
            get { return monitoredValue; }
            set { monitoredValue = value; }
        }

        /// <summary>
        /// Starts as an empty list rather than null; the setter can still store null here, which
        /// ReadEmergencyProfileGroupIDList replaces with a new list before filling it.
        /// </summary>
        private List<ushort> emergencyProfileGroupIdList = new List<ushort>();

        /// <summary>
        /// Only the non-bin-file paths write here, and only on a failed Get or Set. A success does
        /// not clear it, so an old message can remain after a later call succeeds.
        /// </summary>
        private string errorMessage = "";
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        public float ThresholdActive
        {
            get { return thresholdActive; }
        }

        public float ThresholdNormal
        {
            get { return thresholdNormal; }
            set { thresholdNormal = value; }
        }

        public uint ThresholdEmergency
        {
            get { return thresholdEmergency; }
            set { thresholdEmergency = value; }
        }

        public uint MinOverThresholdDuration
        {
            get { return minOverThresholdDuration; }
            set { minOverThresholdDuration = value; }
        }

        public uint MinUnderThresholdDuration
        {
            get { return minUnderThresholdDuration; }
            set { minUnderThresholdDuration = value; }
        }

        public EmergencyProfileType EmergencyProfile
        {
            get { return emergencyProfile; }
            set { emergencyProfile = value; }
        }

        public List<ushort> EmergencyProfileGroupIdList
        {
            get { return emergencyProfileGroupIdList; }
            set { emergencyProfileGroupIdList = value; }
        }

        public bool EmergencyProfileActive
        {
            get { return emergencyProfileActive; }
            set { emergencyProfileActive = value; }
        }

        public ActionItem UnderThresholdAction
        {
            get { return underThresholdAction; }
            set { underThresholdAction = value; }
        }

        public ActionItem OverThresholdAction
        {
            get { return overThresholdAction; }
            set { overThresholdAction = value; }
        }

        /// <summary>
        /// Leaves Meter null and OBIS empty, so every Read and Set method returns false until OBIS
        /// is assigned.
        /// </summary>
        public LimiterClass1()
        {
        }

        /// <summary>
        /// Binds the limiter to its meter and OBIS code; an empty obis still makes every transfer
        /// return false.
        /// </summary>
        public LimiterClass1(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBIS = obis;
        }

        /// <summary>
        /// Always throws NotSupportedException, so a caller going through BaseClass must not use
        /// XML import on this class.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException; the limiter's values are only moved with the Read
        /// and Set methods.
        /// </summary>
        public override bool ExportXML(string filename)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads attribute 2 into MonitoredValue. Returns false with no change to ErrorMessage when
        /// dlmsOper is null or OBIS is empty; on a failed Get the field keeps its previous value
        /// and ErrorMessage takes the operator's message.
        /// </summary>
        internal bool ReadMonitorValue(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                // OBISCode and AttributeID both go onto the shared classLimiter1 before Get, since
                // an earlier call may have left another object or attribute there.
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.monitoredValue = dlmsOper.GetClassDLMS.classLimiter1.MonitoredObj;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Public, unlike the other transfer methods, and has no bin-file mode: when the guard
        /// passes it always calls Set for attribute 2.
        /// </summary>
        public bool SetMonitorValue(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 2;
                // The value is placed on classLimiter1 before Set, because Set takes no arguments
                // and works from what the shared object holds.
                dlmsOper.GetClassDLMS.classLimiter1.MonitoredObj = this.monitoredValue;
                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3, the only way ThresholdActive gets a value; with no successful read it
        /// stays 0.
        /// </summary>
        internal bool ReadThresholdActive(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.thresholdActive = dlmsOper.GetClassDLMS.classLimiter1.ThresholdActive;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4 into ThresholdNormal, the same attribute that SetThresholdNormal
        /// writes.
        /// </summary>
        internal bool ReadThresholdNormal(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.thresholdNormal = dlmsOper.GetClassDLMS.classLimiter1.ThresholdNormal;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Writes ThresholdNormal to attribute 4. With IsDoSaveToBinFile true, Set runs with
        /// IsJustReturnSetPdu on, its JustReturnSetPduValue goes to BinFileClass, and the result is
        /// reported through ShowStatusText rather than ErrorMessage. With false it follows the same
        /// path as SetMonitorValue.
        /// </summary>
        internal bool SetThresholdNormal(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 4;
                dlmsOper.GetClassDLMS.classLimiter1.ThresholdNormal = this.thresholdNormal;
                if (IsDoSaveToBinFile)
                {
                    // IsJustReturnSetPdu lives on the shared operator, so both branches below turn
                    // it off again; otherwise every later Set through this operator would also run
                    // in this mode.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                    {
                        // The PDU value is taken before the flag is cleared, so it is the one just
                        // produced for attribute 4.
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "ThresholdNormal " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        // In bin-file mode a failure is shown as status text only, and
                        // ErrorMessage is left as it was.
                        ShowStatusText(Const.S_SaveToBinFile + "ThresholdNormal Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                // Reached only when IsDoSaveToBinFile is false; the flag is not touched on this
                // path.
                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Forwards status text to the owning meter. With no meter set the message is dropped, so
        /// bin-file results are only visible when Meter is assigned.
        /// </summary>
        private void ShowStatusText(string p, en_state state)
        {
            if(meterClass!=null)
                this.meterClass.ShowStatusText(p, state);
        }

        /// <summary>
        /// Reads attribute 5 into ThresholdEmergency as a uint.
        /// </summary>
        internal bool ReadThresholdEmergency(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.thresholdEmergency = dlmsOper.GetClassDLMS.classLimiter1.ThresholdEmergency;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Same flow as SetThresholdNormal, for attribute 5 and the ThresholdEmergency value; the
        /// status text names ThresholdEmergency.
        /// </summary>
        internal bool SetThresholdEmergency(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 5;
                dlmsOper.GetClassDLMS.classLimiter1.ThresholdEmergency = this.thresholdEmergency;
                if (IsDoSaveToBinFile)
                {
                    // The flag is reset in both branches below, for the same reason as in
                    // SetThresholdNormal.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "ThresholdEmergency " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "ThresholdEmergency Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 6 into MinOverThresholdDuration.
        /// </summary>
        internal bool ReadMinOverThresholdDuration(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.minOverThresholdDuration = dlmsOper.GetClassDLMS.classLimiter1.MinOverThresholdDuration;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Same flow as SetThresholdNormal for attribute 6; the uint duration is put on
        /// classLimiter1 before either path runs.
        /// </summary>
        internal bool SetMinOverThresholdDuration(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 6;
                dlmsOper.GetClassDLMS.classLimiter1.MinOverThresholdDuration = this.minOverThresholdDuration;
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "MinOverThresholdDuration " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "MinOverThresholdDuration Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 7 into MinUnderThresholdDuration, the counterpart of the over-threshold
        /// duration on attribute 6.
        /// </summary>
        internal bool ReadMinUnderThresholdDuration(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.minUnderThresholdDuration = dlmsOper.GetClassDLMS.classLimiter1.MinUnderThresholdDuration;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Same flow as SetThresholdNormal for attribute 7, with MinUnderThresholdDuration placed
        /// on classLimiter1 first.
        /// </summary>
        internal bool SetMinUnderThresholdDuration(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 7;
                dlmsOper.GetClassDLMS.classLimiter1.MinUnderThresholdDuration = this.minUnderThresholdDuration;
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "MinUnderThresholdDuration " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "MinUnderThresholdDuration Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 8 and replaces EmergencyProfile with the EmergencyProfileType held on
        /// classLimiter1 after Get.
        /// </summary>
        internal bool ReadEmergencyProfile(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.emergencyProfile = dlmsOper.GetClassDLMS.classLimiter1.EmergencyProfile;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Same flow as SetThresholdNormal for attribute 8; the status text names EmergencyProfile.
        /// </summary>
        internal bool SetEmergencyProfile(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 8;
                dlmsOper.GetClassDLMS.classLimiter1.EmergencyProfile = this.emergencyProfile;
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "EmergencyProfile " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "EmergencyProfile Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 9. The list is refilled in place rather than replaced, so code already
        /// holding the list from EmergencyProfileGroupIdList sees the new IDs.
        /// </summary>
        internal bool ReadEmergencyProfileGroupIDList(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    // The setter may have stored null, so a new list is made before Clear and
                    // AddRange.
                    if (this.emergencyProfileGroupIdList == null)
                    {
                        this.emergencyProfileGroupIdList = new List<ushort>();
                    }
                    // Clear comes first so IDs from an earlier read do not stay mixed with the new
                    // ones: a list holding 1, 2, 3 followed by a read returning 7 ends holding
                    // only 7.
                    this.emergencyProfileGroupIdList.Clear();
                    this.emergencyProfileGroupIdList.AddRange(dlmsOper.GetClassDLMS.classLimiter1.EmergencyProfileGroupIdList);
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Hands the field's list to classLimiter1 for attribute 9; the remaining steps match
        /// SetThresholdNormal.
        /// </summary>
        internal bool SetEmergencyProfileGroupIDList(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 9;
                dlmsOper.GetClassDLMS.classLimiter1.EmergencyProfileGroupIdList = this.emergencyProfileGroupIdList;
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "EmergencyProfileGroupIDList " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "EmergencyProfileGroupIDList Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 10 into EmergencyProfileActive; this class has no matching Set method.
        /// </summary>
        internal bool ReadEmergencyProfileActive(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.emergencyProfileActive = dlmsOper.GetClassDLMS.classLimiter1.EmergencyProfileActive;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 11, which carries both actions: one Get fills OverThresholdAction and
        /// UnderThresholdAction together, and a failed Get leaves both unchanged.
        /// </summary>
        internal bool ReadActions(DLMSOperator dlmsOper)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 11;
                if (dlmsOper.GetClassDLMS.classLimiter1.Get())
                {
                    this.overThresholdAction = dlmsOper.GetClassDLMS.classLimiter1.OverThreshold;
                    this.underThresholdAction = dlmsOper.GetClassDLMS.classLimiter1.UnderThreshold;
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Sends both actions on attribute 11 in one Set, so whatever each field holds, null
        /// included, is placed on classLimiter1 together.
        /// </summary>
        internal bool SetActions(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            if ((dlmsOper != null) && !string.IsNullOrEmpty(this.oBIS))
            {
                dlmsOper.GetClassDLMS.classLimiter1.OBISCode = this.OBIS;
                dlmsOper.GetClassDLMS.classLimiter1.AttributeID = 11;
                dlmsOper.GetClassDLMS.classLimiter1.OverThreshold = this.overThresholdAction;
                dlmsOper.GetClassDLMS.classLimiter1.UnderThreshold = this.underThresholdAction;

                // The bin-file branch follows SetThresholdNormal; the status text names Actions.
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "Actions " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "Actions Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                if (dlmsOper.GetClassDLMS.classLimiter1.Set())
                {
                    return true;
                }
                this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Always throws NotSupportedException, so these objects cannot be sorted or compared
        /// through BaseClass.
        /// </summary>
        public override int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }
    }
}
