/*
 * Wraps one PLC G3 MAC band and tone control object on a meter, keeping a local copy of six of its
 * attributes in public fields. Each Read_ method points the operator's shared class30040 object at
 * this instance's OBIS code and one attribute id, calls Get, and on success copies that attribute
 * into the matching field. Each Set_ method stages the field on the same shared object and returns
 * Set's result. Because every method rewrites the OBIS code and attribute id on that one shared
 * object, each call stands alone, and calls made through one operator must not interleave.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate;
using System;

namespace SmartSet.Forms.ClassTemplate
{
    public class Cetus05_30040_PLCG3_MacBandAndToneControlClass : BaseClass
    {
        private MeterClass meterClass;

        /// <summary>
        /// Local copy of attribute 6; Read_mac_active_frequency_band fills it and
        /// Set_mac_active_frequency_band sends it.
        /// </summary>
        public byte mac_active_frequency_band;
        /// <summary>
        /// Local copy of attribute 13, read and written by the mac_frequency_band pair.
        /// </summary>
        public byte mac_frequency_band;
        /// <summary>
        /// Local copy of attribute 14, kept as a string exactly as the shared object returns it.
        /// </summary>
        public string mac_tone_mask_cen_a;
        /// <summary>
        /// Local copy of attribute 15, kept as a string like the attribute 14 mask.
        /// </summary>
        public string mac_tone_mask_fcc;
        /// <summary>
        /// Local copy of attribute 16, a structured value taken from and handed to the shared
        /// object as a whole.
        /// </summary>
        public Melsazo.DLMS.Struct_mac_freqband_and_tonemask_new mac_freqband_and_tonemask_new;
        /// <summary>
        /// Local copy of attribute 17, an execution date-time value.
        /// </summary>
        public Melsazo.DLMS.ExecutionDateTime schedule_freqband_tonemask_change;

        public Cetus05_30040_PLCG3_MacBandAndToneControlClass()
        {
        }

        public Cetus05_30040_PLCG3_MacBandAndToneControlClass(MeterClass meter)
        {
            this.meterClass = meter;
        }

        /// <summary>
        /// Only this constructor assigns oBis here; every Read_ and Set_ call addresses whatever
        /// oBis holds.
        /// </summary>
        public Cetus05_30040_PLCG3_MacBandAndToneControlClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
        }



        /// <summary>
        /// Returns false without touching anything when the operator is null.
        /// </summary>
        internal bool Read_mac_active_frequency_band(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The OBIS code and attribute id are written before Get because the shared object
                // keeps the values from the previous call, possibly for another attribute.
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 6;

                // If Get fails, the field keeps its previous value and the method returns false.
                if (dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Get())
                {
                    this.mac_active_frequency_band = dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_active_frequency_band;
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Sends the current field value; call the matching Read_ first, or assign the field, so
        /// that the intended value goes out.
        /// </summary>
        internal bool Set_mac_active_frequency_band(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 6;

                // The value must be staged on the shared object before Set, which sends what that
                // object holds for attribute 6.
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_active_frequency_band = this.mac_active_frequency_band;

                // Passes Set's result straight back; the local field is left unchanged either way.
                return dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Set();
            }
            return false;
        }



        internal bool Read_mac_frequency_band(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 13;

                // Same Get-then-copy pattern, for attribute 13.
                if (dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Get())
                {
                    this.mac_frequency_band = dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_frequency_band;
                    return true;
                }
            }
            return false;
        }


        internal bool Set_mac_frequency_band(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 13;

                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_frequency_band = this.mac_frequency_band;

                // Writes attribute 13 from mac_frequency_band and returns Set's result.
                return dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Set();
            }
            return false;
        }


        internal bool Read_mac_tone_mask_cen_a(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 14;

                // Attribute 14; on failure the string field keeps its old value.
                if (dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Get())
                {
                    this.mac_tone_mask_cen_a = dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_cen_a;
                    return true;
                }
            }
            return false;
        }


        internal bool Set_mac_tone_mask_cen_a(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 14;

                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_cen_a = this.mac_tone_mask_cen_a;

                // Sends the attribute 14 string as it stands.
                return dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Set();
            }
            return false;
        }


        internal bool Read_mac_tone_mask_fcc(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 15;

                // Attribute 15; on failure the string field keeps its old value.
                if (dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Get())
                {
                    this.mac_tone_mask_fcc = dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_fcc;
                    return true;
                }
            }
            return false;
        }


        internal bool Set_mac_tone_mask_fcc(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 15;

                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_tone_mask_fcc = this.mac_tone_mask_fcc;

                // Sends the attribute 15 string as it stands.
                return dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Set();
            }
            return false;
        }


        internal bool Read_mac_freqband_and_tonemask_new(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 16;

                if (dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Get())
                {
                    // Attribute 16 is taken whole into mac_freqband_and_tonemask_new.
                    this.mac_freqband_and_tonemask_new = dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_freqband_and_tonemask_new;
                    return true;
                }
            }
            return false;
        }


        internal bool Set_mac_freqband_and_tonemask_new(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 16;

                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.mac_freqband_and_tonemask_new = this.mac_freqband_and_tonemask_new;

                // Writes the whole attribute 16 value staged from the local field.
                return dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Set();
            }
            return false;
        }


        internal bool Read_schedule_freqband_tonemask_change(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 17;

                if (dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Get())
                {
                    // Attribute 17 is read into schedule_freqband_tonemask_change.
                    this.schedule_freqband_tonemask_change = dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.schedule_freqband_tonemask_change;
                    return true;
                }
            }
            return false;
        }


        internal bool Set_schedule_freqband_tonemask_change(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.AttributeID = 17;

                dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.schedule_freqband_tonemask_change = this.schedule_freqband_tonemask_change;

                // Writes attribute 17 from the local field and returns Set's result.
                return dlmsOper.GetClassDLMS.class30040_PLCG3_MacBandAndToneControl.Set();
            }
            return false;
        }



        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}
