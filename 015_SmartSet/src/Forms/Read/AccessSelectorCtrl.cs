/*
 * Provides a tabbed selector for reading stored data by time window, by entry number, or by value
 * range. The constructor trims tabs and adjusts widgets from the settings in Global, and the click
 * handlers for the time presets fill the date and time pickers through Global helpers. Each preset
 * then calls TimeControlEnable so that the pickers can be edited only when "User define" is
 * checked. LoadDefinedDateTime and SaveDefinedDateTime store the start and end of the "Stored
 * period" in the config INI file, under a section named by the parent control's Text, so the
 * control must be placed in a parent before either runs. The entry tab's handlers only enable and
 * bold the inputs of the checked option; reading those values is left to the code that hosts this
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using DAL;
using SmartSet.Common;

namespace SmartSet.Forms.Read
{
    public partial class AccessSelectorCtrl : UserControl
    {

        public AccessSelectorCtrl()
        {
            InitializeComponent();
            // The range tab stays only when the meter type is Opal and the subtype is IvoryHK. If
            // either one differs, the tab is removed from the tab control.
            if (Global.metertype != EN_MeterType.Mt_Opal 
                || Global.meterSubType != EN_MeterSubType.ms_IvoryHK)
            {
                this.tc_SelectAccess.TabPages.Remove(this.tab_ByRange);
            }
            // A calendar setting of 1 makes both date pickers display the FA format. Any other
            // value uses the EN format, which is also the designer default.
            if (Global.calendar == 1)
            {
                this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.FA;
                this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.FA;
            }
            else
            {
                this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.EN;
                this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.EN;
            }
            if (Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
            {
                btn_Save.Visible = false;
            }
            // In custom capture object mode, the combo of known capture objects is hidden and the
            // panel is shown instead, where class ID, attribute, OBIS and data index are typed in
            // by hand.
            if (Global.bProfilebyRangeCustomCaptureObject)
            {
                pnl_CustomCaptureObject.Visible = true;
                cb_CaptureObjects.Visible = false;
            }
        }

        #region Time Event
        /// <summary>
        /// Fills in the last-month range through Global.SetLastMonth, then widens the time pickers
        /// to cover the whole of the first and last day.
        /// </summary>
        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            // The four-argument overload also gives the range to dtp_from and dtp_to, so it is
            // used only when both of them exist. Otherwise only the two date pickers are set.
            if (this.dtp_from != null && this.dtp_to != null)
            {
                Global.SetLastMonth(this.fdp_from, this.fdp_to, this.dtp_from, this.dtp_to);
                // Only the year, month and day come from the date picker, and the clock part is
                // forced to the start or end of the day. For example, a range ending on day D
                // becomes D 23:59:59 in dtp_TimeTo.
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            else
            {
                Global.SetLastMonth(this.fdp_from, this.fdp_to);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            // After a preset is applied, rb_userdefine is unchecked, so this call locks the
            // pickers and keeps them from drifting away from the preset.
            TimeControlEnable(this.rb_userdefine.Checked);
        }
        /// <summary>
        /// Enables or disables every date and time input in one step, and skips dtp_from and dtp_to
        /// when they are null. It is virtual so that derived controls can switch further inputs
        /// along with these.
        /// </summary>
        protected virtual void TimeControlEnable(bool val)
        {
            this.fdp_from.Enabled = val;
            this.fdp_to.Enabled = val;
            this.dtp_TimeFrom.Enabled = val;
            this.dtp_TimeTo.Enabled = val;
            if (this.dtp_from != null && this.dtp_to != null)
            {
                this.dtp_from.Enabled = val;
                this.dtp_to.Enabled = val;
            }
        }
        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            if (this.dtp_from != null && this.dtp_to != null)
            {
                Global.SetLastWeek(this.fdp_from, this.fdp_to, this.dtp_from, this.dtp_to);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            else
            {
                Global.SetLastWeek(this.fdp_from, this.fdp_to);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            TimeControlEnable(this.rb_userdefine.Checked);
        }
        /// <summary>
        /// Loads the start and end saved for this parent from the INI file and locks the pickers,
        /// since the saved range is not edited here.
        /// </summary>
        private void rb_storevalue_Click(object sender, EventArgs e)
        {
            LoadDefinedDateTime();
            TimeControlEnable(this.rb_userdefine.Checked);
        }
        /// <summary>
        /// Reads the StartTime and EndTime keys from the parent's section and falls back to the
        /// whole first day of 2010 when a key is missing. Convert.ToDateTime throws on text it
        /// cannot parse; the finally block only drops the reference, so the exception reaches the
        /// caller. A null Parent also throws at this point.
        /// </summary>
        protected void LoadDefinedDateTime()
        {
            IniFile IFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                DateTime tmpDateTime;
                if (this.dtp_from != null && this.dtp_to != null)
                {
                    // Each stored value carries both the date and the clock time. It goes in full
                    // to the time picker, and the date picker takes the date part.
                    tmpDateTime = Convert.ToDateTime(IFile.ReadString(this.Parent.Text, "StartTime", "2010-1-1 0:0:0"));
                    Global.SetCalendarTime(this.fdp_from, this.dtp_from, tmpDateTime);
                    this.dtp_TimeFrom.Value = tmpDateTime;

                    tmpDateTime = Convert.ToDateTime(IFile.ReadString(this.Parent.Text, "EndTime", "2010-1-1 23:59:59"));
                    this.dtp_TimeTo.Value = tmpDateTime;
                    Global.SetCalendarTime(this.fdp_to, this.dtp_to, tmpDateTime);
                }
                else
                {
                    tmpDateTime = Convert.ToDateTime(IFile.ReadString(this.Parent.Text, "StartTime", "2010-1-1 0:0:0"));
                    Global.SetCalendarTime(this.fdp_from, tmpDateTime);
                    this.dtp_TimeFrom.Value = tmpDateTime;

                    tmpDateTime = Convert.ToDateTime(IFile.ReadString(this.Parent.Text, "EndTime", "2010-1-1 23:59:59"));
                    this.dtp_TimeTo.Value = tmpDateTime;
                    Global.SetCalendarTime(this.fdp_to, tmpDateTime);
                }
            }
            finally
            {
                IFile = null;
            }
        }
        /// <summary>
        /// Writes the range as text in the form "Y-M-D H:M:S" with no zero padding, for example
        /// 2013-4-5 9:3:0. The date comes from the date pickers and the clock part from the time
        /// pickers. LoadDefinedDateTime reads this text back with Convert.ToDateTime.
        /// </summary>
        protected void SaveDefinedDateTime()
        {
            IniFile IFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                IFile.WriteString(this.Parent.Text, "StartTime", 
                    this.fdp_from.SelectedDateTime.Year.ToString() + "-"
                    + this.fdp_from.SelectedDateTime.Month.ToString() + "-"
                    + this.fdp_from.SelectedDateTime.Day.ToString() + " "
                    + this.dtp_TimeFrom.Value.Hour.ToString() + ":"
                    + this.dtp_TimeFrom.Value.Minute.ToString() + ":"
                    + this.dtp_TimeFrom.Value.Second.ToString());
                IFile.WriteString(this.Parent.Text, "EndTime", 
                    this.fdp_to.SelectedDateTime.Year.ToString() + "-"
                    + this.fdp_to.SelectedDateTime.Month.ToString() + "-"
                    + this.fdp_to.SelectedDateTime.Day.ToString() + " "
                    + this.dtp_TimeTo.Value.Hour.ToString() + ":"
                    + this.dtp_TimeTo.Value.Minute.ToString() + ":"
                    + this.dtp_TimeTo.Value.Second.ToString());
            }
            finally
            {
                IFile = null;
            }
        }
        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            if (this.dtp_from != null && this.dtp_to != null)
            {
                // Yesterday is both the start and the end day. The end picker copies the value the
                // start picker now holds rather than computing the date a second time.
                Global.SetCalendarTime(this.fdp_from, this.dtp_from, DateTime.Today.AddDays(-1));
                Global.SetCalendarTime(this.fdp_to, this.dtp_to, this.fdp_from.SelectedDateTime);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            else
            {
                Global.SetCalendarTime(this.fdp_from, DateTime.Today.AddDays(-1));
                Global.SetCalendarTime(this.fdp_to, this.fdp_from.SelectedDateTime);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            TimeControlEnable(this.rb_userdefine.Checked);
        }
        private void rb_today_Click(object sender, EventArgs e)
        {
            if (this.dtp_from != null && this.dtp_to != null)
            {
                // Same flow as yesterday's handler, but for the current day: the range runs from
                // 00:00:00 to 23:59:59 today.
                Global.SetCalendarTime(this.fdp_from, this.dtp_from, DateTime.Today);
                Global.SetCalendarTime(this.fdp_to, this.dtp_to, this.fdp_from.SelectedDateTime);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            else
            {
                Global.SetCalendarTime(this.fdp_from, DateTime.Today);
                Global.SetCalendarTime(this.fdp_to, this.fdp_from.SelectedDateTime);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            TimeControlEnable(this.rb_userdefine.Checked);
        }
        /// <summary>
        /// This is the only preset that unlocks the pickers, since rb_userdefine is checked when
        /// its Click handler runs.
        /// </summary>
        private void rb_userdefine_Click(object sender, EventArgs e)
        {
            TimeControlEnable(this.rb_userdefine.Checked);
        }
        /// <summary>
        /// The daylight saving checkbox starts hidden from the designer and is shown only for the
        /// DiB meter type.
        /// </summary>
        private void AccessSelectorCtrl_Load(object sender, EventArgs e)
        {
            this.ck_daylightactive.Visible = Global.metertype == EN_MeterType.Mt_DiB;
        }
        /// <summary>
        /// Copies the value of the sending DateTimePicker into fdp_to. A sender of any other type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        private void dtp_to_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker t = (DateTimePicker)sender;
            this.fdp_to.SelectedDateTime = t.Value;
        }
        private void dtp_from_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker t = (DateTimePicker)sender;
            this.fdp_from.SelectedDateTime = t.Value;
        }
        #endregion

        #region EventRead
        /// <summary>
        /// CheckedChanged fires both for the button that becomes checked and for the one that loses
        /// it. Because of this, each handler here both bolds and un-bolds its own label and does
        /// not need to touch the other buttons.
        /// </summary>
        private void rb_allentry_CheckedChanged(object sender, EventArgs e)
        {
            this.rb_allentry.Font = new System.Drawing.Font("Arial",
                9.75F, ((System.Drawing.FontStyle)
                (this.rb_allentry.Checked ? (System.Drawing.FontStyle.Bold) : (System.Drawing.FontStyle.Regular))),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// The count box can be edited only while its option is checked, and it is disabled again
        /// as soon as another option is chosen.
        /// </summary>
        private void rb_lateentry_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_lateentry.Enabled = this.rb_lateentry.Checked;
            this.rb_lateentry.Font = new System.Drawing.Font("Arial",
                9.75F, ((System.Drawing.FontStyle)
                (this.rb_lateentry.Checked ? (System.Drawing.FontStyle.Bold) : (System.Drawing.FontStyle.Regular))),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        private void rb_earlyentry_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_earlyentry.Enabled = this.rb_earlyentry.Checked;
            this.rb_earlyentry.Font = new System.Drawing.Font("Arial",
                9.75F, ((System.Drawing.FontStyle)
                (this.rb_earlyentry.Checked ? (System.Drawing.FontStyle.Bold) : (System.Drawing.FontStyle.Regular))),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// The "From entry" option drives two boxes and the "To" label. All three are enabled or
        /// bolded together so the range reads as one unit.
        /// </summary>
        private void rb_fromto_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_fromentry.Enabled = this.rb_fromto.Checked;
            this.tb_toentry.Enabled = this.rb_fromto.Checked;
            this.rb_fromto.Font = new System.Drawing.Font("Arial",
                9.75F, ((System.Drawing.FontStyle)
                (this.rb_fromto.Checked ? (System.Drawing.FontStyle.Bold) : (System.Drawing.FontStyle.Regular))),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_toentry.Font = new System.Drawing.Font("Arial",
                9.75F, ((System.Drawing.FontStyle)
                (this.rb_fromto.Checked ? (System.Drawing.FontStyle.Bold) : (System.Drawing.FontStyle.Regular))),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// "Total" sets no dates. It only locks the pickers, so whatever range they hold stays on
        /// screen but cannot be edited.
        /// </summary>
        private void rb_total_Click(object sender, EventArgs e)
        {
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        #endregion

        /// <summary>
        /// Saves the range on screen as this parent's stored period, which the "Stored period"
        /// preset later reads back.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            SaveDefinedDateTime();
        }
        /// <summary>
        /// Adds one combo item per OBIS string, holding the text returned by Hex2OBISCode. Existing
        /// items are not cleared, so calling this twice lists each object twice, and an empty list
        /// adds nothing.
        /// </summary>
        public void FillCaptureObjects(List<string> CaptureObjectOBISList)
        {
            foreach (String obisStr in CaptureObjectOBISList)
            {
                this.cb_CaptureObjects.Items.Add(Common.Common.Hex2OBISCode(obisStr));
            }
        }

        /// <summary>
        /// Replaces every typed character with '\0', so typing inserts nothing and a date is
        /// changed only through the picker's own controls.
        /// </summary>
        private void fdp_to_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = '\0';
        }

        private void fdp_from_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = '\0';
        }
        /// <summary>
        /// A public preset that callers invoke directly. It applies Global.SetAllYear to the
        /// pickers, widens the times to whole days like the other presets, and then locks the
        /// pickers unless "User define" is checked.
        /// </summary>
        public void SetAllYear()
        {
            if (this.dtp_from != null && this.dtp_to != null)
            {
                Global.SetAllYear(this.fdp_from, this.fdp_to, this.dtp_from, this.dtp_to);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            else
            {
                Global.SetAllYear(this.fdp_from, this.fdp_to, this.dtp_from, this.dtp_to);
                this.dtp_TimeFrom.Value = new DateTime(this.fdp_from.SelectedDateTime.Year
                        , this.fdp_from.SelectedDateTime.Month, this.fdp_from.SelectedDateTime.Day
                        , 0, 0, 0);
                this.dtp_TimeTo.Value = new DateTime(this.fdp_to.SelectedDateTime.Year
                        , this.fdp_to.SelectedDateTime.Month, this.fdp_to.SelectedDateTime.Day
                        , 23, 59, 59);
            }
            TimeControlEnable(this.rb_userdefine.Checked);
        }
    }
}
