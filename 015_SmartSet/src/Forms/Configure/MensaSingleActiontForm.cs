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
    /// The single action schedule editor: script, type and execution times (class 22).
    /// </summary>
    public class MensaSingleActiontForm : LayOutForm
    {
        public MensaSingleActiontForm()
        {
        }

        public MensaSingleActiontForm(DLMSOperator dlmsoper, SingleActionSchedule singleactionschedule)
            : base(ConfigItems.Of(singleactionschedule, "Single action schedule", 22, 2, 3, 4), dlmsoper)
        {
        }
    }
}
