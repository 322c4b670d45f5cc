/*
 * Wraps one PLC G3 MAC band and tone control object so single attributes can be read and written.
 * Get and Set each copy OBISCode and AttributeID onto the matching object under DLMS._classDLMS
 * and then move one value. Get sends the request first and copies the reply into a backing field.
 * Set copies the backing field out first and then sends. Callers therefore assign OBISCode,
 * AttributeID and, for Set, the property value before calling. A failed request leaves its text in
 * ClassDLMS._errMessage and returns false.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class Class30040_PLCG3_MacBandAndToneControl : ClassBase
    {
        /// <summary>
        /// Backing fields for attributes 6 and 13 to 17. The properties below only store values;
        /// network traffic happens only in Get and Set.
        /// </summary>
        private byte _mac_active_frequency_band;
        private byte _mac_frequency_band;
        private string _mac_tone_mask_cen_a;
        private string _mac_tone_mask_fcc;
        private Struct_mac_freqband_and_tonemask_new _mac_freqband_and_tonemask_new;
        private ExecutionDateTime _schedule_freqband_tonemask_change;

        public byte mac_active_frequency_band
        {
            get { return _mac_active_frequency_band; }
            set { _mac_active_frequency_band = value; }
        }
        public byte mac_frequency_band
        {
            get { return _mac_frequency_band; }
            set { _mac_frequency_band = value; }
        }
        public string mac_tone_mask_cen_a
        {
            get { return _mac_tone_mask_cen_a; }
            set { _mac_tone_mask_cen_a = value; }
        }
        public string mac_tone_mask_fcc
        {
            get { return _mac_tone_mask_fcc; }
            set { _mac_tone_mask_fcc = value; }
        }
        public Struct_mac_freqband_and_tonemask_new mac_freqband_and_tonemask_new
        {
            get { return _mac_freqband_and_tonemask_new; }
            set { _mac_freqband_and_tonemask_new = value; }
        }
        public ExecutionDateTime schedule_freqband_tonemask_change
        {
            get { return _schedule_freqband_tonemask_change; }
            set { _schedule_freqband_tonemask_change = value; }
        }

        public Class30040_PLCG3_MacBandAndToneControl(ClassDLMS dlms) : base(dlms)
        {
        }
        /// <summary>
        /// 特定属性的读操作，对应attribute
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // GetRequest takes no arguments, so the object and attribute it reads come from these
            // two assignments, which must come first.
            DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.OBISCode = this.OBISCode;
            DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.AttributeID = this.AttributeID;
            try
            {
                if(DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.GetRequest())
                {
                    // Only the field named by AttributeID is refreshed. For example, AttributeID
                    // 14 updates the CEN-A tone mask and leaves the other fields as they were.
                    switch (this.AttributeID)
                {
                    case 1://logicname                        
                        // Attribute 1 goes into the inherited LogicName rather than into a field
                        // of this class.
                        this.LogicName = DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.LogicalName;
                        break;
                    case 6:
                        this._mac_active_frequency_band = DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_active_frequency_band;
                        break;
                    case 13:
                        this._mac_frequency_band = DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_frequency_band;
                        break;
                    case 14:
                        this._mac_tone_mask_cen_a = DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_cen_a;
                        break;
                    case 15:
                        this._mac_tone_mask_fcc = DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_fcc;
                        break;
                    case 16:
                        this._mac_freqband_and_tonemask_new = DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_freqband_and_tonemask_new;
                        break;
                    case 17:
                        this._schedule_freqband_tonemask_change = DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.schedule_freqband_tonemask_change;
                        break;                    
                    default:
                        ClassDLMS._errMessage = "Service not supported";
                        break;                
                }
                    return true;
                }
                else
                {
                    // The request ran but did not succeed, so its result text is kept for the
                    // caller.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
                
            }
            catch (HDLCException ee)
            {
                // HDLC link errors go on to the caller. Any other exception is logged below and
                // turned into false, and ClassDLMS._errMessage is left unchanged.
                throw ee;
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }                    
        }
        /// <summary>
        /// Attribute 1 has no case here, so the logical name cannot be written: AttributeID 1 takes
        /// the default path.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.OBISCode = this.OBISCode;
            DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.AttributeID = this.AttributeID;
            // An unlisted attribute records "Service not supported" here and returns false
            // without sending the write request.
            switch (this.AttributeID)
            {                
                case 6:
                    DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_active_frequency_band = this._mac_active_frequency_band;
                    break;
                case 13:
                    DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_frequency_band = this._mac_frequency_band;
                    break;
                case 14:
                    DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_cen_a = this._mac_tone_mask_cen_a;
                    break;
                case 15:
                    DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_fcc = this._mac_tone_mask_fcc;
                    break;
                case 16:
                    DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.mac_freqband_and_tonemask_new = this._mac_freqband_and_tonemask_new;
                    break;
                case 17:
                    DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.schedule_freqband_tonemask_change = this._schedule_freqband_tonemask_change;
                    break;
                default:
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
            }
            // The request is sent only after the value for AttributeID has been copied onto the
            // inner object. Unlike Get, Set catches no exceptions, so any exception reaches the
            // caller.
            if(DLMS._classDLMS.Class30040_PLCG3_MacBandAndToneControl.SetRequest())
            {
                return true;   
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }
}
