// DLMSDataTransfer stand-in: the program that imports devices from an Excel workbook into SmartSet's database, which the GPRS
// main forms' Import Excel starts and waits for before reloading the device lists (MainFormGPRS.MenuItem_ImportExcel_Click),
// did not ship. This plain stand-in says what it is and ends; it imports nothing.
using System.Windows.Forms;

namespace DLMSDataTransfer
{
    static class Program
    {
        static void Main()
        {
            MessageBox.Show("DLMSDataTransfer stand-in: the device import program did not ship; nothing is imported.", "DLMSDataTransfer");
        }
    }
}
