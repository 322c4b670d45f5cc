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
    /// The billing date editor: the execution times of the billing single action schedule (class 22, attribute 4),
    /// read and set through the schedule on the billing day page.
    /// </summary>
    public partial class SimpleDemandResetForm : LayOutForm
    {
        public SimpleDemandResetForm()
        {
            InitBillingDay(null);
        }

        public SimpleDemandResetForm(DLMSOperator dlmsoper, SingleActionSchedule demandreset)
            : base(null, dlmsoper)
        {
            InitBillingDay(demandreset);
        }
    }
}
