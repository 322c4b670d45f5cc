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
    /// Resets the meter's status word. The object's item list is not known yet; it shows none.
    /// </summary>
    public class ResetWordState : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;

        public ResetWordState()
        {
        }

        public ResetWordState(DLMSOperator dlmsoper)
            : base()
        {
            dlmsOper = dlmsoper;
        }
    }
}
