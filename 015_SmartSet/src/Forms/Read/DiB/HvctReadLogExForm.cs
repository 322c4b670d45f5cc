/*
 * Extends the HVCT event-log form with column layouts for each log. InitColumns picks headers from
 * the log's OBIS code and walks the capture-object list to attach units. FillListView turns
 * parallel lists of capture values into rows. Both use one index scheme: capture 0 is the
 * timestamp, capture 1 is the event code, and later captures map one to one onto the columns after
 * the fourth. FillListView relies on the header count and the timelist entries that InitColumns
 * sets up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
namespace SmartSet.Forms.Read.DiB
{
    public class HvctReadLogExForm : DiBHvctReadLogForm
    {
        private System.ComponentModel.IContainer components;

        public HvctReadLogExForm()
        {
            InitializeComponent();
        }

        public HvctReadLogExForm(DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            // Before this layout is applied, the base constructor has already loaded the
            // DubaiHVCTEventType set and initialised the log list.
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds lv_event's headers for one log and returns the unit list collected by
        /// ReadLogFile.ProcUnit. i is the capture-object index. Each call that consumes one with
        /// i++ passes i - 1, the index just read, so the first call reads defcapobj[2] and passes
        /// 2.
        /// </summary>
        protected override List<int> InitColumns(string obis, List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            List<int> unitlist = new List<int>();
            string unit = "";
            this.lv_event.Columns.Clear();
            this.lv_event.Columns.Add("NO.", 41);
            this.lv_event.Columns.Add("Time", 135);
            this.lv_event.Columns.Add("Event type", 167);
            this.lv_event.Columns.Add("Description", 200);
            int i = 2;
            // An OBIS code not listed here leaves only the four fixed columns.
            switch (obis)
            {
                case "0100636200FF":
                case "0100636201FF":
                case "0100636207FF":
                case "0100636209FF":
                    // The voltage steps have no else branch, so if a capture object is missing,
                    // unit keeps the text from the step before. The current and later steps reset
                    // it instead.
                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    this.lv_event.Columns.Add("Voltage-L1" + unit, 100);

                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    this.lv_event.Columns.Add("Voltage-L2" + unit, 100);

                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    this.lv_event.Columns.Add("Voltage-L3" + unit, 100);

                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";

                    this.lv_event.Columns.Add("Current-L1" + unit, 100);

                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";
                    this.lv_event.Columns.Add("Current-L2" + unit, 100);
                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";
                    this.lv_event.Columns.Add("Current-L3" + unit, 100);
                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";
                    this.lv_event.Columns.Add("Current-N" + unit, 100);

                    // Power-factor headers get no unit lookup, but i still advances so later
                    // columns stay aligned. With a full list, voltages use 2 to 4, currents 5 to
                    // 8, power factors skip 9 to 11, and Active energy reads 12.
                    i++;
                    this.lv_event.Columns.Add("Power factor-L1", 100);
                    i++;
                    this.lv_event.Columns.Add("Power factor-L2", 100);

                    i++;
                    this.lv_event.Columns.Add("Power factor-L3", 100);

                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";
                    this.lv_event.Columns.Add("Active energy" + unit, 120);

                    break;
                case "0100636202FF":
                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";
                    this.lv_event.Columns.Add("Duration" + unit, 100);
                    break;
                case "0100636203FF":
                    // Cases without a unit lookup leave i unchanged.
                    this.lv_event.Columns.Add("Port", 80);
                    break;
                case "0100636204FF":
                case "0100636205FF":

                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";
                    this.lv_event.Columns.Add("Active energy" + unit, 120);
                    break;
                case "010063620BFF":
                    this.lv_event.Columns.Add("Time after change", 120);
                    // Marks capture index 2 as a time value. FillListView later passes that column
                    // through Global.ParseDate.
                    if (timelist != null)
                        timelist.Add(i);
                    break;
                case "010063620CFF":
                    this.lv_event.Columns.Add("Tariff before change", 120);
                    this.lv_event.Columns.Add("Tariff after change", 120);
                    break;
                case "010063620DFF":
                case "010063620EFF":
                    this.lv_event.Columns.Add("Communication port", 120);
                    break;
                case "010063620FFF":
                    this.lv_event.Columns.Add("Demand", 120);
                    break;
                case "0100636211FF":
                    this.lv_event.Columns.Add("Firmware version", 120);
                    this.lv_event.Columns.Add("Old firmware version", 120);
                    this.lv_event.Columns.Add("Communication port", 120);
                    break;
                case "0100636212FF":
                    if (defcapobj.Count > i)
                        ReadLogFile.ProcUnit(defcapobj[i++].UnitID, unitlist, ref unit, i - 1);
                    else
                        unit = "";
                    this.lv_event.Columns.Add("Duration" + unit, 100);
                    break;
                case "0100636213FF":
                    this.lv_event.Columns.Add("UTRN" + unit, 100);
                    this.lv_event.Columns.Add("Add credit value" + unit, 120);
                    break;
                default:
                    break;
            }


            // When no ProcUnit call ran, as in the default case, the returned list is empty.
            return unitlist;
        }

        /// <summary>
        /// Adds one row per point in list[0] and does nothing if any argument is null or list is
        /// empty. Every inner list is indexed by the same row i, so each must hold at least
        /// list[0].Count points, and list needs a second entry for the event code.
        /// </summary>
        protected override void FillListView(LoadProfileClass loadProfileClass, string description, List<List<CapturePoint>> list, List<int> timelist, List<int> unitlist)
        {
            if (loadProfileClass != null && list != null && timelist != null && unitlist != null)
            {
                if (list.Count > 0)
                {
                    for (int i = 0; i < list[0].Count; i++)
                    {
                        int j = 1;
                        ListViewItem item = new ListViewItem();
                        // Numbering continues from the rows already in the view, so a second fill
                        // appends rows instead of restarting at 1.
                        item.Text = (this.lv_event.Items.Count + 1).ToString();
                        item.SubItems.Add(Global.ParseDate(list[0][i].Value, 4));
                        item.SubItems.Add(description);
                        // j starts at 1, so this reads list[1] and leaves j at 2, the first
                        // capture mapped to an extra column.
                        item.SubItems.Add(this.dlmsoper.GetDLMSService.GetEventCodeDescription(list[j++][i].Value, "2"));
                        // Extra cells are filled only while both headers and capture lists remain.
                        // With seven headers and five lists, c runs from 4 to 6 and reads list[2]
                        // to list[4]. With only three lists, the row gets a single extra cell.
                        for (int c = 4; c < this.lv_event.Columns.Count; c++)
                        {
                            if (list.Count > j)
                            {
                                string tString = list[j++][i].Value;
                                // j - 1 is the index of the capture just read, which keeps each
                                // value paired with its own DefCaptureObjects entry.
                                if (loadProfileClass.DefCaptureObjects != null && loadProfileClass.DefCaptureObjects.Count > j - 1)
                                {
                                    tString = Global.ParseCydelinScaleUnit(tString,loadProfileClass.DefCaptureObjects[j - 1]);
                                }
                                // Date formatting comes after scaling, so a timelist column still
                                // passes through ParseCydelinScaleUnit first when a capture object
                                // exists.
                                if (timelist != null && timelist.Contains(j - 1))
                                {
                                    tString = Global.ParseDate(tString);
                                }

                                item.SubItems.Add(tString);
                            }
                        }

                        this.lv_event.Items.Add(item);

                    }
                }
            }
        }

        private void HvctReadLogExForm_Load(object sender, EventArgs e)
        {
            // Both date pickers use the MilladiFullDate format, which is set here as well as in
            // InitializeComponent.
            this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.MilladiFullDate;
            this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.MilladiFullDate;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.Grp_Filter.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.MilladiFullDate;
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.MilladiFullDate;
            // 
            // HvctReadLogExForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(645, 569);
            this.Name = "HvctReadLogExForm";
            this.Load += new System.EventHandler(this.HvctReadLogExForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.Grp_Filter.ResumeLayout(false);
            this.Grp_Filter.PerformLayout();
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
