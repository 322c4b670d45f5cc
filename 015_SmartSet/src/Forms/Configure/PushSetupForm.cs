/*
 * Provides a WinForms page for reading, editing and writing a meter's push-setup attributes
 * through a shared PushSetupClass and DLMSOperator, and for invoking its push method. The
 * attributes are the push object list, the send destination and method, the communication window,
 * the randomisation start interval, the number of retries and the repetition delay. Each has a
 * Read path, which calls the PushSetupClass reader, stores the result in the Data snapshot and
 * shows it in the controls. Each also has a Set path, which copies the controls into the
 * PushSetupClass and writes to the meter or, when the rights allow, to a bin file. On load, the
 * rights list decides which controls, tabs and Set-option menus appear, so DoComponentRights must
 * run before InitSetOption. The page Read and Set buttons fan out to the section handlers of the
 * selected tab, and the multi-batch messages reuse the same readers and export Data as XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Every section handler below works on the dlmsOper and pushSetupClass pair set by the
    /// two-argument constructor. With the parameterless constructor both stay null, and the helpers
    /// that talk to the meter skip their work after their null check on pushSetupClass.
    /// </summary>
    public class PushSetupForm : BasicForm
    {
        /// <summary>
        /// Connection passed to every read, set and push call; its GetClassDLMS.ErrorMessage
        /// supplies the text appended to each failure status after a colon.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Carries both the values exchanged with the meter and the rights list. Fill* methods copy
        /// control values into it before a set, Show* methods copy from it after a read, and the
        /// IsCetus02Version branches temporarily change its oBis.
        /// </summary>
        private PushSetupClass pushSetupClass;

        /// <summary>
        /// Write-only; the text goes to the outer tab page rather than the form caption.
        /// </summary>
        public string Title
        {
            set
            {
                tab_PushSetup.Text = value;
            }
        }

        /// <summary>
        /// Builds the controls only; dlmsOper and pushSetupClass stay null, so the read, set and
        /// push helpers skip their work.
        /// </summary>
        public PushSetupForm()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Stores the connection and the push-setup object that every handler shares, then adjusts
        /// the layout for one language setting.
        /// </summary>
        public PushSetupForm(DLMSOperator dlmsoper, PushSetupClass pushsetupclass)
        {
            InitializeComponent();

            dlmsOper = dlmsoper;
            pushSetupClass = pushsetupclass;

            // Only for the Russian language setting: the service and message combos and the
            // destination box are moved and narrowed, and the repetition-delay label is moved;
            // these fixed pixel values replace the ones InitializeComponent set.
            if (Global.IsUseLanguage && Global.LanguageType == "Russian")
            {
                cb_Service.Location = new Point(108, 20);
                cb_Service.Width = 132;

                cb_Message.Location = new Point(108, 49);
                cb_Message.Width = 132;

                tb_Destination.Location = new Point(128, 80);
                tb_Destination.Width = 57;

                lab_RepetitionDelay.Location = new Point(8, 58);
            }
        }


        /// <summary>
        /// Raises the close callback when one is attached; with none attached the click has no
        /// effect.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

      
        #region Set

        /// <summary>
        /// When any section has a save-to-bin right, shows the Set to Meter / Save to Bin File menu
        /// at the button's right edge, five pixels below its top; otherwise writes the selected tab
        /// straight to the meter.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile)
            {
                cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetClick(btn_Set, false);
            }
        }

        /// <summary>
        /// Menu choice on the page button: writes every visible section of the selected tab to the
        /// meter.
        /// </summary>
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            SetClick(btn_Set, false);
        }

        /// <summary>
        /// Menu choice on the page button: saves the selected tab to the bin file; SetClick then
        /// includes only sections whose own save-to-bin flag is on.
        /// </summary>
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            SetClick(btn_Set, true);
        }

        /// <summary>
        /// The per-section menu handlers pass the section's own Set button, not the menu item, so
        /// Global.Start and Global.End act on that button.
        /// </summary>
        private void tsSetOption_SetToMeter_2_push_object_list_Click(object sender, EventArgs e)
        {
            SetPushObjectListClick(btn_SetPushObjectList, false);
        }

        /// <summary>
        /// Same as the handler above, but the true flag routes the push object list to the bin file
        /// instead of the meter.
        /// </summary>
        private void tsSetOption_SaveToBinFile_2_push_object_list_Click(object sender, EventArgs e)
        {
            SetPushObjectListClick(btn_SetPushObjectList, true);
        }

        /// <summary>
        /// Send-destination menu pair; the two handlers differ only in the bin-file flag they pass.
        /// </summary>
        private void tsSetOption_SetToMeter_3_send_destination_and_method_Click(object sender, EventArgs e)
        {
            SetSendDestAndMethClick(btn_SetSendDestAndMeth, false);
        }

        private void tsSetOption_SaveToBinFile_3_send_destination_and_method_Click(object sender, EventArgs e)
        {
            SetSendDestAndMethClick(btn_SetSendDestAndMeth, true);
        }

        private void tsSetOption_SetToMeter_4_communication_window_Click(object sender, EventArgs e)
        {
            SetCommunicationWindowClick(btn_SetCommunicationWindow, false);
        }

        private void tsSetOption_SaveToBinFile_4_communication_window_Click(object sender, EventArgs e)
        {
            SetCommunicationWindowClick(btn_SetCommunicationWindow, true);
        }

        private void tsSetOption_SetToMeter_5_randomisation_start_interval_Click(object sender, EventArgs e)
        {
            SetRandStartIntvlClick(btn_SetRandStartIntvl, false);
        }

        private void tsSetOption_SaveToBinFile_5_randomisation_start_interval_Click(object sender, EventArgs e)
        {
            SetRandStartIntvlClick(btn_SetRandStartIntvl, true);
        }

        private void tsSetOption_SetToMeter_6_number_of_retries_Click(object sender, EventArgs e)
        {
            SetNumberOfRetriesClick(btn_SetNumberOfRetries, false);
        }

        private void tsSetOption_SaveToBinFile_6_number_of_retries_Click(object sender, EventArgs e)
        {
            SetNumberOfRetriesClick(btn_SetNumberOfRetries, true);
        }

        private void tsSetOption_SetToMeter_7_repetition_delay_Click(object sender, EventArgs e)
        {
            SetRepetitionDelayClick(btn_SetRepetitionDelay, false);
        }

        private void tsSetOption_SaveToBinFile_7_repetition_delay_Click(object sender, EventArgs e)
        {
            SetRepetitionDelayClick(btn_SetRepetitionDelay, true);
        }

        /// <summary>
        /// Fans a page-level set out to the sections of the selected tab. A section is included
        /// only when its Set button is visible, and for a bin-file save also only when that
        /// section's own save-to-bin flag is on, so a section with plain set rights is skipped when
        /// saving. Each section helper has its own try/catch, so a failure in one does not stop the
        /// next. The Method tab has no branch, so nothing happens while it is selected.
        /// </summary>
        private void SetClick(object sender, bool IsDoSaveToBinFile = false)
        {
            if (tabControl2.SelectedTab == tab_Other)
            {
                if (IsDoSaveToBinFile)
                {
                    // Bin-file order: push object list, send destination, randomisation interval,
                    // number of retries, repetition delay.
                    if (btn_SetPushObjectList.Visible && IsShowSaveToBinFile_2_push_object_list)
                    {
                        SetPushObjectListClick(sender, true);
                    }
                    if (btn_SetSendDestAndMeth.Visible && IsShowSaveToBinFile_3_send_destination_and_method)
                    {
                        SetSendDestAndMethClick(sender, true);
                    }
                    if (btn_SetRandStartIntvl.Visible && IsShowSaveToBinFile_5_randomisation_start_interval)
                    {
                        SetRandStartIntvlClick(sender, true);
                    }
                    if (btn_SetNumberOfRetries.Visible && IsShowSaveToBinFile_6_number_of_retries)
                    {
                        SetNumberOfRetriesClick(sender, true);
                    }
                    if (btn_SetRepetitionDelay.Visible && IsShowSaveToBinFile_7_repetition_delay)
                    {
                        SetRepetitionDelayClick(sender, true);
                    }
                }
                else
                {
                    // Meter order: push object list, send destination, randomisation interval,
                    // repetition delay, number of retries.
                    if (btn_SetPushObjectList.Visible)
                    {
                        SetPushObjectListClick(sender, false);
                    }
                    if (btn_SetSendDestAndMeth.Visible)
                    {
                        SetSendDestAndMethClick(sender, false);
                    }
                    if (btn_SetRandStartIntvl.Visible)
                    {
                        SetRandStartIntvlClick(sender, false);
                    }
                    if (btn_SetRepetitionDelay.Visible)
                    {
                        SetRepetitionDelayClick(sender, false);
                    }
                    if (btn_SetNumberOfRetries.Visible)
                    {
                        SetNumberOfRetriesClick(sender, false);
                    }
                }
            }
            else if (tabControl2.SelectedTab == tab_CommWindow)
            {
                // The communication-window tab has a single section, gated the same way as the
                // sections on the Other tab.
                if (IsDoSaveToBinFile)
                {
                    if (btn_SetCommunicationWindow.Visible && IsShowSaveToBinFile_4_communication_window)
                    {
                        SetCommunicationWindowClick(sender, true);
                    }
                }
                else
                {
                    if (btn_SetCommunicationWindow.Visible)
                    {
                        SetCommunicationWindowClick(sender, false);
                    }
                }
            }
        }

        /// <summary>
        /// Same menu-or-direct pattern as btn_Set_Click, but gated by this section's own
        /// save-to-bin flag rather than the page-level one.
        /// </summary>
        private void btn_SetPushObjectList_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_2_push_object_list)
            {
                cmsSetOption_2_push_object_list.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetPushObjectListClick(btn_SetPushObjectList, false);
            }
        }

        /// <summary>
        /// Global.Start and Global.End bracket the button passed in. End sits in finally so it runs
        /// even when the set throws, and any exception becomes an error status instead of leaving
        /// the handler.
        /// </summary>
        private void SetPushObjectListClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);

            try
            {
                SetPushObjectList(IsDoSaveToBinFile);
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Copies the list view into pushSetupClass first, so the write uses the rows the user
        /// sees, then reports success or the DLMS error text.
        /// </summary>
        private void SetPushObjectList(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                FillPushObjectList();

                if (pushSetupClass.SetPushObjectList(dlmsOper, IsDoSaveToBinFile))
                {
                    // Status text is the set or save prefix chosen by the flag, then the group
                    // caption, then the success word; the failure form adds the DLMS error message
                    // after a colon.
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_PushObjectList.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_PushObjectList.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds PushObjectList from the Tag of each list-view row in display order. Every row
        /// added in this form carries a CaptureObject Tag, and an empty list view yields an empty
        /// list, not null.
        /// </summary>
        private void FillPushObjectList()
        {
            if (pushSetupClass != null)
            {
                List<CaptureObject> listCaptureObject = new List<CaptureObject>();

                foreach (ListViewItem item in lv_PushObjectList.Items)
                {
                    CaptureObject co = (CaptureObject)item.Tag;

                    listCaptureObject.Add(co);
                }

                pushSetupClass.PushObjectList = listCaptureObject;
            }
        }

        /// <summary>
        /// Fills the controls only after a successful read, so a failed read leaves the current
        /// entries untouched; the read helper has already shown the status.
        /// </summary>
        private void btn_ReadSendDestAndMeth_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            try
            {
                if (ReadSendDestAndMeth())
                {
                    ShowSendDestAndMeth();
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_SetSendDestAndMeth_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_3_send_destination_and_method)
            {
                cmsSetOption_3_send_destination_and_method.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetSendDestAndMethClick(sender, false);
            }
        }

        /// <summary>
        /// There is no validation step before this set; FillSendDestAndMeth falls back to defaults
        /// when the service or message box is empty.
        /// </summary>
        private void SetSendDestAndMethClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);

            try
            {
                SetSendDestAndMeth(IsDoSaveToBinFile);
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns false and focuses the service box when no list entry is selected, so typed text
        /// without a selection also fails this check.
        /// </summary>
        private bool CheckSendDestAndMethValid()
        {
            if (cb_Service.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_Service.Text);
                cb_Service.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the send destination and method once. For IsCetus02Version builds whose oBis is
        /// "0007190900FF", it then repeats the same write with oBis "0005190900FF", and each write
        /// reports its own status.
        /// </summary>
        private void SetSendDestAndMeth(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                if (!FillSendDestAndMeth())
                {
                    return;
                }

                if (pushSetupClass.SetSendDestAndMeth(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

                    // The project-version check comes before IsCetus02Version, so those two
                    // versions never reach the second write even when that flag is set.
                    if (Global.ProjectVersion == "Cetus05" || Global.ProjectVersion == "Tulip")
                    {
                        // no need to do anything;
                    }
                    else if (Global.IsCetus02Version)
                    {
                        // Only this one oBis value triggers the second write; any other value,
                        // including the one used by the text-destination branch, writes once.
                        if (pushSetupClass.oBis == "0007190900FF")
                        {
                            // The finally block restores oBis even when the second write throws or
                            // the early return fires, so later reads and sets keep addressing the
                            // original object.
                            try
                            {
                                // The fill is rerun after the switch because it reads oBis to
                                // choose the destination format.
                                pushSetupClass.oBis = "0005190900FF";
                                if (!FillSendDestAndMeth())
                                {
                                    return;
                                }

                                if (pushSetupClass.SetSendDestAndMeth(dlmsOper, IsDoSaveToBinFile))
                                {
                                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                                }
                                else
                                {
                                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                            finally
                            {
                                // Restores the original value; without it the object would stay on
                                // the second value for every later call.
                                pushSetupClass.oBis = "0007190900FF";

                            }
                        }

                    }

                   
            }
        }

        /// <summary>
        /// Builds a SendDestinationAndMethodType from the three controls and stores it on
        /// pushSetupClass; the method returns true on every path. For the service, a typed number
        /// with no list selection is parsed as a byte. For example, typed "9" gives 9, while
        /// non-numeric text or values above 255 throw. A selection gives its index, so "(3)SMTP"
        /// gives 3, and an empty box gives 0.
        /// </summary>
        private bool FillSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                SendDestinationAndMethodType sdm = new SendDestinationAndMethodType();
                if (cb_Service.SelectedIndex == -1 && !string.IsNullOrEmpty(cb_Service.Text))
                {
                    sdm.ServiceType = Convert.ToByte(cb_Service.Text);
                }
                else
                {
                    sdm.ServiceType = (byte)(cb_Service.SelectedIndex == -1 ? 0 : cb_Service.SelectedIndex);
                }
                // For this oBis under IsCetus02Version, the destination stays text: it is trimmed
                // and upper-cased, and each ':' is replaced by "3A". For example,
                // "aabbccddeeff:11:22" becomes "AABBCCDDEEFF3A113A22", the 20-character layout
                // that ShowSendDestAndMeth splits apart again. The port box is ignored here.
                if (Global.IsCetus02Version&&pushSetupClass.oBis == "0006190900FF")
                {
                    sdm.Destination = tb_Destination.Text.Trim().ToUpper().Replace(":", "3A");
                }
                else
                {
                    // In other cases, host and port are joined with ':' only when the port box is
                    // non-empty, so "meter1" and "5000" give "meter1:5000" and an empty port
                    // leaves just "meter1". The result is then converted by
                    // Global.StringToOctetString.
                    string sDestination = tb_Destination.Text.Trim() + (string.IsNullOrEmpty(tb_Port.Text.Trim()) ? "" : ":" + tb_Port.Text.Trim());
                    sdm.Destination = Global.StringToOctetString(sDestination);
                }
               
                // The message type follows the service rules but defaults to 128 when nothing is
                // selected or typed; the list holds three entries, so a selection gives 0 to 2.
                if (cb_Message.SelectedIndex == -1 && !string.IsNullOrEmpty(cb_Message.Text))
                {
                    sdm.MessageType = Convert.ToByte(cb_Message.Text);
                }
                else
                {
                    sdm.MessageType = (byte)(cb_Message.SelectedIndex == -1 ? 128 : cb_Message.SelectedIndex);
                }
                
                pushSetupClass.SendDestinationAndMethod = sdm;
            }
            return true;
        }

        /// <summary>
        /// Same read-then-show pattern as the send-destination read: the text box changes only
        /// after a successful read.
        /// </summary>
        private void btn_ReadRandStartIntvl_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            try
            {
                if (ReadRandStartIntvl())
                {
                    ShowRandStartIntvl();
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_SetRandStartIntvl_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_5_randomisation_start_interval)
            {
                cmsSetOption_5_randomisation_start_interval.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetRandStartIntvlClick(sender, false);
            }
        }

        /// <summary>
        /// Validation runs inside the try, so a rejected empty box only shows its prompt and
        /// Global.End still runs.
        /// </summary>
        private void SetRandStartIntvlClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);

            try
            {
                if (CheckRandStartIntvlValid())
                {
                    SetRandStartIntvl(IsDoSaveToBinFile);
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Only emptiness is checked here. Range and format are left to Convert.ToUInt16 in
        /// FillRandStartIntvl, whose exceptions the caller shows as an error status.
        /// </summary>
        private bool CheckRandStartIntvlValid()
        {
            if (string.IsNullOrEmpty(tb_RandStartIntvl.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_RandStartIntvl.Text);
                tb_RandStartIntvl.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same two-stage pattern as SetSendDestAndMeth: one write, then for IsCetus02Version
        /// builds with oBis "0007190900FF" a second write to "0005190900FF", with oBis restored in
        /// finally. The rerun fill reads the same text box, so both writes carry the same value.
        /// </summary>
        private void SetRandStartIntvl(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                FillRandStartIntvl();

                if (pushSetupClass.SetRandStartIntvl(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }


                    if (Global.ProjectVersion == "Cetus05" || Global.ProjectVersion == "Tulip")
                    {
                        // no need to do anything;
                    }
                    else if (Global.IsCetus02Version)
                    {
                        if (pushSetupClass.oBis == "0007190900FF")
                        {
                            try
                            {
                                pushSetupClass.oBis = "0005190900FF";
                                FillRandStartIntvl();

                                if (pushSetupClass.SetRandStartIntvl(dlmsOper, IsDoSaveToBinFile))
                                {
                                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Succ);
                                }
                                else
                                {
                                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RandStartIntvl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                            finally
                            {
                                pushSetupClass.oBis = "0007190900FF";
                            }
                        }
                    }

            }
        }

        /// <summary>
        /// Parses the trimmed text as UInt16, 0 to 65535. "70000" throws OverflowException and
        /// "abc" throws FormatException, in both cases before any write.
        /// </summary>
        private void FillRandStartIntvl()
        {
            if (pushSetupClass != null)
            {
                pushSetupClass.RandomisationStartInterval = Convert.ToUInt16(tb_RandStartIntvl.Text.Trim());
            }
        }

        /// <summary>
        /// The failure status comes from ReadNumberOfRetries; this handler only decides whether to
        /// refresh the text box.
        /// </summary>
        private void btn_ReadNumberOfRetries_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            try
            {
                if (ReadNumberOfRetries())
                {
                    ShowNumberOfRetries();
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// The direct path passes btn_SetNumberOfRetries rather than sender; on a normal click
        /// these are the same button.
        /// </summary>
        private void btn_SetNumberOfRetries_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_6_number_of_retries)
            {
                cmsSetOption_6_number_of_retries.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetNumberOfRetriesClick(btn_SetNumberOfRetries, false);
            }
        }

        private void SetNumberOfRetriesClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);

            try
            {
                if (CheckNumberOfRetriesValid())
                {
                    SetNumberOfRetries(IsDoSaveToBinFile);
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Empty or whitespace-only input is rejected with a prompt naming the label, and focus
        /// moves to the box.
        /// </summary>
        private bool CheckNumberOfRetriesValid()
        {
            if (string.IsNullOrEmpty(tb_NumberOfRetries.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_NumberOfRetries.Text);
                tb_NumberOfRetries.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors SetRandStartIntvl for the retry count, including the second write for oBis
        /// "0007190900FF" and the restore in finally.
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


                    if (Global.ProjectVersion == "Cetus05" || Global.ProjectVersion == "Tulip")
                    {
                        // no need
                    }
                    else if (Global.IsCetus02Version)
                    {
                        if (pushSetupClass.oBis == "0007190900FF")
                        {
                            try
                            {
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
                                pushSetupClass.oBis = "0007190900FF";
                            }
                        }
                    }

            }
        }

        /// <summary>
        /// Convert.ToByte limits the retry count to 0 to 255; "300" throws OverflowException, which
        /// SetNumberOfRetriesClick shows as an error status.
        /// </summary>
        private void FillNumberOfRetries()
        {
            if (pushSetupClass != null)
            {
                pushSetupClass.NumberOfRetries = Convert.ToByte(tb_NumberOfRetries.Text.Trim());
            }
        }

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
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_SetRepetitionDelay_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_7_repetition_delay)
            {
                cmsSetOption_7_repetition_delay.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetRepetitionDelayClick(btn_SetRepetitionDelay, false);
            }
        }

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
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same two-stage write as the other numeric sections; each write's status uses the
        /// repetition-delay label text as its caption.
        /// </summary>
        private void SetRepetitionDelay(bool IsDoSaveToBinFile = false)
        {
            if (pushSetupClass != null)
            {
                FillRepetitionDelay();

                if (pushSetupClass.SetRepetitionDelay(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RepetitionDelay.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RepetitionDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

                    if (Global.ProjectVersion == "Cetus05" || Global.ProjectVersion == "Tulip")
                    {
                        // no need
                    }
                    else if (Global.IsCetus02Version)
                    {
                        if (pushSetupClass.oBis == "0007190900FF")
                        {
                            try
                            {
                                pushSetupClass.oBis = "0005190900FF";
                                FillRepetitionDelay();

                                if (pushSetupClass.SetRepetitionDelay(dlmsOper, IsDoSaveToBinFile))
                                {
                                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RepetitionDelay.Text + " " + Const.S_Succ);
                                }
                                else
                                {
                                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + lab_RepetitionDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                            finally
                            {
                                pushSetupClass.oBis = "0007190900FF";
                            }
                        }

                    }

            }
        }

        /// <summary>
        /// UInt16 parse, 0 to 65535, with the same failure behaviour as FillRandStartIntvl.
        /// </summary>
        private void FillRepetitionDelay()
        {
            if (pushSetupClass != null)
            {
                pushSetupClass.RepetitionDelay = Convert.ToUInt16(tb_RepetitionDelay.Text.Trim());
            }
        }

        private bool CheckRepetitionDelayValid()
        {
            if (string.IsNullOrEmpty(tb_RepetitionDelay.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_RepetitionDelay.Text);
                tb_RepetitionDelay.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes the list view only after a successful read; ReadCommunicationWindow itself
        /// catches exceptions and returns false.
        /// </summary>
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
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_SetCommunicationWindow_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_4_communication_window)
            {
                cmsSetOption_4_communication_window.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                SetCommunicationWindowClick(btn_SetCommunicationWindow, false);
            }
        }

        /// <summary>
        /// No validation precedes this set; an empty list view passes an empty window list to
        /// pushSetupClass.
        /// </summary>
        private void SetCommunicationWindowClick(object sender, bool IsDoSaveToBinFile = false)
        {
            Global.Start(sender as Button, this);

            try
            {
                SetCommunicationWindow(IsDoSaveToBinFile);
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Unlike the numeric and send-destination sections, this set has no second write for the
        /// IsCetus02Version oBis case; it writes once and reports.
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
        /// Rows without a Tag are skipped, so the list passed on holds only rows built from a
        /// WindowElement, in display order.
        /// </summary>
        private void FillCommunicationWindow()
        {
            if (pushSetupClass != null)
            {
                List<WindowElement> listCommunicationWindow = new List<WindowElement>();

                foreach (ListViewItem item in lv_CommunicationWindow.Items)
                {
                    if (item.Tag != null)
                    {
                        WindowElement we = (WindowElement)item.Tag;

                        listCommunicationWindow.Add(we);
                    }
                }

                pushSetupClass.CommunicationWindow = listCommunicationWindow;
            }
        }

        /// <summary>
        /// Adds one capture-object row, but only once all four boxes are non-empty. Class id and
        /// data index must fit UInt16 (0 to 65535) and attribute index must fit SByte (-128 to
        /// 127), so "200" as an attribute index throws OverflowException. The logical name is
        /// stored after OBISCode2Hex, and FillPushObjectListItem rebuilds the row texts from the
        /// stored object, so the view shows the name converted back by Hex2OBISCode.
        /// </summary>
        private void btn_AddPushObjectList_Click(object sender, EventArgs e)
        {
            if (CheckPushObjectValid())
            {
                ListViewItem item = new ListViewItem();
                CaptureObject co = new CaptureObject();
                co.ClassId = Convert.ToUInt16(tb_ClassID.Text.Trim());
                co.OBIS = Common.Common.OBISCode2Hex(tb_LogicalName.Text.Trim());
                co.AttributeIndex = Convert.ToSByte(tb_AttributeIndex.Text.Trim());
                co.DataIndex = Convert.ToUInt16(tb_DataIndex.Text.Trim());
                item.Tag = co;

                lv_PushObjectList.Items.Add(item);

                FillPushObjectListItem(item);
            }
        }

        /// <summary>
        /// Checks the four boxes in display order and stops at the first empty one, prompting with
        /// its label and focusing it.
        /// </summary>
        private bool CheckPushObjectValid()
        {
            if (string.IsNullOrEmpty(tb_ClassID.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_ClassID.Text);
                tb_ClassID.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_LogicalName.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_LogicalName.Text);
                tb_LogicalName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_AttributeIndex.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_AttributeIndex.Text);
                tb_AttributeIndex.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_DataIndex.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_DataIndex.Text);
                tb_DataIndex.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared KeyPress handler. InitializeComponent wires it to the class id, attribute index
        /// and data index boxes but not to the logical-name box, so the logical name can hold
        /// non-digit text.
        /// </summary>
        private void tb_ClassID_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void btn_DelPushObjectList_Click(object sender, EventArgs e)
        {
            if (lv_PushObjectList.SelectedIndices.Count > 0)
            {
                lv_PushObjectList.Items.Remove(lv_PushObjectList.SelectedItems[0]);

                foreach (ListViewItem item in lv_PushObjectList.SelectedItems)
                {
                    lv_PushObjectList.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Edits the first selected row in place from the four boxes, with the same parsing ranges
        /// as adding. Assigning the object back to Tag keeps the change even if CaptureObject is a
        /// value type, and FillPushObjectListItem then rewrites the row's texts.
        /// </summary>
        private void btn_EditPushObjectList_Click(object sender, EventArgs e)
        {
            if (lv_PushObjectList.SelectedIndices.Count > 0 && CheckPushObjectValid())
            {
                ListViewItem item = lv_PushObjectList.SelectedItems[0];
                if (item.Tag != null)
                {
                    CaptureObject co = (CaptureObject)item.Tag;
                    co.ClassId = Convert.ToUInt16(tb_ClassID.Text.Trim());
                    co.OBIS = Common.Common.OBISCode2Hex(tb_LogicalName.Text.Trim());
                    co.AttributeIndex = Convert.ToSByte(tb_AttributeIndex.Text.Trim());
                    co.DataIndex = Convert.ToUInt16(tb_DataIndex.Text.Trim());
                    item.Tag = co;

                    FillPushObjectListItem(item);
                }
            }
        }

        /// <summary>
        /// Copies each date-time control's fields, including day of week, into a new CustomDateTime
        /// of the type WindowElement holds. It then adds the row and fills its two columns.
        /// </summary>
        private void btn_AddCommunicationWindow_Click(object sender, EventArgs e)
        {
            WindowElement we = new WindowElement();
            CustomDateTimeCtrl.CustomDateTime startTime = cdt_StartTime.CustomDateTime;
            we.StartTime = new CustomDateTime(startTime.Year, startTime.Month, startTime.Dayofmonth, startTime.Dayofweek, startTime.Hour, startTime.Minute, startTime.Seconds);
            CustomDateTimeCtrl.CustomDateTime endTime = cdt_EndTime.CustomDateTime;
            we.EndTime = new CustomDateTime(endTime.Year, endTime.Month, endTime.Dayofmonth, endTime.Dayofweek, endTime.Hour, endTime.Minute, endTime.Seconds);
            ListViewItem item = new ListViewItem();
            item.Tag = we;

            lv_CommunicationWindow.Items.Add(item);

            FillCommunicationWindowListItem(item);
        }

        private void btn_DelCommunicationWindow_Click(object sender, EventArgs e)
        {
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
        /// Runs the push method with the same Start/End bracket and error-status handling as the
        /// section set handlers.
        /// </summary>
        private void btn_Push_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            try
            {
                Push();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        #endregion

        #region Read
        /// <summary>
        /// Page-level read: calls the read handler of each visible section on the selected tab,
        /// passing btn_read as sender so Global.Start and Global.End bracket it once per section.
        /// The order on the Other tab is push object list, send destination, randomisation
        /// interval, repetition delay, number of retries. The Method tab has no read.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (tabControl2.SelectedTab == tab_Other)
            {
                if (btn_ReadPushObjectList.Visible)
                {
                    btn_ReadPushObjectList_Click(sender, e);
                }
                if (btn_ReadSendDestAndMeth.Visible)
                {
                    btn_ReadSendDestAndMeth_Click(sender, e);
                }
                if (btn_ReadRandStartIntvl.Visible)
                {
                    btn_ReadRandStartIntvl_Click(sender, e);
                }
                if (btn_ReadRepetitionDelay.Visible)
                {
                    btn_ReadRepetitionDelay_Click(sender, e);
                }
                if (btn_ReadNumberOfRetries.Visible)
                {
                    btn_ReadNumberOfRetries_Click(sender, e);
                }
            }
            else if (tabControl2.SelectedTab == tab_CommWindow)
            {
                if (btn_ReadCommunicationWindow.Visible)
                {
                    btn_ReadCommunicationWindow_Click(sender, e);
                }
            }
        }

        private void btn_ReadPushObjectList_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            try
            {
                if (ReadPushObjectList())
                {
                    ShowPushObjectList();
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// On success, the list is also stored in Data for multi-batch export and a success status
        /// is shown; on failure, the DLMS error text is shown and false is returned. A null
        /// pushSetupClass returns false without any status.
        /// </summary>
        private bool ReadPushObjectList()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadPushObjectList(dlmsOper))
                {
                    Data.PushObjectList = pushSetupClass.PushObjectList;
                    ShowStatusText(Const.S_Read + gb_PushObjectList.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_PushObjectList.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the list view before the null checks, so a null object or list leaves it empty.
        /// It then adds one row per capture object.
        /// </summary>
        private void ShowPushObjectList()
        {
            lv_PushObjectList.Items.Clear();

            if (pushSetupClass != null)
            {
                List<CaptureObject> listCaptureObject = pushSetupClass.PushObjectList;

                if (listCaptureObject != null)
                {
                    foreach (CaptureObject co in listCaptureObject)
                    {
                        ListViewItem item = new ListViewItem();
                        // The row keeps the capture object itself as its Tag; FillPushObjectList
                        // later reads these Tags back for a set.
                        item.Tag = co;

                        lv_PushObjectList.Items.Add(item);

                        FillPushObjectListItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the row's columns from its Tag: class id, logical name converted back by
        /// Hex2OBISCode, attribute index and data index. Clearing first keeps a re-filled row from
        /// gaining extra columns on each edit.
        /// </summary>
        private void FillPushObjectListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                CaptureObject co = (CaptureObject)item.Tag;

                item.SubItems.Clear();

                item.Text = co.ClassId.ToString();
                item.SubItems.Add(Common.Common.Hex2OBISCode(co.OBIS));
                item.SubItems.Add(co.AttributeIndex.ToString());
                item.SubItems.Add(co.DataIndex.ToString());
            }
        }

        private bool ReadSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadSendDestAndMeth(dlmsOper))
                {
                    Data.SendDestinationAndMethod = pushSetupClass.SendDestinationAndMethod;
                    ShowStatusText(Const.S_Read + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Puts the send destination and method back into the controls. A service value below the
        /// item count of eight selects that entry, so 1 selects "(1)UDP". A larger value such as 9
        /// is shown as typed text "9", which FillSendDestAndMeth parses back when nothing is
        /// selected.
        /// </summary>
        private void ShowSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                SendDestinationAndMethodType sdm = pushSetupClass.SendDestinationAndMethod;

                if (sdm.ServiceType < cb_Service.Items.Count)
                {
                    cb_Service.SelectedIndex = sdm.ServiceType;
                }
                else
                {
                    cb_Service.Text = sdm.ServiceType.ToString();
                }

                string sDestination = sdm.Destination;
                // An empty or null destination clears both the destination and the port box.
                if (string.IsNullOrEmpty(sDestination))
                {
                    tb_Destination.Text = "";
                    tb_Port.Text = "";
                }
                else if(Global.IsCetus02Version&&pushSetupClass.oBis == "0006190900FF")
                {
                    // For this oBis under IsCetus02Version, takes characters 0–11, 14–15 and 18–19
                    // and joins them with ':', so "AABBCCDDEEFF3A113A22" becomes
                    // "AABBCCDDEEFF:11:22". The string needs at least 20 characters, or Substring
                    // throws and the read handler shows an error status.
                    tb_Destination.Text = sDestination.Substring(0,12) + ":" + sDestination.Substring(14,2) + ":" + sDestination.Substring(18,2);
                    tb_Port.Text = "";
                }
                else
                {
                    // Otherwise the value is converted from an octet string and split at the last
                    // ':'. "meter1:5000" gives host "meter1" and port "5000", while a string with
                    // no ':' or with ':' only at index 0 goes whole into the destination box.
                    string sDestination_Str = Global.OctetStringToString(sdm.Destination);
                    if (!string.IsNullOrEmpty(sDestination_Str))
                    {
                        int nLastIndex = sDestination_Str.LastIndexOf(':');
                        if (nLastIndex > 0)
                        {
                            tb_Destination.Text = sDestination_Str.Substring(0, nLastIndex);
                            tb_Port.Text = sDestination_Str.Substring(nLastIndex + 1);
                        }
                        else
                        {
                            tb_Destination.Text = sDestination_Str;
                            tb_Port.Text = "";
                        }
                    }
                    else
                    {
                        tb_Destination.Text = "";
                        tb_Port.Text = "";
                    }
                }


                // The message type follows the same rule against its three entries, so 128 is
                // shown as the text "128".
                if (sdm.MessageType < cb_Message.Items.Count)
                {
                    cb_Message.SelectedIndex = sdm.MessageType;
                }
                else
                {
                    cb_Message.Text = sdm.MessageType.ToString();
                }
            }
        }

        private bool ReadRandStartIntvl()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadRandStartIntvl(dlmsOper))
                {
                    Data.RandomisationStartInterval = pushSetupClass.RandomisationStartInterval;
                    ShowStatusText(Const.S_Read + lab_RandStartIntvl.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_RandStartIntvl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowRandStartIntvl()
        {
            if (pushSetupClass != null)
            {
                tb_RandStartIntvl.Text = pushSetupClass.RandomisationStartInterval.ToString();
            }
        }

        private bool ReadNumberOfRetries()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadNumberOfRetries(dlmsOper))
                {
                    Data.NumberOfRetries = pushSetupClass.NumberOfRetries;
                    ShowStatusText(Const.S_Read + lab_NumberOfRetries.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_NumberOfRetries.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowNumberOfRetries()
        {
            if (pushSetupClass != null)
            {
                tb_NumberOfRetries.Text = pushSetupClass.NumberOfRetries.ToString();
            }
        }

        private bool ReadRepetitionDelay()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadRepetitionDelay(dlmsOper))
                {
                    Data.RepetitionDelay = pushSetupClass.RepetitionDelay;
                    ShowStatusText(Const.S_Read + lab_RepetitionDelay.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_RepetitionDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowRepetitionDelay()
        {
            if (pushSetupClass != null)
            {
                tb_RepetitionDelay.Text = pushSetupClass.RepetitionDelay.ToString();
            }
        }

        /// <summary>
        /// Unlike the other read helpers, this one catches exceptions, reports them as a read
        /// failure and returns false, so one bad window read does not end ReciveMessage's Read
        /// case. On success, Data gets a new list holding the same elements, so later adds or
        /// removals on pushSetupClass's list do not reach Data.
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
        /// Clears the view, then builds one row per window element and adds it only after its
        /// columns are filled. FillCommunicationWindowListItem returns true on every path, so every
        /// element gets a row. The method returns true whenever no exception occurs; exceptions
        /// reach the calling handler.
        /// </summary>
        private bool ShowCommunicationWindow()
        {
            try
            {
                lv_CommunicationWindow.Items.Clear();
                if (pushSetupClass != null)
                {
                    List<WindowElement> list_CommunicationWindow = pushSetupClass.CommunicationWindow;
                    if (list_CommunicationWindow != null)
                    {
                        foreach (WindowElement we in list_CommunicationWindow)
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
        /// Sets the start time as the row text and the end time as the second column, both
        /// formatted by Global.CustomDateTimeToDateTimeFormatString. A null row or Tag is left
        /// unchanged and still yields true.
        /// </summary>
        private bool FillCommunicationWindowListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                try
                {
                    WindowElement we = (WindowElement)item.Tag;

                    item.SubItems.Clear();

                    item.Text = Global.CustomDateTimeToDateTimeFormatString(we.StartTime);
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
        /// Invokes the push through pushSetupClass and reports the result with the button caption;
        /// a null pushSetupClass produces no status at all.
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
        #endregion

        #region DIY
        /// <summary>
        /// At run time, applies the rights first and then builds the set-option menus from the
        /// flags those rights set; reversing the two calls would build the menus from all-false
        /// flags. For IsCetus02Version with oBis "0006190900FF", the port box and its ':' label are
        /// hidden and the destination box takes the service box width, matching the single text
        /// field FillSendDestAndMeth uses in that case.
        /// </summary>
        private void PushSetupForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                DoComponentRights();

                InitSetOption();

                if (Global.IsCetus02Version&&pushSetupClass.oBis == "0006190900FF")
                {
                    lb_DestinationMport.Visible = false;
                    tb_Port.Visible = false;
                    tb_Destination.Width = cb_Service.Width;
                }
            }

        }

        /// <summary>
        /// Applies the rights list to the controls. With a null or empty list nothing changes:
        /// controls keep their layout visibility and every save-to-bin flag keeps its field default
        /// of false. Otherwise, all flags are reset and each attribute right (ids 2 to 7) and the
        /// method right (id 1) set their section's visibility. The accumulated flags then decide
        /// the page Read and Set buttons and which inner tabs remain. Exceptions are caught and
        /// shown as a status.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            try
            {
                if (pushSetupClass != null && pushSetupClass.lstRight != null && pushSetupClass.lstRight.Count > 0)
                {
                    // These flags accumulate across all rights: any section with read access shows
                    // the page Read button, and any section with set access shows the page Set
                    // button.
                    bool bRead = false, bSet = false, bShowTabOther = false,
                        bCommunicationWindow = false, bMethod = false;

                    // All save-to-bin flags are cleared before the loop, so only rights present in
                    // this list can turn a menu on.
                    IsShowSaveToBinFile = false;
                    IsShowSaveToBinFile_2_push_object_list = false;
                    IsShowSaveToBinFile_3_send_destination_and_method = false;
                    IsShowSaveToBinFile_4_communication_window = false;
                    IsShowSaveToBinFile_5_randomisation_start_interval = false;
                    IsShowSaveToBinFile_6_number_of_retries = false;
                    IsShowSaveToBinFile_7_repetition_delay = false;

                    foreach (RightInfo ri in pushSetupClass.lstRight)
                    {
                        // Attribute ids 2 to 7 each map to one section; other ids match no case
                        // and are ignored.
                        if (ri.Type == en_AttrMethod.en_Attribute)
                        {
                            switch (ri.Id)
                            {
                                // Id 2 is the push object list. The detail panel with Add, Edit
                                // and Delete follows set access, so read-only rights hide editing.
                                case 2:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            gb_PushObjectList.Visible = true;
                                            btn_ReadPushObjectList.Visible = true;
                                            btn_SetPushObjectList.Visible = true;
                                            pnlPushObjectList_Detail.Visible = true;
                                            bRead = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            gb_PushObjectList.Visible = true;
                                            btn_ReadPushObjectList.Visible = true;
                                            btn_SetPushObjectList.Visible = false;
                                            pnlPushObjectList_Detail.Visible = false;
                                            bRead = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            gb_PushObjectList.Visible = true;
                                            btn_ReadPushObjectList.Visible = false;
                                            btn_SetPushObjectList.Visible = true;
                                            pnlPushObjectList_Detail.Visible = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        // ST_No hides only the group box here and leaves bRead,
                                        // bSet and bShowTabOther unchanged for this right.
                                        case EN_ShowType.ST_No:
                                            gb_PushObjectList.Visible = false;
                                            break;
                                    }
                                    // Only the two save-to-bin rights turn on the section flag and
                                    // the page-level flag; once any section sets the page flag, it
                                    // stays on for the rest of the loop.
                                    if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        IsShowSaveToBinFile = true;
                                        IsShowSaveToBinFile_2_push_object_list = true;
                                    }
                                    break;
                                // Id 3 is the send destination and method. It has no detail panel,
                                // so its visibility is the group box and its two buttons.
                                case 3:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            gb_SendDestAndMeth.Visible = true;
                                            btn_ReadSendDestAndMeth.Visible = true;
                                            btn_SetSendDestAndMeth.Visible = true;
                                            bRead = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            gb_SendDestAndMeth.Visible = true;
                                            btn_ReadSendDestAndMeth.Visible = true;
                                            btn_SetSendDestAndMeth.Visible = false;
                                            bRead = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            gb_SendDestAndMeth.Visible = true;
                                            btn_ReadSendDestAndMeth.Visible = false;
                                            btn_SetSendDestAndMeth.Visible = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            gb_SendDestAndMeth.Visible = false;
                                            break;
                                    }
                                    if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        IsShowSaveToBinFile = true;
                                        IsShowSaveToBinFile_3_send_destination_and_method = true;
                                    }
                                    break;
                                // Id 4 is the communication window. It is the only attribute that
                                // sets bCommunicationWindow, which keeps the communication-window
                                // tab, and it does not set bShowTabOther.
                                case 4:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            gb_CommunicationWindow.Visible = true;
                                            btn_ReadCommunicationWindow.Visible = true;
                                            btn_SetCommunicationWindow.Visible = true;
                                            pnlCommunicationWindow_Detail.Visible = true;
                                            bRead = true;
                                            bSet = true;
                                            bCommunicationWindow = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            gb_CommunicationWindow.Visible = true;
                                            btn_ReadCommunicationWindow.Visible = true;
                                            btn_SetCommunicationWindow.Visible = false;
                                            pnlCommunicationWindow_Detail.Visible = false;
                                            bRead = true;
                                            bCommunicationWindow = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            gb_CommunicationWindow.Visible = true;
                                            btn_ReadCommunicationWindow.Visible = false;
                                            btn_SetCommunicationWindow.Visible = true;
                                            pnlCommunicationWindow_Detail.Visible = true;
                                            bSet = true;
                                            bCommunicationWindow = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            gb_CommunicationWindow.Visible = false;
                                            break;
                                    }
                                    if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        IsShowSaveToBinFile = true;
                                        IsShowSaveToBinFile_4_communication_window = true;
                                    }
                                    break;
                                // Id 5 is the randomisation start interval. Its label, text box
                                // and both buttons are toggled one by one because they share
                                // groupBox2 with ids 6 and 7.
                                case 5:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            lab_RandStartIntvl.Visible = true;
                                            tb_RandStartIntvl.Visible = true;
                                            btn_ReadRandStartIntvl.Visible = true;
                                            btn_SetRandStartIntvl.Visible = true;
                                            bRead = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lab_RandStartIntvl.Visible = true;
                                            tb_RandStartIntvl.Visible = true;
                                            btn_ReadRandStartIntvl.Visible = true;
                                            btn_SetRandStartIntvl.Visible = false;
                                            bRead = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            lab_RandStartIntvl.Visible = true;
                                            tb_RandStartIntvl.Visible = true;
                                            btn_ReadRandStartIntvl.Visible = false;
                                            btn_SetRandStartIntvl.Visible = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        // ST_No hides every control of this row, unlike ids 2 to
                                        // 4, which hide only their group box.
                                        case EN_ShowType.ST_No:
                                            lab_RandStartIntvl.Visible = false;
                                            tb_RandStartIntvl.Visible = false;
                                            btn_ReadRandStartIntvl.Visible = false;
                                            btn_SetRandStartIntvl.Visible = false;
                                            break;
                                    }
                                    if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        IsShowSaveToBinFile = true;
                                        IsShowSaveToBinFile_5_randomisation_start_interval = true;
                                    }
                                    break;
                                // Id 6 is the number of retries, with the same per-control rules
                                // as id 5.
                                case 6:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            lab_NumberOfRetries.Visible = true;
                                            tb_NumberOfRetries.Visible = true;
                                            btn_ReadNumberOfRetries.Visible = true;
                                            btn_SetNumberOfRetries.Visible = true;
                                            bRead = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lab_NumberOfRetries.Visible = true;
                                            tb_NumberOfRetries.Visible = true;
                                            btn_ReadNumberOfRetries.Visible = true;
                                            btn_SetNumberOfRetries.Visible = false;
                                            bRead = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            lab_NumberOfRetries.Visible = true;
                                            tb_NumberOfRetries.Visible = true;
                                            btn_ReadNumberOfRetries.Visible = false;
                                            btn_SetNumberOfRetries.Visible = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            lab_NumberOfRetries.Visible = false;
                                            tb_NumberOfRetries.Visible = false;
                                            btn_ReadNumberOfRetries.Visible = false;
                                            btn_SetNumberOfRetries.Visible = false;
                                            break;
                                    }
                                    if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        IsShowSaveToBinFile = true;
                                        IsShowSaveToBinFile_6_number_of_retries = true;
                                    }
                                    break;
                                // Id 7 is the repetition delay, with the same per-control rules as
                                // id 5.
                                case 7:
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            lab_RepetitionDelay.Visible = true;
                                            tb_RepetitionDelay.Visible = true;
                                            btn_ReadRepetitionDelay.Visible = true;
                                            btn_SetRepetitionDelay.Visible = true;
                                            bRead = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            lab_RepetitionDelay.Visible = true;
                                            tb_RepetitionDelay.Visible = true;
                                            btn_ReadRepetitionDelay.Visible = true;
                                            btn_SetRepetitionDelay.Visible = false;
                                            bRead = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            lab_RepetitionDelay.Visible = true;
                                            tb_RepetitionDelay.Visible = true;
                                            btn_ReadRepetitionDelay.Visible = false;
                                            btn_SetRepetitionDelay.Visible = true;
                                            bSet = true;
                                            bShowTabOther = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            lab_RepetitionDelay.Visible = false;
                                            tb_RepetitionDelay.Visible = false;
                                            btn_ReadRepetitionDelay.Visible = false;
                                            btn_SetRepetitionDelay.Visible = false;
                                            break;
                                    }
                                    if (ri.Right == EN_ShowType.ST_AllAndSaveToBin || ri.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        IsShowSaveToBinFile = true;
                                        IsShowSaveToBinFile_7_repetition_delay = true;
                                    }
                                    break;
                            }
                        }
                        else if (ri.Type == en_AttrMethod.en_Method)
                        {
                            // Method id 1 shows the push group for any right except ST_No, and it
                            // is the only right that keeps the Method tab.
                            switch (ri.Id)
                            {
                                case 1://start
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_No:
                                            gbMethod.Visible = false;
                                            break;
                                        default:
                                            gbMethod.Visible = true;
                                            bMethod = true;
                                            break;
                                    }
                                    break;
                            }
                        }
                    }

                    // Applied after the loop, so the buttons reflect every right rather than only
                    // the last one read.
                    btn_read.Visible = bRead;
                    btn_Set.Visible = bSet;

                    // Tabs are added or removed, not hidden; the Contains checks keep a tab from
                    // being added twice, and Add appends at the end of the tab strip.
                    if (bCommunicationWindow)
                    {
                        if (!tabControl2.TabPages.Contains(tab_CommWindow))
                        {
                            tabControl2.TabPages.Add(tab_CommWindow);
                        }
                    }
                    else
                    {
                        if (tabControl2.TabPages.Contains(tab_CommWindow))
                        {
                            tabControl2.TabPages.Remove(tab_CommWindow);
                        }
                    }

                    // The Other tab stays when any of ids 2, 3, 5, 6 or 7 grants read or set
                    // access.
                    if (bShowTabOther)
                    {
                        if (!tabControl2.TabPages.Contains(tab_Other))
                        {
                            tabControl2.TabPages.Add(tab_Other);
                        }
                    }
                    else
                    {
                        if (tabControl2.TabPages.Contains(tab_Other))
                        {
                            tabControl2.TabPages.Remove(tab_Other);
                        }
                    }

                    // The Method tab stays only when method id 1 is present with a right other
                    // than ST_No.
                    if (bMethod)
                    {
                        if (!tabControl2.TabPages.Contains(tab_Method))
                        {
                            tabControl2.TabPages.Add(tab_Method);
                        }
                    }
                    else
                    {
                        if (tabControl2.TabPages.Contains(tab_Method))
                        {
                            tabControl2.TabPages.Remove(tab_Method);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The full exception text, stack included, goes to the status line.
                ShowStatusText("DoComponentRights Exception:" + exc.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Adjusts the Other tab's layout each time it becomes selected. The bottom panel is hidden
        /// when the send-destination group and the randomisation, retries and repetition-delay
        /// labels are all invisible. When the push object list is hidden but the bottom panel
        /// shows, the panel is docked to the top.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedTab == tab_Other)
            {
                if (!gb_SendDestAndMeth.Visible
                    && !lab_RandStartIntvl.Visible
                    && !lab_NumberOfRetries.Visible
                    && !lab_RepetitionDelay.Visible)
                {
                    pnlOtherBottom.Visible = false;
                }
                else
                {
                    pnlOtherBottom.Visible = true;
                }


                if (!gb_PushObjectList.Visible
                    && pnlOtherBottom.Visible)
                {
                    pnlOtherBottom.Dock = DockStyle.Top;
                }

            }
        }

        #region ContextMenuStrip

        /// <summary>
        /// The unnumbered flag is on when any section has a save-to-bin right and drives the page
        /// Set menu. The numbered flags drive each section's own menu and SetClick's bin-file
        /// filter, and DoComponentRights sets them.
        /// </summary>
        bool IsShowSaveToBinFile = false;
        bool IsShowSaveToBinFile_2_push_object_list = false;
        bool IsShowSaveToBinFile_3_send_destination_and_method = false;
        bool IsShowSaveToBinFile_4_communication_window = false;
        bool IsShowSaveToBinFile_5_randomisation_start_interval = false;
        bool IsShowSaveToBinFile_6_number_of_retries = false;
        bool IsShowSaveToBinFile_7_repetition_delay = false;

        /// <summary>
        /// The menus and items exist from construction but stay empty, with no click handlers,
        /// until InitSetOption fills those whose flags are on; each Show call sits behind the same
        /// flag.
        /// </summary>
        ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_2_push_object_list = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_2_push_object_list = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_2_push_object_list = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_3_send_destination_and_method = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_3_send_destination_and_method = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_3_send_destination_and_method = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_4_communication_window = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_4_communication_window = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_4_communication_window = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_5_randomisation_start_interval = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_5_randomisation_start_interval = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_5_randomisation_start_interval = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_6_number_of_retries = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_6_number_of_retries = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_6_number_of_retries = new ToolStripMenuItem();

        ContextMenuStrip cmsSetOption_7_repetition_delay = new ContextMenuStrip();
        ToolStripMenuItem tsSetOption_SetToMeter_7_repetition_delay = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_7_repetition_delay = new ToolStripMenuItem();

        /// <summary>
        /// Gives each menu whose flag is on a Set to Meter item and a Save to Bin File item and
        /// wires their click handlers. Handlers are attached with +=, so each further call would
        /// attach another handler to the same items; Load calls this once. The communication-window
        /// items take their text from Lang.Get, while the others use fixed English text.
        /// </summary>
        private void InitSetOption()
        {
            try
            {
                if (IsShowSaveToBinFile)
                {
                    this.cmsSetOption.Items.AddRange(new ToolStripItem[] {
                        this.tsSetOption_SetToMeter,
                        this.tsSetOption_SaveToBinFile});
                    this.cmsSetOption.Name = "cmsSetOption";
                    this.cmsSetOption.Size = new System.Drawing.Size(423, 48);

                    this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                    this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SetToMeter.Text = "Set to Meter";
                    this.tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);

                    this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                    this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                    this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
                }

                if (IsShowSaveToBinFile_2_push_object_list)
                {
                    this.cmsSetOption_2_push_object_list.Items.AddRange(new ToolStripItem[] {
                        this.tsSetOption_SetToMeter_2_push_object_list,
                        this.tsSetOption_SaveToBinFile_2_push_object_list});
                    this.cmsSetOption_2_push_object_list.Name = "cmsSetOption_2_push_object_list";
                    this.cmsSetOption_2_push_object_list.Size = new System.Drawing.Size(423, 48);

                    this.tsSetOption_SetToMeter_2_push_object_list.Name = "tsSetOption_SetToMeter_2_push_object_list";
                    this.tsSetOption_SetToMeter_2_push_object_list.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SetToMeter_2_push_object_list.Text = "Set to Meter";
                    this.tsSetOption_SetToMeter_2_push_object_list.Click += new System.EventHandler(this.tsSetOption_SetToMeter_2_push_object_list_Click);

                    this.tsSetOption_SaveToBinFile_2_push_object_list.Name = "tsSetOption_SaveToBinFile_2_push_object_list";
                    this.tsSetOption_SaveToBinFile_2_push_object_list.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SaveToBinFile_2_push_object_list.Text = "Save to Bin File";
                    this.tsSetOption_SaveToBinFile_2_push_object_list.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_2_push_object_list_Click);
                }

                if (IsShowSaveToBinFile_3_send_destination_and_method)
                {
                    this.cmsSetOption_3_send_destination_and_method.Items.AddRange(new ToolStripItem[] {
                        this.tsSetOption_SetToMeter_3_send_destination_and_method,
                        this.tsSetOption_SaveToBinFile_3_send_destination_and_method});
                    this.cmsSetOption_3_send_destination_and_method.Name = "cmsSetOption_3_send_destination_and_method";
                    this.cmsSetOption_3_send_destination_and_method.Size = new System.Drawing.Size(423, 48);

                    this.tsSetOption_SetToMeter_3_send_destination_and_method.Name = "tsSetOption_SetToMeter_3_send_destination_and_method";
                    this.tsSetOption_SetToMeter_3_send_destination_and_method.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SetToMeter_3_send_destination_and_method.Text = "Set to Meter";
                    this.tsSetOption_SetToMeter_3_send_destination_and_method.Click += new System.EventHandler(this.tsSetOption_SetToMeter_3_send_destination_and_method_Click);

                    this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Name = "tsSetOption_SaveToBinFile_3_send_destination_and_method";
                    this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Text = "Save to Bin File";
                    this.tsSetOption_SaveToBinFile_3_send_destination_and_method.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_3_send_destination_and_method_Click);
                }

                if (IsShowSaveToBinFile_4_communication_window)
                {
                    this.cmsSetOption_4_communication_window.Items.AddRange(new ToolStripItem[] {
                        this.tsSetOption_SetToMeter_4_communication_window,
                        this.tsSetOption_SaveToBinFile_4_communication_window});
                    this.cmsSetOption_4_communication_window.Name = "cmsSetOption_4_communication_window";
                    this.cmsSetOption_4_communication_window.Size = new System.Drawing.Size(423, 48);

                    this.tsSetOption_SetToMeter_4_communication_window.Name = "tsSetOption_SetToMeter_4_communication_window";
                    this.tsSetOption_SetToMeter_4_communication_window.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SetToMeter_4_communication_window.Text = Lang.Get("Set to Meter");
                    this.tsSetOption_SetToMeter_4_communication_window.Click += new System.EventHandler(this.tsSetOption_SetToMeter_4_communication_window_Click);

                    this.tsSetOption_SaveToBinFile_4_communication_window.Name = "tsSetOption_SaveToBinFile_4_communication_window";
                    this.tsSetOption_SaveToBinFile_4_communication_window.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SaveToBinFile_4_communication_window.Text = Lang.Get("Save to Bin File");
                    this.tsSetOption_SaveToBinFile_4_communication_window.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_4_communication_window_Click);
                }

                if (IsShowSaveToBinFile_5_randomisation_start_interval)
                {
                    this.cmsSetOption_5_randomisation_start_interval.Items.AddRange(new ToolStripItem[] {
                        this.tsSetOption_SetToMeter_5_randomisation_start_interval,
                        this.tsSetOption_SaveToBinFile_5_randomisation_start_interval});
                    this.cmsSetOption_5_randomisation_start_interval.Name = "cmsSetOption_5_randomisation_start_interval";
                    this.cmsSetOption_5_randomisation_start_interval.Size = new System.Drawing.Size(423, 48);

                    this.tsSetOption_SetToMeter_5_randomisation_start_interval.Name = "tsSetOption_SetToMeter_5_randomisation_start_interval";
                    this.tsSetOption_SetToMeter_5_randomisation_start_interval.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SetToMeter_5_randomisation_start_interval.Text = "Set to Meter";
                    this.tsSetOption_SetToMeter_5_randomisation_start_interval.Click += new System.EventHandler(this.tsSetOption_SetToMeter_5_randomisation_start_interval_Click);

                    this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Name = "tsSetOption_SaveToBinFile_5_randomisation_start_interval";
                    this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Text = "Save to Bin File";
                    this.tsSetOption_SaveToBinFile_5_randomisation_start_interval.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_5_randomisation_start_interval_Click);
                }

                if (IsShowSaveToBinFile_6_number_of_retries)
                {
                    this.cmsSetOption_6_number_of_retries.Items.AddRange(new ToolStripItem[] {
                        this.tsSetOption_SetToMeter_6_number_of_retries,
                        this.tsSetOption_SaveToBinFile_6_number_of_retries});
                    this.cmsSetOption_6_number_of_retries.Name = "cmsSetOption_6_number_of_retries";
                    this.cmsSetOption_6_number_of_retries.Size = new System.Drawing.Size(423, 48);

                    this.tsSetOption_SetToMeter_6_number_of_retries.Name = "tsSetOption_SetToMeter_6_number_of_retries";
                    this.tsSetOption_SetToMeter_6_number_of_retries.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SetToMeter_6_number_of_retries.Text = "Set to Meter";
                    this.tsSetOption_SetToMeter_6_number_of_retries.Click += new System.EventHandler(this.tsSetOption_SetToMeter_6_number_of_retries_Click);

                    this.tsSetOption_SaveToBinFile_6_number_of_retries.Name = "tsSetOption_SaveToBinFile_6_number_of_retries";
                    this.tsSetOption_SaveToBinFile_6_number_of_retries.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SaveToBinFile_6_number_of_retries.Text = "Save to Bin File";
                    this.tsSetOption_SaveToBinFile_6_number_of_retries.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_6_number_of_retries_Click);
                }

                if (IsShowSaveToBinFile_7_repetition_delay)
                {
                    this.cmsSetOption_7_repetition_delay.Items.AddRange(new ToolStripItem[] {
                        this.tsSetOption_SetToMeter_7_repetition_delay,
                        this.tsSetOption_SaveToBinFile_7_repetition_delay});
                    this.cmsSetOption_7_repetition_delay.Name = "cmsSetOption_7_repetition_delay";
                    this.cmsSetOption_7_repetition_delay.Size = new System.Drawing.Size(423, 48);

                    this.tsSetOption_SetToMeter_7_repetition_delay.Name = "tsSetOption_SetToMeter_7_repetition_delay";
                    this.tsSetOption_SetToMeter_7_repetition_delay.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SetToMeter_7_repetition_delay.Text = "Set to Meter";
                    this.tsSetOption_SetToMeter_7_repetition_delay.Click += new System.EventHandler(this.tsSetOption_SetToMeter_7_repetition_delay_Click);

                    this.tsSetOption_SaveToBinFile_7_repetition_delay.Name = "tsSetOption_SaveToBinFile_7_repetition_delay";
                    this.tsSetOption_SaveToBinFile_7_repetition_delay.Size = new System.Drawing.Size(422, 22);
                    this.tsSetOption_SaveToBinFile_7_repetition_delay.Text = "Save to Bin File";
                    this.tsSetOption_SaveToBinFile_7_repetition_delay.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_7_repetition_delay_Click);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("InitSetOption Exception:" + ex.ToString());
            }
        }
        #endregion
        #endregion

        #region MultiBatch

        /// <summary>
        /// Handles multi-batch messages. Read resets Data and runs every read helper, each of which
        /// fills its Data field only on success, so failed reads leave nulls and zeros. Export
        /// writes Data rather than the controls, as a Data element with one Item group per
        /// attribute appended to ResultElement. Set, Import, Load and any other message do nothing.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement xmlItem = null;
            XmlElement xmlGroup = null;
            XmlElement xmlElement = null;
            

            switch (message)
            {
                // Data is replaced first, so values from an earlier batch run do not carry into
                // this one's export.
                case MultiBatchFormMessage.Read:
                    Data = new DataStruct();
                    ReadCommunicationWindow();
                    ReadPushObjectList();
                    ReadSendDestAndMeth();
                    ReadRandStartIntvl();
                    ReadRepetitionDelay();
                    ReadNumberOfRetries();
                    break;
                case MultiBatchFormMessage.Export:
                    // The element and attribute names here form the export layout; changing any of
                    // them changes the XML produced.
                    xmlItem = ResultXml.CreateElement("Data");

                    xmlGroup = ResultXml.CreateElement("Item");
                    xmlGroup.SetAttribute("Name", "CommunicationWindow");
                    // A list left null by a failed read is exported as an empty group.
                    foreach (WindowElement we in Data.CommunicationWindow ?? new List<WindowElement>())
                    {
                        xmlElement = ResultXml.CreateElement("item");
                        xmlElement.SetAttribute("SatrtTime", Global.CustomDateTimeToDateTimeFormatString(we.StartTime));
                        xmlElement.SetAttribute("EndTime", Global.CustomDateTimeToDateTimeFormatString(we.EndTime));

                        xmlGroup.AppendChild(xmlElement);
                    }
                    xmlItem.AppendChild(xmlGroup);

                    // The push object list group holds one item element per capture object, with
                    // class id, logical name, attribute index and data index.
                    xmlGroup = ResultXml.CreateElement("Item");
                    xmlGroup.SetAttribute("Name", "PushPbjectList");
                    foreach (CaptureObject co in Data.PushObjectList ?? new List<CaptureObject>())
                    {
                        xmlElement = ResultXml.CreateElement("item");
                        // Logical names are exported in the form Hex2OBISCode returns, the same
                        // text the list view shows.
                        xmlElement.SetAttribute("ClassID", co.ClassId.ToString());
                        xmlElement.SetAttribute("LogicalName", Common.Common.Hex2OBISCode(co.OBIS));
                        xmlElement.SetAttribute("AttributeIndex", co.AttributeIndex.ToString());
                        xmlElement.SetAttribute("DataIndex", co.DataIndex.ToString());

                        xmlGroup.AppendChild(xmlElement);
                    }
                    xmlItem.AppendChild(xmlGroup);

                    // The send-destination group holds four item elements, each with one
                    // attribute: Service, Destination, Port and Message, in that order.
                    xmlGroup = ResultXml.CreateElement("Item");
                    xmlGroup.SetAttribute("Name", "SendDestinationAndMethod");
                    xmlElement = ResultXml.CreateElement("item");
                    SendDestinationAndMethodType sdm = Data.SendDestinationAndMethod;
                    // A service or message value that indexes a combo entry is exported as the
                    // entry text, so ServiceType 1 gives "(1)UDP". Any other value is exported as
                    // the number, so a message type of 128 gives "128".
                    if (sdm.ServiceType < cb_Service.Items.Count)
                    {
                        xmlElement.SetAttribute("Service", cb_Service.Items[sdm.ServiceType].ToString());
                    }
                    else
                    {
                        xmlElement.SetAttribute("Service", sdm.ServiceType.ToString());
                    }
                    xmlGroup.AppendChild(xmlElement);
                    // Destination and port are split by the same rules as ShowSendDestAndMeth, but
                    // into strings instead of text boxes.
                    string sDestination = sdm.Destination;
                    string destination = "";
                    string port = "";
                    if (string.IsNullOrEmpty(sDestination))
                    {
                        destination = "";
                        port = "";
                    }
                    else if (Global.IsCetus02Version && pushSetupClass.oBis == "0006190900FF")
                    {
                        destination = sDestination.Substring(0, 12) + ":" + sDestination.Substring(14, 2) + ":" + sDestination.Substring(18, 2);
                        port = "";
                    }
                    else
                    {
                        string sDestination_Str = Global.OctetStringToString(sdm.Destination);
                        if (!string.IsNullOrEmpty(sDestination_Str))
                        {
                            int nLastIndex = sDestination_Str.LastIndexOf(':');
                            if (nLastIndex > 0)
                            {
                                destination = sDestination_Str.Substring(0, nLastIndex);
                                port = sDestination_Str.Substring(nLastIndex + 1);
                            }
                            else
                            {
                                destination = sDestination_Str;
                                port = "";
                            }
                        }
                        else
                        {
                            destination = "";
                            port = "";
                        }
                    }
                    xmlElement = ResultXml.CreateElement("item");
                    xmlElement.SetAttribute("Destination", destination);
                    xmlGroup.AppendChild(xmlElement);
                    xmlElement = ResultXml.CreateElement("item");
                    xmlElement.SetAttribute("Port", port);
                    xmlGroup.AppendChild(xmlElement);
                    xmlElement = ResultXml.CreateElement("item");
                    if (sdm.MessageType < cb_Message.Items.Count)
                    {
                        xmlElement.SetAttribute("Message", cb_Message.Items[sdm.MessageType].ToString());
                    }
                    else
                    {
                        xmlElement.SetAttribute("Message", sdm.MessageType.ToString());
                    }
                    xmlGroup.AppendChild(xmlElement);
                    xmlItem.AppendChild(xmlGroup);

                    xmlGroup = ResultXml.CreateElement("Item");
                    xmlGroup.SetAttribute("Name", "RandomisationStartInterval");
                    // The three numeric values are stored as a Value attribute on the Item element
                    // itself, with no child elements.
                    xmlGroup.SetAttribute("Value", Data.RandomisationStartInterval.ToString());
                    xmlItem.AppendChild(xmlGroup);

                    xmlGroup = ResultXml.CreateElement("Item");
                    xmlGroup.SetAttribute("Name", "RepetitionDelay");
                    xmlGroup.SetAttribute("Value", Data.RepetitionDelay.ToString());
                    xmlItem.AppendChild(xmlGroup);

                    xmlGroup = ResultXml.CreateElement("Item");
                    xmlGroup.SetAttribute("Name", "NumberOfRetries");
                    xmlGroup.SetAttribute("Value", Data.NumberOfRetries.ToString());
                    xmlItem.AppendChild(xmlGroup);

                    ResultElement.AppendChild(xmlItem);
                    break;
                case MultiBatchFormMessage.Set:
                    break;
                case MultiBatchFormMessage.Import:
                    break;
                default:
                case MultiBatchFormMessage.Load:
                    break;
            }
            return;
        }


        /// <summary>
        /// Snapshot of the last successful reads, filled by the Read* helpers and exported by
        /// ReciveMessage. As a struct it is copied on assignment and boxed by GetMultiBatchData,
        /// but its lists are references, so the copies share the same list objects.
        /// </summary>
        struct DataStruct
        {
            public List<WindowElement> CommunicationWindow { set; get; }//list未初始化时会出现空引用问题
            public List<CaptureObject> PushObjectList { set; get; }
            public SendDestinationAndMethodType SendDestinationAndMethod { set; get; }
            public UInt16 RandomisationStartInterval { set; get; }
            public UInt16 RepetitionDelay { set; get; }
            public byte NumberOfRetries { set; get; }
        }
        /// <summary>
        /// Starts with default field values; ReciveMessage's Read case replaces it with a fresh
        /// instance before reading.
        /// </summary>
        DataStruct Data;



        /// <summary>
        /// Returns a boxed copy of the snapshot, so reassigning fields on the returned value does
        /// not change Data.
        /// </summary>
        public override object GetMultiBatchData()
        {
            return Data;
        }

        /// <summary>
        /// Unboxes the caller's object into Data; anything other than a DataStruct throws
        /// InvalidCastException.
        /// </summary>
        public override void SetMultiBatchData(object data)
        {
            Data = (DataStruct)data;
            return;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Component container that Dispose releases when disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the component container only when disposing is true and it exists, then lets
        /// the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: an outer tab holding tabControl2 with the communication-window,
        /// Other and Method pages, plus the bottom panel with the page Read, Set and Exit buttons.
        /// It fills the service list with eight entries and the message list with three, whose
        /// indexes the fill and show methods use as values. It also wires every click, KeyPress,
        /// Load and tab-change handler, suspending layout while controls are added and resuming it
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_PushSetup = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tab_CommWindow = new System.Windows.Forms.TabPage();
            this.gb_CommunicationWindow = new System.Windows.Forms.GroupBox();
            this.lv_CommunicationWindow = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_ReadCommunicationWindow = new System.Windows.Forms.Button();
            this.btn_SetCommunicationWindow = new System.Windows.Forms.Button();
            this.pnlCommunicationWindow_Detail = new System.Windows.Forms.Panel();
            this.lab_StartTime = new System.Windows.Forms.Label();
            this.btn_AddCommunicationWindow = new System.Windows.Forms.Button();
            this.btn_DelCommunicationWindow = new System.Windows.Forms.Button();
            this.cdt_EndTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.lab_EndTime = new System.Windows.Forms.Label();
            this.cdt_StartTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.tab_Other = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gb_PushObjectList = new System.Windows.Forms.GroupBox();
            this.lv_PushObjectList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btn_ReadPushObjectList = new System.Windows.Forms.Button();
            this.btn_SetPushObjectList = new System.Windows.Forms.Button();
            this.pnlPushObjectList_Detail = new System.Windows.Forms.Panel();
            this.lab_LogicalName = new System.Windows.Forms.Label();
            this.btn_EditPushObjectList = new System.Windows.Forms.Button();
            this.lab_ClassID = new System.Windows.Forms.Label();
            this.btn_DelPushObjectList = new System.Windows.Forms.Button();
            this.tb_DataIndex = new System.Windows.Forms.TextBox();
            this.btn_AddPushObjectList = new System.Windows.Forms.Button();
            this.tb_LogicalName = new System.Windows.Forms.TextBox();
            this.lab_AttributeIndex = new System.Windows.Forms.Label();
            this.tb_AttributeIndex = new System.Windows.Forms.TextBox();
            this.tb_ClassID = new System.Windows.Forms.TextBox();
            this.lab_DataIndex = new System.Windows.Forms.Label();
            this.pnlOtherBottom = new System.Windows.Forms.Panel();
            this.gb_SendDestAndMeth = new System.Windows.Forms.GroupBox();
            this.tb_Port = new System.Windows.Forms.TextBox();
            this.lb_DestinationMport = new System.Windows.Forms.Label();
            this.btn_SetSendDestAndMeth = new System.Windows.Forms.Button();
            this.btn_ReadSendDestAndMeth = new System.Windows.Forms.Button();
            this.cb_Message = new System.Windows.Forms.ComboBox();
            this.lab_Message = new System.Windows.Forms.Label();
            this.tb_Destination = new System.Windows.Forms.TextBox();
            this.lab_Destination = new System.Windows.Forms.Label();
            this.cb_Service = new System.Windows.Forms.ComboBox();
            this.lab_Service = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lab_RandStartIntvl = new System.Windows.Forms.Label();
            this.btn_SetNumberOfRetries = new System.Windows.Forms.Button();
            this.btn_SetRepetitionDelay = new System.Windows.Forms.Button();
            this.btn_ReadNumberOfRetries = new System.Windows.Forms.Button();
            this.tb_RandStartIntvl = new System.Windows.Forms.TextBox();
            this.tb_NumberOfRetries = new System.Windows.Forms.TextBox();
            this.btn_ReadRepetitionDelay = new System.Windows.Forms.Button();
            this.lab_NumberOfRetries = new System.Windows.Forms.Label();
            this.btn_ReadRandStartIntvl = new System.Windows.Forms.Button();
            this.btn_SetRandStartIntvl = new System.Windows.Forms.Button();
            this.lab_RepetitionDelay = new System.Windows.Forms.Label();
            this.tb_RepetitionDelay = new System.Windows.Forms.TextBox();
            this.tab_Method = new System.Windows.Forms.TabPage();
            this.gbMethod = new System.Windows.Forms.GroupBox();
            this.btn_Push = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tab_PushSetup.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_CommWindow.SuspendLayout();
            this.gb_CommunicationWindow.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlCommunicationWindow_Detail.SuspendLayout();
            this.tab_Other.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_PushObjectList.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlPushObjectList_Detail.SuspendLayout();
            this.pnlOtherBottom.SuspendLayout();
            this.gb_SendDestAndMeth.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tab_Method.SuspendLayout();
            this.gbMethod.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_PushSetup);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(634, 485);
            this.tabControl1.TabIndex = 5;
            // 
            // tab_PushSetup
            // 
            this.tab_PushSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tab_PushSetup.Controls.Add(this.tabControl2);
            this.tab_PushSetup.Location = new System.Drawing.Point(4, 25);
            this.tab_PushSetup.Name = "tab_PushSetup";
            this.tab_PushSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tab_PushSetup.Size = new System.Drawing.Size(626, 456);
            this.tab_PushSetup.TabIndex = 0;
            this.tab_PushSetup.Text = "Push setup";
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tab_CommWindow);
            this.tabControl2.Controls.Add(this.tab_Other);
            this.tabControl2.Controls.Add(this.tab_Method);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(620, 450);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tab_CommWindow
            // 
            this.tab_CommWindow.Controls.Add(this.gb_CommunicationWindow);
            this.tab_CommWindow.Location = new System.Drawing.Point(4, 28);
            this.tab_CommWindow.Name = "tab_CommWindow";
            this.tab_CommWindow.Padding = new System.Windows.Forms.Padding(3);
            this.tab_CommWindow.Size = new System.Drawing.Size(612, 418);
            this.tab_CommWindow.TabIndex = 1;
            this.tab_CommWindow.Text = "Communication window";
            this.tab_CommWindow.UseVisualStyleBackColor = true;
            // 
            // gb_CommunicationWindow
            // 
            this.gb_CommunicationWindow.Controls.Add(this.lv_CommunicationWindow);
            this.gb_CommunicationWindow.Controls.Add(this.panel4);
            this.gb_CommunicationWindow.Controls.Add(this.pnlCommunicationWindow_Detail);
            this.gb_CommunicationWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_CommunicationWindow.Location = new System.Drawing.Point(3, 3);
            this.gb_CommunicationWindow.Name = "gb_CommunicationWindow";
            this.gb_CommunicationWindow.Size = new System.Drawing.Size(606, 412);
            this.gb_CommunicationWindow.TabIndex = 31;
            this.gb_CommunicationWindow.TabStop = false;
            this.gb_CommunicationWindow.Text = "Communication window";
            // 
            // lv_CommunicationWindow
            // 
            this.lv_CommunicationWindow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lv_CommunicationWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CommunicationWindow.FullRowSelect = true;
            this.lv_CommunicationWindow.GridLines = true;
            this.lv_CommunicationWindow.Location = new System.Drawing.Point(3, 18);
            this.lv_CommunicationWindow.Name = "lv_CommunicationWindow";
            this.lv_CommunicationWindow.Size = new System.Drawing.Size(518, 282);
            this.lv_CommunicationWindow.TabIndex = 21;
            this.lv_CommunicationWindow.UseCompatibleStateImageBehavior = false;
            this.lv_CommunicationWindow.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Start time(yyyy-mm-dd week hour:min:sec)";
            this.columnHeader5.Width = 269;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "End time(yyy-mm-dd Week hour:min:sec)";
            this.columnHeader6.Width = 263;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_ReadCommunicationWindow);
            this.panel4.Controls.Add(this.btn_SetCommunicationWindow);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(521, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(82, 282);
            this.panel4.TabIndex = 27;
            // 
            // btn_ReadCommunicationWindow
            // 
            this.btn_ReadCommunicationWindow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCommunicationWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCommunicationWindow.Location = new System.Drawing.Point(1, 45);
            this.btn_ReadCommunicationWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCommunicationWindow.Name = "btn_ReadCommunicationWindow";
            this.btn_ReadCommunicationWindow.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadCommunicationWindow.TabIndex = 19;
            this.btn_ReadCommunicationWindow.Text = "Read";
            this.btn_ReadCommunicationWindow.UseVisualStyleBackColor = true;
            this.btn_ReadCommunicationWindow.Click += new System.EventHandler(this.btn_ReadCommunicationWindow_Click);
            // 
            // btn_SetCommunicationWindow
            // 
            this.btn_SetCommunicationWindow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCommunicationWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCommunicationWindow.Location = new System.Drawing.Point(1, 97);
            this.btn_SetCommunicationWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCommunicationWindow.Name = "btn_SetCommunicationWindow";
            this.btn_SetCommunicationWindow.Size = new System.Drawing.Size(80, 26);
            this.btn_SetCommunicationWindow.TabIndex = 20;
            this.btn_SetCommunicationWindow.Text = "Set";
            this.btn_SetCommunicationWindow.UseVisualStyleBackColor = true;
            this.btn_SetCommunicationWindow.Click += new System.EventHandler(this.btn_SetCommunicationWindow_Click);
            // 
            // pnlCommunicationWindow_Detail
            // 
            this.pnlCommunicationWindow_Detail.Controls.Add(this.lab_StartTime);
            this.pnlCommunicationWindow_Detail.Controls.Add(this.btn_AddCommunicationWindow);
            this.pnlCommunicationWindow_Detail.Controls.Add(this.btn_DelCommunicationWindow);
            this.pnlCommunicationWindow_Detail.Controls.Add(this.cdt_EndTime);
            this.pnlCommunicationWindow_Detail.Controls.Add(this.lab_EndTime);
            this.pnlCommunicationWindow_Detail.Controls.Add(this.cdt_StartTime);
            this.pnlCommunicationWindow_Detail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommunicationWindow_Detail.Location = new System.Drawing.Point(3, 300);
            this.pnlCommunicationWindow_Detail.Name = "pnlCommunicationWindow_Detail";
            this.pnlCommunicationWindow_Detail.Size = new System.Drawing.Size(600, 109);
            this.pnlCommunicationWindow_Detail.TabIndex = 26;
            // 
            // lab_StartTime
            // 
            this.lab_StartTime.AutoSize = true;
            this.lab_StartTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_StartTime.Location = new System.Drawing.Point(8, 25);
            this.lab_StartTime.Name = "lab_StartTime";
            this.lab_StartTime.Size = new System.Drawing.Size(65, 16);
            this.lab_StartTime.TabIndex = 6;
            this.lab_StartTime.Text = "Start time";
            // 
            // btn_AddCommunicationWindow
            // 
            this.btn_AddCommunicationWindow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddCommunicationWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddCommunicationWindow.Location = new System.Drawing.Point(426, 38);
            this.btn_AddCommunicationWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddCommunicationWindow.Name = "btn_AddCommunicationWindow";
            this.btn_AddCommunicationWindow.Size = new System.Drawing.Size(74, 26);
            this.btn_AddCommunicationWindow.TabIndex = 23;
            this.btn_AddCommunicationWindow.Text = "Add";
            this.btn_AddCommunicationWindow.UseVisualStyleBackColor = true;
            this.btn_AddCommunicationWindow.Click += new System.EventHandler(this.btn_AddCommunicationWindow_Click);
            // 
            // btn_DelCommunicationWindow
            // 
            this.btn_DelCommunicationWindow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelCommunicationWindow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelCommunicationWindow.Location = new System.Drawing.Point(504, 38);
            this.btn_DelCommunicationWindow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelCommunicationWindow.Name = "btn_DelCommunicationWindow";
            this.btn_DelCommunicationWindow.Size = new System.Drawing.Size(74, 26);
            this.btn_DelCommunicationWindow.TabIndex = 22;
            this.btn_DelCommunicationWindow.Text = "Del";
            this.btn_DelCommunicationWindow.UseVisualStyleBackColor = true;
            this.btn_DelCommunicationWindow.Click += new System.EventHandler(this.btn_DelCommunicationWindow_Click);
            // 
            // cdt_EndTime
            // 
            this.cdt_EndTime.AutoSize = true;
            this.cdt_EndTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_EndTime.IsPersian = false;
            this.cdt_EndTime.Location = new System.Drawing.Point(89, 62);
            this.cdt_EndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_EndTime.MaxDay = 31;
            this.cdt_EndTime.Name = "cdt_EndTime";
            this.cdt_EndTime.ShowDay = true;
            this.cdt_EndTime.ShowMonth = true;
            this.cdt_EndTime.ShowWeek = true;
            this.cdt_EndTime.ShowYear = true;
            this.cdt_EndTime.Size = new System.Drawing.Size(325, 38);
            this.cdt_EndTime.TabIndex = 25;
            this.cdt_EndTime.YearCount = 90;
            this.cdt_EndTime.YearStart = 2010;
            // 
            // lab_EndTime
            // 
            this.lab_EndTime.AutoSize = true;
            this.lab_EndTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_EndTime.Location = new System.Drawing.Point(8, 80);
            this.lab_EndTime.Name = "lab_EndTime";
            this.lab_EndTime.Size = new System.Drawing.Size(60, 16);
            this.lab_EndTime.TabIndex = 7;
            this.lab_EndTime.Text = "End time";
            // 
            // cdt_StartTime
            // 
            this.cdt_StartTime.AutoSize = true;
            this.cdt_StartTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_StartTime.IsPersian = false;
            this.cdt_StartTime.Location = new System.Drawing.Point(89, 7);
            this.cdt_StartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_StartTime.MaxDay = 31;
            this.cdt_StartTime.Name = "cdt_StartTime";
            this.cdt_StartTime.ShowDay = true;
            this.cdt_StartTime.ShowMonth = true;
            this.cdt_StartTime.ShowWeek = true;
            this.cdt_StartTime.ShowYear = true;
            this.cdt_StartTime.Size = new System.Drawing.Size(325, 38);
            this.cdt_StartTime.TabIndex = 24;
            this.cdt_StartTime.YearCount = 90;
            this.cdt_StartTime.YearStart = 2010;
            // 
            // tab_Other
            // 
            this.tab_Other.Controls.Add(this.groupBox1);
            this.tab_Other.Location = new System.Drawing.Point(4, 28);
            this.tab_Other.Name = "tab_Other";
            this.tab_Other.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Other.Size = new System.Drawing.Size(612, 418);
            this.tab_Other.TabIndex = 0;
            this.tab_Other.Text = "Other";
            this.tab_Other.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gb_PushObjectList);
            this.groupBox1.Controls.Add(this.pnlOtherBottom);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 412);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Push setup";
            // 
            // gb_PushObjectList
            // 
            this.gb_PushObjectList.Controls.Add(this.lv_PushObjectList);
            this.gb_PushObjectList.Controls.Add(this.panel5);
            this.gb_PushObjectList.Controls.Add(this.pnlPushObjectList_Detail);
            this.gb_PushObjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_PushObjectList.Location = new System.Drawing.Point(3, 18);
            this.gb_PushObjectList.Name = "gb_PushObjectList";
            this.gb_PushObjectList.Size = new System.Drawing.Size(600, 251);
            this.gb_PushObjectList.TabIndex = 1;
            this.gb_PushObjectList.TabStop = false;
            this.gb_PushObjectList.Text = "Push object list";
            // 
            // lv_PushObjectList
            // 
            this.lv_PushObjectList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_PushObjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_PushObjectList.FullRowSelect = true;
            this.lv_PushObjectList.GridLines = true;
            this.lv_PushObjectList.Location = new System.Drawing.Point(3, 18);
            this.lv_PushObjectList.Name = "lv_PushObjectList";
            this.lv_PushObjectList.Size = new System.Drawing.Size(508, 176);
            this.lv_PushObjectList.TabIndex = 1;
            this.lv_PushObjectList.UseCompatibleStateImageBehavior = false;
            this.lv_PushObjectList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Class id";
            this.columnHeader1.Width = 69;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical name";
            this.columnHeader2.Width = 140;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Attribute index";
            this.columnHeader3.Width = 105;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Data index";
            this.columnHeader4.Width = 77;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btn_ReadPushObjectList);
            this.panel5.Controls.Add(this.btn_SetPushObjectList);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(511, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(86, 176);
            this.panel5.TabIndex = 11;
            // 
            // btn_ReadPushObjectList
            // 
            this.btn_ReadPushObjectList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPushObjectList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPushObjectList.Location = new System.Drawing.Point(3, 21);
            this.btn_ReadPushObjectList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPushObjectList.Name = "btn_ReadPushObjectList";
            this.btn_ReadPushObjectList.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadPushObjectList.TabIndex = 0;
            this.btn_ReadPushObjectList.Text = "Read";
            this.btn_ReadPushObjectList.UseVisualStyleBackColor = true;
            this.btn_ReadPushObjectList.Click += new System.EventHandler(this.btn_ReadPushObjectList_Click);
            // 
            // btn_SetPushObjectList
            // 
            this.btn_SetPushObjectList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPushObjectList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPushObjectList.Location = new System.Drawing.Point(3, 57);
            this.btn_SetPushObjectList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPushObjectList.Name = "btn_SetPushObjectList";
            this.btn_SetPushObjectList.Size = new System.Drawing.Size(80, 26);
            this.btn_SetPushObjectList.TabIndex = 2;
            this.btn_SetPushObjectList.Text = "Set";
            this.btn_SetPushObjectList.UseVisualStyleBackColor = true;
            this.btn_SetPushObjectList.Click += new System.EventHandler(this.btn_SetPushObjectList_Click);
            // 
            // pnlPushObjectList_Detail
            // 
            this.pnlPushObjectList_Detail.Controls.Add(this.lab_LogicalName);
            this.pnlPushObjectList_Detail.Controls.Add(this.btn_EditPushObjectList);
            this.pnlPushObjectList_Detail.Controls.Add(this.lab_ClassID);
            this.pnlPushObjectList_Detail.Controls.Add(this.btn_DelPushObjectList);
            this.pnlPushObjectList_Detail.Controls.Add(this.tb_DataIndex);
            this.pnlPushObjectList_Detail.Controls.Add(this.btn_AddPushObjectList);
            this.pnlPushObjectList_Detail.Controls.Add(this.tb_LogicalName);
            this.pnlPushObjectList_Detail.Controls.Add(this.lab_AttributeIndex);
            this.pnlPushObjectList_Detail.Controls.Add(this.tb_AttributeIndex);
            this.pnlPushObjectList_Detail.Controls.Add(this.tb_ClassID);
            this.pnlPushObjectList_Detail.Controls.Add(this.lab_DataIndex);
            this.pnlPushObjectList_Detail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPushObjectList_Detail.Location = new System.Drawing.Point(3, 194);
            this.pnlPushObjectList_Detail.Name = "pnlPushObjectList_Detail";
            this.pnlPushObjectList_Detail.Size = new System.Drawing.Size(594, 54);
            this.pnlPushObjectList_Detail.TabIndex = 10;
            // 
            // lab_LogicalName
            // 
            this.lab_LogicalName.AutoSize = true;
            this.lab_LogicalName.Location = new System.Drawing.Point(67, 5);
            this.lab_LogicalName.Name = "lab_LogicalName";
            this.lab_LogicalName.Size = new System.Drawing.Size(85, 16);
            this.lab_LogicalName.TabIndex = 3;
            this.lab_LogicalName.Text = "Logical name";
            // 
            // btn_EditPushObjectList
            // 
            this.btn_EditPushObjectList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EditPushObjectList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_EditPushObjectList.Location = new System.Drawing.Point(444, 20);
            this.btn_EditPushObjectList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_EditPushObjectList.Name = "btn_EditPushObjectList";
            this.btn_EditPushObjectList.Size = new System.Drawing.Size(70, 26);
            this.btn_EditPushObjectList.TabIndex = 9;
            this.btn_EditPushObjectList.Text = "Edit";
            this.btn_EditPushObjectList.UseVisualStyleBackColor = true;
            this.btn_EditPushObjectList.Click += new System.EventHandler(this.btn_EditPushObjectList_Click);
            // 
            // lab_ClassID
            // 
            this.lab_ClassID.AutoSize = true;
            this.lab_ClassID.Location = new System.Drawing.Point(9, 5);
            this.lab_ClassID.Name = "lab_ClassID";
            this.lab_ClassID.Size = new System.Drawing.Size(55, 16);
            this.lab_ClassID.TabIndex = 1;
            this.lab_ClassID.Text = "Class id";
            // 
            // btn_DelPushObjectList
            // 
            this.btn_DelPushObjectList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelPushObjectList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelPushObjectList.Location = new System.Drawing.Point(518, 20);
            this.btn_DelPushObjectList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelPushObjectList.Name = "btn_DelPushObjectList";
            this.btn_DelPushObjectList.Size = new System.Drawing.Size(70, 26);
            this.btn_DelPushObjectList.TabIndex = 8;
            this.btn_DelPushObjectList.Text = "Del";
            this.btn_DelPushObjectList.UseVisualStyleBackColor = true;
            this.btn_DelPushObjectList.Click += new System.EventHandler(this.btn_DelPushObjectList_Click);
            // 
            // tb_DataIndex
            // 
            this.tb_DataIndex.Location = new System.Drawing.Point(292, 24);
            this.tb_DataIndex.Name = "tb_DataIndex";
            this.tb_DataIndex.Size = new System.Drawing.Size(66, 22);
            this.tb_DataIndex.TabIndex = 6;
            this.tb_DataIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ClassID_KeyPress);
            // 
            // btn_AddPushObjectList
            // 
            this.btn_AddPushObjectList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddPushObjectList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddPushObjectList.Location = new System.Drawing.Point(370, 20);
            this.btn_AddPushObjectList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddPushObjectList.Name = "btn_AddPushObjectList";
            this.btn_AddPushObjectList.Size = new System.Drawing.Size(70, 26);
            this.btn_AddPushObjectList.TabIndex = 7;
            this.btn_AddPushObjectList.Text = "Add";
            this.btn_AddPushObjectList.UseVisualStyleBackColor = true;
            this.btn_AddPushObjectList.Click += new System.EventHandler(this.btn_AddPushObjectList_Click);
            // 
            // tb_LogicalName
            // 
            this.tb_LogicalName.Location = new System.Drawing.Point(70, 24);
            this.tb_LogicalName.Name = "tb_LogicalName";
            this.tb_LogicalName.Size = new System.Drawing.Size(113, 22);
            this.tb_LogicalName.TabIndex = 4;
            // 
            // lab_AttributeIndex
            // 
            this.lab_AttributeIndex.AutoSize = true;
            this.lab_AttributeIndex.Location = new System.Drawing.Point(189, 5);
            this.lab_AttributeIndex.Name = "lab_AttributeIndex";
            this.lab_AttributeIndex.Size = new System.Drawing.Size(92, 16);
            this.lab_AttributeIndex.TabIndex = 5;
            this.lab_AttributeIndex.Text = "Attribute index";
            // 
            // tb_AttributeIndex
            // 
            this.tb_AttributeIndex.Location = new System.Drawing.Point(192, 24);
            this.tb_AttributeIndex.Name = "tb_AttributeIndex";
            this.tb_AttributeIndex.Size = new System.Drawing.Size(89, 22);
            this.tb_AttributeIndex.TabIndex = 5;
            this.tb_AttributeIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ClassID_KeyPress);
            // 
            // tb_ClassID
            // 
            this.tb_ClassID.Location = new System.Drawing.Point(9, 24);
            this.tb_ClassID.Name = "tb_ClassID";
            this.tb_ClassID.Size = new System.Drawing.Size(50, 22);
            this.tb_ClassID.TabIndex = 3;
            this.tb_ClassID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ClassID_KeyPress);
            // 
            // lab_DataIndex
            // 
            this.lab_DataIndex.AutoSize = true;
            this.lab_DataIndex.Location = new System.Drawing.Point(289, 5);
            this.lab_DataIndex.Name = "lab_DataIndex";
            this.lab_DataIndex.Size = new System.Drawing.Size(70, 16);
            this.lab_DataIndex.TabIndex = 7;
            this.lab_DataIndex.Text = "Data index";
            // 
            // pnlOtherBottom
            // 
            this.pnlOtherBottom.Controls.Add(this.gb_SendDestAndMeth);
            this.pnlOtherBottom.Controls.Add(this.groupBox2);
            this.pnlOtherBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOtherBottom.Location = new System.Drawing.Point(3, 269);
            this.pnlOtherBottom.Name = "pnlOtherBottom";
            this.pnlOtherBottom.Size = new System.Drawing.Size(600, 140);
            this.pnlOtherBottom.TabIndex = 11;
            // 
            // gb_SendDestAndMeth
            // 
            this.gb_SendDestAndMeth.Controls.Add(this.tb_Port);
            this.gb_SendDestAndMeth.Controls.Add(this.lb_DestinationMport);
            this.gb_SendDestAndMeth.Controls.Add(this.btn_SetSendDestAndMeth);
            this.gb_SendDestAndMeth.Controls.Add(this.btn_ReadSendDestAndMeth);
            this.gb_SendDestAndMeth.Controls.Add(this.cb_Message);
            this.gb_SendDestAndMeth.Controls.Add(this.lab_Message);
            this.gb_SendDestAndMeth.Controls.Add(this.tb_Destination);
            this.gb_SendDestAndMeth.Controls.Add(this.lab_Destination);
            this.gb_SendDestAndMeth.Controls.Add(this.cb_Service);
            this.gb_SendDestAndMeth.Controls.Add(this.lab_Service);
            this.gb_SendDestAndMeth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_SendDestAndMeth.Location = new System.Drawing.Point(0, 0);
            this.gb_SendDestAndMeth.Name = "gb_SendDestAndMeth";
            this.gb_SendDestAndMeth.Size = new System.Drawing.Size(233, 140);
            this.gb_SendDestAndMeth.TabIndex = 2;
            this.gb_SendDestAndMeth.TabStop = false;
            this.gb_SendDestAndMeth.Text = "Send destination and method";
            // 
            // tb_Port
            // 
            this.tb_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Port.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Port.Location = new System.Drawing.Point(182, 80);
            this.tb_Port.Name = "tb_Port";
            this.tb_Port.Size = new System.Drawing.Size(41, 21);
            this.tb_Port.TabIndex = 8;
            // 
            // lb_DestinationMport
            // 
            this.lb_DestinationMport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_DestinationMport.AutoSize = true;
            this.lb_DestinationMport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_DestinationMport.Location = new System.Drawing.Point(169, 83);
            this.lb_DestinationMport.Name = "lb_DestinationMport";
            this.lb_DestinationMport.Size = new System.Drawing.Size(10, 15);
            this.lb_DestinationMport.TabIndex = 7;
            this.lb_DestinationMport.Text = ":";
            // 
            // btn_SetSendDestAndMeth
            // 
            this.btn_SetSendDestAndMeth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSendDestAndMeth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetSendDestAndMeth.Location = new System.Drawing.Point(147, 106);
            this.btn_SetSendDestAndMeth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSendDestAndMeth.Name = "btn_SetSendDestAndMeth";
            this.btn_SetSendDestAndMeth.Size = new System.Drawing.Size(80, 26);
            this.btn_SetSendDestAndMeth.TabIndex = 4;
            this.btn_SetSendDestAndMeth.Text = "Set";
            this.btn_SetSendDestAndMeth.UseVisualStyleBackColor = true;
            this.btn_SetSendDestAndMeth.Click += new System.EventHandler(this.btn_SetSendDestAndMeth_Click);
            // 
            // btn_ReadSendDestAndMeth
            // 
            this.btn_ReadSendDestAndMeth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSendDestAndMeth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSendDestAndMeth.Location = new System.Drawing.Point(73, 106);
            this.btn_ReadSendDestAndMeth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSendDestAndMeth.Name = "btn_ReadSendDestAndMeth";
            this.btn_ReadSendDestAndMeth.Size = new System.Drawing.Size(70, 26);
            this.btn_ReadSendDestAndMeth.TabIndex = 3;
            this.btn_ReadSendDestAndMeth.Text = "Read";
            this.btn_ReadSendDestAndMeth.UseVisualStyleBackColor = true;
            this.btn_ReadSendDestAndMeth.Click += new System.EventHandler(this.btn_ReadSendDestAndMeth_Click);
            // 
            // cb_Message
            // 
            this.cb_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Message.FormattingEnabled = true;
            this.cb_Message.Items.AddRange(new object[] {
            "(0)COSEM APDU",
            "(1)XML COSEM APDU",
            "(2)NONE"});
            this.cb_Message.Location = new System.Drawing.Point(88, 49);
            this.cb_Message.Name = "cb_Message";
            this.cb_Message.Size = new System.Drawing.Size(134, 24);
            this.cb_Message.TabIndex = 2;
            // 
            // lab_Message
            // 
            this.lab_Message.AutoSize = true;
            this.lab_Message.Location = new System.Drawing.Point(10, 53);
            this.lab_Message.Name = "lab_Message";
            this.lab_Message.Size = new System.Drawing.Size(61, 16);
            this.lab_Message.TabIndex = 6;
            this.lab_Message.Text = "Message";
            // 
            // tb_Destination
            // 
            this.tb_Destination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Destination.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Destination.Location = new System.Drawing.Point(88, 80);
            this.tb_Destination.Name = "tb_Destination";
            this.tb_Destination.Size = new System.Drawing.Size(79, 21);
            this.tb_Destination.TabIndex = 1;
            // 
            // lab_Destination
            // 
            this.lab_Destination.AutoSize = true;
            this.lab_Destination.Location = new System.Drawing.Point(10, 82);
            this.lab_Destination.Name = "lab_Destination";
            this.lab_Destination.Size = new System.Drawing.Size(73, 16);
            this.lab_Destination.TabIndex = 4;
            this.lab_Destination.Text = "Destination";
            // 
            // cb_Service
            // 
            this.cb_Service.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Service.FormattingEnabled = true;
            this.cb_Service.Items.AddRange(new object[] {
            "(0)TCP",
            "(1)UDP",
            "(2)FTP",
            "(3)SMTP",
            "(4)SMS",
            "(5)HDLC",
            "(6)M-Bus",
            "(7)ZigBee"});
            this.cb_Service.Location = new System.Drawing.Point(88, 20);
            this.cb_Service.Name = "cb_Service";
            this.cb_Service.Size = new System.Drawing.Size(134, 24);
            this.cb_Service.TabIndex = 0;
            // 
            // lab_Service
            // 
            this.lab_Service.AutoSize = true;
            this.lab_Service.Location = new System.Drawing.Point(10, 24);
            this.lab_Service.Name = "lab_Service";
            this.lab_Service.Size = new System.Drawing.Size(50, 16);
            this.lab_Service.TabIndex = 2;
            this.lab_Service.Text = "Service";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lab_RandStartIntvl);
            this.groupBox2.Controls.Add(this.btn_SetNumberOfRetries);
            this.groupBox2.Controls.Add(this.btn_SetRepetitionDelay);
            this.groupBox2.Controls.Add(this.btn_ReadNumberOfRetries);
            this.groupBox2.Controls.Add(this.tb_RandStartIntvl);
            this.groupBox2.Controls.Add(this.tb_NumberOfRetries);
            this.groupBox2.Controls.Add(this.btn_ReadRepetitionDelay);
            this.groupBox2.Controls.Add(this.lab_NumberOfRetries);
            this.groupBox2.Controls.Add(this.btn_ReadRandStartIntvl);
            this.groupBox2.Controls.Add(this.btn_SetRandStartIntvl);
            this.groupBox2.Controls.Add(this.lab_RepetitionDelay);
            this.groupBox2.Controls.Add(this.tb_RepetitionDelay);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(233, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(367, 140);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // lab_RandStartIntvl
            // 
            this.lab_RandStartIntvl.AutoSize = true;
            this.lab_RandStartIntvl.Location = new System.Drawing.Point(8, 20);
            this.lab_RandStartIntvl.Name = "lab_RandStartIntvl";
            this.lab_RandStartIntvl.Size = new System.Drawing.Size(168, 16);
            this.lab_RandStartIntvl.TabIndex = 6;
            this.lab_RandStartIntvl.Text = "Randomisation start interval";
            // 
            // btn_SetNumberOfRetries
            // 
            this.btn_SetNumberOfRetries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetNumberOfRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetNumberOfRetries.Location = new System.Drawing.Point(286, 101);
            this.btn_SetNumberOfRetries.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetNumberOfRetries.Name = "btn_SetNumberOfRetries";
            this.btn_SetNumberOfRetries.Size = new System.Drawing.Size(80, 26);
            this.btn_SetNumberOfRetries.TabIndex = 8;
            this.btn_SetNumberOfRetries.Text = "Set";
            this.btn_SetNumberOfRetries.UseVisualStyleBackColor = true;
            this.btn_SetNumberOfRetries.Click += new System.EventHandler(this.btn_SetNumberOfRetries_Click);
            // 
            // btn_SetRepetitionDelay
            // 
            this.btn_SetRepetitionDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetRepetitionDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetRepetitionDelay.Location = new System.Drawing.Point(286, 68);
            this.btn_SetRepetitionDelay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetRepetitionDelay.Name = "btn_SetRepetitionDelay";
            this.btn_SetRepetitionDelay.Size = new System.Drawing.Size(80, 26);
            this.btn_SetRepetitionDelay.TabIndex = 5;
            this.btn_SetRepetitionDelay.Text = "Set";
            this.btn_SetRepetitionDelay.UseVisualStyleBackColor = true;
            this.btn_SetRepetitionDelay.Click += new System.EventHandler(this.btn_SetRepetitionDelay_Click);
            // 
            // btn_ReadNumberOfRetries
            // 
            this.btn_ReadNumberOfRetries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNumberOfRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNumberOfRetries.Location = new System.Drawing.Point(224, 101);
            this.btn_ReadNumberOfRetries.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNumberOfRetries.Name = "btn_ReadNumberOfRetries";
            this.btn_ReadNumberOfRetries.Size = new System.Drawing.Size(62, 26);
            this.btn_ReadNumberOfRetries.TabIndex = 7;
            this.btn_ReadNumberOfRetries.Text = "Read";
            this.btn_ReadNumberOfRetries.UseVisualStyleBackColor = true;
            this.btn_ReadNumberOfRetries.Click += new System.EventHandler(this.btn_ReadNumberOfRetries_Click);
            // 
            // tb_RandStartIntvl
            // 
            this.tb_RandStartIntvl.Location = new System.Drawing.Point(152, 39);
            this.tb_RandStartIntvl.Name = "tb_RandStartIntvl";
            this.tb_RandStartIntvl.Size = new System.Drawing.Size(69, 22);
            this.tb_RandStartIntvl.TabIndex = 0;
            // 
            // tb_NumberOfRetries
            // 
            this.tb_NumberOfRetries.Location = new System.Drawing.Point(152, 103);
            this.tb_NumberOfRetries.Name = "tb_NumberOfRetries";
            this.tb_NumberOfRetries.Size = new System.Drawing.Size(69, 22);
            this.tb_NumberOfRetries.TabIndex = 6;
            // 
            // btn_ReadRepetitionDelay
            // 
            this.btn_ReadRepetitionDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadRepetitionDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadRepetitionDelay.Location = new System.Drawing.Point(224, 68);
            this.btn_ReadRepetitionDelay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRepetitionDelay.Name = "btn_ReadRepetitionDelay";
            this.btn_ReadRepetitionDelay.Size = new System.Drawing.Size(62, 26);
            this.btn_ReadRepetitionDelay.TabIndex = 4;
            this.btn_ReadRepetitionDelay.Text = "Read";
            this.btn_ReadRepetitionDelay.UseVisualStyleBackColor = true;
            this.btn_ReadRepetitionDelay.Click += new System.EventHandler(this.btn_ReadRepetitionDelay_Click);
            // 
            // lab_NumberOfRetries
            // 
            this.lab_NumberOfRetries.AutoSize = true;
            this.lab_NumberOfRetries.Location = new System.Drawing.Point(8, 106);
            this.lab_NumberOfRetries.Name = "lab_NumberOfRetries";
            this.lab_NumberOfRetries.Size = new System.Drawing.Size(107, 16);
            this.lab_NumberOfRetries.TabIndex = 8;
            this.lab_NumberOfRetries.Text = "Number of retries";
            // 
            // btn_ReadRandStartIntvl
            // 
            this.btn_ReadRandStartIntvl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadRandStartIntvl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadRandStartIntvl.Location = new System.Drawing.Point(224, 37);
            this.btn_ReadRandStartIntvl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRandStartIntvl.Name = "btn_ReadRandStartIntvl";
            this.btn_ReadRandStartIntvl.Size = new System.Drawing.Size(62, 26);
            this.btn_ReadRandStartIntvl.TabIndex = 1;
            this.btn_ReadRandStartIntvl.Text = "Read";
            this.btn_ReadRandStartIntvl.UseVisualStyleBackColor = true;
            this.btn_ReadRandStartIntvl.Click += new System.EventHandler(this.btn_ReadRandStartIntvl_Click);
            // 
            // btn_SetRandStartIntvl
            // 
            this.btn_SetRandStartIntvl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetRandStartIntvl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetRandStartIntvl.Location = new System.Drawing.Point(286, 37);
            this.btn_SetRandStartIntvl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetRandStartIntvl.Name = "btn_SetRandStartIntvl";
            this.btn_SetRandStartIntvl.Size = new System.Drawing.Size(80, 26);
            this.btn_SetRandStartIntvl.TabIndex = 2;
            this.btn_SetRandStartIntvl.Text = "Set";
            this.btn_SetRandStartIntvl.UseVisualStyleBackColor = true;
            this.btn_SetRandStartIntvl.Click += new System.EventHandler(this.btn_SetRandStartIntvl_Click);
            // 
            // lab_RepetitionDelay
            // 
            this.lab_RepetitionDelay.AutoSize = true;
            this.lab_RepetitionDelay.Location = new System.Drawing.Point(8, 73);
            this.lab_RepetitionDelay.Name = "lab_RepetitionDelay";
            this.lab_RepetitionDelay.Size = new System.Drawing.Size(130, 16);
            this.lab_RepetitionDelay.TabIndex = 10;
            this.lab_RepetitionDelay.Text = "Repetition delay(sec)";
            // 
            // tb_RepetitionDelay
            // 
            this.tb_RepetitionDelay.Location = new System.Drawing.Point(152, 70);
            this.tb_RepetitionDelay.Name = "tb_RepetitionDelay";
            this.tb_RepetitionDelay.Size = new System.Drawing.Size(69, 22);
            this.tb_RepetitionDelay.TabIndex = 3;
            // 
            // tab_Method
            // 
            this.tab_Method.Controls.Add(this.gbMethod);
            this.tab_Method.Location = new System.Drawing.Point(4, 28);
            this.tab_Method.Name = "tab_Method";
            this.tab_Method.Size = new System.Drawing.Size(612, 418);
            this.tab_Method.TabIndex = 2;
            this.tab_Method.Text = "Method";
            this.tab_Method.UseVisualStyleBackColor = true;
            // 
            // gbMethod
            // 
            this.gbMethod.Controls.Add(this.btn_Push);
            this.gbMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMethod.Location = new System.Drawing.Point(0, 0);
            this.gbMethod.Name = "gbMethod";
            this.gbMethod.Size = new System.Drawing.Size(612, 418);
            this.gbMethod.TabIndex = 31;
            this.gbMethod.TabStop = false;
            this.gbMethod.Text = "Method";
            // 
            // btn_Push
            // 
            this.btn_Push.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Push.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Push.Location = new System.Drawing.Point(46, 57);
            this.btn_Push.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Push.Name = "btn_Push";
            this.btn_Push.Size = new System.Drawing.Size(242, 56);
            this.btn_Push.TabIndex = 30;
            this.btn_Push.Text = "Push";
            this.btn_Push.UseVisualStyleBackColor = true;
            this.btn_Push.Click += new System.EventHandler(this.btn_Push_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(634, 46);
            this.panel1.TabIndex = 4;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(385, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(117, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(257, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(117, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(513, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // PushSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PushSetupForm";
            this.Text = "PushSetupForm";
            this.Load += new System.EventHandler(this.PushSetupForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_PushSetup.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tab_CommWindow.ResumeLayout(false);
            this.gb_CommunicationWindow.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlCommunicationWindow_Detail.ResumeLayout(false);
            this.pnlCommunicationWindow_Detail.PerformLayout();
            this.tab_Other.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gb_PushObjectList.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlPushObjectList_Detail.ResumeLayout(false);
            this.pnlPushObjectList_Detail.PerformLayout();
            this.pnlOtherBottom.ResumeLayout(false);
            this.gb_SendDestAndMeth.ResumeLayout(false);
            this.gb_SendDestAndMeth.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tab_Method.ResumeLayout(false);
            this.gbMethod.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TabPage tab_PushSetup;
        /// <summary>
        /// Inner tab control. DoComponentRights adds or removes its pages, and its selected page
        /// decides what the page Read and Set buttons act on.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tab_Other;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_SetRepetitionDelay;
        private System.Windows.Forms.Button btn_ReadRepetitionDelay;
        private System.Windows.Forms.Button btn_SetNumberOfRetries;
        private System.Windows.Forms.Button btn_ReadNumberOfRetries;
        private System.Windows.Forms.Button btn_SetRandStartIntvl;
        private System.Windows.Forms.Button btn_ReadRandStartIntvl;
        private System.Windows.Forms.TextBox tb_RepetitionDelay;
        private System.Windows.Forms.Label lab_RepetitionDelay;
        private System.Windows.Forms.TextBox tb_NumberOfRetries;
        private System.Windows.Forms.Label lab_NumberOfRetries;
        private System.Windows.Forms.TextBox tb_RandStartIntvl;
        private System.Windows.Forms.Label lab_RandStartIntvl;
        private System.Windows.Forms.GroupBox gb_SendDestAndMeth;
        private System.Windows.Forms.Button btn_SetSendDestAndMeth;
        private System.Windows.Forms.Button btn_ReadSendDestAndMeth;
        /// <summary>
        /// The entry index is the message value, so the three entries give 0 to 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Message;
        private System.Windows.Forms.Label lab_Message;
        private System.Windows.Forms.TextBox tb_Destination;
        private System.Windows.Forms.Label lab_Destination;
        /// <summary>
        /// The entry index is the service value written to the meter, so the order of the eight
        /// entries matters.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Service;
        private System.Windows.Forms.Label lab_Service;
        private System.Windows.Forms.GroupBox gb_PushObjectList;
        private System.Windows.Forms.Button btn_EditPushObjectList;
        private System.Windows.Forms.Button btn_DelPushObjectList;
        private System.Windows.Forms.Button btn_AddPushObjectList;
        private System.Windows.Forms.Button btn_SetPushObjectList;
        private System.Windows.Forms.Button btn_ReadPushObjectList;
        private System.Windows.Forms.TextBox tb_ClassID;
        private System.Windows.Forms.Label lab_DataIndex;
        private System.Windows.Forms.TextBox tb_AttributeIndex;
        private System.Windows.Forms.Label lab_AttributeIndex;
        private System.Windows.Forms.TextBox tb_LogicalName;
        private System.Windows.Forms.Label lab_LogicalName;
        private System.Windows.Forms.TextBox tb_DataIndex;
        private System.Windows.Forms.Label lab_ClassID;
        /// <summary>
        /// Each row's Tag holds its CaptureObject; FillPushObjectList builds the set list from
        /// those Tags, not from the row texts.
        /// </summary>
        private System.Windows.Forms.ListView lv_PushObjectList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage tab_CommWindow;
        private System.Windows.Forms.GroupBox gb_CommunicationWindow;
        private System.Windows.Forms.Button btn_AddCommunicationWindow;
        private System.Windows.Forms.Button btn_DelCommunicationWindow;
        /// <summary>
        /// Each row's Tag holds its WindowElement; rows without one are left out of a set.
        /// </summary>
        private System.Windows.Forms.ListView lv_CommunicationWindow;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_SetCommunicationWindow;
        private System.Windows.Forms.Button btn_ReadCommunicationWindow;
        private System.Windows.Forms.Label lab_EndTime;
        private System.Windows.Forms.Label lab_StartTime;
        /// <summary>
        /// The ':' label between the destination and port boxes; it is hidden together with the
        /// port box in the IsCetus02Version text-destination case.
        /// </summary>
        private System.Windows.Forms.Label lb_DestinationMport;
        private System.Windows.Forms.TextBox tb_Port;
        /// <summary>
        /// Declared protected, unlike the other controls here.
        /// </summary>
        protected System.Windows.Forms.TabControl tabControl1;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_EndTime;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_StartTime;
        private System.Windows.Forms.Panel pnlCommunicationWindow_Detail;
        private System.Windows.Forms.TabPage tab_Method;
        private System.Windows.Forms.GroupBox gbMethod;
        private System.Windows.Forms.Button btn_Push;
        /// <summary>
        /// tabControl2_SelectedIndexChanged shows, hides and re-docks this panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlOtherBottom;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlPushObjectList_Detail;
        private System.Windows.Forms.Panel panel4;

        #endregion

    }
}
