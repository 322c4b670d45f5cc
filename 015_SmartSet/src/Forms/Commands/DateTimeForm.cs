using BLL;

namespace SmartSet.Forms.Commands
{
    /// <summary>
    /// The clock editor (date and time, time zone, calendar, daylight saving, preset time) that
    /// ConfigForm, MeterRead and the meter families' clock forms open; DateTimeForm_FarsiDate
    /// holds the whole editor.
    /// </summary>
    public class DateTimeForm : DateTimeForm_FarsiDate
    {
        public DateTimeForm()
        {
        }

        public DateTimeForm(SmartSet.Forms.Configure.TimeClock _timeclock, DLMSOperator _dlmsoper)
            : base(_timeclock, _dlmsoper)
        {
        }
    }
}
