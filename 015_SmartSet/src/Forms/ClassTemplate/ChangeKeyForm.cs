using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Changes the meter's keys: the HLS secret of its association (class 15) and the global keys
    /// of its security setup (class 64), each on its own page, for the objects the change-key
    /// entry names.
    /// </summary>
    public class ChangeKeyForm : BasicForm
    {
        private TabControl tabControl;

        public ChangeKeyForm(ChangeHLSKeyClass changeKey, DLMSOperator dlmsoper)
        {
            this.tabControl = new TabControl();
            this.tabControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.tabControl);
            this.ClientSize = new System.Drawing.Size(660, 560);
            this.Name = "ChangeKeyForm";
            this.Text = "Change key";
            changeKey.InitClass();
            if (changeKey.associationLNClass != null)
                AddPage("HLS key", new ChangeHlsKeyForm(dlmsoper, changeKey.associationLNClass));
            if (changeKey.securitySetupClass != null)
                AddPage("Global key", new SecuritySetupKeyTransferForm(changeKey.securitySetupClass, dlmsoper));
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
