using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// The GPRS main form's second readout list (config.ini [ReadoutList] bEnabledNew). Searched "ReadoutList" and "Readout List": as for IvoryReadoutListForm, nothing says what it lists, so it is only the dialog the menu opens.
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
