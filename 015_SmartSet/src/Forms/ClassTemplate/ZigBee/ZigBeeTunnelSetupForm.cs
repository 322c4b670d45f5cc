/*
 * Reads and writes four attributes of a ZigBee tunnel setup object through a DLMS operator:
 * maximum incoming transfer size, maximum outgoing transfer size, protocol address and close
 * tunnel timeout. Each attribute follows the same chain: a click handler wraps the work in
 * Global.Start and Global.End and turns any exception into an error status. On read, the setup
 * object reads from the device and its property is copied into the text box. On write, the box is
 * checked for text, the text is copied onto the setup object, and the object writes it with the
 * operator. The setup object is the state shared between the boxes and the device, and the bottom
 * Read and Set buttons run all four handlers in a fixed order.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;

using DLMSOperator = BLL.DLMSOperator;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public partial class ZigBeeTunnelSetupForm : BasicForm
    {
        /// <summary>
        /// Carries attribute values between the text boxes and the device. It is null when the
        /// parameterless constructor is used, and then every Read and Set method returns false
        /// without any status message.
        /// </summary>
        private ZigBeeTunnelSetupClass zigBeeTunnelSetupClass;
        /// <summary>
        /// Passed to every read and write call on the setup object; its GetClassDLMS.ErrorMessage
        /// supplies the reason text for failed reads and writes.
        /// </summary>
        private DLMSOperator dlmsOper;

        /// <summary>
        /// Leaves both fields null, so the attribute buttons do nothing beyond Global.Start and
        /// Global.End.
        /// </summary>
        public ZigBeeTunnelSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the setup object and operator after the controls exist; every attribute handler
        /// works through these two fields.
        /// </summary>
        public ZigBeeTunnelSetupForm(ZigBeeTunnelSetupClass zigBeeTunnelSetup, DLMSOperator dlms)
        {
            InitializeComponent();

            zigBeeTunnelSetupClass = zigBeeTunnelSetup;
            dlmsOper = dlms;
        }

        /// <summary>
        /// 关闭本窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to the callback, when one is assigned; with none set the Exit button
            // does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_ReadMaximumIncomingTransferSize_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End receive whichever button raised the event, which is
            // btn_read or btn_Set when called from the bulk handlers below.
            Global.Start(sender as Button, this);
            try
            {
                ReadMaximumIncomingTransferSize();
            }
            catch (Exception ex)
            {
                // Conversion and communication exceptions become an error status here instead of
                // escaping the event handler, so one failing attribute does not stop
                // btn_read_Click from trying the next.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns true only when the device read succeeded. On failure the status line shows the
        /// read prefix, the label text, the failure word and the operator's error message, and the
        /// box keeps its old value.
        /// </summary>
        private bool ReadMaximumIncomingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // The setup object does the device read with the operator; on success
                // ShowMaximumIncomingTransferSize copies its MaximumIncomingTransferSize property
                // into the box.
                if (zigBeeTunnelSetupClass.ReadMaximumIncomingTransferSize(dlmsOper))
                {
                    ShowMaximumIncomingTransferSize();
                    ShowStatusText(Const.S_Read + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Shows the number as decimal text via ToString.
        /// </summary>
        private void ShowMaximumIncomingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                tb_MaximumIncomingTransferSize.Text = zigBeeTunnelSetupClass.MaximumIncomingTransferSize.ToString();
            }
        }

        /// <summary>
        /// Validates, then writes; the try block also covers the text conversion done in
        /// FillMaximumIncomingTransferSize.
        /// </summary>
        private void btn_SetMaximumIncomingTransferSize_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // An empty box shows a prompt, moves focus there and skips the write; no range
                // check happens at this point.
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
                Global.End(sender as Button, this);
            }
        }

        private bool SetMaximumIncomingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // Fill must run first because SetMaximumIncomingTransferSize receives only the
                // operator, so the value to write has to be on the setup object already. The
                // object keeps the filled value even if the write then fails.
                FillMaximumIncomingTransferSize();
                if (zigBeeTunnelSetupClass.SetMaximumIncomingTransferSize(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_MaximumIncomingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void FillMaximumIncomingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // Convert.ToUInt16 accepts 0 to 65535. For example, "70000" throws
                // OverflowException and a non-numeric string throws FormatException. Both are
                // reported by the click handler's catch, and no write is attempted.
                zigBeeTunnelSetupClass.MaximumIncomingTransferSize = Convert.ToUInt16(tb_MaximumIncomingTransferSize.Text);
            }
        }

        private bool CheckMaximumIncomingTransferSizeValid()
        {
            // Only null or empty text is rejected here; text of spaces passes this check and then
            // throws FormatException in Convert.ToUInt16.
            if (string.IsNullOrEmpty(tb_MaximumIncomingTransferSize.Text))
            {
                DialogForm.Msg("Please enter " + lab_MaximumIncomingTransferSize.Text);
                tb_MaximumIncomingTransferSize.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same read flow as the incoming size, applied to the outgoing transfer size.
        /// </summary>
        private void btn_ReadMaximumOutgoingTransferSize_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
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
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns true only on a successful device read, after refreshing
        /// tb_MaximumOutgoingTransferSize from the setup object.
        /// </summary>
        private bool ReadMaximumOutgoingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                if (zigBeeTunnelSetupClass.ReadMaximumOutgoingTransferSize(dlmsOper))
                {
                    ShowMaximumOutgoingTransferSize();
                    ShowStatusText(Const.S_Read + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowMaximumOutgoingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                tb_MaximumOutgoingTransferSize.Text = zigBeeTunnelSetupClass.MaximumOutgoingTransferSize.ToString();
            }
        }

        private void btn_SetMaximumOutgoingTransferSize_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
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
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Copies the box onto the setup object, then writes it; a conversion exception from the
        /// fill step skips the write entirely.
        /// </summary>
        private bool SetMaximumOutgoingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                FillMaximumOutgoingTransferSize();
                if (zigBeeTunnelSetupClass.SetMaximumOutgoingTransferSize(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_MaximumOutgoingTransferSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void FillMaximumOutgoingTransferSize()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // Same 0 to 65535 range as the incoming size.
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

        /// <summary>
        /// Same pattern, but ProtocolAddress is handled as a string, so no numeric conversion takes
        /// place.
        /// </summary>
        private void btn_ReadProtocolAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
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
                Global.End(sender as Button, this);
            }
        }

        private bool ReadProtocolAddress()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                if (zigBeeTunnelSetupClass.ReadProtocolAddress(dlmsOper))
                {
                    ShowProtocolAddress();
                    ShowStatusText(Const.S_Read + lab_ProtocolAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_ProtocolAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowProtocolAddress()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // Assigned as is; a null property leaves the box empty.
                tb_ProtocolAddress.Text = zigBeeTunnelSetupClass.ProtocolAddress;
            }
        }

        private void btn_SetProtocolAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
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
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns false either when the setup object is missing or when the device write fails;
        /// only the latter shows a status.
        /// </summary>
        private bool SetProtocolAddress()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                FillProtocolAddress();
                if (zigBeeTunnelSetupClass.SetProtocolAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ProtocolAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_ProtocolAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void FillProtocolAddress()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // Raw text goes onto the object unconverted and untrimmed. tb_ProtocolAddress has
                // no KeyPress filter, so any typed characters reach the write.
                zigBeeTunnelSetupClass.ProtocolAddress = tb_ProtocolAddress.Text;
            }
        }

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
        /// Same pattern for the close tunnel timeout, whose text is converted with Convert.ToUInt16
        /// before writing.
        /// </summary>
        private void btn_ReadCloseTunnelTimeout_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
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
                Global.End(sender as Button, this);
            }
        }

        private bool ReadCloseTunnelTimeout()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                if (zigBeeTunnelSetupClass.ReadCloseTunnelTimeout(dlmsOper))
                {
                    ShowCloseTunnelTimeout();
                    ShowStatusText(Const.S_Read + lab_CloseTunnelTimeout.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_CloseTunnelTimeout.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ShowCloseTunnelTimeout()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // ToString of the numeric property, so a read of 300 shows "300".
                tb_CloseTunnelTimeout.Text = zigBeeTunnelSetupClass.CloseTunnelTimeout.ToString();
            }
        }

        private void btn_SetCloseTunnelTimeout_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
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
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Rejects empty text with a prompt and a focus change, which blocks the write for this
        /// attribute only.
        /// </summary>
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

        private bool SetCloseTunnelTimeout()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                FillCloseTunnelTimeout();
                if (zigBeeTunnelSetupClass.SetCloseTunnelTimeout(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_CloseTunnelTimeout.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_CloseTunnelTimeout.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void FillCloseTunnelTimeout()
        {
            if (zigBeeTunnelSetupClass != null)
            {
                // For example, "300" becomes 300, while "65536" throws OverflowException and is
                // reported by the click handler.
                zigBeeTunnelSetupClass.CloseTunnelTimeout = Convert.ToUInt16(tb_CloseTunnelTimeout.Text);
            }
        }

        /// <summary>
        /// Shared by the three numeric boxes: both transfer sizes and the close tunnel timeout. The
        /// protocol address box is not wired to it.
        /// </summary>
        private void tb_MaximumIncomingTransferSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Runs the four reads in order: incoming size, outgoing size, protocol address, close
        /// tunnel timeout. Each handler catches its own exceptions, so one failed read does not
        /// stop the rest, and the status line ends on the last message written.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Passing this sender means Global.Start and Global.End are applied to btn_read four
            // times in a row.
            btn_ReadMaximumIncomingTransferSize_Click(sender, e);
            btn_ReadMaximumOutgoingTransferSize_Click(sender, e);
            btn_ReadProtocolAddress_Click(sender, e);
            btn_ReadCloseTunnelTimeout_Click(sender, e);
        }

        /// <summary>
        /// Writes all four attributes in the same order. An empty box shows its prompt and skips
        /// only that attribute, so one click can raise up to four prompts.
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
