/*
 * Lets the user pick customer A, B or C. The choice is saved to the ini file under
 * GetMeterKeys/CustomName and to Global.CustomName, and IsSelect is set so the caller knows a
 * choice was made.
 */
using System;
using System.Windows.Forms;

namespace SmartSet.Tools.GetMeterKeys
{
    public partial class ChooseABCForm : Form
    {
        public bool isOnLine;
        public bool IsSelect;


        public ChooseABCForm()
        {
            InitializeComponent();

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Pressing OK with nothing selected warns the user and keeps the form open.
            if (cbABC.SelectedItem == null)
            {
                MessageBox.Show("You need to Choose at first.", "Tip", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
            switch (cbABC.SelectedIndex)
            {
                case 0:
                    inifile.WriteString("GetMeterKeys", "CustomName", "A");
                    Global.CustomName = "A";
                    IsSelect = true;
                    break;
                case 1:
                    inifile.WriteString("GetMeterKeys", "CustomName", "B");
                    Global.CustomName = "B";
                    IsSelect = true;
                    break;
                case 2:
                    inifile.WriteString("GetMeterKeys", "CustomName", "C");
                    Global.CustomName = "C";
                    IsSelect = true;
                    break;
                default:
                    break;
            }
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exit ends the whole process, not only this dialog.
            Environment.Exit(0);
        }
    }
}
