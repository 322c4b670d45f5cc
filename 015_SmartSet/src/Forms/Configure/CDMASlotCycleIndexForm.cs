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
    /// The CDMA slot cycle index editor (ConfigForm's function key 74, built with the operator alone). Searched "CDMASlotCycleIndex", "SlotCycle" and "slot cycle" in the code, the function lists and the settings: nothing but ConfigForm names it, and no file gives its object's OBIS, class or attribute, so it shows nothing.
    /// </summary>
    public class CDMASlotCycleIndexForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;

        public CDMASlotCycleIndexForm()
        {
        }

        public CDMASlotCycleIndexForm(DLMSOperator dlmsoper)
            : base()
        {
            dlmsOper = dlmsoper;
        }
    }
}
