using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// The GPRS main form's readout list (config.ini [ReadoutList] bEnabled). Searched "ReadoutList" and "Readout List": the section holds only this flag and bEnabledNew, and the form is built with no connection or meter; the meter's readout list objects (0.0.21.0.0-3.255) are read in the Read window and set in the Configure window on the connected meter, and nothing says which list, if any, this one shows. So it is only the dialog the menu opens.
    /// </summary>
    public class IvoryReadoutListForm : Form
    {
        public IvoryReadoutListForm()
        {
            Text = "Readout List";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
