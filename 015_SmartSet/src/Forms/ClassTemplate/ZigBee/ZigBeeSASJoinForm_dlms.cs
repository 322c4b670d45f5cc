/*
 * Reads and writes four join settings (scan attempts, time between scans, rejoin interval and
 * maximum rejoin interval) through a ZigBeeSASJoinClass_dlms object, using the DLMSOperator passed
 * in at construction. Each setting follows the same path: a click handler brackets the work with
 * Global.Start and Global.End and turns any exception into error status text; a Read method asks
 * the class object to read, then a Show method copies the property into its text box; a Set method
 * runs a Check for empty input, a Fill method that converts the text into the typed property, then
 * the class object's Set call. The two bottom-panel buttons run all four Read handlers or all four
 * Set handlers in turn.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public partial class ZigBeeSASJoinForm_dlms : BasicForm
    {
        /// <summary>
        /// Holds the values moved between the text boxes and the meter; when it is null, as with
        /// the parameterless constructor, every Read, Set, Show and Fill method does nothing and
        /// returns false or returns early.
        /// </summary>
        private ZigBeeSASJoinClass_dlms zigBeeSASJoinClass = null;
        /// <summary>
        /// Passed to every Read and Set call on the class object; its GetClassDLMS.ErrorMessage
        /// supplies the detail shown after a failed read or set.
        /// </summary>
        private DLMSOperator  dlmsOper=null;

        /// <summary>
        /// Builds only the controls; with no class object, the Read and Set buttons have no effect.
        /// </summary>
        public ZigBeeSASJoinForm_dlms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both arguments are stored for the life of the form and are used by every Read and Set
        /// path.
        /// </summary>
        public ZigBeeSASJoinForm_dlms(ZigBeeSASJoinClass_dlms zigBeeSASJoin,DLMSOperator dlms)
        {
            InitializeComponent();
            zigBeeSASJoinClass = zigBeeSASJoin;
            dlmsOper = dlms;
        }

        #region [Exit]
        /// <summary>
        /// Invokes the close delegate only when one is assigned; otherwise the click does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null) 
            {
                onDelagateClose();
            }
        }

        #endregion	

        #region [TimeBetweenScans]
        /// <summary>
        /// Global.Start runs before the read and Global.End runs in finally, so End is reached even
        /// when the read throws; the exception message becomes error status text.
        /// </summary>
        private void btn_ReadTimeBetweenScans_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);
            try
            {
                ReadTimeBetweenScans();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Returns true only when the class object reports a successful read; a null class object
        /// returns false with no message.
        /// </summary>
        private bool ReadTimeBetweenScans()
        {
            if(zigBeeSASJoinClass != null)
            {
                if (zigBeeSASJoinClass.ReadTimeBetweenScans(dlmsOper))
                {
                    // The text box is refreshed only after a successful read, so a failed read
                    // leaves the user's current text in place.
                    ShowTimeBetweenScans();
                    ShowStatusText(Const.S_Read + lab_TimeBetweenScans.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The label text is part of the message, so changing a label's caption also
                    // changes the status wording.
                    ShowStatusText(Const.S_Read + lab_TimeBetweenScans.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
	
	        return false;
        }

        /// <summary>
        /// Copies the class object's value into the text box as its decimal string.
        /// </summary>
        private void ShowTimeBetweenScans()
        {
            if(zigBeeSASJoinClass != null)
            {
                tb_TimeBetweenScans.Text = zigBeeSASJoinClass.TimeBetweenScans.ToString();
            }
        }

        /// <summary>
        /// An empty text box stops here with a prompt and no meter call; otherwise any conversion
        /// or device exception from the set path is caught and shown as status text.
        /// </summary>
        private void btn_SetTimeBetweenScans_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // -  [检查输入合法性]
                if (this.CheckTimeBetweenScansValid())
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
        /// Fill must run before the class object's Set call; without it, the value last held in the
        /// property (for example from the previous read) would be written instead of the text box
        /// contents.
        /// </summary>
        private bool SetTimeBetweenScans()
        {
            if(zigBeeSASJoinClass != null)
            {
                // Conversion errors thrown here propagate to the click handler's catch, so the set
                // call is never made for bad input.
                FillTimeBetweenScans();
                if (zigBeeSASJoinClass.SetTimeBetweenScans(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_TimeBetweenScans.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_TimeBetweenScans.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
	
	        return false;
        }

        /// <summary>
        /// Converts the text to a 16-bit unsigned value, so the accepted range is 0 to 65535.
        /// </summary>
        private void FillTimeBetweenScans()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Convert.ToUInt16 throws OverflowException for text such as "70000" and
                // FormatException for text that is not a number, such as a single space.
                zigBeeSASJoinClass.TimeBetweenScans = Convert.ToUInt16(tb_TimeBetweenScans.Text);                    
            }
        }

        /// <summary>
        /// Only rejects null or empty text; whitespace or out-of-range text passes and fails later
        /// in the Fill step.
        /// </summary>
        private bool CheckTimeBetweenScansValid()
        {
            if (string.IsNullOrEmpty(tb_TimeBetweenScans.Text))
            {
                DialogForm.Msg("Please enter " + lab_TimeBetweenScans.Text);
                tb_TimeBetweenScans.Focus();
                return false;
            }
	
	        return true;
        }

        #endregion
       
        #region [Rejoin Interval]
        
        /// <summary>
        /// Same bracket pattern as the other read handlers, for the rejoin interval.
        /// </summary>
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
        /// Returns true and refreshes the text box only on a successful read; on failure the status
        /// includes the DLMS error message.
        /// </summary>
        private bool ReadRejoinInteval()
        {
            if (zigBeeSASJoinClass != null)
            {
                if (zigBeeSASJoinClass.ReadRejoinInteval(dlmsOper))
                {
                    ShowRejoinInteval();
                    ShowStatusText(Const.S_Read + lab_RejoinInteval.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_RejoinInteval.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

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
                // -  [检查输入合法性]
                if (this.CheckRejoinIntevalValid())
                {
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
        /// Writes the text box value through the class object's RejoinInterval property, which Fill
        /// sets first.
        /// </summary>
        private bool SetRejoinInteval()
        {
            if (zigBeeSASJoinClass != null)
            {
                FillRejoinInteval();
                if (zigBeeSASJoinClass.SetRejoinInteval(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_RejoinInteval.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_RejoinInteval.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillRejoinInteval()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Stored as a 16-bit unsigned value; text above 65535 throws OverflowException,
                // which the click handler reports.
                zigBeeSASJoinClass.RejoinInterval = Convert.ToUInt16(tb_RejoinInteval.Text);
            }
        }

        /// <summary>
        /// Empty text shows a prompt built from the label caption and moves focus to the text box.
        /// </summary>
        private bool CheckRejoinIntevalValid()
        {
            if (string.IsNullOrEmpty(tb_RejoinInteval.Text))
            {
                DialogForm.Msg("Please enter " + lab_RejoinInteval.Text);
                tb_RejoinInteval.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region [MaxRejoinInterval]

        /// <summary>
        /// Same bracket pattern, for the maximum rejoin interval.
        /// </summary>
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
        /// Shows the value only after the class object reports success.
        /// </summary>
        private bool ReadMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                if (zigBeeSASJoinClass.ReadMaxRejoinInterval(dlmsOper))
                {
                    ShowMaxRejoinInterval();
                    ShowStatusText(Const.S_Read + lab_MaxRejoinInter.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_MaxRejoinInter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                tb_MaxRejoinInter.Text = zigBeeSASJoinClass.MaxRejoinInterval.ToString();
            }
        }

        /// <summary>
        /// Checks for empty text before any conversion or meter call.
        /// </summary>
        private void btn_SetMaxRejoinInter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // -  [检查输入合法性]
                if (this.CheckMaxRejoinIntervalValid())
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

        /// <summary>
        /// Only emptiness is tested here; range errors surface in FillMaxRejoinInterval.
        /// </summary>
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
        /// Fill runs first so the class object writes the value just typed.
        /// </summary>
        private bool SetMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                FillMaxRejoinInterval();
                if (zigBeeSASJoinClass.SetMaxRejoinInterval(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MaxRejoinInter.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_MaxRejoinInter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        /// <summary>
        /// Accepts 0 to 65535; larger or non-numeric text throws and is reported by the click
        /// handler.
        /// </summary>
        private void FillMaxRejoinInterval()
        {
            if (zigBeeSASJoinClass != null)
            {
                zigBeeSASJoinClass.MaxRejoinInterval = Convert.ToUInt16(tb_MaxRejoinInter.Text);
            }
        }

        #endregion

        #region [Scan Attempts]

        /// <summary>
        /// Same bracket pattern, for scan attempts.
        /// </summary>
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
        /// Shows the value only after the class object reports a successful read.
        /// </summary>
        private bool ReadScanAttempts()
        {
            if (zigBeeSASJoinClass != null)
            {
                if (zigBeeSASJoinClass.ReadScanAttempts(dlmsOper))
                {
                    ShowScanAttempts();
                    ShowStatusText(Const.S_Read + lab_ScanAttempts.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ScanAttempts.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowScanAttempts()
        {
            if (zigBeeSASJoinClass != null)
            {
                tb_ScanAttempts.Text = zigBeeSASJoinClass.ScanAttempts.ToString();                    
            }
        }

        private void btn_SetScanAttempts_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // -  [检查输入合法性]
                if (this.CheckScanAttemptsValid())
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
        /// Fill runs first so the class object writes the value just typed.
        /// </summary>
        private bool SetScanAttempts()
        {
            if (zigBeeSASJoinClass != null)
            {
                FillScanAttempts();
                if (zigBeeSASJoinClass.SetScanAttempts(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ScanAttempts.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ScanAttempts.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike the other three settings, this value is a single byte.
        /// </summary>
        private void FillScanAttempts()
        {
            if (zigBeeSASJoinClass != null)
            {
                // Convert.ToByte accepts 0 to 255; for example "300" throws OverflowException,
                // caught in btn_SetScanAttempts_Click.
                zigBeeSASJoinClass.ScanAttempts = Convert.ToByte(tb_ScanAttempts.Text);                    
            }
        }

        /// <summary>
        /// Rejects only empty text; range errors come from Convert.ToByte in the Fill step.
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
        /// Shared KeyPress handler for all four text boxes, wired in the designer, so any input
        /// filtering applies to each value.
        /// </summary>
        private void tb_ScanAttempts_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Passes its own sender on, so Global.Start and Global.End are called with the bottom Read
        /// button for each of the four reads.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Each handler catches its own exceptions, so a failed read of one value does not stop
            // the reads that follow.
            btn_ReadScanAttempts_Click(sender, e);
            btn_ReadTimeBetweenScans_Click(sender, e);
            btn_ReadRejoinInteval_Click(sender, e);
            btn_ReadMaxRejoinInter_Click(sender, e);
        }

        /// <summary>
        /// Runs the four set handlers in order with this button as sender; an empty or invalid
        /// field is reported and skipped while the remaining fields are still written.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Scan attempts are written first, then time between scans, rejoin interval and
            // maximum rejoin interval.
            btn_SetScanAttempts_Click(sender, e);
            btn_SetTimeBetweenScans_Click(sender, e);
            btn_SetRejoinInteval_Click(sender, e);
            btn_SetMaxRejoinInter_Click(sender, e);
        }
    }
}
