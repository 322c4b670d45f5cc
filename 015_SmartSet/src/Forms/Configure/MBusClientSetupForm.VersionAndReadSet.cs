/*
 * Writes the version value for channels 3 and 4 of the M-Bus client setup and drives the form-wide
 * load, read and set actions. Each channel's click handler wraps its work in Global.Start and
 * Global.End, checks the text box, copies the value into that channel's setup object, and writes
 * it through the shared dlmsOper, reporting the result with ShowStatusText. On load, channel tabs
 * are removed depending on Global.metertype. The read and set buttons search the selected tab and
 * click every visible button tagged 1 (read) or 2 (set), including buttons inside nested group
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    public partial class MBusClientSetupForm : BasicForm
    {
        #region Version Action
        #region Channel 3
        /// <summary>
        /// Checks tb_Version2: it returns false and moves focus there when the box is empty or only
        /// whitespace, otherwise true.
        /// </summary>
        bool CheckVersion2Valid()
        {
            if (string.IsNullOrEmpty(tb_Version2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_Version.Text);
                tb_Version2.Focus();

                return false;
            }

            return true;
        }
        
        private void btn_SetVersion3_Click(object sender, EventArgs e)
        {
            // Global.End in the finally block always pairs with this call, even when validation or
            // the write throws.
            Global.Start(sender as Button, this);

            try
            {
                if (CheckVersion3Valid())
                {
                    SetVersion3();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown as an error status instead of escaping the click handler,
                // for example a FormatException or OverflowException from Convert.ToByte.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        void SetVersion3()
        {
            // When the channel 3 setup object is null, nothing is written and no status is shown.
            if (mbusClientSetupClass3 != null)
            {
                // Version must be filled from the text box before SetVersion sends it, or the
                // object's previous value would be written.
                FillVersion3();

                if (mbusClientSetupClass3.SetVersion(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_Version.Text + " " + Const.S_Succ);
                }
                else
                {
                    // On failure, the message from the DLMS layer is appended after the fail text.
                    ShowStatusText(
                        Const.S_Set + lab_Version.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage
                        , en_state.en_error);
                }
            }
        }

        void FillVersion3()
        {
            if (mbusClientSetupClass3 != null)
            {
                // Convert.ToByte accepts only 0 to 255, so "300" throws OverflowException and
                // "abc" throws FormatException. Both reach the catch in btn_SetVersion3_Click.
                mbusClientSetupClass3.Version = Convert.ToByte(tb_Version3.Text.Trim());
            }
        }

        bool CheckVersion3Valid()
        {
            // Trim makes whitespace-only input count as empty, so "  " is rejected here rather
            // than failing later in Convert.ToByte.
            if (string.IsNullOrEmpty(tb_Version3.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_Version.Text);
                tb_Version3.Focus();

                return false;
            }

            return true;
        }
        #endregion

        #region Channel 4
        private void btn_SetVersion4_Click(object sender, EventArgs e)
        {
            // Follows the same Start, validate, set, End sequence as channel 3, but with
            // tb_Version4 and mbusClientSetupClass4.
            Global.Start(sender as Button, this);

            try
            {
                if (CheckVersion4Valid())
                {
                    SetVersion4();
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

        void SetVersion4()
        {
            if (mbusClientSetupClass4 != null)
            {
                FillVersion4();

                if (mbusClientSetupClass4.SetVersion(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_Version.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_Version.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage
                        , en_state.en_error);
                }
            }
        }

        void FillVersion4()
        {
            if (mbusClientSetupClass4 != null)
            {
                mbusClientSetupClass4.Version = Convert.ToByte(tb_Version4.Text.Trim());
            }
        }

        bool CheckVersion4Valid()
        {
            if (string.IsNullOrEmpty(tb_Version4.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_Version.Text);
                tb_Version4.Focus();

                return false;
            }

            return true;
        }
        #endregion
        #endregion

        private void MBusClientSetupForm_Load(object sender, EventArgs e)
        {
            // Saturn2 meters keep only the channel 1 and 2 tabs.
            if (Global.metertype == EN_MeterType.Mt_Saturn2)
            {
                tc_Channel.TabPages.Remove(tab_Channel3);
                tc_Channel.TabPages.Remove(tab_Channel4);
            }

            // Opal and Jade meters keep only channel 1, and its group box and tab are renamed to
            // the generic "Channel".
            if (Global.metertype == EN_MeterType.Mt_Opal || Global.metertype == EN_MeterType.Mt_Jade)
            {
                tc_Channel.TabPages.Remove(tab_Channel2);
                tc_Channel.TabPages.Remove(tab_Channel3);
                tc_Channel.TabPages.Remove(tab_Channel4);

                groupBox1.Text = "Channel";
                tab_Channel1.Text = "Channel";
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Only the selected tab's first child control is searched, so buttons placed directly
            // on other children of the tab are not clicked.
            TabPage tabPage = tc_Channel.SelectedTab;

            if (tabPage != null && tabPage.Controls.Count > 0)
            {
                Control control = tabPage.Controls[0];
                
                PerformClickReadButton(control);
            }
        }

        //读取Button的Tag=1
        private void PerformClickReadButton(Control control)
        {
            // Looks only at direct children. A button is clicked when it is visible and its Tag
            // converts to 1. Group boxes are searched recursively, but other containers such as
            // panels are not entered. Buttons are clicked in collection order, so each read runs
            // in turn through its own handler.
            if (control != null)
            {
                foreach (Control ctr in control.Controls)
                {
                    if (ctr is Button)
                    {
                        if (ctr.Visible && ctr.Tag != null && Convert.ToInt32(ctr.Tag) == 1)
                        {
                            (ctr as Button).PerformClick();
                        }
                    }
                    else if (ctr is GroupBox)
                    {
                        PerformClickReadButton(ctr);
                    }
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            TabPage tabPage = tc_Channel.SelectedTab;

            if (tabPage != null && tabPage.Controls.Count > 0)
            {
                Control control = tabPage.Controls[0];

                PerformClickSetButton(control);
            }
        }

        //设定Button的Tag=2
        private void PerformClickSetButton(Control control)
        {
            // Works like PerformClickReadButton, but selects buttons whose Tag converts to 2, so
            // every visible set button on the tab fires in collection order.
            if (control != null)
            {
                foreach (Control ctr in control.Controls)
                {
                    if (ctr is Button)
                    {
                        if (ctr.Visible && ctr.Tag != null && Convert.ToInt32(ctr.Tag) == 2)
                        {
                            (ctr as Button).PerformClick();
                        }
                    }
                    else if (ctr is GroupBox)
                    {
                        PerformClickSetButton(ctr);
                    }
                }
            }
        }

        protected virtual void tb_IdentificationNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press in the identification-number box is handed to Global.CheckNumber
            // together with its event args.
            Global.CheckNumber(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only during explicit disposal; base.Dispose
            // runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
