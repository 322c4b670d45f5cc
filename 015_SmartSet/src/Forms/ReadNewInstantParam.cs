/*
 * Reads a meter's instantaneous values over a DLMS connection and shows them as label/value rows
 * in the owner-drawn list view. The Read button picks a single-phase or three-phase list of items,
 * has the meter's basic-status object load and read that list through the shared DLMSOperator,
 * then fills the list view from the results and empties the item list again. ReadInstantValues
 * instead fetches fixed OBIS codes one at a time, by meter type and subtype, storing each value on
 * the meter's basic-status object and adding rows of two label/value pairs through AddListItem.
 * The two draw handlers paint the header and tint the label columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Util;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms
{
    /// <summary>
    /// Meter instantaneous parameters.
    /// </summary>
    public partial class ReadNewInstantParam : BasicForm
    {
        /// <summary>
        /// DLMS connection used for every read; it is supplied by the caller and is only read here,
        /// never created.
        /// </summary>
        protected DLMSOperator dlmsoper;
        /// <summary>
        /// Meter whose basic-status object holds both the item list and the values read; it stays
        /// null when the form is built with the parameterless or load-profile constructor.
        /// </summary>
        protected MeterClass meter;
        /// <summary>
        /// Profile set only by the load-profile constructor; nothing else in this class reads it.
        /// </summary>
        private LoadProfileClass instantousprofile;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReadNewInstantParam()
        {
            // Leaves dlmsoper and meter null, so LoadRegisterInfo shows no rows until both are
            // assigned.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReadNewInstantParam(DLMSOperator _dlmsoper, MeterClass _meter)
        {
            // InitializeComponent runs before the fields are assigned, and the Load handler that
            // reads meter is only wired here and fires later, so the order is safe for the first
            // display.
            InitializeComponent();
            dlmsoper = _dlmsoper;
            meter = _meter;
        }

        /// <summary>
        /// Sets the connection and the profile but not meter, so reads that go through meter cannot
        /// find a basic-status object from this form alone.
        /// </summary>
        public ReadNewInstantParam(DLMSOperator _dlmsoper, LoadProfileClass _instantousprofile)
        {
            // Builds the same controls as the other constructors, so the list view and buttons
            // exist whatever source is passed.
            InitializeComponent();
            dlmsoper = _dlmsoper;
            instantousprofile = _instantousprofile;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read with the clicked button; End sits in
            // finally so it still runs when a read throws.
            Global.Start((Button)sender, this);
            try
            {
                // Holds the item list to request; which constant array is used depends only on
                // whether the meter is single-phase.
                string[] instantParamsOccurence;
                // Single-phase meters use the SP list, all others the TP list; the two lists can
                // differ in which phase items they ask for.
                if (meter.issp)
                {
                    instantParamsOccurence = ReadParamsConst.TutaInstParamsSP;
                }
                else
                {
                    instantParamsOccurence = ReadParamsConst.TutaInstParamsTP;
                }

                // Loading must come before reading, because the read fills results for the items
                // the load has just put into basicStatusList.
                meter.meterbasicstatus.LoadMeterBasicStatusList(instantParamsOccurence);
                // Results land on the DataItem entries in basicStatusList; entries the meter does
                // not answer keep a null Result, which LoadRegisterInfo shows as "--".
                meter.meterbasicstatus.readMeterBasicStatusList(dlmsoper);

                // Rebuilds the list view from the freshly read basicStatusList, one two-column row
                // per item.
                LoadRegisterInfo(1);
                // Emptied after display, so the rows stay on screen while the next Load or Read
                // starts from an empty list rather than re-showing these results.
                meter.meterbasicstatus.basicStatusList.Clear();
            }
            catch (Exception ex)
            {
                // Any failure during load, read or display ends the read and is reported in the
                // status area as an error, not raised to the caller.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs on success and on failure alike, pairing with Global.Start above.
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Runs once when the form first shows, after the constructors have set the fields.
        /// </summary>
        private void ReadInstantParam_Load(object sender, EventArgs e)
        {
            // Shows whatever basicStatusList already holds when the form opens; once a read has
            // cleared it, this gives an empty list.
            LoadRegisterInfo(2);
            // Column widths are set after the rows are filled; see InitColumnWidth for when they
            // change at all.
            InitColumnWidth();
            // In view mode the Read button is hidden, so the form only displays; every other show
            // type keeps it visible.
            btn_read.Visible = (showType != EN_ShowType.ST_View);
        }

        /// <summary>
        /// Splits the width between label columns (238) and value columns (80), but only when the
        /// list has exactly four columns; the designer creates two, so with that layout the
        /// designer widths 233 and 314 stay.
        /// </summary>
        private void InitColumnWidth()
        {
            if (lv_Result.Columns.Count == 4)
            {
                lv_Result.Columns[0].Width = 238;
                lv_Result.Columns[1].Width = 80;
                lv_Result.Columns[2].Width = 238;
                lv_Result.Columns[3].Width = 80;
            }
        }

        #region Read meter items

        /// <summary>
        /// Read meter instant values.
        /// </summary>
        protected virtual void ReadInstantValues()
        {
            // Nothing is read or shown when the meter has no basic-status object; every later step
            // writes into it.
            if (meter.meterbasicstatus != null)
            {
                // India meters begin with billing date and count; every other type begins with
                // tariff and event counters.
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    ShowStatusText(Const.S_ReadBillDate);
                    // Uses class 3 attribute 2 for the billing date, and the raw text goes through
                    // ParseIllegalDate before it is stored, then through ParseDate again for
                    // display.
                    meter.meterbasicstatus.billdate = Global.ParseIllegalDate(Global.GetOBISValue(dlmsoper, " 0.0.0.1.2.255", "3", 2));
                    ShowStatusText(Const.S_ReadBillCount);
                    // Class "1" with attribute 2 reads the value attribute of a DLMS Data object;
                    // class "3" elsewhere is a Register and "4" an Extended Register, always
                    // attribute 2.
                    meter.meterbasicstatus.billcnt = Global.GetOBISValue(dlmsoper, "0.0.0.1.0.255", "1", 2);
                    // This row is built by hand rather than through AddListItem, but gives the
                    // same four cells: label, value, label, value.
                    ListViewItem item = new ListViewItem();
                    item.Text = Const.S_BillDate;
                    item.SubItems.Add(Global.ParseDate(meter.meterbasicstatus.billdate));
                    item.SubItems.Add(Const.S_BillCount);
                    item.SubItems.Add(meter.meterbasicstatus.billcnt);
                    lv_Result.Items.Add(item);
                    // Progress moves in steps of 10; the final call with 0 closes the run.
                    UpdateProgress(10);
                }
                else
                {
                    // Non-India meters show the active energy and demand tariffs side by side in
                    // one row.
                    meter.meterbasicstatus.CurrentEnergyTariff = Global.GetOBISValue(dlmsoper, "0.0.96.14.0.255", "1", 2);
                    meter.meterbasicstatus.CurrentDemandTariff = Global.GetOBISValue(dlmsoper, "0.0.96.14.1.255", "1", 2);
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Currently energy tariff", meter.meterbasicstatus.CurrentEnergyTariff, "Currently demand tariff", meter.meterbasicstatus.CurrentDemandTariff }));

                    // Reverse-energy and power-failure counts share the next row.
                    meter.meterbasicstatus.EnergyReverseCount = Global.GetOBISValue(dlmsoper, "1.0.94.98.43.255", "1", 2);
                    meter.meterbasicstatus.PowerFailCount = Global.GetOBISValue(dlmsoper, "0.0.96.7.21.255", "1", 2);
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Number of energy reverse", meter.meterbasicstatus.EnergyReverseCount, "Number of power failures", meter.meterbasicstatus.PowerFailCount }));

                    // The measure channel status is read only on Diamond meters, or on IvoryN
                    // meters whose subtype is Ivory, and then only for single-phase meters.
                    if (Global.meterSubType == EN_MeterSubType.ms_Diamond ||
                       (Global.meterSubType == EN_MeterSubType.ms_Ivory && Global.ivoryType == EN_IvoryType.it_IvoryN))
                    {
                        // Inside the subtype test, this further limits the read to single-phase
                        // meters; three-phase Diamond or IvoryN meters get no channel-status row.
                        if (meter.issp)
                        {
                            // The raw value is stored as read, and only the displayed text is
                            // passed through ParseMeasureChnlStatus.
                            meter.meterbasicstatus.MeasureChnlStatus =
                                Global.GetOBISValue(dlmsoper, "1.0.94.98.28.255", "1", 2);
                            // The two empty strings fill the second pair so the row still has four
                            // cells.
                            lv_Result.Items.Add(new ListViewItem(new string[] { "Measure channel status", Global.ParseMeasureChnlStatus(meter.meterbasicstatus.MeasureChnlStatus), "", "" }));
                        }
                    }
                }

                // These four counters are India-only, so a non-India meter reaches the energy
                // section without them.
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    ShowStatusText("Reading tamper count...");
                    meter.meterbasicstatus.tprcnt = Global.GetOBISValue(dlmsoper, "0.0.94.91.0.255", "1", 2);
                    ShowStatusText("Reading power failures count...");
                    meter.meterbasicstatus.pwfailcnt = Global.GetOBISValue(dlmsoper, "0.0.96.7.0.255", "1", 2);
                    ShowStatusText("Reading programming count...");
                    meter.meterbasicstatus.pgcnt = Global.GetOBISValue(dlmsoper, "0.0.96.2.0.255", "1", 2);
                    ShowStatusText("Reading power failure duration...");
                    // Power-failure duration is read from a Register (class 3), whereas the three
                    // counts above use Data objects (class 1).
                    meter.meterbasicstatus.pwfaildur = Global.GetOBISValue(dlmsoper, "0.0.94.91.8.255", "3", 2);


                    // Two pairs per row: tamper beside power failures, then programming count
                    // beside failure duration.
                    AddListItem(Const.S_TamperCount, meter.meterbasicstatus.tprcnt, Const.S_PowerFailCount, meter.meterbasicstatus.pwfailcnt);
                    AddListItem(Const.S_ProgramCount, meter.meterbasicstatus.pgcnt, Const.S_PowerFailDuration, meter.meterbasicstatus.pwfaildur);
                }

                UpdateProgress(10);
                // For India meters, the energy items depend on the subtype. The Ivory subtype
                // reads total energies by quadrant, Diamond reads power, per-tariff energies and
                // maximum demand, and any other subtype reads no energy here.
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    // An India meter whose subtype is neither Ivory nor Diamond reads no energy
                    // items in this section.
                    if(Global.meterSubType == EN_MeterSubType.ms_Ivory)
                    {
                        ShowStatusText("Reading active energy...");
                        // Total active, reactive-lag, apparent and reactive-lead energy are read
                        // first and shown afterwards, two per row.
                        meter.meterbasicstatus.kwh = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", 2);
                        ShowStatusText("Reading reactive energy lag...");
                        meter.meterbasicstatus.kvarh_Lag = Global.GetOBISValue(dlmsoper, "1.0.5.8.0.255", "3", 2);
                        ShowStatusText("Reading apparent energy...");
                        meter.meterbasicstatus.kVAh = Global.GetOBISValue(dlmsoper, "1.0.9.8.0.255", "3", 2);
                        ShowStatusText("Reading reactive energy lead...");
                        meter.meterbasicstatus.kvarh_Lead = Global.GetOBISValue(dlmsoper, "1.0.8.8.0.255", "3", 2);

                        AddListItem(Const.S_ActiveEnergy, meter.meterbasicstatus.kwh, Const.S_ReactiveEnergyLag, meter.meterbasicstatus.kvarh_Lag);
                        AddListItem(Const.S_AppEnergy, meter.meterbasicstatus.kVAh, Const.S_ReactiveEnergyLead, meter.meterbasicstatus.kvarh_Lead);
                    }
                    else if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                    {
                        ShowStatusText("Reading power items...");
                        // Positive active and reactive power go into one row before the energy
                        // block.
                        meter.meterbasicstatus.PlusActivePower = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", 2);
                        meter.meterbasicstatus.PlusReactivePower = Global.GetOBISValue(dlmsoper, "1.0.3.7.0.255", "3", 2);
                        AddListItem(Const.S_PlusActivePower, meter.meterbasicstatus.PlusActivePower, Const.S_PlusReactivePower, meter.meterbasicstatus.PlusReactivePower);
                        ShowStatusText("Reading energy items...");
                        // The total and tariffs 1 to 4 of active energy are read, then the same
                        // five reactive readings, so each row can pair the active and reactive
                        // value for the same tariff.
                        meter.meterbasicstatus.kwh = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", 2);
                        meter.meterbasicstatus.CumulativeEnergyT1 = Global.GetOBISValue(dlmsoper, "1.0.1.8.1.255", "3", 2);
                        meter.meterbasicstatus.CumulativeEnergyT2 = Global.GetOBISValue(dlmsoper, "1.0.1.8.2.255", "3", 2);
                        meter.meterbasicstatus.CumulativeEnergyT3 = Global.GetOBISValue(dlmsoper, "1.0.1.8.3.255", "3", 2);
                        meter.meterbasicstatus.CumulativeEnergyT4 = Global.GetOBISValue(dlmsoper, "1.0.1.8.4.255", "3", 2);

                        meter.meterbasicstatus.CumulativeReaEnergy = Global.GetOBISValue(dlmsoper, "1.0.3.8.0.255", "3", 2);
                        meter.meterbasicstatus.CumulativeReaEnergyT1 = Global.GetOBISValue(dlmsoper, "1.0.3.8.1.255", "3", 2);
                        meter.meterbasicstatus.CumulativeReaEnergyT2 = Global.GetOBISValue(dlmsoper, "1.0.3.8.2.255", "3", 2);
                        meter.meterbasicstatus.CumulativeReaEnergyT3 = Global.GetOBISValue(dlmsoper, "1.0.3.8.3.255", "3", 2);
                        meter.meterbasicstatus.CumulativeReaEnergyT4 = Global.GetOBISValue(dlmsoper, "1.0.3.8.4.255", "3", 2);

                        // Row order is total first, then T1 to T4; the stored kwh value serves as
                        // the active total.
                        AddListItem(Const.S_CumulativeEnergy, meter.meterbasicstatus.kwh, Const.S_CumulativeReaEnergy, meter.meterbasicstatus.CumulativeReaEnergy);
                        AddListItem(Const.S_CumulativeEnergyT1, meter.meterbasicstatus.CumulativeEnergyT1, Const.S_CumulativeReaEnergyT1, meter.meterbasicstatus.CumulativeReaEnergyT1);
                        AddListItem(Const.S_CumulativeEnergyT2, meter.meterbasicstatus.CumulativeEnergyT2, Const.S_CumulativeReaEnergyT2, meter.meterbasicstatus.CumulativeReaEnergyT2);
                        AddListItem(Const.S_CumulativeEnergyT3, meter.meterbasicstatus.CumulativeEnergyT3, Const.S_CumulativeReaEnergyT3, meter.meterbasicstatus.CumulativeReaEnergyT3);
                        AddListItem(Const.S_CumulativeEnergyT4, meter.meterbasicstatus.CumulativeEnergyT4, Const.S_CumulativeReaEnergyT4, meter.meterbasicstatus.CumulativeReaEnergyT4);

                        ShowStatusText("Reading maximum demand...");
                        // Maximum demand uses class 4, the Extended Register, unlike the class 3
                        // energy reads.
                        meter.meterbasicstatus.PlusActiveMaximumDemand =
                            Global.GetOBISValue(dlmsoper, "1.0.1.6.0.255", "4", 2);

                        // Maximum demand has no partner, so the second pair is left empty.
                        AddListItem(Const.S_PlusActiveMaximumDemand, meter.meterbasicstatus.PlusActiveMaximumDemand, "", "");

                    }


                }
                else if (Global.metertype == EN_MeterType.Mt_Melsazo || Global.metertype == EN_MeterType.Mt_TuNa)
                {
                    // Melsazo and TuNa meters read five energy totals; any other non-India type
                    // skips energy altogether.
                    ShowStatusText("Reading A...");
                    meter.meterbasicstatus.ActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.15.8.0.255", "3", 2);
                    ShowStatusText("Reading +A...");
                    meter.meterbasicstatus.ImportActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", 2);
                    ShowStatusText("Reading -A...");
                    meter.meterbasicstatus.ExportActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.2.8.0.255", "3", 2);
                    ShowStatusText("Reading +R...");
                    meter.meterbasicstatus.ImportReactiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.3.8.0.255", "3", 2);
                    ShowStatusText("Reading -R...");
                    meter.meterbasicstatus.ExportReactiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.4.8.0.255", "3", 2);

                    // Combined active energy gets a row alone; import and export pairs follow.
                    AddListItem("A", meter.meterbasicstatus.ActiveEnergy, "", "");
                    AddListItem("+A", meter.meterbasicstatus.ImportActiveEnergy, "-A", meter.meterbasicstatus.ExportActiveEnergy);
                    AddListItem("+R", meter.meterbasicstatus.ImportReactiveEnergy, "-R", meter.meterbasicstatus.ExportReactiveEnergy);
                }
                // This step is counted even when no energy was read for the meter type.
                UpdateProgress(10);

                ShowStatusText("Reading frequency...");
                // Frequency is the one quantity read for every meter type that reaches this point.
                meter.meterbasicstatus.Freq = Global.GetOBISValue(dlmsoper, "1.0.14.7.0.255", "3", 2);
                AddListItem(Const.S_Frequency, meter.meterbasicstatus.Freq, "", "");
                // Melsazo and TuNa get per-phase power, voltage, current and power factor, India
                // gets the R/Y/B phase block below, and any other type stops after frequency.
                if (Global.metertype == EN_MeterType.Mt_Melsazo || Global.metertype == EN_MeterType.Mt_TuNa)
                {
                    ShowStatusText("Reading P...");
                    // Single-phase meters skip the L1 to L3 reads and only fetch the totals, so on
                    // them P_FA to P_FC keep whatever values they held before.
                    if (!meter.issp)
                    {
                        meter.meterbasicstatus.P_FA = Global.GetOBISValue(dlmsoper, "1.0.21.7.0.255", "3", 2);
                        meter.meterbasicstatus.P_FB = Global.GetOBISValue(dlmsoper, "1.0.41.7.0.255", "3", 2);
                        meter.meterbasicstatus.P_FC = Global.GetOBISValue(dlmsoper, "1.0.61.7.0.255", "3", 2);
                    }
                    meter.meterbasicstatus.P_FT = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", 2);

                    ShowStatusText("Reading Q...");

                    if (!meter.issp)
                    {
                        meter.meterbasicstatus.Q_FA = Global.GetOBISValue(dlmsoper, "1.0.23.7.0.255", "3", 2);
                        meter.meterbasicstatus.Q_FB = Global.GetOBISValue(dlmsoper, "1.0.43.7.0.255", "3", 2);
                        meter.meterbasicstatus.Q_FC = Global.GetOBISValue(dlmsoper, "1.0.63.7.0.255", "3", 2);
                    }
                    // Total reactive power is read on both phase types, as with P_FT above.
                    meter.meterbasicstatus.Q_FT = Global.GetOBISValue(dlmsoper, "1.0.3.7.0.255", "3", 2);

                    // The per-phase rows are only added on three-phase meters, so single-phase
                    // meters show the totals row alone.
                    if (!meter.issp)
                    {
                        AddListItem("+P-L1", meter.meterbasicstatus.P_FA, "+Q-L1", meter.meterbasicstatus.Q_FA);
                        AddListItem("+P-L2", meter.meterbasicstatus.P_FB, "+Q-L2", meter.meterbasicstatus.Q_FB);
                        AddListItem("+P-L3", meter.meterbasicstatus.P_FC, "+Q-L3", meter.meterbasicstatus.Q_FC);
                    }
                    AddListItem("+P-Total", meter.meterbasicstatus.P_FT, "+Q-Total", meter.meterbasicstatus.Q_FT);
                    UpdateProgress(10);
                    // Export (reverse) power per phase and in total is read only for three-phase
                    // TuNa meters; Melsazo never shows these rows.
                    if (Global.metertype == EN_MeterType.Mt_TuNa && !meter.issp)
                    {
                        meter.meterbasicstatus.P_RT = Global.GetOBISValue(dlmsoper, "1.0.2.7.0.255", "3", 2);
                        meter.meterbasicstatus.P_RA = Global.GetOBISValue(dlmsoper, "1.0.22.7.0.255", "3", 2);
                        meter.meterbasicstatus.P_RB = Global.GetOBISValue(dlmsoper, "1.0.42.7.0.255", "3", 2);
                        meter.meterbasicstatus.P_RC = Global.GetOBISValue(dlmsoper, "1.0.62.7.0.255", "3", 2);

                        meter.meterbasicstatus.Q_RT = Global.GetOBISValue(dlmsoper, "1.0.4.7.0.255", "3", 2);
                        meter.meterbasicstatus.Q_RA = Global.GetOBISValue(dlmsoper, "1.0.24.7.0.255", "3", 2);
                        meter.meterbasicstatus.Q_RB = Global.GetOBISValue(dlmsoper, "1.0.44.7.0.255", "3", 2);
                        meter.meterbasicstatus.Q_RC = Global.GetOBISValue(dlmsoper, "1.0.64.7.0.255", "3", 2);

                        // Each row pairs the export active and export reactive power of one phase,
                        // and the totals follow last.
                        AddListItem("-P-L1", meter.meterbasicstatus.P_RA, "-Q-L1", meter.meterbasicstatus.Q_RA);
                        AddListItem("-P-L2", meter.meterbasicstatus.P_RB, "-Q-L2", meter.meterbasicstatus.Q_RB);
                        AddListItem("-P-L3", meter.meterbasicstatus.P_RC, "-Q-L3", meter.meterbasicstatus.Q_RC);
                        AddListItem("-P-Total", meter.meterbasicstatus.P_RT, "-Q-Total", meter.meterbasicstatus.Q_RT);
                    }
                    ShowStatusText("Reading S...");

                    if (!meter.issp)
                    {
                        // Apparent power per phase is read and shown only on three-phase meters,
                        // one value per row.
                        meter.meterbasicstatus.S_FA = Global.GetOBISValue(dlmsoper, "1.0.29.7.0.255", "3", 2);
                        meter.meterbasicstatus.S_FB = Global.GetOBISValue(dlmsoper, "1.0.49.7.0.255", "3", 2);
                        meter.meterbasicstatus.S_FC = Global.GetOBISValue(dlmsoper, "1.0.69.7.0.255", "3", 2);

                        AddListItem("+S-L1", meter.meterbasicstatus.S_FA, "", "");
                        AddListItem("+S-L2", meter.meterbasicstatus.S_FB, "", "");
                        AddListItem("+S-L3", meter.meterbasicstatus.S_FC, "", "");
                    }
                    // The apparent-power total is read on both phase types.
                    meter.meterbasicstatus.S_FT = Global.GetOBISValue(dlmsoper, "1.0.9.7.0.255", "3", 2);
                    AddListItem("+S-Total", meter.meterbasicstatus.S_FT, "", "");

                    UpdateProgress(10);

                    if (Global.metertype == EN_MeterType.Mt_TuNa)
                    {
                        // The neutral current is a TuNa-only reading.
                        meter.meterbasicstatus.CurrentNPhase = Global.GetOBISValue(dlmsoper, "1.0.91.7.0.255", "3", 2);
                        AddListItem("Current  N phase", meter.meterbasicstatus.CurrentNPhase, "", "");
                    }

                    ShowStatusText("Reading U...");
                    // L1 voltage and current are read on both phase types; L2 and L3 are added
                    // only when the meter is three-phase.
                    meter.meterbasicstatus.VA = Global.GetOBISValue(dlmsoper, "1.0.32.7.0.255", "3", 2);
                    if (!meter.issp)
                    {
                        meter.meterbasicstatus.VB = Global.GetOBISValue(dlmsoper, "1.0.52.7.0.255", "3", 2);
                        meter.meterbasicstatus.VC = Global.GetOBISValue(dlmsoper, "1.0.72.7.0.255", "3", 2);
                    }
                    UpdateProgress(10);
                    ShowStatusText("Reading I...");
                    meter.meterbasicstatus.IA = Global.GetOBISValue(dlmsoper, "1.0.31.7.0.255", "3", 2);
                    if (!meter.issp)
                    {
                        meter.meterbasicstatus.IB = Global.GetOBISValue(dlmsoper, "1.0.51.7.0.255", "3", 2);
                        meter.meterbasicstatus.IC = Global.GetOBISValue(dlmsoper, "1.0.71.7.0.255", "3", 2);
                    }
                    // Each row pairs voltage and current for one phase.
                    AddListItem("U-L1", meter.meterbasicstatus.VA, "I-L1", meter.meterbasicstatus.IA);
                    if (!meter.issp)
                    {
                        AddListItem("U-L2", meter.meterbasicstatus.VB, "I-L2", meter.meterbasicstatus.IB);
                        AddListItem("U-L3", meter.meterbasicstatus.VC, "I-L3", meter.meterbasicstatus.IC);
                    }

                    ShowStatusText("Reading PF...");
                    // On single-phase meters only the L1 power factor is read; the total is read
                    // and listed only on three-phase meters.
                    meter.meterbasicstatus.Pf_A = Global.GetOBISValue(dlmsoper, "1.0.33.7.0.255", "3", 2);
                    if (!meter.issp)
                    {
                        meter.meterbasicstatus.Pf_B = Global.GetOBISValue(dlmsoper, "1.0.53.7.0.255", "3", 2);
                        meter.meterbasicstatus.Pf_C = Global.GetOBISValue(dlmsoper, "1.0.73.7.0.255", "3", 2);
                        meter.meterbasicstatus.Pf_T = Global.GetOBISValue(dlmsoper, "1.0.13.7.0.255", "3", 2);
                    }

                    AddListItem("PF-L1", meter.meterbasicstatus.Pf_A, "", "");
                    if (!meter.issp)
                    {
                        AddListItem("PF-L2", meter.meterbasicstatus.Pf_B, "", "");
                        AddListItem("PF-L3", meter.meterbasicstatus.Pf_C, "", "");
                        AddListItem("PF-Total", meter.meterbasicstatus.Pf_T, "", "");
                    }

                }
                else if (Global.metertype == EN_MeterType.Mt_India)
                {
                    ShowStatusText("Reading voltage...");
                    // India meters always read all three phases here, with no single-phase check.
                    meter.meterbasicstatus.VA = Global.GetOBISValue(dlmsoper, "1.0.32.7.0.255", "3", 2);
                    meter.meterbasicstatus.VB = Global.GetOBISValue(dlmsoper, "1.0.52.7.0.255", "3", 2);
                    meter.meterbasicstatus.VC = Global.GetOBISValue(dlmsoper, "1.0.72.7.0.255", "3", 2);

                    ShowStatusText("Reading current...");
                    meter.meterbasicstatus.IA = Global.GetOBISValue(dlmsoper, "1.0.31.7.0.255", "3", 2);
                    meter.meterbasicstatus.IB = Global.GetOBISValue(dlmsoper, "1.0.51.7.0.255", "3", 2);
                    meter.meterbasicstatus.IC = Global.GetOBISValue(dlmsoper, "1.0.71.7.0.255", "3", 2);

                    // Rows pair voltage and current per phase, labelled by the R, Y and B phase
                    // names.
                    AddListItem("Voltage-Rph", meter.meterbasicstatus.VA, "Current-Rph", meter.meterbasicstatus.IA);
                    AddListItem("Voltage-Yph", meter.meterbasicstatus.VB, "Current-Yph", meter.meterbasicstatus.IB);
                    AddListItem("Voltage-Bph", meter.meterbasicstatus.VC, "Current-Bph", meter.meterbasicstatus.IC);

                    ShowStatusText("Reading PF...");
                    meter.meterbasicstatus.Pf_A = Global.GetOBISValue(dlmsoper, "1.0.33.7.0.255", "3", 2);
                    meter.meterbasicstatus.Pf_B = Global.GetOBISValue(dlmsoper, "1.0.53.7.0.255", "3", 2);
                    meter.meterbasicstatus.Pf_C = Global.GetOBISValue(dlmsoper, "1.0.73.7.0.255", "3", 2);
                    meter.meterbasicstatus.Pf_T = Global.GetOBISValue(dlmsoper, "1.0.13.7.0.255", "3", 2);

                    // Each power factor gets its own row, with the total last.
                    AddListItem("PF-Rph", meter.meterbasicstatus.Pf_A, "", "");
                    AddListItem("PF-Yph", meter.meterbasicstatus.Pf_B, "", "");
                    AddListItem("PF-Bph", meter.meterbasicstatus.Pf_C, "", "");
                    AddListItem("PF-Total", meter.meterbasicstatus.Pf_T, "", "");
                }

                // Zero closes the progress after the stepped calls above.
                UpdateProgress(0);
                ShowStatusText(Const.S_ReadBasicStatusEnd);
                // The end message goes both to this form's status area and to the meter object's
                // own state text.
                meter.ShowStateText(Const.S_ReadBasicStatusEnd, en_state.en_normal);

            }
        }

        /// <summary>
        /// Adds one row of four cells, filling columns 0 to 3 as label, value, label, value; empty
        /// strings give an unused half row.
        /// </summary>
        protected void AddListItem(string p, string p_2, string p_3, string p_4)
        {
            ListViewItem item = new ListViewItem();
            item.Text = p;
            item.SubItems.Add(p_2);
            item.SubItems.Add(p_3);
            item.SubItems.Add(p_4);

            lv_Result.Items.Add(item);
        }

        #endregion

        /// <summary>
        /// Load register info
        /// </summary>
       private void LoadRegisterInfo(int iFlag)
        {
           
        
            // This new list only satisfies the null test below; it is replaced by the meter's own
            // list before use.
            List<DataItem> dataitems = new List<DataItem>();
            // Clearing first means each call shows only the current contents of basicStatusList,
            // never earlier rows.
            lv_Result.Items.Clear();
            
            #region Display read-outs in LIst View
            // With a null meter the list view is left empty; the dataitems test is always true
            // because the list was just created.
            if ( dataitems != null && meter != null)
            {
                string value = "";
                // Takes the meter's list itself, not a copy, so clearing it later in
                // btn_read_Click also empties this reference.
                dataitems = meter.meterbasicstatus.basicStatusList;
                for (int index = 0; index < dataitems.Count; index++)
                {

                    // A null Result shows as "--"; any other result is shown through its ToString
                    // text.
                    value = dataitems[index].Result == null ? "--" : dataitems[index].Result.ToString();
                 
                       // Only two cells are given, matching the Item and Value columns of the
                       // designer layout.
                       lv_Result.Items.Add(new ListViewItem(new string[] { dataitems[index].Name, value}));
                 
                    
                }
            }
            #endregion
        }

        /// <summary>
        /// Owner-drawn cells: columns 0 and 2 are the label columns of a four-cell row, and only
        /// they get a background fill.
        /// </summary>
        protected void lv_Result_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Text is centred vertically in every cell, tinted or not.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter;
            // Even indexes give the label columns, e.g. 0 and 2, while 1 and 3 keep the default
            // background.
            if (e.ColumnIndex % 2 == 0)
            {
                Rectangle rc = e.Bounds;
                // Shrinking the rectangle by one pixel on each side keeps the fill off the grid
                // lines, so the borders stay visible.
                rc.Inflate(-1, -1);
                e.Graphics.FillRectangle(Brushes.LightYellow, rc);
            }
            // Text is drawn after the fill so it appears on top of the yellow.
            e.DrawText(flags);
        }

        /// <summary>
        /// Draws only the header text, bold Arial 10 in black, inside the header bounds; no header
        /// background is painted.
        /// </summary>
        protected void lv_Result_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.DrawString(e.Header.Text,
                new Font(new FontFamily("Arial"), 10.0F, FontStyle.Bold),
                      Brushes.Black, e.Bounds);
        }

        /// <summary>
        /// Closing is left to whoever set onDelagateClose; when it is null the click does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                // The form does not close itself, so the delegate's target decides what happens to
                // it.
                this.onDelagateClose();
            }

        }

    }
}
