/*
 * Lets the user pick the offline (batch) or online (single meter) key mode. The choice is stored
 * in Global.GetMeterKeysMode and written to the ini file as its integer value.
 */
using System;
using System.Windows.Forms;

namespace SmartSet.Tools.GetMeterKeys
{
    public partial class ChooseForm : Form
    {
        public bool IsSelect;

        BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);

        public ChooseForm()
        {
            InitializeComponent();
            IsSelect = false;
        }


        private void btnOffLine_Click(object sender, EventArgs e)
        {
            Global.GetMeterKeysMode = EN_GetMeterKeysMode.Offline;
            // The enum is saved as its integer value under GetMeterKeys/GetMeterKeysMode.
            inifile.WriteString("GetMeterKeys", "GetMeterKeysMode", Convert.ToInt32(Global.GetMeterKeysMode).ToString());
            IsSelect = true;
            Close();
        }

        private void btnOnLine_Click(object sender, EventArgs e)
        {
            Global.GetMeterKeysMode = EN_GetMeterKeysMode.Online;
            inifile.WriteString("GetMeterKeys", "GetMeterKeysMode", Convert.ToInt32(Global.GetMeterKeysMode).ToString());
            IsSelect = true;
            Close();
        }

        private void ChooseForm_Load(object sender, EventArgs e)
        {
            // For customer "A", Online is chosen and saved and the form closes during Load without
            // offering a choice. This depends on Global.CustomName being set beforehand.
            if (Global.CustomName == "A")
            {
                Global.GetMeterKeysMode = EN_GetMeterKeysMode.Online;
                inifile.WriteString("GetMeterKeys", "GetMeterKeysMode", Convert.ToInt32(Global.GetMeterKeysMode).ToString());
                IsSelect = true;
                Close();
            }
        }

    }

    /// <summary>
    /// Plain request payload: an array of key block requests, each naming a device, key type, role
    /// and key label as strings.
    /// </summary>
    public class Cetus02RequestDetail_B
    {
        public getKeyBlkRec[] getKeyBlkRecList;
    }
    public class getKeyBlkRec
    {
        public string deviceId;
        public string keyType;
        public string roleId;
        public string keyLabel;
    }
}
