/*
 * Defines a fixed catalogue of meter data points and sorts some of them into five public lists
 * that callers read. Each point is a DataItem built from a display label, a dotted six-group
 * identifier string, two small integers, a RegisterType and a unit text. Field initializers create
 * every item before the constructor body runs, so the three fill methods it calls add existing
 * objects. Four lists are filled from fields; the tariff list is generated in a loop. The
 * threshold items are public fields that callers reach by name rather than through a list.
 */
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using System;
using System.Collections.Generic;

namespace SmartSet.Forms.Mars.ClassLib
{
    /// <summary>
    /// An instance holds only item descriptions and the lists that group them. Once the constructor
    /// returns, all five list fields are non-null.
    /// </summary>
    public class MarsBasicStatusClass
    {

        /// <summary>
        /// Protected, so derived types can reach it. Nothing in this class sets or reads it, so it
        /// stays null unless a derived type assigns it.
        /// </summary>
        protected BLL.DLMSOperator dlmsOperator;

        /// <summary>
        /// Filled by FillParametersList with five items, in the order they are added there. It is
        /// the only list that method clears before filling, so its contents are the same after
        /// every call.
        /// </summary>
        public List<DataItem> meterBasicParametersList;

        /// <summary>
        /// Holds thirty-two items once FillParametersList has run: six power items, then per-phase
        /// current, RMS voltage, power factor, THD voltage and THD current, then the sag counters
        /// and the long and ordinary power-failure counters.
        /// </summary>
        public List<DataItem> meterInstantaneousPatametersList;

        /// <summary>
        /// Filled by FillTotalEnergyList with twenty-four items in six groups of four. Each group
        /// is a total followed by its L1, L2 and L3 items, so group g (counting from 0) starts at
        /// index 4g.
        /// </summary>
        public List<DataItem> meterTotalEnergyList;

        /// <summary>
        /// Gets two items about the last configuration change. FillParametersList appends them
        /// after it has filled the instantaneous list.
        /// </summary>
        public List<DataItem> meterOtherInfoList;

        /// <summary>
        /// Filled by FillTariffEnergyList with six generated items for each tariff index from 1 to
        /// 8, which gives forty-eight items. None of them is a field, so callers reach them only
        /// through this list.
        /// </summary>
        public List<DataItem> meterTariffEnergyList;

        #region meterBasicParametersList

