/*
 * Lets the user read and write an FTPS server IP address and TCP port held by a
 * Cetus02FOTAimageFTPSServerAddressClass instance through a DLMSOperator. Read fills both text
 * boxes from myClass.Read. Set first validates the boxes and copies them into myClass, then either
 * calls myClass.Set directly or, when IsShowSaveToBinFile is true, opens a context menu. That menu
 * offers sending to the meter (Set with false) or saving to a bin file (Set with true). Every
 * meter operation is bracketed by Global.Start and Global.End on a button, with End in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02FOTAimageFTPSServerAddressForm : BasicForm
    {
        /// <summary>
        /// Shared by every read and set call; it is assigned only by the two-argument constructor.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the values being edited; the form copies text into it before setting and out of it
        /// after reading.
        /// </summary>
        Cetus02FOTAimageFTPSServerAddressClass myClass;

        /// <summary>
        /// Context menu built by InitSetOption only when IsShowSaveToBinFile is true; otherwise it
        /// stays empty and is never shown.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SetToMeter = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SaveToBinFile = new System.Windows.Forms.ToolStripMenuItem();
        /// <summary>
        /// Leaves dlmsOper and myClass null and builds no menu, so the button handlers depend on
        /// the other constructor.
        /// </summary>
        public Cetus02FOTAimageFTPSServerAddressForm()
        {
            InitializeComponent();
        }
        public Cetus02FOTAimageFTPSServerAddressForm(BLL.DLMSOperator DlmsOper, Cetus02FOTAimageFTPSServerAddressClass _class)
        {
            InitializeComponent();

            this.dlmsOper = DlmsOper;
            this.myClass = _class;

            // Must run after myClass is assigned, because it reads IsShowSaveToBinFile.
            InitSetOption();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Both boxes are cleared first, so a failed or throwing read leaves them empty
                // instead of showing stale values.
                this.txtFSTP_Server_IP_Address.Clear();
                this.txtFSTP_Server_TCP_Port.Clear();

                if (myClass.Read(dlmsOper))
                {
                    this.txtFSTP_Server_IP_Address.Text = myClass.FSTP_Server_IP_Address.ToString();
                    this.txtFSTP_Server_TCP_Port.Text = myClass.FSTP_Server_TCP_Port.ToString();

                    ShowStatusText(Const.S_Read + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception exp)
            {
                ShowStatusText(Const.S_Read + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Fail + ":" + exp.Message, en_state.en_error);
                return;
            }
            finally
            {
                // Runs on success, failure and after the catch's return, so Global.End always
                // pairs with the Global.Start above.
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is delegated to whoever set onDelagateClose; with no subscriber, Exit does
            // nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// Wired only to the port box, so it filters keystrokes there through Global.CheckNumber;
        /// the IP box accepts any text.
        /// </summary>
        private void txStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an exactly empty string is rejected; a value of spaces passes this check.
                if (this.txtFSTP_Server_IP_Address.Text == "")
                {
                    ShowStatusText(this.labFSTP_Server_IP_Address.Text + " is null!", en_state.en_warning);
                    this.txtFSTP_Server_IP_Address.Focus();
                    return;
                }

                if (this.txtFSTP_Server_TCP_Port.Text == "")
                {
                    ShowStatusText(this.labFSTP_Server_TCP_Port.Text + " is null!", en_state.en_warning);
                    this.txtFSTP_Server_TCP_Port.Focus();
                    return;
                }

                // The IP is copied before the port is converted, so when conversion throws,
                // myClass already holds the new IP while nothing is sent.
                this.myClass.FSTP_Server_IP_Address = this.txtFSTP_Server_IP_Address.Text;
                // Text outside 0..65535 throws here; for example, "70000" raises an
                // OverflowException that the catch reports before any set.
                this.myClass.FSTP_Server_TCP_Port = Convert.ToUInt16(this.txtFSTP_Server_TCP_Port.Text);
            }
            catch (Exception exp)
            {
                ShowStatusText("Exception:" + exp.Message, en_state.en_error);
                return;
            }

            if (myClass.IsShowSaveToBinFile)
            {
                // Opens the menu at the button's right edge, 5 pixels down, and the chosen item
                // decides between meter and file.
                cmsSetOption.Show(sender as Control, (sender as Button).Size.Width, 5);
            }
            else
            {
                this.Set();
            }
        }
        private void Set()
        {
            Global.Start(this.btn_Set, this);
            try
            {
                // Passing false sends the values to the meter through dlmsOper.
                if (myClass.Set(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception exp)
            {
                ShowStatusText(Const.S_Set + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Fail + ":" + exp.Message, en_state.en_error);
                return;
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }

        private void InitSetOption()
        {
            if (myClass.IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsSetOption_SetToMeter, this.tsSetOption_SaveToBinFile });
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = "Set to Meter";
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }

        }

        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            this.Set();
        }

        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            // A hidden Set button blocks saving, even though this is reached from the menu.
            if (this.btn_Set.Visible == false)
            {
                return;
            }

            // The button and cursor are restored in finally, so an exception from ReturnSetPdu
            // still re-enables Set.
            this.btn_Set.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.ReturnSetPdu();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.btn_Set.Enabled = true;
            }
        }
        private void ReturnSetPdu()
        {
            Global.Start(this.btn_Set, this);
            try
            {
                // Passing true takes the save-to-file path of myClass.Set instead of writing to
                // the meter.
                if (myClass.Set(dlmsOper, true))
                {
                    ShowStatusText(Const.S_SaveToBinFile + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // On failure, the DLMS layer's ErrorMessage is appended to give the reason.
                    ShowStatusText(Const.S_SaveToBinFile + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception exp)
            {
                ShowStatusText(Const.S_SaveToBinFile + this.gbFOTA_image_FTPS_Server_Address.Text + " " + Const.S_Fail + ":" + exp.Message, en_state.en_error);
                return;
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
    }
}
