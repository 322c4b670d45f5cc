/*
 * Reads M-Bus port settings from a meter over a DLMSOperator and shows them in the designer's
 * controls: the communication speed of four master ports, plus the slave port's default baud,
 * available baud, address state and bus address. Each per-item Read button runs a handler that
 * wraps the call in Global.Start/Global.End and turns any exception into an error status. The
 * handler calls a ReadX method, which asks the shared MBusPortSetupClass to fetch the value
 * through dlmsOper. On success a ShowX method copies the stored value into its control; either way
 * a status message is posted. The main Read button runs all eight handlers in turn.
 */
using System;
using System.Windows.Forms;

using BLL;

using SmartSet.Common.Forms;

using SmartSet.Forms.ClassTemplate.Jade;

namespace SmartSet.Forms.Configure
{
    public partial class MbusPortSetupForm : BasicForm
    {
        /// <summary>
        /// Only used by ParseConfigList; stays null when the form is built from a ready
        /// MBusPortSetupClass.
        /// </summary>
        ConfigListClass portList = null;
        /// <summary>
        /// Holds the read values shared by every ReadX/ShowX pair. While it is null, every read and
        /// show returns without doing anything or posting a status.
        /// </summary>
        MBusPortSetupClass mBusPortSetupClass = null;
        /// <summary>
        /// Passed into every read call, and its GetClassDLMS.ErrorMessage supplies the text
        /// appended to failure messages.
        /// </summary>
        DLMSOperator dlmsOper = null;

        /// <summary>
        /// Uses the caller's setup object as is, so portList stays null and ParseConfigList is not
        /// run.
        /// </summary>
        public MbusPortSetupForm(MBusPortSetupClass mbusportsetupclass, DLMSOperator dlmsoper)
        {
            InitializeComponent();
            this.mBusPortSetupClass = mbusportsetupclass;
            this.dlmsOper = dlmsoper;
        }

        /// <summary>
        /// Builds the setup object from a configuration list instead of receiving one.
        /// </summary>
        public MbusPortSetupForm(ConfigListClass _portList, DLMSOperator dlmsoper)
        {
            InitializeComponent();

            portList = _portList;
            this.dlmsOper = dlmsoper;

            this.ParseConfigList();
        }

        private void ParseConfigList()
        {
            // At least five entries are needed. Entries beyond the fifth are ignored, and with
            // fewer than five (or a null list) mBusPortSetupClass stays null, so every read
            // silently does nothing.
            if ((portList != null) && (portList.dataItemList.Count >= 5))
            {
                // The five OBIS values are passed in list order, positions 0 to 4, and the first
                // constructor argument is null.
                mBusPortSetupClass = new MBusPortSetupClass(null,
                    portList.dataItemList[0].oBis,
                    portList.dataItemList[1].oBis,
                    portList.dataItemList[2].oBis,
                    portList.dataItemList[3].oBis,
                    portList.dataItemList[4].oBis);
            }
        }

        /// <summary>
        /// Only raises onDelagateClose when something has subscribed; with no subscriber the click
        /// has no effect.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }


        //Read port1CommSpeed
        private void btn_ReadPort1CommSpeed_Click(object sender, EventArgs e)
        {
            // Start and End bracket the read; End sits in finally so it runs even when the read
            // throws. When called from btn_read_Click, sender is the main Read button, so the pair
            // applies to that button instead.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadPort1CommSpeed();
            }
            catch (Exception ex)
            {
                // The exception becomes an error status and is not rethrown, so a failure here
                // does not stop the later reads in btn_read_Click.
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }


        /// <summary>
        /// The success and failure messages are built from the label's caption, so changing that
        /// caption changes the status text. The failure message also appends the DLMS layer's last
        /// error message.
        /// </summary>
        private void ReadPort1CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort1CommSpeed(dlmsOper) == true)
                {
                    this.ShowPort1CommSpeed();
                    ShowStatusText(Const.S_Read + lab_CommSpeed1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_CommSpeed1.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowPort1CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                // The combo items map index n to code n. For example, a stored value of 5 is less
                // than 8 items, so index 5 is selected ("(5) 9600"). A value of 9 has no item, so
                // the raw number "9" is written into the editable text instead.
                if (mBusPortSetupClass.Port1CommSpeed < (Byte)cb_Port1CommSpeed.Items.Count)
                {
                    cb_Port1CommSpeed.SelectedIndex = mBusPortSetupClass.Port1CommSpeed;
                }
                else
                {
                    cb_Port1CommSpeed.Text = mBusPortSetupClass.Port1CommSpeed.ToString();
                }
            }
        }