        /// <summary>
        /// FillParametersList puts five items from this region into meterBasicParametersList and
        /// two into meterOtherInfoList. The other items here are used only through their own
        /// fields.
        /// </summary>
        private DataItem ID_1 = new DataItem("ID 1", "0.0.96.1.0.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem CurrentlyActiveTariff = new DataItem("Currently active tariff", "0.0.96.14.0.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Typed DoubleLongUnsigned, unlike the neighbouring status items, which pass Undefined.
        /// </summary>
        private DataItem AlarmNotResetable = new DataItem("Alarm not resetable (serious alarms)", "0.0.97.97.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem TransientAlarms = new DataItem("Transient alarms (not serious) ", "0.0.97.97.1.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// The per-phase duration items differ only in the fifth group of the identifier: 16, 17
        /// and 18 for L1 to L3. The any-phase item that follows uses 19 in the same place.
        /// </summary>
        private DataItem DurationOfPowerFailuresL1 = new DataItem("Duration of power failures in phase L1", "0.0.96.7.16.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem DurationOfPowerFailuresL2 = new DataItem("Duration of power failures in phase L2", "0.0.96.7.17.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem DurationOfPowerFailuresL3 = new DataItem("Duration of power failures in phase L3", "0.0.96.7.18.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem DurationOfLongPowerFailuresAnyPhase = new DataItem("Duration of long power failures in any phase", "0.0.96.7.19.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// The core, module and communication-module entries differ only in the second group: 0, 1
        /// and 2. Within each pair, the fifth group is 0 for the active firmware version and 8 for
        /// the identification item. Only the core pair and the module active version are added to
        /// meterBasicParametersList.
        /// </summary>
        private DataItem CoreActiveFirmwareVersion = new DataItem("Core Active firmware version", "1.0.0.2.0.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem CoreImageIdentification = new DataItem("Core Image identification", "1.0.0.2.8.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem ModuleActiveFirmwareVersion = new DataItem("Module Active firmware version", "1.1.0.2.0.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem ModuleVersionIdentification = new DataItem("Module Version identification", "1.1.0.2.8.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem CommunicationModuleActiveFirmwareVersion = new DataItem("Communication Module Active Firmware Version", "1.2.0.2.0.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem CommunicationModuleVersionIdentification = new DataItem("MCommunication Module Version Identification", "1.2.0.2.8.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem EEPORMVersion = new DataItem("EEPORM version ", "0.4.0.2.1.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem LastConfigurationProgramChangesDate = new DataItem("Date of last configuration program changes ", "0.0.96.2.1.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem LastProgramChangedObject = new DataItem("Object of last program changed ", "0.0.96.99.2.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// The third group selects the phase here: 32, 52 and 72 for L1 to L3, and 12 for the
        /// any-phase item.
        /// </summary>
        private DataItem DurationOfVoltageHolesL1 = new DataItem("Duration of the voltage holes L1", "1.0.32.33.0.255 ", 1, 2, RegisterType.Undefined, "--");

        private DataItem DurationOfVoltageHolesL2 = new DataItem("Duration of the voltage holes L2", "1.0.52.33.0.255 ", 1, 2, RegisterType.Undefined, "--");

        private DataItem DurationOfVoltageHolesL3 = new DataItem("Duration of the voltage holes L3", "1.0.72.33.0.255 ", 1, 2, RegisterType.Undefined, "--");

        private DataItem DurationOfVoltageHolesAnyPhase = new DataItem("Duration of the voltage holes in any phase", "1.0.12.33.0.255 ", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// From here down to HighLevelAbsenceThreshold, every item is public, is typed LongUnsigned
        /// and passes 3 as its third argument. None of them is added to a list in this class, so
        /// other code reads or writes them directly through these fields. Renaming any of them
        /// breaks those callers.
        /// </summary>
        public DataItem ThreVoltReduL1 = new DataItem("Threshold for voltage Reducation L1", "1.0.12.31.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltReduL2 = new DataItem("Threshold for voltage Reducation L2", "1.0.12.31.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltReduL3 = new DataItem("Threshold for voltage Reducation L3", "1.0.12.31.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltReduL1 = new DataItem("Time threshold for voltage Reducation L1", "1.0.12.43.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltReduL2 = new DataItem("Time threshold for voltage Reducation L2", "1.0.12.41.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltReduL3 = new DataItem("Time threshold for voltage Reducation L3", "1.0.12.41.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltIncrL1 = new DataItem("Threshold for voltage Increase L1", "1.0.12.35.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltIncrL2 = new DataItem("Threshold for voltage Increase L2", "1.0.12.32.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltIncrL3 = new DataItem("Threshold for voltage Increase L3", "1.0.12.32.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltIncL1 = new DataItem("Time threshold for voltage Increase L1", "1.0.12.44.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltIncL2 = new DataItem("Time threshold for voltage Increase L2", "1.0.12.42.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltIncL3 = new DataItem("Time threshold for voltage Increase L3", "1.0.12.42.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        /// <summary>
        /// The unbalance pair has no phase suffix. Both items use 131 or 143 in the fourth group
        /// instead of a per-phase variant.
        /// </summary>
        public DataItem ThreVoltUnbalance = new DataItem("Threshold for voltage unbalance", "1.0.12.131.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltUnbalance = new DataItem("Time threshold for voltage unbalance", "1.0.12.143.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrAbsL1 = new DataItem("Threshold for current absence L1", "1.0.11.39.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrAbsL2 = new DataItem("Threshold for current absence L2", "1.0.12.34.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrAbsL3 = new DataItem("Threshold for current absence L3", "1.0.12.34.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrAbsL1 = new DataItem("Time threshold for current absence L1", "1.0.11.45.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrAbsL2 = new DataItem("Time threshold for current absence L2", "1.0.12.44.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrAbsL3 = new DataItem("Time threshold for current absence L3", "1.0.12.44.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrUnbalance = new DataItem("Threshold for current unbalance", "1.0.11.131.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrUnbalance = new DataItem("Time threshold for current unbalance", "1.0.11.143.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrInverL2 = new DataItem("Threshold for current inversion L2", "1.0.12.36.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrInverL3 = new DataItem("Threshold for current inversion L3", "1.0.12.36.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrInverL1 = new DataItem("Time threshold for current  inversion L1", "1.0.11.144.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrInverL2 = new DataItem("Time threshold for current  inversion L2", "1.0.12.46.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrInverL3 = new DataItem("Time threshold for current  inversion L3", "1.0.12.46.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltTHDUperL1 = new DataItem("Threshold for Voltage THD Upper L1", "1.0.12.35.124.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltTHDUperL2 = new DataItem("Threshold for Voltage THD Upper L2", "1.0.12.37.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreVoltTHDUperL3 = new DataItem("Threshold for Voltage THD Upper L3", "1.0.12.37.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltTHDUperL1 = new DataItem("Time threshold for Voltage THD Upper L1", "1.0.12.44.124.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltTHDUperL2 = new DataItem("Time threshold for Voltage THD Upper L2", "1.0.12.47.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreVoltTHDUperL3 = new DataItem("Time threshold for Voltage THD Upper L3", "1.0.12.47.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrTHDUperL1 = new DataItem("threshold for current THD Upper L1", "1.0.11.35.124.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrTHDUperL2 = new DataItem("threshold for current THD Upper L2", "1.0.12.38.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem ThreCurrTHDUperL3 = new DataItem("threshold for current THD Upper L3", "1.0.12.38.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrTHDUperL1 = new DataItem("Time threshold for current THD Upper L1", "1.0.11.44.124.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrTHDUperL2 = new DataItem("Time threshold for current THD Upper L1", "1.0.12.48.1.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThreCurrTHDUperL3 = new DataItem("Time threshold for current THD Upper L1", "1.0.12.48.2.255", 3, 2, RegisterType.LongUnsigned, "--");

        /// <summary>
        /// The power-lower pair uses 1 in the third group, as the active import items do elsewhere
        /// in the file. The time threshold differs only in the fourth group, 43 instead of 31.
        /// </summary>
        public DataItem ThrePowerLower = new DataItem("Threshold power lower", "1.0.1.31.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem TimeThrePowerLower = new DataItem("Time threshold power lower", "1.0.1.43.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        /// <summary>
        /// The low-level and high-level absence thresholds are separate public fields. The
        /// low-level one uses 1 in the third group and 29 in the fourth.
        /// </summary>
        public DataItem LowLevelAbsenceThreshold = new DataItem("Low level current absence threshold", "1.0.1.29.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        public DataItem HighLevelAbsenceThreshold = new DataItem("High level current absence threshold", "1.0.11.39.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        /// <summary>
        /// The billing, clock and event items below return to private fields. Among them, only
        /// NumberBillingResets and DemandManagementPeriodDefintionObj are typed LongUnsigned, and
        /// ClockTimeShiftLimit is typed DoubleLongUnsigned.
        /// </summary>
        private DataItem NumberBillingResets = new DataItem("Number billing resets", "0.0.0.1.0.255", 1, 2, RegisterType.LongUnsigned, "--");

        private DataItem TimeStampOfLastBillingReset = new DataItem("Time stamp of the last billing reset", "0.0.0.1.10.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem DateTimeOfPassiveBillingPeriod = new DataItem("Date/time of passive billing period", "0.0.94.34.40.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem DemandManagementPeriodDefintionObj = new DataItem("Demand management period definition object", "0.1.94.35.60.255", 1, 2, RegisterType.LongUnsigned, "--");

        /// <summary>
        /// ClockTimeShiftLimit is the only private item in this region that passes 3 as its third
        /// argument, apart from the two event-duration items further down.
        /// </summary>
        private DataItem ClockTimeShiftLimit = new DataItem("Clock time shift limit", "1.0.0.9.11.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem ClockSynchronizationDefinitionObject = new DataItem("Clock synchronization sefinition object", "0.0.96.2.12.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// The event time stamps pass 1 as the third argument, while the matching duration items
        /// below pass 3. Each open and magnetic-field pair moves up by one in the fifth group: 1 to
        /// 2, and 16 to 17.
        /// </summary>
        private DataItem MeterOpenEvent_TimeStampOfFirstEvent = new DataItem("Meter open event,time stamp of first event", "0.0.96.20.1.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem MagneticFieldEvent_TimeStampOfFirstEvent = new DataItem("magnetic field event, time stamp of first event", "0.0.96.20.16.255", 1, 2, RegisterType.Undefined, "--");

        private DataItem MeterOpenEvent_DurationStampOfFirstEvent = new DataItem("Meter open event,duration stamp of first event", "0.0.96.20.2.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem MagneticFieldEvent_DurationOfFirstEvent = new DataItem("Magnetic field event,duration of first event", "0.0.96.20.17.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ResetStatusWordCounter = new DataItem("Reset status word counter", "0.0.97.97.128", 1, 2, RegisterType.Undefined, "--");

        #endregion
        #region meterTotalEnergyList
        //list-3
        private DataItem ActiveElectricityImportAggregated = new DataItem("Active electricity import Total(+A)", "1.0.1.8.0.255", 3, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Each phase item adds 20, 40 or 60 to its total's third group. For example, the import
        /// total uses 1, so L1, L2 and L3 use 21, 41 and 61. The same rule holds for the totals
        /// that use 2, 5, 6, 7 and 8.
        /// </summary>
        private DataItem ActiveElectricityImportImportedL1 = new DataItem("Active electricity import imported L1", "1.0.21.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ActiveElectricityImportImportedL2 = new DataItem("Active electricity import imported L2", "1.0.41.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ActiveElectricityImportImportedL3 = new DataItem("Active electricity import imported L3", "1.0.61.8.0.255", 3, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// The export group mirrors the import group above. The third group is 2 for the total,
        /// then 22, 42 and 62 for the phases.
        /// </summary>
        private DataItem ActiveElectricityExportAggregated = new DataItem("Active electricity export Total(–A))", "1.0.2.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ActiveElectricityExportImportedL1 = new DataItem("Active electricity export imported L1", "1.0.22.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ActiveElectricityExportImportedL2 = new DataItem("Active electricity export imported L2", "1.0.42.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ActiveElectricityExportImportedL3 = new DataItem("Active electricity export imported L3", "1.0.62.8.0.255", 3, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// The four reactive groups use 5, 6, 7 and 8 in the third group. FillTotalEnergyList adds
        /// them in that order after the two active groups, so the Q1 total sits at index 8 and the
        /// Q4 total at index 20.
        /// </summary>
        private DataItem InductiveReactiveElectricityQ1Aggregated = new DataItem("Inductive reactive electricity \"Q1\" Total", "1.0.5.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ1L1 = new DataItem("Inductive reactive electricity \"Q1\" L1", "1.0.25.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ1L2 = new DataItem("Inductive reactive electricity \"Q1\" L2", "1.0.45.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ1L3 = new DataItem("Inductive reactive electricity \"Q1\" L3", "1.0.65.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ReactiveReactiveElectricityQ2Aggregated = new DataItem("Reactive reactive electricity \"Q2\" Total", "1.0.6.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ2L1 = new DataItem("Inductive reactive electricity \"Q2\" L1", "1.0.26.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ2L2 = new DataItem("Inductive reactive electricity \"Q2\" L2", "1.0.46.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ2L3 = new DataItem("Inductive reactive electricity \"Q2\" L3", "1.0.66.8.0.255", 3, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// This is the only item in this region typed DoubleLongUnsigned. The other twenty-three
        /// energy items pass Undefined.
        /// </summary>
        private DataItem InductiveReactiveElectricityQ3Aggregated = new DataItem("Inductive reactive electricity \"Q3\" Total", "1.0.7.8.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem InductiveReactiveElectricityQ3L1 = new DataItem("Inductive reactive electricity \"Q3\" L1", "1.0.27.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ3L2 = new DataItem("Inductive reactive electricity \"Q3\" L2", "1.0.47.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ3L3 = new DataItem("Inductive reactive electricity \"Q3\" L3", "1.0.67.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem ReactiveReactiveElectricityQ4Aggregated = new DataItem("Reactive reactive electricity \"Q4\" Total", "1.0.8.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ4L1 = new DataItem("Inductive reactive electricity \"Q4\" L1", "1.0.28.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ4L2 = new DataItem("Inductive reactive electricity \"Q4\" L2", "1.0.48.8.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InductiveReactiveElectricityQ4L3 = new DataItem("Inductive reactive electricity \"Q4\" L3", "1.0.68.8.0.255", 3, 2, RegisterType.Undefined, "--");
        #endregion
        #region meterInstantaneousPatametersList
        //List-1
        private DataItem InstantaneousActiveImportPower = new DataItem("Instantaneous active import power (+A)", "1.0.1.7.0.255", 3, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// The six instantaneous power items reuse the energy totals' third groups (1, 2 and 5 to
        /// 8) but put 7 in the fourth group where the energy items use 8. For example, import
        /// energy is 1.0.1.8.0.255, and import power is 1.0.1.7.0.255.
        /// </summary>
        private DataItem InstantaneousActiveExportPower = new DataItem("Instantaneous active export power (-A) ", "1.0.2.7.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InstantaneousReactivePowerQ1 = new DataItem("Instantaneous reactive power Q1", "1.0.5.7.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InstantaneousReactivePowerQ2 = new DataItem("Instantaneous reactive power Q2", "1.0.6.7.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InstantaneousReactivePowerQ3 = new DataItem("Instantaneous reactive power Q3", "1.0.7.7.0.255", 3, 2, RegisterType.Undefined, "--");

        private DataItem InstantaneousReactivePowerQ4 = new DataItem("Instantaneous reactive power Q4", "1.0.8.7.0.255", 3, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Per-phase current, voltage and power factor start at 31, 32 and 33 in the third group
        /// and add 20 for each further phase. For example, the L3 current uses 71 and the L2
        /// voltage uses 52.
        /// </summary>
        private DataItem InstantaneousCurrentL1 = new DataItem("Instantaneous current L1", "1.0.31.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem InstantaneousCurrentL2 = new DataItem("Instantaneous current L2", "1.0.51.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem InstantaneousCurrentL3 = new DataItem("Instantaneous current L3", "1.0.71.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem RMSVoltagesL1 = new DataItem("RMS voltages L1(Instantaneous voltage)", "1.0.32.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem RMSVoltagesL2 = new DataItem("RMS voltages L2(Instantaneous voltage)", "1.0.52.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem RMSVoltagesL3 = new DataItem("RMS voltages L3(Instantaneous voltage)", "1.0.72.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        /// <summary>
        /// The three power-factor items are the only ones in the file typed Long rather than an
        /// unsigned or Undefined type.
        /// </summary>
        private DataItem InstantaneousPowerFactor_PF_L1 = new DataItem("Instantaneous power factor (PF) L1", "1.0.33.7.0.255", 3, 2, RegisterType.Long, "--");

        private DataItem InstantaneousPowerFactor_PF_L2 = new DataItem("Instantaneous power factor (PF) L2", "1.0.53.7.0.255", 3, 2, RegisterType.Long, "--");

        private DataItem InstantaneousPowerFactor_PF_L3 = new DataItem("Instantaneous power factor (PF) L3", "1.0.73.7.0.255", 3, 2, RegisterType.Long, "--");

        /// <summary>
        /// The THD items reuse the matching voltage or current identifier with 124 in the fifth
        /// group. For example, THD current L2 is 1.0.51.7.124.255 against 1.0.51.7.0.255 for the
        /// current itself.
        /// </summary>
        private DataItem THDVoltageL1 = new DataItem("THD voltage L1", "1.0.32.7.124. 255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem THDVoltageL2 = new DataItem("THD voltage L2", "1.0.52.7.124. 255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem THDVoltageL3 = new DataItem("THD voltage L3", "1.0.72.7.124. 255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem THDCurrentL1 = new DataItem("THD current L1", "1.0.31.7.124. 255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem THDCurrentL2 = new DataItem("THD current L2", "1.0.51.7.124.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem THDCurrentL3 = new DataItem("THD current L3", "1.0.71.7.124.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem NeutralCurrent = new DataItem("Neutral current ", "1.0.91.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        /// <summary>
        /// This item and the sag and swell thresholds below are private and are not added to
        /// meterInstantaneousPatametersList. They exist only as fields.
        /// </summary>
        private DataItem Voltage_ConcatenatedVoltageUnbalance = new DataItem("Voltage (concatenated voltage unbalance)", "1.11.12.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");

        private DataItem ThresholdForVoltageSag = new DataItem("Threshold for voltage sag", "1.0.12.31.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem TimeThresholdForVoltageSag = new DataItem("Time threshold for voltage sag", "1.0.12.43.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem ThresholdForVoltageSwell = new DataItem("Threshold for voltage swell", "1.0.12.35.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem TimeThresholdForVoltageSwell = new DataItem("Time threshold for voltage swell", "1.0.12.44.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");

        /// <summary>
        /// The sag counters use 32 in the fourth group with the per-phase voltage third group (32,
        /// 52, 72). Like the failure counters that follow, they pass 1 as the third argument and
        /// are typed DoubleLongUnsigned.
        /// </summary>
        private DataItem NumberOfVoltageL1 = new DataItem("Number of voltage sag L1", "1.0.32.32.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfVoltageL2 = new DataItem("Number of voltage sag L2", "1.0.52.32.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfVoltageL3 = new DataItem("Number of voltage sag L3", "1.0.72.32.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        /// <summary>
        /// In the fifth group, the long power-failure counters use 5 to 8 (any phase, then L1 to
        /// L3). The ordinary failure counters below use 0 to 3 in the same order.
        /// </summary>
        private DataItem NumberOfLongPowerFailuresInALLThreePhase = new DataItem("Number of long power failures ,in any phases", "0.0.96.7.5.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfLongPowerFailuresL1 = new DataItem("Number of long power failures L1", "0.0.96.7.6.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfLongPowerFailuresL2 = new DataItem("Number of long power failures L2", "0.0.96.7.7.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfLongPowerFailuresL3 = new DataItem("Number of long power failures L3", "0.0.96.7.8.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfPowerFailuresInAllThreePhases = new DataItem("Number of power failures, in any phases", "0.0.96.7.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfPowerFailuresL1 = new DataItem("Number of power failures L1", "0.0.96.7.1.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfPowerFailuresL2 = new DataItem("Number of power failures L2", "0.0.96.7.2.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        private DataItem NumberOfPowerFailuresL3 = new DataItem("Number of power failures L3", "0.0.96.7.3.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        #endregion

        /// <summary>
        /// Field initializers have already built every DataItem when this body runs, so the fill
        /// methods never add null fields. The three calls fill different lists, so swapping their
        /// order leaves every list's contents unchanged.
        /// </summary>
        public MarsBasicStatusClass(MarsMeterClass meter)
        {
            FillParametersList();
            FillTariffEnergyList();
            FillTotalEnergyList();
        }

        /// <summary>
        /// Creates each of its three lists that is still null, then adds items. Only
        /// meterBasicParametersList is cleared first; the other two are appended to. A second call
        /// therefore leaves the basic list at five items but grows the instantaneous list from 32
        /// to 64 and the other-info list from 2 to 4.
        /// </summary>
        protected void FillParametersList()
        {
            if (meterBasicParametersList == null)
            {
                meterBasicParametersList = new List<DataItem>();
            }
            // Clearing ties this list's contents to this call alone. The five Add calls that
            // follow fix the order callers see, with ID_1 at index 0.
            meterBasicParametersList.Clear();
            meterBasicParametersList.Add(ID_1);
            meterBasicParametersList.Add(CurrentlyActiveTariff);
            meterBasicParametersList.Add(CoreActiveFirmwareVersion);
            meterBasicParametersList.Add(CoreImageIdentification);
            meterBasicParametersList.Add(ModuleActiveFirmwareVersion);

            // Unlike the basic list above, this list is not cleared before the Adds.
            if (meterInstantaneousPatametersList == null)
            {
                meterInstantaneousPatametersList = new List<DataItem>();
            }
            // The order of these Adds is the display and lookup order for callers that index the
            // list. Inserting an item in the middle shifts the index of every item after it.
            meterInstantaneousPatametersList.Add(InstantaneousActiveImportPower);
            meterInstantaneousPatametersList.Add(InstantaneousActiveExportPower);
            meterInstantaneousPatametersList.Add(InstantaneousReactivePowerQ1);
            meterInstantaneousPatametersList.Add(InstantaneousReactivePowerQ2);
            meterInstantaneousPatametersList.Add(InstantaneousReactivePowerQ3);
            meterInstantaneousPatametersList.Add(InstantaneousReactivePowerQ4);
            meterInstantaneousPatametersList.Add(InstantaneousCurrentL1);
            meterInstantaneousPatametersList.Add(InstantaneousCurrentL2);
            meterInstantaneousPatametersList.Add(InstantaneousCurrentL3);
            meterInstantaneousPatametersList.Add(RMSVoltagesL1);
            meterInstantaneousPatametersList.Add(RMSVoltagesL2);
            meterInstantaneousPatametersList.Add(RMSVoltagesL3);
            meterInstantaneousPatametersList.Add(InstantaneousPowerFactor_PF_L1);
            meterInstantaneousPatametersList.Add(InstantaneousPowerFactor_PF_L2);
            meterInstantaneousPatametersList.Add(InstantaneousPowerFactor_PF_L3);
            meterInstantaneousPatametersList.Add(THDVoltageL1);
            meterInstantaneousPatametersList.Add(THDVoltageL2);
            meterInstantaneousPatametersList.Add(THDVoltageL3);
            meterInstantaneousPatametersList.Add(THDCurrentL1);
            meterInstantaneousPatametersList.Add(THDCurrentL2);
            meterInstantaneousPatametersList.Add(THDCurrentL3);
            meterInstantaneousPatametersList.Add(NumberOfVoltageL1);
            meterInstantaneousPatametersList.Add(NumberOfVoltageL2);
            meterInstantaneousPatametersList.Add(NumberOfVoltageL3);
            meterInstantaneousPatametersList.Add(NumberOfLongPowerFailuresInALLThreePhase);
            meterInstantaneousPatametersList.Add(NumberOfLongPowerFailuresL1);
            meterInstantaneousPatametersList.Add(NumberOfLongPowerFailuresL2);
            meterInstantaneousPatametersList.Add(NumberOfLongPowerFailuresL3);
            meterInstantaneousPatametersList.Add(NumberOfPowerFailuresInAllThreePhases);
            meterInstantaneousPatametersList.Add(NumberOfPowerFailuresL1);
            meterInstantaneousPatametersList.Add(NumberOfPowerFailuresL2);
            meterInstantaneousPatametersList.Add(NumberOfPowerFailuresL3);
            // The other-info list is also appended to without clearing. After the constructor it
            // holds the change date at index 0 and the changed object at index 1.
            if (meterOtherInfoList == null)
            {
                meterOtherInfoList = new List<DataItem>();
            }
            meterOtherInfoList.Add(LastConfigurationProgramChangesDate);
            meterOtherInfoList.Add(LastProgramChangedObject);
        }

        /// <summary>
        /// Builds new DataItem objects on every call instead of reusing fields. The list is not
        /// cleared, so each call after the constructor adds another forty-eight items.
        /// </summary>
        protected void FillTariffEnergyList()
        {
            if (meterTariffEnergyList == null)
            {
                meterTariffEnergyList = new List<DataItem>();
            }

            // Both strings are overwritten before each use inside the loop, so their empty
            // starting values are never added to the list.
            string name = "";
            string dataItem = "";
            // The bound is inclusive, giving eight passes with indices 1 through 8, and six items
            // per pass.
            for (int tariffindex = 1; tariffindex <= 8; tariffindex++)
            {

                name = "Active electricity import Total";
                // The tariff index replaces the 0 that the matching total field carries in the
                // fifth group. For example, tariffindex 3 gives 1.0.1.8.3.255, while
                // ActiveElectricityImportAggregated uses 1.0.1.8.0.255.
                dataItem = "1.0.1.8." + tariffindex.ToString() + ".255";
                // Every tariff reuses the same label, so within this list only the identifier
                // string tells the tariffs apart. These items also pass an empty unit text where
                // the field items pass "--". The item for tariff t and kind k (0 to 5, in the
                // order below) lands at index (t-1)*6+k; for example, tariff 3 export is at index
                // 13.
                meterTariffEnergyList.Add(new DataItem(name, dataItem, 3, 2, RegisterType.Undefined, ""));

                name = "Active electricity export Total";
                dataItem = "1.0.2.8." + tariffindex.ToString() + ".255";
                meterTariffEnergyList.Add(new DataItem(name, dataItem, 3, 2, RegisterType.Undefined, ""));

                // The reactive kinds follow the same order as in the total energy list: 5, 6, 7
                // and 8 in the third group. So tariff 1 Q4 lands at index 5, and tariff 8 Q4 at
                // index 47.
                name = "Inductive reactive electricity \"Q1\" Total";
                dataItem = "1.0.5.8." + tariffindex.ToString() + ".255";
                meterTariffEnergyList.Add(new DataItem(name, dataItem, 3, 2, RegisterType.Undefined, ""));

                name = "Reactive capactive electricity \"Q2\" Total";
                dataItem = "1.0.6.8." + tariffindex.ToString() + ".255";
                meterTariffEnergyList.Add(new DataItem(name, dataItem, 3, 2, RegisterType.Undefined, ""));

                name = "Inductive reactive electricity \"Q3\" Total";
                dataItem = "1.0.7.8." + tariffindex.ToString() + ".255";
                meterTariffEnergyList.Add(new DataItem(name, dataItem, 3, 2, RegisterType.Undefined, ""));

                name = "Reactive capactive electricity \"Q4\" Total";
                dataItem = "1.0.8.8." + tariffindex.ToString() + ".255";
                meterTariffEnergyList.Add(new DataItem(name, dataItem, 3, 2, RegisterType.Undefined, ""));

            }

        }

        /// <summary>
        /// Appends the twenty-four private energy fields without clearing the list, so every call
        /// after the first duplicates them. Each group of four adds the total first, which lets a
        /// caller find a phase item at the total's index plus 1, 2 or 3.
        /// </summary>
        protected void FillTotalEnergyList()
        {
            if (meterTotalEnergyList == null)
            {
                meterTotalEnergyList = new List<DataItem>();
            }
            meterTotalEnergyList.Add(ActiveElectricityImportAggregated);
            meterTotalEnergyList.Add(ActiveElectricityImportImportedL1);
            meterTotalEnergyList.Add(ActiveElectricityImportImportedL2);
            meterTotalEnergyList.Add(ActiveElectricityImportImportedL3);

            meterTotalEnergyList.Add(ActiveElectricityExportAggregated);
            meterTotalEnergyList.Add(ActiveElectricityExportImportedL1);
            meterTotalEnergyList.Add(ActiveElectricityExportImportedL2);
            meterTotalEnergyList.Add(ActiveElectricityExportImportedL3);

            // The reactive groups start at index 8, each four places after the one before. For
            // example, the Q3 total is at index 16, and its L2 item is at index 18.
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ1Aggregated);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ1L1);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ1L2);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ1L3);

            meterTotalEnergyList.Add(ReactiveReactiveElectricityQ2Aggregated);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ2L1);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ2L2);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ2L3);

            meterTotalEnergyList.Add(InductiveReactiveElectricityQ3Aggregated);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ3L1);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ3L2);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ3L3);

            // This is the last group, holding indices 20 to 23. After the constructor the list
            // ends here with exactly twenty-four items.
            meterTotalEnergyList.Add(ReactiveReactiveElectricityQ4Aggregated);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ4L1);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ4L2);
            meterTotalEnergyList.Add(InductiveReactiveElectricityQ4L3);

        }

    }
}
