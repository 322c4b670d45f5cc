/*
 * Reads live values from an electricity meter over a DLMS connection and shows them as label and
 * value rows in tabbed list views on a borderless form. When the form loads, it removes the tab
 * pages that the current Global meter type and subtype do not use. It then fills the views from
 * values already held, either the meter's cached meterbasicstatus or an instantaneous profile,
 * without reading the meter. The Read button re-reads only what the selected page shows: each read
 * method stores results into meter.meterbasicstatus, and a matching load or show method turns
 * those fields into rows, so read and display layouts must stay in step. Global.metertype,
 * Global.meterSubType, meter.issp and character 5 of the meter type string decide which objects
 * are read and which rows appear.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using Utils;

namespace SmartSet.Forms
{
    /// <summary>
    /// ShowStatusText, UpdateProgress, onDelegateProgress, onDelagateClose and showType are not
    /// declared in this class; they come through BasicForm.
    /// </summary>
    public class ReadInstantParam : BasicForm
    {
        /// <summary>
        /// DLMS connection used by every meter read and by the LED read and set. Only the two
        /// two-argument constructors assign it. ReadBasicStatus skips all reads when it or meter is
        /// null.
        /// </summary>
        protected BLL.DLMSOperator dlmsoper;
        /// <summary>
        /// Meter whose meterbasicstatus holds both the cached values shown on load and the values
        /// each read writes back. Only the constructor taking a MeterClass sets it, so on the
        /// profile path it stays null.
        /// </summary>
        protected MeterClass meter;
        /// <summary>
        /// Profile handed to the second two-argument constructor. When it is non-null, the Load
        /// handler takes the profile branch instead of showing meter values.
        /// </summary>
        private LoadProfileClass instantousprofile;
        /// <summary>
        /// Assigned only in LoadSharkBasicStatus, from character 5 of meter.metertype ('A' gives
        /// true), and read by ReadSharkBasicStatus. It starts false and keeps its last value when
        /// the type string is too short to test.
        /// </summary>
        bool IsApusMeter = false;

        /// <summary>
        /// Designer container that owns imageList1; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tab_basic;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TabPage tab_MBus;
        private System.Windows.Forms.ListView lv_mbus;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TabPage tab_info;
        private System.Windows.Forms.ListView lv_meterinfo;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.TabPage tab_other;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tab_other1;
        private System.Windows.Forms.ListView lv_other;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.TabPage tab_message;
        private System.Windows.Forms.RichTextBox rtb_messagetext;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_messagecode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabPage tab_Energy;
        private System.Windows.Forms.ListView lv_Energy;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox textBoxSignalStrength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxNumberOfBaseStations;
        private System.Windows.Forms.TextBox textBoxNetworkId;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Inner tab control on the M-Bus page. Its selected page decides whether Read fetches the
        /// first or the second M-Bus view.
        /// </summary>
        private System.Windows.Forms.TabControl tc_MBus;
        private System.Windows.Forms.TabPage tab_MBus1;
        private System.Windows.Forms.TabPage tab_MBus2;
        private System.Windows.Forms.ListView lv_MBus2;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        /// <summary>
        /// Outer tab control. Its selected page decides what btn_read_Click reads, and the Load
        /// handler removes the pages the current meter type does not use.
        /// </summary>
        protected System.Windows.Forms.TabControl tabControlBaseState;
        protected System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.Button btn_read;
        /// <summary>
        /// Four-column Item/Value/Item/Value grid that shows two label and value pairs side by
        /// side. Every method that fills it passes four strings per row, with empty strings for an
        /// unused pair.
        /// </summary>
        protected System.Windows.Forms.ListView lv_Result;
        private System.Windows.Forms.TabPage tab_demand;
        private System.Windows.Forms.ListView lv_demand;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        /// <summary>
        /// Page for switching the meter's power LED. The designer marks it not visible, and the
        /// Load handler removes it for every type but Mt_Amber.
        /// </summary>
        private System.Windows.Forms.TabPage tab_amberLed;
        private System.Windows.Forms.Button buttonLedSet;
        private System.Windows.Forms.Button buttonLedRead;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonLedReactive;
        private System.Windows.Forms.RadioButton radioButtonLedActive;
        /// <summary>
        /// Grid-based demand page. Unlike tab_demand, the Load handler never removes it.
        /// </summary>
        private System.Windows.Forms.TabPage tab_demandgrid;
        private System.Windows.Forms.DataGridView dgv_demand;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgv_demandmax;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// With this constructor, dlmsoper, meter and instantousprofile all stay null, so the Load
        /// handler only prunes tabs, sets column widths and leaves every list empty.
        /// </summary>
        public ReadInstantParam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化I93对象
        /// </summary>
        public ReadInstantParam(BLL.DLMSOperator _dlmsoper, MeterClass _meter)
        {
            InitializeComponent();
            // The connection and meter are kept for later reads; nothing is read during
            // construction.
            dlmsoper = _dlmsoper;
            meter = _meter;
        }

        /// <summary>
        /// Builds the form to show an instantaneous load profile. meter stays null here, so only
        /// the Load handler's profile branch applies to this instance.
        /// </summary>
        public ReadInstantParam(BLL.DLMSOperator _dlmsoper, LoadProfileClass _instantousprofile)
        {
            InitializeComponent();
            dlmsoper = _dlmsoper;
            instantousprofile = _instantousprofile;
        }

        /// <summary>
        /// Reads only what the selected page shows. Global.Start and Global.End bracket the work
        /// with the clicked button and this form. The finally block makes End run even when a read
        /// throws. Any exception is caught here and shown as an error status, so it never leaves
        /// the click handler.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // The sender is cast to Button because only btn_read is wired to this handler in
            // InitializeComponent.
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                // Progress reports from the status object are routed to this form before any read
                // starts, so every read below reports through onDelegateProgress.
                meter.meterbasicstatus.onDelegateProgress = onDelegateProgress;
                // The M-Bus page is tested before the meter type, so it is read the same way for
                // every meter type that keeps this page.
                if (tabControlBaseState.SelectedTab == tab_MBus)
                {
                    // Both M-Bus views read into, and display from, the same MbusInfo object. If
                    // neither inner page is selected, nothing is read.
                    if (tc_MBus.SelectedTab == tab_MBus1)
                    {
                        // The read fills meterbasicstatus.MbusInfo first; the load then rebuilds
                        // lv_mbus from that object.
                        meter.meterbasicstatus.ReadMBusInfo(dlmsoper);
                        LoadMBusInfo(meter.meterbasicstatus.MbusInfo);
                    }
                    else if (tc_MBus.SelectedTab == tab_MBus2)
                    {
                        meter.meterbasicstatus.ReadMBus2Info(dlmsoper);
                        LoadMBus2Info(meter.meterbasicstatus.MbusInfo);
                    }
                }
                else if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    //amber表逐项读数
                    if (tabControlBaseState.SelectedTab == tab_info)
                    {
                        // Each Mt_Amber page has its own read and load pair. The read fills one
                        // part of meterbasicstatus, and the load rebuilds that page's list from
                        // it.
                        meter.meterbasicstatus.ReadMeterInfo(dlmsoper);
                        LoadMeterInfo(meter.meterbasicstatus.MeterInfo);
                    }
                    else if (tabControlBaseState.SelectedTab == tab_Energy)
                    {
                        // The Energy page and the basic page both display from RegisterInfo, but
                        // each calls its own read method before loading.
                        meter.meterbasicstatus.ReadEnergyInfo(dlmsoper);
                        LoadEnergyInfo(meter.meterbasicstatus.RegisterInfo);
                    }
                    else if (tabControlBaseState.SelectedTab == tab_basic)
                    {
                        // On Mt_Amber the basic page shows the register layout built by
                        // LoadRegisterInfo, not the instantaneous rows used for other types.
                        meter.meterbasicstatus.ReadRegisterInfo(dlmsoper);
                        LoadRegisterInfo(meter.meterbasicstatus.RegisterInfo);
                    }
                    else if (tabControlBaseState.SelectedTab == tab_other)
                    {
                        // The Other page has three inner pages. Two reads fill OtherInfo and
                        // GprsNetInfoObj, and three loads refresh the list, the message texts and
                        // the GPRS boxes.
                        meter.meterbasicstatus.ReadOtherInfo(dlmsoper);
                        meter.meterbasicstatus.ReadGprsNetworkInfo(dlmsoper);
                        LoadOtherInfo(meter.meterbasicstatus.OtherInfo);
                        // OtherInfo is read once above but feeds two views: lv_other and the
                        // consumer message page.
                        LoadMessageInfo(meter.meterbasicstatus.OtherInfo);
                        LoadGprsNetworkInfo(meter.meterbasicstatus.GprsNetInfoObj);
                    }
                    else if (tabControlBaseState.SelectedTab == tab_demand)
                    {
                        meter.meterbasicstatus.ReadDemandInfo(dlmsoper);
                        LoadDemandInfo(meter.meterbasicstatus.Demandinfo);
                    }
                }
                else
                {
                    //read basic
                    if (tabControlBaseState.SelectedTab == tab_basic)
                    {
                        // Outside Mt_Amber, only the basic page has a read. Mt_Melsazo meters of
                        // subtype ms_Diamond use a single list read, and every other type reads
                        // object by object through ReadBasicStatus.
                        if ((Global.metertype == EN_MeterType.Mt_Melsazo) && (Global.meterSubType == EN_MeterSubType.ms_Diamond))
                        {
                            ReadBasicStatusList();
                        }
                        else
                        {
                            // ReadBasicStatus catches HDLCException itself; any other exception it
                            // lets through ends in the catch below.
                            ReadBasicStatus();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // One failed read aborts the rest of the selected page's reads. Rows already added
                // stay in the list, and the message goes to the status line as an error.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs after success or failure, so every Global.Start above is paired with this
                // Global.End.
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Fills the second M-Bus view with ten four-column rows. Masters 2 and 6 sit side by side
        /// in the first five rows and masters 10 and 14 in the next five, each group as value,
        /// scaler, unit, status and capture time. The list is cleared first, so a null argument
        /// leaves it empty.
        /// </summary>
        private void LoadMBus2Info(MBusInfoClass mBusInfoClass)
        {
            lv_MBus2.Items.Clear();
            if (mBusInfoClass != null)
            {
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.MbusMaster2.Name, mBusInfoClass.MbusMaster2.Result, mBusInfoClass.MbusMaster6.Name, mBusInfoClass.MbusMaster6.Result }));
                // Scaler and unit rows have fixed labels because they come from ScalerUnit pairs
                // rather than named objects. Labels 1_2 and 2_2 pair with masters 2 and 6, and 3_2
                // and 4_2 below pair with masters 10 and 14.
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 1_2 Scaler", mBusInfoClass.mbusMaster2ScalerUnit.Scaler.ToString(), "M-Bus Master Value 2_2 Scaler", mBusInfoClass.mbusMaster6ScalerUnit.Scaler.ToString() }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 1_2 Unit", mBusInfoClass.mbusMaster2ScalerUnit.Unit, "M-Bus Master Value 2_2 Unit", mBusInfoClass.mbusMaster6ScalerUnit.Unit }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster2Status.Name, mBusInfoClass.mbusMaster2Status.Result, mBusInfoClass.mbusMaster6Status.Name, mBusInfoClass.mbusMaster6Status.Result }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster2CaptureTime.Name, mBusInfoClass.mbusMaster2CaptureTime.Result, mBusInfoClass.mbusMaster6CaptureTime.Name, mBusInfoClass.mbusMaster6CaptureTime.Result }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.MbusMaster10.Name, mBusInfoClass.MbusMaster10.Result, mBusInfoClass.MbusMaster14.Name, mBusInfoClass.MbusMaster14.Result }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 3_2 Scaler", mBusInfoClass.mbusMaster10ScalerUnit.Scaler.ToString(), "M-Bus Master Value 4_2 Scaler", mBusInfoClass.mbusMaster14ScalerUnit.Scaler.ToString() }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { "M-Bus Master Value 3_2 Unit", mBusInfoClass.mbusMaster10ScalerUnit.Unit, "M-Bus Master Value 4_2 Unit", mBusInfoClass.mbusMaster14ScalerUnit.Unit }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster10Status.Name, mBusInfoClass.mbusMaster10Status.Result, mBusInfoClass.mbusMaster14Status.Name, mBusInfoClass.mbusMaster14Status.Result }));
                lv_MBus2.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster10CaptureTime.Name, mBusInfoClass.mbusMaster10CaptureTime.Result, mBusInfoClass.mbusMaster14CaptureTime.Name, mBusInfoClass.mbusMaster14CaptureTime.Result }));
            }

        }

        /// <summary>
        /// Reads the basic status in one list request through ReadWithList and, on success, shows
        /// it with ShowBasicStatusList. On failure the status line shows the error message held by
        /// the DLMS class, and lv_Result is left as it was. Nothing happens when meter or its
        /// status object is null.
        /// </summary>
        private void ReadBasicStatusList()
        {
            if ((meter != null) && (meter.meterbasicstatus != null))
            {
                if (meter.meterbasicstatus.ReadWithList(dlmsoper))
                {
                    // The date-time value is copied into meter.metertime only when the list
                    // returned one. This happens before ShowBasicStatusList adds its time row; a
                    // null value keeps the previous meter time.
                    if (meter.meterbasicstatus.meterDateTime.Value != null)
                    {
                        meter.metertime = (CustomDateTime)meter.meterbasicstatus.meterDateTime.Value;
                    }

                    // The list is rebuilt only after a successful read, so a failed request never
                    // clears the rows shown before.
                    ShowBasicStatusList();
                    ShowStatusText(Const.S_Read + "basic status " + Const.S_Succ);
                }
                else
                {
                    // ReadWithList reports failure through its return value, so the reason is
                    // taken from GetClassDLMS.ErrorMessage instead of from an exception.
                    ShowStatusText(Const.S_Read + "basic status " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowBasicStatusList()
        {
            lv_Result.Items.Clear();
            if (meter != null)
            {
                // The meter time row is added first, right after the clear, so it heads the list.
                LoadMeterTime();

                // ms_DoryHK shows one tariff row with a fixed label. Other subtypes pair the
                // energy tariff, under its own Name, with the demand tariff.
                if (Global.meterSubType == EN_MeterSubType.ms_DoryHK)
                {
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Currently tariff", meter.meterbasicstatus.currentEnergyTariff.Result, "", "" }));
                }
                else
                {
                    lv_Result.Items.Add(new ListViewItem(new string[] { meter.meterbasicstatus.currentEnergyTariff.Name, meter.meterbasicstatus.currentEnergyTariff.Result,
                        "Currently demand tariff",meter.meterbasicstatus.currentDemandTariff.Result}));
                }
                // The energy reverse and power failure counts appear for every subtype and either
                // issp value.
                lv_Result.Items.Add(new ListViewItem(new string[] { "Number of energy reverse", meter.meterbasicstatus.energyReverseCount.Result,
                    "Number of power failures",meter.meterbasicstatus.powerFailCount.Result}));

                // The measure channel status row needs both subtype ms_Diamond and issp true.
                // Global.ParseMeasureChnlStatus turns the raw result into display text.
                if ((Global.meterSubType == EN_MeterSubType.ms_Diamond) && meter.issp)
                {
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Measure channel status", Global.ParseMeasureChnlStatus(meter.meterbasicstatus.measureChnlStatusList.Result), "", "" }));
                }
                // Per-phase power failure counts exist only when issp is false; L3 gets a row of
                // its own with an empty second pair.
                if (meter.issp == false)
                {
                    AddListItem("Number of power failures L1", meter.meterbasicstatus.powerFailuresL1Count.Result, "Number of power failures L2", meter.meterbasicstatus.powerFailuresL2Count.Result);
                    AddListItem("Number of power failures L3", meter.meterbasicstatus.powerFailuresL3Count.Result, "", "");
                }
                // The energy rows A, +A beside -A and +R beside -R appear for every subtype and
                // issp value.
                AddListItem("A", meter.meterbasicstatus.activeEnergyForList.Result, "", "");
                AddListItem("+A", meter.meterbasicstatus.importActiveEnergyForList.Result, "-A", meter.meterbasicstatus.exportActiveEnergyForList.Result);
                AddListItem("+R", meter.meterbasicstatus.importReactiveEnergyForList.Result, "-R", meter.meterbasicstatus.exportReactiveEnergyForList.Result);
                AddListItem(Const.S_Frequency, meter.meterbasicstatus.fRequency.Result, "", "");
                // With issp false, each P, Q and S quantity gets L1 to L3 and total rows, forward
                // value beside reverse value.
                if (meter.issp == false)
                {
                    AddListItem("+P-L1", meter.meterbasicstatus.PlusP_L1.Result, "-P-L1", meter.meterbasicstatus.NegtiveP_L1.Result);
                    AddListItem("+P-L2", meter.meterbasicstatus.PlusP_L2.Result, "-P-L2", meter.meterbasicstatus.NegtiveP_L2.Result);
                    AddListItem("+P-L3", meter.meterbasicstatus.PlusP_L3.Result, "-P-L3", meter.meterbasicstatus.NegtiveP_L3.Result);
                    AddListItem("+P-Total", meter.meterbasicstatus.PlusP_Total.Result, "-P-Total", meter.meterbasicstatus.NegtiveP_Total.Result);
                    AddListItem("+Q-L1", meter.meterbasicstatus.PlusQ_L1.Result, "-Q-L1", meter.meterbasicstatus.NegtiveQ_L1.Result);
                    AddListItem("+Q-L2", meter.meterbasicstatus.PlusQ_L2.Result, "-Q-L2", meter.meterbasicstatus.NegtiveQ_L2.Result);
                    AddListItem("+Q-L3", meter.meterbasicstatus.PlusQ_L3.Result, "-Q-L3", meter.meterbasicstatus.NegtiveQ_L3.Result);
                    AddListItem("+Q-Total", meter.meterbasicstatus.PlusQ_Total.Result, "-Q-Total", meter.meterbasicstatus.NegtiveQ_Total.Result);
                    AddListItem("+S-L1", meter.meterbasicstatus.PlusS_L1.Result, "-S-L1", meter.meterbasicstatus.NegtiveS_L1.Result);
                    AddListItem("+S-L2", meter.meterbasicstatus.PlusS_L2.Result, "-S-L2", meter.meterbasicstatus.NegtiveS_L2.Result);
                    AddListItem("+S-L3", meter.meterbasicstatus.PlusS_L3.Result, "-S-L3", meter.meterbasicstatus.NegtiveS_L3.Result);
                    AddListItem("+S-Total", meter.meterbasicstatus.PlusS_Total.Result, "-S-Total", meter.meterbasicstatus.NegtiveS_Total.Result);
                }
                else
                {
                    // With issp true, only forward totals are shown: P beside Q in one row, then S
                    // alone.
                    AddListItem("+P-Total", meter.meterbasicstatus.PlusP_Total.Result, "+Q-Total", meter.meterbasicstatus.PlusQ_Total.Result);
                    AddListItem("+S-Total", meter.meterbasicstatus.PlusS_Total.Result, "", "");
                }

                AddListItem("U-L1", meter.meterbasicstatus.U_L1.Result, "I-L1", meter.meterbasicstatus.I_L1.Result);
                if (meter.issp == false)
                {
                    AddListItem("U-L2", meter.meterbasicstatus.U_L2.Result, "I-L2", meter.meterbasicstatus.I_L2.Result);
                    AddListItem("U-L3", meter.meterbasicstatus.U_L3.Result, "I-L3", meter.meterbasicstatus.I_L3.Result);
                }
                // PF-L1 is always shown; PF-L2, PF-L3 and PF-Total are added only when issp is
                // false.
                AddListItem("PF-L1", meter.meterbasicstatus.Pf_L1.Result, "", "");
                if (meter.issp == false)
                {
                    AddListItem("PF-L2", meter.meterbasicstatus.Pf_L2.Result, "", "");
                    AddListItem("PF-L3", meter.meterbasicstatus.Pf_L3.Result, "", "");
                    AddListItem("PF-Total", meter.meterbasicstatus.Pf_Total.Result, "", "");
                }
            }
        }

        /// <summary>
        /// Copies signal strength, base station count and network id into the three GPRS text
        /// boxes. With a null argument, the boxes keep their previous text, unlike the list
        /// loaders, which clear first. Only btn_read_Click calls this.
        /// </summary>
        private void LoadGprsNetworkInfo(GprsNetInfoClass gprsNetInfoClass)
        {
            if (gprsNetInfoClass != null)
            {
                // Signal strength and base station count are converted with ToString, while the
                // network id is already a string.
                this.textBoxSignalStrength.Text = gprsNetInfoClass.gprsNetworkInfoObj.SignalStrength.ToString();
                this.textBoxNumberOfBaseStations.Text = gprsNetInfoClass.gprsNetworkInfoObj.NumberOfBaseStations.ToString();
                this.textBoxNetworkId.Text = gprsNetInfoClass.gprsNetworkInfoObj.NetworkId;
            }
        }

        void InitGridView()
        {
        }
        /// <summary>
        /// Runs when the form loads. It prunes tab pages by meter type, fills views from data
        /// already held (a profile or the meter cache) without reading the meter, sets the
        /// lv_Result column widths and hides Read in view-only mode.
        /// </summary>
        private void ReadInstantParam_Load(object sender, EventArgs e)
        {
            // The M-Bus, meter info, energy, other info and LED switch pages are kept only for
            // Mt_Amber.
            if (Global.metertype != EN_MeterType.Mt_Amber)
            {
                tabControlBaseState.TabPages.Remove(tab_MBus);
                tabControlBaseState.TabPages.Remove(tab_info);
                tabControlBaseState.TabPages.Remove(tab_Energy);
                tabControlBaseState.TabPages.Remove(tab_other);
                tabControlBaseState.TabPages.Remove(tab_amberLed);
            }
            // The list-based demand page is removed for every meter type, so tab_demandgrid is the
            // only demand page left.
            tabControlBaseState.TabPages.Remove(tab_demand);
            if (Global.metertype == EN_MeterType.Mt_Amber && Global.meterSubType == EN_MeterSubType.ms_SelfDef)
            {
                tabControlBaseState.TabPages.Remove(tab_demand);
            }
            // India meters, and this meter type with subtype Ivory, have no M-Bus tab.
            if (Global.metertype == EN_MeterType.Mt_India || (Global.metertype == EN_MeterType.Mt_Melsazo && Global.meterSubType == EN_MeterSubType.ms_Ivory))
            {
                // Removing tab_MBus here is the same call as in the non-Mt_Amber branch above, so
                // an India meter reaches this line with the page already gone.
                tabControlBaseState.TabPages.Remove(tab_MBus);
            }
            // A profile passed in takes priority over the meter cache; meter is null on that path.
            if (instantousprofile != null)
            {
                FillInstantousValue(instantousprofile.profilelists);
            }
            else
            {
                // Mt_Melsazo subtypes ms_Diamond and ms_DoryHK show the list-read layout from
                // ShowBasicStatusList. Every other type uses LoadBasicStatus, which picks its
                // layout by meter type.
                if ((Global.metertype == EN_MeterType.Mt_Melsazo) && (Global.meterSubType == EN_MeterSubType.ms_Diamond || Global.meterSubType == EN_MeterSubType.ms_DoryHK))
                {
                    ShowBasicStatusList();
                }
                else
                {
                    // This path also clears lv_Result and adds the meter time row before the
                    // per-type rows.
                    LoadBasicStatus();
                }
            }

            // Widths are set after the pages are filled. InitColumnWidth changes widths only, not
            // rows.
            InitColumnWidth();
            // showType comes from the base form. In ST_View mode the Read button is hidden, so the
            // form only shows values it already holds.
            this.btn_read.Visible = (showType == EN_ShowType.ST_View) ? false : true;
        }

        /// <summary>
        /// For Mt_Amber, the four lv_Result columns are set to 238, 80, 238 and 80 pixels. That
        /// totals 636, the list's designer width, instead of the designer's 173 + 136 + 173 + 128 =
        /// 610. The column count check keeps the four index accesses within range.
        /// </summary>
        private void InitColumnWidth()
        {
            if (lv_Result.Columns.Count == 4 && Global.metertype == EN_MeterType.Mt_Amber)
            {
                lv_Result.Columns[0].Width = 238;
                lv_Result.Columns[1].Width = 80;
                lv_Result.Columns[2].Width = 238;
                lv_Result.Columns[3].Width = 80;
            }
        }

        private void FillInstantousValue(List<List<BLL.CapturePoint>> list)
        {
            if (list != null && list.Count > 0)
            {
            }
        }

        /// <summary>
        /// Shows the cached status without reading. It clears lv_Result, puts the meter time row
        /// first, then hands meter.meterbasicstatus to the overload that picks a layout by meter
        /// type. With meter null, the list is left empty.
        /// </summary>
        void LoadBasicStatus()
        {
            lv_Result.Items.Clear();
            if (meter != null)
            {
                LoadMeterTime();
                // On Mt_Amber this overload goes on to LoadRegisterInfo, which clears lv_Result
                // again before adding its rows.
                LoadBasicStatus(meter.meterbasicstatus);
            }
        }

        /// <summary>
        /// Appends the time row that Global.TimeValueItem builds from meter. Its callers clear
        /// lv_Result just before, so the row lands first. A null item adds nothing.
        /// </summary>
        private void LoadMeterTime()
        {
            ListViewItem item = Global.TimeValueItem(meter);
            if (item != null)
            {
                lv_Result.Items.Add(item);
            }
        }

        /// <summary>
        /// Per-object read of the basic page. It clears lv_Result, reads and shows the meter clock
        /// first, then reads the remaining values through ReadInstantValues. A failed clock read
        /// stops here with the DLMS error message, and nothing else is read. Only HDLCException is
        /// handled here, shown as a plain status; any other exception goes up to the caller.
        /// </summary>
        public void ReadBasicStatus()
        {
            // The list is cleared before any read, so even a failed clock read leaves an empty
            // list.
            lv_Result.Items.Clear();
            try
            {
                //read items feature
                if (meter != null)
                {
                    if (dlmsoper != null)
                    {
                        ShowStatusText(Const.S_ReadMeterDateTime);
                        // FillDateTime reports failure by returning false, so the error text is
                        // taken from the DLMS class.
                        if (meter.FillDateTime(dlmsoper))
                        {
                            // The time row goes in before ReadInstantValues adds anything, so it
                            // stays at the top.
                            LoadMeterTime();
                        }
                        else
                        {
                            ShowStatusText("Read datetime failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            return;
                        }
                        ReadInstantValues();

                        return;

                    }
                }

            }

            catch (HDLCException ex)
            {
                // The HDLC message is shown with the default state, and the method returns
                // normally, so btn_read_Click sees no error.
                ShowStatusText(ex.Message);

            }
        }

        /// <summary>
        /// Reads each value with Global.GetOBISValue, stores it in meter.meterbasicstatus and
        /// appends rows to lv_Result as it goes. Rows therefore appear in read order, and a throw
        /// partway leaves the rows read so far. LoadBasicStatus later shows the stored fields, so
        /// any row added here needs a matching row there. Being virtual, it can be replaced whole
        /// by a derived form.
        /// </summary>
        protected virtual void ReadInstantValues()
        {
            // If the status object is null, nothing is read, and neither the progress reset nor
            // the end status at the bottom happens.
            if (meter.meterbasicstatus != null)
            {
                // Mt_DoryHK and Mt_IvoryHK use their own sequence and skip everything else here
                // except the final progress reset and status.
                if (Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                {
                    ReadSharkBasicStatus();
                }
                else
                {
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        //  Bill date
                        ShowStatusText(Const.S_ReadBillDate);
                        // The bill date passes through Global.ParseIllegalDate before it is
                        // stored, and Global.ParseDate formats it again for the row. Every read in
                        // this method uses the REGISTER interface class byte.
                        meter.meterbasicstatus.billdate = Global.ParseIllegalDate(Global.GetOBISValue(dlmsoper, " 0.0.0.1.2.255", "3", (byte)DlmsInterfaceClasses.REGISTER));
                        //  Bill Count
                        ShowStatusText(Const.S_ReadBillCount);
                        meter.meterbasicstatus.billcnt = Global.GetOBISValue(dlmsoper, "0.0.0.1.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                        // The bill date and bill count share one row, built item by item instead
                        // of through AddListItem.
                        ListViewItem item1 = new ListViewItem();
                        item1.Text = Const.S_BillDate;
                        item1.SubItems.Add(Global.ParseDate(meter.meterbasicstatus.billdate));
                        item1.SubItems.Add(Const.S_BillCount);
                        item1.SubItems.Add(meter.meterbasicstatus.billcnt);
                        lv_Result.Items.Add(item1);
                        UpdateProgress(10);
                    }
                    else
                    {
                        // Types other than Mt_India start with two header rows: energy beside
                        // demand tariff, then energy reverse count beside power failure count.
                        meter.meterbasicstatus.CurrentEnergyTariff = Global.GetOBISValue(dlmsoper, "0.0.96.14.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.CurrentDemandTariff = Global.GetOBISValue(dlmsoper, "0.0.96.14.1.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                        lv_Result.Items.Add(new ListViewItem(new string[] { "Currently energy tariff", meter.meterbasicstatus.CurrentEnergyTariff,
                            "Currently demand tariff",meter.meterbasicstatus.CurrentDemandTariff}));
                        // The energy reverse count address comes from a Const field; the other
                        // addresses here are literal strings.
                        meter.meterbasicstatus.EnergyReverseCount = Global.GetOBISValue(dlmsoper, Const.DiBNoOfEnergyReverseOct, "1", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.PowerFailCount = Global.GetOBISValue(dlmsoper, "0.0.96.7.21.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                        lv_Result.Items.Add(new ListViewItem(new string[] { "Number of energy reverse", meter.meterbasicstatus.EnergyReverseCount,
                            "Number of power failures",meter.meterbasicstatus.PowerFailCount}));

                        // The measure channel status is read only for issp meters that are either
                        // Diamond, or subtype Ivory with IvoryN.
                        if (Global.meterSubType == EN_MeterSubType.ms_Diamond ||
                            (Global.meterSubType == EN_MeterSubType.ms_Ivory &&
                            Global.ivoryType == EN_IvoryType.it_IvoryN))
                        {
                            // LoadBasicStatus repeats this exact subtype, ivoryType and issp
                            // condition, so a change here needs the same change there.
                            if (meter.issp)
                            {
                                meter.meterbasicstatus.MeasureChnlStatus = Global.GetOBISValue(dlmsoper, "1.0.94.98.28.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                                lv_Result.Items.Add(new ListViewItem(new string[] { "Measure channel status", Global.ParseMeasureChnlStatus(meter.meterbasicstatus.MeasureChnlStatus), "", "" }));
                            }
                        }
                    }
                    // Mt_India adds its four counters as two paired rows after the bill row:
                    // tamper beside power failures, then programming count beside power failure
                    // duration.
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        //  Tamper count
                        ShowStatusText("Reading tamper count...");
                        meter.meterbasicstatus.tprcnt = Global.GetOBISValue(dlmsoper, "0.0.94.91.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);

                        ShowStatusText("Reading power failures count...");
                        meter.meterbasicstatus.pwfailcnt = Global.GetOBISValue(dlmsoper, "0.0.96.7.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);

                        //  Program count
                        ShowStatusText("Reading programming count...");
                        meter.meterbasicstatus.pgcnt = Global.GetOBISValue(dlmsoper, "0.0.96.2.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);

                        //  Power failure duration
                        ShowStatusText("Reading power failure duration...");
                        meter.meterbasicstatus.pwfaildur = Global.GetOBISValue(dlmsoper, "0.0.94.91.8.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                        AddListItem(Const.S_TamperCount, meter.meterbasicstatus.tprcnt, Const.S_PowerFailCount, meter.meterbasicstatus.pwfailcnt);
                        AddListItem(Const.S_ProgramCount, meter.meterbasicstatus.pgcnt, Const.S_PowerFailDuration, meter.meterbasicstatus.pwfaildur);
                    }
                    // Progress moves on after the header rows, whichever type added them.
                    UpdateProgress(10);

                    // This is the energy block. For Mt_India it depends on subtype: ms_Ivory reads
                    // four energy totals, and ms_Diamond reads power, tariff energies T1 to T4 and
                    // maximum demand. Mt_Melsazo and Mt_TuNa read A, +A, -A, +R and -R. Any other
                    // type reads no energy here.
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        if (Global.meterSubType == EN_MeterSubType.ms_Ivory)
                        {
                            ShowStatusText("Reading active energy...");
                            // All four values are read before any row is added, so the two rows
                            // appear only after every read has returned.
                            meter.meterbasicstatus.kwh = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            ShowStatusText("Reading reactive energy lag...");
                            meter.meterbasicstatus.kvarh_Lag = Global.GetOBISValue(dlmsoper, "1.0.5.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            ShowStatusText("Reading apparent energy...");
                            meter.meterbasicstatus.kVAh = Global.GetOBISValue(dlmsoper, "1.0.9.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            ShowStatusText("Reading reactive energy lead...");
                            meter.meterbasicstatus.kvarh_Lead = Global.GetOBISValue(dlmsoper, "1.0.8.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                            AddListItem(Const.S_ActiveEnergy, meter.meterbasicstatus.kwh, Const.S_ReactiveEnergyLag, meter.meterbasicstatus.kvarh_Lag);
                            AddListItem(Const.S_AppEnergy, meter.meterbasicstatus.kVAh, Const.S_ReactiveEnergyLead, meter.meterbasicstatus.kvarh_Lead);
                        }
                        else if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                        {
                            ShowStatusText("Reading power items...");
                            // ms_Diamond shows the power pair first, then the energy rows, then
                            // maximum demand, in the same order LoadBasicStatus uses.
                            meter.meterbasicstatus.PlusActivePower = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.PlusReactivePower = Global.GetOBISValue(dlmsoper, "1.0.3.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            AddListItem(Const.S_PlusActivePower, meter.meterbasicstatus.PlusActivePower, Const.S_PlusReactivePower, meter.meterbasicstatus.PlusReactivePower);
                            ShowStatusText("Reading energy items...");
                            meter.meterbasicstatus.kwh = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeEnergyT1 = Global.GetOBISValue(dlmsoper, "1.0.1.8.1.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeEnergyT2 = Global.GetOBISValue(dlmsoper, "1.0.1.8.2.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeEnergyT3 = Global.GetOBISValue(dlmsoper, "1.0.1.8.3.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeEnergyT4 = Global.GetOBISValue(dlmsoper, "1.0.1.8.4.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeReaEnergy = Global.GetOBISValue(dlmsoper, "1.0.3.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeReaEnergyT1 = Global.GetOBISValue(dlmsoper, "1.0.3.8.1.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeReaEnergyT2 = Global.GetOBISValue(dlmsoper, "1.0.3.8.2.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeReaEnergyT3 = Global.GetOBISValue(dlmsoper, "1.0.3.8.3.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.CumulativeReaEnergyT4 = Global.GetOBISValue(dlmsoper, "1.0.3.8.4.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                            // Each row pairs an active energy total or tariff with the reactive
                            // one of the same index, so five rows cover the total and T1 to T4.
                            AddListItem(Const.S_CumulativeEnergy, meter.meterbasicstatus.kwh, Const.S_CumulativeReaEnergy, meter.meterbasicstatus.CumulativeReaEnergy);
                            AddListItem(Const.S_CumulativeEnergyT1, meter.meterbasicstatus.CumulativeEnergyT1, Const.S_CumulativeReaEnergyT1, meter.meterbasicstatus.CumulativeReaEnergyT1);
                            AddListItem(Const.S_CumulativeEnergyT2, meter.meterbasicstatus.CumulativeEnergyT2, Const.S_CumulativeReaEnergyT2, meter.meterbasicstatus.CumulativeReaEnergyT2);
                            AddListItem(Const.S_CumulativeEnergyT3, meter.meterbasicstatus.CumulativeEnergyT3, Const.S_CumulativeReaEnergyT3, meter.meterbasicstatus.CumulativeReaEnergyT3);
                            AddListItem(Const.S_CumulativeEnergyT4, meter.meterbasicstatus.CumulativeEnergyT4, Const.S_CumulativeReaEnergyT4, meter.meterbasicstatus.CumulativeReaEnergyT4);

                            ShowStatusText("Reading maximum demand...");
                            // Maximum demand passes "4" as the second string argument, where the
                            // other values read here pass "3".
                            meter.meterbasicstatus.PlusActiveMaximumDemand = Global.GetOBISValue(dlmsoper, "1.0.1.6.0.255", "4", (byte)DlmsInterfaceClasses.REGISTER);
                            AddListItem(Const.S_PlusActiveMaximumDemand, meter.meterbasicstatus.PlusActiveMaximumDemand, "", "");
                        }
                    }
                    else if (Global.metertype == EN_MeterType.Mt_Melsazo || Global.metertype == EN_MeterType.Mt_TuNa)
                    {
                        //  A
                        ShowStatusText("Reading A...");
                        // All five energies are read before the three rows are added; the A row
                        // leaves its second pair empty.
                        meter.meterbasicstatus.ActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.15.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        //  +A
                        ShowStatusText("Reading +A...");
                        meter.meterbasicstatus.ImportActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        //  -A
                        ShowStatusText("Reading -A...");
                        meter.meterbasicstatus.ExportActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.2.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        //  +R
                        ShowStatusText("Reading +R...");
                        meter.meterbasicstatus.ImportReactiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.3.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        //  -R
                        ShowStatusText("Reading -R...");
                        meter.meterbasicstatus.ExportReactiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.4.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                        AddListItem("A", meter.meterbasicstatus.ActiveEnergy, "", "");
                        AddListItem("+A", meter.meterbasicstatus.ImportActiveEnergy, "-A", meter.meterbasicstatus.ExportActiveEnergy);
                        AddListItem("+R", meter.meterbasicstatus.ImportReactiveEnergy, "-R", meter.meterbasicstatus.ExportReactiveEnergy);
                    }
                    UpdateProgress(10);
                    //Frequency
                    ShowStatusText("Reading frequency...");
                    // Frequency is read for every type that reaches this point, between the energy
                    // block and the power block.
                    meter.meterbasicstatus.Freq = Global.GetOBISValue(dlmsoper, "1.0.14.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    AddListItem(Const.S_Frequency, meter.meterbasicstatus.Freq, "", "");

                    // For Mt_Melsazo and Mt_TuNa with issp false, all three phases are read plus
                    // totals. With issp true only totals and L1 are read, and the rows shrink to
                    // match.
                    if (Global.metertype == EN_MeterType.Mt_Melsazo || Global.metertype == EN_MeterType.Mt_TuNa)
                    {
                        //P
                        ShowStatusText("Reading P...");
                        if (meter.issp == false)
                        {
                            meter.meterbasicstatus.P_FA = Global.GetOBISValue(dlmsoper, "1.0.21.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.P_FB = Global.GetOBISValue(dlmsoper, "1.0.41.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.P_FC = Global.GetOBISValue(dlmsoper, "1.0.61.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        }
                        // The P total is read in both cases, after the phase values.
                        meter.meterbasicstatus.P_FT = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        //Q
                        ShowStatusText("Reading Q...");
                        if (meter.issp == false)
                        {
                            meter.meterbasicstatus.Q_FA = Global.GetOBISValue(dlmsoper, "1.0.23.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Q_FB = Global.GetOBISValue(dlmsoper, "1.0.43.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Q_FC = Global.GetOBISValue(dlmsoper, "1.0.63.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        }
                        meter.meterbasicstatus.Q_FT = Global.GetOBISValue(dlmsoper, "1.0.3.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                        // P and Q rows are added only after both groups are read, pairing +P and
                        // +Q per phase and then for the totals.
                        if (meter.issp == false)
                        {
                            AddListItem("+P-L1", meter.meterbasicstatus.P_FA, "+Q-L1", meter.meterbasicstatus.Q_FA);
                            AddListItem("+P-L2", meter.meterbasicstatus.P_FB, "+Q-L2", meter.meterbasicstatus.Q_FB);
                            AddListItem("+P-L3", meter.meterbasicstatus.P_FC, "+Q-L3", meter.meterbasicstatus.Q_FC);
                        }
                        AddListItem("+P-Total", meter.meterbasicstatus.P_FT, "+Q-Total", meter.meterbasicstatus.Q_FT);
                        UpdateProgress(10);
                        // Reverse P and Q are read only for Mt_TuNa with issp false; Mt_Melsazo
                        // never gets these rows here or in LoadBasicStatus.
                        if (Global.metertype == EN_MeterType.Mt_TuNa && meter.issp == false)
                        {
                            meter.meterbasicstatus.P_RT = Global.GetOBISValue(dlmsoper, "1.0.2.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.P_RA = Global.GetOBISValue(dlmsoper, "1.0.22.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.P_RB = Global.GetOBISValue(dlmsoper, "1.0.42.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.P_RC = Global.GetOBISValue(dlmsoper, "1.0.62.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Q_RT = Global.GetOBISValue(dlmsoper, "1.0.4.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Q_RA = Global.GetOBISValue(dlmsoper, "1.0.24.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Q_RB = Global.GetOBISValue(dlmsoper, "1.0.44.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Q_RC = Global.GetOBISValue(dlmsoper, "1.0.64.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            AddListItem("-P-L1", meter.meterbasicstatus.P_RA, "-Q-L1", meter.meterbasicstatus.Q_RA);
                            AddListItem("-P-L2", meter.meterbasicstatus.P_RB, "-Q-L2", meter.meterbasicstatus.Q_RB);
                            AddListItem("-P-L3", meter.meterbasicstatus.P_RC, "-Q-L3", meter.meterbasicstatus.Q_RC);
                            AddListItem("-P-Total", meter.meterbasicstatus.P_RT, "-Q-Total", meter.meterbasicstatus.Q_RT);
                        }
                        //S
                        ShowStatusText("Reading S...");

                        // With issp false, the three per-phase S rows are added before the total
                        // is read, so they stay even if the total read then throws.
                        if (meter.issp == false)
                        {
                            meter.meterbasicstatus.S_FA = Global.GetOBISValue(dlmsoper, "1.0.29.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.S_FB = Global.GetOBISValue(dlmsoper, "1.0.49.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.S_FC = Global.GetOBISValue(dlmsoper, "1.0.69.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                            AddListItem("+S-L1", meter.meterbasicstatus.S_FA, "", "");
                            AddListItem("+S-L2", meter.meterbasicstatus.S_FB, "", "");
                            AddListItem("+S-L3", meter.meterbasicstatus.S_FC, "", "");
                        }
                        meter.meterbasicstatus.S_FT = Global.GetOBISValue(dlmsoper, "1.0.9.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        AddListItem("+S-Total", meter.meterbasicstatus.S_FT, "", "");
                        UpdateProgress(10);
                        if (Global.metertype == EN_MeterType.Mt_TuNa)
                        {
                            meter.meterbasicstatus.CurrentNPhase = Global.GetOBISValue(dlmsoper, "1.0.91.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            AddListItem("Current  N phase", meter.meterbasicstatus.CurrentNPhase, "", "");
                        }
                        //U
                        ShowStatusText("Reading U...");
                        meter.meterbasicstatus.VA = Global.GetOBISValue(dlmsoper, "1.0.32.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        if (meter.issp == false)
                        {
                            meter.meterbasicstatus.VB = Global.GetOBISValue(dlmsoper, "1.0.52.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.VC = Global.GetOBISValue(dlmsoper, "1.0.72.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        }
                        // Progress moves on between the voltage and current groups, as it does
                        // after the P/Q and S groups.
                        UpdateProgress(10);
                        //I
                        ShowStatusText("Reading I...");
                        meter.meterbasicstatus.IA = Global.GetOBISValue(dlmsoper, "1.0.31.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        if (meter.issp == false)
                        {
                            meter.meterbasicstatus.IB = Global.GetOBISValue(dlmsoper, "1.0.51.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.IC = Global.GetOBISValue(dlmsoper, "1.0.71.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        }
                        AddListItem("U-L1", meter.meterbasicstatus.VA, "I-L1", meter.meterbasicstatus.IA);
                        if (meter.issp == false)
                        {
                            AddListItem("U-L2", meter.meterbasicstatus.VB, "I-L2", meter.meterbasicstatus.IB);
                            AddListItem("U-L3", meter.meterbasicstatus.VC, "I-L3", meter.meterbasicstatus.IC);
                        }
                        //PF
                        ShowStatusText("Reading PF...");
                        // With issp true, only Pf_A is read; Pf_T is read only together with the
                        // other phases.
                        meter.meterbasicstatus.Pf_A = Global.GetOBISValue(dlmsoper, "1.0.33.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        if (meter.issp == false)
                        {
                            meter.meterbasicstatus.Pf_B = Global.GetOBISValue(dlmsoper, "1.0.53.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Pf_C = Global.GetOBISValue(dlmsoper, "1.0.73.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                            meter.meterbasicstatus.Pf_T = Global.GetOBISValue(dlmsoper, "1.0.13.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        }
                        AddListItem("PF-L1", meter.meterbasicstatus.Pf_A, "", "");
                        if (meter.issp == false)
                        {
                            AddListItem("PF-L2", meter.meterbasicstatus.Pf_B, "", "");
                            AddListItem("PF-L3", meter.meterbasicstatus.Pf_C, "", "");
                            AddListItem("PF-Total", meter.meterbasicstatus.Pf_T, "", "");
                        }
                    }
                    else if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        // Voltage
                        ShowStatusText("Reading voltage...");
                        // Mt_India always reads all three phases whatever issp is. Each row shows
                        // current first and voltage second, labelled Rph, Yph and Bph.
                        meter.meterbasicstatus.VA = Global.GetOBISValue(dlmsoper, "1.0.32.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.VB = Global.GetOBISValue(dlmsoper, "1.0.52.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.VC = Global.GetOBISValue(dlmsoper, "1.0.72.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                        // Current
                        ShowStatusText("Reading current...");
                        meter.meterbasicstatus.IA = Global.GetOBISValue(dlmsoper, "1.0.31.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.IB = Global.GetOBISValue(dlmsoper, "1.0.51.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.IC = Global.GetOBISValue(dlmsoper, "1.0.71.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                        AddListItem("Current-Rph", meter.meterbasicstatus.IA, "Voltage-Rph", meter.meterbasicstatus.VA);
                        AddListItem("Current-Yph", meter.meterbasicstatus.IB, "Voltage-Yph", meter.meterbasicstatus.VB);
                        AddListItem("Current-Bph", meter.meterbasicstatus.IC, "Voltage-Bph", meter.meterbasicstatus.VC);

                        //  PF
                        ShowStatusText("Reading PF...");
                        // Four power factors, per phase and total, are read before their four
                        // single-pair rows.
                        meter.meterbasicstatus.Pf_A = Global.GetOBISValue(dlmsoper, "1.0.33.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.Pf_B = Global.GetOBISValue(dlmsoper, "1.0.53.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.Pf_C = Global.GetOBISValue(dlmsoper, "1.0.73.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.Pf_T = Global.GetOBISValue(dlmsoper, "1.0.13.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                        AddListItem("PF-Rph", meter.meterbasicstatus.Pf_A, "", "");
                        AddListItem("PF-Yph", meter.meterbasicstatus.Pf_B, "", "");
                        AddListItem("PF-Bph", meter.meterbasicstatus.Pf_C, "", "");
                        AddListItem("PF-Total", meter.meterbasicstatus.Pf_T, "", "");

                        //  Power
                        ShowStatusText("Reading InstantParam Power...");
                        meter.meterbasicstatus.PlusActivePower = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.PlusReactivePower = Global.GetOBISValue(dlmsoper, "1.0.3.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                        // Active and reactive power close the Mt_India list, one value per row.
                        AddListItem("Active Power", meter.meterbasicstatus.PlusActivePower, "", "");
                        AddListItem("Reactive Power", meter.meterbasicstatus.PlusReactivePower, "", "");
                    }
                }
                // Progress is reset to 0 after the earlier UpdateProgress(10) calls, then the end
                // message goes both to this form and to the meter's own state text.
                UpdateProgress(0);
                ShowStatusText(Const.S_ReadBasicStatusEnd);
                meter.ShowStateText(Const.S_ReadBasicStatusEnd, en_state.en_normal);
            }
        }

        /// <summary>
        /// Read sequence for Mt_DoryHK and Mt_IvoryHK. The branch depends on IsApusMeter, which
        /// only LoadSharkBasicStatus sets, so it follows the type seen at the last load, or false
        /// if no load has set it. LoadSharkBasicStatus later rebuilds largely the same rows from
        /// the stored fields.
        /// </summary>
        private void ReadSharkBasicStatus()
        {
            if (IsApusMeter == true)
            {
                {
                    // IsApusMeter branch: the tariff row comes first, with an empty second pair.
                    meter.meterbasicstatus.CurrentEnergyTariff = Global.GetOBISValue(dlmsoper, "0.0.96.14.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Currently tariff", meter.meterbasicstatus.CurrentEnergyTariff, "", "" }));

                    //  Frequency
                    ShowStatusText("Reading frequency...");
                    meter.meterbasicstatus.Freq = Global.GetOBISValue(dlmsoper, "1.0.14.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    //  P
                    ShowStatusText("Reading P...");
                    // InstantaneousActivePower is shown as P beside frequency in one row, while
                    // P_FT and P_RT become the +P and -P rows.
                    meter.meterbasicstatus.InstantaneousActivePower = Global.GetOBISValue(dlmsoper, "1.0.15.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.P_FT = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.P_RT = Global.GetOBISValue(dlmsoper, "1.0.2.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    AddListItem(Const.S_Frequency, meter.meterbasicstatus.Freq, "P", meter.meterbasicstatus.InstantaneousActivePower);
                    //  Q
                    ShowStatusText("Reading Q...");
                    // Q totals are read after P, and the rows pair +P with +Q and -P with -Q.
                    meter.meterbasicstatus.Q_FT = Global.GetOBISValue(dlmsoper, "1.0.3.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.Q_RT = Global.GetOBISValue(dlmsoper, "1.0.4.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    AddListItem("+P", meter.meterbasicstatus.P_FT, "+Q", meter.meterbasicstatus.Q_FT);
                    AddListItem("-P", meter.meterbasicstatus.P_RT, "-Q", meter.meterbasicstatus.Q_RT);

                    ShowStatusText("Reading S...");
                    // Forward and reverse S totals share one row.
                    meter.meterbasicstatus.S_FT = Global.GetOBISValue(dlmsoper, "1.0.9.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.S_RT = Global.GetOBISValue(dlmsoper, "1.0.10.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    AddListItem("+S", meter.meterbasicstatus.S_FT, "-S", meter.meterbasicstatus.S_RT);
                    //  U
                    ShowStatusText("Reading U...");
                    // In this branch only voltages, currents and power factors depend on issp; the
                    // totals above are read for every meter.
                    meter.meterbasicstatus.VA = Global.GetOBISValue(dlmsoper, "1.0.32.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    if (meter.issp == false)
                    {
                        meter.meterbasicstatus.VB = Global.GetOBISValue(dlmsoper, "1.0.52.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.VC = Global.GetOBISValue(dlmsoper, "1.0.72.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    }
                    UpdateProgress(10);
                    //  I
                    ShowStatusText("Reading I...");
                    meter.meterbasicstatus.IA = Global.GetOBISValue(dlmsoper, "1.0.31.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    if (meter.issp == false)
                    {
                        meter.meterbasicstatus.IB = Global.GetOBISValue(dlmsoper, "1.0.51.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.IC = Global.GetOBISValue(dlmsoper, "1.0.71.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    }
                    AddListItem("U-L1", meter.meterbasicstatus.VA, "I-L1", meter.meterbasicstatus.IA);
                    if (meter.issp == false)
                    {
                        AddListItem("U-L2", meter.meterbasicstatus.VB, "I-L2", meter.meterbasicstatus.IB);
                        AddListItem("U-L3", meter.meterbasicstatus.VC, "I-L3", meter.meterbasicstatus.IC);
                    }

                    ShowStatusText("Reading PF...");
                    meter.meterbasicstatus.Pf_A = Global.GetOBISValue(dlmsoper, "1.0.33.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    if (meter.issp == false)
                    {
                        meter.meterbasicstatus.Pf_B = Global.GetOBISValue(dlmsoper, "1.0.53.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                        meter.meterbasicstatus.Pf_C = Global.GetOBISValue(dlmsoper, "1.0.73.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    }
                    AddListItem("PF-L1", meter.meterbasicstatus.Pf_A, "", "");
                    if (meter.issp == false)
                    {
                        AddListItem("PF-L2", meter.meterbasicstatus.Pf_B, "", "");
                        AddListItem("PF-L3", meter.meterbasicstatus.Pf_C, "", "");
                    }
                }
            }
            else
            {
                // Non-IsApusMeter branch: reads the same groups as the Mt_Melsazo path of
                // ReadInstantValues, but also per-phase and total reverse P, Q and S for both HK
                // types.
                meter.meterbasicstatus.CurrentEnergyTariff = Global.GetOBISValue(dlmsoper, "0.0.96.14.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                lv_Result.Items.Add(new ListViewItem(new string[] { "Currently tariff", meter.meterbasicstatus.CurrentEnergyTariff, "", "" }));

                // Mt_DoryHK gets a single outage counter row, read from a different address than
                // the power failure count that Mt_IvoryHK pairs with energy reverse count.
                if (Global.metertype == EN_MeterType.Mt_DoryHK)
                {
                    meter.meterbasicstatus.PowerFailCount = Global.GetOBISValue(dlmsoper, "0.0.96.7.0.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Power outage counter", meter.meterbasicstatus.PowerFailCount, "", "" }));
                }
                else
                {
                    meter.meterbasicstatus.EnergyReverseCount = Global.GetOBISValue(dlmsoper, Const.DiBNoOfEnergyReverseOct, "1", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.PowerFailCount = Global.GetOBISValue(dlmsoper, "0.0.96.7.21.255", "1", (byte)DlmsInterfaceClasses.REGISTER);
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Number of energy reverse", meter.meterbasicstatus.EnergyReverseCount,
                    "Number of power failures",meter.meterbasicstatus.PowerFailCount}));
                }

                //  A
                ShowStatusText("Reading A...");
                // All five energies are read before their three rows are added.
                meter.meterbasicstatus.ActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.15.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                //  +A
                ShowStatusText("Reading +A...");
                meter.meterbasicstatus.ImportActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                //  -A
                ShowStatusText("Reading -A...");
                meter.meterbasicstatus.ExportActiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.2.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                //  +R
                ShowStatusText("Reading +R...");
                meter.meterbasicstatus.ImportReactiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.3.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                //  -R
                ShowStatusText("Reading -R...");
                meter.meterbasicstatus.ExportReactiveEnergy = Global.GetOBISValue(dlmsoper, "1.0.4.8.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                AddListItem("A", meter.meterbasicstatus.ActiveEnergy, "", "");
                AddListItem("+A", meter.meterbasicstatus.ImportActiveEnergy, "-A", meter.meterbasicstatus.ExportActiveEnergy);
                AddListItem("+R", meter.meterbasicstatus.ImportReactiveEnergy, "-R", meter.meterbasicstatus.ExportReactiveEnergy);

                //  Frequency
                ShowStatusText("Reading frequency...");
                // Frequency gets a row of its own here, unlike the IsApusMeter branch, which pairs
                // it with P.
                meter.meterbasicstatus.Freq = Global.GetOBISValue(dlmsoper, "1.0.14.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                AddListItem(Const.S_Frequency, meter.meterbasicstatus.Freq, "", "");
                //  P
                ShowStatusText("Reading P...");
                if (meter.issp == false)
                {
                    meter.meterbasicstatus.P_FA = Global.GetOBISValue(dlmsoper, "1.0.21.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.P_FB = Global.GetOBISValue(dlmsoper, "1.0.41.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.P_FC = Global.GetOBISValue(dlmsoper, "1.0.61.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                }
                // Phase values are read only when issp is false, totals always. Forward comes
                // before reverse for both P and Q, and every read finishes before any P or Q row
                // is added.
                meter.meterbasicstatus.P_FT = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                if (meter.issp == false)
                {
                    meter.meterbasicstatus.P_RA = Global.GetOBISValue(dlmsoper, "1.0.22.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.P_RB = Global.GetOBISValue(dlmsoper, "1.0.42.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.P_RC = Global.GetOBISValue(dlmsoper, "1.0.62.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                }
                meter.meterbasicstatus.P_RT = Global.GetOBISValue(dlmsoper, "1.0.2.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                //  Q
                ShowStatusText("Reading Q...");
                if (meter.issp == false)
                {
                    meter.meterbasicstatus.Q_FA = Global.GetOBISValue(dlmsoper, "1.0.23.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.Q_FB = Global.GetOBISValue(dlmsoper, "1.0.43.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.Q_FC = Global.GetOBISValue(dlmsoper, "1.0.63.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                }
                meter.meterbasicstatus.Q_FT = Global.GetOBISValue(dlmsoper, "1.0.3.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                if (meter.issp == false)
                {
                    meter.meterbasicstatus.Q_RA = Global.GetOBISValue(dlmsoper, "1.0.24.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.Q_RB = Global.GetOBISValue(dlmsoper, "1.0.44.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.Q_RC = Global.GetOBISValue(dlmsoper, "1.0.64.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                }
                meter.meterbasicstatus.Q_RT = Global.GetOBISValue(dlmsoper, "1.0.4.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                // Row order is forward per phase, forward total, reverse per phase, reverse total;
                // each row pairs P with Q.
                if (meter.issp == false)
                {
                    AddListItem("+P-L1", meter.meterbasicstatus.P_FA, "+Q-L1", meter.meterbasicstatus.Q_FA);
                    AddListItem("+P-L2", meter.meterbasicstatus.P_FB, "+Q-L2", meter.meterbasicstatus.Q_FB);
                    AddListItem("+P-L3", meter.meterbasicstatus.P_FC, "+Q-L3", meter.meterbasicstatus.Q_FC);
                }
                AddListItem("+P", meter.meterbasicstatus.P_FT, "+Q", meter.meterbasicstatus.Q_FT);
                if (meter.issp == false)
                {
                    AddListItem("-P-L1", meter.meterbasicstatus.P_RA, "-Q-L1", meter.meterbasicstatus.Q_RA);
                    AddListItem("-P-L2", meter.meterbasicstatus.P_RB, "-Q-L2", meter.meterbasicstatus.Q_RB);
                    AddListItem("-P-L3", meter.meterbasicstatus.P_RC, "-Q-L3", meter.meterbasicstatus.Q_RC);
                }
                AddListItem("-P", meter.meterbasicstatus.P_RT, "-Q", meter.meterbasicstatus.Q_RT);

                UpdateProgress(10);
                ShowStatusText("Reading S...");
                // With issp false, each phase gets forward and reverse apparent power side by
                // side; the totals row follows for every meter.
                if (meter.issp == false)
                {
                    meter.meterbasicstatus.S_FA = Global.GetOBISValue(dlmsoper, "1.0.29.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.S_FB = Global.GetOBISValue(dlmsoper, "1.0.49.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.S_FC = Global.GetOBISValue(dlmsoper, "1.0.69.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.S_RA = Global.GetOBISValue(dlmsoper, "1.0.30.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.S_RB = Global.GetOBISValue(dlmsoper, "1.0.50.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.S_RC = Global.GetOBISValue(dlmsoper, "1.0.70.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);

                    AddListItem("+S-L1", meter.meterbasicstatus.S_FA, "-S-L1", meter.meterbasicstatus.S_RA);
                    AddListItem("+S-L2", meter.meterbasicstatus.S_FB, "-S-L2", meter.meterbasicstatus.S_RB);
                    AddListItem("+S-L3", meter.meterbasicstatus.S_FC, "-S-L3", meter.meterbasicstatus.S_RC);
                }
                meter.meterbasicstatus.S_FT = Global.GetOBISValue(dlmsoper, "1.0.9.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                meter.meterbasicstatus.S_RT = Global.GetOBISValue(dlmsoper, "1.0.10.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                AddListItem("+S", meter.meterbasicstatus.S_FT, "-S", meter.meterbasicstatus.S_RT);
                UpdateProgress(10);
                ShowStatusText("Reading U...");
                // Voltages and currents are read as separate groups with a progress step between
                // them, then shown as U/I pairs per phase.
                meter.meterbasicstatus.VA = Global.GetOBISValue(dlmsoper, "1.0.32.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                if (meter.issp == false)
                {
                    meter.meterbasicstatus.VB = Global.GetOBISValue(dlmsoper, "1.0.52.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.VC = Global.GetOBISValue(dlmsoper, "1.0.72.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                }
                UpdateProgress(10);
                ShowStatusText("Reading I...");
                meter.meterbasicstatus.IA = Global.GetOBISValue(dlmsoper, "1.0.31.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                if (meter.issp == false)
                {
                    meter.meterbasicstatus.IB = Global.GetOBISValue(dlmsoper, "1.0.51.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.IC = Global.GetOBISValue(dlmsoper, "1.0.71.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                }
                AddListItem("U-L1", meter.meterbasicstatus.VA, "I-L1", meter.meterbasicstatus.IA);
                if (meter.issp == false)
                {
                    AddListItem("U-L2", meter.meterbasicstatus.VB, "I-L2", meter.meterbasicstatus.IB);
                    AddListItem("U-L3", meter.meterbasicstatus.VC, "I-L3", meter.meterbasicstatus.IC);
                }

                ShowStatusText("Reading PF...");
                // Pf_T is read whenever issp is false, but the PF-Total row below also depends on
                // the type string.
                meter.meterbasicstatus.Pf_A = Global.GetOBISValue(dlmsoper, "1.0.33.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                if (meter.issp == false)
                {
                    meter.meterbasicstatus.Pf_B = Global.GetOBISValue(dlmsoper, "1.0.53.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.Pf_C = Global.GetOBISValue(dlmsoper, "1.0.73.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    meter.meterbasicstatus.Pf_T = Global.GetOBISValue(dlmsoper, "1.0.13.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                }
                AddListItem("PF-L1", meter.meterbasicstatus.Pf_A, "", "");

                // This type string comes from meter.meterparam, not from meter.metertype, which
                // LoadSharkBasicStatus tests. It gates the last two rows.
                string metertype = meter.meterparam.metertype;

                if (meter.issp == false)
                {
                    AddListItem("PF-L2", meter.meterbasicstatus.Pf_B, "", "");
                    AddListItem("PF-L3", meter.meterbasicstatus.Pf_C, "", "");
                    // PF-Total needs issp false and a type string that is not "--", is longer than
                    // five characters and has something other than 'A' at index 5. Example:
                    // "ABCDEF" has 'F' there, so the row is added; "ABCDEA" or "--" adds no row,
                    // though Pf_T was still read above.
                    if (!(string.IsNullOrEmpty(metertype) || metertype.CompareTo("--") == 0) && metertype.Length > 5
                        && metertype[5] != 'A')
                    {
                        AddListItem("PF-Total", meter.meterbasicstatus.Pf_T, "", "");
                    }
                }
                // Instantaneous P is read and shown whenever the type string passes the same
                // length check, whatever its index 5 holds; 'A' only adds a status message first.
                // A null, empty, "--" or five-character-or-shorter string skips the read
                // altogether.
                if (!(string.IsNullOrEmpty(metertype) || metertype.CompareTo("--") == 0) && metertype.Length > 5)
                {
                    if (metertype[5] == 'A')
                    {
                        ShowStatusText("Reading  Instantaneous active power (P)...");
                    }
                    meter.meterbasicstatus.InstantaneousActivePower = Global.GetOBISValue(dlmsoper, "1.0.15.7.0.255", "3", (byte)DlmsInterfaceClasses.REGISTER);
                    AddListItem("P", meter.meterbasicstatus.InstantaneousActivePower, "", "");
                }
            }
        }

        /// <summary>
        /// Appends one four-column row to lv_Result: the first label and value, then the second
        /// label and value. Every caller in this class passes empty strings to leave the second
        /// pair blank.
        /// </summary>
        protected  void AddListItem(string p, string p_2, string p_3, string p_4)
        {
            ListViewItem item = new ListViewItem();
            item.Text = p;
            item.SubItems.Add(p_2);
            item.SubItems.Add(p_3);
            item.SubItems.Add(p_4);
            lv_Result.Items.Add(item);
        }

        /// <summary>
        /// Display-only counterpart of ReadInstantValues: rebuilds lv_Result and the M-Bus lists
        /// from values already stored, choosing the layout by meter type, without reading the
        /// meter. Some rows read meter.meterbasicstatus instead of the parameter; when called from
        /// LoadBasicStatus() both are the same object. Both methods are virtual, so a derived form
        /// that overrides one has to keep the other in step.
        /// </summary>
        protected virtual void LoadBasicStatus(MeterBasicStatus meterbasicstatus)
        {
            if (meterbasicstatus != null)
            {
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    // Mt_Amber fills every Amber page in one pass through LoadAmberInfo.
                    LoadAmberInfo(meterbasicstatus);
                }
                else
                {
                    if (Global.metertype == EN_MeterType.Mt_IvoryHK || Global.metertype == EN_MeterType.Mt_DoryHK)
                    {
                        // Mt_IvoryHK and Mt_DoryHK use their own layout, which also sets
                        // IsApusMeter for the next read.
                        LoadSharkBasicStatus(meterbasicstatus);
                    }
                    else
                    {
                        //M-BUS
                        LoadMBusInfo(meter.meterbasicstatus.MbusInfo);
                        // Both M-Bus lists are filled from the same MbusInfo before any lv_Result
                        // row is built.
                        LoadMBus2Info(meter.meterbasicstatus.MbusInfo);

                        if (Global.metertype == EN_MeterType.Mt_India)
                        {

                            //  Bill Date
                            ListViewItem item2 = new ListViewItem();
                            // Mt_India starts with the bill row, the same cells ReadInstantValues
                            // builds.
                            item2.Text = Const.S_BillDate;
                            item2.SubItems.Add(Global.ParseDate(meterbasicstatus.billdate));
                            item2.SubItems.Add(Const.S_BillCount);
                            item2.SubItems.Add(meterbasicstatus.billcnt);
                            lv_Result.Items.Add(item2);
                        }
                        else if (Global.metertype == EN_MeterType.Mt_Melsazo || Global.metertype == EN_MeterType.Mt_TuNa)
                        {
                            // Mt_Melsazo and Mt_TuNa get the two header rows with the same fixed
                            // labels as the read path.
                            lv_Result.Items.Add(new ListViewItem(new string[] { "Currently energy tariff", meter.meterbasicstatus.CurrentEnergyTariff,
                            "Currently demand tariff",meter.meterbasicstatus.CurrentDemandTariff}));
                            lv_Result.Items.Add(new ListViewItem(new string[] { "Number of energy reverse", meter.meterbasicstatus.EnergyReverseCount,
                            "Number of power failures",meter.meterbasicstatus.PowerFailCount}));

                            if (Global.meterSubType == EN_MeterSubType.ms_Diamond ||
                                (Global.meterSubType == EN_MeterSubType.ms_Ivory &&
                                Global.ivoryType == EN_IvoryType.it_IvoryN))
                            {
                                // Same subtype, ivoryType and issp test as in ReadInstantValues,
                                // so the row appears only when that method would have read it.
                                if (meter.issp)
                                {
                                    lv_Result.Items.Add(new ListViewItem(new string[] { "Measure channel status", Global.ParseMeasureChnlStatus(meter.meterbasicstatus.MeasureChnlStatus), "", "" }));
                                }
                            }
                        }

                        // The Mt_India counters and its subtype-dependent energy or power rows
                        // follow, in the order ReadInstantValues adds them.
                        if (Global.metertype == EN_MeterType.Mt_India)
                        {
                            AddListItem(Const.S_TamperCount, meterbasicstatus.tprcnt, Const.S_PowerFailCount, meterbasicstatus.pwfailcnt);
                            AddListItem(Const.S_ProgramCount, meterbasicstatus.pgcnt, Const.S_PowerFailDuration, meterbasicstatus.pwfaildur);

                            if (Global.meterSubType == EN_MeterSubType.ms_Ivory)
                            {
                                AddListItem(Const.S_ActiveEnergy, meterbasicstatus.kwh, Const.S_ReactiveEnergyLag, meterbasicstatus.kvarh_Lag);
                                AddListItem(Const.S_AppEnergy, meterbasicstatus.kVAh, Const.S_ReactiveEnergyLead, meterbasicstatus.kvarh_Lead);
                            }
                            else if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                            {
                                AddListItem(Const.S_PlusActivePower, meter.meterbasicstatus.PlusActivePower, Const.S_PlusReactivePower, meter.meterbasicstatus.PlusReactivePower);
                                AddListItem(Const.S_CumulativeEnergy, meter.meterbasicstatus.kwh, Const.S_CumulativeReaEnergy, meter.meterbasicstatus.CumulativeReaEnergy);
                                AddListItem(Const.S_CumulativeEnergyT1, meter.meterbasicstatus.CumulativeEnergyT1, Const.S_CumulativeReaEnergyT1, meter.meterbasicstatus.CumulativeReaEnergyT1);
                                AddListItem(Const.S_CumulativeEnergyT2, meter.meterbasicstatus.CumulativeEnergyT2, Const.S_CumulativeReaEnergyT2, meter.meterbasicstatus.CumulativeReaEnergyT2);
                                AddListItem(Const.S_CumulativeEnergyT3, meter.meterbasicstatus.CumulativeEnergyT3, Const.S_CumulativeReaEnergyT3, meter.meterbasicstatus.CumulativeReaEnergyT3);
                                AddListItem(Const.S_CumulativeEnergyT4, meter.meterbasicstatus.CumulativeEnergyT4, Const.S_CumulativeReaEnergyT4, meter.meterbasicstatus.CumulativeReaEnergyT4);
                                AddListItem(Const.S_PlusActiveMaximumDemand, meter.meterbasicstatus.PlusActiveMaximumDemand, "", "");
                            }

                        }
                        else if (Global.metertype == EN_MeterType.Mt_Melsazo || Global.metertype == EN_MeterType.Mt_TuNa)
                        {
                            // The energy rows for Mt_Melsazo and Mt_TuNa come before frequency, as
                            // in the read path.
                            AddListItem("A", meter.meterbasicstatus.ActiveEnergy, "", "");
                            AddListItem("+A", meter.meterbasicstatus.ImportActiveEnergy, "-A", meter.meterbasicstatus.ExportActiveEnergy);
                            AddListItem("+R", meter.meterbasicstatus.ImportReactiveEnergy, "-R", meter.meterbasicstatus.ExportReactiveEnergy);
                        }

                        // The frequency row is added for every type that reaches here, just as
                        // ReadInstantValues reads it for all of them.
                        AddListItem(Const.S_Frequency, meterbasicstatus.Freq, "", "");

                        // The rest mirrors the Mt_Melsazo/Mt_TuNa read path, including the issp
                        // and Mt_TuNa-only conditions for reverse P/Q and the neutral current row.
                        if (Global.metertype == EN_MeterType.Mt_Melsazo || Global.metertype == EN_MeterType.Mt_TuNa)
                        {
                            if (meter.issp == false)
                            {
                                AddListItem("+P-L1", meterbasicstatus.P_FA, "+Q-L1", meterbasicstatus.Q_FA);
                                AddListItem("+P-L2", meterbasicstatus.P_FB, "+Q-L2", meterbasicstatus.Q_FB);
                                AddListItem("+P-L3", meterbasicstatus.P_FC, "+Q-L3", meterbasicstatus.Q_FC);
                            }
                            AddListItem("+P-Total", meterbasicstatus.P_FT, "+Q-Total", meterbasicstatus.Q_FT);
                            // Reverse P and Q rows only for Mt_TuNa with issp false, matching the
                            // only case in which ReadInstantValues reads them.
                            if (Global.metertype == EN_MeterType.Mt_TuNa && meter.issp == false)
                            {
                                AddListItem("-P-L1", meter.meterbasicstatus.P_RA, "-Q-L1", meter.meterbasicstatus.Q_RA);
                                AddListItem("-P-L2", meter.meterbasicstatus.P_RB, "-Q-L2", meter.meterbasicstatus.Q_RB);
                                AddListItem("-P-L3", meter.meterbasicstatus.P_RC, "-Q-L3", meter.meterbasicstatus.Q_RC);
                                AddListItem("-P-Total", meter.meterbasicstatus.P_RT, "-Q-Total", meter.meterbasicstatus.Q_RT);
                            }

                            if (meter.issp == false)
                            {
                                AddListItem("+S-L1", meterbasicstatus.S_FA, "", "");
                                AddListItem("+S-L2", meterbasicstatus.S_FB, "", "");
                                AddListItem("+S-L3", meterbasicstatus.S_FC, "", "");
                            }
                            AddListItem("+S-Total", meterbasicstatus.S_FT, "", "");

                            if (Global.metertype == EN_MeterType.Mt_TuNa)
                            {
                                AddListItem("Current  N phase", meter.meterbasicstatus.CurrentNPhase, "", "");
                            }
                            AddListItem("U-L1", meterbasicstatus.VA, "I-L1", meterbasicstatus.IA);
                            if (meter.issp == false)
                            {
                                AddListItem("U-L2", meterbasicstatus.VB, "I-L2", meterbasicstatus.IB);
                                AddListItem("U-L3", meterbasicstatus.VC, "I-L3", meterbasicstatus.IC);
                            }
                            AddListItem("PF-L1", meterbasicstatus.Pf_A, "", "");
                            if (meter.issp == false)
                            {
                                AddListItem("PF-L2", meterbasicstatus.Pf_B, "", "");
                                AddListItem("PF-L3", meterbasicstatus.Pf_C, "", "");
                                AddListItem("PF-Total", meterbasicstatus.Pf_T, "", "");
                            }
                        }
                        else if (Global.metertype == EN_MeterType.Mt_India)
                        {
                            // The Mt_India rows show current before voltage, labelled Rph, Yph and
                            // Bph, as in the read path.
                            AddListItem("Current-Rph", meterbasicstatus.IA, "Voltage-Rph", meterbasicstatus.VA);
                            AddListItem("Current-Yph", meterbasicstatus.IB, "Voltage-Yph", meterbasicstatus.VB);
                            AddListItem("Current-Bph", meterbasicstatus.IC, "Voltage-Bph", meterbasicstatus.VC);

                            AddListItem("PF-Rph", meterbasicstatus.Pf_A, "", "");
                            AddListItem("PF-Yph", meterbasicstatus.Pf_B, "", "");
                            AddListItem("PF-Bph", meterbasicstatus.Pf_C, "", "");
                            AddListItem("PF-Total", meterbasicstatus.Pf_T, "", "");

                            //Active & reactive power
                            AddListItem("Active Power", meterbasicstatus.PlusActivePower, "", "");
                            AddListItem("Reactive Power", meterbasicstatus.PlusReactivePower, "", "");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Display-only layout for Mt_IvoryHK and Mt_DoryHK. It first sets IsApusMeter from index 5
        /// of meter.metertype, which also decides the branch the next ReadSharkBasicStatus takes.
        /// Example: a type string with 'A' at index 5 sets true, and any other character there sets
        /// false. A null string, or one of five characters or fewer, leaves the flag as it was.
        /// </summary>
        private void LoadSharkBasicStatus(MeterBasicStatus meterbasicstatus)
        {
            if (!string.IsNullOrEmpty(meter.metertype) && meter.metertype.Length > 5)
            {
                if (meter.metertype[5] == 'A')//阿普斯表走这个流程
                {
                    IsApusMeter = true;
                }
                else
                {
                    IsApusMeter = false;
                }
            }

            // IsApusMeter rows: tariff, frequency beside P, forward and reverse totals for P/Q and
            // S, then U/I and PF by phase as issp allows.
            if (IsApusMeter == true)
            {
                {
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Currently tariff", meter.meterbasicstatus.CurrentEnergyTariff, "", "" }));
                    AddListItem(Const.S_Frequency, meter.meterbasicstatus.Freq, "P", meter.meterbasicstatus.InstantaneousActivePower);
                    AddListItem("+P", meter.meterbasicstatus.P_FT, "+Q", meter.meterbasicstatus.Q_FT);
                    AddListItem("-P", meter.meterbasicstatus.P_RT, "-Q", meter.meterbasicstatus.Q_RT);
                    AddListItem("+S", meter.meterbasicstatus.S_FT, "-S", meter.meterbasicstatus.S_RT);
                    AddListItem("U-L1", meter.meterbasicstatus.VA, "I-L1", meter.meterbasicstatus.IA);
                    if (meter.issp == false)
                    {
                        AddListItem("U-L2", meter.meterbasicstatus.VB, "I-L2", meter.meterbasicstatus.IB);
                        AddListItem("U-L3", meter.meterbasicstatus.VC, "I-L3", meter.meterbasicstatus.IC);
                    }
                    AddListItem("PF-L1", meter.meterbasicstatus.Pf_A, "", "");
                    if (meter.issp == false)
                    {
                        AddListItem("PF-L2", meter.meterbasicstatus.Pf_B, "", "");
                        AddListItem("PF-L3", meter.meterbasicstatus.Pf_C, "", "");
                    }
                }
            }
            else
            {
                // The other rows follow ReadSharkBasicStatus's non-IsApusMeter read, but the P row
                // here is added without the type-string check, and there is no PF-Total row.
                lv_Result.Items.Add(new ListViewItem(new string[] { "Currently tariff", meter.meterbasicstatus.CurrentEnergyTariff, "", "" }));
                if (Global.metertype == EN_MeterType.Mt_DoryHK)
                {
                    if (string.IsNullOrEmpty(meter.metertype) || meter.metertype.Length <= 5 || meter.metertype[5] != 'A')
                    {
                        lv_Result.Items.Add(new ListViewItem(new string[] { "Power outage counter", meter.meterbasicstatus.PowerFailCount, "", "" }));
                    }
                }
                else
                {
                    lv_Result.Items.Add(new ListViewItem(new string[] { "Number of energy reverse", meter.meterbasicstatus.EnergyReverseCount,
                    "Number of power failures",meter.meterbasicstatus.PowerFailCount}));
                }
                // Energy rows come straight after the tariff and counter rows, before frequency.
                AddListItem("A", meter.meterbasicstatus.ActiveEnergy, "", "");
                AddListItem("+A", meter.meterbasicstatus.ImportActiveEnergy, "-A", meter.meterbasicstatus.ExportActiveEnergy);
                AddListItem("+R", meter.meterbasicstatus.ImportReactiveEnergy, "-R", meter.meterbasicstatus.ExportReactiveEnergy);

                AddListItem(Const.S_Frequency, meter.meterbasicstatus.Freq, "", "");
                if (meter.issp == false)
                {
                    AddListItem("+P-L1", meter.meterbasicstatus.P_FA, "+Q-L1", meter.meterbasicstatus.Q_FA);
                    AddListItem("+P-L2", meter.meterbasicstatus.P_FB, "+Q-L2", meter.meterbasicstatus.Q_FB);
                    AddListItem("+P-L3", meter.meterbasicstatus.P_FC, "+Q-L3", meter.meterbasicstatus.Q_FC);
                }
                // Forward totals sit between the forward per-phase rows and the reverse ones, the
                // order the read path adds them in.
                AddListItem("+P", meter.meterbasicstatus.P_FT, "+Q", meter.meterbasicstatus.Q_FT);

                if (meter.issp == false)
                {
                    AddListItem("-P-L1", meter.meterbasicstatus.P_RA, "-Q-L1", meter.meterbasicstatus.Q_RA);
                    AddListItem("-P-L2", meter.meterbasicstatus.P_RB, "-Q-L2", meter.meterbasicstatus.Q_RB);
                    AddListItem("-P-L3", meter.meterbasicstatus.P_RC, "-Q-L3", meter.meterbasicstatus.Q_RC);
                }
                AddListItem("-P", meter.meterbasicstatus.P_RT, "-Q", meter.meterbasicstatus.Q_RT);
                if (meter.issp == false)
                {
                    AddListItem("+S-L1", meter.meterbasicstatus.S_FA, "-S-L1", meter.meterbasicstatus.S_RA);
                    AddListItem("+S-L2", meter.meterbasicstatus.S_FB, "-S-L2", meter.meterbasicstatus.S_RB);
                    AddListItem("+S-L3", meter.meterbasicstatus.S_FC, "-S-L3", meter.meterbasicstatus.S_RC);
                }
                AddListItem("+S", meter.meterbasicstatus.S_FT, "-S", meter.meterbasicstatus.S_RT);
                AddListItem("U-L1", meter.meterbasicstatus.VA, "I-L1", meter.meterbasicstatus.IA);
                if (meter.issp == false)
                {
                    AddListItem("U-L2", meter.meterbasicstatus.VB, "I-L2", meter.meterbasicstatus.IB);
                    AddListItem("U-L3", meter.meterbasicstatus.VC, "I-L3", meter.meterbasicstatus.IC);
                }
                AddListItem("PF-L1", meter.meterbasicstatus.Pf_A, "", "");
                if (meter.issp == false)
                {
                    AddListItem("PF-L2", meter.meterbasicstatus.Pf_B, "", "");
                    AddListItem("PF-L3", meter.meterbasicstatus.Pf_C, "", "");
                }
                // Instantaneous P closes the list as a single-value row.
                AddListItem("P", meter.meterbasicstatus.InstantaneousActivePower, "", "");
            }
        }

        /// <summary>
        /// Fills every Amber page from one status object. The register and energy lists share
        /// RegisterInfo, OtherInfo feeds both the other list and the message page, and both M-Bus
        /// lists use MbusInfo. The GPRS boxes are not filled here; only a read on the Other page
        /// fills them.
        /// </summary>
        private void LoadAmberInfo(MeterBasicStatus meterbasicstatus)
        {
            if (meterbasicstatus != null)
            {
                // LoadRegisterInfo clears lv_Result before adding its rows.
                LoadRegisterInfo(meterbasicstatus.RegisterInfo);
                LoadEnergyInfo(meterbasicstatus.RegisterInfo);

                // The meter info and demand lists each clear themselves, so a null sub-object
                // shows an empty page.
                LoadMeterInfo(meterbasicstatus.MeterInfo);
                LoadDemandInfo(meterbasicstatus.Demandinfo);
                //M-BUS
                LoadMBusInfo(meterbasicstatus.MbusInfo);
                LoadMBus2Info(meterbasicstatus.MbusInfo);
                LoadOtherInfo(meterbasicstatus.OtherInfo);
                LoadMessageInfo(meterbasicstatus.OtherInfo);
            }
        }

        /// <summary>
        /// Adds four name and value rows from the demand registers, each under the register
        /// object's own Name. The list is cleared first, so a null argument leaves it empty.
        /// </summary>
        private void LoadDemandInfo(DemandInfoClass demandinfoClass)
        {
            lv_demand.Items.Clear();
            if (demandinfoClass != null)
            {
                lv_demand.Items.Add(new ListViewItem(new string[]{demandinfoClass.Dmd_Reg1_ActiveEnergyImport_A.Name,demandinfoClass.Dmd_Reg1_ActiveEnergyImport_A.Result
            }));
                lv_demand.Items.Add(new ListViewItem(new string[]{demandinfoClass.Dmd_Reg2_ActiveEnergyExport_A.Name,demandinfoClass.Dmd_Reg2_ActiveEnergyExport_A.Result
            }));
                lv_demand.Items.Add(new ListViewItem(new string[]{demandinfoClass.Dmd_Reg3_ActiveEnergyImport_R.Name,demandinfoClass.Dmd_Reg3_ActiveEnergyImport_R.Result
            }));
                lv_demand.Items.Add(new ListViewItem(new string[]{demandinfoClass.Dmd_Reg4_ActiveEnergyExport_R.Name,demandinfoClass.Dmd_Reg4_ActiveEnergyExport_R.Result
            }));
            }
        }

        /// <summary>
        /// Builds the two-column energy list: import and export active energy with two rates each,
        /// then four reactive quadrants with two rates each, 18 rows in all. Mt_Amber with
        /// ms_Diamond adds six more, for 24. The list is cleared first, so a null argument leaves
        /// it empty.
        /// </summary>
        private void LoadEnergyInfo(RegisterInfoClass registerInfoClass)
        {
            lv_Energy.Items.Clear();
            if (registerInfoClass != null)
            {
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ActiveEnergyImport.Name, registerInfoClass.ActiveEnergyImport.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ActiveEnergyImportRate1.Name, registerInfoClass.ActiveEnergyImportRate1.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ActiveEnergyImportRate2.Name, registerInfoClass.ActiveEnergyImportRate2.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ActiveEnergyExport.Name, registerInfoClass.ActiveEnergyExport.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ActiveEnergyExportRate1.Name, registerInfoClass.ActiveEnergyExportRate1.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ActiveEnergyExportRate2.Name, registerInfoClass.ActiveEnergyExportRate2.Result }));

                // Reactive energy of quadrant 1
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ1.Name, registerInfoClass.ReactiveEnergyQ1.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ1Rate1.Name, registerInfoClass.ReactiveEnergyQ1Rate1.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ1Rate2.Name, registerInfoClass.ReactiveEnergyQ1Rate2.Result }));


                // Reactive energy of quadrant 2
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ2.Name, registerInfoClass.ReactiveEnergyQ2.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ2Rate1.Name, registerInfoClass.ReactiveEnergyQ2Rate1.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ2Rate2.Name, registerInfoClass.ReactiveEnergyQ2Rate2.Result }));


                // Reactive energy of quadrant 3
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ3.Name, registerInfoClass.ReactiveEnergyQ3.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ3Rate1.Name, registerInfoClass.ReactiveEnergyQ3Rate1.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ3Rate2.Name, registerInfoClass.ReactiveEnergyQ3Rate2.Result }));

                // Reactive energy of quadrant 4
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ4.Name, registerInfoClass.ReactiveEnergyQ4.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ4Rate1.Name, registerInfoClass.ReactiveEnergyQ4Rate1.Result }));
                lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.ReactiveEnergyQ4Rate2.Name, registerInfoClass.ReactiveEnergyQ4Rate2.Result }));

                // Six extra rows only for Mt_Amber with subtype ms_Diamond; the quadrant rows
                // above are shown for every Amber subtype.
                if (Global.metertype == EN_MeterType.Mt_Amber && Global.meterSubType == EN_MeterSubType.ms_Diamond)
                {
                    lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.REActiveEnergyImportR.Name, registerInfoClass.REActiveEnergyImportR.Result }));
                    lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.REActiveEnergyImportARate1.Name, registerInfoClass.REActiveEnergyImportARate1.Result }));
                    lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.REActiveEnergyImportARate2.Name, registerInfoClass.REActiveEnergyImportARate2.Result }));

                    lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.REActiveEnergyExportR.Name, registerInfoClass.REActiveEnergyExportR.Result }));
                    lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.REActiveEnergyExportARate1.Name, registerInfoClass.REActiveEnergyExportARate1.Result }));
                    lv_Energy.Items.Add(new ListViewItem(new string[] { registerInfoClass.REActiveEnergyExportARate2.Name, registerInfoClass.REActiveEnergyExportARate2.Result }));
                }

            }
        }

        /// <summary>
        /// Builds the Amber layout of lv_Result: power-failure settings and counts, sag and swell
        /// counts per phase, sag and swell thresholds, instant and average voltages and currents,
        /// then active powers and average active and reactive powers per phase. Blank four-cell
        /// rows separate the groups. It clears lv_Result first, so rows added before the call, such
        /// as a time row, do not remain.
        /// </summary>
        private void LoadRegisterInfo(RegisterInfoClass registerInfoClass)
        {
            lv_Result.Items.Clear();
            if (registerInfoClass != null)
            {
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.ClockTimeShiftTime.Name, registerInfoClass.ClockTimeShiftTime.Result, registerInfoClass.TimeThresholdForPowerFailure.Name, registerInfoClass.TimeThresholdForPowerFailure.Result }));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.DurationForPowerFailure.Name, registerInfoClass.DurationForPowerFailure.Result, "", "" }));
                // An all-empty row serves as a group separator; the draw handler still shades its
                // label cells.
                lv_Result.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.NumberOfPowerFailure.Name, registerInfoClass.NumberOfPowerFailure.Result,
            registerInfoClass.NumberOfLongPowerFailure.Name, registerInfoClass.NumberOfLongPowerFailure.Result}));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.NumberOfVoltageSagsL1.Name, registerInfoClass.NumberOfVoltageSagsL1.Result,
                registerInfoClass.NumberOfVoltageSwellsL1.Name, registerInfoClass.NumberOfVoltageSwellsL1.Result}));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.NumberOfVoltageSagsL2.Name, registerInfoClass.NumberOfVoltageSagsL2.Result,
                registerInfoClass.NumberOfVoltageSwellsL2.Name, registerInfoClass.NumberOfVoltageSwellsL2.Result}));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.NumberOfVoltageSagsL3.Name, registerInfoClass.NumberOfVoltageSagsL3.Result,
                registerInfoClass.NumberOfVoltageSwellsL3.Name, registerInfoClass.NumberOfVoltageSwellsL3.Result}));


                lv_Result.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.ThresholdForVoltageSag.Name, registerInfoClass.ThresholdForVoltageSag.Result,
            registerInfoClass.TimeThresholdForVoltageSag.Name, registerInfoClass.TimeThresholdForVoltageSag.Result}));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.ThresholdForVoltageSwell.Name, registerInfoClass.ThresholdForVoltageSwell.Result,
            registerInfoClass.TimeThresholdForVoltageSwell.Name,registerInfoClass.TimeThresholdForVoltageSwell.Result}));



                lv_Result.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantVoltageL1.Name, registerInfoClass.InstantVoltageL1.Result,
            registerInfoClass.AverageVoltageL1.Name, registerInfoClass.AverageVoltageL1.Result}));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantVoltageL2.Name, registerInfoClass.InstantVoltageL2.Result,
            registerInfoClass.AverageVoltageL2.Name, registerInfoClass.AverageVoltageL2.Result}));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantVoltageL3.Name, registerInfoClass.InstantVoltageL3.Result,
            registerInfoClass.AverageVoltageL3.Name, registerInfoClass.AverageVoltageL3.Result}));

                lv_Result.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantCurrentL1.Name, registerInfoClass.InstantCurrentL1.Result,
            registerInfoClass.AverageCurrentL1.Name, registerInfoClass.AverageCurrentL1.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantCurrentL2.Name, registerInfoClass.InstantCurrentL2.Result,
            registerInfoClass.AverageCurrentL2.Name, registerInfoClass.AverageCurrentL2.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantCurrentL3.Name, registerInfoClass.InstantCurrentL3.Result,
            registerInfoClass.AverageCurrentL3.Name, registerInfoClass.AverageCurrentL3.Result}));
                // Totals leave the second pair empty so the row still has four cells.
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantCurrentTotal.Name, registerInfoClass.InstantCurrentTotal.Result,
                    "", ""}));

                lv_Result.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));

                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantActivePowerImportL1.Name, registerInfoClass.InstantActivePowerImportL1.Result,
            registerInfoClass.InstantActivePowerExportL1.Name, registerInfoClass.InstantActivePowerExportL1.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantActivePowerImportL2.Name, registerInfoClass.InstantActivePowerImportL2.Result,
            registerInfoClass.InstantActivePowerExportL2.Name, registerInfoClass.InstantActivePowerExportL2.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantActivePowerImportL3.Name, registerInfoClass.InstantActivePowerImportL3.Result,
            registerInfoClass.InstantActivePowerExportL3.Name, registerInfoClass.InstantActivePowerExportL3.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantActivePowerImport.Name, registerInfoClass.InstantActivePowerImport.Result,
            registerInfoClass.InstantActivePowerExport.Name,registerInfoClass.InstantActivePowerExport.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.InstantActivePower.Name, registerInfoClass.InstantActivePower.Result,
                    "", ""}));


                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.AverageActivePowerImportL1.Name, registerInfoClass.AverageActivePowerImportL1.Result,
            registerInfoClass.AverageActivePowerExportL1.Name,registerInfoClass.AverageActivePowerExportL1.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.AverageActivePowerImportL2.Name, registerInfoClass.AverageActivePowerImportL2.Result,
            registerInfoClass.AverageActivePowerExportL2.Name,registerInfoClass.AverageActivePowerExportL2.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.AverageActivePowerImportL3.Name, registerInfoClass.AverageActivePowerImportL3.Result,
            registerInfoClass.AverageActivePowerExportL3.Name,registerInfoClass.AverageActivePowerExportL3.Result}));


                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.AverageReactivePowerImportL1.Name, registerInfoClass.AverageReactivePowerImportL1.Result,
            registerInfoClass.AverageReactivePowerExportL1.Name, registerInfoClass.AverageReactivePowerExportL1.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.AverageReactivePowerImportL2.Name, registerInfoClass.AverageReactivePowerImportL2.Result,
            registerInfoClass.AverageReactivePowerExportL2.Name, registerInfoClass.AverageReactivePowerExportL2.Result}));
                lv_Result.Items.Add(new ListViewItem(new string[] { registerInfoClass.AverageReactivePowerImportL3.Name, registerInfoClass.AverageReactivePowerImportL3.Result,
            registerInfoClass.AverageReactivePowerExportL3.Name, registerInfoClass.AverageReactivePowerExportL3.Result}));
            }
        }

        /// <summary>
        /// Builds a two-column list of the tariff, the error and alarm objects, connection objects
        /// and log objects. Some rows use fixed labels and the rest the object's Name. Blank rows
        /// split the groups, and the list is cleared first, so a null argument leaves it empty.
        /// </summary>
        private void LoadOtherInfo(OtherInfoClass otherInfoClass)
        {
            lv_other.Items.Clear();
            if (otherInfoClass != null)
            {
                lv_other.Items.Add(new ListViewItem(new string[] { "Currently active tariff", otherInfoClass.ActiveTariff.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { "", "" }));
                lv_other.Items.Add(new ListViewItem(new string[] { "Error object", otherInfoClass.ErrorObject.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { "Alarm object", otherInfoClass.AlarmObject.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { "Alarm filter", otherInfoClass.AlarmFilter.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { "", "" }));
                lv_other.Items.Add(new ListViewItem(new string[] { "Administrative in/out P3", otherInfoClass.AdministrativeInOutP3.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { otherInfoClass.ConnectWatchdogTimerP3.Name, otherInfoClass.ConnectWatchdogTimerP3.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { otherInfoClass.ConfigObj.Name, otherInfoClass.ConfigObj.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { otherInfoClass.StandardEventLog.Name, otherInfoClass.StandardEventLog.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { otherInfoClass.FraudDetectLog.Name, otherInfoClass.FraudDetectLog.Result }));
                lv_other.Items.Add(new ListViewItem(new string[] { otherInfoClass.DisConnectControlLog.Name, otherInfoClass.DisConnectControlLog.Result }));
            }
        }

        /// <summary>
        /// Shows the consumer message code and text. With a null argument, the label keeps its
        /// designer text and the text box keeps whatever it had.
        /// </summary>
        private void LoadMessageInfo(OtherInfoClass otherInfoClass)
        {
            if (otherInfoClass != null)
            {
                lab_messagecode.Text = otherInfoClass.ConsumeMessageCode.Result;
                rtb_messagetext.Text = otherInfoClass.ConsumeMessageText.Result;
            }
        }

        /// <summary>
        /// Fills the first M-Bus list. Mt_Amber gets four device-ID and profile-status rows and a
        /// blank separator, then masters 1 and 5 as value, status and capture time, then masters 9
        /// and 13 the same way: 11 rows. Other types get only the three rows for masters 1 and 5.
        /// The list is cleared first, so a null argument leaves it empty.
        /// </summary>
        private void LoadMBusInfo(MBusInfoClass mBusInfoClass)
        {
            lv_mbus.Items.Clear();
            if (mBusInfoClass != null)
            {
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 1", mBusInfoClass.DeviceID1.Result, "Channel 1 Profile Status", mBusInfoClass.MbusChannel1ProfileStatus.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 2", mBusInfoClass.DeviceID2.Result, "Channel 2 Profile Status", mBusInfoClass.MbusChannel2ProfileStatus.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 3", mBusInfoClass.DeviceID3.Result, "Channel 3 Profile Status", mBusInfoClass.MbusChannel3ProfileStatus.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "Device ID 4", mBusInfoClass.DeviceID4.Result, "Channel 4 Profile Status", mBusInfoClass.MbusChannel4ProfileStatus.Result }));
                    lv_mbus.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));
                }
                lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.MbusMaster1.Name, mBusInfoClass.MbusMaster1.Result,
                    mBusInfoClass.MbusMaster5.Name, mBusInfoClass.MbusMaster5.Result}));

                lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster1Status.Name, mBusInfoClass.mbusMaster1Status.Result,
                    mBusInfoClass.mbusMaster5Status.Name, mBusInfoClass.mbusMaster5Status.Result}));
                lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster1CaptureTime.Name, mBusInfoClass.mbusMaster1CaptureTime.Result,
                    mBusInfoClass.mbusMaster5CaptureTime.Name, mBusInfoClass.mbusMaster5CaptureTime.Result}));
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    lv_mbus.Items.Add(new ListViewItem(new string[]{mBusInfoClass.MbusMaster9.Name,mBusInfoClass.MbusMaster9.Result,
                mBusInfoClass.MbusMaster13.Name,mBusInfoClass.MbusMaster13.Result}));

                    lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster9Status.Name, mBusInfoClass.mbusMaster9Status.Result,
                mBusInfoClass.mbusMaster13Status.Name, mBusInfoClass.mbusMaster13Status.Result}));

                    lv_mbus.Items.Add(new ListViewItem(new string[] { mBusInfoClass.mbusMaster9CaptureTime.Name, mBusInfoClass.mbusMaster9CaptureTime.Result,
                mBusInfoClass.mbusMaster13CaptureTime.Name, mBusInfoClass.mbusMaster13CaptureTime.Result}));
                }
            }
        }

        /// <summary>
        /// Adds identity rows with fixed labels, a blank separator, then seven firmware and version
        /// rows under each object's own Name: 16 rows. The list is cleared first, so a null
        /// argument leaves it empty.
        /// </summary>
        private void LoadMeterInfo(MeterInfoClass meterInfoClass)
        {
            lv_meterinfo.Items.Clear();
            if (meterInfoClass != null)
            {
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "AMR Profile Status", meterInfoClass.AmrProfileStatusCode.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "COSEM Logical Device Name", meterInfoClass.LogicalDeviceName.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "Serial number", meterInfoClass.MeterSerial.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "Meter equipment identifier", meterInfoClass.EquipIdentifer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "Location information", meterInfoClass.LocationInfo.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "Operational Hardware Identifier", meterInfoClass.HardwareIdentifer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "Initial information", meterInfoClass.InitialInfo.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "Grid operators device ordering info", meterInfoClass.DeviceOrderInfo.Result }));

                lv_meterinfo.Items.Add(new ListViewItem(new string[] { "", "" }));

                lv_meterinfo.Items.Add(new ListViewItem(new string[] { meterInfoClass.CoreImageIdentifer.Name, meterInfoClass.CoreImageIdentifer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { meterInfoClass.CoreFirmwareVer.Name, meterInfoClass.CoreFirmwareVer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { meterInfoClass.ModuleVerIdentifer.Name, meterInfoClass.ModuleVerIdentifer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { meterInfoClass.ModuleActFirmwareVer.Name, meterInfoClass.ModuleActFirmwareVer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { meterInfoClass.CommModuleActFirmwareVer.Name, meterInfoClass.CommModuleActFirmwareVer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { meterInfoClass.CommModuleVerIdentifer.Name, meterInfoClass.CommModuleVerIdentifer.Result }));
                lv_meterinfo.Items.Add(new ListViewItem(new string[] { meterInfoClass.P1DsmrVer.Name, meterInfoClass.P1DsmrVer.Result }));
            }
        }

        /// <summary>
        /// Shared draw handler for all seven owner-drawn list views. Even column indexes, the Item
        /// columns, get a light yellow fill inset by one pixel on each side so the grid lines stay
        /// visible; odd columns keep the list background. Example: in a two-column list, only
        /// column 0 is shaded.
        /// </summary>
        protected void lv_Result_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter;
            if (e.ColumnIndex % 2 == 0)
            {
                Rectangle r = e.Bounds;
                // Inflate(-1, -1) shrinks the rectangle by one pixel on every side, so a 100 by 20
                // cell is filled as 98 by 18.
                r.Inflate(-1, -1);
                e.Graphics.FillRectangle(Brushes.LightYellow, r);
            }
            // Text is drawn after the fill so it sits on top of it; only VerticalCenter is passed,
            // so text keeps the default left alignment.
            e.DrawText(flags); // 绘制子项中的文本
        }

        protected void lv_Result_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Draws the header text in bold 10-point Arial, black, inside the header bounds. This
            // handler paints no background or border.
            e.Graphics.DrawString(e.Header.Text, new Font(new FontFamily("Arial"), 10, FontStyle.Bold), Brushes.Black, e.Bounds); // 绘制列头
        }

        /// <summary>
        /// Exit only raises onDelagateClose from the base form; with no handler set, clicking does
        /// nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Reads the LED setting through a DataItem and maps its result case-insensitively: FALSE
        /// checks the active-power radio button, TRUE the reactive one, and anything else is shown
        /// in a message box. Exceptions from the read are shown in a message box rather than on the
        /// status line.
        /// </summary>
        private void buttonLedRead_Click(object sender, EventArgs e)
        {
            try
            {
                DataItem item = new DataItem("LED For Power", "0.0.96.2.4.255", 1, 2, RegisterType.Enum, "--");
                item.Read(dlmsoper, true);
                item.ShowStateText("Read value OK", en_state.en_error);



                // ToUpper makes the comparison accept any casing, so "false", "False" and "FALSE"
                // all select the active-power button.
                if (item.Result.ToUpper() == "FALSE")
                {

                    this.radioButtonLedActive.Checked = true;
                }
                else if (item.Result.ToUpper() == "TRUE")
                {
                    this.radioButtonLedReactive.Checked = true;

                }
                else
                {
                    MessageBox.Show("Error Result:" + item.Result);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the reverse of the read mapping: active selected sends false, reactive selected
        /// sends true. With neither radio button checked, it asks for a choice and writes nothing.
        /// Success or failure of Set is reported in a message box built from strResult.
        /// </summary>
        private void buttonLedSet_Click(object sender, EventArgs e)
        {
            object objValue = null;
            string strResult = "";
            if (this.radioButtonLedActive.Checked)
            {
                // The value is boxed into object because DataItem.Set takes the value as object.
                objValue = false;
                strResult = "Set LED For Power value: False";

            }
            else if (this.radioButtonLedReactive.Checked)
            {
                objValue = true;
                strResult = "Set LED For Power value: True";

            }
            else
            {
                MessageBox.Show("Please select a LED satatus");
                return;

            }




            try
            {
                // The DataItem is built with the same arguments as in buttonLedRead_Click, so both
                // handlers address the same object.
                DataItem di = new DataItem("LED For Power", "0.0.96.2.4.255", 1, 2, RegisterType.Enum, "--");
                if (di.Set(dlmsoper, objValue, false))
                {
                    MessageBox.Show(strResult +" OK");
                }
                else
                {
                    MessageBox.Show(strResult + " Fail");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Frees the component container, and with it imageList1, when disposing; the base form
        /// then disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a bottom panel with Read and Exit, and a filling tab control with
        /// eight pages in this order: meter info, energy, basic, M-Bus (two inner pages), other
        /// info (other, message and GPRS sub-pages), demand list, LED switch and demand grids. All
        /// seven list views are owner-drawn through the two lv_Result draw handlers. Read is the
        /// AcceptButton, so Enter starts a read, and the Load handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.tabControlBaseState = new System.Windows.Forms.TabControl();
            this.tab_info = new System.Windows.Forms.TabPage();
            this.lv_meterinfo = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.tab_Energy = new System.Windows.Forms.TabPage();
            this.lv_Energy = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.tab_basic = new System.Windows.Forms.TabPage();
            this.lv_Result = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tab_MBus = new System.Windows.Forms.TabPage();
            this.tc_MBus = new System.Windows.Forms.TabControl();
            this.tab_MBus1 = new System.Windows.Forms.TabPage();
            this.lv_mbus = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tab_MBus2 = new System.Windows.Forms.TabPage();
            this.lv_MBus2 = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.tab_other = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tab_other1 = new System.Windows.Forms.TabPage();
            this.lv_other = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.tab_message = new System.Windows.Forms.TabPage();
            this.rtb_messagetext = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_messagecode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBoxNetworkId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxNumberOfBaseStations = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxSignalStrength = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tab_demand = new System.Windows.Forms.TabPage();
            this.lv_demand = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.tab_amberLed = new System.Windows.Forms.TabPage();
            this.buttonLedSet = new System.Windows.Forms.Button();
            this.buttonLedRead = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonLedReactive = new System.Windows.Forms.RadioButton();
            this.radioButtonLedActive = new System.Windows.Forms.RadioButton();
            this.tab_demandgrid = new System.Windows.Forms.TabPage();
            this.dgv_demand = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv_demandmax = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.tabControlBaseState.SuspendLayout();
            this.tab_info.SuspendLayout();
            this.tab_Energy.SuspendLayout();
            this.tab_basic.SuspendLayout();
            this.tab_MBus.SuspendLayout();
            this.tc_MBus.SuspendLayout();
            this.tab_MBus1.SuspendLayout();
            this.tab_MBus2.SuspendLayout();
            this.tab_other.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_other1.SuspendLayout();
            this.tab_message.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_demand.SuspendLayout();
            this.tab_amberLed.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_demandgrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demand)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demandmax)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 46);
            this.panel1.TabIndex = 25;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(533, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 9;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(409, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 8;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControlBaseState
            // 
            this.tabControlBaseState.Controls.Add(this.tab_info);
            this.tabControlBaseState.Controls.Add(this.tab_Energy);
            this.tabControlBaseState.Controls.Add(this.tab_basic);
            this.tabControlBaseState.Controls.Add(this.tab_MBus);
            this.tabControlBaseState.Controls.Add(this.tab_other);
            this.tabControlBaseState.Controls.Add(this.tab_demand);
            this.tabControlBaseState.Controls.Add(this.tab_amberLed);
            this.tabControlBaseState.Controls.Add(this.tab_demandgrid);
            this.tabControlBaseState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBaseState.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlBaseState.Location = new System.Drawing.Point(0, 0);
            this.tabControlBaseState.Name = "tabControlBaseState";
            this.tabControlBaseState.SelectedIndex = 0;
            this.tabControlBaseState.Size = new System.Drawing.Size(653, 519);
            this.tabControlBaseState.TabIndex = 28;
            // 
            // tab_info
            // 
            this.tab_info.Controls.Add(this.lv_meterinfo);
            this.tab_info.Location = new System.Drawing.Point(4, 24);
            this.tab_info.Name = "tab_info";
            this.tab_info.Padding = new System.Windows.Forms.Padding(3);
            this.tab_info.Size = new System.Drawing.Size(645, 491);
            this.tab_info.TabIndex = 2;
            this.tab_info.Text = "Meter Information";
            this.tab_info.UseVisualStyleBackColor = true;
            // 
            // lv_meterinfo
            // 
            this.lv_meterinfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10});
            this.lv_meterinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_meterinfo.FullRowSelect = true;
            this.lv_meterinfo.GridLines = true;
            this.lv_meterinfo.Location = new System.Drawing.Point(3, 3);
            this.lv_meterinfo.Name = "lv_meterinfo";
            this.lv_meterinfo.OwnerDraw = true;
            this.lv_meterinfo.Size = new System.Drawing.Size(639, 485);
            this.lv_meterinfo.SmallImageList = this.imageList1;
            this.lv_meterinfo.TabIndex = 2;
            this.lv_meterinfo.UseCompatibleStateImageBehavior = false;
            this.lv_meterinfo.View = System.Windows.Forms.View.Details;
            this.lv_meterinfo.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Result_DrawColumnHeader);
            this.lv_meterinfo.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Result_DrawSubItem);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Item";
            this.columnHeader9.Width = 288;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Value";
            this.columnHeader10.Width = 318;
            // 
            // tab_Energy
            // 
            this.tab_Energy.Controls.Add(this.lv_Energy);
            this.tab_Energy.Location = new System.Drawing.Point(4, 24);
            this.tab_Energy.Name = "tab_Energy";
            this.tab_Energy.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Energy.Size = new System.Drawing.Size(645, 491);
            this.tab_Energy.TabIndex = 4;
            this.tab_Energy.Text = "Energy";
            this.tab_Energy.UseVisualStyleBackColor = true;
            // 
            // lv_Energy
            // 
            this.lv_Energy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14});
            this.lv_Energy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Energy.FullRowSelect = true;
            this.lv_Energy.GridLines = true;
            this.lv_Energy.Location = new System.Drawing.Point(3, 3);
            this.lv_Energy.Name = "lv_Energy";
            this.lv_Energy.OwnerDraw = true;
            this.lv_Energy.Size = new System.Drawing.Size(639, 485);
            this.lv_Energy.SmallImageList = this.imageList1;
            this.lv_Energy.TabIndex = 4;
            this.lv_Energy.UseCompatibleStateImageBehavior = false;
            this.lv_Energy.View = System.Windows.Forms.View.Details;
            this.lv_Energy.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Result_DrawColumnHeader);
            this.lv_Energy.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Result_DrawSubItem);
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Item";
            this.columnHeader13.Width = 305;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Value";
            this.columnHeader14.Width = 283;
            // 
            // tab_basic
            // 
            this.tab_basic.BackColor = System.Drawing.Color.Transparent;
            this.tab_basic.Controls.Add(this.lv_Result);
            this.tab_basic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_basic.Location = new System.Drawing.Point(4, 24);
            this.tab_basic.Name = "tab_basic";
            this.tab_basic.Padding = new System.Windows.Forms.Padding(3);
            this.tab_basic.Size = new System.Drawing.Size(645, 491);
            this.tab_basic.TabIndex = 0;
            this.tab_basic.Text = "Instantaneous Parameters";
            this.tab_basic.UseVisualStyleBackColor = true;
            // 
            // lv_Result
            // 
            this.lv_Result.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Result.FullRowSelect = true;
            this.lv_Result.GridLines = true;
            this.lv_Result.Location = new System.Drawing.Point(3, 3);
            this.lv_Result.Name = "lv_Result";
            this.lv_Result.OwnerDraw = true;
            this.lv_Result.Size = new System.Drawing.Size(636, 485);
            this.lv_Result.SmallImageList = this.imageList1;
            this.lv_Result.TabIndex = 0;
            this.lv_Result.UseCompatibleStateImageBehavior = false;
            this.lv_Result.View = System.Windows.Forms.View.Details;
            this.lv_Result.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Result_DrawColumnHeader);
            this.lv_Result.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Result_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 173;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 136;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Item";
            this.columnHeader3.Width = 173;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 128;
            // 
            // tab_MBus
            // 
            this.tab_MBus.Controls.Add(this.tc_MBus);
            this.tab_MBus.Location = new System.Drawing.Point(4, 24);
            this.tab_MBus.Name = "tab_MBus";
            this.tab_MBus.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MBus.Size = new System.Drawing.Size(645, 491);
            this.tab_MBus.TabIndex = 1;
            this.tab_MBus.Text = "M-Bus Device";
            this.tab_MBus.UseVisualStyleBackColor = true;
            // 
            // tc_MBus
            // 
            this.tc_MBus.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_MBus.Controls.Add(this.tab_MBus1);
            this.tc_MBus.Controls.Add(this.tab_MBus2);
            this.tc_MBus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_MBus.Location = new System.Drawing.Point(3, 3);
            this.tc_MBus.Name = "tc_MBus";
            this.tc_MBus.SelectedIndex = 0;
            this.tc_MBus.Size = new System.Drawing.Size(639, 485);
            this.tc_MBus.TabIndex = 2;
            // 
            // tab_MBus1
            // 
            this.tab_MBus1.Controls.Add(this.lv_mbus);
            this.tab_MBus1.Location = new System.Drawing.Point(4, 27);
            this.tab_MBus1.Name = "tab_MBus1";
            this.tab_MBus1.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MBus1.Size = new System.Drawing.Size(631, 454);
            this.tab_MBus1.TabIndex = 0;
            this.tab_MBus1.Text = "M-Bus Device";
            this.tab_MBus1.UseVisualStyleBackColor = true;
            // 
            // lv_mbus
            // 
            this.lv_mbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lv_mbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mbus.FullRowSelect = true;
            this.lv_mbus.GridLines = true;
            this.lv_mbus.Location = new System.Drawing.Point(3, 3);
            this.lv_mbus.Name = "lv_mbus";
            this.lv_mbus.OwnerDraw = true;
            this.lv_mbus.Size = new System.Drawing.Size(625, 448);
            this.lv_mbus.SmallImageList = this.imageList1;
            this.lv_mbus.TabIndex = 1;
            this.lv_mbus.UseCompatibleStateImageBehavior = false;
            this.lv_mbus.View = System.Windows.Forms.View.Details;
            this.lv_mbus.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Result_DrawColumnHeader);
            this.lv_mbus.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Result_DrawSubItem);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Item";
            this.columnHeader5.Width = 174;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 137;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Item";
            this.columnHeader7.Width = 183;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Value";
            this.columnHeader8.Width = 122;
            // 
            // tab_MBus2
            // 
            this.tab_MBus2.Controls.Add(this.lv_MBus2);
            this.tab_MBus2.Location = new System.Drawing.Point(4, 27);
            this.tab_MBus2.Name = "tab_MBus2";
            this.tab_MBus2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MBus2.Size = new System.Drawing.Size(631, 454);
            this.tab_MBus2.TabIndex = 1;
            this.tab_MBus2.Text = "Other";
            this.tab_MBus2.UseVisualStyleBackColor = true;
            // 
            // lv_MBus2
            // 
            this.lv_MBus2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.lv_MBus2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MBus2.FullRowSelect = true;
            this.lv_MBus2.GridLines = true;
            this.lv_MBus2.Location = new System.Drawing.Point(3, 3);
            this.lv_MBus2.Name = "lv_MBus2";
            this.lv_MBus2.OwnerDraw = true;
            this.lv_MBus2.Size = new System.Drawing.Size(625, 451);
            this.lv_MBus2.SmallImageList = this.imageList1;
            this.lv_MBus2.TabIndex = 2;
            this.lv_MBus2.UseCompatibleStateImageBehavior = false;
            this.lv_MBus2.View = System.Windows.Forms.View.Details;
            this.lv_MBus2.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Result_DrawColumnHeader);
            this.lv_MBus2.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Result_DrawSubItem);
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Item";
            this.columnHeader17.Width = 205;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Value";
            this.columnHeader18.Width = 137;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Item";
            this.columnHeader19.Width = 205;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Value";
            this.columnHeader20.Width = 122;
            // 
            // tab_other
            // 
            this.tab_other.BackColor = System.Drawing.Color.Transparent;
            this.tab_other.Controls.Add(this.tabControl2);
            this.tab_other.Location = new System.Drawing.Point(4, 24);
            this.tab_other.Name = "tab_other";
            this.tab_other.Padding = new System.Windows.Forms.Padding(3);
            this.tab_other.Size = new System.Drawing.Size(645, 491);
            this.tab_other.TabIndex = 3;
            this.tab_other.Text = "Other Info";
            this.tab_other.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tab_other1);
            this.tabControl2.Controls.Add(this.tab_message);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(639, 485);
            this.tabControl2.TabIndex = 0;
            // 
            // tab_other1
            // 
            this.tab_other1.Controls.Add(this.lv_other);
            this.tab_other1.Location = new System.Drawing.Point(4, 27);
            this.tab_other1.Name = "tab_other1";
            this.tab_other1.Padding = new System.Windows.Forms.Padding(3);
            this.tab_other1.Size = new System.Drawing.Size(631, 454);
            this.tab_other1.TabIndex = 0;
            this.tab_other1.Text = "Other";
            this.tab_other1.UseVisualStyleBackColor = true;
            // 
            // lv_other
            // 
            this.lv_other.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12});
            this.lv_other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_other.FullRowSelect = true;
            this.lv_other.GridLines = true;
            this.lv_other.Location = new System.Drawing.Point(3, 3);
            this.lv_other.Name = "lv_other";
            this.lv_other.OwnerDraw = true;
            this.lv_other.Size = new System.Drawing.Size(625, 448);
            this.lv_other.SmallImageList = this.imageList1;
            this.lv_other.TabIndex = 3;
            this.lv_other.UseCompatibleStateImageBehavior = false;
            this.lv_other.View = System.Windows.Forms.View.Details;
            this.lv_other.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Result_DrawColumnHeader);
            this.lv_other.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Result_DrawSubItem);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Item";
            this.columnHeader11.Width = 305;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Value";
            this.columnHeader12.Width = 283;
            // 
            // tab_message
            // 
            this.tab_message.Controls.Add(this.rtb_messagetext);
            this.tab_message.Controls.Add(this.panel3);
            this.tab_message.Controls.Add(this.lab_messagecode);
            this.tab_message.Controls.Add(this.panel2);
            this.tab_message.Location = new System.Drawing.Point(4, 27);
            this.tab_message.Name = "tab_message";
            this.tab_message.Padding = new System.Windows.Forms.Padding(3);
            this.tab_message.Size = new System.Drawing.Size(631, 454);
            this.tab_message.TabIndex = 1;
            this.tab_message.Text = "Message";
            this.tab_message.UseVisualStyleBackColor = true;
            // 
            // rtb_messagetext
            // 
            this.rtb_messagetext.BackColor = System.Drawing.SystemColors.Control;
            this.rtb_messagetext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_messagetext.Location = new System.Drawing.Point(3, 95);
            this.rtb_messagetext.Name = "rtb_messagetext";
            this.rtb_messagetext.ReadOnly = true;
            this.rtb_messagetext.Size = new System.Drawing.Size(625, 359);
            this.rtb_messagetext.TabIndex = 1;
            this.rtb_messagetext.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 58);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(625, 37);
            this.panel3.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consumer Message Text";
            // 
            // lab_messagecode
            // 
            this.lab_messagecode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_messagecode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_messagecode.Location = new System.Drawing.Point(3, 40);
            this.lab_messagecode.Name = "lab_messagecode";
            this.lab_messagecode.Size = new System.Drawing.Size(625, 18);
            this.lab_messagecode.TabIndex = 1;
            this.lab_messagecode.Text = "1111111111111111111111111111111111111111111111111111111111111111";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(625, 37);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Consumer Message Code";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxNetworkId);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.textBoxNumberOfBaseStations);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.textBoxSignalStrength);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(631, 454);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Gprs Network Information";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBoxNetworkId
            // 
            this.textBoxNetworkId.Location = new System.Drawing.Point(215, 118);
            this.textBoxNetworkId.Name = "textBoxNetworkId";
            this.textBoxNetworkId.Size = new System.Drawing.Size(121, 21);
            this.textBoxNetworkId.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(47, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "Network ID:";
            // 
            // textBoxNumberOfBaseStations
            // 
            this.textBoxNumberOfBaseStations.Location = new System.Drawing.Point(215, 84);
            this.textBoxNumberOfBaseStations.Name = "textBoxNumberOfBaseStations";
            this.textBoxNumberOfBaseStations.Size = new System.Drawing.Size(121, 21);
            this.textBoxNumberOfBaseStations.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "Number Of Base Stations:";
            // 
            // textBoxSignalStrength
            // 
            this.textBoxSignalStrength.Location = new System.Drawing.Point(215, 50);
            this.textBoxSignalStrength.Name = "textBoxSignalStrength";
            this.textBoxSignalStrength.Size = new System.Drawing.Size(121, 21);
            this.textBoxSignalStrength.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Signal Strength:";
            // 
            // tab_demand
            // 
            this.tab_demand.Controls.Add(this.lv_demand);
            this.tab_demand.Location = new System.Drawing.Point(4, 24);
            this.tab_demand.Name = "tab_demand";
            this.tab_demand.Size = new System.Drawing.Size(645, 491);
            this.tab_demand.TabIndex = 5;
            this.tab_demand.Text = "Demand";
            this.tab_demand.UseVisualStyleBackColor = true;
            // 
            // lv_demand
            // 
            this.lv_demand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16});
            this.lv_demand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_demand.GridLines = true;
            this.lv_demand.Location = new System.Drawing.Point(0, 0);
            this.lv_demand.Name = "lv_demand";
            this.lv_demand.OwnerDraw = true;
            this.lv_demand.Size = new System.Drawing.Size(645, 491);
            this.lv_demand.SmallImageList = this.imageList1;
            this.lv_demand.TabIndex = 0;
            this.lv_demand.UseCompatibleStateImageBehavior = false;
            this.lv_demand.View = System.Windows.Forms.View.Details;
            this.lv_demand.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Result_DrawColumnHeader);
            this.lv_demand.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Result_DrawSubItem);
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Item";
            this.columnHeader15.Width = 305;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Value";
            this.columnHeader16.Width = 283;
            // 
            // tab_amberLed
            // 
            this.tab_amberLed.Controls.Add(this.buttonLedSet);
            this.tab_amberLed.Controls.Add(this.buttonLedRead);
            this.tab_amberLed.Controls.Add(this.groupBox1);
            this.tab_amberLed.Location = new System.Drawing.Point(4, 24);
            this.tab_amberLed.Name = "tab_amberLed";
            this.tab_amberLed.Size = new System.Drawing.Size(645, 491);
            this.tab_amberLed.TabIndex = 6;
            this.tab_amberLed.Text = "LED For Power";
            this.tab_amberLed.UseVisualStyleBackColor = true;
            this.tab_amberLed.Visible = false;
            // 
            // buttonLedSet
            // 
            this.buttonLedSet.Location = new System.Drawing.Point(378, 212);
            this.buttonLedSet.Name = "buttonLedSet";
            this.buttonLedSet.Size = new System.Drawing.Size(75, 37);
            this.buttonLedSet.TabIndex = 2;
            this.buttonLedSet.Text = "Set";
            this.buttonLedSet.UseVisualStyleBackColor = true;
            this.buttonLedSet.Click += new System.EventHandler(this.buttonLedSet_Click);
            // 
            // buttonLedRead
            // 
            this.buttonLedRead.Location = new System.Drawing.Point(287, 212);
            this.buttonLedRead.Name = "buttonLedRead";
            this.buttonLedRead.Size = new System.Drawing.Size(75, 37);
            this.buttonLedRead.TabIndex = 1;
            this.buttonLedRead.Text = "Read";
            this.buttonLedRead.UseVisualStyleBackColor = true;
            this.buttonLedRead.Click += new System.EventHandler(this.buttonLedRead_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonLedReactive);
            this.groupBox1.Controls.Add(this.radioButtonLedActive);
            this.groupBox1.Location = new System.Drawing.Point(20, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LED Switch";
            // 
            // radioButtonLedReactive
            // 
            this.radioButtonLedReactive.AutoSize = true;
            this.radioButtonLedReactive.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLedReactive.Location = new System.Drawing.Point(36, 81);
            this.radioButtonLedReactive.Name = "radioButtonLedReactive";
            this.radioButtonLedReactive.Size = new System.Drawing.Size(192, 22);
            this.radioButtonLedReactive.TabIndex = 1;
            this.radioButtonLedReactive.Text = "LED for Reactive power";
            this.radioButtonLedReactive.UseVisualStyleBackColor = true;
            // 
            // radioButtonLedActive
            // 
            this.radioButtonLedActive.AutoSize = true;
            this.radioButtonLedActive.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLedActive.Location = new System.Drawing.Point(36, 39);
            this.radioButtonLedActive.Name = "radioButtonLedActive";
            this.radioButtonLedActive.Size = new System.Drawing.Size(174, 22);
            this.radioButtonLedActive.TabIndex = 0;
            this.radioButtonLedActive.Text = "LED for Active power";
            this.radioButtonLedActive.UseVisualStyleBackColor = true;
            // 
            // tab_demandgrid
            // 
            this.tab_demandgrid.Controls.Add(this.groupBox3);
            this.tab_demandgrid.Controls.Add(this.groupBox2);
            this.tab_demandgrid.Location = new System.Drawing.Point(4, 24);
            this.tab_demandgrid.Name = "tab_demandgrid";
            this.tab_demandgrid.Size = new System.Drawing.Size(645, 491);
            this.tab_demandgrid.TabIndex = 7;
            this.tab_demandgrid.Text = "Demand";
            this.tab_demandgrid.UseVisualStyleBackColor = true;
            // 
            // dgv_demand
            // 
            this.dgv_demand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_demand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_demand.Location = new System.Drawing.Point(3, 17);
            this.dgv_demand.Name = "dgv_demand";
            this.dgv_demand.RowTemplate.Height = 23;
            this.dgv_demand.Size = new System.Drawing.Size(639, 175);
            this.dgv_demand.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgv_demand);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(645, 195);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Demand Register";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgv_demandmax);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 195);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(645, 296);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Maximum Demand";
            // 
            // dgv_demandmax
            // 
            this.dgv_demandmax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_demandmax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_demandmax.Location = new System.Drawing.Point(3, 17);
            this.dgv_demandmax.Name = "dgv_demandmax";
            this.dgv_demandmax.RowTemplate.Height = 23;
            this.dgv_demandmax.Size = new System.Drawing.Size(639, 276);
            this.dgv_demandmax.TabIndex = 0;
            // 
            // ReadInstantParam
            // 
            this.AcceptButton = this.btn_read;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 565);
            this.Controls.Add(this.tabControlBaseState);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReadInstantParam";
            this.Text = "ReadInstantParam";
            this.Load += new System.EventHandler(this.ReadInstantParam_Load);
            this.panel1.ResumeLayout(false);
            this.tabControlBaseState.ResumeLayout(false);
            this.tab_info.ResumeLayout(false);
            this.tab_Energy.ResumeLayout(false);
            this.tab_basic.ResumeLayout(false);
            this.tab_MBus.ResumeLayout(false);
            this.tc_MBus.ResumeLayout(false);
            this.tab_MBus1.ResumeLayout(false);
            this.tab_MBus2.ResumeLayout(false);
            this.tab_other.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tab_other1.ResumeLayout(false);
            this.tab_message.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tab_demand.ResumeLayout(false);
            this.tab_amberLed.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_demandgrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demand)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_demandmax)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
