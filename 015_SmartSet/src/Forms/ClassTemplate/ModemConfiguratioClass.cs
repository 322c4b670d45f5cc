/*
 * Reads and writes three attributes of a DLMS modem configuration object on a meter, through the
 * classModemConfiguration object reached from a DLMSOperator. Each method points that object at
 * this instance's OBIS code and an attribute number (2 speed, 3 initialization strings, 4
 * profile), then calls Get or Set. Reads copy the result into a public field only when Get
 * succeeds. Writes load the field into the object before Set. A null operator makes every method
 * return false without any exchange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public class ModemConfiguratioClass : BaseClass
    {
        /// <summary>
        /// Attribute 2 value. ReadCommSpeed fills it and SetCommSpeed sends it.
        /// </summary>
        public CommSpeed CommSpeed;
        public List<ModemInitializationString> InitializationStrings;
        public List<String> ModemProfile;

        /// <summary>
        /// Kept from the constructor. None of the methods shown read it.
        /// </summary>
        private MeterClass meterClass;

        public ModemConfiguratioClass()
        {
        }


        /// <summary>
        /// The OBIS code stored here is the one every read and write below targets.
        /// </summary>
        public ModemConfiguratioClass(MeterClass meter, String obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        #region Read/Write Methods

        internal bool ReadCommSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // OBIS code and attribute are set again on every call, because the
                // classModemConfiguration object is reached through the operator each time rather
                // than held by this class.
                dlmsOper.GetClassDLMS.classModemConfiguration.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classModemConfiguration.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classModemConfiguration.Get())
                {
                    // Assigned only on success, so a failed Get leaves the previous speed in
                    // place.
                    CommSpeed = dlmsOper.GetClassDLMS.classModemConfiguration.CommSpeed;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        internal bool SetCommSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classModemConfiguration.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classModemConfiguration.AttributeID = 2;
                // The field must be copied into the object before Set, otherwise Set would send
                // whatever value the object already held.
                dlmsOper.GetClassDLMS.classModemConfiguration.CommSpeed = CommSpeed;
                return dlmsOper.GetClassDLMS.classModemConfiguration.Set();
            }
            else
                return false;
        }

        internal bool ReadInitializationString(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classModemConfiguration.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classModemConfiguration.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classModemConfiguration.Get())
                {
                    // On a failed Get the earlier list stays as it was.
                    InitializationStrings = dlmsOper.GetClassDLMS.classModemConfiguration.InitializationStrings;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        internal bool SetInitializationString(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classModemConfiguration.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classModemConfiguration.AttributeID = 3;
                // A null field is passed on unchanged. This method does not check it.
                dlmsOper.GetClassDLMS.classModemConfiguration.InitializationStrings = InitializationStrings;
                return dlmsOper.GetClassDLMS.classModemConfiguration.Set();
            }
            else
                return false;
        }

        internal bool ReadModemProfile(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classModemConfiguration.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classModemConfiguration.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classModemConfiguration.Get())
                {
                    // Assigned only when Get succeeds, like the other reads.
                    ModemProfile = dlmsOper.GetClassDLMS.classModemConfiguration.ModemProfile;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        internal bool SetModemProfile(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classModemConfiguration.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classModemConfiguration.AttributeID = 4;
                // Attribute 4 is written from the current ModemProfile field.
                dlmsOper.GetClassDLMS.classModemConfiguration.ModemProfile = ModemProfile;
                return dlmsOper.GetClassDLMS.classModemConfiguration.Set();
            }
            else
                return false;
        }

        #endregion Read/Write Methods
    }
}
