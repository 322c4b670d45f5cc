/*
 * Lets a user read and write eleven attributes of a ZigBee SAS start-up object on a meter, either
 * one at a time or all at once. Each attribute has a Read handler and a Set handler. The Read
 * handler calls the start-up object's Read method with the shared DLMSOperator and, on success,
 * copies the property into a text box or checkbox. The Set handler may first check that the box is
 * not empty, then converts the text into the property and calls the matching Set method. The
 * start-up object and the operator come in through the constructor and are the only non-control
 * fields every handler shares. Outcomes go to ShowStatusText, built from the control's caption,
 * Const strings and, on failure, the operator's ErrorMessage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Util;
using BLL;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    /// <summary>
    /// Relies on ShowStatusText and onDelagateClose, which it inherits from BasicForm. It does
    /// meter work only when the two-argument constructor has set both fields below. With the
    /// parameterless constructor the start-up object stays null, and every Read, Show, Set and Fill
    /// method then returns or exits without a meter call.
    /// </summary>
    public class ZigBeeSASStartupForm_dlms : BasicForm
    {
        /// <summary>
        /// Holds the attribute values that pass between the page and the meter. After a successful
        /// Read call the form takes the value from the matching property. Before each Set call it
        /// stores the page value into that property. Each Read, Show, Set and Fill method tests
        /// this field for null before using it.
        /// </summary>
        ZigBeeSASStartupClass_dlms zigBeeSASStartupClass;
        /// <summary>
        /// Passed to all 22 Read and Set calls on the start-up object. On a false result its
        /// GetClassDLMS.ErrorMessage is appended to the failure status, so it is used on both the
        /// success and failure paths.
        /// </summary>
        DLMSOperator dlmsOper;

        #region Constructor functions
        /// <summary>
        /// Creates the controls only and leaves both fields null. The Read and Set methods then
        /// return false without status text, but the emptiness checks still run and can show their
        /// prompt.
        /// </summary>
        public ZigBeeSASStartupForm_dlms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls first, then stores the two shared references. Neither argument is
        /// checked here, and a null start-up object turns every Read and Set into a silent false.
        /// </summary>
        public ZigBeeSASStartupForm_dlms(ZigBeeSASStartupClass_dlms zigBeeSASStartup,DLMSOperator dlms)
        {
            InitializeComponent();
            this.zigBeeSASStartupClass = zigBeeSASStartup;
            this.dlmsOper = dlms;
        }

        #endregion

        /// <summary>
        /// Direct exit shortcut function for event
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // If nothing has subscribed to the close delegate, Exit does nothing. The form never
            // calls Close itself in this handler.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>   
        /// Refresh the shortaddress from meter    
        /// </summary>
        private void btn_ReadShortAddress_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the meter call with the clicked button and this
            // form. End sits in finally, so it runs whether ReadShortAddress returns true, returns
            // false or throws. All 22 per-attribute handlers use this same bracket.
            Global.Start(sender as Button, this);
            try
            {
                ReadShortAddress();
            }
            catch (System.Exception ex)
            {
                // Exceptions from the meter call or from building a message stop here and appear
                // as an error status instead of propagating. This is what lets the bulk Read and
                // Set handlers carry on with the next attribute after one fails.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the ShortAddress from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadShortAddress()
        {
            // With no start-up object the method skips straight to return false and shows no
            // status. The click handler ignores the return value either way.
            if (zigBeeSASStartupClass != null)
            {
                // The value read comes back through the start-up object rather than the return
                // value. A true result is followed by ShowShortAddress, which takes it from the
                // ShortAddress property.
                if (zigBeeSASStartupClass.ReadShortAddress(dlmsOper))
                {
                    // The box is updated before success is reported. On a false result or an
                    // exception the box keeps whatever it held before.
                    ShowShortAddress();
                    // The caption is part of the message. With the designer caption this yields
                    // Const.S_Read + "Short_address " + Const.S_Succ, so renaming the label
                    // changes the status wording.
                    ShowStatusText(Const.S_Read + lab_ShortAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // On failure the operator's last error text follows a colon: Const.S_Read +
                    // "Short_address " + Const.S_Fail + ":" + ErrorMessage, shown with
                    // en_state.en_error.
                    ShowStatusText(Const.S_Read + lab_ShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the ShortAddress in the page 
        /// </summary>
        private void ShowShortAddress()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Shown with default ToString formatting. FillShortAddress converts the same
                // decimal text back, so a value read and then set unchanged round-trips.
                tb_ShortAddress.Text = zigBeeSASStartupClass.ShortAddress.ToString();
            }
        }

        /// <summary>   
        /// Set the shortaddress to meter    
        /// </summary>
        private void btn_SetShortAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // An empty box makes the check return false, and SetShortAddress is skipped
                // entirely. Global.End still runs in the finally block.
                if (CheckShortAddressValid())
                {
                    SetShortAddress();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Check the ShortAddress is valid
        /// </summary>
        /// <returns>check result</returns>
        private bool CheckShortAddressValid()
        {
            // Only null or empty text is rejected here. Text such as " ", "12a" or "70000" passes
            // this check and fails later in FillShortAddress's conversion, which shows up as an
            // error status instead of this prompt.
            if (string.IsNullOrEmpty(tb_ShortAddress.Text))
            {
                // The prompt reuses the caption; with the designer text it reads "Please enter
                // Short_address".
                DialogForm.Msg("Please enter " + lab_ShortAddress.Text);
                // Focus moves to the empty box so the user can type at once. The false result then
                // makes the click handler skip the write.
                tb_ShortAddress.Focus();
                return false;
            }
            return true;
        }

        /// <summary> 
        /// Set the ShortAddress to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetShortAddress()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Fill must come before the Set call. SetShortAddress receives only dlmsOper, so
                // the start-up object's property is the only path the new value takes. If the
                // conversion throws, the Set call is never reached.
                FillShortAddress();
                if (zigBeeSASStartupClass.SetShortAddress(dlmsOper))
                {
                    // Success is reported with Const.S_Set. The box is not re-read from the meter
                    // afterwards, so it shows the value that was sent.
                    ShowStatusText(Const.S_Set + lab_ShortAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the ShortAddress with value got from page 
        /// </summary>
        private void FillShortAddress()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Convert.ToUInt16 parses decimal text into the range 0 to 65535. For example,
                // "4660" gives 4660, "65536" or "-1" throws OverflowException, and "12a" throws
                // FormatException; the click handler shows either exception as an error status.
                zigBeeSASStartupClass.ShortAddress = Convert.ToUInt16(tb_ShortAddress.Text);
            }
        }

        /// <summary>   
        /// Refresh the ExtenedPanId from meter    
        /// </summary>
        private void btn_ReadExtenedPanId_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadExtenedPanId();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the ExtenedPanId from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadExtenedPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadExtenedPanId(dlmsOper))
                {
                    // Read success for ExtenedPanId follows the same order as ShortAddress: show
                    // the value, then report.
                    ShowExtenedPanId();
                    ShowStatusText(Const.S_Read + lab_ExtenedPanId.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ExtenedPanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the ExtenedPanId in the page 
        /// </summary>
        private void ShowExtenedPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                // ExtenedPanId is a string on the start-up object, so it is shown exactly as the
                // object holds it, with no numeric formatting.
                tb_ExtenedPanId.Text = zigBeeSASStartupClass.ExtenedPanId;
            }
        }

        /// <summary>   
        /// Set the ExtenedPanId to meter    
        /// </summary>
        private void btn_SetExtenedPanId_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Unlike the numeric attributes, no emptiness check runs before this Set. An empty
                // box is stored as an empty string and passed on through SetExtenedPanId.
                SetExtenedPanId();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the ExtenedPanId to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetExtenedPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                // The text is stored before the Set call because the call itself carries only
                // dlmsOper.
                FillExtenedPanId();
                if (zigBeeSASStartupClass.SetExtenedPanId(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ExtenedPanId.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ExtenedPanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the ExtenedPanId with value got from page 
        /// </summary>
        private void FillExtenedPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Copies the box text verbatim, including any spaces. The form does not parse or
                // validate it.
                zigBeeSASStartupClass.ExtenedPanId = tb_ExtenedPanId.Text;
            }
        }

        /// <summary>   
        /// Refresh the PanId from meter    
        /// </summary>
        private void btn_ReadPanId_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadPanId();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the PanId from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadPanId(dlmsOper))
                {
                    // A successful PanId read refreshes tb_PanId before the status line is
                    // written.
                    ShowPanId();
                    ShowStatusText(Const.S_Read + lab_PanId.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the PanId in the page 
        /// </summary>
        private void ShowPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Shown with default ToString and read back by FillPanId through Convert.ToUInt16,
                // so the box round-trips decimal values from 0 to 65535.
                tb_PanId.Text = zigBeeSASStartupClass.PanId.ToString();
            }
        }

        /// <summary>   
        /// Set the PanId to meter    
        /// </summary>
        private void btn_SetPanId_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // An empty PanId box stops here with a prompt. Non-empty text goes on to the
                // 16-bit conversion in FillPanId.
                if (CheckPanIdValid())
                {
                    SetPanId();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Check the PanId is valid
        /// </summary>
        /// <returns>check result</returns>
        private bool CheckPanIdValid()
        {
            if (string.IsNullOrEmpty(tb_PanId.Text))
            {
                DialogForm.Msg("Please enter " + lab_PanId.Text);
                tb_PanId.Focus();
                return false;
            }
            return true;
        }

        /// <summary> 
        /// Set the PanId to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                // If FillPanId throws on bad text, SetPanId is skipped and the exception reaches
                // the click handler's catch.
                FillPanId();
                if (zigBeeSASStartupClass.SetPanId(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PanId.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_PanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the PanId with value got from page 
        /// </summary>
        private void FillPanId()
        {
            if (zigBeeSASStartupClass != null)
            {
                // This is the same 16-bit parse as the short address. Text from "0" to "65535"
                // converts; larger, signed or non-digit text throws before SetPanId runs.
                zigBeeSASStartupClass.PanId = Convert.ToUInt16(tb_PanId.Text);
            }
        }

        /// <summary>   
        /// Refresh the ChannelMask from meter    
        /// </summary>
        private void btn_ReadChannelMask_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadChannelMask();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the ChannelMask from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadChannelMask()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadChannelMask(dlmsOper))
                {
                    // The ChannelMask read follows the show-then-report order of the other
                    // attributes.
                    ShowChannelMask();
                    ShowStatusText(Const.S_Read + lab_ChannelMask.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ChannelMask.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the ChannelMask in the page 
        /// </summary>
        private void ShowChannelMask()
        {
            if (zigBeeSASStartupClass != null)
            {
                // The mask is shown as a decimal number, not as hex or bits. A value with only bit
                // 11 set appears as 2048.
                tb_ChannelMask.Text = zigBeeSASStartupClass.ChannelMask.ToString();
            }
        }

        /// <summary>   
        /// Set the ChannelMask to meter    
        /// </summary>
        private void btn_SetChannelMask_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckChannelMaskValid())
                {
                    // Runs only after CheckChannelMaskValid has found non-empty text.
                    SetChannelMask();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the ChannelMask to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetChannelMask()
        {
            if (zigBeeSASStartupClass != null)
            {
                FillChannelMask();
                if (zigBeeSASStartupClass.SetChannelMask(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ChannelMask.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ChannelMask.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the ChannelMask with value got from page 
        /// </summary>
        private void FillChannelMask()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Convert.ToUInt32 accepts decimal text up to 4294967295. To set bits 11 and 12
                // the user types 6144 (2048 + 4096), while "0x1800" throws FormatException.
                zigBeeSASStartupClass.ChannelMask = Convert.ToUInt32(tb_ChannelMask.Text);
            }
        }

        /// <summary> 
        /// Check the ChannelMask is valid
        /// </summary>
        /// <returns>check result</returns>
        private bool CheckChannelMaskValid()
        {
            // Like the other checks, this rejects only null or empty text. The range is enforced
            // by Convert.ToUInt32 in FillChannelMask.
            if (string.IsNullOrEmpty(tb_ChannelMask.Text))
            {
                DialogForm.Msg("Please enter " + lab_ChannelMask.Text);
                tb_ChannelMask.Focus();
                return false;
            }
            return true;
        }

        /// <summary>   
        /// Refresh the ProtocolVersion from meter    
        /// </summary>
        private void btn_ReadProtocolVersion_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadProtocolVersion();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the ProtocolVersion from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadProtocolVersion()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadProtocolVersion(dlmsOper))
                {
                    ShowProtocolVersion();
                    ShowStatusText(Const.S_Read + lab_ProtocolVersion.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ProtocolVersion.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the ProtocolVersion in the page 
        /// </summary>
        private void ShowProtocolVersion()
        {
            if (zigBeeSASStartupClass != null)
            {
                // ProtocolVersion is shown with ToString and converted back with Convert.ToByte,
                // so valid box values run from 0 to 255.
                tb_ProtocolVersion.Text = zigBeeSASStartupClass.ProtocolVersion.ToString();
            }
        }

        /// <summary>   
        /// Set the ProtocolVersion to meter    
        /// </summary>
        private void btn_SetProtocolVersion_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckProtocolVersionValid())
                {
                    // Skipped when the box is empty, in which case the prompt from
                    // CheckProtocolVersionValid is shown instead.
                    SetProtocolVersion();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the ProtocolVersion to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetProtocolVersion()
        {
            if (zigBeeSASStartupClass != null)
            {
                // The byte conversion runs before SetProtocolVersion, so an out-of-range entry
                // stops the write before the Set call.
                FillProtocolVersion();
                if (zigBeeSASStartupClass.SetProtocolVersion(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ProtocolVersion.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ProtocolVersion.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the ProtocolVersion with value got from page 
        /// </summary>
        private void FillProtocolVersion()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Convert.ToByte limits the value to 0..255. "3" gives 3 and "300" throws
                // OverflowException. No KeyPress handler is attached to this box, so a non-digit
                // entry such as "v3" reaches this line and throws FormatException.
                zigBeeSASStartupClass.ProtocolVersion = Convert.ToByte(tb_ProtocolVersion.Text);
            }
        }

        /// <summary> 
        /// Check the ProtocolVersion is valid
        /// </summary>
        /// <returns>check result</returns>
        private bool CheckProtocolVersionValid()
        {
            if (string.IsNullOrEmpty(tb_ProtocolVersion.Text))
            {
                DialogForm.Msg("Please enter " + lab_ProtocolVersion.Text);
                tb_ProtocolVersion.Focus();
                return false;
            }
            return true;
        }

        /// <summary>   
        /// Refresh the StackProfile from meter    
        /// </summary>
        private void btn_ReadStackProfile_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadStackProfile();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the StackProfile from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadStackProfile()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadStackProfile(dlmsOper))
                {
                    ShowStackProfile();
                    ShowStatusText(Const.S_Read + lab_StackProfile.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_StackProfile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the StackProfile in the page 
        /// </summary>
        private void ShowStackProfile()
        {
            if (zigBeeSASStartupClass != null)
            {
                // StackProfile is shown in decimal and written back through the same byte
                // conversion.
                tb_StackProfile.Text = zigBeeSASStartupClass.StackProfile.ToString();
            }
        }

        /// <summary>   
        /// Set the StackProfile to meter    
        /// </summary>
        private void btn_SetStackProfile_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckStackProfileValid())
                {
                    SetStackProfile();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the StackProfile to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetStackProfile()
        {
            if (zigBeeSASStartupClass != null)
            {
                FillStackProfile();
                if (zigBeeSASStartupClass.SetStackProfile(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_StackProfile.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_StackProfile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the StackProfile with value got from page 
        /// </summary>
        private void FillStackProfile()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Uses the byte range 0..255. This box shares tb_ShortAddress_KeyPress, so its key
                // presses also pass through Global.CheckNumber before the text reaches this
                // conversion.
                zigBeeSASStartupClass.StackProfile = Convert.ToByte(tb_StackProfile.Text);
            }
        }

        /// <summary> 
        /// Check the StackProfile is valid
        /// </summary>
        /// <returns>check result</returns>
        private bool CheckStackProfileValid()
        {
            if (string.IsNullOrEmpty(tb_StackProfile.Text))
            {
                DialogForm.Msg("Please enter " + lab_StackProfile.Text);
                tb_StackProfile.Focus();
                return false;
            }
            return true;
        }

        /// <summary>   
        /// Refresh the StartUpControl from meter    
        /// </summary>
        private void btn_ReadStartUpControl_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadStartUpControl();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the StartUpControl from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadStartUpControl()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadStartUpControl(dlmsOper))
                {
                    ShowStartUpControl();
                    ShowStatusText(Const.S_Read + lab_StartUpControl.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_StartUpControl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the StartUpControl in the page 
        /// </summary>
        private void ShowStartUpControl()
        {
            if (zigBeeSASStartupClass != null)
            {
                // StartUpControl is shown with default ToString and re-parsed as a byte on Set.
                tb_StartUpControl.Text = zigBeeSASStartupClass.StartUpControl.ToString();
            }
        }

        /// <summary>   
        /// Set the StartUpControl to meter    
        /// </summary>
        private void btn_SetStartUpControl_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckStartUpControlValid())
                {
                    SetStartUpControl();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the StartUpControl to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetStartUpControl()
        {
            if (zigBeeSASStartupClass != null)
            {
                FillStartUpControl();
                if (zigBeeSASStartupClass.SetStartUpControl(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_StartUpControl.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_StartUpControl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the StartUpControl with value got from page 
        /// </summary>
        private void FillStartUpControl()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Another byte field parsed from decimal text. Like ProtocolVersion, its box has
                // no KeyPress handler, so this conversion is the only check on its content.
                zigBeeSASStartupClass.StartUpControl = Convert.ToByte(tb_StartUpControl.Text);
            }
        }

        /// <summary> 
        /// Check the StartUpControl is valid
        /// </summary>
        /// <returns>check result</returns>
        private bool CheckStartUpControlValid()
        {
            if (string.IsNullOrEmpty(tb_StartUpControl.Text))
            {
                DialogForm.Msg("Please enter " + lab_StartUpControl.Text);
                tb_StartUpControl.Focus();
                return false;
            }
            return true;
        }

        /// <summary>   
        /// Refresh the TrustCenterAddress from meter    
        /// </summary>
        private void btn_ReadTrustCenterAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadTrustCenterAddress();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the TrustCenterAddress from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadTrustCenterAddress()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadTrustCenterAddress(dlmsOper))
                {
                    ShowTrustCenterAddress();
                    ShowStatusText(Const.S_Read + lab_TrustCenterAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_TrustCenterAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the TrustCenterAddress in the page 
        /// </summary>
        private void ShowTrustCenterAddress()
        {
            if (zigBeeSASStartupClass != null)
            {
                // The controls use the name TrustCenterAddress, but the start-up object's property
                // is TrustCentreAdress; search for both spellings when tracing this attribute. The
                // value is a string shown as held.
                tb_TrustCenterAddress.Text = zigBeeSASStartupClass.TrustCentreAdress;
            }
        }

        /// <summary>   
        /// Set the TrustCenterAddress to meter    
        /// </summary>
        private void btn_SetTrustCenterAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // No check runs first, so an empty address box is stored as an empty string and
                // passed to SetTrustCenterAddress.
                SetTrustCenterAddress();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the TrustCenterAddress to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetTrustCenterAddress()
        {
            if (zigBeeSASStartupClass != null)
            {
                FillTrustCenterAddress();
                if (zigBeeSASStartupClass.SetTrustCenterAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_TrustCenterAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_TrustCenterAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the TrustCenterAddress with value got from page 
        /// </summary>
        private void FillTrustCenterAddress()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Copies the box text unchanged; the form applies no format to the address.
                zigBeeSASStartupClass.TrustCentreAdress = tb_TrustCenterAddress.Text;
            }
        }

        /// <summary>   
        /// Refresh the LinkKey from meter    
        /// </summary>
        private void btn_ReadLinkKey_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadLinkKey();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the LinkKey from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadLinkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadLinkKey(dlmsOper))
                {
                    ShowLinkKey();
                    ShowStatusText(Const.S_Read + lab_LinkKey.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_LinkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the LinkKey in the page 
        /// </summary>
        private void ShowLinkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                // LinkKey is a string both ways, displayed in an ordinary text box as the start-up
                // object holds it.
                tb_LinkKey.Text = zigBeeSASStartupClass.LinkKey;
            }
        }

        /// <summary>   
        /// Set the LinkKey to meter    
        /// </summary>
        private void btn_SetLinkKey_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Runs without prior validation, like the other string attributes, so empty text
                // is passed on.
                SetLinkKey();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the LinkKey to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetLinkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                FillLinkKey();
                if (zigBeeSASStartupClass.SetLinkKey(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_LinkKey.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_LinkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the LinkKey with value got from page 
        /// </summary>
        private void FillLinkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Stores the key text exactly as typed before SetLinkKey is called.
                zigBeeSASStartupClass.LinkKey = tb_LinkKey.Text;
            }
        }

        /// <summary>   
        /// Refresh the NetworkKey from meter    
        /// </summary>
        private void btn_ReadNetworkKey_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadNetworkKey();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the NetworkKey from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadNetworkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadNetworkKey(dlmsOper))
                {
                    ShowNetworkKey();
                    ShowStatusText(Const.S_Read + lab_NetworkKey.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_NetworkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the NetworkKey in the page 
        /// </summary>
        private void ShowNetworkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                // NetworkKey follows the same string handling as LinkKey: no conversion on read.
                tb_NetworkKey.Text = zigBeeSASStartupClass.NetworkKey;
            }
        }

        /// <summary>   
        /// Set the NetworkKey to meter    
        /// </summary>
        private void btn_SetNetworkKey_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // No emptiness check runs, so whatever the box holds, including nothing, becomes
                // the value passed to SetNetworkKey.
                SetNetworkKey();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the NetworkKey to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetNetworkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                FillNetworkKey();
                if (zigBeeSASStartupClass.SetNetworkKey(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_NetworkKey.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_NetworkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the NetworkKey with value got from page 
        /// </summary>
        private void FillNetworkKey()
        {
            if (zigBeeSASStartupClass != null)
            {
                // Stores the key text verbatim into the start-up object.
                zigBeeSASStartupClass.NetworkKey = tb_NetworkKey.Text;
            }
        }

        /// <summary>   
        /// Refresh the UseInsecureJoin from meter    
        /// </summary>
        private void btn_ReadUseInsecureJoin_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadUseInsecureJoin();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Read the UseInsecureJoin from meter and return result
        /// </summary>
        /// <returns>read result</returns>
        private bool ReadUseInsecureJoin()
        {
            if (zigBeeSASStartupClass != null)
            {
                if (zigBeeSASStartupClass.ReadUseInsecureJoin(dlmsOper))
                {
                    ShowUseInsecureJoin();
                    // This attribute has no label. The checkbox's own Text, "Use_insecure_join" in
                    // the designer, names it in the status messages.
                    ShowStatusText(Const.S_Read + ck_UseInsecureJoin.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + ck_UseInsecureJoin.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Show the UseInsecureJoin in the page 
        /// </summary>
        private void ShowUseInsecureJoin()
        {
            if (zigBeeSASStartupClass != null)
            {
                // UseInsecureJoin is a bool mapped straight onto Checked, so this attribute needs
                // no conversion in either direction.
                ck_UseInsecureJoin.Checked = zigBeeSASStartupClass.UseInsecureJoin;
            }
        }

        /// <summary>   
        /// Set the UseInsecureJoin to meter    
        /// </summary>
        private void btn_SetUseInsecureJoin_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // No validity check is needed because Checked can only be true or false.
                SetUseInsecureJoin();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary> 
        /// Set the UseInsecureJoin to meter and return result
        /// </summary>
        /// <returns>set result</returns>
        private bool SetUseInsecureJoin()
        {
            if (zigBeeSASStartupClass != null)
            {
                // FillseInsecureJoin copies Checked into the start-up object before
                // SetUseInsecureJoin is called.
                FillseInsecureJoin();
                if (zigBeeSASStartupClass.SetUseInsecureJoin(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + ck_UseInsecureJoin.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + ck_UseInsecureJoin.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary> 
        /// Fill the UseInsecureJoin with value got from page 
        /// </summary>
        private void FillseInsecureJoin()
        {
            if (zigBeeSASStartupClass != null)
            {
                // The checkbox state is the value written; an unchecked box sends false.
                zigBeeSASStartupClass.UseInsecureJoin = ck_UseInsecureJoin.Checked;
            }
        }

        /// <summary>
        /// Shared KeyPress handler. The designer attaches it to tb_ShortAddress, tb_PanId,
        /// tb_ChannelMask and tb_StackProfile, so despite its name, a change here affects all four
        /// boxes. It hands all the handling to Global.CheckNumber.
        /// </summary>
        private void tb_ShortAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Bulk read that calls the eleven per-attribute Read handlers in screen order, top to
        /// bottom. Each handler has its own try/catch/finally, so a failure on one attribute is
        /// reported and the next is still tried.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {                        
            // The bulk button's own sender is forwarded, so Global.Start and Global.End receive
            // btn_read for every attribute. btn_read has no Tag, whereas each per-attribute Read
            // button has Tag "1".
            btn_ReadShortAddress_Click(sender, e);
            btn_ReadExtenedPanId_Click(sender, e);
            btn_ReadPanId_Click(sender, e);
            btn_ReadChannelMask_Click(sender, e);
            btn_ReadProtocolVersion_Click(sender, e);
            btn_ReadStackProfile_Click(sender, e);
            btn_ReadStartUpControl_Click(sender, e);
            btn_ReadTrustCenterAddress_Click(sender, e);
            btn_ReadLinkKey_Click(sender, e);
            btn_ReadNetworkKey_Click(sender, e);
            btn_ReadUseInsecureJoin_Click(sender, e);
        }

        /// <summary>
        /// Bulk write in the same top-to-bottom order. An empty numeric box shows its prompt and
        /// skips only that attribute, and the remaining Set handlers still run. Empty string boxes
        /// are sent as empty strings.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // btn_Set is forwarded as sender; it carries Tag "2", the same as the per-attribute
            // Set buttons.
            btn_SetShortAddress_Click(sender, e);
            btn_SetExtenedPanId_Click(sender, e);
            btn_SetPanId_Click(sender, e);
            btn_SetChannelMask_Click(sender, e);
            btn_SetProtocolVersion_Click(sender, e);
            btn_SetStackProfile_Click(sender, e);
            btn_SetStartUpControl_Click(sender, e);
            btn_SetTrustCenterAddress_Click(sender, e);
            btn_SetLinkKey_Click(sender, e);
            btn_SetNetworkKey_Click(sender, e);
            btn_SetUseInsecureJoin_Click(sender, e);
        }

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container when disposing. The child controls are disposed by
            // base.Dispose through the form's control collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form's own cleanup is never
            // skipped.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_exit = new System.Windows.Forms.Button();
            this.gb_ZigBeeTunnelSetupObject = new System.Windows.Forms.GroupBox();
            this.ck_UseInsecureJoin = new System.Windows.Forms.CheckBox();
            this.tb_NetworkKey = new System.Windows.Forms.TextBox();
            this.btn_ReadUseInsecureJoin = new System.Windows.Forms.Button();
            this.btn_SetUseInsecureJoin = new System.Windows.Forms.Button();
            this.btn_ReadNetworkKey = new System.Windows.Forms.Button();
            this.btn_SetNetworkKey = new System.Windows.Forms.Button();
            this.lab_NetworkKey = new System.Windows.Forms.Label();
            this.btn_ReadLinkKey = new System.Windows.Forms.Button();
            this.btn_SetLinkKey = new System.Windows.Forms.Button();
            this.tb_LinkKey = new System.Windows.Forms.TextBox();
            this.lab_LinkKey = new System.Windows.Forms.Label();
            this.tb_StartUpControl = new System.Windows.Forms.TextBox();
            this.tb_TrustCenterAddress = new System.Windows.Forms.TextBox();
            this.btn_ReadTrustCenterAddress = new System.Windows.Forms.Button();
            this.btn_SetTrustCenterAddress = new System.Windows.Forms.Button();
            this.lab_TrustCenterAddress = new System.Windows.Forms.Label();
            this.btn_ReadStartUpControl = new System.Windows.Forms.Button();
            this.btn_SetStartUpControl = new System.Windows.Forms.Button();
            this.lab_StartUpControl = new System.Windows.Forms.Label();
            this.btn_ReadStackProfile = new System.Windows.Forms.Button();
            this.btn_SetStackProfile = new System.Windows.Forms.Button();
            this.tb_StackProfile = new System.Windows.Forms.TextBox();
            this.lab_StackProfile = new System.Windows.Forms.Label();
            this.btn_ReadProtocolVersion = new System.Windows.Forms.Button();
            this.btn_SetProtocolVersion = new System.Windows.Forms.Button();
            this.tb_ProtocolVersion = new System.Windows.Forms.TextBox();
            this.lab_ProtocolVersion = new System.Windows.Forms.Label();
            this.tb_PanId = new System.Windows.Forms.TextBox();
            this.tb_ChannelMask = new System.Windows.Forms.TextBox();
            this.btn_ReadChannelMask = new System.Windows.Forms.Button();
            this.btn_SetChannelMask = new System.Windows.Forms.Button();
            this.lab_ChannelMask = new System.Windows.Forms.Label();
            this.btn_ReadPanId = new System.Windows.Forms.Button();
            this.btn_SetPanId = new System.Windows.Forms.Button();
            this.lab_PanId = new System.Windows.Forms.Label();
            this.btn_ReadExtenedPanId = new System.Windows.Forms.Button();
            this.btn_SetExtenedPanId = new System.Windows.Forms.Button();
            this.tb_ExtenedPanId = new System.Windows.Forms.TextBox();
            this.lab_ExtenedPanId = new System.Windows.Forms.Label();
            this.btn_ReadShortAddress = new System.Windows.Forms.Button();
            this.btn_SetShortAddress = new System.Windows.Forms.Button();
            this.tb_ShortAddress = new System.Windows.Forms.TextBox();
            this.lab_ShortAddress = new System.Windows.Forms.Label();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_ZigBeeTunnelSetupObject.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // gb_ZigBeeTunnelSetupObject
            // 
            this.gb_ZigBeeTunnelSetupObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.ck_UseInsecureJoin);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_NetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadUseInsecureJoin);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetUseInsecureJoin);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadNetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetNetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_NetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadLinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetLinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_LinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_LinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_StartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_TrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadTrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetTrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_TrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadStartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetStartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_StartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadStackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetStackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_StackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_StackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_PanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_PanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Location = new System.Drawing.Point(67, 16);
            this.gb_ZigBeeTunnelSetupObject.Name = "gb_ZigBeeTunnelSetupObject";
            this.gb_ZigBeeTunnelSetupObject.Size = new System.Drawing.Size(505, 448);
            this.gb_ZigBeeTunnelSetupObject.TabIndex = 13;
            this.gb_ZigBeeTunnelSetupObject.TabStop = false;
            this.gb_ZigBeeTunnelSetupObject.Text = "ZigBee SAS start-up object";
            // 
            // ck_UseInsecureJoin
            // 
            this.ck_UseInsecureJoin.AutoSize = true;
            this.ck_UseInsecureJoin.Location = new System.Drawing.Point(31, 408);
            this.ck_UseInsecureJoin.Name = "ck_UseInsecureJoin";
            this.ck_UseInsecureJoin.Size = new System.Drawing.Size(133, 20);
            this.ck_UseInsecureJoin.TabIndex = 79;
            this.ck_UseInsecureJoin.Text = "Use_insecure_join";
            this.ck_UseInsecureJoin.UseVisualStyleBackColor = true;
            // 
            // tb_NetworkKey
            // 
            this.tb_NetworkKey.Location = new System.Drawing.Point(170, 368);
            this.tb_NetworkKey.Name = "tb_NetworkKey";
            this.tb_NetworkKey.Size = new System.Drawing.Size(165, 22);
            this.tb_NetworkKey.TabIndex = 78;
            // 
            // btn_ReadUseInsecureJoin
            // 
            this.btn_ReadUseInsecureJoin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadUseInsecureJoin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadUseInsecureJoin.Location = new System.Drawing.Point(355, 405);
            this.btn_ReadUseInsecureJoin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadUseInsecureJoin.Name = "btn_ReadUseInsecureJoin";
            this.btn_ReadUseInsecureJoin.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadUseInsecureJoin.TabIndex = 76;
            this.btn_ReadUseInsecureJoin.Tag = "1";
            this.btn_ReadUseInsecureJoin.Text = "Read";
            this.btn_ReadUseInsecureJoin.UseVisualStyleBackColor = true;
            this.btn_ReadUseInsecureJoin.Click += new System.EventHandler(this.btn_ReadUseInsecureJoin_Click);
            // 
            // btn_SetUseInsecureJoin
            // 
            this.btn_SetUseInsecureJoin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetUseInsecureJoin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetUseInsecureJoin.Location = new System.Drawing.Point(414, 405);
            this.btn_SetUseInsecureJoin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetUseInsecureJoin.Name = "btn_SetUseInsecureJoin";
            this.btn_SetUseInsecureJoin.Size = new System.Drawing.Size(53, 26);
            this.btn_SetUseInsecureJoin.TabIndex = 77;
            this.btn_SetUseInsecureJoin.Tag = "2";
            this.btn_SetUseInsecureJoin.Text = "Set";
            this.btn_SetUseInsecureJoin.UseVisualStyleBackColor = true;
            this.btn_SetUseInsecureJoin.Click += new System.EventHandler(this.btn_SetUseInsecureJoin_Click);
            // 
            // btn_ReadNetworkKey
            // 
            this.btn_ReadNetworkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNetworkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNetworkKey.Location = new System.Drawing.Point(355, 366);
            this.btn_ReadNetworkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNetworkKey.Name = "btn_ReadNetworkKey";
            this.btn_ReadNetworkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadNetworkKey.TabIndex = 73;
            this.btn_ReadNetworkKey.Tag = "1";
            this.btn_ReadNetworkKey.Text = "Read";
            this.btn_ReadNetworkKey.UseVisualStyleBackColor = true;
            this.btn_ReadNetworkKey.Click += new System.EventHandler(this.btn_ReadNetworkKey_Click);
            // 
            // btn_SetNetworkKey
            // 
            this.btn_SetNetworkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetNetworkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetNetworkKey.Location = new System.Drawing.Point(414, 366);
            this.btn_SetNetworkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetNetworkKey.Name = "btn_SetNetworkKey";
            this.btn_SetNetworkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_SetNetworkKey.TabIndex = 74;
            this.btn_SetNetworkKey.Tag = "2";
            this.btn_SetNetworkKey.Text = "Set";
            this.btn_SetNetworkKey.UseVisualStyleBackColor = true;
            this.btn_SetNetworkKey.Click += new System.EventHandler(this.btn_SetNetworkKey_Click);
            // 
            // lab_NetworkKey
            // 
            this.lab_NetworkKey.AutoSize = true;
            this.lab_NetworkKey.Location = new System.Drawing.Point(31, 371);
            this.lab_NetworkKey.Name = "lab_NetworkKey";
            this.lab_NetworkKey.Size = new System.Drawing.Size(83, 16);
            this.lab_NetworkKey.TabIndex = 72;
            this.lab_NetworkKey.Text = "Network_key";
            // 
            // btn_ReadLinkKey
            // 
            this.btn_ReadLinkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadLinkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadLinkKey.Location = new System.Drawing.Point(355, 329);
            this.btn_ReadLinkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadLinkKey.Name = "btn_ReadLinkKey";
            this.btn_ReadLinkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadLinkKey.TabIndex = 70;
            this.btn_ReadLinkKey.Tag = "1";
            this.btn_ReadLinkKey.Text = "Read";
            this.btn_ReadLinkKey.UseVisualStyleBackColor = true;
            this.btn_ReadLinkKey.Click += new System.EventHandler(this.btn_ReadLinkKey_Click);
            // 
            // btn_SetLinkKey
            // 
            this.btn_SetLinkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetLinkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetLinkKey.Location = new System.Drawing.Point(414, 329);
            this.btn_SetLinkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetLinkKey.Name = "btn_SetLinkKey";
            this.btn_SetLinkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_SetLinkKey.TabIndex = 71;
            this.btn_SetLinkKey.Tag = "2";
            this.btn_SetLinkKey.Text = "Set";
            this.btn_SetLinkKey.UseVisualStyleBackColor = true;
            this.btn_SetLinkKey.Click += new System.EventHandler(this.btn_SetLinkKey_Click);
            // 
            // tb_LinkKey
            // 
            this.tb_LinkKey.Location = new System.Drawing.Point(170, 331);
            this.tb_LinkKey.Name = "tb_LinkKey";
            this.tb_LinkKey.Size = new System.Drawing.Size(165, 22);
            this.tb_LinkKey.TabIndex = 69;
            // 
            // lab_LinkKey
            // 
            this.lab_LinkKey.AutoSize = true;
            this.lab_LinkKey.Location = new System.Drawing.Point(31, 334);
            this.lab_LinkKey.Name = "lab_LinkKey";
            this.lab_LinkKey.Size = new System.Drawing.Size(60, 16);
            this.lab_LinkKey.TabIndex = 68;
            this.lab_LinkKey.Text = "Link_key";
            // 
            // tb_StartUpControl
            // 
            this.tb_StartUpControl.Location = new System.Drawing.Point(170, 257);
            this.tb_StartUpControl.Name = "tb_StartUpControl";
            this.tb_StartUpControl.Size = new System.Drawing.Size(165, 22);
            this.tb_StartUpControl.TabIndex = 66;
            // 
            // tb_TrustCenterAddress
            // 
            this.tb_TrustCenterAddress.Location = new System.Drawing.Point(170, 294);
            this.tb_TrustCenterAddress.Name = "tb_TrustCenterAddress";
            this.tb_TrustCenterAddress.Size = new System.Drawing.Size(165, 22);
            this.tb_TrustCenterAddress.TabIndex = 67;
            // 
            // btn_ReadTrustCenterAddress
            // 
            this.btn_ReadTrustCenterAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTrustCenterAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTrustCenterAddress.Location = new System.Drawing.Point(355, 292);
            this.btn_ReadTrustCenterAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTrustCenterAddress.Name = "btn_ReadTrustCenterAddress";
            this.btn_ReadTrustCenterAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTrustCenterAddress.TabIndex = 64;
            this.btn_ReadTrustCenterAddress.Tag = "1";
            this.btn_ReadTrustCenterAddress.Text = "Read";
            this.btn_ReadTrustCenterAddress.UseVisualStyleBackColor = true;
            this.btn_ReadTrustCenterAddress.Click += new System.EventHandler(this.btn_ReadTrustCenterAddress_Click);
            // 
            // btn_SetTrustCenterAddress
            // 
            this.btn_SetTrustCenterAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTrustCenterAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTrustCenterAddress.Location = new System.Drawing.Point(414, 292);
            this.btn_SetTrustCenterAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTrustCenterAddress.Name = "btn_SetTrustCenterAddress";
            this.btn_SetTrustCenterAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTrustCenterAddress.TabIndex = 65;
            this.btn_SetTrustCenterAddress.Tag = "2";
            this.btn_SetTrustCenterAddress.Text = "Set";
            this.btn_SetTrustCenterAddress.UseVisualStyleBackColor = true;
            this.btn_SetTrustCenterAddress.Click += new System.EventHandler(this.btn_SetTrustCenterAddress_Click);
            // 
            // lab_TrustCenterAddress
            // 
            this.lab_TrustCenterAddress.AutoSize = true;
            this.lab_TrustCenterAddress.Location = new System.Drawing.Point(31, 297);
            this.lab_TrustCenterAddress.Name = "lab_TrustCenterAddress";
            this.lab_TrustCenterAddress.Size = new System.Drawing.Size(133, 16);
            this.lab_TrustCenterAddress.TabIndex = 63;
            this.lab_TrustCenterAddress.Text = "Trust_center_address";
            // 
            // btn_ReadStartUpControl
            // 
            this.btn_ReadStartUpControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadStartUpControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadStartUpControl.Location = new System.Drawing.Point(355, 255);
            this.btn_ReadStartUpControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadStartUpControl.Name = "btn_ReadStartUpControl";
            this.btn_ReadStartUpControl.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadStartUpControl.TabIndex = 61;
            this.btn_ReadStartUpControl.Tag = "1";
            this.btn_ReadStartUpControl.Text = "Read";
            this.btn_ReadStartUpControl.UseVisualStyleBackColor = true;
            this.btn_ReadStartUpControl.Click += new System.EventHandler(this.btn_ReadStartUpControl_Click);
            // 
            // btn_SetStartUpControl
            // 
            this.btn_SetStartUpControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetStartUpControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetStartUpControl.Location = new System.Drawing.Point(414, 255);
            this.btn_SetStartUpControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetStartUpControl.Name = "btn_SetStartUpControl";
            this.btn_SetStartUpControl.Size = new System.Drawing.Size(53, 26);
            this.btn_SetStartUpControl.TabIndex = 62;
            this.btn_SetStartUpControl.Tag = "2";
            this.btn_SetStartUpControl.Text = "Set";
            this.btn_SetStartUpControl.UseVisualStyleBackColor = true;
            this.btn_SetStartUpControl.Click += new System.EventHandler(this.btn_SetStartUpControl_Click);
            // 
            // lab_StartUpControl
            // 
            this.lab_StartUpControl.AutoSize = true;
            this.lab_StartUpControl.Location = new System.Drawing.Point(31, 260);
            this.lab_StartUpControl.Name = "lab_StartUpControl";
            this.lab_StartUpControl.Size = new System.Drawing.Size(103, 16);
            this.lab_StartUpControl.TabIndex = 60;
            this.lab_StartUpControl.Text = "Start_up_control";
            // 
            // btn_ReadStackProfile
            // 
            this.btn_ReadStackProfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadStackProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadStackProfile.Location = new System.Drawing.Point(355, 218);
            this.btn_ReadStackProfile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadStackProfile.Name = "btn_ReadStackProfile";
            this.btn_ReadStackProfile.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadStackProfile.TabIndex = 58;
            this.btn_ReadStackProfile.Tag = "1";
            this.btn_ReadStackProfile.Text = "Read";
            this.btn_ReadStackProfile.UseVisualStyleBackColor = true;
            this.btn_ReadStackProfile.Click += new System.EventHandler(this.btn_ReadStackProfile_Click);
            // 
            // btn_SetStackProfile
            // 
            this.btn_SetStackProfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetStackProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetStackProfile.Location = new System.Drawing.Point(414, 218);
            this.btn_SetStackProfile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetStackProfile.Name = "btn_SetStackProfile";
            this.btn_SetStackProfile.Size = new System.Drawing.Size(53, 26);
            this.btn_SetStackProfile.TabIndex = 59;
            this.btn_SetStackProfile.Tag = "2";
            this.btn_SetStackProfile.Text = "Set";
            this.btn_SetStackProfile.UseVisualStyleBackColor = true;
            this.btn_SetStackProfile.Click += new System.EventHandler(this.btn_SetStackProfile_Click);
            // 
            // tb_StackProfile
            // 
            this.tb_StackProfile.Location = new System.Drawing.Point(170, 220);
            this.tb_StackProfile.Name = "tb_StackProfile";
            this.tb_StackProfile.Size = new System.Drawing.Size(165, 22);
            this.tb_StackProfile.TabIndex = 57;
            this.tb_StackProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // lab_StackProfile
            // 
            this.lab_StackProfile.AutoSize = true;
            this.lab_StackProfile.Location = new System.Drawing.Point(31, 223);
            this.lab_StackProfile.Name = "lab_StackProfile";
            this.lab_StackProfile.Size = new System.Drawing.Size(83, 16);
            this.lab_StackProfile.TabIndex = 56;
            this.lab_StackProfile.Text = "Stack_profile";
            // 
            // btn_ReadProtocolVersion
            // 
            this.btn_ReadProtocolVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadProtocolVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadProtocolVersion.Location = new System.Drawing.Point(355, 181);
            this.btn_ReadProtocolVersion.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadProtocolVersion.Name = "btn_ReadProtocolVersion";
            this.btn_ReadProtocolVersion.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadProtocolVersion.TabIndex = 54;
            this.btn_ReadProtocolVersion.Tag = "1";
            this.btn_ReadProtocolVersion.Text = "Read";
            this.btn_ReadProtocolVersion.UseVisualStyleBackColor = true;
            this.btn_ReadProtocolVersion.Click += new System.EventHandler(this.btn_ReadProtocolVersion_Click);
            // 
            // btn_SetProtocolVersion
            // 
            this.btn_SetProtocolVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetProtocolVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetProtocolVersion.Location = new System.Drawing.Point(414, 181);
            this.btn_SetProtocolVersion.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetProtocolVersion.Name = "btn_SetProtocolVersion";
            this.btn_SetProtocolVersion.Size = new System.Drawing.Size(53, 26);
            this.btn_SetProtocolVersion.TabIndex = 55;
            this.btn_SetProtocolVersion.Tag = "2";
            this.btn_SetProtocolVersion.Text = "Set";
            this.btn_SetProtocolVersion.UseVisualStyleBackColor = true;
            this.btn_SetProtocolVersion.Click += new System.EventHandler(this.btn_SetProtocolVersion_Click);
            // 
            // tb_ProtocolVersion
            // 
            this.tb_ProtocolVersion.Location = new System.Drawing.Point(170, 183);
            this.tb_ProtocolVersion.Name = "tb_ProtocolVersion";
            this.tb_ProtocolVersion.Size = new System.Drawing.Size(165, 22);
            this.tb_ProtocolVersion.TabIndex = 53;
            // 
            // lab_ProtocolVersion
            // 
            this.lab_ProtocolVersion.AutoSize = true;
            this.lab_ProtocolVersion.Location = new System.Drawing.Point(31, 186);
            this.lab_ProtocolVersion.Name = "lab_ProtocolVersion";
            this.lab_ProtocolVersion.Size = new System.Drawing.Size(103, 16);
            this.lab_ProtocolVersion.TabIndex = 52;
            this.lab_ProtocolVersion.Text = "Protocol_version";
            // 
            // tb_PanId
            // 
            this.tb_PanId.Location = new System.Drawing.Point(170, 109);
            this.tb_PanId.Name = "tb_PanId";
            this.tb_PanId.Size = new System.Drawing.Size(165, 22);
            this.tb_PanId.TabIndex = 47;
            this.tb_PanId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // tb_ChannelMask
            // 
            this.tb_ChannelMask.Location = new System.Drawing.Point(170, 146);
            this.tb_ChannelMask.Name = "tb_ChannelMask";
            this.tb_ChannelMask.Size = new System.Drawing.Size(165, 22);
            this.tb_ChannelMask.TabIndex = 51;
            this.tb_ChannelMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // btn_ReadChannelMask
            // 
            this.btn_ReadChannelMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadChannelMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadChannelMask.Location = new System.Drawing.Point(355, 144);
            this.btn_ReadChannelMask.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadChannelMask.Name = "btn_ReadChannelMask";
            this.btn_ReadChannelMask.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadChannelMask.TabIndex = 32;
            this.btn_ReadChannelMask.Tag = "1";
            this.btn_ReadChannelMask.Text = "Read";
            this.btn_ReadChannelMask.UseVisualStyleBackColor = true;
            this.btn_ReadChannelMask.Click += new System.EventHandler(this.btn_ReadChannelMask_Click);
            // 
            // btn_SetChannelMask
            // 
            this.btn_SetChannelMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetChannelMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetChannelMask.Location = new System.Drawing.Point(414, 144);
            this.btn_SetChannelMask.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetChannelMask.Name = "btn_SetChannelMask";
            this.btn_SetChannelMask.Size = new System.Drawing.Size(53, 26);
            this.btn_SetChannelMask.TabIndex = 33;
            this.btn_SetChannelMask.Tag = "2";
            this.btn_SetChannelMask.Text = "Set";
            this.btn_SetChannelMask.UseVisualStyleBackColor = true;
            this.btn_SetChannelMask.Click += new System.EventHandler(this.btn_SetChannelMask_Click);
            // 
            // lab_ChannelMask
            // 
            this.lab_ChannelMask.AutoSize = true;
            this.lab_ChannelMask.Location = new System.Drawing.Point(31, 149);
            this.lab_ChannelMask.Name = "lab_ChannelMask";
            this.lab_ChannelMask.Size = new System.Drawing.Size(94, 16);
            this.lab_ChannelMask.TabIndex = 30;
            this.lab_ChannelMask.Text = "Channel_mask";
            // 
            // btn_ReadPanId
            // 
            this.btn_ReadPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPanId.Location = new System.Drawing.Point(355, 107);
            this.btn_ReadPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPanId.Name = "btn_ReadPanId";
            this.btn_ReadPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPanId.TabIndex = 27;
            this.btn_ReadPanId.Tag = "1";
            this.btn_ReadPanId.Text = "Read";
            this.btn_ReadPanId.UseVisualStyleBackColor = true;
            this.btn_ReadPanId.Click += new System.EventHandler(this.btn_ReadPanId_Click);
            // 
            // btn_SetPanId
            // 
            this.btn_SetPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPanId.Location = new System.Drawing.Point(414, 107);
            this.btn_SetPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPanId.Name = "btn_SetPanId";
            this.btn_SetPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPanId.TabIndex = 28;
            this.btn_SetPanId.Tag = "2";
            this.btn_SetPanId.Text = "Set";
            this.btn_SetPanId.UseVisualStyleBackColor = true;
            this.btn_SetPanId.Click += new System.EventHandler(this.btn_SetPanId_Click);
            // 
            // lab_PanId
            // 
            this.lab_PanId.AutoSize = true;
            this.lab_PanId.Location = new System.Drawing.Point(31, 112);
            this.lab_PanId.Name = "lab_PanId";
            this.lab_PanId.Size = new System.Drawing.Size(48, 16);
            this.lab_PanId.TabIndex = 25;
            this.lab_PanId.Text = "Pan_id";
            // 
            // btn_ReadExtenedPanId
            // 
            this.btn_ReadExtenedPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadExtenedPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadExtenedPanId.Location = new System.Drawing.Point(355, 70);
            this.btn_ReadExtenedPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadExtenedPanId.Name = "btn_ReadExtenedPanId";
            this.btn_ReadExtenedPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadExtenedPanId.TabIndex = 23;
            this.btn_ReadExtenedPanId.Tag = "1";
            this.btn_ReadExtenedPanId.Text = "Read";
            this.btn_ReadExtenedPanId.UseVisualStyleBackColor = true;
            this.btn_ReadExtenedPanId.Click += new System.EventHandler(this.btn_ReadExtenedPanId_Click);
            // 
            // btn_SetExtenedPanId
            // 
            this.btn_SetExtenedPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetExtenedPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetExtenedPanId.Location = new System.Drawing.Point(414, 70);
            this.btn_SetExtenedPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetExtenedPanId.Name = "btn_SetExtenedPanId";
            this.btn_SetExtenedPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_SetExtenedPanId.TabIndex = 24;
            this.btn_SetExtenedPanId.Tag = "2";
            this.btn_SetExtenedPanId.Text = "Set";
            this.btn_SetExtenedPanId.UseVisualStyleBackColor = true;
            this.btn_SetExtenedPanId.Click += new System.EventHandler(this.btn_SetExtenedPanId_Click);
            // 
            // tb_ExtenedPanId
            // 
            this.tb_ExtenedPanId.Location = new System.Drawing.Point(170, 72);
            this.tb_ExtenedPanId.Name = "tb_ExtenedPanId";
            this.tb_ExtenedPanId.Size = new System.Drawing.Size(165, 22);
            this.tb_ExtenedPanId.TabIndex = 22;
            // 
            // lab_ExtenedPanId
            // 
            this.lab_ExtenedPanId.AutoSize = true;
            this.lab_ExtenedPanId.Location = new System.Drawing.Point(31, 75);
            this.lab_ExtenedPanId.Name = "lab_ExtenedPanId";
            this.lab_ExtenedPanId.Size = new System.Drawing.Size(101, 16);
            this.lab_ExtenedPanId.TabIndex = 21;
            this.lab_ExtenedPanId.Text = "Extened_pan_id";
            // 
            // btn_ReadShortAddress
            // 
            this.btn_ReadShortAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadShortAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadShortAddress.Location = new System.Drawing.Point(355, 33);
            this.btn_ReadShortAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadShortAddress.Name = "btn_ReadShortAddress";
            this.btn_ReadShortAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadShortAddress.TabIndex = 19;
            this.btn_ReadShortAddress.Tag = "1";
            this.btn_ReadShortAddress.Text = "Read";
            this.btn_ReadShortAddress.UseVisualStyleBackColor = true;
            this.btn_ReadShortAddress.Click += new System.EventHandler(this.btn_ReadShortAddress_Click);
            // 
            // btn_SetShortAddress
            // 
            this.btn_SetShortAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetShortAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetShortAddress.Location = new System.Drawing.Point(414, 33);
            this.btn_SetShortAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetShortAddress.Name = "btn_SetShortAddress";
            this.btn_SetShortAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetShortAddress.TabIndex = 20;
            this.btn_SetShortAddress.Tag = "2";
            this.btn_SetShortAddress.Text = "Set";
            this.btn_SetShortAddress.UseVisualStyleBackColor = true;
            this.btn_SetShortAddress.Click += new System.EventHandler(this.btn_SetShortAddress_Click);
            // 
            // tb_ShortAddress
            // 
            this.tb_ShortAddress.Location = new System.Drawing.Point(170, 35);
            this.tb_ShortAddress.Name = "tb_ShortAddress";
            this.tb_ShortAddress.Size = new System.Drawing.Size(165, 22);
            this.tb_ShortAddress.TabIndex = 1;
            this.tb_ShortAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // lab_ShortAddress
            // 
            this.lab_ShortAddress.AutoSize = true;
            this.lab_ShortAddress.Location = new System.Drawing.Point(31, 38);
            this.lab_ShortAddress.Name = "lab_ShortAddress";
            this.lab_ShortAddress.Size = new System.Drawing.Size(92, 16);
            this.lab_ShortAddress.TabIndex = 0;
            this.lab_ShortAddress.Text = "Short_address";
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(293, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ZigBeeTunnelSetupObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 18;
            // 
            // ZigBeeSASStartupForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ZigBeeSASStartupForm";
            this.gb_ZigBeeTunnelSetupObject.ResumeLayout(false);
            this.gb_ZigBeeTunnelSetupObject.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Bottom-panel Exit button. Its click only raises the inherited close delegate.
        /// </summary>
        private System.Windows.Forms.Button btn_exit;
        /// <summary>
        /// Group box holding the per-attribute labels, boxes, checkbox and buttons. With
        /// AnchorStyles.None it floats inside panel2 rather than stretching.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_ZigBeeTunnelSetupObject;
        private System.Windows.Forms.TextBox tb_PanId;
        private System.Windows.Forms.TextBox tb_ChannelMask;
        /// <summary>
        /// The per-attribute Read and Set buttons are declared protected, unlike the text boxes and
        /// labels, so a derived form can reach them.
        /// </summary>
        protected System.Windows.Forms.Button btn_ReadChannelMask;
        protected System.Windows.Forms.Button btn_SetChannelMask;
        private System.Windows.Forms.Label lab_ChannelMask;
        protected System.Windows.Forms.Button btn_ReadPanId;
        protected System.Windows.Forms.Button btn_SetPanId;
        private System.Windows.Forms.Label lab_PanId;
        protected System.Windows.Forms.Button btn_ReadExtenedPanId;
        protected System.Windows.Forms.Button btn_SetExtenedPanId;
        private System.Windows.Forms.TextBox tb_ExtenedPanId;
        private System.Windows.Forms.Label lab_ExtenedPanId;
        protected System.Windows.Forms.Button btn_ReadShortAddress;
        protected System.Windows.Forms.Button btn_SetShortAddress;
        private System.Windows.Forms.TextBox tb_ShortAddress;
        /// <summary>
        /// The label text drives runtime messages. The status lines and the empty-field prompt for
        /// ShortAddress are built from lab_ShortAddress.Text, and the other lab_ fields play the
        /// same role for their attributes.
        /// </summary>
        private System.Windows.Forms.Label lab_ShortAddress;
        /// <summary>
        /// "Set to meter" button in the bottom panel; its click runs btn_Set_Click and it carries
        /// Tag "2".
        /// </summary>
        private System.Windows.Forms.Button btn_Set;
        /// <summary>
        /// Bulk Read button in the bottom panel; its click runs btn_read_Click.
        /// </summary>
        private System.Windows.Forms.Button btn_read;
        /// <summary>
        /// Bottom-docked panel holding the Exit, Read and Set to meter buttons, each anchored to
        /// the right edge.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Fill-docked panel with a 3D border that contains the attribute group box above panel1.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Text box for StartUpControl, parsed as a byte on Set, with no KeyPress handler.
        /// </summary>
        private System.Windows.Forms.TextBox tb_StartUpControl;
        /// <summary>
        /// Text box for the trust centre address, passed as a string with no check.
        /// </summary>
        private System.Windows.Forms.TextBox tb_TrustCenterAddress;
        protected System.Windows.Forms.Button btn_ReadTrustCenterAddress;
        protected System.Windows.Forms.Button btn_SetTrustCenterAddress;
        private System.Windows.Forms.Label lab_TrustCenterAddress;
        protected System.Windows.Forms.Button btn_ReadStartUpControl;
        protected System.Windows.Forms.Button btn_SetStartUpControl;
        private System.Windows.Forms.Label lab_StartUpControl;
        protected System.Windows.Forms.Button btn_ReadStackProfile;
        protected System.Windows.Forms.Button btn_SetStackProfile;
        /// <summary>
        /// Text box for StackProfile, parsed as a byte and filtered through the shared
        /// tb_ShortAddress_KeyPress.
        /// </summary>
        private System.Windows.Forms.TextBox tb_StackProfile;
        private System.Windows.Forms.Label lab_StackProfile;
        protected System.Windows.Forms.Button btn_ReadProtocolVersion;
        protected System.Windows.Forms.Button btn_SetProtocolVersion;
        /// <summary>
        /// Text box for ProtocolVersion, parsed as a byte, with no KeyPress handler.
        /// </summary>
        private System.Windows.Forms.TextBox tb_ProtocolVersion;
        private System.Windows.Forms.Label lab_ProtocolVersion;
        /// <summary>
        /// Text box for NetworkKey; its text goes to the start-up object unchanged.
        /// </summary>
        private System.Windows.Forms.TextBox tb_NetworkKey;
        protected System.Windows.Forms.Button btn_ReadUseInsecureJoin;
        protected System.Windows.Forms.Button btn_SetUseInsecureJoin;
        protected System.Windows.Forms.Button btn_ReadNetworkKey;
        protected System.Windows.Forms.Button btn_SetNetworkKey;
        private System.Windows.Forms.Label lab_NetworkKey;
        protected System.Windows.Forms.Button btn_ReadLinkKey;
        protected System.Windows.Forms.Button btn_SetLinkKey;
        /// <summary>
        /// Text box for LinkKey; its text goes to the start-up object unchanged.
        /// </summary>
        private System.Windows.Forms.TextBox tb_LinkKey;
        private System.Windows.Forms.Label lab_LinkKey;
        /// <summary>
        /// Checkbox that holds the UseInsecureJoin value and, through its Text, names that
        /// attribute in status messages.
        /// </summary>
        private System.Windows.Forms.CheckBox ck_UseInsecureJoin;
        #endregion Designer generated code
    }
}
