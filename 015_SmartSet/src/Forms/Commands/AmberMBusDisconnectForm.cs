/*
 * Operator form for four switch channels, each backed by its own DisconnectClass object, with all
 * four sharing the single DLMS operator (dlmsOper) passed to the constructor. Channel 1 uses
 * controls and handlers inherited from AmberSwitchControlForm, which this class overrides.
 * InitializeComponent adds three more tabs whose controls are wired to the Ch2–Ch4 handlers. Each
 * click handler brackets its work with Global.Start and Global.End and turns any exception into an
 * error status line. The worker it calls reads or writes one attribute of that channel's object
 * through dlmsOper, then copies the result into radio buttons or a text box, or reports the DLMS
 * error message. Only channel 1's execute path has a save-to-bin-file mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Commands
{
    /// <summary>
    /// Extends the single-channel switch form with channels 2 to 4; channel 1 keeps the base form's
    /// tab, controls and overridable handlers.
    /// </summary>
    public class AmberMBusDisconnectForm : AmberSwitchControlForm
    {
        /// <summary>
        /// One object per channel, in tab order: disconnectClass1 backs the inherited first tab and
        /// disconnectClass2–4 back tabPage2–4. When a channel's object is null, every operation on
        /// that channel silently does nothing, because each worker checks it before acting.
        /// </summary>
        DisconnectClass disconnectClass1,
            disconnectClass2,
            disconnectClass3,
            disconnectClass4;

        /// <summary>
        /// Released in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Pages for channels 2, 3 and 4. The first page, tabPage1, belongs to the base form.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Channel 2 controls: groupBox3 holds the control-mode box and its Read/Set buttons,
        /// groupBox4 the connect/disconnect method choice, groupBox5 the output state and groupBox6
        /// the control state.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.Button btn_SetControlModeCh2;
        protected System.Windows.Forms.TextBox tb_ControlModeCh2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_ReadControlModeCh2;
        private System.Windows.Forms.GroupBox groupBox4;
        protected System.Windows.Forms.RadioButton rb_MethodDisconnCh2;
        protected System.Windows.Forms.Button btn_MethodCh2;
        protected System.Windows.Forms.RadioButton rb_MethodConnCh2;
        private System.Windows.Forms.GroupBox groupBox5;
        protected System.Windows.Forms.RadioButton rb_OutputStateCloseCh2;
        protected System.Windows.Forms.RadioButton rb_OutputStateOpenCh2;
        protected System.Windows.Forms.Button btn_ReadOutputCh2;
        private System.Windows.Forms.GroupBox groupBox6;
        protected System.Windows.Forms.Button btn_ReadControlStateCh2;
        protected System.Windows.Forms.RadioButton rb_ControlStateDisconnCh2;
        protected System.Windows.Forms.RadioButton rb_ControlStateReadyConnCh2;
        protected System.Windows.Forms.RadioButton rb_ControlStateConnCh2;

        /// <summary>
        /// Channel 3 controls, laid out exactly like channel 2's (groupBox9 to groupBox12 in the
        /// same roles).
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox9;
        protected System.Windows.Forms.Button btn_SetControlModeCh3;
        protected System.Windows.Forms.TextBox tb_ControlModeCh3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_ReadControlModeCh3;
        private System.Windows.Forms.GroupBox groupBox10;
        protected System.Windows.Forms.RadioButton rb_MethodDisconnCh3;
        protected System.Windows.Forms.Button btn_MethodCh3;
        protected System.Windows.Forms.RadioButton rb_MethodConnCh3;
        private System.Windows.Forms.GroupBox groupBox11;
        protected System.Windows.Forms.RadioButton rb_OutputStateCloseCh3;
        protected System.Windows.Forms.RadioButton rb_OutputStateOpenCh3;
        protected System.Windows.Forms.Button btn_ReadOutputCh3;
        private System.Windows.Forms.GroupBox groupBox12;
        protected System.Windows.Forms.Button btn_ReadControlStateCh3;
        protected System.Windows.Forms.RadioButton rb_ControlStateDisconnCh3;
        protected System.Windows.Forms.RadioButton rb_ControlStateReadyConnCh3;
        protected System.Windows.Forms.RadioButton rb_ControlStateConnCh3;

        /// <summary>
        /// Channel 4 controls, laid out exactly like channel 2's (groupBox13 to groupBox16 in the
        /// same roles).
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox13;
        protected System.Windows.Forms.Button btn_SetControlModeCh4;
        protected System.Windows.Forms.TextBox tb_ControlModeCh4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_ReadControlModeCh4;
        private System.Windows.Forms.GroupBox groupBox14;
        protected System.Windows.Forms.RadioButton rb_MethodDisconnCh4;
        protected System.Windows.Forms.Button btn_MethodCh4;
        protected System.Windows.Forms.RadioButton rb_MethodConnCh4;
        private System.Windows.Forms.GroupBox groupBox15;
        protected System.Windows.Forms.RadioButton rb_OutputStateCloseCh4;
        protected System.Windows.Forms.RadioButton rb_OutputStateOpenCh4;
        protected System.Windows.Forms.Button btn_ReadOutputCh4;
        private System.Windows.Forms.GroupBox groupBox16;
        protected System.Windows.Forms.Button btn_ReadControlStateCh4;
        protected System.Windows.Forms.RadioButton rb_ControlStateDisconnCh4;
        protected System.Windows.Forms.RadioButton rb_ControlStateReadyConnCh4;
        protected System.Windows.Forms.RadioButton rb_ControlStateConnCh4;

        /// <summary>
        /// Builds none of this class's controls and assigns no channel object, so the four channel
        /// fields stay null and every worker here skips its work at its null check.
        /// </summary>
        public AmberMBusDisconnectForm()
        {
        }

        /// <summary>
        /// The four channel objects are taken in tab order: disconnectclass1 goes to the first
        /// (inherited) tab, and disconnectclass2 to disconnectclass4 go to tabPage2 to tabPage4.
        /// </summary>
        public AmberMBusDisconnectForm(DLMSOperator dlmsoper, DisconnectClass disconnectclass1, 
            DisconnectClass disconnectclass2,DisconnectClass disconnectclass3, DisconnectClass disconnectclass4)
        {
            // Runs before the fields are assigned. It also edits inherited controls such as
            // tabControl1, btn_exec and rb_discMethod, so those must already exist by the time
            // this constructor body runs.
            InitializeComponent();
            dlmsOper = dlmsoper;

            disconnectClass1 = disconnectclass1;
            disconnectClass2 = disconnectclass2;
            disconnectClass3 = disconnectclass3;
            disconnectClass4 = disconnectclass4;
        }

        /// <summary>
        /// Channel 1 output-state read. The try/catch/finally shape is the same in every handler:
        /// any exception from the DLMS call or from parsing becomes a red status line instead of
        /// leaving the event, and Global.End runs in finally even after a failure.
        /// </summary>
        protected override void btn_readoutput_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadOutput();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// On a successful read, OutputState true checks the "close" radio and false checks the
        /// "open" radio. For example, OutputState = false leaves close unchecked and open checked.
        /// </summary>
        private void ReadOutput()
        {
            if (dlmsOper != null && disconnectClass1 != null)
            {
                if (disconnectClass1.ReadOutputState(dlmsOper))
                {
                    rb_outputclose.Checked = disconnectClass1.OutputState;
                    // Derived from the close radio just set, so the pair always shows exactly one
                    // choice.
                    rb_outputopen.Checked = !rb_outputclose.Checked;
                    this.ShowStatusText("Read output state " + Const.S_Succ);
                }
                else
                {
                    // A false return carries no exception, so the reason is taken from the shared
                    // DLMS object's ErrorMessage and appended to the status.
                    this.ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Maps ControlState to the three channel 1 radios: 0 means disconnect, 1 means connect and
        /// 2 means ready. Each radio is assigned its own comparison, so a value outside 0 to 2,
        /// such as 3, leaves all three unchecked rather than keeping the old selection.
        /// </summary>
        private void ReadControlState()
        {
            if (dlmsOper != null && disconnectClass1 != null)
            {
                if (disconnectClass1.ReadControlState(dlmsOper))
                {
                    rb_disconn.Checked = (disconnectClass1.ControlState == 0);
                    rb_conn.Checked = (disconnectClass1.ControlState == 1);
                    rb_ready.Checked = (disconnectClass1.ControlState == 2);
                    ShowStatusText("Read control state OK");
                }
                else
                {
                    ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 1 control-mode write. The empty-text check runs first, and SetCh1ControlMode
        /// runs only when it passes.
        /// </summary>
        protected override void btn_controlModeSet_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckCh1ControlModeValid())
                {
                    SetCh1ControlMode();
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        
        /// <summary>
        /// Convert.ToInt16 parses the trimmed text. Non-numeric text such as "a1" throws
        /// FormatException, and a value outside -32768..32767 such as "40000" throws
        /// OverflowException; both are caught by the calling handler and shown as status.
        /// </summary>
        private void SetCh1ControlMode()
        {
            if (dlmsOper != null && disconnectClass1 != null)
            {
                // ControlMode is stored on the channel object before the write. After a failed
                // write, the object still holds the new value, not the one last read from the
                // device.
                disconnectClass1.ControlMode = Convert.ToInt16(tb_controlMode.Text.Trim());
                if (disconnectClass1.SetControlMode(dlmsOper))
                {
                    ShowStatusText("Set control mode OK");
                }
                else
                {
                    ShowStatusText("Set control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rejects only empty input. Text of spaces counts as empty because it is trimmed first. On
        /// rejection, a dialog is shown, focus returns to the box and false is returned, so the
        /// caller sends nothing.
        /// </summary>
        private bool CheckCh1ControlModeValid()
        {
            if (string.IsNullOrEmpty(tb_controlMode.Text.Trim()))
            {
                DialogForm.Msg("Please input control mode value.");
                tb_controlMode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Channel 1 connect/disconnect, called from the base form rather than from a click handler
        /// here. With IsDoSaveToBinFile false, the chosen method is simply run. When neither method
        /// radio is checked, nothing is sent and no status is shown.
        /// </summary>
        protected override void ExecMethod(bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null && disconnectClass1 != null)
            {
                if (IsDoSaveToBinFile)
                {
                    // Raised on the shared DLMS object before the method call. On success, the
                    // call's JustReturnSetPduValue is handed to BinFileClass, which is what makes
                    // this the save-to-bin path.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    try
                    {
                    if (rb_connMethod.Checked)
                    {
                        if (disconnectClass1.RemoteReconnect(dlmsOper))
                        {
                            // Runs only after a successful call, so a failed call leaves the bin
                            // file untouched.
                            BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText(Const.S_SaveToBinFile + rb_connMethod.Text + " command OK");
                        }
                        else
                        {
                            ShowStatusText(Const.S_SaveToBinFile + rb_connMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    else if (rb_discMethod.Checked)
                    {
                        if (disconnectClass1.RemoteDisconnect(0, dlmsOper))
                        {
                            BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText(Const.S_SaveToBinFile + rb_discMethod.Text + " command OK");
                        }
                        else
                        {
                            ShowStatusText(Const.S_SaveToBinFile + rb_discMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    }
                    finally
                    {
                        // The finally clears the flag again even if the call throws or neither
                        // radio is checked. Without it, the shared dlmsOper would stay in this
                        // mode for every later operation on any channel.
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }
                }
                else
                {
                    // Plain execution path. Connect is tested before disconnect, and the status
                    // text does not name which method ran.
                    if (rb_connMethod.Checked)
                    {
                        if (disconnectClass1.RemoteReconnect(dlmsOper))
                        {
                            ShowStatusText("Execute method OK");
                        }
                        else
                        {
                            ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    else if (rb_discMethod.Checked)
                    {
                        if (disconnectClass1.RemoteDisconnect(0, dlmsOper))
                        {
                            ShowStatusText("Execute method OK");
                        }
                        else
                        {
                            ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Channel 2 output-state read. It is wired by event subscription in InitializeComponent
        /// rather than by overriding, and otherwise matches the channel 1 handler.
        /// </summary>
        private void btn_ReadOutputCh2_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadOutputCh2();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same mapping as channel 1. OutputState true checks the radio labelled "Connected", false
        /// checks "Disconnected".
        /// </summary>
        private void ReadOutputCh2()
        {
            if (dlmsOper != null && disconnectClass2 != null)
            {
                if (disconnectClass2.ReadOutputState(dlmsOper))
                {
                    rb_OutputStateCloseCh2.Checked = disconnectClass2.OutputState;
                    rb_OutputStateOpenCh2.Checked = !rb_OutputStateCloseCh2.Checked;
                    this.ShowStatusText("Read output state " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 3 output-state read, same shape as channel 2.
        /// </summary>
        private void btn_ReadOutputCh3_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadOutputCh3();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Works on disconnectClass3 and the channel 3 radios only; the other channels' displays
        /// are not touched.
        /// </summary>
        private void ReadOutputCh3()
        {
            if (dlmsOper != null && disconnectClass3 != null)
            {
                if (disconnectClass3.ReadOutputState(dlmsOper))
                {
                    rb_OutputStateCloseCh3.Checked = disconnectClass3.OutputState;
                    rb_OutputStateOpenCh3.Checked = !rb_OutputStateCloseCh3.Checked;
                    this.ShowStatusText("Read output state " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 4 output-state read, same shape as channel 2.
        /// </summary>
        private void btn_ReadOutputCh4_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadOutputCh4();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Works on disconnectClass4 and the channel 4 radios only.
        /// </summary>
        private void ReadOutputCh4()
        {
            if (dlmsOper != null && disconnectClass4 != null)
            {
                if (disconnectClass4.ReadOutputState(dlmsOper))
                {
                    rb_OutputStateCloseCh4.Checked = disconnectClass4.OutputState;
                    rb_OutputStateOpenCh4.Checked = !rb_OutputStateCloseCh4.Checked;
                    this.ShowStatusText("Read output state " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 2 control-state read.
        /// </summary>
        private void btn_ReadControlStateCh2_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlStateCh2();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same value mapping as channel 1: 0 is disconnect, 1 is connect, 2 is ready for connect,
        /// and any other value clears all three radios.
        /// </summary>
        private void ReadControlStateCh2()
        {
            if (dlmsOper != null && disconnectClass2 != null)
            {
                if (disconnectClass2.ReadControlState(dlmsOper))
                {
                    rb_ControlStateDisconnCh2.Checked = (disconnectClass2.ControlState == 0);
                    rb_ControlStateConnCh2.Checked = (disconnectClass2.ControlState == 1);
                    rb_ControlStateReadyConnCh2.Checked = (disconnectClass2.ControlState == 2);
                    ShowStatusText("Read control state OK");
                }
                else
                {
                    ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The inherited read button on tab 1 reads channel 1's control state.
        /// </summary>
        protected override void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlState();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Channel 3 control-state read.
        /// </summary>
        private void btn_ReadControlStateCh3_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlStateCh3();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same 0/1/2 mapping as channel 1, applied to the channel 3 radios.
        /// </summary>
        private void ReadControlStateCh3()
        {
            if (dlmsOper != null && disconnectClass3 != null)
            {
                if (disconnectClass3.ReadControlState(dlmsOper))
                {
                    rb_ControlStateDisconnCh3.Checked = (disconnectClass3.ControlState == 0);
                    rb_ControlStateConnCh3.Checked = (disconnectClass3.ControlState == 1);
                    rb_ControlStateReadyConnCh3.Checked = (disconnectClass3.ControlState == 2);
                    ShowStatusText("Read control state OK");
                }
                else
                {
                    ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 4 control-state read.
        /// </summary>
        private void btn_ReadControlStateCh4_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlStateCh4();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same 0/1/2 mapping as channel 1, applied to the channel 4 radios.
        /// </summary>
        private void ReadControlStateCh4()
        {
            if (dlmsOper != null && disconnectClass4 != null)
            {
                if (disconnectClass4.ReadControlState(dlmsOper))
                {
                    rb_ControlStateDisconnCh4.Checked = (disconnectClass4.ControlState == 0);
                    rb_ControlStateConnCh4.Checked = (disconnectClass4.ControlState == 1);
                    rb_ControlStateReadyConnCh4.Checked = (disconnectClass4.ControlState == 2);
                    ShowStatusText("Read control state OK");
                }
                else
                {
                    ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 2 control-mode write. It validates before parsing, so an empty box shows a
        /// dialog rather than an exception.
        /// </summary>
        private void btn_SetControlModeCh2_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckCh2ControlModeValid())
                {
                    SetControlModeCh2();
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same rule as channel 1: whitespace-only text is treated as empty.
        /// </summary>
        private bool CheckCh2ControlModeValid()
        {
            if (string.IsNullOrEmpty(tb_ControlModeCh2.Text.Trim()))
            {
                DialogForm.Msg("Please input control mode value.");
                tb_ControlModeCh2.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parsing can throw for non-numeric or out-of-Int16-range text; the click handler catches
        /// it. ControlMode is updated on the object before the write is attempted.
        /// </summary>
        private void SetControlModeCh2()
        {
            if (dlmsOper != null && disconnectClass2 != null)
            {
                disconnectClass2.ControlMode = Convert.ToInt16(tb_ControlModeCh2.Text.Trim());
                if (disconnectClass2.SetControlMode(dlmsOper))
                {
                    ShowStatusText("Set control mode OK");
                }
                else
                {
                    ShowStatusText("Set control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        /// <summary>
        /// Channel 3 control-mode write, same steps as channel 2.
        /// </summary>
        private void btn_SetControlModeCh3_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckCh3ControlModeValid())
                {
                    SetControlModeCh3();
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Empty or whitespace-only input is rejected and focus goes back to the channel 3 box.
        /// </summary>
        private bool CheckCh3ControlModeValid()
        {
            if (string.IsNullOrEmpty(tb_ControlModeCh3.Text.Trim()))
            {
                DialogForm.Msg("Please input control mode value.");
                tb_ControlModeCh3.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same parse-then-write order as channel 2, applied to disconnectClass3.
        /// </summary>
        private void SetControlModeCh3()
        {
            if (dlmsOper != null && disconnectClass3 != null)
            {
                disconnectClass3.ControlMode = Convert.ToInt16(tb_ControlModeCh3.Text.Trim());
                if (disconnectClass3.SetControlMode(dlmsOper))
                {
                    ShowStatusText("Set control mode OK");
                }
                else
                {
                    ShowStatusText("Set control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 4 control-mode write, same steps as channel 2.
        /// </summary>
        private void btn_SetControlModeCh4_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckCh4ControlModeValid())
                {
                    SetControlModeCh4();
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Empty or whitespace-only input is rejected and focus goes back to the channel 4 box.
        /// </summary>
        private bool CheckCh4ControlModeValid()
        {
            if (string.IsNullOrEmpty(tb_ControlModeCh4.Text.Trim()))
            {
                DialogForm.Msg("Please input control mode value.");
                tb_ControlModeCh4.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same parse-then-write order as channel 2, applied to disconnectClass4.
        /// </summary>
        private void SetControlModeCh4()
        {
            if (dlmsOper != null && disconnectClass4 != null)
            {
                disconnectClass4.ControlMode = Convert.ToInt16(tb_ControlModeCh4.Text.Trim());
                if (disconnectClass4.SetControlMode(dlmsOper))
                {
                    ShowStatusText("Set control mode OK");
                }
                else
                {
                    ShowStatusText("Set control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 2 execute button.
        /// </summary>
        private void btn_MethodCh2_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ExecMethodCh2();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Unlike channel 1's ExecMethod, this has no save-to-bin branch and always runs the method
        /// directly. The Connect radio starts checked, so on a fresh tab this sends a reconnect.
        /// </summary>
        private void ExecMethodCh2()
        {
            if (dlmsOper != null && disconnectClass2 != null)
            {
                if (rb_MethodConnCh2.Checked)
                {
                    if (disconnectClass2.RemoteReconnect(dlmsOper))
                    {
                        ShowStatusText("Execute method OK");
                    }
                    else
                    {
                        ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                else if (rb_MethodDisconnCh2.Checked)
                {
                    if (disconnectClass2.RemoteDisconnect(0, dlmsOper))
                    {
                        ShowStatusText("Execute method OK");
                    }
                    else
                    {
                        ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Channel 3 execute button.
        /// </summary>
        private void btn_MethodCh3_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ExecMethodCh3();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Direct execution only, same as channel 2. Connect is tested first, and with neither
        /// radio checked nothing happens.
        /// </summary>
        private void ExecMethodCh3()
        {
            if (dlmsOper != null && disconnectClass3 != null)
            {
                if (rb_MethodConnCh3.Checked)
                {
                    if (disconnectClass3.RemoteReconnect(dlmsOper))
                    {
                        ShowStatusText("Execute method OK");
                    }
                    else
                    {
                        ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                else if (rb_MethodDisconnCh3.Checked)
                {
                    if (disconnectClass3.RemoteDisconnect(0, dlmsOper))
                    {
                        ShowStatusText("Execute method OK");
                    }
                    else
                    {
                        ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Channel 4 execute button.
        /// </summary>
        private void btn_MethodCh4_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ExecMethodCh4();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Direct execution only, same as channel 2, on disconnectClass4.
        /// </summary>
        private void ExecMethodCh4()
        {
            if (dlmsOper != null && disconnectClass4 != null)
            {
                if (rb_MethodConnCh4.Checked)
                {
                    if (disconnectClass4.RemoteReconnect(dlmsOper))
                    {
                        ShowStatusText("Execute method OK");
                    }
                    else
                    {
                        ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                else if (rb_MethodDisconnCh4.Checked)
                {
                    if (disconnectClass4.RemoteDisconnect(0, dlmsOper))
                    {
                        ShowStatusText("Execute method OK");
                    }
                    else
                    {
                        ShowStatusText("Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Channel 2 control-mode read.
        /// </summary>
        private void btn_ReadControlModeCh2_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlModeCh2();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes the value read back into the same box the Set button parses. Pressing Set right
        /// after a successful Read sends the same value unless it is edited.
        /// </summary>
        private void ReadControlModeCh2()
        {
            if (dlmsOper != null && disconnectClass2 != null)
            {
                if (disconnectClass2.ReadControlMode(dlmsOper))
                {
                    tb_ControlModeCh2.Text = disconnectClass2.ControlMode.ToString();
                    ShowStatusText("Read control mode OK");
                }
                else
                {
                    ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The inherited control-mode read button on tab 1 reads channel 1.
        /// </summary>
        protected override void btn_controlModeRead_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlMode();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// On success, fills the base form's tb_controlMode, which SetCh1ControlMode later parses.
        /// </summary>
        private void ReadControlMode()
        {
            if (dlmsOper != null && disconnectClass1 != null)
            {
                if (disconnectClass1.ReadControlMode(dlmsOper))
                {
                    tb_controlMode.Text = disconnectClass1.ControlMode.ToString();
                    ShowStatusText("Read control mode OK");
                }
                else
                {
                    ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 3 control-mode read.
        /// </summary>
        private void btn_ReadControlModeCh3_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlModeCh3();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Fills tb_ControlModeCh3, the box that SetControlModeCh3 parses.
        /// </summary>
        private void ReadControlModeCh3()
        {
            if (dlmsOper != null && disconnectClass3 != null)
            {
                if (disconnectClass3.ReadControlMode(dlmsOper))
                {
                    tb_ControlModeCh3.Text = disconnectClass3.ControlMode.ToString();
                    ShowStatusText("Read control mode OK");
                }
                else
                {
                    ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Channel 4 control-mode read.
        /// </summary>
        private void btn_ReadControlModeCh4_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlModeCh4();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Fills tb_ControlModeCh4, the box that SetControlModeCh4 parses.
        /// </summary>
        private void ReadControlModeCh4()
        {
            if (dlmsOper != null && disconnectClass4 != null)
            {
                if (disconnectClass4.ReadControlMode(dlmsOper))
                {
                    tb_ControlModeCh4.Text = disconnectClass4.ControlMode.ToString();
                    ShowStatusText("Read control mode OK");
                }
                else
                {
                    ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose and only if one exists,
        /// then always defers to the base form for its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CODE

        /// <summary>
        /// Builds tabs 2 to 4 with four group boxes each and wires their buttons to the Ch2–Ch4
        /// handlers. It also adjusts inherited controls: it moves btn_exec, sizes the base method
        /// radios and retitles tabPage1. Each SetChildIndex call moves a page to the front, in the
        /// order 4, 3, 2, 1. Starting from [1,2,3,4], the steps give [4,1,2,3], [3,4,1,2],
        /// [2,3,4,1] and finally [1,2,3,4], so tab order follows channel order. The Connect radios
        /// start checked, and layout is suspended until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tb_ControlModeCh2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_ReadControlModeCh2 = new System.Windows.Forms.Button();
            this.btn_SetControlModeCh2 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rb_MethodDisconnCh2 = new System.Windows.Forms.RadioButton();
            this.btn_MethodCh2 = new System.Windows.Forms.Button();
            this.rb_MethodConnCh2 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rb_OutputStateCloseCh2 = new System.Windows.Forms.RadioButton();
            this.rb_OutputStateOpenCh2 = new System.Windows.Forms.RadioButton();
            this.btn_ReadOutputCh2 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btn_ReadControlStateCh2 = new System.Windows.Forms.Button();
            this.rb_ControlStateDisconnCh2 = new System.Windows.Forms.RadioButton();
            this.rb_ControlStateReadyConnCh2 = new System.Windows.Forms.RadioButton();
            this.rb_ControlStateConnCh2 = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tb_ControlModeCh3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_ReadControlModeCh3 = new System.Windows.Forms.Button();
            this.btn_SetControlModeCh3 = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.rb_MethodDisconnCh3 = new System.Windows.Forms.RadioButton();
            this.btn_MethodCh3 = new System.Windows.Forms.Button();
            this.rb_MethodConnCh3 = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.rb_OutputStateCloseCh3 = new System.Windows.Forms.RadioButton();
            this.rb_OutputStateOpenCh3 = new System.Windows.Forms.RadioButton();
            this.btn_ReadOutputCh3 = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.btn_ReadControlStateCh3 = new System.Windows.Forms.Button();
            this.rb_ControlStateDisconnCh3 = new System.Windows.Forms.RadioButton();
            this.rb_ControlStateReadyConnCh3 = new System.Windows.Forms.RadioButton();
            this.rb_ControlStateConnCh3 = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tb_ControlModeCh4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_ReadControlModeCh4 = new System.Windows.Forms.Button();
            this.btn_SetControlModeCh4 = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.rb_MethodDisconnCh4 = new System.Windows.Forms.RadioButton();
            this.btn_MethodCh4 = new System.Windows.Forms.Button();
            this.rb_MethodConnCh4 = new System.Windows.Forms.RadioButton();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.rb_OutputStateCloseCh4 = new System.Windows.Forms.RadioButton();
            this.rb_OutputStateOpenCh4 = new System.Windows.Forms.RadioButton();
            this.btn_ReadOutputCh4 = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.btn_ReadControlStateCh4 = new System.Windows.Forms.Button();
            this.rb_ControlStateDisconnCh4 = new System.Windows.Forms.RadioButton();
            this.rb_ControlStateReadyConnCh4 = new System.Windows.Forms.RadioButton();
            this.rb_ControlStateConnCh4 = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exec
            // 
            this.btn_exec.Location = new System.Drawing.Point(425, 27);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // rb_discMethod
            // 
            this.rb_discMethod.AutoSize = true;
            this.rb_discMethod.Size = new System.Drawing.Size(87, 19);
            // 
            // rb_connMethod
            // 
            this.rb_connMethod.AutoSize = true;
            this.rb_connMethod.Size = new System.Drawing.Size(71, 19);
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "MBus 1 master switch control";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(620, 475);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "MBus 2 master switch control";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.tb_ControlModeCh2);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btn_ReadControlModeCh2);
            this.groupBox3.Controls.Add(this.btn_SetControlModeCh2);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox3.Location = new System.Drawing.Point(28, 237);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(566, 87);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Control mode";
            // 
            // tb_ControlModeCh2
            // 
            this.tb_ControlModeCh2.Location = new System.Drawing.Point(149, 36);
            this.tb_ControlModeCh2.Name = "tb_ControlModeCh2";
            this.tb_ControlModeCh2.Size = new System.Drawing.Size(111, 21);
            this.tb_ControlModeCh2.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(40, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Control mode:";
            // 
            // btn_ReadControlModeCh2
            // 
            this.btn_ReadControlModeCh2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadControlModeCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadControlModeCh2.Location = new System.Drawing.Point(305, 27);
            this.btn_ReadControlModeCh2.Name = "btn_ReadControlModeCh2";
            this.btn_ReadControlModeCh2.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadControlModeCh2.TabIndex = 5;
            this.btn_ReadControlModeCh2.Text = "Read";
            this.btn_ReadControlModeCh2.UseVisualStyleBackColor = true;
            this.btn_ReadControlModeCh2.Click += new System.EventHandler(this.btn_ReadControlModeCh2_Click);
            // 
            // btn_SetControlModeCh2
            // 
            this.btn_SetControlModeCh2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_SetControlModeCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetControlModeCh2.Location = new System.Drawing.Point(425, 27);
            this.btn_SetControlModeCh2.Name = "btn_SetControlModeCh2";
            this.btn_SetControlModeCh2.Size = new System.Drawing.Size(111, 38);
            this.btn_SetControlModeCh2.TabIndex = 11;
            this.btn_SetControlModeCh2.Text = "Set";
            this.btn_SetControlModeCh2.UseVisualStyleBackColor = true;
            this.btn_SetControlModeCh2.Click += new System.EventHandler(this.btn_SetControlModeCh2_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.rb_MethodDisconnCh2);
            this.groupBox4.Controls.Add(this.btn_MethodCh2);
            this.groupBox4.Controls.Add(this.rb_MethodConnCh2);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox4.Location = new System.Drawing.Point(28, 344);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(566, 81);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Method";
            // 
            // rb_MethodDisconnCh2
            // 
            this.rb_MethodDisconnCh2.AutoSize = true;
            this.rb_MethodDisconnCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_MethodDisconnCh2.Location = new System.Drawing.Point(215, 36);
            this.rb_MethodDisconnCh2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_MethodDisconnCh2.Name = "rb_MethodDisconnCh2";
            this.rb_MethodDisconnCh2.Size = new System.Drawing.Size(87, 19);
            this.rb_MethodDisconnCh2.TabIndex = 7;
            this.rb_MethodDisconnCh2.TabStop = true;
            this.rb_MethodDisconnCh2.Tag = "0";
            this.rb_MethodDisconnCh2.Text = "Disconnect";
            this.rb_MethodDisconnCh2.UseVisualStyleBackColor = true;
            // 
            // btn_MethodCh2
            // 
            this.btn_MethodCh2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_MethodCh2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MethodCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MethodCh2.Location = new System.Drawing.Point(425, 26);
            this.btn_MethodCh2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MethodCh2.Name = "btn_MethodCh2";
            this.btn_MethodCh2.Size = new System.Drawing.Size(111, 38);
            this.btn_MethodCh2.TabIndex = 6;
            this.btn_MethodCh2.Text = "Execute";
            this.btn_MethodCh2.UseVisualStyleBackColor = true;
            this.btn_MethodCh2.Click += new System.EventHandler(this.btn_MethodCh2_Click);
            // 
            // rb_MethodConnCh2
            // 
            this.rb_MethodConnCh2.AutoSize = true;
            this.rb_MethodConnCh2.Checked = true;
            this.rb_MethodConnCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_MethodConnCh2.Location = new System.Drawing.Point(43, 36);
            this.rb_MethodConnCh2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_MethodConnCh2.Name = "rb_MethodConnCh2";
            this.rb_MethodConnCh2.Size = new System.Drawing.Size(71, 19);
            this.rb_MethodConnCh2.TabIndex = 5;
            this.rb_MethodConnCh2.TabStop = true;
            this.rb_MethodConnCh2.Tag = "2";
            this.rb_MethodConnCh2.Text = "Connect";
            this.rb_MethodConnCh2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox5.Controls.Add(this.rb_OutputStateCloseCh2);
            this.groupBox5.Controls.Add(this.rb_OutputStateOpenCh2);
            this.groupBox5.Controls.Add(this.btn_ReadOutputCh2);
            this.groupBox5.Location = new System.Drawing.Point(27, 18);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(566, 85);
            this.groupBox5.TabIndex = 13;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Output state";
            // 
            // rb_OutputStateCloseCh2
            // 
            this.rb_OutputStateCloseCh2.AutoSize = true;
            this.rb_OutputStateCloseCh2.Cursor = System.Windows.Forms.Cursors.Default;
            this.rb_OutputStateCloseCh2.Location = new System.Drawing.Point(43, 40);
            this.rb_OutputStateCloseCh2.Name = "rb_OutputStateCloseCh2";
            this.rb_OutputStateCloseCh2.Size = new System.Drawing.Size(85, 19);
            this.rb_OutputStateCloseCh2.TabIndex = 1;
            this.rb_OutputStateCloseCh2.TabStop = true;
            this.rb_OutputStateCloseCh2.Text = "Connected";
            this.rb_OutputStateCloseCh2.UseVisualStyleBackColor = true;
            // 
            // rb_OutputStateOpenCh2
            // 
            this.rb_OutputStateOpenCh2.AutoSize = true;
            this.rb_OutputStateOpenCh2.Location = new System.Drawing.Point(225, 39);
            this.rb_OutputStateOpenCh2.Name = "rb_OutputStateOpenCh2";
            this.rb_OutputStateOpenCh2.Size = new System.Drawing.Size(101, 19);
            this.rb_OutputStateOpenCh2.TabIndex = 2;
            this.rb_OutputStateOpenCh2.TabStop = true;
            this.rb_OutputStateOpenCh2.Text = "Disconnected";
            this.rb_OutputStateOpenCh2.UseVisualStyleBackColor = true;
            // 
            // btn_ReadOutputCh2
            // 
            this.btn_ReadOutputCh2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_ReadOutputCh2.Location = new System.Drawing.Point(425, 29);
            this.btn_ReadOutputCh2.Name = "btn_ReadOutputCh2";
            this.btn_ReadOutputCh2.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadOutputCh2.TabIndex = 3;
            this.btn_ReadOutputCh2.Text = "Read";
            this.btn_ReadOutputCh2.UseVisualStyleBackColor = true;
            this.btn_ReadOutputCh2.Click += new System.EventHandler(this.btn_ReadOutputCh2_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox6.Controls.Add(this.btn_ReadControlStateCh2);
            this.groupBox6.Controls.Add(this.rb_ControlStateDisconnCh2);
            this.groupBox6.Controls.Add(this.rb_ControlStateReadyConnCh2);
            this.groupBox6.Controls.Add(this.rb_ControlStateConnCh2);
            this.groupBox6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox6.Location = new System.Drawing.Point(28, 125);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(566, 87);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Control state";
            // 
            // btn_ReadControlStateCh2
            // 
            this.btn_ReadControlStateCh2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadControlStateCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadControlStateCh2.Location = new System.Drawing.Point(425, 28);
            this.btn_ReadControlStateCh2.Name = "btn_ReadControlStateCh2";
            this.btn_ReadControlStateCh2.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadControlStateCh2.TabIndex = 4;
            this.btn_ReadControlStateCh2.Text = "Read";
            this.btn_ReadControlStateCh2.UseVisualStyleBackColor = true;
            this.btn_ReadControlStateCh2.Click += new System.EventHandler(this.btn_ReadControlStateCh2_Click);
            // 
            // rb_ControlStateDisconnCh2
            // 
            this.rb_ControlStateDisconnCh2.AutoSize = true;
            this.rb_ControlStateDisconnCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateDisconnCh2.Location = new System.Drawing.Point(305, 38);
            this.rb_ControlStateDisconnCh2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateDisconnCh2.Name = "rb_ControlStateDisconnCh2";
            this.rb_ControlStateDisconnCh2.Size = new System.Drawing.Size(87, 19);
            this.rb_ControlStateDisconnCh2.TabIndex = 7;
            this.rb_ControlStateDisconnCh2.TabStop = true;
            this.rb_ControlStateDisconnCh2.Tag = "0";
            this.rb_ControlStateDisconnCh2.Text = "Disconnect";
            this.rb_ControlStateDisconnCh2.UseVisualStyleBackColor = true;
            // 
            // rb_ControlStateReadyConnCh2
            // 
            this.rb_ControlStateReadyConnCh2.AutoSize = true;
            this.rb_ControlStateReadyConnCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateReadyConnCh2.Location = new System.Drawing.Point(151, 38);
            this.rb_ControlStateReadyConnCh2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateReadyConnCh2.Name = "rb_ControlStateReadyConnCh2";
            this.rb_ControlStateReadyConnCh2.Size = new System.Drawing.Size(123, 19);
            this.rb_ControlStateReadyConnCh2.TabIndex = 6;
            this.rb_ControlStateReadyConnCh2.Tag = "1";
            this.rb_ControlStateReadyConnCh2.Text = "Ready for connect";
            this.rb_ControlStateReadyConnCh2.UseVisualStyleBackColor = true;
            // 
            // rb_ControlStateConnCh2
            // 
            this.rb_ControlStateConnCh2.AutoSize = true;
            this.rb_ControlStateConnCh2.Checked = true;
            this.rb_ControlStateConnCh2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateConnCh2.Location = new System.Drawing.Point(43, 38);
            this.rb_ControlStateConnCh2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateConnCh2.Name = "rb_ControlStateConnCh2";
            this.rb_ControlStateConnCh2.Size = new System.Drawing.Size(71, 19);
            this.rb_ControlStateConnCh2.TabIndex = 5;
            this.rb_ControlStateConnCh2.TabStop = true;
            this.rb_ControlStateConnCh2.Tag = "2";
            this.rb_ControlStateConnCh2.Text = "Connect";
            this.rb_ControlStateConnCh2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.groupBox9);
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Controls.Add(this.groupBox12);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(620, 475);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "MBus 3 master switch control";
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox9.Controls.Add(this.tb_ControlModeCh3);
            this.groupBox9.Controls.Add(this.label3);
            this.groupBox9.Controls.Add(this.btn_ReadControlModeCh3);
            this.groupBox9.Controls.Add(this.btn_SetControlModeCh3);
            this.groupBox9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox9.Location = new System.Drawing.Point(28, 237);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox9.Size = new System.Drawing.Size(566, 87);
            this.groupBox9.TabIndex = 16;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Control mode";
            // 
            // tb_ControlModeCh3
            // 
            this.tb_ControlModeCh3.Location = new System.Drawing.Point(149, 36);
            this.tb_ControlModeCh3.Name = "tb_ControlModeCh3";
            this.tb_ControlModeCh3.Size = new System.Drawing.Size(111, 21);
            this.tb_ControlModeCh3.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(40, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Control mode:";
            // 
            // btn_ReadControlModeCh3
            // 
            this.btn_ReadControlModeCh3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadControlModeCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadControlModeCh3.Location = new System.Drawing.Point(305, 27);
            this.btn_ReadControlModeCh3.Name = "btn_ReadControlModeCh3";
            this.btn_ReadControlModeCh3.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadControlModeCh3.TabIndex = 5;
            this.btn_ReadControlModeCh3.Text = "Read";
            this.btn_ReadControlModeCh3.UseVisualStyleBackColor = true;
            this.btn_ReadControlModeCh3.Click += new System.EventHandler(this.btn_ReadControlModeCh3_Click);
            // 
            // btn_SetControlModeCh3
            // 
            this.btn_SetControlModeCh3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_SetControlModeCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetControlModeCh3.Location = new System.Drawing.Point(425, 27);
            this.btn_SetControlModeCh3.Name = "btn_SetControlModeCh3";
            this.btn_SetControlModeCh3.Size = new System.Drawing.Size(111, 38);
            this.btn_SetControlModeCh3.TabIndex = 11;
            this.btn_SetControlModeCh3.Text = "Set";
            this.btn_SetControlModeCh3.UseVisualStyleBackColor = true;
            this.btn_SetControlModeCh3.Click += new System.EventHandler(this.btn_SetControlModeCh3_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox10.Controls.Add(this.rb_MethodDisconnCh3);
            this.groupBox10.Controls.Add(this.btn_MethodCh3);
            this.groupBox10.Controls.Add(this.rb_MethodConnCh3);
            this.groupBox10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox10.Location = new System.Drawing.Point(28, 344);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox10.Size = new System.Drawing.Size(566, 81);
            this.groupBox10.TabIndex = 15;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Method";
            // 
            // rb_MethodDisconnCh3
            // 
            this.rb_MethodDisconnCh3.AutoSize = true;
            this.rb_MethodDisconnCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_MethodDisconnCh3.Location = new System.Drawing.Point(215, 36);
            this.rb_MethodDisconnCh3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_MethodDisconnCh3.Name = "rb_MethodDisconnCh3";
            this.rb_MethodDisconnCh3.Size = new System.Drawing.Size(87, 19);
            this.rb_MethodDisconnCh3.TabIndex = 7;
            this.rb_MethodDisconnCh3.TabStop = true;
            this.rb_MethodDisconnCh3.Tag = "0";
            this.rb_MethodDisconnCh3.Text = "Disconnect";
            this.rb_MethodDisconnCh3.UseVisualStyleBackColor = true;
            // 
            // btn_MethodCh3
            // 
            this.btn_MethodCh3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_MethodCh3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MethodCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MethodCh3.Location = new System.Drawing.Point(425, 26);
            this.btn_MethodCh3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MethodCh3.Name = "btn_MethodCh3";
            this.btn_MethodCh3.Size = new System.Drawing.Size(111, 38);
            this.btn_MethodCh3.TabIndex = 6;
            this.btn_MethodCh3.Text = "Execute";
            this.btn_MethodCh3.UseVisualStyleBackColor = true;
            this.btn_MethodCh3.Click += new System.EventHandler(this.btn_MethodCh3_Click);
            // 
            // rb_MethodConnCh3
            // 
            this.rb_MethodConnCh3.AutoSize = true;
            this.rb_MethodConnCh3.Checked = true;
            this.rb_MethodConnCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_MethodConnCh3.Location = new System.Drawing.Point(43, 36);
            this.rb_MethodConnCh3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_MethodConnCh3.Name = "rb_MethodConnCh3";
            this.rb_MethodConnCh3.Size = new System.Drawing.Size(71, 19);
            this.rb_MethodConnCh3.TabIndex = 5;
            this.rb_MethodConnCh3.TabStop = true;
            this.rb_MethodConnCh3.Tag = "2";
            this.rb_MethodConnCh3.Text = "Connect";
            this.rb_MethodConnCh3.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox11.Controls.Add(this.rb_OutputStateCloseCh3);
            this.groupBox11.Controls.Add(this.rb_OutputStateOpenCh3);
            this.groupBox11.Controls.Add(this.btn_ReadOutputCh3);
            this.groupBox11.Location = new System.Drawing.Point(27, 18);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(566, 85);
            this.groupBox11.TabIndex = 13;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Output state";
            // 
            // rb_OutputStateCloseCh3
            // 
            this.rb_OutputStateCloseCh3.AutoSize = true;
            this.rb_OutputStateCloseCh3.Location = new System.Drawing.Point(43, 40);
            this.rb_OutputStateCloseCh3.Name = "rb_OutputStateCloseCh3";
            this.rb_OutputStateCloseCh3.Size = new System.Drawing.Size(85, 19);
            this.rb_OutputStateCloseCh3.TabIndex = 1;
            this.rb_OutputStateCloseCh3.TabStop = true;
            this.rb_OutputStateCloseCh3.Text = "Connected";
            this.rb_OutputStateCloseCh3.UseVisualStyleBackColor = true;
            // 
            // rb_OutputStateOpenCh3
            // 
            this.rb_OutputStateOpenCh3.AutoSize = true;
            this.rb_OutputStateOpenCh3.Location = new System.Drawing.Point(225, 39);
            this.rb_OutputStateOpenCh3.Name = "rb_OutputStateOpenCh3";
            this.rb_OutputStateOpenCh3.Size = new System.Drawing.Size(101, 19);
            this.rb_OutputStateOpenCh3.TabIndex = 2;
            this.rb_OutputStateOpenCh3.TabStop = true;
            this.rb_OutputStateOpenCh3.Text = "Disconnected";
            this.rb_OutputStateOpenCh3.UseVisualStyleBackColor = true;
            // 
            // btn_ReadOutputCh3
            // 
            this.btn_ReadOutputCh3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_ReadOutputCh3.Location = new System.Drawing.Point(425, 29);
            this.btn_ReadOutputCh3.Name = "btn_ReadOutputCh3";
            this.btn_ReadOutputCh3.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadOutputCh3.TabIndex = 3;
            this.btn_ReadOutputCh3.Text = "Read";
            this.btn_ReadOutputCh3.UseVisualStyleBackColor = true;
            this.btn_ReadOutputCh3.Click += new System.EventHandler(this.btn_ReadOutputCh3_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox12.Controls.Add(this.btn_ReadControlStateCh3);
            this.groupBox12.Controls.Add(this.rb_ControlStateDisconnCh3);
            this.groupBox12.Controls.Add(this.rb_ControlStateReadyConnCh3);
            this.groupBox12.Controls.Add(this.rb_ControlStateConnCh3);
            this.groupBox12.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox12.Location = new System.Drawing.Point(28, 125);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox12.Size = new System.Drawing.Size(566, 87);
            this.groupBox12.TabIndex = 14;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Control state";
            // 
            // btn_ReadControlStateCh3
            // 
            this.btn_ReadControlStateCh3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadControlStateCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadControlStateCh3.Location = new System.Drawing.Point(425, 28);
            this.btn_ReadControlStateCh3.Name = "btn_ReadControlStateCh3";
            this.btn_ReadControlStateCh3.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadControlStateCh3.TabIndex = 4;
            this.btn_ReadControlStateCh3.Text = "Read";
            this.btn_ReadControlStateCh3.UseVisualStyleBackColor = true;
            this.btn_ReadControlStateCh3.Click += new System.EventHandler(this.btn_ReadControlStateCh3_Click);
            // 
            // rb_ControlStateDisconnCh3
            // 
            this.rb_ControlStateDisconnCh3.AutoSize = true;
            this.rb_ControlStateDisconnCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateDisconnCh3.Location = new System.Drawing.Point(305, 38);
            this.rb_ControlStateDisconnCh3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateDisconnCh3.Name = "rb_ControlStateDisconnCh3";
            this.rb_ControlStateDisconnCh3.Size = new System.Drawing.Size(87, 19);
            this.rb_ControlStateDisconnCh3.TabIndex = 7;
            this.rb_ControlStateDisconnCh3.TabStop = true;
            this.rb_ControlStateDisconnCh3.Tag = "0";
            this.rb_ControlStateDisconnCh3.Text = "Disconnect";
            this.rb_ControlStateDisconnCh3.UseVisualStyleBackColor = true;
            // 
            // rb_ControlStateReadyConnCh3
            // 
            this.rb_ControlStateReadyConnCh3.AutoSize = true;
            this.rb_ControlStateReadyConnCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateReadyConnCh3.Location = new System.Drawing.Point(151, 38);
            this.rb_ControlStateReadyConnCh3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateReadyConnCh3.Name = "rb_ControlStateReadyConnCh3";
            this.rb_ControlStateReadyConnCh3.Size = new System.Drawing.Size(123, 19);
            this.rb_ControlStateReadyConnCh3.TabIndex = 6;
            this.rb_ControlStateReadyConnCh3.Tag = "1";
            this.rb_ControlStateReadyConnCh3.Text = "Ready for connect";
            this.rb_ControlStateReadyConnCh3.UseVisualStyleBackColor = true;
            // 
            // rb_ControlStateConnCh3
            // 
            this.rb_ControlStateConnCh3.AutoSize = true;
            this.rb_ControlStateConnCh3.Checked = true;
            this.rb_ControlStateConnCh3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateConnCh3.Location = new System.Drawing.Point(43, 38);
            this.rb_ControlStateConnCh3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateConnCh3.Name = "rb_ControlStateConnCh3";
            this.rb_ControlStateConnCh3.Size = new System.Drawing.Size(71, 19);
            this.rb_ControlStateConnCh3.TabIndex = 5;
            this.rb_ControlStateConnCh3.TabStop = true;
            this.rb_ControlStateConnCh3.Tag = "2";
            this.rb_ControlStateConnCh3.Text = "Connect";
            this.rb_ControlStateConnCh3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Controls.Add(this.groupBox15);
            this.tabPage4.Controls.Add(this.groupBox16);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(620, 475);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "MBus 4 master switch control";
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox13.Controls.Add(this.tb_ControlModeCh4);
            this.groupBox13.Controls.Add(this.label4);
            this.groupBox13.Controls.Add(this.btn_ReadControlModeCh4);
            this.groupBox13.Controls.Add(this.btn_SetControlModeCh4);
            this.groupBox13.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox13.Location = new System.Drawing.Point(28, 237);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox13.Size = new System.Drawing.Size(566, 87);
            this.groupBox13.TabIndex = 16;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Control mode";
            // 
            // tb_ControlModeCh4
            // 
            this.tb_ControlModeCh4.Location = new System.Drawing.Point(149, 36);
            this.tb_ControlModeCh4.Name = "tb_ControlModeCh4";
            this.tb_ControlModeCh4.Size = new System.Drawing.Size(111, 21);
            this.tb_ControlModeCh4.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(40, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Control mode:";
            // 
            // btn_ReadControlModeCh4
            // 
            this.btn_ReadControlModeCh4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadControlModeCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadControlModeCh4.Location = new System.Drawing.Point(305, 27);
            this.btn_ReadControlModeCh4.Name = "btn_ReadControlModeCh4";
            this.btn_ReadControlModeCh4.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadControlModeCh4.TabIndex = 5;
            this.btn_ReadControlModeCh4.Text = "Read";
            this.btn_ReadControlModeCh4.UseVisualStyleBackColor = true;
            this.btn_ReadControlModeCh4.Click += new System.EventHandler(this.btn_ReadControlModeCh4_Click);
            // 
            // btn_SetControlModeCh4
            // 
            this.btn_SetControlModeCh4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_SetControlModeCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetControlModeCh4.Location = new System.Drawing.Point(425, 27);
            this.btn_SetControlModeCh4.Name = "btn_SetControlModeCh4";
            this.btn_SetControlModeCh4.Size = new System.Drawing.Size(111, 38);
            this.btn_SetControlModeCh4.TabIndex = 11;
            this.btn_SetControlModeCh4.Text = "Set";
            this.btn_SetControlModeCh4.UseVisualStyleBackColor = true;
            this.btn_SetControlModeCh4.Click += new System.EventHandler(this.btn_SetControlModeCh4_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox14.Controls.Add(this.rb_MethodDisconnCh4);
            this.groupBox14.Controls.Add(this.btn_MethodCh4);
            this.groupBox14.Controls.Add(this.rb_MethodConnCh4);
            this.groupBox14.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox14.Location = new System.Drawing.Point(28, 344);
            this.groupBox14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox14.Size = new System.Drawing.Size(566, 81);
            this.groupBox14.TabIndex = 15;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Method";
            // 
            // rb_MethodDisconnCh4
            // 
            this.rb_MethodDisconnCh4.AutoSize = true;
            this.rb_MethodDisconnCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_MethodDisconnCh4.Location = new System.Drawing.Point(215, 36);
            this.rb_MethodDisconnCh4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_MethodDisconnCh4.Name = "rb_MethodDisconnCh4";
            this.rb_MethodDisconnCh4.Size = new System.Drawing.Size(87, 19);
            this.rb_MethodDisconnCh4.TabIndex = 7;
            this.rb_MethodDisconnCh4.TabStop = true;
            this.rb_MethodDisconnCh4.Tag = "0";
            this.rb_MethodDisconnCh4.Text = "Disconnect";
            this.rb_MethodDisconnCh4.UseVisualStyleBackColor = true;
            // 
            // btn_MethodCh4
            // 
            this.btn_MethodCh4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_MethodCh4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MethodCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MethodCh4.Location = new System.Drawing.Point(425, 26);
            this.btn_MethodCh4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MethodCh4.Name = "btn_MethodCh4";
            this.btn_MethodCh4.Size = new System.Drawing.Size(111, 38);
            this.btn_MethodCh4.TabIndex = 6;
            this.btn_MethodCh4.Text = "Execute";
            this.btn_MethodCh4.UseVisualStyleBackColor = true;
            this.btn_MethodCh4.Click += new System.EventHandler(this.btn_MethodCh4_Click);
            // 
            // rb_MethodConnCh4
            // 
            this.rb_MethodConnCh4.AutoSize = true;
            this.rb_MethodConnCh4.Checked = true;
            this.rb_MethodConnCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_MethodConnCh4.Location = new System.Drawing.Point(43, 36);
            this.rb_MethodConnCh4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_MethodConnCh4.Name = "rb_MethodConnCh4";
            this.rb_MethodConnCh4.Size = new System.Drawing.Size(71, 19);
            this.rb_MethodConnCh4.TabIndex = 5;
            this.rb_MethodConnCh4.TabStop = true;
            this.rb_MethodConnCh4.Tag = "2";
            this.rb_MethodConnCh4.Text = "Connect";
            this.rb_MethodConnCh4.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox15.Controls.Add(this.rb_OutputStateCloseCh4);
            this.groupBox15.Controls.Add(this.rb_OutputStateOpenCh4);
            this.groupBox15.Controls.Add(this.btn_ReadOutputCh4);
            this.groupBox15.Location = new System.Drawing.Point(27, 18);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(566, 85);
            this.groupBox15.TabIndex = 13;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Output state";
            // 
            // rb_OutputStateCloseCh4
            // 
            this.rb_OutputStateCloseCh4.AutoSize = true;
            this.rb_OutputStateCloseCh4.Location = new System.Drawing.Point(43, 40);
            this.rb_OutputStateCloseCh4.Name = "rb_OutputStateCloseCh4";
            this.rb_OutputStateCloseCh4.Size = new System.Drawing.Size(85, 19);
            this.rb_OutputStateCloseCh4.TabIndex = 1;
            this.rb_OutputStateCloseCh4.TabStop = true;
            this.rb_OutputStateCloseCh4.Text = "Connected";
            this.rb_OutputStateCloseCh4.UseVisualStyleBackColor = true;
            // 
            // rb_OutputStateOpenCh4
            // 
            this.rb_OutputStateOpenCh4.AutoSize = true;
            this.rb_OutputStateOpenCh4.Location = new System.Drawing.Point(225, 39);
            this.rb_OutputStateOpenCh4.Name = "rb_OutputStateOpenCh4";
            this.rb_OutputStateOpenCh4.Size = new System.Drawing.Size(101, 19);
            this.rb_OutputStateOpenCh4.TabIndex = 2;
            this.rb_OutputStateOpenCh4.TabStop = true;
            this.rb_OutputStateOpenCh4.Text = "Disconnected";
            this.rb_OutputStateOpenCh4.UseVisualStyleBackColor = true;
            // 
            // btn_ReadOutputCh4
            // 
            this.btn_ReadOutputCh4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_ReadOutputCh4.Location = new System.Drawing.Point(425, 29);
            this.btn_ReadOutputCh4.Name = "btn_ReadOutputCh4";
            this.btn_ReadOutputCh4.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadOutputCh4.TabIndex = 3;
            this.btn_ReadOutputCh4.Text = "Read";
            this.btn_ReadOutputCh4.UseVisualStyleBackColor = true;
            this.btn_ReadOutputCh4.Click += new System.EventHandler(this.btn_ReadOutputCh4_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox16.Controls.Add(this.btn_ReadControlStateCh4);
            this.groupBox16.Controls.Add(this.rb_ControlStateDisconnCh4);
            this.groupBox16.Controls.Add(this.rb_ControlStateReadyConnCh4);
            this.groupBox16.Controls.Add(this.rb_ControlStateConnCh4);
            this.groupBox16.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox16.Location = new System.Drawing.Point(28, 125);
            this.groupBox16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox16.Size = new System.Drawing.Size(566, 87);
            this.groupBox16.TabIndex = 14;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Control state";
            // 
            // btn_ReadControlStateCh4
            // 
            this.btn_ReadControlStateCh4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadControlStateCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadControlStateCh4.Location = new System.Drawing.Point(425, 28);
            this.btn_ReadControlStateCh4.Name = "btn_ReadControlStateCh4";
            this.btn_ReadControlStateCh4.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadControlStateCh4.TabIndex = 4;
            this.btn_ReadControlStateCh4.Text = "Read";
            this.btn_ReadControlStateCh4.UseVisualStyleBackColor = true;
            this.btn_ReadControlStateCh4.Click += new System.EventHandler(this.btn_ReadControlStateCh4_Click);
            // 
            // rb_ControlStateDisconnCh4
            // 
            this.rb_ControlStateDisconnCh4.AutoSize = true;
            this.rb_ControlStateDisconnCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateDisconnCh4.Location = new System.Drawing.Point(305, 38);
            this.rb_ControlStateDisconnCh4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateDisconnCh4.Name = "rb_ControlStateDisconnCh4";
            this.rb_ControlStateDisconnCh4.Size = new System.Drawing.Size(87, 19);
            this.rb_ControlStateDisconnCh4.TabIndex = 7;
            this.rb_ControlStateDisconnCh4.TabStop = true;
            this.rb_ControlStateDisconnCh4.Tag = "0";
            this.rb_ControlStateDisconnCh4.Text = "Disconnect";
            this.rb_ControlStateDisconnCh4.UseVisualStyleBackColor = true;
            // 
            // rb_ControlStateReadyConnCh4
            // 
            this.rb_ControlStateReadyConnCh4.AutoSize = true;
            this.rb_ControlStateReadyConnCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateReadyConnCh4.Location = new System.Drawing.Point(151, 38);
            this.rb_ControlStateReadyConnCh4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateReadyConnCh4.Name = "rb_ControlStateReadyConnCh4";
            this.rb_ControlStateReadyConnCh4.Size = new System.Drawing.Size(123, 19);
            this.rb_ControlStateReadyConnCh4.TabIndex = 6;
            this.rb_ControlStateReadyConnCh4.Tag = "1";
            this.rb_ControlStateReadyConnCh4.Text = "Ready for connect";
            this.rb_ControlStateReadyConnCh4.UseVisualStyleBackColor = true;
            // 
            // rb_ControlStateConnCh4
            // 
            this.rb_ControlStateConnCh4.AutoSize = true;
            this.rb_ControlStateConnCh4.Checked = true;
            this.rb_ControlStateConnCh4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ControlStateConnCh4.Location = new System.Drawing.Point(43, 38);
            this.rb_ControlStateConnCh4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ControlStateConnCh4.Name = "rb_ControlStateConnCh4";
            this.rb_ControlStateConnCh4.Size = new System.Drawing.Size(71, 19);
            this.rb_ControlStateConnCh4.TabIndex = 5;
            this.rb_ControlStateConnCh4.TabStop = true;
            this.rb_ControlStateConnCh4.Tag = "2";
            this.rb_ControlStateConnCh4.Text = "Connect";
            this.rb_ControlStateConnCh4.UseVisualStyleBackColor = true;
            // 
            // AmberMBusDisconnectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 549);
            this.Name = "AmberMBusDisconnectForm";
            this.Text = "AmberMBusDisconnectForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
