/*
 * Provides the disconnect-control page for a meter reached through a DLMSOperator. It reads the
 * output state, control state and control mode through a DisconnectClass, writes the control mode,
 * and runs the connect or disconnect method. Each of these either goes to the meter or, with
 * IsDoSaveToBinFile, only builds the request and writes it to a bin file. The DisconnectClass in
 * disconnControlClass is shared by every step: each read stores its value there, the form copies
 * that value into the radio buttons and text box, and its rights list decides on load which
 * groups, buttons and method choices are shown. For multi-batch runs, ReciveMessage fills the
 * controls, reads all three attributes into a private struct and exports that struct as XML. The
 * subclasses give connect-only or disconnect-only simple layouts, or execute without first
 * checking the output state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Common;
using BLL;

namespace SmartSet.Forms.Opal
{
    public partial class OpalDisconnectControlForm : SmartSet.Forms.Commands.AmberSwitchControlForm
    {
        /// <summary>
        /// Holds the meter's disconnect object that every read, set and execute goes through;
        /// SetMultiBatchData can replace it. The read, set and execute methods skip their work
        /// while it or dlmsOper is null.
        /// </summary>
        protected DisconnectClass disconnControlClass;
        /// <summary>
        /// Values gathered by the multi-batch Read message and written out by Export; until a Read
        /// succeeds, each member keeps its default of false, 0 and 0.
        /// </summary>
        DataStruct Data;

        /// <summary>
        /// Builds only the designer layout and leaves disconnControlClass null, so the guarded
        /// read, set and execute methods do nothing until an object is supplied, for example
        /// through SetMultiBatchData.
        /// </summary>
        public OpalDisconnectControlForm()
        {
            InitializeComponent();
        }

        public OpalDisconnectControlForm(DLMSOperator DlmsOper, DisconnectClass disconnectControl)
        {
            InitializeComponent();
            // dlmsOper carries both the meter connection used by every read and the
            // IsJustReturnSetPdu switch used by the save-to-bin paths.
            dlmsOper = DlmsOper;

            this.disconnControlClass = disconnectControl;

            // The simple version keeps only the method group and moves it to the control-state
            // group's position. The Load handler runs later and can make the hidden groups visible
            // again if the rights list grants them.
            if (Global.isSimpleVersion)
            {
                this.btn_controlModeSet.Visible = false;
                this.gbOutputState.Visible = false;

                this.gbControlState.Visible = false;
                this.gbControlMode.Visible = false;
                this.gbMethod.Location = this.gbControlState.Location;
            }
        }

        /// <summary>
        /// Reads the output state from the meter and, on success, mirrors it into the two output
        /// radio buttons, where true checks rb_outputclose. On failure the buttons keep their
        /// previous state and the driver's error message is shown.
        /// </summary>
        protected override void ReadOutput()
        {
            if (this.dlmsOper != null && disconnControlClass != null)
            {
                if (disconnControlClass.ReadOutputState(dlmsOper))
                {
                    rb_outputclose.Checked = disconnControlClass.OutputState;
                    // Both buttons are set explicitly, because setting one radio button to false
                    // does not check its partner.
                    rb_outputopen.Checked = !rb_outputclose.Checked;
                    ShowStatusText("Read output state " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the control state and checks the radio button whose enum value matches. A value
        /// that matches none of Disconnected, Connected or ReadyForReconnection leaves all three
        /// unchecked.
        /// </summary>
        protected override void ReadControlState()
        {
            if (this.dlmsOper != null && disconnControlClass != null)
            {
                if (disconnControlClass.ReadControlState(dlmsOper))
                {
                    rb_disconn.Checked = (disconnControlClass.ControlState == (int)Melsazo.DLMS.ControlState.Disconnected);
                    rb_conn.Checked = (disconnControlClass.ControlState == (int)Melsazo.DLMS.ControlState.Connected);
                    rb_ready.Checked = (disconnControlClass.ControlState == (int)Melsazo.DLMS.ControlState.ReadyForReconnection);

                    ShowStatusText("Read control state OK");
                }
                else
                {
                    ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the control mode and shows it as decimal text in tb_controlMode, the same box
        /// SetControlMode later parses.
        /// </summary>
        protected override void ReadControlMode()
        {
            if (this.dlmsOper != null && disconnControlClass != null)
            {
                if (disconnControlClass.ReadControlMode(dlmsOper))
                {
                    tb_controlMode.Text = disconnControlClass.ControlMode.ToString();

                    ShowStatusText("Read control mode OK");
                }
                else
                {
                    ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        /// <summary>
        /// Writes the number in tb_controlMode to the meter's control mode. With IsDoSaveToBinFile
        /// it only builds that request and saves it to the bin file, then returns before anything
        /// is sent.
        /// </summary>
        public override void SetControlMode(bool IsDoSaveToBinFile = false)
        {
            if (this.dlmsOper != null && disconnControlClass != null)
            {
                // The text must hold a whole number in the Int16 range, -32768 to 32767. Trim lets
                // " 3 " parse as 3; any other text makes Convert.ToInt16 throw before anything is
                // sent.
                disconnControlClass.ControlMode = Convert.ToInt16(tb_controlMode.Text.Trim());

                if (IsDoSaveToBinFile)
                {
                    // With IsJustReturnSetPdu on, SetControlMode builds the set request and
                    // exposes it through JustReturnSetPduValue, which is then written to the bin
                    // file. The flag is cleared again before returning, so later calls on this
                    // dlmsOper reach the meter.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (disconnControlClass.SetControlMode(dlmsOper))
                    {
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "control mode " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "control mode failed" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    // Clearing the flag once more after either branch leaves it off whichever way
                    // the call went, and the return keeps the live send below from running.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    return;
                }


                // Live path: the same SetControlMode call, now with the flag off, goes to the
                // meter.
                if (disconnControlClass.SetControlMode(dlmsOper))
                {
                    ShowStatusText("Set control mode OK");
                }
                else
                {
                    ShowStatusText("Set control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                    // When Global.CamelNextFormNow is set, a failure is also shown in a modal
                    // error box and recorded by setting Global.CamelNextFormNowWithError, which
                    // this form only ever sets to true.
                    if (Global.CamelNextFormNow)
                    {
                        MessageBox.Show("Set control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Global.CamelNextFormNowWithError = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs whichever of the connect or disconnect methods is checked; with neither checked,
        /// nothing is sent or saved. IsDoSaveToBinFile chooses between building the request for the
        /// bin file and sending it. Global.IsDisconnectControlMethodRemoveOutputstate chooses
        /// whether the output radio buttons gate the call.
        /// </summary>
        protected override void ExecMethod(bool IsDoSaveToBinFile = false)
        {
            if (this.dlmsOper != null && disconnControlClass != null)
            {
                string Hint = string.Empty;

                // With this switch on, the output state is read first, which refreshes the output
                // radio buttons, and the method is then sent without consulting them.
                if (Global.IsDisconnectControlMethodRemoveOutputstate)
                {
                    this.ReadOutput();
                }

                #region IsDoSaveToBinFile = true.
                if (IsDoSaveToBinFile)
                {
                    // The flag is set before the connect/disconnect choice and cleared after it,
                    // whatever the outcome.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    // The save-to-bin branch uses the same RemoteReconnect and RemoteDisconnect
                    // calls as the live path; with the flag on, their PDU is taken from
                    // JustReturnSetPduValue and written to the bin file.
                    if (rb_connMethod.Checked)
                    {
                        if (Global.IsDisconnectControlMethodRemoveOutputstate)
                        {
                            if (disconnControlClass.RemoteReconnect(dlmsOper))
                            {
                                BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                                ShowStatusText(Const.S_SaveToBinFile + "Connect Execute method " + Const.S_Succ, en_state.en_normal);
                            }
                            else
                            {
                                // A failed build leaves the flag on until the final reset after
                                // the branch.
                                ShowStatusText(Const.S_SaveToBinFile + "Connect Execute method failed" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                        else//Normal
                        {
                            // Normal mode trusts the output radio buttons as last read or loaded.
                            // With rb_outputclose checked the meter counts as connected, so the
                            // request is skipped with a warning and nothing is written to the bin
                            // file.
                            if (rb_outputclose.Checked)
                            {
                                Hint = "Connected already.No need to do Connect Execute.";
                                ShowStatusText(Hint, en_state.en_warning);
                                Global.SaveLog(Hint);
                            }
                            else
                            {
                                if (disconnControlClass.RemoteReconnect(dlmsOper))
                                {
                                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                                    ShowStatusText(Const.S_SaveToBinFile + "Connect Execute method " + Const.S_Succ, en_state.en_normal);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_SaveToBinFile + "Connect Execute method failed" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                    }
                    else if (rb_discMethod.Checked)
                    {
                        if (Global.IsDisconnectControlMethodRemoveOutputstate)
                        {
                            if (disconnControlClass.RemoteDisconnect(0, dlmsOper))
                            {
                                BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                                ShowStatusText(Const.S_SaveToBinFile + "DisConnect Execute method " + Const.S_Succ, en_state.en_normal);
                            }
                            else
                            {
                                ShowStatusText(Const.S_SaveToBinFile + "DisConnect Execute method failed" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                        else//Normal
                        {
                            // Mirror of the connect case: an unchecked rb_outputclose counts as
                            // already disconnected, so no disconnect request is built.
                            if (!rb_outputclose.Checked)
                            {
                                Hint = "DisConnected already.No need to do DisConnect Execute.";
                                ShowStatusText(Hint, en_state.en_warning);
                                Global.SaveLog(Hint);
                            }
                            else
                            {
                                if (disconnControlClass.RemoteDisconnect(0, dlmsOper))
                                {
                                    BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                                    ShowStatusText(Const.S_SaveToBinFile + "DisConnect Execute method " + Const.S_Succ, en_state.en_normal);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_SaveToBinFile + "DisConnect Execute method failed" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }

                        }
                    }
                    // Final reset, reached after a success, a failure, a skipped request or no
                    // checked method, so the flag is off again on every path that gets here.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                }
                #endregion

                #region IsDoSaveToBinFile = false.
                else
                {
                    // Live path with the same choices as above, but the request goes to the meter,
                    // and every outcome, including the skip warnings, is shown and written with
                    // Global.SaveLog.
                    if (rb_connMethod.Checked)
                    {
                        if (Global.IsDisconnectControlMethodRemoveOutputstate)
                        {
                            if (disconnControlClass.RemoteReconnect(dlmsOper))
                            {
                                Hint = "Connect Execute method OK";
                                ShowStatusText(Hint, en_state.en_normal);
                                Global.SaveLog(Hint);
                            }
                            else
                            {
                                Hint = "Connect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                                ShowStatusText(Hint, en_state.en_error);
                                Global.SaveLog(Hint);
                            }
                        }
                        else//Normal
                        {
                            if (rb_outputclose.Checked)
                            {
                                Hint = "Connected already.No need to do Connect Execute.";
                                ShowStatusText(Hint, en_state.en_warning);
                                Global.SaveLog(Hint);
                            }
                            else
                            {
                                if (disconnControlClass.RemoteReconnect(dlmsOper))
                                {
                                    Hint = "Connect Execute method OK";
                                    ShowStatusText(Hint, en_state.en_normal);
                                    Global.SaveLog(Hint);
                                }
                                else
                                {
                                    Hint = "Connect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                                    ShowStatusText(Hint, en_state.en_error);
                                    Global.SaveLog(Hint);
                                }
                            }
                        }
                    }
                    else if (rb_discMethod.Checked)
                    {
                        if (Global.IsDisconnectControlMethodRemoveOutputstate)
                        {
                            if (disconnControlClass.RemoteDisconnect(0, dlmsOper))
                            {
                                Hint = "DisConnect Execute method OK";
                                ShowStatusText(Hint, en_state.en_normal);
                                Global.SaveLog(Hint);
                            }
                            else
                            {
                                Hint = "DisConnect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                                ShowStatusText(Hint, en_state.en_error);
                                Global.SaveLog(Hint);
                            }
                        }
                        else//Normal
                        {
                            if (!rb_outputclose.Checked)
                            {
                                Hint = "DisConnected already.No need to do DisConnect Execute.";
                                ShowStatusText(Hint, en_state.en_warning);
                                Global.SaveLog(Hint);
                            }
                            else
                            {
                                if (disconnControlClass.RemoteDisconnect(0, dlmsOper))
                                {
                                    Hint = "DisConnect Execute method OK";
                                    ShowStatusText(Hint, en_state.en_normal);
                                    Global.SaveLog(Hint);
                                }
                                else
                                {
                                    Hint = "DisConnect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                                    ShowStatusText(Hint, en_state.en_error);
                                    Global.SaveLog(Hint);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Applies the rights list of disconnControlClass to the controls, except in the designer.
        /// Attribute rights 2, 3 and 4 govern the output-state, control-state and control-mode
        /// groups, and method rights 1 and 2 govern the disconnect and connect choices. A right
        /// value that a case does not list leaves that control as the constructor set it.
        /// </summary>
        private void OpalDisconnectControlForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                #region 根据权限设置显示

                // A missing or empty list skips all of this, including the method-group visibility
                // check, so the constructor's layout stays as it is.
                if (disconnControlClass.lstRight != null && disconnControlClass.lstRight.Count > 0)
                {
                    foreach (RightInfo item in disconnControlClass.lstRight)
                    {
                        if (item.Type == en_AttrMethod.en_Attribute)
                        {
                            switch (item.Id)
                            {
                                case 2:     //Output state
                                    switch (item.Right)
                                    {
                                        // ST_All and ST_Read give the same result for this group:
                                        // the group and its read button are shown.
                                        case EN_ShowType.ST_All:
                                            this.gbOutputState.Visible = true;
                                            btn_readoutput.Visible = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            this.gbOutputState.Visible = true;
                                            btn_readoutput.Visible = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.gbOutputState.Visible = false;
                                            break;
                                    }


                                    break;

                                case 3:     //Control State
                                    switch (item.Right)
                                    {
                                        // As with the output state, full and read rights both show
                                        // the group with its read button.
                                        case EN_ShowType.ST_All:
                                            this.gbControlState.Visible = true;
                                            btn_read.Visible = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            this.gbControlState.Visible = true;
                                            btn_read.Visible = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.gbControlState.Visible = false;
                                            break;
                                    }
                                    break;

                                case 4:     //Control Mode
                                    switch (item.Right)
                                    {
                                        // Full rights show both buttons, read-only rights hide the
                                        // set button, and set-only rights hide the read button;
                                        // the SaveToBin variants count as full or set-only.
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            this.gbControlMode.Visible = true;
                                            btn_controlModeRead.Visible = true;
                                            btn_controlModeSet.Visible = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            this.gbControlMode.Visible = true;
                                            btn_controlModeRead.Visible = true;
                                            btn_controlModeSet.Visible = false;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            this.gbControlMode.Visible = true;
                                            btn_controlModeRead.Visible = false;
                                            btn_controlModeSet.Visible = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.gbControlMode.Visible = false;
                                            break;
                                    }
                                    // Only the two SaveToBin rights turn on
                                    // IsShowSaveToBinFile_4_mode. The check comes after the
                                    // visibility switch, so it covers both the full and the
                                    // set-only variant.
                                    if (item.Right == EN_ShowType.ST_AllAndSaveToBin ||
                                        item.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        this.IsShowSaveToBinFile_4_mode = true;
                                    }
                                    break;
                            }
                        }
                        #region Execute Method

                        if (item.Type == en_AttrMethod.en_Method)
                        {
                            switch (item.Id)
                            {
                                case 1:// RemoteDisconnect
                                    {
                                        switch (item.Right)
                                        {
                                            // SaveToBin rights show the choice and turn on
                                            // IsShowSaveToBinFile_Method. Both methods share that
                                            // flag, and nothing here clears it, so either one
                                            // granting it is enough.
                                            case EN_ShowType.ST_SetAndSaveToBin:
                                            case EN_ShowType.ST_AllAndSaveToBin:
                                                {
                                                    this.rb_discMethod.Visible = true;
                                                    IsShowSaveToBinFile_Method = true;
                                                }
                                                break;

                                            case EN_ShowType.ST_No:
                                                this.rb_discMethod.Visible = false;
                                                break;

                                            // Any other right, read-only included, still shows the
                                            // disconnect choice; only ST_No hides it.
                                            default:
                                                this.rb_discMethod.Visible = true; break;
                                        }
                                    }
                                    break;

                                case 2: // RemoteReconnect
                                    {
                                        switch (item.Right)
                                        {
                                            case EN_ShowType.ST_SetAndSaveToBin:
                                            case EN_ShowType.ST_AllAndSaveToBin:
                                                {
                                                    this.rb_connMethod.Visible = true;
                                                    IsShowSaveToBinFile_Method = true;
                                                }
                                                break;

                                            case EN_ShowType.ST_No:
                                                this.rb_connMethod.Visible = false;
                                                break;

                                            default:
                                                this.rb_connMethod.Visible = true; break;
                                        }
                                    }
                                    break;
                            }
                        }
                        #endregion
                    }

                    // Runs once after the loop, so both method rights have been applied, and hides
                    // the whole method group when neither choice is left visible.
                    this.gbMethod.Visible = (rb_connMethod.Visible || rb_discMethod.Visible);
                }

                #endregion


                // InitSetOption runs whether or not any rights were applied.
                InitSetOption();

            }
        }

        /// <summary>
        /// Multi-batch hook. Load copies the values already held in disconnControlClass into the
        /// controls without touching the meter. Read queries all three attributes and stores each
        /// success in Data. Export writes Data as XML.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Load:
                    rb_outputclose.Checked = disconnControlClass.OutputState;
                    rb_outputopen.Checked = !rb_outputclose.Checked;
                    rb_disconn.Checked = (disconnControlClass.ControlState == (int)Melsazo.DLMS.ControlState.Disconnected);
                    rb_conn.Checked = (disconnControlClass.ControlState == (int)Melsazo.DLMS.ControlState.Connected);
                    rb_ready.Checked = (disconnControlClass.ControlState == (int)Melsazo.DLMS.ControlState.ReadyForReconnection);
                    tb_controlMode.Text = disconnControlClass.ControlMode.ToString();
                    break;

                // Each read runs even if an earlier one failed, and a failed read leaves that
                // member of Data unchanged; the status line ends up showing the result of the
                // control-mode read.
                case MultiBatchFormMessage.Read:
                    if (disconnControlClass.ReadOutputState(dlmsOper))
                    {
                        // Data is a struct stored in a field, so these property assignments change
                        // the field itself.
                        Data.OutputState = (disconnControlClass.OutputState);
                        ShowStatusText("Read output state " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (disconnControlClass.ReadControlState(dlmsOper))
                    {
                        Data.ControlState = (disconnControlClass.ControlState);
                        ShowStatusText("Read control state OK");
                    }
                    else
                    {
                        ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (disconnControlClass.ReadControlMode(dlmsOper))
                    {
                        Data.ControlMode = (disconnControlClass.ControlMode);
                        ShowStatusText("Read control mode OK");
                    }
                    else
                    {
                        ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    break;

                // Builds one Data element with three Item children, each with a Name and a Value,
                // and appends it under ResultElement. For example, OutputState true, ControlState
                // Connected and ControlMode 3 give the Values Connected, Connect and 3.
                case MultiBatchFormMessage.Export:
                    XmlElement xmlDataElement = ResultXml.CreateElement("Data");
                    XmlElement xmlItemElement = ResultXml.CreateElement("Item");
                    xmlItemElement.SetAttribute("Name", "OutputState");
                    xmlItemElement.SetAttribute("Value", Data.OutputState ? "Connected" : "DisConnected");
                    xmlDataElement.AppendChild(xmlItemElement);

                    xmlItemElement = ResultXml.CreateElement("Item");
                    xmlItemElement.SetAttribute("Name", "ControlState");
                    // A control state outside the three known values gets no Value attribute, but
                    // its Item is still appended.
                    switch (Data.ControlState)
                    {
                        case (int)Melsazo.DLMS.ControlState.Disconnected:
                            xmlItemElement.SetAttribute("Value", "DisConnected");
                            break;
                        case (int)Melsazo.DLMS.ControlState.Connected:
                            xmlItemElement.SetAttribute("Value", "Connect");
                            break;
                        case (int)Melsazo.DLMS.ControlState.ReadyForReconnection:
                            xmlItemElement.SetAttribute("Value", "Ready for connect");
                            break;
                    }
                    xmlDataElement.AppendChild(xmlItemElement);

                    xmlItemElement = ResultXml.CreateElement("Item");
                    xmlItemElement.SetAttribute("Name", "ControlMode");
                    xmlItemElement.SetAttribute("Value", Data.ControlMode.ToString());
                    xmlDataElement.AppendChild(xmlItemElement);


                    ResultElement.AppendChild(xmlDataElement);
                    break;
            }
        }

        /// <summary>
        /// Returns the same DisconnectClass reference the form works with, so changes made through
        /// the returned object are seen by the form.
        /// </summary>
        public override object GetMultiBatchData()
        {
            return disconnControlClass;
        }

        /// <summary>
        /// Takes the object only when its runtime type is exactly DisconnectClass. Null, other
        /// types and subclasses are ignored, and the current object stays. Because of that
        /// exact-type check, the as cast below cannot yield null.
        /// </summary>
        public override void SetMultiBatchData(object data)
        {
            if (data == null || data.GetType() != typeof(DisconnectClass))
            {
                return;
            }

            this.disconnControlClass = data as DisconnectClass;
        }

        /// <summary>
        /// Snapshot of the three attribute values from the last multi-batch Read, kept apart from
        /// disconnControlClass so that Export reports what Read collected.
        /// </summary>
        struct DataStruct
        {
            public bool OutputState { get; set; }
            public int ControlState { get; set; }
            public int ControlMode { get; set; }
        }
    }

    public partial class OpalDisconnectControl_ConnectForm : OpalDisconnectControlForm
    {
        /// <summary>
        /// The parameterless base constructor runs first and builds the base layout; this call then
        /// applies this class's own designer settings on top.
        /// </summary>
        public OpalDisconnectControl_ConnectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does not chain to the two-argument base constructor, so the same setup is repeated here.
        /// In the simple version it also hides the disconnect choice and preselects connect, which
        /// leaves a connect-only page.
        /// </summary>
        public OpalDisconnectControl_ConnectForm(DLMSOperator DlmsOper, DisconnectClass disconnectControl)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;

            this.disconnControlClass = disconnectControl;
            if (Global.isSimpleVersion)
            {
                this.btn_controlModeSet.Visible = false;
                this.gbOutputState.Visible = false;

                this.gbControlState.Visible = false;
                this.gbControlMode.Visible = false;
                this.gbMethod.Location = this.gbControlState.Location;
                this.rb_discMethod.Visible = false;
                this.rb_connMethod.Checked = true;
            }
        }
    }

    public partial class OpalDisconnectControl_DisconnectForm : OpalDisconnectControlForm
    {
        public OpalDisconnectControl_DisconnectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same setup as the connect variant, except that in the simple version the connect choice
        /// is hidden and the disconnect choice is moved into its place and preselected.
        /// </summary>
        public OpalDisconnectControl_DisconnectForm(DLMSOperator DlmsOper, DisconnectClass disconnectControl)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;

            this.disconnControlClass = disconnectControl;
            if (Global.isSimpleVersion)
            {
                this.btn_controlModeSet.Visible = false;
                this.gbOutputState.Visible = false;

                this.gbControlState.Visible = false;
                this.gbControlMode.Visible = false;
                this.gbMethod.Location = this.gbControlState.Location;
                this.rb_connMethod.Visible = false;
                this.rb_discMethod.Location = this.rb_connMethod.Location;
                this.rb_discMethod.Checked = true;

            }
        }
    }

    public partial class OpalDisconnectControl_NoReadBeforeExcuteForm : OpalDisconnectControlForm
    {
        public OpalDisconnectControl_NoReadBeforeExcuteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the full base constructor, so the simple-version hiding there applies first.
        /// This class's designer code then adds lb_hint and places gbMethod at (3, 262), which
        /// replaces the position the base gave it.
        /// </summary>
        public OpalDisconnectControl_NoReadBeforeExcuteForm(DLMSOperator DlmsOper, DisconnectClass disconnectControl)
            : base(DlmsOper, disconnectControl)
        {
            InitializeComponent();
            // For the Camel project the connect choice reads reconnect, and that text also appears
            // in the save-to-bin status messages of ExecMethod.
            if (Global.ProjectVersion == "Camel")
            {
                this.rb_connMethod.Text = "reconnect";
            }
        }
        /// <summary>
        /// Only the simple version checks anything; other versions get true at once. It reads the
        /// profile with the OBIS code below into a temporary LoadProfileExtend. It returns false
        /// when a row's value in the second list converts to 287, and also when the read fails. It
        /// returns true when the read succeeds without such a row, or returns no lists.
        /// </summary>
        private Boolean CheckTamper04EventCode()
        {
            if (!Global.isSimpleVersion)
            {
                return true;
            }
            string strHint = "Read Tamper04 Event Log ";
            ShowStatusText(strHint + "......", en_state.en_tip);
            LoadProfileExtend tempLoadProfileExtend = new LoadProfileExtend(null, "", null);
            tempLoadProfileExtend.OBIS = "0000636201FF";
            Boolean status = tempLoadProfileExtend.GetProfileList(this.dlmsOper);
            ShowStatusText(strHint + (status ? " Success." : " Failed."), status ? en_state.en_normal : en_state.en_error);
            if (status)
            {
                if (tempLoadProfileExtend.profilelists == null || tempLoadProfileExtend.profilelists.Count == 0)
                {
                    return true;
                }
                // Rows are counted from the first list, but values are taken from the second; any
                // row whose lookup or conversion throws is skipped by the empty catch.
                for (int k = 0; k < tempLoadProfileExtend.profilelists[0].Count; k++)
                {
                    try
                    {
                        if (Convert.ToInt32(tempLoadProfileExtend.profilelists[1][k].Value) == 287)
                        {
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    catch
                    {
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the base, this never reads or checks the output state, so the chosen method is
        /// sent or saved straight away. lb_hint is cleared first so that an earlier result does not
        /// remain on screen.
        /// </summary>
        protected override void ExecMethod(bool IsDoSaveToBinFile = false)
        {
            this.lb_hint.Text = "";
            if (dlmsOper != null && disconnControlClass != null)
            {
                #region IsDoSaveToBinFile = true.
                if (IsDoSaveToBinFile)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (rb_connMethod.Checked)
                    {
                        // The save-to-bin path calls the driver's own disconnect object instead of
                        // disconnControlClass; as in the base, the flag is set before the choice
                        // and cleared after it.
                        if (this.dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect())
                        {
                            BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText("Send " + this.rb_connMethod.Text + " command OK");
                        }
                        else
                        {
                            ShowStatusText("Send " + this.rb_connMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    else if (rb_discMethod.Checked)
                    {
                        if (this.dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0))
                        {
                            BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText("Send " + this.rb_discMethod.Text + " command OK");
                        }
                        else
                        {
                            ShowStatusText("Send " + this.rb_discMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                }
                #endregion

                #region IsDoSaveToBinFile = false.
                else
                {
                    string Hint = string.Empty;
                    Boolean status = true;
                    if (rb_connMethod.Checked)
                    {
                        status = disconnControlClass.RemoteReconnect(dlmsOper);

                        // In the simple and Ivy versions the call's result is replaced by true, so
                        // the hint, its colour and all three logs report success whatever the
                        // meter answered.
                        if (Global.isSimpleVersion || Global.IsIvyVersion)
                        {
                            status = true;
                        }
                        // Camel uses its own reconnect wording and also shows it in lb_hint, green
                        // on success and red on failure; other projects show only the status line.
                        if (Global.ProjectVersion == "Camel")
                        {
                            if (status)
                            {
                                Hint = "Reconnect Execute method OK";
                            }
                            else
                            {
                                Hint = "Reconnect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                            }
                            if (status)
                            {
                                this.lb_hint.ForeColor = Color.Green;
                            }
                            else
                            {
                                this.lb_hint.ForeColor = Color.Red;
                            }
                            this.lb_hint.Text = Hint;
                        }
                        else
                        {
                            if (status)
                            {
                                Hint = "Connect Execute method OK";
                            }
                            else
                            {
                                Hint = "Connect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                            }
                        }
                        ShowStatusText(Hint, status ? en_state.en_normal : en_state.en_error);
                        // Every outcome is logged three ways, each tagged with the meter's serial
                        // number; the simple log also names the action, here Connect.
                        Global.SaveLog(dlmsOper.GetClassDLMS.SerialNumberInMeter + " -- " + Hint);
                        Global.SaveIvyLog(dlmsOper.GetClassDLMS.SerialNumberInMeter, DateTime.Now, status, Hint);
                        Global.SaveIvySimpleLog(dlmsOper.GetClassDLMS.SerialNumberInMeter, DateTime.Now, "Connect", status, Hint);
                    }
                    else if (rb_discMethod.Checked)
                    {

                        status = disconnControlClass.RemoteDisconnect(0, dlmsOper);
                        if (Global.isSimpleVersion || Global.IsIvyVersion)
                        {
                            status = true;
                        }
                        // The disconnect wording is the same for every project; only the lb_hint
                        // display is specific to Camel.
                        if (status)
                        {
                            Hint = "DisConnect Execute method OK";
                        }
                        else
                        {
                            Hint = "DisConnect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                        }
                        if (Global.ProjectVersion == "Camel")
                        {
                            if (status)
                            {
                                this.lb_hint.ForeColor = Color.Green;
                            }
                            else
                            {
                                this.lb_hint.ForeColor = Color.Red;
                            }
                            this.lb_hint.Text = Hint;
                        }
                        ShowStatusText(Hint, status ? en_state.en_normal : en_state.en_error);
                        Global.SaveLog(dlmsOper.GetClassDLMS.SerialNumberInMeter + " -- " + Hint);
                        Global.SaveIvyLog(dlmsOper.GetClassDLMS.SerialNumberInMeter, DateTime.Now, status, Hint);
                        // Same three logs as the connect branch, with DisConnect as the action
                        // name in the simple log.
                        Global.SaveIvySimpleLog(dlmsOper.GetClassDLMS.SerialNumberInMeter, DateTime.Now, "DisConnect", status, Hint);
                    }
                }
                #endregion
            }
        }
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            base.ReciveMessage(message);
        }
    }
}
