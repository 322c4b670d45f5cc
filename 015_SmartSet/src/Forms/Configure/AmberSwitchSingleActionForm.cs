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
    /// The single action schedule editor (class 22): executed script, type and execution times.
    /// </summary>
    public class AmberSwitchSingleActionForm : LayOutForm
    {
        protected SingleActionSchedule singleAction;

        public AmberSwitchSingleActionForm()
        {
        }

        public AmberSwitchSingleActionForm(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(ConfigItems.Of(singleaction, "Single action schedule", 22, 2, 3, 4), dlmsoper)
        {
            singleAction = singleaction;
        }
    }
}
