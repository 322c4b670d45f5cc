/*
 * Extends the date-range picker form with two time-of-day pickers, so each end of a range is a
 * date plus a time. Both ends persist in the config ini file, in a section named by the text of
 * the tab control's parent. LoadDefinedDateTime gives each stored value to a date picker and a
 * time picker. SaveDefinedDateTime joins each pair back into one string per key.
 */
using BLL;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    public class DateTimeExPickerForm : DateTimePickerForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Time-of-day half of the range end; the matching date comes from fdp_to.
        /// </summary>
        public DateTimePicker dtp_TimeTo;
        public DateTimePicker dtp_TimeFrom;

        public DateTimeExPickerForm()
        {
            InitializeComponent();
        }

        protected override void LoadDefinedDateTime()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // A missing key falls back to the default string. The value is parsed with
                // Convert.ToDateTime, so an unparsable entry throws here, and the finally block
                // does not catch it.
                DateTime _time = Convert.ToDateTime(ini.ReadString(this.tc_SelectAccess.Parent.Text, "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from, _time);
                dtp_TimeFrom.Value = _time;

                _time = Convert.ToDateTime(ini.ReadString(this.tc_SelectAccess.Parent.Text, "EndTime", "2010-1-1"));
                dtp_TimeTo.Value = _time;
                Global.SetCalendarTime(fdp_to, _time);
            }
            finally
            {
                ini = null;
            }
        }

        protected override void SaveDefinedDateTime()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Writes an unpadded year-month-day hour:minute:second string, e.g. 2013-4-5
                // 9:7:3, which LoadDefinedDateTime parses back. The date comes from the date
                // picker and the time from the time picker.
                ini.WriteString(tc_SelectAccess.Parent.Text, "StartTime",
                    fdp_from.SelectedDateTime.Year.ToString() + "-" + fdp_from.SelectedDateTime.Month.ToString() + "-" + fdp_from.SelectedDateTime.Day.ToString()
                    + " " + dtp_TimeFrom.Value.Hour.ToString() + ":" + dtp_TimeFrom.Value.Minute.ToString() + ":" + dtp_TimeFrom.Value.Second.ToString());
                ini.WriteString(tc_SelectAccess.Parent.Text, "EndTime",
                    fdp_to.SelectedDateTime.Year.ToString() + "-" + fdp_to.SelectedDateTime.Month.ToString() + "-" + fdp_to.SelectedDateTime.Day.ToString() +
                    " " + dtp_TimeTo.Value.Hour.ToString() + ":" + dtp_TimeTo.Value.Minute.ToString() + ":" + dtp_TimeTo.Value.Second.ToString());
            }
            finally
            {
                ini = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the two time pickers into the inherited groupBox1, to the right of the date
        /// pickers. The time pickers default to 00:00:00 and 23:59:59 until LoadDefinedDateTime
        /// overrides them.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtp_TimeFrom = new DateTimePicker();
            this.dtp_TimeTo = new DateTimePicker();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtp_TimeTo);
            this.groupBox1.Controls.Add(this.dtp_TimeFrom);
            this.groupBox1.Controls.SetChildIndex(this.dtp_TimeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.fdp_to, 0);
            this.groupBox1.Controls.SetChildIndex(this.fdp_from, 0);
            this.groupBox1.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_Save, 0);
            this.groupBox1.Controls.SetChildIndex(this.ck_daylightactive, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtp_TimeTo, 0);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new Point(63, 28);
            this.fdp_from.Size = new Size(85, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new Point(63, 65);
            this.fdp_to.Size = new Size(85, 20);
            // 
            // dtp_TimeFrom
            // 
            this.dtp_TimeFrom.CalendarFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom.Format = DateTimePickerFormat.Time;
            this.dtp_TimeFrom.Location = new Point(153, 28);
            this.dtp_TimeFrom.Name = "dtp_TimeFrom";
            this.dtp_TimeFrom.ShowUpDown = true;
            this.dtp_TimeFrom.Size = new Size(73, 21);
            this.dtp_TimeFrom.TabIndex = 38;
            this.dtp_TimeFrom.Value = new DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // dtp_TimeTo
            // 
            this.dtp_TimeTo.CalendarFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo.Format = DateTimePickerFormat.Time;
            this.dtp_TimeTo.Location = new Point(153, 64);
            this.dtp_TimeTo.Name = "dtp_TimeTo";
            this.dtp_TimeTo.ShowUpDown = true;
            this.dtp_TimeTo.Size = new Size(73, 21);
            this.dtp_TimeTo.TabIndex = 39;
            this.dtp_TimeTo.Value = new DateTime(2013, 4, 15, 23, 59, 59, 0);
            // 
            // DateTimeExPickerForm
            // 
            this.ClientSize = new Size(625, 531);
            this.Name = "DateTimeExPickerForm";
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
