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
    /// The modem setup editor for CDMA modems: APN, PIN and quality of service (class 45).
    /// </summary>
    public class CDMAModemSetupForm : LayOutForm
    {
        public CDMAModemSetupForm()
        {
        }

        public CDMAModemSetupForm(GPRSModernSetupClass gprsmodemsetup, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(gprsmodemsetup, "Modem setup", 45, 2, 3, 4), dlmsoper)
        {
        }
    }
}
