/*
 * Lets the user choose a reading range, either as a date span in two date pickers or by entry
 * counts. Each time-tab radio button fills the pickers through Global or the config INI file, then
 * re-enables the pickers only while "User define" is checked. The stored period is read from and
 * saved to an INI section named after the text of the tab page that hosts this form's tab control.
 * On load, the meter type picks the pickers' calendar format and decides whether the
 * daylight-saving box is shown.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using DAL;
using System.Data.OleDb;
using BLL;

namespace SmartSet.Forms.Read
{
    public partial class DateTimePickerForm : BasicForm
    {
        public DateTimePickerForm()
        {
            InitializeComponent();
        }

        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            Global.SetLastMonth(fdp_from, fdp_to);
            // The time radio buttons share tab_ByTime as their group, so clicking this one
            // unchecks "User define" and the pickers become read-only.
            TimeControlEnable(rb_userdefine.Checked);
        }

        //界面时间控件的Enabled
        private void TimeControlEnable(bool val)
        {
            fdp_from.Enabled = val;
            fdp_to.Enabled = val;
        }

        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            Global.SetLastWeek(fdp_from, fdp_to);
            TimeControlEnable(rb_userdefine.Checked);
        }

        protected virtual void rb_storevalue_Click(object sender, EventArgs e)
        {
            LoadDefinedDateTime();
            TimeControlEnable(rb_userdefine.Checked);
        }

        //load users define dateTime
        protected virtual void LoadDefinedDateTime()
        {
            // The INI section is the Text of the hosting TabPage: the tab control's parent if that
            // is a TabPage, otherwise the parent's parent. Load and save therefore share one
            // section per host tab.
            IniFile file = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Control con = this.tc_SelectAccess.Parent;
                Control cc = (con is TabPage ? con : con.Parent);
                if (cc != null)
                {
                    // A missing key falls back to "2010-1-1". Convert.ToDateTime parses with the
                    // current culture, as ToString wrote it in SaveDefinedDateTime, so the round
                    // trip expects the same culture.
                    DateTime start = Convert.ToDateTime(file.ReadString(cc.Text, "StartTime", "2010-1-1"));
                    Global.SetCalendarTime(this.fdp_from, start);
                    start = Convert.ToDateTime(file.ReadString(cc.Text, "EndTime", "2010-1-1"));
                    Global.SetCalendarTime(this.fdp_to, start);
                }
            }
            finally
            {
                file = null;
            }

        }

        protected virtual void btn_Save_Click(object sender, EventArgs e)
        {
            SaveDefinedDateTime();
        }
        //save user defined dateTime
        protected virtual void SaveDefinedDateTime()
        {
            IniFile file = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Control con = this.tc_SelectAccess.Parent;
                Control cc = (con is TabPage ? con : con.Parent);
                if (cc != null)
                {
                    file.WriteString(cc.Text, "StartTime", this.fdp_from.SelectedDateTime.ToString());
                    file.WriteString(cc.Text, "EndTime", this.fdp_to.SelectedDateTime.ToString());
                }
            }
            finally
            {
                file = null;
            }
        }

        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(this.fdp_from, DateTime.Today);
            // Copying the from value makes both ends the same midnight, today 00:00 to today
            // 00:00.
            Global.SetCalendarTime(this.fdp_to, this.fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            // With today as the 10th, both pickers get the 9th at 00:00.
            Global.SetCalendarTime(this.fdp_from, DateTime.Today.AddDays(-1));
            Global.SetCalendarTime(this.fdp_to, this.fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_lateentry_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on uncheck too, so the box disables again when another entry
            // option is picked.
            this.tb_lateentry.Enabled = rb_lateentry.Checked;
        }

        private void rb_fromto_CheckedChanged(object sender, EventArgs e)
        {
            // Both bounds switch together; lab_toentry stays enabled.
            this.tb_fromentry.Enabled = rb_fromto.Checked;
            this.tb_toentry.Enabled = rb_fromto.Checked;
        }

        private void rb_earlyentry_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_earlyentry.Enabled = rb_earlyentry.Checked;
        }

        private void DateTimePickerForm_Load(object sender, EventArgs e)
        {
            // The daylight-saving box starts hidden in the designer and is shown only for Mt_DiB
            // meters.
            this.ck_daylightactive.Visible = (Global.metertype == EN_MeterType.Mt_DiB);

            // India and TuNa meters get Gregorian (Milady) formatting; every other type keeps the
            // solar format the designer already set.
            if (Global.metertype == EN_MeterType.Mt_India || Global.metertype==EN_MeterType.Mt_TuNa)
            {
                this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.LongDateTimeMilady; //5
                this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.LongDateTimeMilady;  //5
            }
            else
            {
                this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.LongDateTimeSolar;  //6
                this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.LongDateTimeSolar;  //6
            }
        }

        private void rb_userdefine_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_total_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }

    }

}
