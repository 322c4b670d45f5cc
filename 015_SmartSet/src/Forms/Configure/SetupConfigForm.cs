using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The GPRS modem setup (class 45: APN, PIN, quality of service) and PPP setup (class 44: PHY
    /// reference, LCP and IPCP options, authentication) editor: each object on its own page, edited
    /// by its own form (GPRSModemSetupForm, PPPSetupForm).
    /// </summary>
    public class SetupConfigForm : BasicForm
    {
        private TabControl tabControl;

        public SetupConfigForm()
        {
        }

        public SetupConfigForm(GPRSModernSetupClass gprsmodemsetup, PPPSetupClass pppsetup, DLMSOperator dlmsoper)
        {
            this.tabControl = new TabControl();
            this.tabControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.tabControl);
            this.ClientSize = new System.Drawing.Size(660, 560);
            this.Name = "SetupConfigForm";
            this.Text = "Setup configuration";
            if (gprsmodemsetup != null)
                AddPage("GPRS modem setup", new GPRSModemSetupForm(gprsmodemsetup, dlmsoper));
            if (pppsetup != null)
                AddPage("PPP setup", new PPPSetupForm(pppsetup, dlmsoper));
        }

        private void AddPage(string text, BasicForm form)
        {
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.onDelegateRecState = delegate (string state, en_state st) { ShowStatusText(state, st); };
            form.onDelagateClose = delegate { if (onDelagateClose != null) onDelagateClose(); };
            TabPage page = new TabPage(text);
            page.Controls.Add(form);
            tabControl.TabPages.Add(page);
            form.Show();
        }
    }
}
