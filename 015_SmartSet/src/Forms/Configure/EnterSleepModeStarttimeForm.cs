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
    /// The editor of the time the module enters sleep mode (ConfigForm's function key 299, built with the operator alone). Searched "EnterSleepModeStarttime", "SleepMode" and "sleep mode" in the code, the function lists and the settings: nothing but ConfigForm names it, and no file gives its object's OBIS, class or attribute, so it shows nothing.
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
