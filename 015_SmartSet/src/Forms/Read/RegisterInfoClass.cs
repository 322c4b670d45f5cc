/*
 * Defines meter registers as public DataItem fields and reads them through a DLMS operator in two
 * batches, so callers can use each field's value once a batch completes. The constructor sorts the
 * fields into two lists. ItemList gets settings, instantaneous and average values and event
 * counters, and EnergyItemList gets cumulative energy totals. Read walks ItemList and ReadEnergy
 * walks EnergyItemList; each asks every item, in list order, to read itself and reports progress
 * around the loop. The six R energy items join EnergyItemList only for the Amber meter type with
 * the Diamond sub-type.
 */
using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    public class RegisterInfoClass : BaseClass
    {
        MeterBasicStatus basicStatusClass;

        /// <summary>
        /// These first three items are read ahead of the per-phase values. Each field is built once
        /// per instance and reused by every later Read.
        /// </summary>
        public DataItem ClockTimeShiftTime = new DataItem("Clock Time Shift Limit", "1.0.0.9.11.255", 3, 2, RegisterType.DoubleLong, "--");
        public DataItem TimeThresholdForPowerFailure = new DataItem("Time threshold for long power failure", "0.0.96.7.20.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem DurationForPowerFailure = new DataItem("Duration of long power failures", "0.0.96.7.19.255", 3, 2, RegisterType.LongUnsigned, "--");
        /// <summary>
        /// The active energy totals come in groups of three: a total and its Rate1 and Rate2
        /// values. Their OBIS codes differ only in the fifth group (0, 1, 2), for example
        /// 1.0.1.8.0.255, 1.0.1.8.1.255 and 1.0.1.8.2.255 for +A.
        /// </summary>
        public DataItem ActiveEnergyImport = new DataItem("+A", "1.0.1.8.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ActiveEnergyExport = new DataItem("-A", "1.0.2.8.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ActiveEnergyImportRate1 = new DataItem("+A Rate1", "1.0.1.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ActiveEnergyImportRate2 = new DataItem("+A Rate2", "1.0.1.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ActiveEnergyExportRate1 = new DataItem("-A Rate1", "1.0.2.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ActiveEnergyExportRate2 = new DataItem("-A Rate2", "1.0.2.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        /// <summary>
        /// The four reactive quadrants Q1 to Q4 use third groups 5 to 8 with 8 in the fourth group,
        /// and the same 0, 1, 2 rate ending as the active totals.
        /// </summary>
        public DataItem ReactiveEnergyQ1 = new DataItem("Reactive Energy Q1", "1.0.5.8.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ1Rate1 = new DataItem("Reactive Energy Q1  Rate 1", "1.0.5.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ1Rate2 = new DataItem("Reactive Energy Q1  Rate 2", "1.0.5.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ2 = new DataItem("Reactive Energy Q2", "1.0.6.8.0.255 ", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ2Rate1 = new DataItem("Reactive Energy Q2  Rate 1", "1.0.6.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ2Rate2 = new DataItem("Reactive Energy Q2  Rate 2", "1.0.6.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ3 = new DataItem("Reactive Energy Q3", "1.0.7.8.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ3Rate1 = new DataItem("Reactive Energy Q3  Rate 1", "1.0.7.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ3Rate2 = new DataItem("Reactive Energy Q3  Rate 2", "1.0.7.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ4 = new DataItem("Reactive Energy Q4", "1.0.8.8.0.255 ", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ4Rate1 = new DataItem("Reactive Energy Q4  Rate 1", "1.0.8.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem ReactiveEnergyQ4Rate2 = new DataItem("Reactive Energy Q4  Rate 2", "1.0.8.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        /// <summary>
        /// Each phase has the same ten items, and only the third OBIS group shifts, by 20 per
        /// phase. Voltage is 32, 52 and 72 and current is 31, 51 and 71 for L1, L2 and L3. The
        /// fourth group is 7 for instantaneous values and 24 for averages.
        /// </summary>
        public DataItem InstantVoltageL1 = new DataItem("Instantaneous voltage L1", "1.0.32.7.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageVoltageL1 = new DataItem("Average voltage L1", "1.0.32.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem InstantCurrentL1 = new DataItem("Instantaneous current L1", "1.0.31.7.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageActivePowerImportL1 = new DataItem("Average active power (+P) L1", "1.0.21.24.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem AverageActivePowerExportL1 = new DataItem("Average active power (-P) L1", "1.0.22.24.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePowerImportL1 = new DataItem("Instantaneous active power (+P) L1", "1.0.21.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePowerExportL1 = new DataItem("Instantaneous active power (-P) L1", "1.0.22.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem AverageReactivePowerImportL1 = new DataItem("Average reactive power (+Q) L1", "1.0.23.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageReactivePowerExportL1 = new DataItem("Average reactive power (-Q) L1", "1.0.24.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageCurrentL1 = new DataItem("Average current L1", "1.0.31.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem InstantVoltageL2 = new DataItem("Instantaneous voltage L2", "1.0.52.7.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageVoltageL2 = new DataItem("Average voltage L2", "1.0.52.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem InstantCurrentL2 = new DataItem("Instantaneous current L2", "1.0.51.7.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageActivePowerImportL2 = new DataItem("Average active power (+P) L2", "1.0.41.24.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem AverageActivePowerExportL2 = new DataItem("Average active power (-P) L2", "1.0.42.24.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePowerImportL2 = new DataItem("Instantaneous active power (+P) L2", "1.0.41.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePowerExportL2 = new DataItem("Instantaneous active power (-P) L2", "1.0.42.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem AverageReactivePowerImportL2 = new DataItem("Average reactive power (+Q) L2", "1.0.43.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageReactivePowerExportL2 = new DataItem("Average reactive power (-Q) L2", "1.0.44.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageCurrentL2 = new DataItem("Average current L2", "1.0.51.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem InstantVoltageL3 = new DataItem("Instantaneous voltage L3", "1.0.72.7.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageVoltageL3 = new DataItem("Average voltage L3", "1.0.72.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem InstantCurrentL3 = new DataItem("Instantaneous current L3", "1.0.71.7.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageActivePowerImportL3 = new DataItem("Average active power (+P) L3", "1.0.61.24.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem AverageActivePowerExportL3 = new DataItem("Average active power (-P) L3", "1.0.62.24.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePowerImportL3 = new DataItem("Instantaneous active power (+P) L3", "1.0.61.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePowerExportL3 = new DataItem("Instantaneous active power (-P) L3", "1.0.62.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem AverageReactivePowerImportL3 = new DataItem("Average reactive power (+Q) L3", "1.0.63.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageReactivePowerExportL3 = new DataItem("Average reactive power (-Q) L3", "1.0.64.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem AverageCurrentL3 = new DataItem("Average current L3", "1.0.71.24.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        /// <summary>
        /// These four totals are not tied to a phase and are read right after the L3 block.
        /// </summary>
        public DataItem InstantActivePowerImport = new DataItem("Instantaneous active power (+P)", "1.0.1.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePowerExport = new DataItem("Instantaneous active power (-P)", "1.0.2.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantActivePower = new DataItem("Instantaneous active power", "1.0.16.7.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem InstantCurrentTotal = new DataItem("Instantaneous current total", "1.0.90.7.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        /// <summary>
        /// The six R energy items are read only when the constructor adds them to EnergyItemList,
        /// which happens just for the Amber meter with the Diamond sub-type. Otherwise no batch
        /// reads them.
        /// </summary>
        public DataItem REActiveEnergyImportR = new DataItem("+R", "1.0.3.8.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem REActiveEnergyImportARate1 = new DataItem("+R rate 1", "1.0.3.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem REActiveEnergyImportARate2 = new DataItem("+R rate 2", "1.0.3.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem REActiveEnergyExportR = new DataItem("-R", "1.0.4.8.0.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem REActiveEnergyExportARate1 = new DataItem("-R rate 1", "1.0.4.8.1.255", 3, 2, RegisterType.LongUnsigned, "--");
        public DataItem REActiveEnergyExportARate2 = new DataItem("-R rate2", "1.0.4.8.2.255", 3, 2, RegisterType.LongUnsigned, "--");
        /// <summary>
        /// The sag and swell limits and their time thresholds share the third group 12. They differ
        /// in the fourth group: 31 and 43 for sag, 35 and 44 for swell.
        /// </summary>
        public DataItem ThresholdForVoltageSag = new DataItem("Threshold for voltage sag", "1.0.12.31.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem TimeThresholdForVoltageSag = new DataItem("Time threshold for voltage sag", "1.0.12.43.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem ThresholdForVoltageSwell = new DataItem("Threshold for voltage swell", "1.0.12.35.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem TimeThresholdForVoltageSwell = new DataItem("Time threshold for voltage swell", "1.0.12.44.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "--");
        /// <summary>
        /// From here on the counters pass 1 instead of 3 as the third constructor argument, unlike
        /// all the fields above.
        /// </summary>
        public DataItem NumberOfPowerFailure = new DataItem("Number of power failures", "0.0.96.7.21.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem NumberOfLongPowerFailure = new DataItem("Number of long power failures", "0.0.96.7.9.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        /// <summary>
        /// The sag and swell counts follow the phase pattern above: 32, 52 and 72 in the third
        /// group. The fourth group is 32 for sags and 36 for swells.
        /// </summary>
        public DataItem NumberOfVoltageSagsL1 = new DataItem("Number of voltage sags in phase L1", "1.0.32.32.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem NumberOfVoltageSagsL2 = new DataItem("Number of voltage sags in phase L2", "1.0.52.32.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem NumberOfVoltageSagsL3 = new DataItem("Number of voltage sags in phase L3", "1.0.72.32.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem NumberOfVoltageSwellsL1 = new DataItem("Number of voltage swells in phase L1", "1.0.32.36.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem NumberOfVoltageSwellsL2 = new DataItem("Number of voltage swells in phase L2", "1.0.52.36.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        public DataItem NumberOfVoltageSwellsL3 = new DataItem("Number of voltage swells in phase L3", "1.0.72.36.0.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");

        /// <summary>
        /// The order of entries here is the order in which Read fetches the items and reports
        /// progress.
        /// </summary>
        List<DataItem> ItemList = new List<DataItem>();
        /// <summary>
        /// EnergyItemList holds the energy totals that ReadEnergy fetches: 18 items, or 24 when the
        /// R items are added.
        /// </summary>
        List<DataItem> EnergyItemList = new List<DataItem>();
        /// <summary>
        /// Builds both lists once, so which items each batch reads is fixed when the object is
        /// created.
        /// </summary>
        public RegisterInfoClass(MeterBasicStatus basicstatus)
        {
            basicStatusClass = basicstatus;

            // ItemList ends with 49 entries: these 3, ten per phase for L1 to L3, 4 phase-free
            // values, 4 sag and swell limits, 2 power-failure counters and 6 sag and swell
            // counters.
            ItemList.Add(ClockTimeShiftTime);
            ItemList.Add(TimeThresholdForPowerFailure);
            ItemList.Add(DurationForPowerFailure);

            // Within each phase the order is: instantaneous voltage, average voltage,
            // instantaneous current, four active power values, two average reactive power values,
            // then average current.
            ItemList.Add(InstantVoltageL1);
            ItemList.Add(AverageVoltageL1);
            ItemList.Add(InstantCurrentL1);
            ItemList.Add(AverageActivePowerImportL1);
            ItemList.Add(AverageActivePowerExportL1);
            ItemList.Add(InstantActivePowerImportL1);
            ItemList.Add(InstantActivePowerExportL1);
            ItemList.Add(AverageReactivePowerImportL1);
            ItemList.Add(AverageReactivePowerExportL1);
            ItemList.Add(AverageCurrentL1);
            ItemList.Add(InstantVoltageL2);
            ItemList.Add(AverageVoltageL2);
            ItemList.Add(InstantCurrentL2);
            ItemList.Add(AverageActivePowerImportL2);
            ItemList.Add(AverageActivePowerExportL2);
            ItemList.Add(InstantActivePowerImportL2);
            ItemList.Add(InstantActivePowerExportL2);
            ItemList.Add(AverageReactivePowerImportL2);
            ItemList.Add(AverageReactivePowerExportL2);
            ItemList.Add(AverageCurrentL2);
            ItemList.Add(InstantVoltageL3);
            ItemList.Add(AverageVoltageL3);
            ItemList.Add(InstantCurrentL3);
            ItemList.Add(AverageActivePowerImportL3);
            ItemList.Add(AverageActivePowerExportL3);
            ItemList.Add(InstantActivePowerImportL3);
            ItemList.Add(InstantActivePowerExportL3);
            ItemList.Add(AverageReactivePowerImportL3);
            ItemList.Add(AverageReactivePowerExportL3);
            ItemList.Add(AverageCurrentL3);
            ItemList.Add(InstantActivePowerImport);
            ItemList.Add(InstantActivePowerExport);
            ItemList.Add(InstantActivePower);
            ItemList.Add(InstantCurrentTotal);
            ItemList.Add(ThresholdForVoltageSag);
            ItemList.Add(TimeThresholdForVoltageSag);
            ItemList.Add(ThresholdForVoltageSwell);
            ItemList.Add(TimeThresholdForVoltageSwell);
            ItemList.Add(NumberOfPowerFailure);
            ItemList.Add(NumberOfLongPowerFailure);
            ItemList.Add(NumberOfVoltageSagsL1);
            ItemList.Add(NumberOfVoltageSagsL2);
            ItemList.Add(NumberOfVoltageSagsL3);
            ItemList.Add(NumberOfVoltageSwellsL1);
            ItemList.Add(NumberOfVoltageSwellsL2);
            ItemList.Add(NumberOfVoltageSwellsL3);

            // Each energy total is followed by its two rate values, so the 18 base entries are
            // read in the order total, Rate1, Rate2.
            EnergyItemList.Add(ActiveEnergyImport);
            EnergyItemList.Add(ActiveEnergyImportRate1);
            EnergyItemList.Add(ActiveEnergyImportRate2);
            EnergyItemList.Add(ActiveEnergyExport);
            EnergyItemList.Add(ActiveEnergyExportRate1);
            EnergyItemList.Add(ActiveEnergyExportRate2);
            EnergyItemList.Add(ReactiveEnergyQ1);
            EnergyItemList.Add(ReactiveEnergyQ1Rate1);
            EnergyItemList.Add(ReactiveEnergyQ1Rate2);
            EnergyItemList.Add(ReactiveEnergyQ2);
            EnergyItemList.Add(ReactiveEnergyQ2Rate1);
            EnergyItemList.Add(ReactiveEnergyQ2Rate2);
            EnergyItemList.Add(ReactiveEnergyQ3);
            EnergyItemList.Add(ReactiveEnergyQ3Rate1);
            EnergyItemList.Add(ReactiveEnergyQ3Rate2);
            EnergyItemList.Add(ReactiveEnergyQ4);
            EnergyItemList.Add(ReactiveEnergyQ4Rate1);
            EnergyItemList.Add(ReactiveEnergyQ4Rate2);
            // The meter type is taken from Global only here, at construction. Changing Global
            // later does not add or remove the R items for an existing instance.
            if ((Global.metertype == EN_MeterType.Mt_Amber) && (Global.meterSubType ==EN_MeterSubType.ms_Diamond))
            {
                EnergyItemList.Add(REActiveEnergyImportR);
                EnergyItemList.Add(REActiveEnergyImportARate1);
                EnergyItemList.Add(REActiveEnergyImportARate2);
                EnergyItemList.Add(REActiveEnergyExportR);
                EnergyItemList.Add(REActiveEnergyExportARate1);
                EnergyItemList.Add(REActiveEnergyExportARate2);
            }

        }
        /// <summary>
        /// Reads every item in ItemList in order with the given operator. The operator is passed on
        /// without a null check, so what happens on null is left to DataItem.Read.
        /// </summary>
        public void Read(DLMSOperator dlmsoper)
        {
            // Progress is reported with 1 before the first item and again after each item. The 0
            // in the finally block runs whether the loop finishes or an item read throws.
            UpdateProgress(1);
            try
            {
                foreach (DataItem item in ItemList)
                {
                    // An exception from any item stops the loop, so the items after it are not
                    // read in this call.
                    item.Read(dlmsoper, true);
                    UpdateProgress(1);
                }
            }
            catch (System.Exception ex)
            {

                throw ex;
            }
            finally
            {
                UpdateProgress(0);
            }
        }
        /// <summary>
        /// Follows the same pattern as Read, but over EnergyItemList, and reports 20 instead of 1
        /// after each item.
        /// </summary>
        public void ReadEnergy(DLMSOperator dlmsoper)
        {
            UpdateProgress(1);
            try
            {
                // If the list were empty, only the opening 1 and the closing 0 progress calls
                // would be made.
                foreach (DataItem item in EnergyItemList)
                {
                    item.Read(dlmsoper, true);
                    UpdateProgress(20);
                }
            }
            catch (System.Exception ex)
            {

                throw ex;
            }
            finally
            {
                // As in Read, the 0 report runs even when an energy read throws, before the
                // exception reaches the caller.
                UpdateProgress(0);
            }
        }
    }
}
