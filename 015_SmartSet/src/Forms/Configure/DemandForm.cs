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
    /// The billing (demand reset) schedule editor: the single action schedule's script, type and execution times (class 22).
    /// </summary>
    public class DemandForm : LayOutForm
    {
        public DemandForm()
        {
        }

        public DemandForm(DLMSOperator dlmsoper, SingleActionSchedule demandreset)
            : base(ConfigItems.Of(demandreset, "Billing schedule", 22, 2, 3, 4), dlmsoper)
        {
        }
    }
}
