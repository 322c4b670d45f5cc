/*
 * Edits the meter's IEC HDLC settings: comm speed, transmit and receive window sizes, transmit and
 * receive maximum info field lengths, inter-octet and inactivity timeouts, and device address.
 * Each value has a read path and a write path. Reading goes click handler → Read* (asks the
 * IecHdlcSetupClass to fetch the value through the DLMSOperator and copies it into Data) → Show*
 * (puts it in its control). Writing goes click handler → Check* (non-empty input) → Set* → Fill*
 * (parses the control into the setup object before the write). Each click handler wraps its work
 * in Global.Start and Global.End and turns exceptions into error status text. Batch messages reuse
 * the Read* methods without updating controls and export Data as XML.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using BLL;
using SmartSet.XML;
using System.Xml;

namespace SmartSet.Forms.Configure
{
    public partial class IecHdlcForm : BasicForm
    {
        /// <summary>
        /// Holds the HDLC values and performs the meter reads and writes. Every Read, Set, Show and
        /// Fill helper skips its work when this is null, which is the case after the parameterless
        /// constructor.
        /// </summary>
        protected IecHdlcSetupClass iecHdlcSetupClass;
        /// <summary>
        /// Channel passed to each read and write call on iecHdlcSetupClass. Its
        /// GetClassDLMS.ErrorMessage supplies the text shown after a failed call.
        /// </summary>
        protected DLMSOperator dlmsOper;
        
        /// <summary>
        /// Copy of the values last read successfully. Only the Read* methods and SetMultiBatchData
        /// change it. A successful Set leaves it at the previously read value, so Export reports
        /// what was read, not what was typed.
        /// </summary>
        private struct DataStruct
        {
            /// <summary>
            /// Below 10 it doubles as an index into cb_CommSpeed's ten entries. Export falls back
            /// to the plain number for anything larger.
            /// </summary>
            public byte CommSpeed { get; set; }
            public byte WindowSizeTransmit { get; set; }
            public byte WindowSizeReceive { get; set; }
            /// <summary>
            /// These ushort fields span 0 to 65535, the same range the Convert.ToUInt16 calls in
            /// the Fill methods accept.
            /// </summary>
            public ushort MaxInfoFieldLengthTransmit { get; set; }
            public ushort MaxInfoFieldLengthReceive { get; set; }
            public ushort InterOctetTimeOut { get; set; }
            public ushort InactivityTimeOut { get; set; }
            public ushort DeviceAddress { get; set; }
        }
        /// <summary>
        /// Every field starts at zero, so an Export before any successful read writes zeros, with
        /// CommSpeed 0 exported as "(0)300".
        /// </summary>
        private DataStruct Data;

        /// <summary>
        /// Leaves iecHdlcSetupClass and dlmsOper null. Every Read helper then returns false without
        /// status text, and every Set helper returns without contacting the meter.
        /// </summary>
        public IecHdlcForm()
        {
            InitializeComponent();
        }

        public IecHdlcForm(IecHdlcSetupClass iechdlcsetupclass, DLMSOperator dlmsoper)
        {
            InitializeComponent();
            iecHdlcSetupClass = iechdlcsetupclass;
            if (Global.metertype == EN_MeterType.Mt_Mars)
            {
                // On Mars meters oBis is overwritten before any read or write, so every later call
                // on the setup object uses this value rather than the one it arrived with.
                iecHdlcSetupClass.oBis = "0000160000FF";
            }
            dlmsOper = dlmsoper;

            //Rusian Text For UI
            if (Global.IsUseLanguage && Global.LanguageType == "Russian")
            {
                // Narrows all eight Set buttons from the designer width of 80 to 65 pixels when
                // the Russian language is active. The Read buttons keep their width.
                btn_SetCommSpeed.Width = 65;
                btn_SetDeviceAddress.Width = 65;
                btn_SetInactivityTimeOut.Width = 65;
                btn_SetInterOctetTimeOut.Width = 65;
                btn_SetMaxInfoLengthReceive.Width = 65;
                btn_SetMaxInfoLengthTransmit.Width = 65;
                btn_SetWindowSizeReceive.Width = 65;
                btn_SetWindowSizeTransmit.Width = 65;
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to the onDelagateClose callback from BasicForm. With no callback
            // attached, the Exit button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_ReadCommSpeed_Click(object sender, EventArgs e)
        {
            // Start and the End in the finally bracket the work with the clicked button and this
            // form, so End runs even when the read throws.
            Global.Start((Button)sender, this);
            try
            {
                // The combo box is refreshed only after a successful read. A failed read leaves
                // its previous content in place.
                if (ReadCommSpeed())
                {
                    ShowCommSpeed();
                }
            }
            catch (Exception ec)
            {
                // Any exception from the read, including one from ShowCommSpeed, ends here as
                // error status text instead of leaving the event handler.
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadCommSpeed()
        {
            // Returns true only when both collaborators exist and the meter read succeeds. With
            // either one missing it returns false and shows nothing.
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadCommSpeed(dlmsOper))
                {
                    // Data is updated here rather than in ShowCommSpeed, so batch reads, which
                    // skip the Show step, still collect the value.
                    Data.CommSpeed = iecHdlcSetupClass.CommSpeed;
                    ShowStatusText(Const.S_Read + " " + lab_CommSpeed.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The failure text joins the field label with the DLMS layer's last error
                    // message.
                    ShowStatusText(Const.S_Read + " " + lab_CommSpeed.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowCommSpeed()
        {
            if (iecHdlcSetupClass != null)
            {
                // Values 0 to 9 select list entries by position, so reading 5 selects "(5)9600".
                // Anything from 10 up, such as 12, is written into the box as the plain text "12".
                if (iecHdlcSetupClass.CommSpeed >= cb_CommSpeed.Items.Count || iecHdlcSetupClass.CommSpeed < 0)
                {
                    cb_CommSpeed.Text = iecHdlcSetupClass.CommSpeed.ToString();
                }
                else
                {
                    cb_CommSpeed.SelectedIndex = iecHdlcSetupClass.CommSpeed;
                }
            }
        }

        private void btn_SetCommSpeed_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The write runs only when an entry is selected. When nothing is selected, the
                // prompt appears and the Set call is skipped.
                if (CheckCommSpeedValid())
                {
                    SetCommSpeed();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool CheckCommSpeedValid()
        {
            // Only checks that some entry is selected. The index itself becomes the value written,
            // so the order of the ten list entries defines the codes sent to the meter.
            if (cb_CommSpeed.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_CommSpeed.Text);
                cb_CommSpeed.Focus();
                return false;
            }
            return true;
        }

        private void SetCommSpeed()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                // Fill runs first so that the setup object carries the chosen value into the
                // write. Data is not changed on success.
                FillCommSpeed();
                if (iecHdlcSetupClass.SetCommSpeed(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_CommSpeed.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_CommSpeed.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillCommSpeed()
        {
            if (iecHdlcSetupClass != null)
            {
                // SelectedIndex is at least 0 here because CheckCommSpeedValid passed first.
                // Picking "(6)19200" stores 6.
                iecHdlcSetupClass.CommSpeed = (byte)cb_CommSpeed.SelectedIndex;
            }
        }

        private void btn_ReadWindowSizeTransmit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (ReadWindowSizeTransmit())
                {
                    // As with comm speed, the text box changes only when the read returns true.
                    ShowWindowSizeTransmit();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadWindowSizeTransmit()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadWindowSizeTransmit(dlmsOper))
                {
                    // WindowSizeTransmit is copied into Data as a byte, so Export later writes it
                    // as a decimal number between 0 and 255.
                    Data.WindowSizeTransmit = iecHdlcSetupClass.WindowSizeTransmit;
                    ShowStatusText(Const.S_Read + " " + lab_WindowSizeTransmit.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_WindowSizeTransmit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowWindowSizeTransmit()
        {
            if (iecHdlcSetupClass != null)
            {
                // Shown as decimal text. The same text box feeds FillWindowSizeTransmit on Set, so
                // a value that was read can be written back unchanged.
                tb_WindowSizeTransmit.Text = iecHdlcSetupClass.WindowSizeTransmit.ToString();
            }
        }

        private void btn_SetWindowSizeTransmit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckWindowSizeTransmitValid())
                {
                    SetWindowSizeTransmit();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool CheckWindowSizeTransmitValid()
        {
            // Rejects only blank or whitespace input. Format and range are left to Convert.ToByte
            // in FillWindowSizeTransmit, and the click handler reports any exception it throws.
            if (string.IsNullOrEmpty(tb_WindowSizeTransmit.Text.Trim()))
            {
                DialogForm.Msg("Please fill " + lab_WindowSizeTransmit.Text);
                tb_WindowSizeTransmit.Focus();
                return false;
            }
            return true;
        }

        private void SetWindowSizeTransmit()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                // If parsing throws here, the write is never attempted, and the exception goes to
                // btn_SetWindowSizeTransmit_Click.
                FillWindowSizeTransmit();
                if (iecHdlcSetupClass.SetWindowSizeTransmit(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_WindowSizeTransmit.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_WindowSizeTransmit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillWindowSizeTransmit()
        {
            if (iecHdlcSetupClass != null)
            {
                // Accepts 0 to 255 after trimming. " 7 " stores 7, "300" throws OverflowException,
                // and "7a" throws FormatException.
                iecHdlcSetupClass.WindowSizeTransmit = Convert.ToByte(tb_WindowSizeTransmit.Text.Trim());
            }
        }

        private void btn_ReadWindowSizeReceive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (ReadWindowSizeReceive())
                {
                    ShowWindowSizeReceive();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadWindowSizeReceive()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadWindowSizeReceive(dlmsOper))
                {
                    // The receive window has its own field in Data, separate from the transmit
                    // window, and is exported under its own name.
                    Data.WindowSizeReceive = iecHdlcSetupClass.WindowSizeReceive;
                    ShowStatusText(Const.S_Read + " " + lab_WindowSizeReceive.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_WindowSizeReceive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowWindowSizeReceive()
        {
            if (iecHdlcSetupClass != null)
            {
                tb_WindowSizeReceive.Text = iecHdlcSetupClass.WindowSizeReceive.ToString();
            }
        }

        private void btn_SetWindowSizeReceive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckWindowSizeReceive())
                {
                    SetWindowSizeReceive();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool CheckWindowSizeReceive()
        {
            // Same blank-only check as the transmit window. Only the wording of the prompt
            // differs.
            if (string.IsNullOrEmpty(tb_WindowSizeReceive.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_WindowSizeReceive.Text);
                tb_WindowSizeReceive.Focus();
                return false;
            }
            return true;
        }

        private void SetWindowSizeReceive()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                FillWindowSizeReceive();
                if (iecHdlcSetupClass.SetWindowSizeReceive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_WindowSizeReceive.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_WindowSizeReceive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillWindowSizeReceive()
        {
            if (iecHdlcSetupClass != null)
            {
                // Same byte range as the transmit window: "255" is accepted and "256" overflows.
                iecHdlcSetupClass.WindowSizeReceive = Convert.ToByte(tb_WindowSizeReceive.Text.Trim());
            }
        }

        private void btn_ReadMaxInfoLengthTransmit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (ReadMaxInfoLengthTransmit())
                {
                    ShowMaxInfoLengthTransmit();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadMaxInfoLengthTransmit()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadMaxInfoLengthTransmit(dlmsOper))
                {
                    // MaxInfoFieldLengthTransmit is copied unchanged into Data, so the exported
                    // value matches what the meter returned.
                    Data.MaxInfoFieldLengthTransmit = iecHdlcSetupClass.MaxInfoFieldLengthTransmit;
                    ShowStatusText(Const.S_Read + " " + lab_MaxInfoLengthTransmit.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_MaxInfoLengthTransmit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowMaxInfoLengthTransmit()
        {
            if (iecHdlcSetupClass != null)
            {
                // Shown as the plain ushort value, for example "128".
                tb_MaxInfoLengthTransmit.Text = iecHdlcSetupClass.MaxInfoFieldLengthTransmit.ToString();
            }
        }

        private void btn_SetMaxInfoLengthTransmit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckMaxInfoLengthTransmitValid())
                {
                    SetMaxInfoLengthTransmit();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool CheckMaxInfoLengthTransmitValid()
        {
            // Only emptiness is checked. A value such as "99999" passes here and fails only when
            // it is converted.
            if (string.IsNullOrEmpty(tb_MaxInfoLengthTransmit.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_MaxInfoLengthTransmit.Text);
                tb_MaxInfoLengthTransmit.Focus();
                return false;
            }
            return true;
        }

        private void SetMaxInfoLengthTransmit()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                FillMaxInfoLengthTransmit();
                if (iecHdlcSetupClass.SetMaxInfoLengthTransmit(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_MaxInfoLengthTransmit.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_MaxInfoLengthTransmit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillMaxInfoLengthTransmit()
        {
            if (iecHdlcSetupClass != null)
            {
                // Parsed as ushort, 0 to 65535. "128" stores 128, while "65536" and "-1" both
                // throw OverflowException.
                iecHdlcSetupClass.MaxInfoFieldLengthTransmit = Convert.ToUInt16(tb_MaxInfoLengthTransmit.Text.Trim());
            }
        }

        private void btn_ReadMaxInfoLengthReceive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (ReadMaxInfoLengthReceive())
                {
                    ShowMaxInfoLengthReceive();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadMaxInfoLengthReceive()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadMaxInfoLengthReceive(dlmsOper))
                {
                    // Receive and transmit lengths are stored and written separately, so setting
                    // one never changes the other.
                    Data.MaxInfoFieldLengthReceive = iecHdlcSetupClass.MaxInfoFieldLengthReceive;
                    ShowStatusText(Const.S_Read + " " + lab_MaxInfoLengthReceive.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_MaxInfoLengthReceive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowMaxInfoLengthReceive()
        {
            if (iecHdlcSetupClass != null)
            {
                tb_MaxInfoLengthReceive.Text = iecHdlcSetupClass.MaxInfoFieldLengthReceive.ToString();
            }
        }

        private void btn_SetMaxInfoLengthReceive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckMaxInfoLengthReceiveValid())
                {
                    SetMaxInfoLengthReceive();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool CheckMaxInfoLengthReceiveValid()
        {
            if (string.IsNullOrEmpty(tb_MaxInfoLengthReceive.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_MaxInfoLengthReceive.Text);
                tb_MaxInfoLengthReceive.Focus();
                return false;
            }
            return true;
        }

        private void SetMaxInfoLengthReceive()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                FillMaxInfoLengthReceive();
                if (iecHdlcSetupClass.SetMaxInfoLengthReceive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_MaxInfoLengthReceive.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_MaxInfoLengthReceive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillMaxInfoLengthReceive()
        {
            if (iecHdlcSetupClass != null)
            {
                // Same ushort range as the transmit length, and the same exceptions for text that
                // is out of range or not a number.
                iecHdlcSetupClass.MaxInfoFieldLengthReceive = Convert.ToUInt16(tb_MaxInfoLengthReceive.Text.Trim());
            }
        }

        private void btn_ReadInterOctetTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (ReadInterOctetTimeOut())
                {
                    ShowInterOctetTimeOut();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadInterOctetTimeOut()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadInterOctetTimeOut(dlmsOper))
                {
                    // Copied unchanged, with no unit conversion, into Data.
                    Data.InterOctetTimeOut = iecHdlcSetupClass.InterOctetTimeOut;
                    ShowStatusText(Const.S_Read + " " + lab_InterOctetTimeOut.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_InterOctetTimeOut.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowInterOctetTimeOut()
        {
            if (iecHdlcSetupClass != null)
            {
                // The label gives the unit as milliseconds. The number is shown and written as-is,
                // with no scaling in either direction.
                tb_InterOctetTimeOut.Text = iecHdlcSetupClass.InterOctetTimeOut.ToString();
            }
        }

        private void btn_SetInterOctetTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckInterOctetTimeOutValid())
                {
                    SetInterOctetTimeOut();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool CheckInterOctetTimeOutValid()
        {
            if (string.IsNullOrEmpty(tb_InterOctetTimeOut.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_InterOctetTimeOut.Text);
                tb_InterOctetTimeOut.Focus();
                return false;
            }
            return true;
        }

        private void SetInterOctetTimeOut()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                // The parsed value replaces the setup object's InterOctetTimeOut before the write.
                // If the write fails, the object keeps the typed value while Data keeps the read
                // one.
                FillInterOctetTimeOut();
                if (iecHdlcSetupClass.SetInterOctetTimeOut(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_InterOctetTimeOut.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_InterOctetTimeOut.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillInterOctetTimeOut()
        {
            if (iecHdlcSetupClass != null)
            {
                // A timeout above 65535 cannot be entered; it throws OverflowException.
                iecHdlcSetupClass.InterOctetTimeOut = Convert.ToUInt16(tb_InterOctetTimeOut.Text.Trim());
            }
        }

        private void btn_ReadInactivityTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (ReadInactivityTimeOut())
                {
                    ShowInactivityTimeOut();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadInactivityTimeOut()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadInactivityTimeOut(dlmsOper))
                {
                    // Only this successful-read path updates Data.InactivityTimeOut.
                    Data.InactivityTimeOut = iecHdlcSetupClass.InactivityTimeOut;
                    ShowStatusText(Const.S_Read + " " + lab_InactivityTimeOut.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_InactivityTimeOut.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowInactivityTimeOut()
        {
            if (iecHdlcSetupClass != null)
            {
                // The label states seconds, and the number is used unscaled: 120 on screen is 120
                // in InactivityTimeOut.
                tb_InactivityTimeOut.Text = iecHdlcSetupClass.InactivityTimeOut.ToString();
            }
        }

        private void btn_SetInactivityTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckInactivityTimeOutValid())
                {
                    SetInactivityTimeOut();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetInactivityTimeOut()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                FillInactivityTimeOut();
                if (iecHdlcSetupClass.SetInactivityTimeOut(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_InactivityTimeOut.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_InactivityTimeOut.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillInactivityTimeOut()
        {
            if (iecHdlcSetupClass != null)
            {
                // Same ushort parsing as the other timeout.
                iecHdlcSetupClass.InactivityTimeOut = Convert.ToUInt16(tb_InactivityTimeOut.Text.Trim());
            }
        }

        private bool CheckInactivityTimeOutValid()
        {
            // Blank-only check, like the other text fields. This method sits after its caller,
            // which makes no difference in C#.
            if (string.IsNullOrEmpty(tb_InactivityTimeOut.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_InactivityTimeOut.Text);
                tb_InactivityTimeOut.Focus();
                return false;
            }
            return true;
        }

        private void btn_ReadDeviceAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (ReadDeviceAddress())
                {
                    ShowDeviceAddress();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        private bool ReadDeviceAddress()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                if (iecHdlcSetupClass.ReadDeviceAddress(dlmsOper))
                {
                    // The device address is the last value read by the Read button and by a batch
                    // Read.
                    Data.DeviceAddress = iecHdlcSetupClass.DeviceAddress;
                    ShowStatusText(Const.S_Read + " " + lab_DeviceAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lab_DeviceAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        
        private void ShowDeviceAddress()
        {
            if (iecHdlcSetupClass != null)
            {
                // Shown as decimal text, even though the Set button for it starts hidden and is
                // revealed only by some build flags in the Load handler.
                tb_DeviceAddress.Text = iecHdlcSetupClass.DeviceAddress.ToString();
            }
        }

        private void btn_SetDeviceAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckDeviceAddressValid())
                {
                    SetDeviceAddress();
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool CheckDeviceAddressValid()
        {
            if (string.IsNullOrEmpty(tb_DeviceAddress.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_DeviceAddress.Text);
                tb_DeviceAddress.Focus();
                return false;
            }
            return true;
        }

        private void SetDeviceAddress()
        {
            if (iecHdlcSetupClass != null && dlmsOper != null)
            {
                FillDeviceAddress();
                // If the meter rejects the write, the DLMS error message is shown, and the typed
                // address stays in the setup object.
                if (iecHdlcSetupClass.SetDeviceAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lab_DeviceAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lab_DeviceAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillDeviceAddress()
        {
            if (iecHdlcSetupClass != null)
            {
                // Parsed as ushort. Any address accepted here is left for the meter to judge in
                // SetDeviceAddress.
                iecHdlcSetupClass.DeviceAddress = Convert.ToUInt16(tb_DeviceAddress.Text.Trim());
            }
        }

        private void tb_WindowSizeTransmit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The designer wires this handler to all six numeric text boxes, not only the transmit
            // window. Global.CheckNumber decides which key presses get through.
            Global.CheckNumber(sender, e);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // The nested handlers receive this same button as sender, so Global.Start and
            // Global.End also run inside each of them on this button before the outer End runs.
            Global.Start((Button)sender, this);
            try
            {
                // The call order fixes the order of meter requests: comm speed first, device
                // address last. Each nested handler catches its own exceptions, so one failing
                // read is reported and the rest still run. The outer catch only sees failures from
                // the nested Start or End calls.
                btn_ReadCommSpeed_Click(sender, e);
                btn_ReadWindowSizeTransmit_Click(sender, e);
                btn_ReadWindowSizeReceive_Click(sender, e);
                btn_ReadMaxInfoLengthTransmit_Click(sender, e);
                btn_ReadMaxInfoLengthReceive_Click(sender, e);
                btn_ReadInterOctetTimeOut_Click(sender, e);
                btn_ReadInactivityTimeOut_Click(sender, e);
                btn_ReadDeviceAddress_Click(sender, e);
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void buttonSavetofile_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // On Deer builds nothing is saved; only the Start/End bracketing runs.
                if (!Global.IsDeerVersion)
                {
                    SmartMarsConfig marsconfig = SmartSetXML.GetInstant().MarsConfig;
                    ShowStatusText("");
                    // Stores only the comm speed, using the combo box's display text rather than
                    // the index: "(5)9600", or a plain number written by ShowCommSpeed.
                    marsconfig._IECHDLCSetup._CommSpeed = cb_CommSpeed.Text;
                    SmartSetXML.Save();
                    // The reported path comes from GetDefXMLPath and is shown after Save has
                    // returned without throwing.
                    ShowStatusText("Save IEC HDLC Config OK(Path:" + SmartSetXML.GetDefXMLPath() + ")");
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void IecHdlcForm_Load(object sender, EventArgs e)
        {
            // Global flags and iecHdlcSetupClass are consulted only at run time; in the designer
            // the whole block is skipped.
            if (!DesignMode)
            {
                // The designer already hides every Set button except comm speed's. The checks
                // below run in sequence, and later checks win: a build that is both Dolphin and
                // SMR5 ends with the device-address Set shown and the comm-speed Set hidden.
                if (Global.IsRoseVersion)
                {
                    // Compared after the constructor, so a Mars oBis substitution has already been
                    // applied when this runs.
                    if (iecHdlcSetupClass.oBis == "0001160000FF")
                    {
                        btn_SetDeviceAddress.Visible = true;
                    }
                }

                if (Global.IsDolphinVersion)
                {
                    btn_SetDeviceAddress.Visible = true;
                }

                // Both branches hide the two XML buttons, so they stay hidden after Load on every
                // build. The Deer branch also shows the device-address Set and hides the
                // comm-speed and inactivity Set buttons.
                if (Global.IsDeerVersion)
                {
                    buttonSavetofile.Visible = false;
                    btnLoadFromXML.Visible = false;
                    btn_SetDeviceAddress.Visible = true;
                    btn_SetCommSpeed.Visible = false;
                    btn_SetInactivityTimeOut.Visible = false;
                }
                else
                {
                    buttonSavetofile.Visible = false;
                    btnLoadFromXML.Visible = false;
                }

                // Runs after the Deer/else choice, so it hides these two Set buttons whatever the
                // earlier checks did.
                if ((Global.IsSMR5Version) || (Global.IsMars02Version))
                {
                    btn_SetCommSpeed.Visible = false;
                    btn_SetInactivityTimeOut.Visible = false;
                }
            }
        }


        private void btnLoadFromXML_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Reloads the XML configuration through SmartSetXML.LoadXml with a new MeterClass
                // and reports the default path. Deer builds skip this step.
                if (!Global.IsDeerVersion)
                {
                    SmartMarsConfig marsconfig = SmartSetXML.LoadXml(new MeterClass()).MarsConfig;
                    ShowStatusText("Load OK(Path:" + SmartSetXML.GetDefXMLPath() + ")");
                }
            }
            catch (Exception ec)
            {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        #region About MultiBatch

        /// <summary>
        /// Batch entry point. Read fills Data by running the eight Read* methods without touching
        /// the controls, Export turns Data into XML, and other messages do nothing. Nothing is
        /// caught here, so an exception from a read or an XML call reaches the caller and stops the
        /// remaining steps.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement rootElement = null;
            XmlElement valueElement = null;

            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    // Return values are ignored. A read that returns false keeps the previous Data
                    // value for that field and is visible only through the status text, and the
                    // next read still runs.
                    ReadCommSpeed();
                    ReadWindowSizeTransmit();
                    ReadWindowSizeReceive();
                    ReadMaxInfoLengthTransmit();
                    ReadMaxInfoLengthReceive();
                    ReadInterOctetTimeOut();
                    ReadInactivityTimeOut();
                    ReadDeviceAddress();
                    break;


                case MultiBatchFormMessage.Export:
                    // Builds one <Data> element holding an Item with Name and Value attributes for
                    // each field. All nodes are created in the base form's ResultXml document.
                    rootElement = ResultXml.CreateElement("Data");
                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "CommSpeed");
                    // Same mapping as ShowCommSpeed but taken from Data: 7 exports "(7)38400" and
                    // 15 exports "15".
                    if (Data.CommSpeed >= cb_CommSpeed.Items.Count || Data.CommSpeed < 0)
                    {
                        valueElement.SetAttribute("Value", Data.CommSpeed.ToString());
                    }
                    else
                    {
                        valueElement.SetAttribute("Value", cb_CommSpeed.Items[Data.CommSpeed].ToString());
                    }
                    rootElement.AppendChild(valueElement);

                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "WindowSizeTransmit");
                    valueElement.SetAttribute("Value", Data.WindowSizeTransmit.ToString());
                    rootElement.AppendChild(valueElement);

                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "WindowSizeReceive");
                    valueElement.SetAttribute("Value", Data.WindowSizeReceive.ToString());
                    rootElement.AppendChild(valueElement);

                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "MaxInfoFieldLengthTransmit");
                    valueElement.SetAttribute("Value", Data.MaxInfoFieldLengthTransmit.ToString());
                    rootElement.AppendChild(valueElement);

                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "MaxInfoFieldLengthReceive");
                    valueElement.SetAttribute("Value", Data.MaxInfoFieldLengthReceive.ToString());
                    rootElement.AppendChild(valueElement);

                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "InterOctetTimeOut");
                    valueElement.SetAttribute("Value", Data.InterOctetTimeOut.ToString());
                    rootElement.AppendChild(valueElement);

                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "InactivityTimeOut");
                    valueElement.SetAttribute("Value", Data.InactivityTimeOut.ToString());
                    rootElement.AppendChild(valueElement);

                    valueElement = ResultXml.CreateElement("Item");
                    valueElement.SetAttribute("Name", "DeviceAddress");
                    valueElement.SetAttribute("Value", Data.DeviceAddress.ToString());
                    rootElement.AppendChild(valueElement);

                    // Appended once per Export message, so two Export messages add two <Data>
                    // elements.
                    ResultElement.AppendChild(rootElement);
                    break;
            }
        }

        /// <summary>
        /// 批处理获取表单数据
        /// </summary>
        /// <returns></returns>
        public override object GetMultiBatchData()
        {
            // Boxing copies the struct, so later reads on this form do not change the object
            // already handed out.
            return Data;
        }

        /// <summary>
        /// 批处理表单设置数据
        /// </summary>
        /// <param name="data"></param>
        public override void SetMultiBatchData(object data)
        {
            // Unboxes a copy into Data. An object that is not a boxed DataStruct throws
            // InvalidCastException, and null throws NullReferenceException. Only Data changes; the
            // controls and iecHdlcSetupClass keep their values until the next read or Set.
            Data = (DataStruct)data;
        }
        #endregion

    }
}
