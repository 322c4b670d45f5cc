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
    /// The metrology editor of poly-phase meters.
    /// </summary>
    public class PPMeterologyForm : MetrologyForm
    {
        public PPMeterologyForm()
        {
        }

        public PPMeterologyForm(DLMSOperator dlmsoper, MetrologyConfigure metrology)
            : base(dlmsoper, metrology)
        {
        }
    }
}
