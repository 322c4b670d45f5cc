using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// A small window shown while the tariff editor reads from the meter: Show opens it, Status
    /// sets its text, Close closes it.
    /// </summary>
    public static class Splasher
    {
        private static Form splash;
        private static Label label;

        public static void Show()
        {
            if (splash != null && !splash.IsDisposed) return;
            splash = new Form();
            splash.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.ShowInTaskbar = false;
            splash.TopMost = true;
            splash.Size = new Size(320, 90);
            label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            splash.Controls.Add(label);
            splash.Show();
            Application.DoEvents();
        }

        public static string Status
        {
            set
            {
                if (label == null || label.IsDisposed) return;
                label.Text = value;
                Application.DoEvents();
            }
        }

        public static void Close()
        {
            if (splash != null && !splash.IsDisposed)
                splash.Close();
            splash = null;
            label = null;
        }
    }
}
