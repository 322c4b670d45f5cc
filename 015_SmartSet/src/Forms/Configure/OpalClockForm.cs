using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The clock editor of these meters: the shared clock editor, with a button on the daylight
    /// saving page that fills the UK rule (begins the last Sunday of March at 01:00, ends the
    /// last Sunday of October at 02:00; FE is the DLMS "last day of the month").
    /// GetWeekOfDateTime gives the day of the week the meter expects.
    /// </summary>
    public class OpalClockForm : SmartSet.Forms.Commands.DateTimeForm
    {
        protected Button btn_UkStandard = new Button();
        protected Label labdaylight_savings_begin = new Label();
        protected Label labdaylight_savings_end = new Label();

        public OpalClockForm()
        {
            AddUkStandard();
        }

        public OpalClockForm(TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
            AddUkStandard();
        }

        private void AddUkStandard()
        {
            btn_UkStandard.Text = "UK standard";
            btn_UkStandard.AutoSize = true;
            btn_UkStandard.Location = new Point(8, 8);
            btn_UkStandard.Click += btn_UkStandard_Click;
            labdaylight_savings_begin.AutoSize = labdaylight_savings_end.AutoSize = true;
            tab_daylight.Controls.Add(btn_UkStandard);
            tab_daylight.Controls.Add(labdaylight_savings_begin);
            tab_daylight.Controls.Add(labdaylight_savings_end);
            btn_UkStandard.BringToFront();
        }

        private void btn_UkStandard_Click(object sender, EventArgs e)
        {
            int calendar = timeclock != null ? timeclock.calendar : Global.calendar;
            FillDayLight(cdp_begin, new CustomDateTime("FFFF", "3", "FE", "7", "1", "0", "0"), calendar);
            FillDayLight(cdp_end, new CustomDateTime("FFFF", "10", "FE", "7", "2", "0", "0"), calendar);
            ck_daylight.Checked = true;
        }
    }
}
