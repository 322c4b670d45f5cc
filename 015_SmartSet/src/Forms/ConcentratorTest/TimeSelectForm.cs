using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Picks the hours of the day (0 to 23) in which a concentrator test runs.
    /// </summary>
    public class TimeSelectForm : Form
    {
        private readonly CheckedListBox clb_Hours = new CheckedListBox { Name = "clb_Hours", Dock = DockStyle.Fill, CheckOnClick = true };

        public TimeSelectForm()
        {
            Text = "Time select";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            for (int h = 0; h < 24; h++)
                clb_Hours.Items.Add(string.Format("{0:D2}:00:00-{0:D2}:59:59", h));
            Button btn_OK = new Button { Text = "OK", Name = "btn_OK", DialogResult = DialogResult.OK };
            Button btn_Cancel = new Button { Text = "Cancel", Name = "btn_Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btn_Cancel);
            buttons.Controls.Add(btn_OK);
            Controls.Add(clb_Hours);
            Controls.Add(buttons);
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            ClientSize = new System.Drawing.Size(240, 460);
        }

        /// <summary>
        /// The checked hours in ascending order; null when none is checked.
        /// </summary>
        public int[] GetCheckedIndex()
        {
            List<int> hours = new List<int>();
            foreach (int i in clb_Hours.CheckedIndices)
                hours.Add(i);
            hours.Sort();
            return hours.Count == 0 ? null : hours.ToArray();
        }
    }
}