        //Read port2CommSpeed
        private void btn_ReadPort2CommSpeed_Click(object sender, EventArgs e)
        {
            // Same bracket and error handling as the port 1 handler, for port 2.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadPort2CommSpeed();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }


        /// <summary>
        /// Same read-then-show flow as port 1, using the port 2 read and label.
        /// </summary>
        private void ReadPort2CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort2CommSpeed(dlmsOper) == true)
                {
                    this.ShowPort2CommSpeed();
                    ShowStatusText(Const.S_Read + lab_CommSpeed2.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_CommSpeed2.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowPort2CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                // Out-of-range values fall back to raw text, as for port 1.
                if (mBusPortSetupClass.Port2CommSpeed < (Byte)cb_Port2CommSpeed.Items.Count)
                {
                    cb_Port2CommSpeed.SelectedIndex = mBusPortSetupClass.Port2CommSpeed;
                }
                else
                {
                    cb_Port2CommSpeed.Text = mBusPortSetupClass.Port2CommSpeed.ToString();
                }
            }
        }

        //Read port3CommSpeed
        private void btn_ReadPort3CommSpeed_Click(object sender, EventArgs e)
        {
            // Same bracket and error handling as the port 1 handler, for port 3.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadPort3CommSpeed();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }


        /// <summary>
        /// Same read-then-show flow as port 1, using the port 3 read and label.
        /// </summary>
        private void ReadPort3CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort3CommSpeed(dlmsOper) == true)
                {
                    this.ShowPort3CommSpeed();
                    ShowStatusText(Const.S_Read + lab_CommSpeed3.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_CommSpeed3.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowPort3CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                // Values 0 to 7 select an item; anything larger is shown as its number.
                if (mBusPortSetupClass.Port3CommSpeed < (Byte)cb_Port3CommSpeed.Items.Count)
                {
                    cb_Port3CommSpeed.SelectedIndex = mBusPortSetupClass.Port3CommSpeed;
                }
                else
                {
                    cb_Port3CommSpeed.Text = mBusPortSetupClass.Port3CommSpeed.ToString();
                }
            }
        }

