using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure.Beryl06;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The friendly tariff opened without a data object: the friendly week, period and special day
    /// editors on one tab each, over objects whose OBIS is typed above each editor.
    /// </summary>
    public class TariffFriendlyForm : BasicForm
    {
        public TariffFriendlyForm(DLMSOperator dlmsoper)
        {
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            Beryl06FriendlyWeekClass week = new Beryl06FriendlyWeekClass();
            Beryl06FriendlyPeriodClass period = new Beryl06FriendlyPeriodClass();
            Beryl06FriendlySpecialDayClass specialDay = new Beryl06FriendlySpecialDayClass();
            AddPage(tabs, "Friendly week", week, new Beryl06FriendlyWeekForm(dlmsoper, week));
            AddPage(tabs, "Friendly period", period, new Beryl06FriendlyPeriodForm(dlmsoper, period));
            AddPage(tabs, "Friendly special day", specialDay, new Beryl06FriendlySpecialDayForm(dlmsoper, specialDay));
            ClientSize = new System.Drawing.Size(640, 480);
        }

        private void AddPage(TabControl tabs, string text, BaseClass obj, BasicForm editor)
        {
            TabPage page = new TabPage(text);
            TextBox tb_Obis = new TextBox();
            tb_Obis.Dock = DockStyle.Top;
            tb_Obis.TextChanged += (s, e) => obj.oBis = tb_Obis.Text.Trim();
            editor.TopLevel = false;
            editor.FormBorderStyle = FormBorderStyle.None;
            editor.Dock = DockStyle.Fill;
            editor.SetDelegateRecState((msg, state) => ShowStatusText(msg, state));
            page.Controls.Add(editor);
            page.Controls.Add(tb_Obis);
            editor.Show();
            tabs.TabPages.Add(page);
        }
    }
}
