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
    /// The TCP-UDP setup editor (class 41): port, IP reference, MSS, number of simultaneous connections, inactivity time-out.
    /// </summary>
    public class TcpUdpSetupForm : LayOutForm
    {
        public TcpUdpSetupForm()
        {
        }

        public TcpUdpSetupForm(DLMSOperator dlmsoper, TcpUdpSetupClass tcpudpsetupclass)
            : base(ConfigItems.Of(tcpudpsetupclass, "TCP-UDP setup", 41, 2, 3, 4, 5, 6), dlmsoper)
        {
        }
    }
}
