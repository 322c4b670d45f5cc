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
    /// The IPv4 setup editor (class 42): DL reference, IP address, multicast addresses, IP options, subnet mask, gateway, DHCP, DNS servers.
    /// </summary>
    public class IPv4SetupForm : LayOutForm
    {
        public IPv4SetupForm()
        {
        }

        public IPv4SetupForm(IPv4SetupClass ipv4setupclass, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(ipv4setupclass, "IPv4 setup", 42, 2, 3, 4, 5, 6, 7, 8, 9, 10), dlmsoper)
        {
        }
    }
}
