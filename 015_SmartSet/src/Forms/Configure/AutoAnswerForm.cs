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
    /// The auto answer editor (class 28): mode, listening window, status, number of calls, number of rings.
    /// </summary>
    public class AutoAnswerForm : LayOutForm
    {
        public AutoAnswerForm()
        {
        }

        public AutoAnswerForm(AutoAnswerClass autoanswerclass, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(autoanswerclass, "Auto answer", 28, 2, 3, 4, 5, 6), dlmsoper)
        {
        }
    }
}