        //Read port4CommSpeed
        private void btn_ReadPort4CommSpeed_Click(object sender, EventArgs e)
        {
            // Same bracket and error handling as the port 1 handler, for port 4.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadPort4CommSpeed();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }


        /// <summary>
        /// Same read-then-show flow as port 1, using the port 4 read and label.
        /// </summary>
        private void ReadPort4CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadPort4CommSpeed(dlmsOper) == true)
                {
                    this.ShowPort4CommSpeed();
                    ShowStatusText(Const.S_Read + lab_CommSpeed4.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_CommSpeed4.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowPort4CommSpeed()
        {
            if (mBusPortSetupClass != null)
            {
                // Values 0 to 7 select an item; anything larger is shown as its number.
                if (mBusPortSetupClass.Port4CommSpeed < (Byte)cb_Port4CommSpeed.Items.Count)
                {
                    cb_Port4CommSpeed.SelectedIndex = mBusPortSetupClass.Port4CommSpeed;
                }
                else
                {
                    cb_Port4CommSpeed.Text = mBusPortSetupClass.Port4CommSpeed.ToString();
                }
            }
        }


        //ReadDefaultBaud
        private void btn_ReadDefaultBaud_Click(object sender, EventArgs e)
        {
            // Same bracket and error handling as the port handlers, for the slave default baud.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadDefaultBaud();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }



        /// <summary>
        /// Uses the slave-side read, ReadSlaveDefaultBaud, rather than a master port read.
        /// </summary>
        private void ReadDefaultBaud()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadSlaveDefaultBaud(dlmsOper) == true)
                {
                    this.ShowDefaultBaud();
                    ShowStatusText(Const.S_Read + lab_DefaultBaud.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_DefaultBaud.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowDefaultBaud()
        {
            if (mBusPortSetupClass != null)
            {
                // The default baud combo has the same eight entries as the port combos, so the
                // same index-or-text rule applies.
                if (mBusPortSetupClass.SlaveDefalutBaud < (Byte)cb_DefaultBaud.Items.Count)
                {
                    cb_DefaultBaud.SelectedIndex = mBusPortSetupClass.SlaveDefalutBaud;
                }
                else
                {
                    cb_DefaultBaud.Text = mBusPortSetupClass.SlaveDefalutBaud.ToString();
                }
            }
        }

        //ReadAvailBaud
        private void btn_ReadAvailBaud_Click(object sender, EventArgs e)
        {
            // Same bracket and error handling as the port handlers, for the slave available baud.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadAvailBaud();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }



        /// <summary>
        /// Reads through ReadSlaveAvailBaud and reports against the "Avail baud" label.
        /// </summary>
        private void ReadAvailBaud()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadSlaveAvailBaud(dlmsOper) == true)
                {
                    this.ShowAvailBaud();
                    ShowStatusText(Const.S_Read + lab_AvailBaud.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_AvailBaud.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowAvailBaud()
        {
            if (mBusPortSetupClass != null)
            {
                // Values 0 to 7 select an item; anything larger is shown as its number.
                if (mBusPortSetupClass.SlaveAvailBaud < (Byte)cb_AvailBaud.Items.Count)
                {
                    cb_AvailBaud.SelectedIndex = mBusPortSetupClass.SlaveAvailBaud;
                }
                else
                {
                    cb_AvailBaud.Text = mBusPortSetupClass.SlaveAvailBaud.ToString();
                }
            }
        }

        //ReadAddrState
        private void btn_ReadAddrState_Click(object sender, EventArgs e)
        {
            // Same bracket and error handling as the port handlers, for the slave address state.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadAddrState();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }



        /// <summary>
        /// Reads through ReadSlaveAddrState and reports against the "Addr state" label.
        /// </summary>
        private void ReadAddrState()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadSlaveAddrState(dlmsOper) == true)
                {
                    this.ShowAddrState();
                    ShowStatusText(Const.S_Read + lab_AddrState.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_AddrState.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowAddrState()
        {
            if (mBusPortSetupClass != null)
            {
                // This combo has only two items, so only 0 and 1 select an entry. A value of 2,
                // for example, is shown as the text "2".
                if (mBusPortSetupClass.SlaveAddrState < (Byte)cb_AddrState.Items.Count)
                {
                    cb_AddrState.SelectedIndex = (int)mBusPortSetupClass.SlaveAddrState;
                }
                else
                {
                    cb_AddrState.Text = mBusPortSetupClass.SlaveAddrState.ToString();
                }
            }
        }

        //ReadBusAddress
        private void btn_ReadBusAddress_Click(object sender, EventArgs e)
        {
            // Same bracket and error handling as the port handlers, for the slave bus address.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadBusAddress();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }



        /// <summary>
        /// Reads through ReadSlaveBusAddress and reports against the "Bus address" label.
        /// </summary>
        private void ReadBusAddress()
        {
            if (mBusPortSetupClass != null)
            {
                if (mBusPortSetupClass.ReadSlaveBusAddress(dlmsOper) == true)
                {
                    this.ShowBusAddress();
                    ShowStatusText(Const.S_Read + lab_BusAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_BusAddress.Text + " " + Const.S_Fail + ":"
                        + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Unlike the other values, the bus address has no lookup list: the number is always
        /// written as plain text into the text box, with no range check.
        /// </summary>
        private void ShowBusAddress()
        {
            if (mBusPortSetupClass != null)
            {
                tb_BusAddress.Text = mBusPortSetupClass.SlaveBusAddress.ToString();
            }
        }

        /// <summary>
        /// Runs every read in a fixed order: ports 1 to 4, then default baud, available baud,
        /// address state and bus address. Each handler has its own try/catch, so one failing read
        /// does not skip the rest, and each posts its own status message in turn.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadPort1CommSpeed_Click(sender, e);
            btn_ReadPort2CommSpeed_Click(sender, e);
            btn_ReadPort3CommSpeed_Click(sender, e);
            btn_ReadPort4CommSpeed_Click(sender, e);
            btn_ReadDefaultBaud_Click(sender, e);

            btn_ReadAvailBaud_Click(sender, e);
            btn_ReadAddrState_Click(sender, e);
            btn_ReadBusAddress_Click(sender, e);

        }
    }
}
