/*
 * Shows and edits a device's schedule table through the DLMSOperator held by the form. Read asks
 * scheduleClass to fetch the entries from the device and lists them in lv_Entries, and each row
 * keeps its ScheduleTableEntry in Tag. The Excel export and the batch XML export both work from
 * those rows. Insert, Enable/disable and Delete check their text boxes, then make one
 * scheduleClass call to the device and leave the rows as they are. Add, Modify and Del change only
 * the rows, and Set copies the row tags back into scheduleClass.Entries and writes the whole list.
 */
using CustomDateTimeCtrl;
using CustomDateTime = CustomDateTimeCtrl.CustomDateTime;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Forms.Dcu
{
    public partial class ScheduleForm : Read.TabPageForm
    {
        /// <summary>
        /// Leaves scheduleClass and dlmsOper null, so read, enable/disable, delete and set stop at
        /// their null checks.
        /// </summary>
        public ScheduleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Target of every device action; GetEntries also empties and refills its Entries list from
        /// the rows.
        /// </summary>
        ScheduleClass scheduleClass;
        /// <summary>
        /// Passed to every scheduleClass call, and read for GetClassDLMS.ErrorMessage when a call
        /// returns false.
        /// </summary>
        BLL.DLMSOperator dlmsOper;

        public ScheduleForm(BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            // Builds its own ScheduleClass from a fixed hex logical-name string, while the other
            // overload takes one from the caller.
            scheduleClass = new ScheduleClass("00000C0000FF");
        }

        public ScheduleForm(ScheduleClass _scheduleClass,BLL.DLMSOperator dlms)
        {
            InitializeComponent();

            dlmsOper = dlms;
            scheduleClass = _scheduleClass;
        }

        private void ScheduleForm_Load(object sender, EventArgs e)
        {
            // The entry group and Set button are hidden, and Read moves into Set's spot, unless
            // showType is EditSingle or one of Global.IsRoseVersion and Global.IsCuskVersion is
            // set. In the hidden case the form can only read.
            if (showType != EN_ShowType.EditSingle && !Global.IsRoseVersion && !Global.IsCuskVersion)
            {
                gb_ScheduleTableEntry.Visible = false;
                btn_Set.Visible = false;

                btn_read.Location = btn_Set.Location;
            }
        }

        /// <summary>
        /// Shared KeyPress handler for the index, weekday, specday and validity-window boxes.
        /// tb_ScriptSelector is not wired to it, so non-numeric text there shows up only when
        /// Convert.ToUInt16 throws, and the caller's catch turns that into status text.
        /// </summary>
        private void tb_ScriptLogicalName_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the action with the clicked button and this
            // form. End is in finally, so it runs even when ReadSchedule throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadSchedule();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        void ReadSchedule()
        {
            if (scheduleClass != null)
            {
                // ReadEntries reports failure by returning false, and the rows are redrawn only on
                // success, so a failed read leaves the old rows on screen.
                if (scheduleClass.ReadEntries(dlmsOper))
                {
                    ShowEntries();
                    ShowStatusText(Const.S_Read + "entries " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "entries " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        void ShowEntries()
        {
            // Clearing first makes each read replace the rows instead of appending to them, and
            // rows follow the order of scheduleClass.Entries.
            lv_Entries.Items.Clear();

            if (scheduleClass != null)
            {
                foreach (ScheduleTableEntry tableEntry in scheduleClass.Entries)
                {
                    ListViewItem item = new ListViewItem();

                    item.Tag = tableEntry;

                    lv_Entries.Items.Add(item);

                    FillListItem(item);
                }

                // HeaderSize fits each column to its header and its content, so the designer
                // widths are overridden after every read.
                lv_Entries.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Rebuilds a row's cells from the entry in its Tag, in the order of the ten designer
        /// columns, and leaves rows with no Tag untouched. Clearing the cells first lets Modify
        /// redraw an existing row without adding extra cells.
        /// </summary>
        void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                ScheduleTableEntry tableEntry = (ScheduleTableEntry)item.Tag;

                item.SubItems.Clear();

                item.Text = tableEntry.Index.ToString();
                item.SubItems.Add(tableEntry.Enable == true ? "Yes" : "No");
                // The logical name is stored as hex, and Hex2OBISCode turns it back into the text
                // the OBIS control takes, reversing the OBISCode2Hex call used when entries are
                // built.
                item.SubItems.Add(Common.Common.Hex2OBISCode(tableEntry.ScriptLogicName));
                item.SubItems.Add(tableEntry.ScriptSelector.ToString());
                CustomTime time = Global.OctStringToCustomTime(tableEntry.SwitchTime.ToString());
                // Each time part is left-padded to two characters, so hour "8", minute "5" and
                // second "0" show as "08:05:00".
                item.SubItems.Add(time.Hour.PadLeft(2, '0') + ":" + time.Minute.PadLeft(2, '0') + ":" + time.Second.PadLeft(2, '0'));
                // The validity window is shown through Global.IntToHexString, although
                // tb_ValidityWindow is parsed as decimal when an entry is built.
                item.SubItems.Add(Global.IntToHexString(tableEntry.ValidityWindow));
                item.SubItems.Add(tableEntry.ExecWeekdays);
                item.SubItems.Add(tableEntry.ExecSpecdays);
                CustomDate date = Global.OctStringToCustomDate(tableEntry.BeginDate);
                // The fourth field is the stored day of week, padded like the rest, so year
                // "2024", month "3", day "5" and day of week "FF" show as "2024-03-05 FF".
                item.SubItems.Add(date.Year + "-" + date.Month.PadLeft(2, '0') + "-" + date.DayofMonth.PadLeft(2, '0') + " " + date.DayofWeek.PadLeft(2, '0'));
                date = Global.OctStringToCustomDate(tableEntry.EndDate);
                item.SubItems.Add(date.Year + "-" + date.Month.PadLeft(2, '0') + "-" + date.DayofMonth.PadLeft(2, '0') + " " + date.DayofWeek.PadLeft(2, '0'));
            }
        }

        private void btn_Insert_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // A failed check shows a dialog and returns false, so nothing is sent.
                if (CheckScheduleTableEntryValid())
                {
                    InsertAction();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Builds one entry from the inputs and sends it straight to the device with
        /// scheduleClass.Insert, without touching the rows, so a Read is needed to see the result.
        /// It calls scheduleClass with no null check, so it needs a constructor that sets it.
        /// </summary>
        void InsertAction()
        {
            ScheduleTableEntry scheduleTableEntry = new ScheduleTableEntry();

            // tb_Index takes at most four characters, so a digit-only value is at most 9999 and
            // fits a ushort.
            scheduleTableEntry.Index = Convert.ToUInt16(tb_Index.Text);
            scheduleTableEntry.Enable = ck_Enable.Checked;
            scheduleTableEntry.ScriptLogicName = Common.Common.OBISCode2Hex(tb_ScriptLogicalName.Text);
            scheduleTableEntry.ScriptSelector = Convert.ToUInt16(tb_ScriptSelector.Text);
            CustomDateTime customDateTime = cdt_SwitchTime.CustomDateTime;
            // Hour and minute are parsed as decimal and written as two hex digits each, followed
            // by "0000". An hour of "FF" stays "FF", but a minute of "FF" becomes "00". Hour "8"
            // and minute "30" give "081E0000", and hour "FF" with minute "FF" gives "FF000000".
            scheduleTableEntry.SwitchTime = (customDateTime.Hour == "FF" ? "FF" : Convert.ToByte(customDateTime.Hour).ToString("X2")) + (customDateTime.Minute == "FF" ? "00" : Convert.ToByte(customDateTime.Minute).ToString("X2")) + "0000";
            // tb_ValidityWindow has no length limit, so a value above 65535 throws
            // OverflowException, which btn_Insert_Click reports as status text.
            scheduleTableEntry.ValidityWindow = Convert.ToUInt16(tb_ValidityWindow.Text);
            scheduleTableEntry.ExecWeekdays = tb_ExecWeekdays.Text;
            scheduleTableEntry.ExecSpecdays = tb_ExecSpecdays.Text;

            CustomDateTime cdt= cdt_BeginDate.CustomDateTime;
            // The year, month and day are written as hex octets (four, two and two digits),
            // followed by "FF" in the day-of-week slot.
            // Year "2024", month "3", day "5" gives "07E80305FF".
            scheduleTableEntry.BeginDate = new CustomDate(cdt.Year, cdt.Month, cdt.Dayofmonth, "FF").ToString();

            CustomDateTime cdt1 = cdt_EndDate.CustomDateTime;
            scheduleTableEntry.EndDate = new CustomDate(cdt1.Year, cdt1.Month, cdt1.Dayofmonth, "FF").ToString();


            // On failure the status text does not include dlmsOper's error message, unlike the
            // other device actions.
            if (scheduleClass.Insert(scheduleTableEntry, dlmsOper))
            {
                ShowStatusText(btn_Insert.Text + " schedule entry " + Const.S_Succ);
            }
            else
            {
                ShowStatusText(btn_Insert.Text + " schedule entry " + Const.S_Fail, en_state.en_error);
            }

        }
        
        /// <summary>
        /// Appends and draws one row for an entry, using the same steps as the loop in ShowEntries.
        /// </summary>
        void AddEntryToListView(ScheduleTableEntry scheduleTableEntry)
        {
            ListViewItem item = new ListViewItem();

            item.Tag = scheduleTableEntry;

            lv_Entries.Items.Add(item);

            FillListItem(item);
        }

        /// <summary>
        /// Checks only that the index, script selector and validity window are not empty. Weekdays,
        /// specdays and the logical name are not checked, and number format errors appear later as
        /// exceptions in the caller's catch.
        /// </summary>
        bool CheckScheduleTableEntryValid()
        {
            if (string.IsNullOrEmpty(tb_Index.Text))
            {
                DialogForm.Msg("Please enter Index.");
                tb_Index.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_ScriptSelector.Text))
            {
                DialogForm.Msg("Please enter " + lab_ScriptSelector.Text);
                tb_ScriptSelector.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_ValidityWindow.Text))
            {
                DialogForm.Msg("Please enter " + lab_ValidityWindow.Text);
                tb_ValidityWindow.Focus();
                return false;
            }

            return true;
        }

        private void btn_EnableDisable_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckIndexABValid())
                {
                    EnableDisableAction();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        void EnableDisableAction()
        {
            if (scheduleClass != null)
            {
                // Passes the four indexes in the order FirstIndexA, FirstIndexB, LastIndexA,
                // LastIndexB. Each box takes at most four characters, so a digit-only value is at
                // most 9999 and fits a ushort.
                if (scheduleClass.EnableDisable(Convert.ToUInt16(tb_FirstIndexA.Text), Convert.ToUInt16(tb_FirstIndexB.Text), Convert.ToUInt16(tb_LastIndexA.Text), Convert.ToUInt16(tb_LastIndexB.Text), dlmsOper))
                {
                    ShowStatusText(btn_EnableDisable.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_EnableDisable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The first empty box gets a dialog and focus, and later boxes are not checked. Only
        /// emptiness is tested, so the first and last values are not compared.
        /// </summary>
        bool CheckIndexABValid()
        {
            if (string.IsNullOrEmpty(tb_FirstIndexA.Text))
            {
                DialogForm.Msg("Please enter " + lab_FirstIndexA.Text);
                tb_FirstIndexA.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_FirstIndexB.Text))
            {
                DialogForm.Msg("Please enter " + lab_FirstIndexB.Text);
                tb_FirstIndexB.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_LastIndexA.Text))
            {
                DialogForm.Msg("Please enter " + lab_LastIndexA.Text);
                tb_LastIndexA.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_LastIndexB.Text))
            {
                DialogForm.Msg("Please enter " + lab_LastIndexB.Text);
                tb_LastIndexB.Focus();
                return false;
            }

            return true;
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckIndexValid())
                {
                    DeleteAction();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        void DeleteAction()
        {
            if (scheduleClass != null)
            {
                // FirstIndex and LastIndex are passed as given, with no ordering check here.
                if (scheduleClass.Delete(Convert.ToUInt16(tb_FirstIndex.Text), Convert.ToUInt16(tb_LastIndex.Text), dlmsOper))
                {
                    ShowStatusText(btn_Delete.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_Delete.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same pattern as CheckIndexABValid for the two Delete boxes.
        /// </summary>
        bool CheckIndexValid()
        {
            if (string.IsNullOrEmpty(tb_FirstIndex.Text))
            {
                DialogForm.Msg("Please enter " + lab_FirstIndex.Text);
                tb_FirstIndex.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_LastIndex.Text))
            {
                DialogForm.Msg("Please enter " + lab_LastIndex.Text);
                tb_LastIndex.Focus();
                return false;
            }

            return true;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Export is enabled only when the menu opens over a control whose runtime type name is
            // exactly "ListView" and that list has at least one row. A ListView subclass has a
            // different type name, so the item stays disabled for it.
            cms_ExportExcel.Enabled = contextMenuStrip1.SourceControl.GetType().Name == "ListView" && ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0;
        }

        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                // onDelegateProgress goes to the exporter as its progress callback. The list's
                // parent text is passed too, and for lv_Entries that is the tab page's "Event Poll
                // Interval".
                Read.ExportExcelClass export = new Read.ExportExcelClass(onDelegateProgress);
                if (export.ExportListViewToExcelorCSVorTXT(
                    (ListView)contextMenuStrip1.SourceControl,
                    contextMenuStrip1.SourceControl.Parent.Text))
                {
                    // Status text appears only when the export returns true, and a false return
                    // shows nothing.
                    ShowStatusText("Export OK");
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSchedule();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        void SetSchedule()
        {
            if (scheduleClass != null)
            {
                // What is written is exactly what the rows hold, including rows added or changed
                // locally with Add and Modify.
                List<ScheduleTableEntry> list = GetEntries();
                if (scheduleClass.SetEntries(list,dlmsOper))
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        List<ScheduleTableEntry> GetEntries()
        {
            // Empties the shared Entries list, refills it with the row tags in list order,
            // skipping rows with no Tag, and returns that same list object. With no rows the list
            // comes back empty.
            scheduleClass.Entries.Clear();

            if (lv_Entries.Items.Count > 0)
            {
                foreach (ListViewItem item in lv_Entries.Items)
                {
                    if (item.Tag != null)
                    {
                        ScheduleTableEntry tableEntry = (ScheduleTableEntry)item.Tag;
                        scheduleClass.Entries.Add(tableEntry);
                    }
                }
            }

            return scheduleClass.Entries;
        }

        /// <summary>
        /// Adds a row built from the inputs to the list only, and the device is not touched until
        /// Set. The switch time and dates go through CustomTime and CustomDate with "0" in the
        /// seconds, hundredths and day-of-week slots, where InsertAction writes "0000" and "FF".
        /// </summary>
        private void btn_AddSchedule_Click(object sender, EventArgs e)
        {
            // Unlike Insert, this handler does not call Global.Start or Global.End, but any
            // exception still becomes status text.
            try
            {
            if (CheckScheduleTableEntryValid())
            {
                ScheduleTableEntry scheduleTableEntry = new ScheduleTableEntry();

                scheduleTableEntry.Index = Convert.ToUInt16(tb_Index.Text);
                scheduleTableEntry.Enable = ck_Enable.Checked;
                scheduleTableEntry.ScriptLogicName = Common.Common.OBISCode2Hex(tb_ScriptLogicalName.Text);
                scheduleTableEntry.ScriptSelector = Convert.ToUInt16(tb_ScriptSelector.Text);
                CustomTime switchTime = new CustomTime(cdt_SwitchTime.CustomDateTime.Hour,
                    cdt_SwitchTime.CustomDateTime.Minute,
                    "0", "0");
                scheduleTableEntry.SwitchTime = switchTime.ToString();
                scheduleTableEntry.ValidityWindow = Convert.ToUInt16(tb_ValidityWindow.Text);
                scheduleTableEntry.ExecWeekdays = tb_ExecWeekdays.Text;
                scheduleTableEntry.ExecSpecdays = tb_ExecSpecdays.Text;
                CustomDate beginDate = new CustomDate(cdt_BeginDate.CustomDateTime.Year,
                    cdt_BeginDate.CustomDateTime.Month,
                    cdt_BeginDate.CustomDateTime.Dayofmonth, "0");
                scheduleTableEntry.BeginDate = beginDate.ToString();
                CustomDate endDate = new CustomDate(cdt_EndDate.CustomDateTime.Year,
                    cdt_EndDate.CustomDateTime.Month,
                    cdt_EndDate.CustomDateTime.Dayofmonth, "0");
                scheduleTableEntry.EndDate = endDate.ToString();

                ListViewItem item = new ListViewItem();

                item.Tag = scheduleTableEntry;

                lv_Entries.Items.Add(item);

                FillListItem(item);
            }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void btn_ModifySchedule_Click(object sender, EventArgs e)
        {
            try
            {
            // Does nothing when no row is selected.
            if (lv_Entries.SelectedItems.Count > 0)
            {
                if (CheckScheduleTableEntryValid())
                {
                    ScheduleTableEntry scheduleTableEntry = new ScheduleTableEntry();

                    scheduleTableEntry.Index = Convert.ToUInt16(tb_Index.Text);
                    scheduleTableEntry.Enable = ck_Enable.Checked;
                    scheduleTableEntry.ScriptLogicName = Common.Common.OBISCode2Hex(tb_ScriptLogicalName.Text);
                    scheduleTableEntry.ScriptSelector = Convert.ToUInt16(tb_ScriptSelector.Text);
                    CustomTime switchTime = new CustomTime(cdt_SwitchTime.CustomDateTime.Hour,
                        cdt_SwitchTime.CustomDateTime.Minute,
                        "0", "0");
                    scheduleTableEntry.SwitchTime = switchTime.ToString();
                    scheduleTableEntry.ValidityWindow = Convert.ToUInt16(tb_ValidityWindow.Text);
                    scheduleTableEntry.ExecWeekdays = tb_ExecWeekdays.Text;
                    scheduleTableEntry.ExecSpecdays = tb_ExecSpecdays.Text;
                    CustomDate beginDate = new CustomDate(cdt_BeginDate.CustomDateTime.Year,
                        cdt_BeginDate.CustomDateTime.Month,
                        cdt_BeginDate.CustomDateTime.Dayofmonth, "0");
                    scheduleTableEntry.BeginDate = beginDate.ToString();
                    CustomDate endDate = new CustomDate(cdt_EndDate.CustomDateTime.Year,
                        cdt_EndDate.CustomDateTime.Month,
                        cdt_EndDate.CustomDateTime.Dayofmonth, "0");
                    scheduleTableEntry.EndDate = endDate.ToString();

                    // Only the first selected row is replaced, and it keeps its place in the list
                    // while its Tag gets a fresh entry and its cells are redrawn.
                    ListViewItem item = lv_Entries.SelectedItems[0];

                    item.Tag = scheduleTableEntry;

                    FillListItem(item);
                }
            }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void btn_DelSchedule_Click(object sender, EventArgs e)
        {
            // Removes only the first selected row, even when several are selected, and the device
            // keeps the entry until Set writes the list.
            if (lv_Entries.SelectedItems.Count > 0)
            {
                lv_Entries.Items.Remove(lv_Entries.SelectedItems[0]);
            }
        }

        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    // btn_read is passed as sender because the handler casts sender to Button, and
                    // the handler never reads the null EventArgs.
                    btn_read_Click(btn_read, null);
                    break;
                case MultiBatchFormMessage.Export:
                    // Builds an "EventPollIntervalList" element with a Count attribute and one
                    // Item child per row, formatting each field as FillListItem does, then appends
                    // it under ResultElement. Each row's Tag is cast with no null check; the rows
                    // built in this form always have one.
                    XmlElement xe = ResultXml.CreateElement("EventPollIntervalList");
                    xe.SetAttribute("Count", lv_Entries.Items.Count.ToString());
                    foreach (ListViewItem item in lv_Entries.Items)
                    {
                        XmlElement xe2 = ResultXml.CreateElement("Item");
                        ScheduleTableEntry tableEntry = (ScheduleTableEntry)item.Tag;
                        xe2.SetAttribute("Index", tableEntry.Index.ToString());
                        xe2.SetAttribute("Enable", tableEntry.Enable == true ? "Yes" : "No");
                        xe2.SetAttribute("ScriptLogicName", Common.Common.Hex2OBISCode(tableEntry.ScriptLogicName));
                        xe2.SetAttribute("ScriptSelector", tableEntry.ScriptSelector.ToString());
                        CustomTime time = Global.OctStringToCustomTime(tableEntry.SwitchTime.ToString());
                        xe2.SetAttribute("SwitchTime", time.Hour.PadLeft(2, '0') + ":" + time.Minute.PadLeft(2, '0') + ":" + time.Second.PadLeft(2, '0'));
                        xe2.SetAttribute("ValidityWindow", Global.IntToHexString(tableEntry.ValidityWindow));
                        xe2.SetAttribute("ExecWeekdays", tableEntry.ExecWeekdays);
                        xe2.SetAttribute("ExecSpecdays", tableEntry.ExecSpecdays);
                        CustomDate date = Global.OctStringToCustomDate(tableEntry.BeginDate);
                        xe2.SetAttribute("BeginDate", date.Year + "-" + date.Month.PadLeft(2, '0') + "-" + date.DayofMonth.PadLeft(2, '0') + " " + date.DayofWeek.PadLeft(2, '0'));
                        date = Global.OctStringToCustomDate(tableEntry.EndDate);
                        xe2.SetAttribute("EndDate", date.Year + "-" + date.Month.PadLeft(2, '0') + "-" + date.DayofMonth.PadLeft(2, '0') + " " + date.DayofWeek.PadLeft(2, '0'));
                        xe.AppendChild(xe2);
                    }
                    ResultElement.AppendChild(xe);
                    break;
                // Set and Import messages are accepted but do nothing on this form.
                case MultiBatchFormMessage.Set:
                case MultiBatchFormMessage.Import:
                    break;
            }
        }

    }
}
