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
    /// The output (relay) command form. The object's item list is not known yet; it shows none.
    /// </summary>
    public class OutputForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;

        public OutputForm()
        {
        }

        public OutputForm(DLMSOperator dlmsoper)
            : base()
        {
            dlmsOper = dlmsoper;
        }
    }
}
