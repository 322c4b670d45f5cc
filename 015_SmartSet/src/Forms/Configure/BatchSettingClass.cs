/*
 * Records which configuration sections are selected for a batch operation, as one public boolean
 * flag per section, alongside a settings path and the meter the batch applies to. The meter is
 * fixed at construction and exposed read-only, and SerialNo reads through it.
 * Copy(BatchSettingClass) takes the path and flags from another instance, while Copy() refreshes
 * the held meter from Global.meterFromXml.
 */
using System;
using System.Xml.Serialization;
using BLL;

namespace SmartSet.Forms.Configure
{
    [Serializable]
    public class BatchSettingClass : BaseClass
    {
        /// <summary>
        /// Path of the batch settings; starts empty and is taken over from the source by
        /// Copy(BatchSettingClass).
        /// </summary>
        public string batchSettingPath = "";
        /// <summary>
        /// Set only by the constructor that takes a MeterClass; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private MeterClass meterClass;
        public MeterClass MeterClass
        {
            get { return meterClass; }
        }
        /// <summary>
        /// Yields an empty string rather than null when no meter is held, so callers can use it
        /// without a null check.
        /// </summary>
        public string SerialNo
        {
            get
            {
                if (meterClass != null)
                {
                    return meterClass.serialno;
                }
                else 
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Section flags, each false by default; a true flag marks that section as selected for the
        /// batch.
        /// </summary>
        public bool bCalendar = false;
        public bool bSyncLimit = false;
        public bool bTimeZone = false;
        public bool bDayLightSaving = false;
        public bool bPassiveTariff = false;
        public bool bDefaultTariff = false;
        public bool bHoliday = false;

        public bool bTariffSwitchTime = false;

        public bool bDemandManagement = false;
        public bool bBillingManagement = false;
        public bool bEnergyLoadProfile = false;
        public bool bPowerQualityLoadProfile = false;
        public bool bDisplayList = false;
        public bool bMetrology = false;
        public bool bLoadControl = false;
        public bool bLogFile = false;
        public bool bDisplayParameter = false;
        public bool bPowerOffMode = false;

        /// <summary>
        /// Creates an instance with no meter, so SerialNo is empty and Copy() has no meter to copy
        /// into.
        /// </summary>
        public BatchSettingClass()
            : base()
        { }
        public BatchSettingClass(MeterClass meterclass)
            : base()
        {
            this.meterClass = meterclass;
        }

        /// <summary>
        /// A null source leaves this instance unchanged. bDisplayParameter, bPowerOffMode and the
        /// meter reference keep their current values.
        /// </summary>
        internal void Copy(BatchSettingClass batchSettingClass)
        {
            if (batchSettingClass != null)
            {
                this.batchSettingPath = batchSettingClass.batchSettingPath;
                this.bCalendar = batchSettingClass.bCalendar;
                this.bSyncLimit = batchSettingClass.bSyncLimit;
                this.bTimeZone = batchSettingClass.bTimeZone;
                this.bDayLightSaving = batchSettingClass.bDayLightSaving;
                this.bPassiveTariff = batchSettingClass.bPassiveTariff;
                this.bDefaultTariff = batchSettingClass.bDefaultTariff;
                this.bHoliday = batchSettingClass.bHoliday;

                this.bTariffSwitchTime = batchSettingClass.bTariffSwitchTime;

                this.bDemandManagement = batchSettingClass.bDemandManagement;
                this.bBillingManagement = batchSettingClass.bBillingManagement;
                this.bEnergyLoadProfile = batchSettingClass.bEnergyLoadProfile;
                this.bPowerQualityLoadProfile = batchSettingClass.bPowerQualityLoadProfile;
                this.bDisplayList = batchSettingClass.bDisplayList;
                this.bMetrology = batchSettingClass.bMetrology;
                this.bLoadControl = batchSettingClass.bLoadControl;
                this.bLogFile = batchSettingClass.bLogFile;
            }
        }
        /// <summary>
        /// Calls Copy on meterClass, so the instance must have been built with a meter.
        /// </summary>
        internal void Copy()
        {

            this.meterClass.Copy(Global.meterFromXml);
        }
    }
}
