/*
 * Edits the parameters for discovering meters and unregistering meters through a repeater, all
 * kept in the ini section Global.DriverByDiscoverMeterSec of Global.ConfigIniFilePath. On load,
 * FillParamFromIni reads each key, falling back to a default when the key is absent, and shows the
 * value in the matching text box or check box. OK runs CheckValid, then SaveParamToIni, then sets
 * DialogResult to OK; Exit sets Cancel and writes nothing. Each key name must be the same in the
 * read and write methods, or a saved value will not be shown the next time the form opens.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;


namespace SmartSet.Forms.ConnByRF
{
    public partial class OptionDiscoverMeterParamForm : Form
    {
        /// <summary>
        /// InitializeComponent builds both group boxes and attaches
        /// OptionDiscoverMeterParamForm_Load to the Load event, so the ini values are filled in
        /// only when the form is first shown, not here.
        /// </summary>
        public OptionDiscoverMeterParamForm()
        {
            InitializeComponent();
        }

        private void OptionFindRepeaterParamForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Copies the stored values into the controls. It runs after InitializeComponent, so its
        /// results replace the designer's starting text. For example, a missing
        /// DiscoverMeter_HdlcServerLowerMACAddress key shows 256, not the designer's 16, and a
        /// missing DiscoverMeterRetryTimes key shows 3, not 5.
        /// </summary>
        private void FillParamFromIni()
        {
            // One IniFile object serves every read below, and all of them use the same section.
            IniFile iniObj = new IniFile(Global.ConfigIniFilePath);

            try
            {

                int hdlcServerAddressSize;
                int hdlcServerUpperMACAddress;
                int hdlcServerLowerMACAddress;
                int hdlcClientMACAddress;
                byte responseProbability;
                ushort allowedTimeSlots;
                int responseTimeout;
                int retryTimes;
                bool autoUnReigster;


                // The third argument of each ReadInteger call is the value used when the key is
                // not in the section.
                hdlcServerAddressSize = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerAddressSize", 2);
                hdlcServerUpperMACAddress = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerUpperMACAddress", 1);   
                hdlcServerLowerMACAddress = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerLowerMACAddress", 256);
                hdlcClientMACAddress = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcClientMACAddress", 102);

                // The cast to byte keeps only the low 8 bits in C#'s default unchecked context, so
                // a stored 300 is shown as 44.
                responseProbability = (byte)iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "InPduOfResponseProbability", 100);
                // The cast to ushort keeps only the low 16 bits, so a stored 70000 is shown as
                // 4464.
                allowedTimeSlots = (ushort)iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "InPduOfAllowedTimeSlots", 20);

                responseTimeout = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeterResponseTimeout", 6000);
                retryTimes = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeterRetryTimes", 3);

                autoUnReigster = iniObj.ReadBool(Global.DriverByDiscoverMeterSec, "IsAutoUnRegisterBeforeDiscover", false);
                
                txDiscoverMeter_HdlcServerAddressSize.Text = hdlcServerAddressSize.ToString();
                txDiscoverMeter_HdlcServerUpperMACAddress.Text = hdlcServerUpperMACAddress.ToString();
                txDiscoverMeter_HdlcServerLowerMACAddress.Text = hdlcServerLowerMACAddress.ToString();
                txDiscoverMeter_HdlcClientMACAddress.Text = hdlcClientMACAddress.ToString();
                txInPduOfResponseProbability.Text = responseProbability.ToString();
                txInPduOfAllowedTimeSlots.Text = allowedTimeSlots.ToString();
                
                txDiscoverMeterResponseTimeout.Text = responseTimeout.ToString();
                txDiscoverMeterRetryTimes.Text = retryTimes.ToString();
                ckAutoUnRegisterBeforeDiscover.Checked = autoUnReigster;




                int unRegisterHdlcServerAddressSize;
                int unRegisterHdlcServerUpperMACAddress;
                int unRegisterHdlcServerLowerMACAddress;
                int unRegisterHdlcClientMACAddress;
                int unRegisterIntervalTime;
                int unRegisterRetryTimes;

                // The unregister values come from the same section but use their own keys and
                // defaults (size 4, lower address 16383, client 1, interval 1000). This lets the
                // unregister frame use different HDLC addressing from discovery.
                unRegisterHdlcServerAddressSize = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerAddressSize", 4);
                unRegisterHdlcServerUpperMACAddress = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerUpperMACAddress", 1);
                unRegisterHdlcServerLowerMACAddress = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerLowerMACAddress", 16383);
                unRegisterHdlcClientMACAddress = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcClientMACAddress", 1);

                unRegisterIntervalTime = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterIntervalTime", 1000);
                unRegisterRetryTimes = iniObj.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterRetryTimes", 3);

                txUnRegisterMeter_HdlcServerAddressSize.Text = unRegisterHdlcServerAddressSize.ToString();
                txUnRegisterMeter_HdlcServerUpperMACAddress.Text = unRegisterHdlcServerUpperMACAddress.ToString();
                txUnRegisterMeter_HdlcServerLowerMACAddress.Text = unRegisterHdlcServerLowerMACAddress.ToString();
                txUnRegisterMeter_HdlcClientMACAddress.Text = unRegisterHdlcClientMACAddress.ToString();

                txUnRegisterIntervalTime.Text = unRegisterIntervalTime.ToString();
                txUnRegisterRetryTimes.Text = unRegisterRetryTimes.ToString();


            }
            finally
            {
                // This only drops the local reference. No dispose or close call is made here, and
                // any exception from the reads still leaves the method.
                iniObj = null;
            }

        }


        /// <summary>
        /// Writes every control value back under the same keys that FillParamFromIni reads. It
        /// expects CheckValid to have passed first, because Convert.ToInt32 on an empty string
        /// throws FormatException.
        /// </summary>
        private void SaveParamToIni()
        {
            IniFile iniObj = new IniFile(Global.ConfigIniFilePath);

            try
            {
                // The writes run one after another. If a conversion throws partway through, the
                // keys already written stay changed and the rest keep their old values.
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerAddressSize", Convert.ToInt32(txDiscoverMeter_HdlcServerAddressSize.Text) );
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerUpperMACAddress", Convert.ToInt32(txDiscoverMeter_HdlcServerUpperMACAddress.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerLowerMACAddress", Convert.ToInt32(txDiscoverMeter_HdlcServerLowerMACAddress.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcClientMACAddress", Convert.ToInt32(txDiscoverMeter_HdlcClientMACAddress.Text));

                // Probability and time slots are written as full ints. When they are read back
                // they are cut to byte and ushort, so a value above 255 or 65535 will not appear
                // unchanged.
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "InPduOfResponseProbability", Convert.ToInt32(txInPduOfResponseProbability.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "InPduOfAllowedTimeSlots", Convert.ToInt32(txInPduOfAllowedTimeSlots.Text));

                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeterResponseTimeout", Convert.ToInt32(txDiscoverMeterResponseTimeout.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeterRetryTimes", Convert.ToInt32(txDiscoverMeterRetryTimes.Text));

                // The check box state is stored through WriteBool, matching the ReadBool call in
                // FillParamFromIni.
                iniObj.WriteBool(Global.DriverByDiscoverMeterSec, "IsAutoUnRegisterBeforeDiscover", ckAutoUnRegisterBeforeDiscover.Checked);

               
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerAddressSize", Convert.ToInt32(txUnRegisterMeter_HdlcServerAddressSize.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerUpperMACAddress", Convert.ToInt32(txUnRegisterMeter_HdlcServerUpperMACAddress.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerLowerMACAddress", Convert.ToInt32(txUnRegisterMeter_HdlcServerLowerMACAddress.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcClientMACAddress", Convert.ToInt32(txUnRegisterMeter_HdlcClientMACAddress.Text));

                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "UnRegisterIntervalTime", Convert.ToInt32(txUnRegisterIntervalTime.Text));
                iniObj.WriteInteger(Global.DriverByDiscoverMeterSec, "UnRegisterRetryTimes", Convert.ToInt32(txUnRegisterRetryTimes.Text));

            }
            finally
            {
                iniObj = null;
            }

        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first problem. It shows a "Save
        /// Error" box, moves focus to the field at fault, and returns false. Most fields are only
        /// checked for being non-empty; only the discover timeout and retry count have range
        /// limits.
        /// </summary>
        private bool CheckValid()
        {
            // The non-empty checks come before the numeric checks below, so those Convert.ToInt32
            // calls never receive an empty string.
            if (string.IsNullOrEmpty(txDiscoverMeter_HdlcServerAddressSize.Text))
            {
                MessageBox.Show(lbHdlcServerAddressSize.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeter_HdlcServerAddressSize.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txDiscoverMeter_HdlcServerUpperMACAddress.Text))
            {
                MessageBox.Show(lbHdlcServerUpperMACAddress.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeter_HdlcServerUpperMACAddress.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txDiscoverMeter_HdlcServerLowerMACAddress.Text))
            {
                MessageBox.Show(lbHdlcServerLowerMACAddress.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeter_HdlcServerLowerMACAddress.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txDiscoverMeter_HdlcClientMACAddress.Text))
            {
                MessageBox.Show(lbHdlcClientMACAddress.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeter_HdlcClientMACAddress.Focus();
                return false;
            }

            
            if (string.IsNullOrEmpty(txInPduOfResponseProbability.Text))
            {
                MessageBox.Show(lbInPduOfResponseProbability.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txInPduOfResponseProbability.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txInPduOfAllowedTimeSlots.Text))
            {
                MessageBox.Show(lbInPduOfAllowedTimeSlots.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txInPduOfAllowedTimeSlots.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txDiscoverMeterResponseTimeout.Text))
            {
                MessageBox.Show(lbDiscoverMeterResponseTimeout.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeterResponseTimeout.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txDiscoverMeterRetryTimes.Text) )
            {
                MessageBox.Show(lbDiscoverMeterRetryTimes.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeterRetryTimes.Focus();
                return false;
            }

            

            // Timeouts below 5000 ms are rejected. For example, 4999 fails and 5000 passes.
            if (Convert.ToInt32(txDiscoverMeterResponseTimeout.Text) < 5000)
            {
                MessageBox.Show(lbDiscoverMeterResponseTimeout.Text + " must more than 5000(5 seconds)", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeterResponseTimeout.Focus();
                return false;
            }

            // A retry count of 0 is rejected and 1 passes, despite what the message text says.
            if (Convert.ToInt32(txDiscoverMeterRetryTimes.Text) < 1)
            {
                MessageBox.Show(lbDiscoverMeterRetryTimes.Text + " must more than 1 times", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txDiscoverMeterRetryTimes.Focus();
                return false;
            }

            // The unregister checks reuse the discover group's labels for their messages. Both
            // groups' labels carry the same text, so the message reads the same either way.
            if (string.IsNullOrEmpty(txUnRegisterMeter_HdlcServerAddressSize.Text))
            {
                MessageBox.Show(lbHdlcServerAddressSize.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txUnRegisterMeter_HdlcServerAddressSize.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txUnRegisterMeter_HdlcServerUpperMACAddress.Text))
            {
                MessageBox.Show(lbHdlcServerUpperMACAddress.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txUnRegisterMeter_HdlcServerUpperMACAddress.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txUnRegisterMeter_HdlcServerLowerMACAddress.Text))
            {
                MessageBox.Show(lbHdlcServerLowerMACAddress.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txUnRegisterMeter_HdlcServerLowerMACAddress.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txUnRegisterMeter_HdlcClientMACAddress.Text))
            {
                MessageBox.Show(lbHdlcClientMACAddress.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txUnRegisterMeter_HdlcClientMACAddress.Focus();
                return false;
            }


            // The interval and execute count are only checked for being non-empty. Any number,
            // including 0, passes to SaveParamToIni.
            if (string.IsNullOrEmpty(txUnRegisterIntervalTime.Text))
            {
                MessageBox.Show(lbUnRegisterIntervalTime.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txUnRegisterIntervalTime.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txUnRegisterRetryTimes.Text))
            {
                MessageBox.Show(lbUnRegisterRetryTimes.Text + " is null", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                txUnRegisterRetryTimes.Focus();
                return false;
            }


           
            // Reached only when all fourteen text boxes are non-empty and the two discover range
            // checks pass.
            return true;
        }

        /// <summary>
        /// Handler for the OK button. On failed validation it returns with the form still open and
        /// nothing written.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if ( !CheckValid())
            {
                return;
            }

            // Saving happens before the success message and before DialogResult is set. An
            // exception here stops both, so the form stays open.
            SaveParamToIni();
			
			DialogForm.Msg("Save parameter successfully!");
            
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handler for Exit. It closes the dialog with Cancel and leaves the ini file unchanged,
        /// discarding any edits.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Load handler attached in InitializeComponent, so it runs once, before the form is first
        /// shown.
        /// </summary>
        private void OptionDiscoverMeterParamForm_Load(object sender, EventArgs e)
        {
            // DesignMode is true while the form is hosted in the designer. Skipping the ini read
            // there keeps the designer from touching the config file.
            if (!DesignMode)
            {
                FillParamFromIni();
            }

        }

        /// <summary>
        /// KeyPress handler shared by every text box in both groups. Each key press is passed to
        /// Global.CheckNumber along with its sender.
        /// </summary>
        private void txDiscoverMeterResponseTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender,e);
        }

   
    }
}
