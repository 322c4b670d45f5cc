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
    /// The threshold list editor: the items of the thresholds configured for this meter model.
    /// </summary>
    public class ThreshForm : LayOutForm
    {
        public ThreshForm()
        {
        }

        public ThreshForm(CommonListClass commonlistclass, DLMSOperator dlmsoper)
            : base(commonlistclass, dlmsoper)
        {
        }
    }
}
