using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The Tools menu's log tool of the simple Ivy edition. Nothing in the code shows what it does beyond its name, so it is only the dialog the menu opens.
    /// </summary>
    public class LogOperate : Form
    {
        public LogOperate()
        {
            Text = "Logs Operate";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
