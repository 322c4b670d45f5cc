/*
 * Lets the user read and write four join settings (scan attempts, time between scans, rejoin
 * interval and max rejoin interval) through a ZigBeeSASJoinClass object and a BLL.DLMSOperator
 * supplied by the caller. Each setting has its own Read and Set click handler. A read fills the
 * object's property from the meter and then copies it into the matching text box. A set first
 * checks that the box is not empty, copies its text into the property and then writes it. The
 * bottom Read and "Set to meter" buttons run the four per-setting handlers in a fixed order.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public partial class ZigBeeSASJoinForm : BasicForm
    {
        /// <summary>
        /// Holds the four values moved between the text boxes and the meter. It is null when the
        /// parameterless constructor is used; every Read, Set, Show and Fill method then does
        /// nothing, and Read and Set return false without a status message.
        /// </summary>
        private ZigBeeSASJoinClass zigBeeSASJoinClass;
        /// <summary>
        /// Passed into every read and set call on the object; after a failed call, its
        /// GetClassDLMS.ErrorMessage supplies the detail shown in the status text.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;

        #region UI
        /// <summary>
        /// Builds only the controls and leaves both fields null, so the buttons have no effect
        /// beyond their status handling.
        /// </summary>
        public ZigBeeSASJoinForm()
        {
            InitializeComponent();
        }
        public ZigBeeSASJoinForm(ZigBeeSASJoinClass zigBeeSASJoin,BLL.DLMSOperator dlms)
        {
            // Controls must exist before the fields are used by any handler, though none runs
            // until the form is shown.
            InitializeComponent();

            this.zigBeeSASJoinClass = zigBeeSASJoin;
            this.dlmsOper = dlms;
        }
        #endregion

        #region UI operations
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // The form does not close itself; it only raises onDelagateClose when a handler is
            // attached, leaving any closing to that handler.
            if (onDelagateClose!=null)
            {
                onDelagateClose();
            }
        }

        #region TimeBetweenScans operations
        private void btn_ReadTimeBetweenScans_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket every operation on the clicked button; the
            // finally block makes End run even when the read throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeBetweenScans();
            }
            catch (Exception ex)
            {
                // Any exception, including a communication error, becomes error status text
                // instead of leaving the handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Read tbTimeBetweenScans
        /// </summary>
        private bool ReadTimeBetweenScans()
        {
            if (zigBeeSASJoinClass != null)
            {
                // On success the object's TimeBetweenScans now holds the meter value, which
                // ShowTimeBetweenScans copies into the box.
                if (zigBeeSASJoinClass.ReadTimeBetweenScans(dlmsOper))
                {
                    ShowTimeBetweenScans();
                    // The message is built from the label text, so editing a label in the designer
                    // also changes the status messages.
                    ShowStatusText(Const.S_Read + lab_TimeBetweenScans.Text + " " + Const.S_Succ);
                    return true;
                }
                // Reached only when the read returned false; a thrown exception goes to the
                // caller's catch instead.
                ShowStatusText(Const.S_Read + lab_TimeBetweenScans.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Show tbTimeBetweenScans
        /// </summary>
        private void ShowTimeBetweenScans()
        {
            if (zigBeeSASJoinClass!=null)
            {
                tb_TimeBetweenScans.Text = zigBeeSASJoinClass.TimeBetweenScans.ToString();
            }
        }
        private void btn_SetTimeBetweenScans_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // An empty box shows a dialog, focuses the box and skips the write entirely.
                if (CheckTimeBetweenScansValid())
                {
                    SetTimeBetweenScans();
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
        /// Set tbTimeBetweenScans
        /// </summary>
        private bool SetTimeBetweenScans()
        {
            if (zigBeeSASJoinClass!=null)
            {
                // The typed text must be copied into the object before the set call so that the
                // object holds the typed value, not the last one read.
                FillTimeBetweenScans();
                if (zigBeeSASJoinClass.SetTimeBetweenScans(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_TimeBetweenScans.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_TimeBetweenScans.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Fill tbTimeBetweenScans
        /// </summary>
        private void FillTimeBetweenScans()
        {
            if (zigBeeSASJoinClass!=null)
            {
                // ToUInt16 accepts 0 to 65535; for example "70000" throws OverflowException, which
                // the click handler reports as status text before anything is written.
                zigBeeSASJoinClass.TimeBetweenScans = Convert.ToUInt16(tb_TimeBetweenScans.Text);
            }
        }
        private bool CheckTimeBetweenScansValid()
        {
            // Only an empty string is rejected here; text such as " " passes this check and later
            // makes Convert.ToUInt16 throw FormatException, which the click handler catches.
            if (string.IsNullOrEmpty(tb_TimeBetweenScans.Text))
            {
                DialogForm.Msg("Please enter " + lab_TimeBetweenScans.Text);
                tb_TimeBetweenScans.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region RejoinInteval operations
        private void btn_ReadRejoinInteval_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadRejoinInteval();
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
        /// Read tbRejoinInteval
        /// </summary>
        private bool ReadRejoinInteval()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Same pattern as the time-between-scans read, against the object's RejoinInterval
                // property.
                if (zigBeeSASJoinClass.ReadRejoinInteval(dlmsOper))
                {
                    ShowRejoinInteval();
                    ShowStatusText(Const.S_Read + lab_RejoinInteval.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_RejoinInteval.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Show Rejoin_Interval
        /// </summary>
        private void ShowRejoinInteval()
        {
            if (zigBeeSASJoinClass != null)
            {
                tb_RejoinInteval.Text = zigBeeSASJoinClass.RejoinInterval.ToString();
            }
        }
        private void btn_SetRejoinInteval_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckRejoinIntevalValid())
                {
                    // Runs only when the rejoin interval box is not empty.
                    SetRejoinInteval();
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
        /// Set tbRejoinInteval
        /// </summary>
        private bool SetRejoinInteval()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Copies the box into RejoinInterval before the set call, as in the
                // time-between-scans set.
                FillRejoinInteval();
                if (zigBeeSASJoinClass.SetRejoinInteval(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_RejoinInteval.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_RejoinInteval.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Fill tbRejoinInteval
        /// </summary>
        private void FillRejoinInteval()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Same 0 to 65535 range as the other 16-bit fields; out-of-range or non-numeric
                // text throws and is caught in btn_SetRejoinInteval_Click.
                zigBeeSASJoinClass.RejoinInterval = Convert.ToUInt16(tb_RejoinInteval.Text);
            }
        }
        private bool CheckRejoinIntevalValid()
        {
            if (string.IsNullOrEmpty(tb_RejoinInteval.Text))
            {
                DialogForm.Msg("Please enter " + lab_RejoinInteval.Text);
                tb_RejoinInteval.Focus() ;
                return false;
            }
            return true;
        }
        #endregion

        #region MaxRejoinInter operations
        private void btn_ReadMaxRejoinInter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMaxRejoinInterval();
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
        /// Read tbMaxRejoinInter
        /// </summary>
        private bool ReadMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Same pattern again, against the object's MaxRejoinInterval property.
                if (zigBeeSASJoinClass.ReadMaxRejoinInterval(dlmsOper))
                {
                    ShowMaxRejoinInterval();
                    ShowStatusText(Const.S_Read + lab_MaxRejoinInter.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_MaxRejoinInter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Show tbMaxRejoinInter
        /// </summary>
        private void ShowMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                tb_MaxRejoinInter.Text = zigBeeSASJoinClass.MaxRejoinInterval.ToString();
            }
        }
        private void btn_SetMaxRejoinInter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckMaxRejoinIntervalValid())
                {
                    SetMaxRejoinInterval();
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
        private bool CheckMaxRejoinIntervalValid()
        {
            if (string.IsNullOrEmpty(tb_MaxRejoinInter.Text))
            {
                DialogForm.Msg("Please enter " + lab_MaxRejoinInter.Text);
                tb_MaxRejoinInter.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Set tbMaxRejoinInter
        /// </summary>
        private bool SetMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Copies the box into MaxRejoinInterval before the set call.
                FillMaxRejoinInterval();
                if (zigBeeSASJoinClass.SetMaxRejoinInterval(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MaxRejoinInter.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_MaxRejoinInter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }
        private void FillMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Stored as a 16-bit value like the two interval fields.
                zigBeeSASJoinClass.MaxRejoinInterval = Convert.ToUInt16(tb_MaxRejoinInter.Text);
            }
        }
        #endregion

        #region ScanAttempts operations
        private void btn_ReadScanAttempts_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadScanAttempts();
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
        /// Read tbScanAttempts
        /// </summary>
        private bool ReadScanAttempts()
        {
            if (zigBeeSASJoinClass!=null)
            {
                // Same pattern again, against the object's ScanAttempts property.
                if (zigBeeSASJoinClass.ReadScanAttempts(dlmsOper))
                {
                    ShowScanAttempts();
                    ShowStatusText(Const.S_Read+lab_ScanAttempts.Text+" "+Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_ScanAttempts.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Show ScanAttempts
        /// </summary>
        private void ShowScanAttempts()
        {
            if (zigBeeSASJoinClass!=null)
            {
                tb_ScanAttempts.Text = zigBeeSASJoinClass.ScanAttempts.ToString();
            }
        }
        private void btn_SetScanAttempts_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckScanAttemptsValid())
                {
                    SetScanAttempts();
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
        /// Set tbScanAttempts
        /// </summary>
        private bool SetScanAttempts()
        {
            if (zigBeeSASJoinClass!=null)
            {
                // Copies the box into ScanAttempts before the set call.
                FillScanAttempts();
                if (zigBeeSASJoinClass.SetScanAttempts(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ScanAttempts.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_ScanAttempts.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }
        /// <summary>
        /// Fill ScanAttempts
        /// </summary>
        private void FillScanAttempts()
        {
            if (zigBeeSASJoinClass!=null)
            {
                // Unlike the other three fields this is a byte, so only 0 to 255 fit; for example
                // "300" throws OverflowException, which is shown as status text, and nothing is
                // written.
                zigBeeSASJoinClass.ScanAttempts = Convert.ToByte(tb_ScanAttempts.Text);
            }
        }
        /// <summary>
        /// Check attampts valid
        /// </summary>
        private bool CheckScanAttemptsValid()
        {
            if (string.IsNullOrEmpty(tb_ScanAttempts.Text))
            {
                DialogForm.Msg("Please enter " + lab_ScanAttempts.Text);
                tb_ScanAttempts.Focus();
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Wired by the designer as the KeyPress handler of all four text boxes, so every box uses
        /// the same Global.CheckNumber filtering.
        /// </summary>
        private void tb_ScanAttempts_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        #region read all and set to meter
        /// <summary>
        /// Runs the four reads in a fixed order. Each handler catches its own exceptions, so a
        /// failed read does not stop the ones after it. The sender here is btn_read, so
        /// Global.Start and End act on that button four times.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadScanAttempts_Click(sender, e);
            btn_ReadTimeBetweenScans_Click(sender,e);
            btn_ReadRejoinInteval_Click(sender,e);
            btn_ReadMaxRejoinInter_Click(sender,e);
        }
        /// <summary>
        /// Each per-setting handler checks its own box. An empty box shows a dialog and skips only
        /// that value, while the remaining values are still written, so a single click can show up
        /// to four dialogs.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            btn_SetScanAttempts_Click(sender, e);
            btn_SetTimeBetweenScans_Click(sender, e);
            btn_SetRejoinInteval_Click(sender, e);
            btn_SetMaxRejoinInter_Click(sender, e);
        }
        #endregion
        #endregion
    }
}
