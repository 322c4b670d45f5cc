/*
 * Connects the form's buttons to read and write operations on several protocol setup objects, all
 * of which talk to the device through the shared dlmsOper field. A read asks an object to fetch
 * one value or list through dlmsOper and, only on success, copies the object's value into a text
 * box, list view or list box. A write first copies the text box into the object with a Fill method
 * and then asks the object to send it, so the object's value is what goes to the device. Each
 * outcome is reported with ShowStatusText, using the related label, group box or button caption as
 * the name of the item. When the relevant setup object field is null, the read and write methods
 * do nothing and show no status.
 */
namespace SmartSet.Forms.Configure
{
    using AccessRight;
    using BLL;
    using DAL;
    using Melsazo.DLMS;
    using SmartSet;
    using SmartSet.Common.Forms;
    using System;
    using System.Windows.Forms;

    public partial class S_FSKPhyMACSetupForm : BasicForm
    {
        /// <summary>
        /// Every click handler here has the same shape: Global.Start on the clicked button, one
        /// action, and Global.End in finally, so End runs whether the action succeeds, reports
        /// failure or throws. The cast to Button happens before the try, so each handler must be
        /// attached to a Button.
        /// </summary>
        private void btn_ReadReplyStatusList_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadReplyStatusList();
            }
            catch (Exception exception)
            {
                // Parse errors from the text boxes and errors from the device call both arrive
                // here, and only the message text is shown as an error status; the exception is
                // not rethrown out of the event.
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Fetches the reporting system list and refills the list box through ReadReportSysList.
        /// </summary>
        private void btn_ReadReportSysList_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadReportSysList();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Reads the search initiator timeout into its text box.
        /// </summary>
        private void btn_ReadSearchInitTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadSearchInitTimeOut();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Reads the synchronization confirmation timeout into its text box.
        /// </summary>
        private void btn_ReadSynConfirmTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadSynConfirmTimeOut();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Reads the frame-not-ok timeout into its text box.
        /// </summary>
        private void btn_ReadTimeOutFrameNotOk_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadTimeOutFrameNotOk();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Reads the not-addressed timeout into its text box.
        /// </summary>
        private void btn_ReadTimeOutNotAddr_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadTimeOutNotAddr();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Reads the maximum frame length from the LLC setup object into its text box.
        /// </summary>
        private void btn_ReadMaxFrameLen_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadMaxFrameLen();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes the maximum frame length typed in the text box; the empty-text check lives in
        /// SetMaxFrameLen.
        /// </summary>
        private void btn_MaxFrameLen_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetMaxFrameLen();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Sends the reset command through the active initiator object; no text box is involved.
        /// </summary>
        private void btn_ResetNewNotSyn_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ResetNewNotSyn();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes the MAC address typed in tb_MacAddr01 to the device.
        /// </summary>
        private void btn_SetMacAddr01_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetMacAddr01();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes the search initiator timeout; empty text is caught in SetSearchInitTimeOut before
        /// any parsing.
        /// </summary>
        private void btn_SetSearchInitTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetSearchInitTimeOut();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes the synchronization confirmation timeout through SetSynConfirmTimeOut.
        /// </summary>
        private void btn_SetSynConfirmTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetSynConfirmTimeOut();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes the frame-not-ok timeout; empty text is caught before parsing.
        /// </summary>
        private void btn_SetTimeOutFrameNotOk_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetTimeOutFrameNotOk();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes the not-addressed timeout; empty text is caught before parsing.
        /// </summary>
        private void btn_SetTimeOutNotAddr_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetTimeOutNotAddr();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Only changes the in-memory object; nothing reaches the device until SetMacAddr runs.
        /// There is no null check here, so it relies on SetMacAddr01 having checked
        /// s_FSKPhyMACSetupClass first.
        /// </summary>
        private void FillMacAddr()
        {
            // The text box value is parsed back into the numeric address on the setup object. The
            // read side displays the address through GetHexAddress, so the entry is expected
            // to use the same prefixed hex form that GetOctAddress strips.
            this.s_FSKPhyMACSetupClass.MacAddress = this.GetOctAddress(this.tb_MacAddr01.Text);
        }

        /// <summary>
        /// The text is parsed as a decimal UInt16, so "1500" becomes 1500, while "65536" or "-1"
        /// throws OverflowException and "abc" throws FormatException, both ending in the click
        /// handler's catch.
        /// </summary>
        private void FillMaxFrameLen()
        {
            if (this.iec61334_4_32LLCSetupClass != null)
            {
                // Assigning here before SetMaxFrameLen is what makes the typed value, not the last
                // value read, go to the device.
                this.iec61334_4_32LLCSetupClass.MaxFrameLength = Convert.ToUInt16(this.tb_MaxFrameLen.Text);
            }
        }

        /// <summary>
        /// Each of the four timeout Fill methods parses its text box as a decimal UInt16 (0 to
        /// 65535) into one property of the shared timeouts object, which the matching Set method
        /// then sends.
        /// </summary>
        private void FillSearchInitTimeOut()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.s_FSKMACSynchronizationTimeoutsClass.SearchInitiatorTimeout = Convert.ToUInt16(this.tb_SearchInitTimeOut.Text);
            }
        }

        /// <summary>
        /// Parses the confirmation timeout text; a parse failure throws before any device call is
        /// made.
        /// </summary>
        private void FillSynConfirmTimeOut()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.s_FSKMACSynchronizationTimeoutsClass.SynchronizationConfirmationTimeout = Convert.ToUInt16(this.tb_SynConfirmTimeOut.Text);
            }
        }

        /// <summary>
        /// Parses the frame-not-ok timeout text into the shared timeouts object.
        /// </summary>
        private void FillTimeOutFrameNotOk()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.s_FSKMACSynchronizationTimeoutsClass.TimeoutFrameNotOk = Convert.ToUInt16(this.tb_TimeOutFrameNotOk.Text);
            }
        }

        /// <summary>
        /// Parses the not-addressed timeout text into the shared timeouts object.
        /// </summary>
        private void FillTimeOutNotAddr()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.s_FSKMACSynchronizationTimeoutsClass.TimeoutNotAddressed = Convert.ToUInt16(this.tb_TimeOutNotAddr.Text);
            }
        }

        /// <summary>
        /// Trims the text, drops its first two characters and parses the rest as base 16: " 0x00FF
        /// " becomes "00FF", which gives 255. Text shorter than two characters after trimming
        /// throws ArgumentOutOfRangeException, non-hex digits throw FormatException, and values
        /// above FFFF throw OverflowException.
        /// </summary>
        private ushort GetOctAddress(string address)
        {
            return Convert.ToUInt16(address.Trim().Substring(2), 0x10);
        }

        /// <summary>
        /// Copies the active initiator's system title, MAC address and LSAP selector into three
        /// text boxes; the MAC address goes through GetHexAddress while the selector uses plain
        /// ToString.
        /// </summary>
        private void LoadActiveInitiator()
        {
            if (this.s_FSKActiveInitiatorClass != null)
            {
                this.tb_SysTitle.Text = this.s_FSKActiveInitiatorClass.ActiveInitiator.SystemTitle;
                this.tb_MACAddr.Text = GetHexAddress(this.s_FSKActiveInitiatorClass.ActiveInitiator.MacAddress);
                this.tb_LSAPSelector.Text = this.s_FSKActiveInitiatorClass.ActiveInitiator.LSapSelector.ToString();
            }
        }

        /// <summary>
        /// Shows the LLC object's current maximum frame length in decimal, the same form
        /// FillMaxFrameLen parses back.
        /// </summary>
        private void LoadMaxFrameLen()
        {
            if (this.iec61334_4_32LLCSetupClass != null)
            {
                this.tb_MaxFrameLen.Text = this.iec61334_4_32LLCSetupClass.MaxFrameLength.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the list view from the LLC object's reply status list.
        /// </summary>
        private void LoadReplyStatusList()
        {
            // Clearing first keeps repeated reads from stacking rows, and leaves the view empty
            // when the object or its list is null.
            this.lv_ReplayStatusList.Items.Clear();
            if ((this.iec61334_4_32LLCSetupClass != null) && (this.iec61334_4_32LLCSetupClass.ReplyStatusList != null))
            {
                foreach (ReplyStatus status in this.iec61334_4_32LLCSetupClass.ReplyStatusList)
                {
                    // Each ReplyStatus becomes one row with two columns, LSAP selector first and
                    // waiting LSDU length second, so the column order of the list view must match.
                    this.lv_ReplayStatusList.Items.Add(new ListViewItem(new string[] { status.LSapSelector.ToString(), status.LengthOfWaitingLSdu.ToString() }));
                }
            }
        }

        /// <summary>
        /// Rebuilds the list box from the reporting system list, one string per entry, in list
        /// order.
        /// </summary>
        private void LoadReportSysList()
        {
            // Cleared before the null checks, so a missing object or list shows an empty box
            // instead of stale entries.
            this.lb_ReportSysList.Items.Clear();
            if ((this.s_FSKReportingSystemListClass != null) && (this.s_FSKReportingSystemListClass.ReportingSystemList != null))
            {
                foreach (string str in this.s_FSKReportingSystemListClass.ReportingSystemList)
                {
                    this.lb_ReportSysList.Items.Add(str);
                }
            }
        }

        /// <summary>
        /// Each timeout Load method writes one property of the shared timeouts object to its text
        /// box in decimal, matching what the Fill methods parse.
        /// </summary>
        private void LoadSearchInitTimeOut()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.tb_SearchInitTimeOut.Text = this.s_FSKMACSynchronizationTimeoutsClass.SearchInitiatorTimeout.ToString();
            }
        }

        private void LoadSynConfirmTimeOut()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.tb_SynConfirmTimeOut.Text = this.s_FSKMACSynchronizationTimeoutsClass.SynchronizationConfirmationTimeout.ToString();
            }
        }

        private void LoadTimeOutFrameNotOk()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.tb_TimeOutFrameNotOk.Text = this.s_FSKMACSynchronizationTimeoutsClass.TimeoutFrameNotOk.ToString();
            }
        }

        private void LoadTimeOutNotAddr()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.tb_TimeOutNotAddr.Text = this.s_FSKMACSynchronizationTimeoutsClass.TimeoutNotAddressed.ToString();
            }
        }

        /// <summary>
        /// Each Read method has the same flow: the object's read call returns true or false, Load
        /// runs only on true so the display changes only after a successful read, and either way a
        /// status line is shown.
        /// </summary>
        private void ReadActiveInitiator()
        {
            if (this.s_FSKActiveInitiatorClass != null)
            {
                if (this.s_FSKActiveInitiatorClass.ReadActiveInitiator(this.dlmsOper))
                {
                    this.LoadActiveInitiator();
                    // The status text joins Const.S_Read, the group box caption and Const.S_Succ,
                    // so the message follows whatever caption the UI shows.
                    base.ShowStatusText(Const.S_Read + this.gb_ActiveInitiator.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // On failure the detail comes from the ErrorMessage of dlmsOper.GetClassDLMS,
                    // read right after the failed call.
                    base.ShowStatusText(Const.S_Read + this.gb_ActiveInitiator.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the maximum frame length through the LLC setup object, then shows it and reports
        /// using the label text.
        /// </summary>
        private void ReadMaxFrameLen()
        {
            if (this.iec61334_4_32LLCSetupClass != null)
            {
                if (this.iec61334_4_32LLCSetupClass.ReadMaxFrameLen(this.dlmsOper))
                {
                    this.LoadMaxFrameLen();
                    base.ShowStatusText(Const.S_Read + this.lab_MaxFrameLen.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_MaxFrameLen.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the reply status list; LoadReplyStatusList then rebuilds the list view from it.
        /// </summary>
        private void ReadReplyStatusList()
        {
            if (this.iec61334_4_32LLCSetupClass != null)
            {
                if (this.iec61334_4_32LLCSetupClass.ReadReplyStatusList(this.dlmsOper))
                {
                    this.LoadReplyStatusList();
                    base.ShowStatusText(Const.S_Read + this.gb_ReplayStatusList.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.gb_ReplayStatusList.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the reporting system list; LoadReportSysList then rebuilds the list box from it.
        /// </summary>
        private void ReadReportSysList()
        {
            if (this.s_FSKReportingSystemListClass != null)
            {
                if (this.s_FSKReportingSystemListClass.ReadReportSysList(this.dlmsOper))
                {
                    this.LoadReportSysList();
                    base.ShowStatusText(Const.S_Read + this.gb_ReportSysList.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.gb_ReportSysList.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the search initiator timeout into the shared timeouts object, then copies it to
        /// the text box.
        /// </summary>
        private void ReadSearchInitTimeOut()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                if (this.s_FSKMACSynchronizationTimeoutsClass.ReadSearchInitTimeOut(this.dlmsOper))
                {
                    this.LoadSearchInitTimeOut();
                    base.ShowStatusText(Const.S_Read + this.lab_SearchInitTimeOut.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_SearchInitTimeOut.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the confirmation timeout, then copies it to the text box.
        /// </summary>
        private void ReadSynConfirmTimeOut()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                if (this.s_FSKMACSynchronizationTimeoutsClass.ReadSynConfirmTimeOut(this.dlmsOper))
                {
                    this.LoadSynConfirmTimeOut();
                    base.ShowStatusText(Const.S_Read + this.lab_SynConfirmTimeOut.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_SynConfirmTimeOut.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the frame-not-ok timeout, then copies it to the text box.
        /// </summary>
        private void ReadTimeOutFrameNotOk()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                if (this.s_FSKMACSynchronizationTimeoutsClass.ReadTimeOutFrameNotOk(this.dlmsOper))
                {
                    this.LoadTimeOutFrameNotOk();
                    base.ShowStatusText(Const.S_Read + this.lab_TimeOutFrameNotOk.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_TimeOutFrameNotOk.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the not-addressed timeout, then copies it to the text box.
        /// </summary>
        private void ReadTimeOutNotAddr()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                if (this.s_FSKMACSynchronizationTimeoutsClass.ReadTimeOutNotAddr(this.dlmsOper))
                {
                    this.LoadTimeOutNotAddr();
                    base.ShowStatusText(Const.S_Read + this.lab_TimeOutNotAddr.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_TimeOutNotAddr.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Sends the reset through the active initiator object; nothing is filled beforehand or
        /// loaded afterward, so only the status line changes.
        /// </summary>
        private void ResetNewNotSyn()
        {
            // Runs only when both the initiator object and dlmsOper are present; otherwise the
            // click does nothing visible.
            if ((this.s_FSKActiveInitiatorClass != null) && (this.dlmsOper != null))
            {
                if (this.s_FSKActiveInitiatorClass.ResetNewNotSyn(this.dlmsOper))
                {
                    // The message uses the button's own caption, with no read or set prefix.
                    base.ShowStatusText(this.btn_ResetNewNotSyn.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(this.btn_ResetNewNotSyn.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the MAC address; runs only when both the setup object and dlmsOper are non-null.
        /// </summary>
        private void SetMacAddr01()
        {
            if ((this.s_FSKPhyMACSetupClass != null) && (this.dlmsOper != null))
            {
                // Must come before SetMacAddr, because that call sends whatever address the object
                // holds; a bad address text throws here and nothing is sent.
                this.FillMacAddr();
                if (this.s_FSKPhyMACSetupClass.SetMacAddr(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_MacAddr01.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_MacAddr01.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Each Set method for a numeric box first rejects empty text, prompts with the label text
        /// and moves focus to the box, and makes no device call in that case.
        /// </summary>
        private void SetMaxFrameLen()
        {
            // Whitespace-only text passes this check and is then rejected by Convert.ToUInt16
            // inside FillMaxFrameLen.
            if (string.IsNullOrEmpty(this.tb_MaxFrameLen.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_MaxFrameLen.Text);
                this.tb_MaxFrameLen.Focus();
            }
            else if (this.iec61334_4_32LLCSetupClass != null)
            {
                // Filling before SetMaxFrameLen puts the typed value in the object that the set
                // call sends.
                this.FillMaxFrameLen();
                if (this.iec61334_4_32LLCSetupClass.SetMaxFrameLen(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_MaxFrameLen.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_MaxFrameLen.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the search initiator timeout; the prompt lowercases the label text.
        /// </summary>
        private void SetSearchInitTimeOut()
        {
            if (string.IsNullOrEmpty(this.tb_SearchInitTimeOut.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_SearchInitTimeOut.Text.ToLower());
                this.tb_SearchInitTimeOut.Focus();
            }
            else if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                // Copies the typed timeout into the shared object, which is what
                // SetSearchInitTimeOut sends.
                this.FillSearchInitTimeOut();
                if (this.s_FSKMACSynchronizationTimeoutsClass.SetSearchInitTimeOut(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_SearchInitTimeOut.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_SearchInitTimeOut.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the synchronization confirmation timeout; the text goes straight to
        /// FillSynConfirmTimeOut, so empty or non-numeric text throws FormatException there, and
        /// the click handler shows it as an error.
        /// </summary>
        private void SetSynConfirmTimeOut()
        {
            if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                this.FillSynConfirmTimeOut();
                if (this.s_FSKMACSynchronizationTimeoutsClass.SetSynConfirmTimeOut(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_SynConfirmTimeOut.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_SynConfirmTimeOut.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the frame-not-ok timeout after the empty-text check.
        /// </summary>
        private void SetTimeOutFrameNotOk()
        {
            if (string.IsNullOrEmpty(this.tb_TimeOutFrameNotOk.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_TimeOutFrameNotOk.Text.ToLower());
                this.tb_TimeOutFrameNotOk.Focus();
            }
            else if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                // Fill before set, so the device gets the text box value.
                this.FillTimeOutFrameNotOk();
                if (this.s_FSKMACSynchronizationTimeoutsClass.SetTimeOutFrameNotOk(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_TimeOutFrameNotOk.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_TimeOutFrameNotOk.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the not-addressed timeout after the empty-text check.
        /// </summary>
        private void SetTimeOutNotAddr()
        {
            if (string.IsNullOrEmpty(this.tb_TimeOutNotAddr.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_TimeOutNotAddr.Text.ToLower());
                this.tb_TimeOutNotAddr.Focus();
            }
            else if (this.s_FSKMACSynchronizationTimeoutsClass != null)
            {
                // Fill before set, so the device gets the text box value.
                this.FillTimeOutNotAddr();
                if (this.s_FSKMACSynchronizationTimeoutsClass.SetTimeOutNotAddr(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_TimeOutNotAddr.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_TimeOutNotAddr.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// When disposing is true, releases the components container, if one exists, before the
        /// base class disposes the form; when false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
