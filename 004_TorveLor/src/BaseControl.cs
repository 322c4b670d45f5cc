using System.Drawing;
using System.Windows.Forms;

namespace TorveLor
{
    /// <summary>
    /// Frame of the script panels: panel1 holds a panel's settings and fills the control, panel2 is
    /// the bar below it with the Save button.
    /// </summary>
    public class BaseControl : UserControl
    {
        protected Panel panel1;
        protected Panel panel2;
        protected Button btn_Save;

        public BaseControl()
        {
            panel1 = new Panel { Name = "panel1", Dock = DockStyle.Fill };
            panel2 = new Panel { Name = "panel2", Dock = DockStyle.Bottom, Height = 34 };
            btn_Save = new Button { Name = "btn_Save", Text = "Save", Anchor = AnchorStyles.Top | AnchorStyles.Right, Size = new Size(75, 25) };
            btn_Save.Location = new Point(panel2.Width - btn_Save.Width - 8, 4);
            panel2.Controls.Add(btn_Save);
            // Added first, the filling panel is laid out last, in the room the bar leaves.
            Controls.Add(panel1);
            Controls.Add(panel2);
        }
    }
}
