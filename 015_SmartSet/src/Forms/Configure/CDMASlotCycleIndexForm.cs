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
    /// The CDMA slot cycle index editor. The object's item list is not known yet; it shows none.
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
