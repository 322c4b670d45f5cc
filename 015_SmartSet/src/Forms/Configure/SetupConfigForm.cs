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
    /// The GPRS modem setup (class 45: APN, PIN, quality of service) and PPP setup (class 44: PHY reference, LCP and IPCP options, authentication) editor.
    /// </summary>
    public class SetupConfigForm : LayOutForm
    {
        public SetupConfigForm()
        {
        }

        public SetupConfigForm(GPRSModernSetupClass gprsmodemsetup, PPPSetupClass pppsetup, DLMSOperator dlmsoper)
            : base(ConfigItems.Join(ConfigItems.Of(gprsmodemsetup, "GPRS modem setup", 45, 2, 3, 4), ConfigItems.Of(pppsetup, "PPP setup", 44, 2, 3, 4, 5)), dlmsoper)
        {
        }
    }
}
