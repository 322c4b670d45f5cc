/*
 * Lets a user read and write four attributes of a ZigBee tunnel setup object on a meter over DLMS:
 * maximum incoming transfer size, maximum outgoing transfer size, protocol address and close
 * tunnel timeout. Each attribute has a Read and Set button pair whose click handler wraps the work
 * in Global.Start and Global.End and turns any exception into error status text. A read asks the
 * shared setup object to fetch the value through the DLMS operator, then copies it into the text
 * box. A set checks that the box is not empty, copies its text into the setup object and asks that
 * object to write it. The bottom Read and Set buttons run the four per-attribute handlers in
 * sequence.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    /// <summary>
    /// 3203 zigBee 对象  (支持 dlms规约)
    /// </summary>
    public partial class ZigBeeTunnelSetupForm_dlms : BasicForm
    {
        /// <summary>
        /// Carries the attribute values between the text boxes and the meter. Every helper checks
        /// it for null, so a form built with the parameterless constructor does nothing on any Read
        /// or Set and shows no status text.
        /// </summary>
        ZigBeeTunnelSetupClass_dlms zigBeeTunnelSetupClass; // dlms规约
        /// <summary>
        /// Passed to every read and write call on the setup object, and its
        /// GetClassDLMS.ErrorMessage supplies the failure text. It is never checked for null, so
        /// failure messages rely on it being set whenever the setup object is.
        /// </summary>
        DLMSOperator dlmsOper; // dlms规约

        #region 创建
        /// <summary>
        /// Leaves both fields null; see the null checks in the helpers below.
        /// </summary>
        public ZigBeeTunnelSetupForm_dlms()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores both references as given, so the caller and this form share one setup object and
        /// see each other's changes to its properties.
        /// </summary>
        public ZigBeeTunnelSetupForm_dlms(ZigBeeTunnelSetupClass_dlms zigBeeTunnelSetup, DLMSOperator dlms)
        {
            InitializeComponent();
            this.zigBeeTunnelSetupClass = zigBeeTunnelSetup;
            this.dlmsOper = dlms;
        }
        #endregion

        #region 按键

        /// <summary>
        /// Closing is left to whatever subscribed to onDelagateClose; with no subscriber the button
        /// has no effect.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
                this.onDelagateClose();
        }

        /// <summary>
        /// The cast assumes the sender is a Button. When btn_read_Click calls this handler it
        /// passes its own button, so Start and End then act on that button. The finally block makes
        /// End run even when the DLMS call throws.
        /// </summary>
        private void btn_ReadMaximumIncomingTransferSize_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMaximumIncomingTransferSize();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Callers ignore the returned bool, so the status bar is the only report. The text box is
        /// updated only on success, so a failed read leaves the previous value on screen.
        /// </summary>
        private bool ReadMaximumIncomingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                if (zigBeeTunnelSetupClass.ReadMaximumIncomingTransferSize(dlmsOper))
                {
                    ShowMaximumIncomingTransferSize();
                    ShowStatusText(Const.S_Read + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void ShowMaximumIncomingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                tb_MaximumIncomingTransferSize.Text = zigBeeTunnelSetupClass.MaximumIncomingTransferSize.ToString();
            }
        }

        /// <summary>
        /// Validation runs before any conversion or write. An empty box shows a dialog and returns
        /// without contacting the meter.
        /// </summary>
        private void btn_SetMaximumIncomingTransferSize_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckMaximumIncomingTransferSizeValid())
                {
                    SetMaximumIncomingTransferSize();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Fill runs first so the object holds the typed value when SetMaximumIncomingTransferSize
        /// sends it. If the write then fails, the object keeps the new value anyway and can differ
        /// from the meter until the next successful read.
        /// </summary>
        private bool SetMaximumIncomingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                FillMaximumIncomingTransferSize();
                if (zigBeeTunnelSetupClass.SetMaximumIncomingTransferSize(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void FillMaximumIncomingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                // Convert.ToUInt16 accepts 0 to 65535. For example, "70000" throws
                // OverflowException and "12a" throws FormatException. Either exception reaches the
                // click handler's catch and shows as status text, and no write is attempted.
                zigBeeTunnelSetupClass.MaximumIncomingTransferSize = Convert.ToUInt16(tb_MaximumIncomingTransferSize.Text);
            }
        }
        /// <summary>
        /// Only rejects empty text. Format and range problems surface later, from the conversion in
        /// the Fill method.
        /// </summary>
        private bool CheckMaximumIncomingTransferSizeValid()
        {
            if (string.IsNullOrEmpty(tb_MaximumIncomingTransferSize.Text))
            {
                DialogForm.Msg("Please enter " + lab_MaximumIncomingTransferSize.Text);
                tb_MaximumIncomingTransferSize.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same flow as the incoming-size read, but for the outgoing transfer size.
        /// </summary>
        private void btn_ReadMaximumOutgoingTransferSize_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMaximumOutgoingTransferSize();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadMaximumOutgoingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                if (zigBeeTunnelSetupClass.ReadMaximumOutgoingTransferSize(dlmsOper))
                {
                    ShowMaximumOutgoingTransferSize();
                    ShowStatusText(Const.S_Read + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void ShowMaximumOutgoingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                tb_MaximumOutgoingTransferSize.Text = zigBeeTunnelSetupClass.MaximumOutgoingTransferSize.ToString();
            }
        }

        /// <summary>
        /// Same validate-then-write flow as the incoming-size Set button.
        /// </summary>
        private void btn_SetMaximumOutgoingTransferSize_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckMaximumOutgoingTransferSizeValid())
                {
                    SetMaximumOutgoingTransferSize();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same order as the incoming-size write: the object is updated from the text box before
        /// the write and is not rolled back if the write fails.
        /// </summary>
        private bool SetMaximumOutgoingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                FillMaximumOutgoingTransferSize();
                if (zigBeeTunnelSetupClass.SetMaximumOutgoingTransferSize(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void FillMaximumOutgoingTransferSize()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                // Same 0 to 65535 limit; a non-numeric or out-of-range entry throws here, before
                // anything is sent.
                zigBeeTunnelSetupClass.MaximumOutgoingTransferSize = Convert.ToUInt16(tb_MaximumOutgoingTransferSize.Text);
            }
        }
        private bool CheckMaximumOutgoingTransferSizeValid()
        {
            if (string.IsNullOrEmpty(tb_MaximumOutgoingTransferSize.Text))
            {
                DialogForm.Msg("Please enter " + lab_MaximumOutgoingTransferSize.Text);
                tb_MaximumOutgoingTransferSize.Focus();
                return false;
            }
            return true;
        }

        private void btn_ReadProtocolAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadProtocolAddress();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same read flow as the two transfer sizes, but the value is text and not a number.
        /// </summary>
        private bool ReadProtocolAddress()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                if (zigBeeTunnelSetupClass.ReadProtocolAddress(dlmsOper))
                {
                    ShowProtocolAddress();
                    ShowStatusText(Const.S_Read + lab_ProtocolAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ProtocolAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void ShowProtocolAddress()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                // Assigned directly as a string, with no ToString call, unlike the three numeric
                // attributes.
                tb_ProtocolAddress.Text = zigBeeTunnelSetupClass.ProtocolAddress;
            }
        }

        private void btn_SetProtocolAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckProtocolAddressValid())
                {
                    SetProtocolAddress();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Follows the same fill-then-write order, so a failed write still leaves the typed address
        /// in the shared object.
        /// </summary>
        private bool SetProtocolAddress()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                FillProtocolAddress();
                if (zigBeeTunnelSetupClass.SetProtocolAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ProtocolAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ProtocolAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void FillProtocolAddress()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                // Copied without any conversion, so any non-empty text passes to the write call.
                // No KeyPress handler is attached to this text box.
                zigBeeTunnelSetupClass.ProtocolAddress = tb_ProtocolAddress.Text;
            }
        }
        /// <summary>
        /// Non-empty is the only check applied to the address before it is written.
        /// </summary>
        private bool CheckProtocolAddressValid()
        {
            if (string.IsNullOrEmpty(tb_ProtocolAddress.Text))
            {
                DialogForm.Msg("Please enter " + lab_ProtocolAddress.Text);
                tb_ProtocolAddress.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same read flow as the other attributes, for the close tunnel timeout.
        /// </summary>
        private void btn_ReadCloseTunnelTimeout_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCloseTunnelTimeout();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadCloseTunnelTimeout()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                if (zigBeeTunnelSetupClass.ReadCloseTunnelTimeout(dlmsOper))
                {
                    ShowCloseTunnelTimeout();
                    ShowStatusText(Const.S_Read + lab_CloseTunnelTimeout.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_CloseTunnelTimeout.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void ShowCloseTunnelTimeout()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                tb_CloseTunnelTimeout.Text = zigBeeTunnelSetupClass.CloseTunnelTimeout.ToString();
            }
        }

        /// <summary>
        /// Same validate-then-write flow as the other Set buttons.
        /// </summary>
        private void btn_SetCloseTunnelTimeout_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCloseTunnelTimeoutValid())
                {
                    SetCloseTunnelTimeout();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        private bool CheckCloseTunnelTimeoutValid()
        {
            if (string.IsNullOrEmpty(tb_CloseTunnelTimeout.Text))
            {
                DialogForm.Msg("Please enter " + lab_CloseTunnelTimeout.Text);
                tb_CloseTunnelTimeout.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same fill-then-write order; a conversion exception from FillCloseTunnelTimeout stops the
        /// write before SetCloseTunnelTimeout is called.
        /// </summary>
        private bool SetCloseTunnelTimeout()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                FillCloseTunnelTimeout();
                if (zigBeeTunnelSetupClass.SetCloseTunnelTimeout(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_CloseTunnelTimeout.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_CloseTunnelTimeout.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }
        private void FillCloseTunnelTimeout()
        {
            if (this.zigBeeTunnelSetupClass != null)
            {
                // Limited to 0 to 65535, like the two transfer sizes.
                zigBeeTunnelSetupClass.CloseTunnelTimeout = Convert.ToUInt16(tb_CloseTunnelTimeout.Text);
            }
        }

        #endregion

        #region 控件限制

        /// <summary>
        /// 正整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_MaximumIncomingTransferSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Serves as the KeyPress handler for the three numeric boxes (incoming size, outgoing
            // size and close timeout), despite its name. The protocol address box is not wired to
            // it.
            Global.CheckNumber(sender, e);
        }
        #endregion

        /// <summary>
        /// Each call has its own try/catch, so a failure on one attribute does not stop the reads
        /// of the others, and each one posts its own status text. The same sender is passed on, so
        /// Global.Start and Global.End run four times on btn_read.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadMaximumIncomingTransferSize_Click(sender, e);
            btn_ReadMaximumOutgoingTransferSize_Click(sender, e);
            btn_ReadProtocolAddress_Click(sender, e);
            btn_ReadCloseTunnelTimeout_Click(sender, e);
        }

        /// <summary>
        /// Each attribute is validated and written on its own. An empty box raises its own dialog
        /// and is skipped while the others are still written, so one click can open up to four
        /// dialogs and leave the meter partly updated.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            btn_SetMaximumIncomingTransferSize_Click(sender, e);
            btn_SetMaximumOutgoingTransferSize_Click(sender, e);
            btn_SetProtocolAddress_Click(sender, e);
            btn_SetCloseTunnelTimeout_Click(sender, e);
        }
    }
}
