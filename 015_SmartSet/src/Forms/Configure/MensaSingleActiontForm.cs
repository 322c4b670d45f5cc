using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The single action schedule editor: script, type and execution times (class 22), in the single action schedule
    /// editor of GPRSSingleActionForm.
    /// </summary>
    public class MensaSingleActiontForm : GPRSSingleActionForm
    {
        public MensaSingleActiontForm()
        {
        }

        public MensaSingleActiontForm(DLMSOperator dlmsoper, SingleActionSchedule singleactionschedule)
            : base(dlmsoper, singleactionschedule)
        {
        }
    }
}
