/*
 * Reads and writes a handful of meter registers over a DLMS connection and shows them on the
 * "Misc" tab: three accumulated recharge accounts, an emergency credit limit, alarm close start
 * and end times, and an auto switch-on flag. Each register is a DataItem field keyed by an OBIS
 * code. Every button handler goes through the same wrapper: Global.Start, then a private Read/Set
 * method that talks to the meter through the shared dlmsOper and fills or reads a control, then
 * Global.End. Times travel to and from the meter as four hex digits (hour byte, then minute byte).
 * The toolbar Read and Set buttons run several of these handlers in a fixed order.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure.Crot
{
    public partial class CrotAccountForm : TabPageForm
    {
        #region filed
        /// <summary>
        /// The one connection used by every read, write and reset. The parameterless constructor
        /// leaves it null, and most Set paths then do nothing.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Each item pairs a display name and OBIS code string with the register type used to
        /// decode or encode its value. The three account items differ only in their OBIS code.
        /// </summary>
        DataItem holidayAccount = new DataItem("Holiday Account", "1.0.96.60.11.255", 3, 2, Melsazo.DLMS.RegisterType.DoubleLongUnsigned, "--");
        DataItem weekendAccount = new DataItem("Weekend Account", "1.0.96.60.12.255", 3, 2, Melsazo.DLMS.RegisterType.DoubleLongUnsigned, "--");
        DataItem normalAccount = new DataItem("Normal Account", "1.0.96.60.13.255", 3, 2, Melsazo.DLMS.RegisterType.DoubleLongUnsigned, "--");
        /// <summary>
        /// The same OBIS code is typed again as a literal in ResetEmergencyCredit, so changing it
        /// here means changing it there too.
        /// </summary>
        DataItem emergencyCredit = new DataItem("Emergency Credit", "0.0.128.60.10.255", 3, 2, Melsazo.DLMS.RegisterType.DoubleLongUnsigned,"--");
        /// <summary>
        /// LongUnsigned items hold the packed hour:minute value that ReadStartTime and SetStartTime
        /// convert to and from text.
        /// </summary>
        DataItem alarmStartTime = new DataItem("Alarm close start time", "1.0.96.60.18.255", 3, 2, Melsazo.DLMS.RegisterType.LongUnsigned, "--");
        DataItem alarmEndTime = new DataItem("Alarm close end time", "1.0.96.60.19.255", 3, 2, Melsazo.DLMS.RegisterType.LongUnsigned, "--");
        /// <summary>
        /// Stored as Bool; ReadManualSwtich and SetManualSwtich map it to combo index 1 (Enable) or
        /// 0 (Disable), matching the designer's item order.
        /// </summary>
        DataItem manualSwitch = new DataItem("Prepayment manual switch on enable configure", "1.0.96.60.20.255", 3, 2, Melsazo.DLMS.RegisterType.Bool, "--");
        #endregion

        #region constructor
        /// <summary>
        /// Builds the controls only; dlmsOper stays null until the other constructor is used.
        /// </summary>
        public CrotAccountForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the operator is
        /// stored.
        /// </summary>
        public CrotAccountForm(BLL.DLMSOperator dlms)
            : this()
        {
            this.dlmsOper = dlms;
        }
        #endregion

        /// <summary>
        /// Every handler in this file has this shape: Global.Start with the clicked button and the
        /// form, the work, any exception turned into an error status line, and Global.End in
        /// finally so it runs even when the work throws.
        /// </summary>
        private void btn_ReadHolidayAccount_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadHolidayAccount();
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
        /// Reads the register and copies DataItem.Result into the text box as it is, with no
        /// parsing or status message.
        /// </summary>
        private void ReadHolidayAccount()
        {
            if (holidayAccount != null)
            {
                holidayAccount.Read(dlmsOper, true);
                this.tb_HolidayAccount.Text = holidayAccount.Result;
            }
        }

        private void btn_ReadWeekendAccount_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadWeekendAccount();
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

        private void ReadWeekendAccount()
        {
            if (weekendAccount != null)
            {
                weekendAccount.Read(dlmsOper, true);
                this.tb_WeekendAccount.Text = weekendAccount.Result;
            }
        }

        private void btn_ReadNormalAccount_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadNormalAccount();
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

        private void ReadNormalAccount()
        {
            if (normalAccount != null)
            {
                normalAccount.Read(dlmsOper, true);
                this.tb_NormalAccount.Text = normalAccount.Result;
            }
        }

        private void btn_ReadEmergencyCredit_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadEmergencyCredit();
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
        /// Passes true to Read, like the account reads, unlike the time and switch reads.
        /// </summary>
        private void ReadEmergencyCredit()
        {
            if (emergencyCredit != null)
            {
                emergencyCredit.Read(dlmsOper, true);
                this.tb_EmergencyCredit.Text = emergencyCredit.Result;
            }
        }

        private void btn_SetEmergencyCredit_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetEmergencyCredit();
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
        /// Sends the raw text box contents with no local validation; any conversion of that text is
        /// left to DataItem.Set.
        /// </summary>
        private void SetEmergencyCredit()
        {
            if (emergencyCredit != null && this.dlmsOper != null)
            {
                // A false return means the meter or the protocol refused the write; its reason is
                // taken from the operator's ErrorMessage.
                if (emergencyCredit.Set(dlmsOper, tb_EmergencyCredit.Text, false))
                {
                    ShowStatusText(Const.S_Set + lab_EmergencyCredit.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_EmergencyCredit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
                }
            }
        }

        private void btn_ResetEmergencyCredit_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ResetEmergencyCredit();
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
        /// Does not use the emergencyCredit item. It builds a fresh RegisterClass pointed at the
        /// same OBIS code and calls its Reset.
        /// </summary>
        private void ResetEmergencyCredit()
        {
            RegisterClass registerClass = new RegisterClass();
            // The dotted OBIS string is converted to hex form because that is what oBis holds.
            registerClass.oBis = Common.Common.OBISCode2Hex("0.0.128.60.10.255");
            if (registerClass != null && this.dlmsOper != null)
            {
                if (registerClass.Reset(dlmsOper))
                {
                    ShowStatusText(btn_ResetEmergencyCredit.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_ResetEmergencyCredit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Toolbar Read runs the start time, end time and manual switch reads in that order. The
        /// account and emergency credit reads are not included. Each handler catches its own
        /// exception, so one failed read does not stop the next, and Global.Start/End get the
        /// toolbar button as sender.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadStartTime_Click(sender, e);
            btn_ReadEndTime_Click(sender, e);
            btn_ReadManualSwitch_Click(sender, e);
        }

          /// <summary>
          /// Toolbar Set runs up to four writes in sequence. A start or end time with a bad format
          /// opens its own dialog, and the remaining writes still run.
          /// </summary>
          private void btn_Set_Click(object sender, EventArgs e)
        {
            // Emergency credit and manual switch are written only while their buttons are visible.
            // The designer starts the emergency credit Set button hidden.
            if (btn_SetEmergencyCredit.Visible) btn_SetEmergencyCredit_Click(sender, e);
            btn_SetStartTime_Click(sender, e);
            btn_SetEndTime_Click(sender, e);
            if (btn_SetManualSwitch.Visible) btn_SetManualSwitch_Click(sender, e);
        }

        private void btn_ReadStartTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadStartTime();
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
        /// Parses the hex result only when it is exactly four characters; anything else, including
        /// the null-value marker and "--", is shown as it is.
        /// </summary>
        private void ReadStartTime()
        {
            if (alarmStartTime != null)
            {
                alarmStartTime.Read(dlmsOper, false);

                if (alarmStartTime.Result.CompareTo(Const.S_ReadNullValue) != 0
                    && alarmStartTime.Result.CompareTo("--") != 0
                    && alarmStartTime.Result.Length == 4)
                {
                    // Each hex byte is shown as two decimal digits. Example: "173B" gives 0x17 =
                    // 23 and 0x3B = 59, shown as "23 : 59". Non-hex characters make Convert.ToByte
                    // throw, and the click handler reports that as an error status.
                    this.tb_StartTime.Text = Convert.ToByte(alarmStartTime.Result.Substring(0, 2), 16).ToString("D2") + " : " + Convert.ToByte(alarmStartTime.Result.Substring(2), 16).ToString("D2");
                }
                else
                {
                    this.tb_StartTime.Text = alarmStartTime.Result;
                }
            }
        }

        private void btn_ReadEndTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadEndTime();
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

        private void ReadEndTime()
        {
            if (alarmEndTime != null)
            {
                alarmEndTime.Read(dlmsOper, false);

                if (alarmEndTime.Result.CompareTo(Const.S_ReadNullValue) != 0
                    && alarmEndTime.Result.CompareTo("--") != 0
                    && alarmEndTime.Result.Length == 4)
                {
                    this.tb_EndTime.Text = Convert.ToByte(alarmEndTime.Result.Substring(0, 2), 16).ToString("D2") + " : " + Convert.ToByte(alarmEndTime.Result.Substring(2), 16).ToString("D2");
                }
                else
                {
                    this.tb_EndTime.Text = alarmEndTime.Result;
                }
            }
        }

        /// <summary>
        /// The format check runs first and shows a dialog on failure; SetStartTime is reached only
        /// with text that matches.
        /// </summary>
        private void btn_SetStartTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if(CheckStartTimeValid()) SetStartTime();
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
        /// Encodes the typed time back into the same four-hex-digit form that ReadStartTime
        /// decodes, so a value just read can be written back unchanged.
        /// </summary>
        private void SetStartTime()
        {
            if (alarmStartTime != null && this.dlmsOper != null)
            {
                // Spaces are removed first so the displayed "23 : 59" form is accepted as "23:59".
                string text = tb_StartTime.Text.Replace(" ", "");
                // Hour is one digit or 00–23, minute is one digit or 00–59; "24:00" and "12:60"
                // fail. This pattern must stay identical to the one in CheckStartTimeValid, or a
                // time could pass the check and then be skipped here with no message.
                Regex reg = new Regex(@"^((?<hour>\d|[0-1][0-9]|2[0-3]):(?<min>\d|[0-5]\d))$");
                if (reg.IsMatch(text))
                {
                    Match match = reg.Match(text);
                    // Example: "7:5" gives hour 7 → "07" and minute 5 → "05", so "0705" is sent;
                    // "23:59" becomes "17" + "3B" = "173B".
                    string text_ = Convert.ToByte(match.Groups["hour"].Value).ToString("X2") + Convert.ToByte(match.Groups["min"].Value).ToString("X2");
                    if (alarmStartTime.Set(dlmsOper, text_, false))
                    {
                        ShowStatusText(Const.S_Set + lab_StartTime.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + lab_StartTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and tells the user which field is wrong. It does not touch the meter.
        /// </summary>
        private bool CheckStartTimeValid()
        {
             string text = tb_StartTime.Text.Replace(" ", "");
                Regex reg = new Regex(@"^((?<hour>\d|[0-1][0-9]|2[0-3]):(?<min>\d|[0-5]\d))$");
                if (!reg.IsMatch(text))
                {   
                    DialogForm.Msg("Please check the format of " + lab_StartTime.Text);
                    return false;
                }
                return true;
        }

        private void btn_SetEndTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckEndTimeValid()) SetEndTime();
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
        /// Same encoding and failure reporting as SetStartTime, applied to the end time box and
        /// register.
        /// </summary>
        private void SetEndTime()
        {
            if (alarmEndTime != null && this.dlmsOper != null)
            {
                string text = tb_EndTime.Text.Replace(" ", "");
                // Must match the pattern in CheckEndTimeValid for the same reason as the start
                // time pair.
                Regex reg = new Regex(@"^((?<hour>\d|[0-1][0-9]|2[0-3]):(?<min>\d|[0-5]\d))$");
                if (reg.IsMatch(text))
                {
                    Match match = reg.Match(text);
                    string text_ = Convert.ToByte(match.Groups["hour"].Value).ToString("X2") + Convert.ToByte(match.Groups["min"].Value).ToString("X2");
                    if (alarmEndTime.Set(dlmsOper, text_, false))
                    {
                        ShowStatusText(Const.S_Set + lab_EndTime.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + lab_EndTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Gate for SetEndTime, used by btn_SetEndTime_Click before any write.
        /// </summary>
        private bool CheckEndTimeValid()
        {
            string text = tb_EndTime.Text.Replace(" ", "");
            Regex reg = new Regex(@"^((?<hour>\d|[0-1][0-9]|2[0-3]):(?<min>\d|[0-5]\d))$");
            if (!reg.IsMatch(text))
            {
                DialogForm.Msg("Please check the format of " + lab_EndTime.Text);
                return false;
            }
            return true;
        }

        private void btn_ReadManualSwitch_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadManualSwtich();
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
        /// Unlike the other reads, this one reports both success and failure in the status line,
        /// and it skips the read entirely when dlmsOper is null.
        /// </summary>
        private void ReadManualSwtich()
        {
            if (this.manualSwitch != null && this.dlmsOper != null)
            {
                // Like the alarm time reads, this passes false (the value without its unit), and a null or
                // "--" result is reported as a read failure with the protocol error message.
                manualSwitch.Read(dlmsOper, false);
                if (manualSwitch.Result.CompareTo(Const.S_ReadNullValue) != 0 && manualSwitch.Result.CompareTo("--") != 0)
                {
                    // Upper-casing makes the match case-insensitive, so "true", "True" and "1" all
                    // select Enable.
                    switch (manualSwitch.Result.ToUpper())
                    {
                        case "TRUE":
                        case "1":
                            this.cb_ManualSwitch.SelectedIndex = 1;
                            break;
                        case "FALSE":
                        case "0":
                            this.cb_ManualSwitch.SelectedIndex = 0;
                            break;
                        default:
                            // A value that is neither boolean form nor 0/1 is written into the
                            // combo text, not selected as an item.
                            this.cb_ManualSwitch.Text = manualSwitch.Result;
                            break;
                    }
                    ShowStatusText(Const.S_Read + lab_ManualSwitch.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ManualSwitch.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetManualSwitch_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetManualSwtich();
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
        /// Nothing is sent until an item is selected; with none selected, the user is prompted and
        /// focus moves to the combo box.
        /// </summary>
        private void SetManualSwtich()
        {
            if (this.cb_ManualSwitch.SelectedIndex==-1)
            {
                DialogForm.Msg("Please select "+lab_ManualSwitch.Text);
                cb_ManualSwitch.Focus();
            }else if (manualSwitch != null)
            {
                // Index 1 ("Enable") sends true and index 0 ("Disable") sends false, matching the
                // mapping in ReadManualSwtich.
                if (manualSwitch.Set(dlmsOper, cb_ManualSwitch.SelectedIndex==1?true:false , false))
                {
                    ShowStatusText(Const.S_Set + lab_ManualSwitch.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ManualSwitch.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
    }
}
