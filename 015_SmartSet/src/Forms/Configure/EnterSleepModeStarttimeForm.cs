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
    /// The editor of the time the module enters sleep mode. The object's item list is not known yet; it shows none.
    /// </summary>
    public class EnterSleepModeStarttimeForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;

        public EnterSleepModeStarttimeForm()
        {
        }

        public EnterSleepModeStarttimeForm(DLMSOperator dlmsoper)
            : base()
        {
            dlmsOper = dlmsoper;
        }
    }
}
