// QuickFTP stand-in: the concentrators' FTP configuration program that SmartSet's FTPConfig starts (QuickSetandUpgrade.OpenFTP,
// DcuUpgradeAndSetForm) did not ship. This plain stand-in says what it is and ends; it configures nothing.
using System.Windows.Forms;

namespace QuickFTP
{
    static class Program
    {
        static void Main()
        {
            MessageBox.Show("QuickFTP stand-in: the concentrators' FTP configuration program did not ship; nothing is configured.", "QuickFTP");
        }
    }
}
