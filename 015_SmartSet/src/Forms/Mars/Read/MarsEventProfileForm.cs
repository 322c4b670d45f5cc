/*
 * Reads two groups of alarm event logs from a meter over DLMS and shows them in two tabs, one for
 * serious alarms and one for transient alarms. The Read button picks the group from the selected
 * tab, requests attribute 2 of that group's OBIS code through the shared dlmsOper, and casts the
 * returned value into a container object kept in a field. A fill method then loads the tab's combo
 * box with one entry per log type, each holding one of the container's lists. Selecting index 0
 * fires the SelectedIndexChanged handler, which rebuilds the tab's list view from the chosen list.
 * Export writes the current tab's list view through ExportExcelClass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Read;
using BLL;
using Melsazo;
using SmartSet.Forms.Mars.ClassLib;
using Melsazo.DLMS;

namespace SmartSet.Forms.Mars.Read
{
    public partial class MarsEventProfileForm : TabPageForm
    {
        private MeterClass meter;
        /// <summary>
        /// Both read methods set OBISCode and then AttributeID on this operator's one ClassData
        /// object, and only then call GetRequest on that same object.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Decoded serious-alarms result of the last successful read; it is only replaced when
        /// GetRequest succeeds, and FillCombobox copies its eleven lists into the combo box items.
        /// </summary>
        private MarsSeriousAlarmsEvents marsSeriousAlarmEvents;
        /// <summary>
        /// Decoded transient-alarms result of the last successful read;
        /// FillTransientEventProfileCombobox copies its 26 lists into the combo box items.
        /// </summary>
        private MarsNotSeriousAlarmsEvents marsNotSeriousAlarmsEvents;

        public MarsEventProfileForm()
        {
            // InitializeComponent must run before FillCombobox, because the combo box that
            // FillCombobox fills is created there.
            InitializeComponent();
            FillCombobox();
        }

        /// <summary>
        /// Stores the DLMS operator that every read goes through, then fills the serious-alarms
        /// combo box after the designer controls exist.
        /// </summary>
        public MarsEventProfileForm(MarsMeterClass meterclass, DLMSOperator dlmsOperator)
        {
            InitializeComponent();
            meter = meterclass;
            dlmsOper = dlmsOperator;
            FillCombobox();
        }

        /// <summary>
        /// Runs one read for whichever tab is showing. Global.Start and UpdateProgress(1) come
        /// before the work, and the finally block calls Global.End and UpdateProgress(0) on every
        /// path, including when the read throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            UpdateProgress(1);

            try
            {
                // Any tab other than tabPage1 falls into the else branch and reads the transient
                // group.
                if (tabControl1.SelectedTab == tabPage1)
                {
                    ReadEventProfile();
                }
                else
                {
                    ReadTransientAlarmsEventProfile();
                }
            }
            catch (Exception exp)
            {
                // Exceptions from either read end here, for example a cast of the returned value
                // to the wrong type, and are shown only as error status text.
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// Transient-alarms read: the same steps as ReadEventProfile, but with a different OBIS
        /// code, container type and combo box.
        /// </summary>
        void ReadTransientAlarmsEventProfile()
        {
            // read event profile
            dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.98.1.255");
            // Attribute 2 of the object is requested; both properties are set before GetRequest is
            // called on the same ClassData.
            dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x02;

            // On success Value is cast directly to MarsNotSeriousAlarmsEvents; on failure the
            // operator's ErrorMessage is appended to the status text and the field keeps its
            // previous value.
            if (dlmsOper.GetClassDLMS._classDLMS.ClassData.GetRequest())
            {
                // show
                marsNotSeriousAlarmsEvents = (MarsNotSeriousAlarmsEvents)dlmsOper.GetClassDLMS._classDLMS.ClassData.Value;

                // Fill runs before Show. Filling sets index 0, which raises
                // cb_TransientAlarms_SelectedIndexChanged and already draws the first list. The
                // explicit Show call then clears the view and redraws the same rows.
                FillTransientEventProfileCombobox();
                ShowTransientEventProfile();
                ShowStatusText("Read transient alarm event profile Ok.");
            }
            else
            {
                // show
                ShowStatusText("Read  transient alarm event profile failed :" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Rebuilds the transient list view from the selected combo entry. With no selection the
        /// view is left untouched. If the selected value is not a List&lt;MarsEventLog&gt;,
        /// including null, the view is cleared and left empty.
        /// </summary>
        private void ShowTransientEventProfile()
        {
            ComboBoxItem item = cb_TransientAlarms.SelectedItem as ComboBoxItem;
            if (item != null)
            {
                List<MarsEventLog> list = item.value as List<MarsEventLog>;
                // Clearing first makes repeated calls replace the rows instead of appending to
                // them, and it makes the Id column restart at 1.
                lv_TransientAlarms.Items.Clear();
                if (list != null)
                {
                    foreach (MarsEventLog eventLog in list)
                    {
                        // The Id is Items.Count + 1, taken before this row is added, so rows are
                        // numbered 1, 2, 3 in list order; for example, the third log becomes row
                        // "3".
                        ListViewItem listItem = new ListViewItem();

                        // ID
                        listItem.Text = (lv_TransientAlarms.Items.Count + 1).ToString();

                        // datetime
                        string timestr = eventLog.OccurTime.Year + "-"
                            + eventLog.OccurTime.Month + "-"
                            + eventLog.OccurTime.Dayofmonth + " "
                            + eventLog.OccurTime.Hour + ":"
                            + eventLog.OccurTime.Minute + ":"
                            + eventLog.OccurTime.Seconds;
                        // The occur-time fields are joined as plain numbers with no zero padding,
                        // so hour 9, minute 5 and seconds 4 show as "9:5:4".
                        listItem.SubItems.Add(timestr);

                        // duration
                        listItem.SubItems.Add(eventLog.Duration.ToString());

                        // add to listview
                        lv_TransientAlarms.Items.Add(listItem);
                    }
                }
            }
        }

        /// <summary>
        /// Serious-alarms read: the same sequence as the transient read, but with fifth OBIS group
        /// 0 instead of 1, the MarsSeriousAlarmsEvents container and the serious combo box.
        /// </summary>
        void ReadEventProfile()
        {
            // read event profile
            dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.98.0.255");
            dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x02;

            // The cast below throws if Value holds another type; the exception is caught in
            // btn_read_Click.
            if(dlmsOper.GetClassDLMS._classDLMS.ClassData.GetRequest())
            {
                // show
                marsSeriousAlarmEvents = (MarsSeriousAlarmsEvents)dlmsOper.GetClassDLMS._classDLMS.ClassData.Value;

                // The order matters as in the transient read: the fill selects index 0, which
                // redraws the view through the event handler, and ShowEventProfile then repeats
                // the same redraw.
                FillCombobox();
                ShowEventProfile();
                ShowStatusText("Read event profile Ok.");
            }
            else
            {
                // show
                ShowStatusText("Read event profile failed :" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Loads 26 entries, one per transient log type, each holding the matching list from
        /// marsNotSeriousAlarmsEvents. The insertion order fixes each entry's index, and index 0
        /// (voltage reduction L1) is selected at the end.
        /// </summary>
        void FillTransientEventProfileCombobox()
        {
            cb_TransientAlarms.Enabled = true;

            // clear first
            cb_TransientAlarms.Items.Clear();

            // fill comboxbox
            ComboBoxItem item = new ComboBoxItem();
            item.text = "Voltage reduction L1 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageReductionL1;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage reduction L2 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageReductionL2;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage reduction L3 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageReductionL3;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage increase L1 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageIncreaseL1;
            
            cb_TransientAlarms.Items.Add(item);
            item = new ComboBoxItem();
            item.text = "Voltage increase L2 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageIncreaseL2;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage increase L3 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageIncreaseL3;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage unbalance event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageUnbalance;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current absence lost L1 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentAbsenceLostL1;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current absence lost L2 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentAbsenceLostL2;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current absence lost L3 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentAbsenceLostL3;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current unbalance event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentUnbalance;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current inversion L1 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentInversionL1;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current inversion L2 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentInversionL2;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current inversion L3 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentInversionL3;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Power lower event log";
            item.value = marsNotSeriousAlarmsEvents.PowerLower;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Incorrect cyclic direction event log";
            item.value = marsNotSeriousAlarmsEvents.IncorrectCyclicDirection;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage THD upper L1 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageTHDUpperL1;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage THD upper L2 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageTHDUpperL2;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Voltage THD upper L3 event log";
            item.value = marsNotSeriousAlarmsEvents.VoltageTHDUpperL3;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current THD upper L1 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentTHDUpperL1;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current THD upper L2 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentTHDUpperL2;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Current THD upper L3 event log";
            item.value = marsNotSeriousAlarmsEvents.CurrentTHDUpperL3;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Communicate error event log";
            item.value = marsNotSeriousAlarmsEvents.CommunicateError;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Power off L1 event log";
            item.value = marsNotSeriousAlarmsEvents.PowerOffL1;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Power off L2 event log";
            item.value = marsNotSeriousAlarmsEvents.PowerOffL2;
            cb_TransientAlarms.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Power off L3 event log";
            item.value = marsNotSeriousAlarmsEvents.PowerOffL3;
            cb_TransientAlarms.Items.Add(item);

            // After Clear the index is -1, so setting it to 0 is a real change that raises
            // SelectedIndexChanged and draws the first list. This line needs at least one item,
            // and the method always adds 26 above.
            cb_TransientAlarms.SelectedIndex = 0;
        }

        /// <summary>
        /// Serious-side twin of ShowTransientEventProfile with the same rules: no selection leaves
        /// the view untouched, and a non-list value leaves it cleared and empty.
        /// </summary>
        private void ShowEventProfile()
        {
            ComboBoxItem item = cb_SeriousAlarmsEventProfile.SelectedItem as ComboBoxItem;
            if (item != null)
            {
                List<MarsEventLog> list = item.value as List<MarsEventLog>;
                lv_EventProfile.Items.Clear();
                if (list != null)
                {
                    foreach (MarsEventLog eventLog in list)
                    {
                        // Ids restart at 1 because the view was cleared above; each Id is the row
                        // count before the add, plus one.
                        ListViewItem listItem = new ListViewItem();

                        // ID
                        listItem.Text = (lv_EventProfile.Items.Count + 1).ToString();

                        // datetime
                        string timestr = eventLog.OccurTime.Year + "-"
                            + eventLog.OccurTime.Month + "-"
                            + eventLog.OccurTime.Dayofmonth + " "
                            + eventLog.OccurTime.Hour + ":"
                            + eventLog.OccurTime.Minute + ":"
                            + eventLog.OccurTime.Seconds;
                        // The date and time use the same unpadded number joining as the transient
                        // view.
                        listItem.SubItems.Add(timestr);

                        // duration
                        listItem.SubItems.Add(eventLog.Duration.ToString());

                        // add to listview
                        lv_EventProfile.Items.Add(listItem);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the 11 serious-alarm entries from marsSeriousAlarmEvents in a fixed order, with
        /// RAM error at index 0. Both constructors and ReadEventProfile call this method.
        /// </summary>
        void FillCombobox()
        {
            // Clearing the items below resets the selection, so the SelectedIndex set at the end
            // always raises the change event.
            cb_SeriousAlarmsEventProfile.Enabled = true;

            // clear first
            cb_SeriousAlarmsEventProfile.Items.Clear();

            // fill comboxbox
            ComboBoxItem item = new ComboBoxItem();
            item.text = "RAM error event log";
            item.value = marsSeriousAlarmEvents.RamError;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "EEPROM error event log";
            item.value = marsSeriousAlarmEvents.EepromError;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "CRC error event log";
            item.value = marsSeriousAlarmEvents.CrcError;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Time lose reference event log";
            item.value = marsSeriousAlarmEvents.TimeLoseRef;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Face cover open event log";
            item.value = marsSeriousAlarmEvents.FaceCoverOpen;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Magnetic field event log";
            item.value = marsSeriousAlarmEvents.MagneticField;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Measure error event log";
            item.value = marsSeriousAlarmEvents.MeasureError;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Display error event log";
            item.value = marsSeriousAlarmEvents.DisplayError;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Low battery event log";
            item.value = marsSeriousAlarmEvents.LowBattery;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Watchdog error event log";
            item.value = marsSeriousAlarmEvents.WatchdogError;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            item = new ComboBoxItem();
            item.text = "Buffer full event log";
            item.value = marsSeriousAlarmEvents.BufferFull;
            cb_SeriousAlarmsEventProfile.Items.Add(item);

            // This selects the first entry and, through cb_EventProfile_SelectedIndexChanged,
            // redraws the serious list view.
            cb_SeriousAlarmsEventProfile.SelectedIndex = 0;
        }

        /// <summary>
        /// Wired in the designer to cb_SeriousAlarmsEventProfile. It fires on user selection and
        /// also when FillCombobox sets the index.
        /// </summary>
        private void cb_EventProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // show selected event profile
            ShowEventProfile();
        }

        /// <summary>
        /// Wired in the designer to cb_TransientAlarms. It fires on user selection and also when
        /// FillTransientEventProfileCombobox sets the index.
        /// </summary>
        private void cb_TransientAlarms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // show selected event profile
            ShowTransientEventProfile();
        }

        /// <summary>
        /// Hides the Set button and moves the Read button into its place. The Location is read from
        /// btn_Set, and hiding a control does not change its Location.
        /// </summary>
        private void MarsEventProfileForm_Load(object sender, EventArgs e)
        {
            btn_Set.Visible = false;
            btn_read.Location = btn_Set.Location;
        }

        /// <summary>
        /// Exports the list view of the current tab with a description that names the tab.
        /// Global.Start and Global.End bracket the work as in the read handler, but the progress
        /// indicator is not touched here.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // IsOK starts true and is overwritten by the exporter's result in whichever case
                // runs.
                bool IsOK = true;
                // The form's onDelegateProgress delegate is handed to the exporter's constructor.
                ExportExcelClass pExcel = new ExportExcelClass(onDelegateProgress);
                string strDescription = string.Empty;
                // Index 0 is tabPage1 (serious alarms) and index 1 is tabPage2 (transient alarms).
                // The designer's SetChildIndex calls put them in that order.
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        strDescription = "Serious alarms event logs";
                        IsOK = pExcel.ExportListViewToExcelorCSVorTXT(lv_EventProfile, strDescription);
                        break;
                    case 1:
                        strDescription = "Transient alarms event logs";
                        IsOK = pExcel.ExportListViewToExcelorCSVorTXT(lv_TransientAlarms, strDescription);
                        break;
                }
                // The status line reuses the description chosen in the switch, for example
                // "Serious alarms event logs export OK".
                if (IsOK)
                {
                    this.ShowStatusText(strDescription + " export OK");
                }
                else
                {
                    this.ShowStatusText(strDescription + " export Failed");
                }
            }
            catch (Exception ext)
            {
                // Exceptions thrown during export appear only as error status text; Global.End in
                // the finally block still runs.
                this.ShowStatusText(ext.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
    }
}
