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
    /// Shows and resets the concentrator's status word (class 1, attribute 2).
    /// </summary>
    public class DCUStatusWordForm : LayOutForm
    {
        public DCUStatusWordForm()
        {
        }

        public DCUStatusWordForm(DLMSOperator dlmsoper, DCUStatusWordClass dcustatuswordclass)
            : base(ConfigItems.Of(dcustatuswordclass, "DCU status word", 1, 2), dlmsoper)
        {
        }
    }
}
