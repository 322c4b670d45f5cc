using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// The GPRS main form's readout list (ReadoutList/bEnabled). Nothing in the code shows what it lists, so it is only the dialog the menu opens.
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
