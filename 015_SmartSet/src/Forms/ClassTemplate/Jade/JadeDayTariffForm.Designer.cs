using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    partial class JadeDayTariffForm
    {
        /// <summary>
        /// The rows pnl_TOD1 to pnl_TOD48 (starttimeN, tb_LogicalNameN, tb_SelectorN) are built by
        /// the base form from the 48 switching times FillInterface offers; here every row's script
        /// boxes take the key filters of row 1, and the form its Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            for (int i = 1; i <= 48; i++)
            {
                TextBox name = FindTextBox(i, "tb_LogicalName");
                TextBox selector = FindTextBox(i, "tb_Selector");
                if (name != null)
                    name.KeyPress += new KeyPressEventHandler(this.tb_LogicalName1_KeyPress);
                if (selector != null)
                    selector.KeyPress += new KeyPressEventHandler(this.tb_Selector1_KeyPress);
            }
            this.Text = "Day profile";
            this.Load += new System.EventHandler(this.JadeDayTariffForm_Load);
        }
    }
}
