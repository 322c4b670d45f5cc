/*
 * Reads and writes several push setup attributes through pushSetupClass and dlmsOper: repetition
 * delay, communication windows and number of retries, plus the push object list, the Push and
 * Reset actions, and the toolbar read and set buttons. Each button handler brackets its work with
 * Global.Start and Global.End and turns exceptions into status text. The worker methods do nothing
 * when pushSetupClass is null, and they report either success or
 * dlmsOper.GetClassDLMS.ErrorMessage. A set first copies the controls into pushSetupClass with a
 * Fill method and then calls the matching Set method. List views keep each model object in the
 * item's Tag, and those Tags, not the displayed text, are what gets written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using FormControls = System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class PushSetupV2Form : BasicForm
    {
        #region Button events

        /// <summary>
        /// Global.Start runs before the try and Global.End runs in finally, so the button and form
        /// state is restored even when the read throws. The fields are shown only after a read that
        /// reported success.
        /// </summary>
        private void btn_ReadRepetitionDelay_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadRepetitionDelay())
                {
                    ShowRepetitionDelay();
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
        /// Returns true only when pushSetupClass exists and its read succeeds. On success it also
        /// assigns pushSetupClass.RepetitionDelay to Data.RepetitionDelay. When pushSetupClass is
        /// null it returns false and shows no status message.
        /// </summary>
        private bool ReadRepetitionDelay()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadRepetitionDelay(dlmsOper))
                {
                    Data.RepetitionDelay = pushSetupClass.RepetitionDelay;

                    ShowStatusText(Const.S_Read + gb_RepetitionDelay.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_RepetitionDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the three values as decimal text. FillRepetitionDelay parses this text back with
        /// Convert.ToUInt16, so the boxes round-trip on read then set.
        /// </summary>
        private void ShowRepetitionDelay()
        {
            if (pushSetupClass != null)
            {
                tb_RepetitionDelayMin.Text = pushSetupClass.RepetitionDelay.RepetitionDelayMin.ToString();
                tb_RepetitionDelayExponent.Text = pushSetupClass.RepetitionDelay.RepetitionDelayExponent.ToString();
                tb_RepetitionDelayMax.Text = pushSetupClass.RepetitionDelay.RepetitionDelayMax.ToString();
            }
        }

        /// <summary>
        /// When the save-to-bin-file option is on, it opens the option menu at the button's right
        /// edge, 5 pixels down, and returns without setting anything.
        /// </summary>
        private void btn_SetRepetitionDelay_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_7_repetition_delay)
            {
                cmsSetOption_7_repetition_delay.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }

            SetRepetitionDelayClick(btn_SetRepetitionDelay);
        }
        /// <summary>
        /// The sender is typed as object so SetClick can pass the toolbar button, and Start and End
        /// then act on that button. Validation runs first, so an empty box gets a prompt instead of
        /// a Convert exception.
        /// </summary>
        private void SetRepetitionDelayClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckRepetitionDelayValid())
                {
                    SetRepetitionDelay(IsDoSaveToBinFile);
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
        /// The fill must come before the set so the values sent are the current text box contents.
        /// The status prefix is S_SaveToBinFile when IsDoSaveToBinFile is true, otherwise S_Set.
        /// </summary>
        private void SetRepetitionDelay(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                FillRepetitionDelay();

                if (pushSetupClass.SetRepetitionDelay(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_RepetitionDelay.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_RepetitionDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Convert.ToUInt16 throws FormatException for non-numeric text and OverflowException
        /// outside 0–65535. These exceptions reach SetRepetitionDelayClick's catch and become
        /// status text. The fields are assigned in order, so with "70000" in the max box, min and
        /// exponent are already updated when the exception stops the set.
        /// </summary>
        private void FillRepetitionDelay()
        {
            if (pushSetupClass != null)
            {
                pushSetupClass.RepetitionDelay.RepetitionDelayMin = Convert.ToUInt16(tb_RepetitionDelayMin.Text.Trim());
                pushSetupClass.RepetitionDelay.RepetitionDelayExponent = Convert.ToUInt16(tb_RepetitionDelayExponent.Text.Trim());
                pushSetupClass.RepetitionDelay.RepetitionDelayMax = Convert.ToUInt16(tb_RepetitionDelayMax.Text.Trim());
            }
        }
        /// <summary>
        /// Checks only that each trimmed text is non-empty, in the order min, exponent, max. It
        /// stops at the first empty box, shows a message, focuses that box and returns false.
        /// Numeric format and range are checked only later by Convert.
        /// </summary>
        private bool CheckRepetitionDelayValid()
        {
            if (string.IsNullOrEmpty(tb_RepetitionDelayMin.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_RepetitionDelayMin.Text);
                tb_RepetitionDelayMin.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_RepetitionDelayExponent.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + tb_RepetitionDelayExponent.Text);
                tb_RepetitionDelayExponent.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_RepetitionDelayMax.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + tb_RepetitionDelayMax.Text);
                tb_RepetitionDelayMax.Focus();
                return false;
            }

            return true;
        }

        private void btn_ReadCommunicationWindow_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadCommunicationWindow())
                {
                    ShowCommunicationWindow();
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
        /// Has its own try/catch, so a failed or throwing read returns false with a status message
        /// and never reaches the caller's catch. Data.CommunicationWindow gets a new List built
        /// from the read entries, so adding or removing entries in one list does not change the
        /// other.
        /// </summary>
        private bool ReadCommunicationWindow()
        {
            try
            {
                if (pushSetupClass != null)
                {
                    if (pushSetupClass.ReadCommunicationWindow(dlmsOper))
                    {
                        Data.CommunicationWindow = new List<WindowElement>(pushSetupClass.CommunicationWindow);

                        ShowStatusText(Const.S_Read + gb_CommunicationWindow.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + gb_CommunicationWindow.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + gb_CommunicationWindow.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Clears the view first so repeated reads do not duplicate rows. A null list leaves the
        /// view empty. It returns true on every path that does not throw.
        /// </summary>
        private bool ShowCommunicationWindow()
        {
            try
            {
                lv_CommunicationWindow.Items.Clear();
                if (pushSetupClass != null)
                {
                    List<WindowElement> arr = pushSetupClass.CommunicationWindow;
                    if (arr != null)
                    {
                        foreach (WindowElement we in arr)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = we;
                            if (FillCommunicationWindowListItem(item))
                            {
                                lv_CommunicationWindow.Items.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// The row shows the start time as its text and the end time as one sub-item, both
        /// formatted by Global.CustomDateTimeToDateTimeFormatString. Sub-items are cleared before
        /// refilling so an existing row does not gain extra columns. It returns true even when the
        /// item or its Tag is null.
        /// </summary>
        private bool FillCommunicationWindowListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                try
                {
                    WindowElement we = (WindowElement)item.Tag;

                    item.SubItems.Clear();
                    item.Text = Global.CustomDateTimeToDateTimeFormatString(we.StartTime);//时间
                    item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(we.EndTime));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return true;
        }

        /// <summary>
        /// Works the same way as the repetition delay set button: with the save option on, only the
        /// option menu is shown.
        /// </summary>
        private void btn_SetCommunicationWindow_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_4_communication_window)
            {
                cmsSetOption_4_communication_window.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }

            SetCommunicationWindowClick(btn_SetCommunicationWindow);
        }

        /// <summary>
        /// There is no validation step here. The rows come from the date controls through the add
        /// button, so FillCommunicationWindow has no text to parse.
        /// </summary>
        private void SetCommunicationWindowClick(object sender, bool IsDoSaveToBinFile = false) 
        {
            Global.Start(sender as Button, this);
            try
            {
                SetCommunicationWindow(IsDoSaveToBinFile);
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
        /// The fill replaces pushSetupClass.CommunicationWindow with the view's rows before
        /// sending, so rows added or deleted since the last read are what gets written.
        /// </summary>
        private void SetCommunicationWindow(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                FillCommunicationWindow();
                if (pushSetupClass.SetCommunicationWindow(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_CommunicationWindow.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_CommunicationWindow.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Rebuilds the list from each row's Tag in display order and skips rows without a Tag. An
        /// empty view assigns an empty list, not null.
        /// </summary>
        private void FillCommunicationWindow()
        {
            if (pushSetupClass != null)
            {
                List<WindowElement> arr = new List<WindowElement>();
                foreach (ListViewItem item in lv_CommunicationWindow.Items)
                {
                    if (item.Tag != null)
                    {
                        WindowElement we = (WindowElement)item.Tag;
                        arr.Add(we);
                    }
                }
                pushSetupClass.CommunicationWindow = arr;
            }
        }


        /// <summary>
        /// A row is added only when the dialog returns OK. The Tag holds the dialog's
        /// PushObjectItem, and FillPushObjectListItem builds the visible columns from that Tag.
        /// </summary>
        private void btn_AddPushObjectList_Click(object sender, EventArgs e)
        {
            PushObjectEditForm frm = new PushObjectEditForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = frm.PushObjectItem;
                FillPushObjectListItem(item);
                lv_PushObjectList.Items.Add(item);
            }
        }

        /// <summary>
        /// Global.CheckNumber receives every key press for the class ID box to filter the input.
        /// </summary>
        private void tb_ClassID_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void btn_DelPushObjectList_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (lv_PushObjectList.SelectedIndices.Count > 0)
            {
                lv_PushObjectList.Items.Remove(lv_PushObjectList.SelectedItems[0]);//先要删除选中的一个行对象
                foreach (ListViewItem item in lv_PushObjectList.SelectedItems)
                {
                    lv_PushObjectList.Items.Remove(item);//查找选择行的每一个对象进行删除
                }
            }
        }

        /// <summary>
        /// Edits only the first selected row. The dialog starts from that row's PushObject. On OK
        /// the Tag is replaced and the same row is refilled in place, so its position in the list
        /// is kept.
        /// </summary>
        private void btn_EditPushObjectList_Click(object sender, EventArgs e)
        {
            if (lv_PushObjectList.SelectedIndices.Count > 0)
            {
                ListViewItem item = lv_PushObjectList.SelectedItems[0];
                if (item.Tag != null)
                {
                    PushObjectEditForm frm = new PushObjectEditForm((PushObject)item.Tag);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        item.Tag = frm.PushObjectItem;
                        FillPushObjectListItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each field of the picker's CustomDateTime into the CustomDateTime stored in the
        /// WindowElement, for both start and end. The row is added to the view before its columns
        /// are filled, so it briefly has empty text.
        /// </summary>
        private void btn_AddCommunicationWindow_Click(object sender, EventArgs e)
        {
            WindowElement we = new WindowElement();
            CustomDateTimeCtrl.CustomDateTime cdt = cdt_StartTime.CustomDateTime;
            we.StartTime = new CustomDateTime(cdt.Year, cdt.Month, cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);
            cdt = cdt_EndTime.CustomDateTime;
            we.EndTime = new CustomDateTime(cdt.Year, cdt.Month, cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);

            ListViewItem item = new ListViewItem();
            item.Tag = we;
            lv_CommunicationWindow.Items.Add(item);
            FillCommunicationWindowListItem(item);
        }

        private void btn_DelCommunicationWindow_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (lv_CommunicationWindow.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lv_CommunicationWindow.SelectedItems)
                {
                    if (item != null)
                    {
                        lv_CommunicationWindow.Items.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same Start, try, finally End pattern as the other actions, so a failing Push
        /// still re-enables the UI.
        /// </summary>
        private void btn_Push_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Push();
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
        /// Sends the Push action through dlmsOper and reports success with en_normal, or reports
        /// the DLMS error message.
        /// </summary>
        private void Push()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.Push(dlmsOper))
                {
                    ShowStatusText("Execute " + btn_Push.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Execute " + btn_Push.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Reset();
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
        /// Works like Push but calls pushSetupClass.Reset. The status uses btn_Reset.Text, so the
        /// message follows the button's caption.
        /// </summary>
        private void Reset()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.Reset(dlmsOper))
                {
                    ShowStatusText("Execute " + btn_Reset.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Execute " + btn_Reset.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Dispatches the toolbar read by selected tab and calls only the read handlers whose
        /// buttons are visible, so a hidden button's attribute is not read. On tab_Other several
        /// reads run in the listed order, one after another.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (tabControl2.SelectedTab == tab_PushObjectList)
            {
                if (btn_ReadPushObjectList.Visible)
                {
                    btn_ReadPushObjectList_Click(sender, e);
                }
            }
            else if (tabControl2.SelectedTab == tab_CommWindow)
            {
                if (btn_ReadCommunicationWindow.Visible)
                {
                    btn_ReadCommunicationWindow_Click(sender, e);
                }
            }
            else if (tabControl2.SelectedTab == tab_PushProtectionPara)
            {
                if (btn_ReadPushProtectionParameters.Visible)
                {
                    btn_ReadPushProtectionParameters_Click(sender, e);
                }
            }
            else if (tabControl2.SelectedTab == tab_Other)
            {
                if (btn_ReadSendDestAndMeth.Visible)
                {
                    btn_ReadSendDestAndMeth_Click(sender, e);
                }
                if (btn_ReadRepetitionDelay.Visible)
                {
                    btn_ReadRepetitionDelay_Click(sender, e);
                }
                
                //读取，确认参数
                if (btn_ReadConfirmationParameters.Visible)
                {
                    btn_ReadConfirmationParameters_Click(sender, e);
                }

                if (btn_ReadRandStartIntvl.Visible)
                {
                    btn_ReadRandStartIntvl_Click(sender, e);
                }
                if (btn_ReadNumberOfRetries.Visible)
                {
                    btn_ReadNumberOfRetries_Click(sender, e);
                }

                if (btn_ReadPortReference.Visible)  //端口参考
                {
                    btn_ReadPortReference_Click(sender, e);
                }
                if (btn_ReadPushClientSAP.Visible) //推送客户端SAP
                {
                    btn_ReadPushClientSAP_Click(sender, e);
                }
                if (btn_ReadPushOperationMethod.Visible)//推送操作方式
                {
                    btn_ReadPushOperationMethod_Click(sender, e);
                }

                if (btnReadLastConfirmationDateTime.Visible)//读取最后一刻
                {
                    btnReadLastConfirmationDateTime_Click(sender, e);
                }
            }
        }

        

        /// <summary>
        /// Passes btn_Set as the sender, so the Start and End calls in the per-group set methods
        /// act on the toolbar button.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            SetClick(btn_Set);
        }
        /// <summary>
        /// Each branch calls its per-group set with false, so toolbar sets report the S_Set prefix
        /// whatever IsDoSaveToBinFile is.
        /// </summary>
        private void SetClick(object sender, bool IsDoSaveToBinFile = false) {
            if (tabControl2.SelectedTab == tab_PushObjectList)
            {
                if (btn_SetPushObjectList.Visible)
                {
                    SetPushObjectListClick(sender, false);
                }
            }
            else if (tabControl2.SelectedTab == tab_CommWindow)
            {
                if (btn_SetCommunicationWindow.Visible)
                {
                    SetCommunicationWindowClick(sender, false);
                }
            }
            else if (tabControl2.SelectedTab == tab_PushProtectionPara)
            {
                if (btn_SetPushProtectionParameters.Visible)
                {
                    // On the protection parameters tab this sends the protection parameters.
                    btn_SetPushProtectionParameters_Click(sender, null);
                }
            }

            // This is a plain if rather than else if. Since SelectedTab can equal only one tab, at
            // most one group of sets runs per call.
            if (tabControl2.SelectedTab == tab_Other)
            {
                if (btn_SetSendDestAndMeth.Visible)
                {
                    SetSendDestAndMethClick(sender, false);
                }
                if (btn_SetRepetitionDelay.Visible)
                {
                    SetRepetitionDelayClick(sender, false);
                }
                //设置确认参数
                if (btn_SetConfirmationParameters.Visible)
                {
                    btn_SetConfirmationParameters_Click(sender, null);
                }

                if (btn_SetRandStartIntvl.Visible)
                {
                    SetRandStartIntvlClick(sender, false);
                }

                if (btn_SetNumberOfRetries.Visible)
                {
                    SetNumberOfRetriesClick(sender, false);
                }

                if (btn_SetPortReference.Visible)  //端口参考
                {
                    btn_SetPortReference_Click(sender, null);
                }
                //推送客户端sap,只读，不必管他，不用显示

                if (btn_SetPushOperationMethod.Visible)//推送操作方式
                {
                    btn_SetPushOperationMethod_Click(sender, null);
                }
            }
        }

        private void PushSetupForm_Load(object sender, EventArgs e)
        {
            // The DesignMode guard keeps rights handling and set options from running in the
            // designer.
            if (!this.DesignMode)
            {
                DoComponentRights();
                InitSetOption();
                // For this project version and this oBis value, the destination port label and box
                // are hidden. tb_Destination is widened to cb_Service's width to fill the space.
                if (Global.IsCetus02Version && pushSetupClass.oBis == "0006190900FF")
                {
                    lb_DestinationMport.Visible = false;
                    tb_Port.Visible = false;
                    tb_Destination.Width = cb_Service.Width;
                }
            }
        }
        #endregion

        #region Number of retries
        /// <summary>
        /// Sends the number of retries for the current oBis. For some project versions and one oBis
        /// value it then sends the same value again under a second oBis.
        /// </summary>
        private void SetNumberOfRetries(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                FillNumberOfRetries();

                if (pushSetupClass.SetNumberOfRetries(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_NumberOfRetries.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_NumberOfRetries.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

                // The early returns mean the second write happens only when
                // Global.IsCetus02Version is true and ProjectVersion is not one of the two listed
                // values.
                if (Global.ProjectVersion == "Cetus05" || Global.ProjectVersion == "Tulip")
                {
                    return;
                }
                if (!Global.IsCetus02Version)
                {
                    return;
                }
                // Only this oBis value triggers the second write. Any other oBis ends after the
                // first set.
                if (pushSetupClass.oBis == "0007190900FF")
                {
                    try
                    {
                        // Switches oBis temporarily and refills from the same text box, so both
                        // attributes receive the same retry count. Each set shows its own status
                        // message.
                        pushSetupClass.oBis = "0005190900FF";
                        FillNumberOfRetries();

                        if (pushSetupClass.SetNumberOfRetries(dlmsOper, IsDoSaveToBinFile))
                        {
                            ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_NumberOfRetries.Text + " " + Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_NumberOfRetries.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    finally
                    {
                        // Restoring oBis in finally keeps pushSetupClass on its original attribute
                        // even if the second set throws, so later reads and sets on this form are
                        // not redirected.
                        pushSetupClass.oBis = "0007190900FF";
                    }
                }
            }
        }

        /// <summary>
        /// 界面信息填充到变量中
        /// </summary>
        private void FillNumberOfRetries()
        {
            // Convert.ToByte accepts only 0–255. For example, "300" throws OverflowException and
            // empty text throws FormatException. Either exception propagates to the caller before
            // anything is sent.
            if (pushSetupClass != null)
            {
                pushSetupClass.NumberOfRetries = Convert.ToByte(tb_NumberOfRetries.Text.Trim());
            }
        }
        #endregion
    }
}
