using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The clock editor of these meters; GetWeekOfDateTime gives the day of the week the meter expects.
    /// </summary>
    public class OpalClockForm : SmartSet.Forms.Commands.DateTimeForm
    {
        public OpalClockForm()
        {
        }

        public OpalClockForm(TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
