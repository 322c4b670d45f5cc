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
    /// The single action schedule editor of the M-Bus and switch schedules: the schedule editor of AmberSwitchSingleActionForm.
    /// </summary>
    public class MBusSingleActionForm : AmberSwitchSingleActionForm
    {
        public MBusSingleActionForm()
        {
        }

        public MBusSingleActionForm(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(dlmsoper, singleaction)
        {
        }
    }
}
