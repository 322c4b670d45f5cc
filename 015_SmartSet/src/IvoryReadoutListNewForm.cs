using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// The GPRS main form's second readout list (ReadoutList/bEnabledNew). Nothing in the code shows what it lists, so it is only the dialog the menu opens.
    /// </summary>
    public class IvoryReadoutListNewForm : Form
    {
        public IvoryReadoutListNewForm()
        {
            Text = "Readout List";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
