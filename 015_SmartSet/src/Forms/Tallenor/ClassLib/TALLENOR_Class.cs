/*
 * Reads a meter of this family over a DLMS connection into a set of component objects, saves the
 * result, and restores those objects from a saved handheld record. TallenorMeterClass creates one
 * object per data group in its constructor, including eight profile objects, each tied to a fixed
 * OBIS code. ReadSetting reads in a fixed order: the clock first, then the groups switched on in
 * the read configuration, then the meter number. It then calls TallenorSaveMeterHistory, which
 * packs the objects into a TallenorMeterData record, writes it as XML and adds it to the history
 * store. CopyFromHHU works the other way, putting a record's objects back into the fields and
 * matching its profile entries to the profile objects by OBIS code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using DataExchange_PC;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Read;
using Utils;

namespace SmartSet.Forms.Tallenor.ClassLib
{
    /// <summary>
    /// Adds no behaviour of its own. Each profile and event log of this meter is an instance tied
    /// through the constructor to one OBIS code. The read and copy code below uses that code to
    /// find the instance's entry in the configuration and saved lists.
    /// </summary>
    public class TallenorLoadProfileClass : LoadProfileExtend
    {
        public TallenorLoadProfileClass(MeterClass _meter, string obis, XMLConfig xmlConfig)
            : base(_meter, obis, xmlConfig)
        {
        }
    }

    /// <summary>
    /// Holds one component object per data group. ReadSetting fills these objects from the meter,
    /// FillMeterData packs them into a saved record, and CopyFromHHU replaces them with the objects
    /// from a record.
    /// </summary>
    public class TallenorMeterClass : MeterClass
    {
        /// <summary>
        /// These fields are public and CopyFromHHU reassigns them, so code that kept an earlier
        /// reference still holds the old object after a restore.
        /// </summary>
        public TallenorMeterParameter tallenorMeterParameter;
        public TallenorBasicStatusClass tallenorInstantParam;
        public TallenorElectricEnergyClass tallenorElectricEnergy;
        public TallenorDemandEnergyClass tallenorDemandEnergy;
        public TallenorTariffClass tallenorTariffClass;
        public TallenorLoadProfileClass tallenorEnergyLoadProfile;
        public TallenorLoadProfileClass tallenorPowerLoadProfile;
        public TallenorLoadProfileClass tallenorMonthlyBillingLoadProfile;
        public TallenorLoadProfileClass tallenorDailyBillingLoadProfile;
        public TallenorLoadProfileClass tallenorStandardEventLog;
        public TallenorLoadProfileClass tallenorPowerQualityEventLog;
        public TallenorLoadProfileClass tallenorPowerFailureEventLog;
        public TallenorLoadProfileClass tallenorFraudEventLog;
        public TallenorErrorStatusWords tallenorErrorStatusWords;

        public TallenorMeterClass(XMLConfig xmlConfig)
            : base(xmlConfig)
        {
            // The constructor creates every field. The null guards in the read paths therefore
            // take their skip branch only if outside code sets a field to null, because
            // CopyFromHHU assigns a replacement only when it is non-null.
            tallenorMeterParameter = new TallenorMeterParameter(this);
            tallenorInstantParam = new TallenorBasicStatusClass(this);
            tallenorElectricEnergy = new TallenorElectricEnergyClass(this);
            tallenorDemandEnergy = new TallenorDemandEnergyClass(this);
            // Each profile gets its dotted OBIS code converted by OBISCode2Hex. The same codes
            // appear again as hex literals in CopyProfileTo; for example, 1.0.99.1.0.255 written
            // as two-digit hex fields is 0100630100FF. The two places must be changed together.
            tallenorEnergyLoadProfile = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("1.0.99.1.0.255"),
                xmlConfig);
            tallenorPowerLoadProfile = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("1.0.99.2.0.255"), xmlConfig);
            tallenorMonthlyBillingLoadProfile = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("1.0.98.1.0.255"),
                xmlConfig);
            tallenorDailyBillingLoadProfile = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("1.0.98.2.0.255"),
                xmlConfig);
            // The four event logs differ only in the fifth field, 0 to 3, of otherwise equal
            // codes.
            tallenorStandardEventLog = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("0.0.99.98.0.255"),
                xmlConfig);
            tallenorPowerQualityEventLog = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("0.0.99.98.1.255"),
                xmlConfig);
            tallenorPowerFailureEventLog = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("0.0.99.98.2.255"),
                xmlConfig);
            tallenorFraudEventLog = new TallenorLoadProfileClass(this, Common.Common.OBISCode2Hex("0.0.99.98.3.255"), xmlConfig);
            tallenorErrorStatusWords = new TallenorErrorStatusWords(this);
            tallenorTariffClass = new TallenorTariffClass(this);
        }

        /// <summary>
        /// Any exception from the parameter read becomes false. ReadSetting therefore treats a
        /// thrown error the same as a reported failure and stops the read.
        /// </summary>
        public override bool ReadParameter(DLMSOperator dlmsOper)
        {
            try
            {
                return tallenorMeterParameter.ReadParametersWithList(dlmsOper);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The base class gets its own parameter object, separate from the tallenorMeterParameter
        /// field.
        /// </summary>
        protected override MeterParam CreateMeterParam()
        {
            return new TallenorMeterParameter(this);
        }

        /// <summary>Read basic status data</summary>
        private bool ReadBasicStatus(DLMSOperator dlmsoper)
        {
            // A missing status object counts as failure, the same as an exception. When the basic
            // status flag is set, ReadSetting stops the read rather than skipping this step.
            if (tallenorInstantParam != null)
            {
                try
                {
                    return tallenorInstantParam.ReadInstantParamWithList(dlmsoper);
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>Read cumulative active energy data</summary>
        private bool ReadCumulativeActiveEnergy(DLMSOperator _dlmsoper)
        {
            // Follows the same pattern as ReadBasicStatus: a null object or any exception gives
            // false, which makes ReadSetting stop when the cumulative energy flag is set.
            if (tallenorElectricEnergy != null)
            {
                try
                {
                    return tallenorElectricEnergy.ReadCumulativeActiveEnergyWithList(_dlmsoper);
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when these all succeed: the clock read, every enabled group except the
        /// error status words, and the final save. The first step that fails shows its message and
        /// returns false. Later groups are then left unread and no record is saved.
        /// </summary>
        public override bool ReadSetting(DLMSOperator _dlmsoper, PC_ConfigManager pccofigmanager)
        {
            // Takes the PC time, not the meter clock, before any communication and keeps it in
            // copydatetime. Each part is zero-padded, the year to four digits and the rest to two,
            // because FillMeterData joins the parts into the XML file name.
            DateTime currentclockdate = DateTime.Now;
            copydatetime = new CustomDateTime(currentclockdate.Year.ToString("D4"), currentclockdate.Month.ToString("D2"),
                currentclockdate.Day.ToString("D2"), "FF", currentclockdate.Hour.ToString("D2"),
                currentclockdate.Minute.ToString("D2"), currentclockdate.Second.ToString("D2"));
            // The clock read does not depend on the configuration. If it fails, nothing else is
            // tried and no record is saved.
            if (!FillTimeClock(_dlmsoper))
            {
                ShowStatusText("Read time clock failed", en_state.en_error);
                return false;
            }
            ShowStatusText("Read time clock OK");

            UpdateProgress(10);

            // If the manager, its config manager or the read configuration is null, every optional
            // group is skipped and the read goes straight to the meter number and the save.
            if (pccofigmanager != null && pccofigmanager.configManager != null &&
                pccofigmanager.configManager.readConfig != null)
            {
                if (pccofigmanager.configManager.readConfig.bReadMeterParamData)
                {
                    if (ReadParameter(_dlmsoper))
                    {
                        ShowStatusText("Read meter parameter OK");
                    }
                    else
                    {
                        ShowStatusText("Read meter parameter failed", en_state.en_error);
                        return false;
                    }
                }
                // This progress step runs whether or not the parameter read was enabled. The basic
                // status step below advances progress only when its group runs.
                UpdateProgress(5);
                if (pccofigmanager.configManager.readConfig.bReadMeterBasicStatusData)
                {
                    if (!ReadBasicStatus(_dlmsoper))
                    {
                        ShowStatusText("Read basic status failed", en_state.en_error);
                        return false;
                    }
                    ShowStatusText("Read basic status OK");
                    UpdateProgress(5);
                }
                if (pccofigmanager.configManager.readConfig.bCumulativeActive)
                {
                    if (!ReadCumulativeActiveEnergy(_dlmsoper))
                    {
                        ShowStatusText("Read cumulative active energy failed", en_state.en_error);
                        return false;
                    }
                    ShowStatusText("Read cumulative active energy OK");
                }

                // Profiles and event logs are chosen by membership in OBISCodeList, not by a flag.
                // Each object is read only if its OBIS code is found in the list, and the matching
                // entry supplies the read range.
                if (pccofigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    CustomDateTime fromdatetime = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                    CustomDateTime todatetime = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                    if (tallenorEnergyLoadProfile != null)
                    {
                        // An index of -1 or less is treated as absent. Otherwise the entry at that
                        // index holds this profile's read settings.
                        int index = Global.GetOBISIndex(tallenorEnergyLoadProfile.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];

                            ShowStatusText(Const.S_Reading);
                            UpdateProgress(5);
                            // IsIndia chooses the form of the request. When it is false,
                            // CheckPersianCalendar receives both ends of the entry's date range by
                            // ref and may rewrite them, and a range read follows. When it is true,
                            // the entry's EntryDescrip drives the read and the date range is not
                            // used.
                            if (!read_profile_struct.IsIndia)
                            {
                                Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                    ref read_profile_struct.ToDateTime);
                                if (tallenorEnergyLoadProfile.GetProfileList(_dlmsoper, read_profile_struct.FromDateTime,
                                    read_profile_struct.ToDateTime, null, 2))
                                {
                                    ShowStatusText(Const.S_ReadEnergyLoadProfileSucc);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_ReadEnergyLoadProfileFail, en_state.en_error);
                                    return false;
                                }
                            }
                            else
                            {
                                if (tallenorEnergyLoadProfile.GetProfileList(_dlmsoper,
                                    read_profile_struct.EntryDescrip))
                                {
                                    ShowStatusText(Const.S_ReadBlockProfileSucc);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_ReadBlockProfileFail, en_state.en_error);
                                    return false;
                                }
                            }
                            UpdateProgress(10);
                        }
                    }

                    // Makes the same two-way choice as the energy profile. The two blocks differ
                    // only in the object and the status messages.
                    if (tallenorPowerLoadProfile != null)
                    {
                        int index = Global.GetOBISIndex(tallenorPowerLoadProfile.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];
                            ShowStatusText(Const.S_Reading);
                            UpdateProgress(5);
                            if (!read_profile_struct.IsIndia)
                            {
                                Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                    ref read_profile_struct.ToDateTime);
                                if (tallenorPowerLoadProfile.GetProfileList(_dlmsoper, read_profile_struct.FromDateTime,
                                    read_profile_struct.ToDateTime, null, 2))
                                {
                                    ShowStatusText(Const.S_ReadPQProfileSucc);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_ReadPQProfileFail, en_state.en_error);
                                    return false;
                                }
                            }
                            else
                            {
                                if (tallenorPowerLoadProfile.GetProfileList(_dlmsoper,
                                    read_profile_struct.EntryDescrip))
                                {
                                    ShowStatusText(Const.S_ReadBlockProfileSucc);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_ReadBlockProfileFail, en_state.en_error);
                                    return false;
                                }
                            }
                            UpdateProgress(10);
                        }
                    }

                    // Billing profiles and event logs always use the date-range read; IsIndia is
                    // not checked for them.
                    if (tallenorMonthlyBillingLoadProfile != null)
                    {
                        int index = Global.GetOBISIndex(tallenorMonthlyBillingLoadProfile.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            ShowStatusText(Const.S_Reading);
                            UpdateProgress(5);
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];
                            Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                ref read_profile_struct.ToDateTime);
                            if (tallenorMonthlyBillingLoadProfile.GetProfileList(_dlmsoper,
                                read_profile_struct.FromDateTime, read_profile_struct.ToDateTime, null, 2))
                            {
                                ShowStatusText(Const.S_ReadBillDataSucc);
                            }
                            else
                            {
                                ShowStatusText(Const.S_ReadBillDataFail, en_state.en_error);
                                return false;
                            }
                        }
                        // This progress step sits outside the index check, so it runs even when
                        // monthly billing is not in the list. The daily billing and event log
                        // blocks advance progress only when they actually read.
                        UpdateProgress(5);
                    }

                    if (tallenorDailyBillingLoadProfile != null)
                    {
                        int index = Global.GetOBISIndex(tallenorDailyBillingLoadProfile.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];
                            Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                ref read_profile_struct.ToDateTime);
                            if (tallenorDailyBillingLoadProfile.GetProfileList(_dlmsoper,
                                read_profile_struct.FromDateTime, read_profile_struct.ToDateTime, null, 2))
                            {
                                ShowStatusText(Const.S_ReadDailyBillingDataSucc);
                            }
                            else
                            {
                                ShowStatusText(Const.S_ReadDailyBillingDataFail, en_state.en_error);
                                return false;
                            }
                            UpdateProgress(5);
                        }
                    }

                    // Each of the four event logs follows the daily billing pattern exactly, and a
                    // failure in any of them ends the whole read.
                    if (tallenorStandardEventLog != null)
                    {
                        int index = Global.GetOBISIndex(tallenorStandardEventLog.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];
                            Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                ref read_profile_struct.ToDateTime);
                            if (tallenorStandardEventLog.GetProfileList(_dlmsoper, read_profile_struct.FromDateTime,
                                read_profile_struct.ToDateTime, null, 2))
                            {
                                ShowStatusText("Read standard event log " + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText("Read standard event log " + Const.S_Fail, en_state.en_error);
                                return false;
                            }
                            UpdateProgress(5);
                        }
                    }

                    if (tallenorPowerQualityEventLog != null)
                    {
                        int index = Global.GetOBISIndex(tallenorPowerQualityEventLog.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];
                            Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                ref read_profile_struct.ToDateTime);
                            if (tallenorPowerQualityEventLog.GetProfileList(_dlmsoper, read_profile_struct.FromDateTime,
                                read_profile_struct.ToDateTime, null, 2))
                            {
                                ShowStatusText("Read power quality event log " + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText("Read power quality event log " + Const.S_Fail, en_state.en_error);
                                return false;
                            }
                            UpdateProgress(5);
                        }
                    }

                    if (tallenorPowerFailureEventLog != null)
                    {
                        int index = Global.GetOBISIndex(tallenorPowerFailureEventLog.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];
                            Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                ref read_profile_struct.ToDateTime);
                            if (tallenorPowerFailureEventLog.GetProfileList(_dlmsoper, read_profile_struct.FromDateTime,
                                read_profile_struct.ToDateTime, null, 2))
                            {
                                ShowStatusText("Read power failure event log " + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText("Read power failure event log " + Const.S_Fail, en_state.en_error);
                                return false;
                            }
                            UpdateProgress(5);
                        }
                    }

                    if (tallenorFraudEventLog != null)
                    {
                        int index = Global.GetOBISIndex(tallenorFraudEventLog.OBIS,
                            pccofigmanager.configManager.readConfig.OBISCodeList);
                        if (index > -1)
                        {
                            PublicClass.ReadProfileStruct read_profile_struct =
                                pccofigmanager.configManager.readConfig.OBISCodeList[index];
                            Global.CheckPersianCalendar(calendar, ref read_profile_struct.FromDateTime,
                                ref read_profile_struct.ToDateTime);
                            if (tallenorFraudEventLog.GetProfileList(_dlmsoper, read_profile_struct.FromDateTime,
                                read_profile_struct.ToDateTime, null, 2))
                            {
                                ShowStatusText("Read fraud event log " + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText("Read fraud event log " + Const.S_Fail, en_state.en_error);
                                return false;
                            }
                            UpdateProgress(5);
                        }
                    }

                    // The bTariff flag switches tariff reading on, not the OBIS list. The three
                    // reads run in order, and && stops at the first one that fails. A failed
                    // current-tariff read therefore skips the schedule and activation-time reads,
                    // and any failure ends the read. If the tariff object is null, the reads are
                    // skipped without a message but progress still advances.
                    if (pccofigmanager.configManager.readConfig.bTariff)
                    {
                        ShowStatusText(Const.S_Read + "Tariff...");
                        UpdateProgress(5);
                        if (tallenorTariffClass != null)
                        {
                            if (tallenorTariffClass.ReadCurrentTariff(_dlmsoper) &&
                                tallenorTariffClass.ReadScheduleTariff(_dlmsoper) &&
                                tallenorTariffClass.ReadTariffActivateTime(_dlmsoper))
                            {
                                ShowStatusText(Const.S_ReadTariffSucc);
                            }
                            else
                            {
                                ShowStatusText(Const.S_ReadTariffFail, en_state.en_error);
                                return false;
                            }
                        }
                        UpdateProgress(10);
                    }

                    // Unlike every other step, a failed error status read only shows the error.
                    // The read goes on and the record is still saved.
                    if (pccofigmanager.configManager.readConfig.bErrorStatus)
                    {
                        ShowStatusText(Const.S_Read + "Error status...");
                        UpdateProgress(5);
                        if (tallenorErrorStatusWords != null)
                        {
                            if (tallenorErrorStatusWords.ReadStatus(_dlmsoper))
                            {
                                ShowStatusText(Const.S_ReadStatusWordSucc);
                            }
                            else
                            {
                                ShowStatusText(Const.S_ReadStatusWordFail, en_state.en_error);
                            }
                        }
                    }
                }
            }

            // The meter number read runs whatever the configuration says. Its result is discarded,
            // so a failure here does not prevent the save.
            ReadMeterNo(_dlmsoper, true);

            UpdateProgress(5);

            // A failed save ends the read with a failure, since nothing was stored.
            if (!TallenorSaveMeterHistory(pccofigmanager))
            {
                return false;
            }
            // Success is shown only after the record has been stored.
            ShowStatusText(Const.S_ReadAll + Const.S_Succ);
            UpdateProgress(5);
            return true;
        }

        /// <summary>
        /// Builds a fresh record and stores it in two places. Any exception from either store is
        /// shown as status text and gives false.
        /// </summary>
        protected bool TallenorSaveMeterHistory(PC_ConfigManager pccofigmanager)
        {
            TallenorMeterData meterData = new TallenorMeterData();
            // FillMeterData catches its own exceptions, so a partly filled record can still reach
            // SaveXML and Add below.
            FillMeterData(meterData, pccofigmanager);
            try
            {
                MeterHistory dal = MeterHistory.GetInstance(Global.dbaccess);
                // The XML file is written before the database Add. If Add fails, the file stays on
                // disk while the method returns false.
                TallenorMeterData.SaveXML(meterData, meterData.XmlFile);
                if (!dal.Add(meterData))
                {
                    ShowStatusText("Save meter data failed", en_state.en_error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null record is ignored. Any exception stops the filling at that point without being
        /// reported. Fields after the failing one keep the values the record was constructed with.
        /// For example, a null pccofigmanager fails at the first flag test, after the file name,
        /// timestamp, version, phase flag and serial are already set.
        /// </summary>
        protected void FillMeterData(TallenorMeterData meterData, PC_ConfigManager pccofigmanager)
        {
            if (meterData == null)
            {
                return;
            }
            try
            {
                // The name is the XML directory, the meter serial and the six timestamp parts
                // joined with no separator. When the parts are the ones set at the start of
                // ReadSetting, the suffix is 14 digits: four for the year and two for each of the
                // rest.
                meterData.XmlFile = Global.GetXmlPath() + "\\" + SerialInMeter + copydatetime.Year +
                                    copydatetime.Month + copydatetime.Dayofmonth + copydatetime.Hour +
                                    copydatetime.Minute + copydatetime.Seconds + ".xml";
                meterData.ReadMeterDateTime = copydatetime;
                meterData.ClassVer = version;
                meterData.isSinglePhase = issp;
                meterData.meterParamData.sMeterSerialNumber = SerialInMeter;
                // Each group is stored only if it was enabled for this read and the new record
                // already holds a non-null object in that slot. Otherwise the slot keeps whatever
                // the record's constructor put there.
                if (pccofigmanager.configManager.readConfig.bReadMeterParamData && meterData.meterInfo != null)
                {
                    meterData.meterInfo = tallenorMeterParameter;
                }
                if (pccofigmanager.configManager.readConfig.bReadMeterBasicStatusData &&
                    meterData.basicStatus != null)
                {
                    meterData.basicStatus = tallenorInstantParam;
                }
                if (pccofigmanager.configManager.readConfig.bCumulativeActive &&
                    meterData.cumulativeActiveEnergy != null)
                {
                    meterData.cumulativeActiveEnergy = tallenorElectricEnergy;
                }
                if (pccofigmanager.configManager.readConfig.bTariff && meterData.tariff != null)
                {
                    meterData.tariff = tallenorTariffClass;
                }
                if (pccofigmanager.configManager.readConfig.bErrorStatus && meterData.errorStatus != null)
                {
                    meterData.errorStatus = tallenorErrorStatusWords;
                }
                // Profiles are appended to the record's existing MeterDataProfileList, so that
                // list must be non-null.
                CopyProfileTo(meterData.MeterDataProfileList, pccofigmanager);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Exports a profile object only when its OBIS code is in the read configuration's list,
        /// which is also the condition under which ReadSetting reads it. A null result from
        /// CopyToHHU is skipped, so the list can end up with fewer than eight Tallenor entries.
        /// </summary>
        private void CopyProfileTo(List<PublicClass.MeterDataProfile> list, PC_ConfigManager pccofigmanager)
        {
            if (Global.GetOBISIndex(tallenorEnergyLoadProfile.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                // The literal is this profile's dotted code 1.0.99.1.0.255 written as six
                // two-digit hex fields. It is passed to CopyToHHU for the exported entry.
                PublicClass.MeterDataProfile mdp = tallenorEnergyLoadProfile.CopyToHHU("0100630100FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            if (Global.GetOBISIndex(tallenorPowerLoadProfile.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                PublicClass.MeterDataProfile mdp = tallenorPowerLoadProfile.CopyToHHU("0100630200FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            if (Global.GetOBISIndex(tallenorMonthlyBillingLoadProfile.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                PublicClass.MeterDataProfile mdp = tallenorMonthlyBillingLoadProfile.CopyToHHU("0100620100FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            if (Global.GetOBISIndex(tallenorDailyBillingLoadProfile.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                // The billing literals encode 1.0.98.1.0.255 and 1.0.98.2.0.255 in the same way,
                // 98 being 62 in hex.
                PublicClass.MeterDataProfile mdp = tallenorDailyBillingLoadProfile.CopyToHHU("0100620200FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            if (Global.GetOBISIndex(tallenorStandardEventLog.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                // The event log literals encode 0.0.99.98.0.255 through 0.0.99.98.3.255, with the
                // fifth field running from 00 to 03.
                PublicClass.MeterDataProfile mdp = tallenorStandardEventLog.CopyToHHU("0000636200FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            if (Global.GetOBISIndex(tallenorPowerQualityEventLog.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                PublicClass.MeterDataProfile mdp = tallenorPowerQualityEventLog.CopyToHHU("0000636201FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            if (Global.GetOBISIndex(tallenorPowerFailureEventLog.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                PublicClass.MeterDataProfile mdp = tallenorPowerFailureEventLog.CopyToHHU("0000636202FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            if (Global.GetOBISIndex(tallenorFraudEventLog.OBIS,
                pccofigmanager.configManager.readConfig.OBISCodeList) > -1)
            {
                PublicClass.MeterDataProfile mdp = tallenorFraudEventLog.CopyToHHU("0000636203FF");
                if (mdp != null)
                {
                    list.Add(mdp);
                }
            }
            // Event logs not handled above are appended by the base class after the eight tallenor
            // profiles.
            CopyOtherEventLogsToHHU(list);
        }

        #region CopyFromHHU

        /// <summary>
        /// Copies the parameter values one field at a time into the record's existing meterInfo
        /// object, which must already be non-null. The ref parameter is not reassigned, so only
        /// that object's contents change.
        /// </summary>
        private void FillMeterInfo(ref TallenorMeterData meterData, TallenorMeterParameter tallenorMeterParameter)
        {
            meterData.meterInfo.LogicalDeviceName1 = tallenorMeterParameter.LogicalDeviceName1;
            meterData.meterInfo.SerialNumber = tallenorMeterParameter.SerialNumber;
            meterData.meterInfo.ManufacturerSerialNumber = tallenorMeterParameter.ManufacturerSerialNumber;
            meterData.meterInfo.SppaSerialNumber = tallenorMeterParameter.SppaSerialNumber;
            meterData.meterInfo.MeterModel = tallenorMeterParameter.MeterModel;
            meterData.meterInfo.FirmwareVersion = tallenorMeterParameter.FirmwareVersion;
            meterData.meterInfo.MeterPhaseType = tallenorMeterParameter.MeterPhaseType;
            meterData.meterInfo.TransformerRatioCurrentNum = tallenorMeterParameter.TransformerRatioCurrentNum;
            meterData.meterInfo.TransformerRatioVoltageNum = tallenorMeterParameter.TransformerRatioVoltageNum;
            meterData.meterInfo.TransformerRatioCurrentDen = tallenorMeterParameter.TransformerRatioCurrentDen;
            meterData.meterInfo.TransformerRatioVoltageDen = tallenorMeterParameter.TransformerRatioVoltageDen;
            meterData.meterInfo.PowerOffCount = tallenorMeterParameter.PowerOffCount;
            meterData.meterInfo.RestartCount = tallenorMeterParameter.RestartCount;
            meterData.meterInfo.PowerOnTime = tallenorMeterParameter.PowerOnTime;
            meterData.meterInfo.ConsumerRequestInfomation = tallenorMeterParameter.ConsumerRequestInfomation;
            meterData.meterInfo.NanCommunicationQuality = tallenorMeterParameter.NanCommunicationQuality;
            meterData.meterInfo.NanConnectivityStatus = tallenorMeterParameter.NanConnectivityStatus;
            meterData.meterInfo.HanCommunicationQuality = tallenorMeterParameter.HanCommunicationQuality;
            meterData.meterInfo.HanConnectivityStatus = tallenorMeterParameter.HanConnectivityStatus;
            meterData.meterInfo.WanCommunicationQuality = tallenorMeterParameter.WanCommunicationQuality;
            meterData.meterInfo.WanConnectivityStatus = tallenorMeterParameter.WanConnectivityStatus;
            meterData.meterInfo.ManufacturerSerialNumber = tallenorMeterParameter.ManufacturerSerialNumber;
        }

        /// <summary>
        /// Restores this meter from a handheld record, which must be a TallenorMeterData. Otherwise
        /// the cast gives null, the first field access throws, the error is logged and nothing is
        /// restored. A later exception stops the restore partway: earlier fields stay replaced and
        /// the profiles are not copied. Errors are only logged, never returned to the caller.
        /// </summary>
        public override void CopyFromHHU(PublicClass.MeterData hhudata)
        {
            try
            {
                TallenorMeterData meterData = hhudata as TallenorMeterData;
                copydatetime = meterData.ReadMeterDateTime;
                metertime = meterData.meterBasicStatusData.timeDate;
                // The base fields are restored first. SerialInMeter gets the same serial, so a
                // later FillMeterData names its XML file after it.
                serialno = meterData.meterParamData.sMeterSerialNumber;
                SerialInMeter = serialno;
                // calendar is the value that ReadSetting passes to CheckPersianCalendar before
                // each range read.
                calendar = meterData.meterParamData.calendar;
                version = meterData.ClassVer;
                issp = meterData.isSinglePhase;
                Setresult = meterData.SetResult;
                // Each component object is replaced with the record's object only when the record
                // has one. A group missing from the saved record keeps the object this meter
                // already held.
                if (meterData.meterInfo != null)
                {
                    tallenorMeterParameter = meterData.meterInfo;
                }
                if (meterData.basicStatus != null)
                {
                    tallenorInstantParam = meterData.basicStatus;
                }
                if (meterData.cumulativeActiveEnergy != null)
                {
                    tallenorElectricEnergy = meterData.cumulativeActiveEnergy;
                }
                if (meterData.tariff != null)
                {
                    tallenorTariffClass = meterData.tariff;
                }
                if (meterData.errorStatus != null)
                {
                    tallenorErrorStatusWords = meterData.errorStatus;
                }
                // tariff, loadprofile and pqprofile are inherited members, not the tallenor fields set
                // above. The handheld's calendar, special days and periods are restored into them
                // as well.
                if (tariff != null)
                {
                    tariff.CopyFromHHU(hhudata.meterActivityCalendar);
                    tariff.CopyHolidayFromHHU(hhudata.meterSpecialDaysTable);
                }
                // A period of "--" leaves the capture period unchanged. Any other text is parsed
                // as an unsigned integer and converted by Global.MinToSec. Text that does not
                // parse throws, which ends the restore before the profiles are copied.
                if (loadprofile != null && hhudata.meterParamData.sEnergyProfilePeriod != null &&
                    Convert.ToInt32(hhudata.meterParamData.sEnergyProfilePeriod.CompareTo("--")) != 0)
                {
                    loadprofile.CapturePeriod =
                        Global.MinToSec(Convert.ToUInt32(hhudata.meterParamData.sEnergyProfilePeriod));
                }
                if (pqprofile != null && hhudata.meterParamData.sPQProfilePeriod != null && Convert.ToInt32(hhudata.meterParamData.sPQProfilePeriod.CompareTo( "--")) != 0)
                {
                    pqprofile.CapturePeriod = Global.MinToSec(Convert.ToUInt32(hhudata.meterParamData.sPQProfilePeriod));
                }
                // A null profile list throws inside CopyProfileFrom, and the catch below logs it.
                CopyProfileFrom(hhudata.MeterDataProfileList);
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Sends each saved profile entry to the profile object whose OBIS code equals the entry's,
        /// comparing upper-cased text. The else-if chain stops at the first match, and entries that
        /// match none of the eight codes are ignored. A null OBISCode throws as soon as it is
        /// compared, which abandons the rest of the list.
        /// </summary>
        private void CopyProfileFrom(List<PublicClass.MeterDataProfile> list)
        {
            foreach (PublicClass.MeterDataProfile mdp in list)
            {
                // Each entry reaches at most one profile. If the list holds two entries with the
                // same code, the same profile's CopyFromHHU receives both in list order.
                if (tallenorMonthlyBillingLoadProfile != null &&
                    Convert.ToInt32(mdp.OBISCode.ToUpper().CompareTo( tallenorMonthlyBillingLoadProfile.OBIS.ToUpper())) == 0)
                {
                    tallenorMonthlyBillingLoadProfile.CopyFromHHU(mdp);
                }
                else if (tallenorDailyBillingLoadProfile != null &&
                    Convert.ToInt32(tallenorDailyBillingLoadProfile.OBIS.ToUpper().CompareTo(mdp.OBISCode.ToUpper()))== 0)
                {
                    tallenorDailyBillingLoadProfile.CopyFromHHU(mdp);
                }
                else if (tallenorEnergyLoadProfile != null &&
                    Convert.ToInt32(tallenorEnergyLoadProfile.OBIS.ToUpper().CompareTo(mdp.OBISCode.ToUpper())) == 0)
                {
                    tallenorEnergyLoadProfile.CopyFromHHU(mdp);
                }
                else if (tallenorPowerLoadProfile != null &&
                    Convert.ToInt32(tallenorPowerLoadProfile.OBIS.ToUpper().CompareTo(mdp.OBISCode.ToUpper())) == 0)
                {
                    tallenorPowerLoadProfile.CopyFromHHU(mdp);
                }
                else if (tallenorStandardEventLog != null &&
                    Convert.ToInt32(tallenorStandardEventLog.OBIS.ToUpper().CompareTo(mdp.OBISCode.ToUpper())) == 0)
                {
                    tallenorStandardEventLog.CopyFromHHU(mdp);
                }
                else if (tallenorPowerQualityEventLog != null &&
                    Convert.ToInt32(tallenorPowerQualityEventLog.OBIS.ToUpper().CompareTo(mdp.OBISCode.ToUpper())) == 0)
                {
                    tallenorPowerQualityEventLog.CopyFromHHU(mdp);
                }
                else if (tallenorPowerFailureEventLog != null &&
                    Convert.ToInt32(tallenorPowerFailureEventLog.OBIS.ToUpper().CompareTo(mdp.OBISCode.ToUpper())) == 0)
                {
                    tallenorPowerFailureEventLog.CopyFromHHU(mdp);
                }
                else if (tallenorFraudEventLog != null &&
                    Convert.ToInt32(tallenorFraudEventLog.OBIS.ToUpper().CompareTo(mdp.OBISCode.ToUpper())) == 0)
                {
                    tallenorFraudEventLog.CopyFromHHU(mdp);
                }
            }
        }

        #endregion
    }
}
