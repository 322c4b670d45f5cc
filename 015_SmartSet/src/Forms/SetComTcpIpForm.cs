using BLL;

namespace SmartSet.Forms
{
    /// <summary>
    /// The GPRS main form's link settings alone: the serial port and the front-end server, without
    /// the security options.
    /// </summary>
    public class SetComTcpIpForm : OptionGPRSForm
    {
        public SetComTcpIpForm(DLMSOperator dlmsoper) : base(dlmsoper)
        {
            Text = "Set COM / TCP-IP";
            tabControl1.TabPages.Remove(tab_Security);
            tabControl1.TabPages.Remove(tab_Files);
        }
    }
}
