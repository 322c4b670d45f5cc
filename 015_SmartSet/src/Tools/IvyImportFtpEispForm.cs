using System.Windows.Forms;

namespace SmartSet.Tools
{
    /// <summary>
    /// "Data Import to FTP(EISP)" of the Tools menu (Other/IsShowImportFtpEispForm). Nothing in the
    /// code shows what it imports or where the FTP server is set, so it is only the dialog the menu opens.
    /// </summary>
    public class IvyImportFtpEispForm : Form
    {
        public IvyImportFtpEispForm()
        {
            Text = "Data Import to FTP(EISP)";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
