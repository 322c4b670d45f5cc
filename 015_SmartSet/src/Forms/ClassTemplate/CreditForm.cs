/*
 * Gives a tab page for one credit object on a DLMS device. Each attribute has a row whose Read
 * button fetches the value through creditClass and dlmsOper into a text box, list, picker pair or
 * set of check boxes, and whose Set button copies that control's value into creditClass and writes
 * it to the device. Every button handler has the same shape: Global.Start, a Check method before
 * writes, the read or set method, status text built from the row's caption plus the device error,
 * and Global.End in a finally block. DoComponentRights runs on Load and shows or hides rows from
 * creditClass.lstRight. The bulk Read and Set buttons then act only on rows whose own buttons
 * stayed visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;


namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Derives from TabPageForm and reuses its tabControl1, panel1, btn_read and btn_Set members.
    /// InitializeComponent hides tabControl1 and wires btn_read and btn_Set to btn_read_Click and
    /// btn_Set_Click, so the inherited buttons become this page's bulk read and bulk write.
    /// </summary>
    public class CreditForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Link to the device, supplied by the caller. Every read, set and method call hands it to
        /// creditClass. Its GetClassDLMS.ErrorMessage gives the text appended to each failure
        /// message.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Carries values between the controls and the device. Set methods assign a property here
        /// before calling the matching Set method. Read methods copy the property into a control
        /// only after the Read call returns true. Its lstRight decides, in DoComponentRights, which
        /// rows are shown.
        /// </summary>
        private CreditClass creditClass;

        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gb_Credit;
        private System.Windows.Forms.Button btn_ReadCreditStatus;
        private System.Windows.Forms.Button btn_SetCreditStatus;
        private System.Windows.Forms.Label lb_CreditStatus;
        private System.Windows.Forms.Button btn_ReadCreditConfiguration;
        private System.Windows.Forms.Button btn_SetCreditConfiguration;
        private System.Windows.Forms.Button btn_ReadLimit;
        private System.Windows.Forms.Button btn_SetLimit;
        private System.Windows.Forms.TextBox tb_Limit;
        private System.Windows.Forms.Label lb_Limit;
        private System.Windows.Forms.Button btn_ReadWarningThreshold;
        private System.Windows.Forms.Button btn_SetWarningThreshold;
        private System.Windows.Forms.TextBox tb_WarningThreshold;
        private System.Windows.Forms.Label lb_WarningThreshold;
        private System.Windows.Forms.Button btn_ReadPriority;
        private System.Windows.Forms.Button btn_SetPriority;
        private System.Windows.Forms.TextBox tb_Priority;
        private System.Windows.Forms.Label lb_Priority;
        private System.Windows.Forms.Button btn_ReadCreditType;
        private System.Windows.Forms.Button btn_SetCreditType;
        private System.Windows.Forms.Label lb_CreditType;
        private System.Windows.Forms.Button btn_ReadCurrentCreditAmount;
        private System.Windows.Forms.Button btn_SetCurrentCreditAmount;
        private System.Windows.Forms.TextBox tb_CurrentCreditAmount;
        private System.Windows.Forms.Label lb_CurrentCreditAmount;
        private System.Windows.Forms.Button btn_ReadPeriod;
        private System.Windows.Forms.Button btn_SetPeriod;
        private System.Windows.Forms.Label lb_Period;
        private System.Windows.Forms.Button btn_ReadCreditAvaliableThreshold;
        private System.Windows.Forms.Button btn_SetCreditAvaliableThreshold;
        private System.Windows.Forms.TextBox tb_CreditAvaliableThreshold;
        private System.Windows.Forms.Label lb_CreditAvaliableThreshold;
        private System.Windows.Forms.Button btn_ReadPresetCreditAmount;
        private System.Windows.Forms.Button btn_SetPresetCreditAmount;
        private System.Windows.Forms.TextBox tb_PresetCreditAmount;
        private System.Windows.Forms.Label lb_PresetCreditAmount;
        /// <summary>
        /// The five items are listed in value order, from (0) to (4), so SelectedIndex and the
        /// credit status number are the same value in both directions.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_CreditStatus;
        /// <summary>
        /// Items are in value order (0) to (4), so the selected position is the credit type number
        /// that SetCreditType writes and ReadCreditType selects.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_CreditType;
        /// <summary>
        /// The period is split across two pickers: this one supplies year, month and day, and
        /// dtp_PeriodTime supplies hour, minute and second. ReadPeriod fills both pickers and
        /// SetPeriod merges them into one CustomDateTime.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtp_PeriodDate;
        private System.Windows.Forms.DateTimePicker dtp_PeriodTime;
        private System.Windows.Forms.GroupBox gb_CreditConfiguration;
        /// <summary>
        /// Five configuration check boxes whose Tag values run from "0" to "4". GetCheckBox finds
        /// them by that tag when showing a read value. GetCreditConfiguration reads them directly
        /// by field when building the value to write.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_creditConfig3;
        private System.Windows.Forms.CheckBox ckb_creditConfig2;
        private System.Windows.Forms.CheckBox ckb_creditConfig1;
        private System.Windows.Forms.CheckBox ckb_creditConfig0;
        private System.Windows.Forms.CheckBox ckb_creditConfig4;
        /// <summary>
        /// Holds the three method buttons and their two input boxes. DoComponentRights shows it
        /// only when at least one method button ended up visible.
        /// </summary>
        private System.Windows.Forms.GroupBox gbMethod;
        private System.Windows.Forms.Button btn_UpdateAmount;
        private System.Windows.Forms.TextBox tb_UpdateAmount;
        private System.Windows.Forms.Button btn_InvokeCredit;
        private System.Windows.Forms.Button btn_SetAmount;
        private System.Windows.Forms.TextBox tb_SetAmount;
        /// <summary>
        /// panel3 fills the form and contains panel2. panel2 holds gb_Credit, gbMethod and
        /// gb_CreditConfiguration at fixed positions.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

        /// <summary>
        /// InitializeComponent runs before the two fields are assigned, and nothing it does reads
        /// them. The rights pass that does read creditClass runs later, from the Load handler, by
        /// which time both fields are set.
        /// </summary>
        public CreditForm(CreditClass _creditClass, BLL.DLMSOperator dlms)
        {
            InitializeComponent();

            dlmsOper = dlms;
            creditClass = _creditClass;
        }

        /// <summary>
        /// Read button for the current amount. The same wrapper is used by every single-row button:
        /// the read happens inside try, any exception's message becomes error status, and
        /// Global.End runs in finally whatever the outcome.
        /// </summary>
        private void btn_ReadCurrentCreditAmount_Click(object sender, EventArgs e)
        {
            // The sender is cast to Button, so this handler must stay attached to a Button;
            // InitializeComponent wires it to btn_ReadCurrentCreditAmount only.
            Global.Start((System.Windows.Forms.Button)sender,this);
            try
            {
                ReadCurrentCreditAmount();
            }
            catch (Exception ex)
            {
                // Exceptions from the device layer end here and are shown as status text, so a
                // failed read never escapes the click handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Called both by its own button and by btn_read_Click. If creditClass or dlmsOper is null
        /// it returns without a message. A false return from the device call leaves the box
        /// unchanged and reports the failure.
        /// </summary>
        private void ReadCurrentCreditAmount()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadCurrentCreditAmount(dlmsOper))
                {
                    // The box now holds the device value, so pressing Set straight afterwards
                    // writes the same number back.
                    tb_CurrentCreditAmount.Text = creditClass.CurrentCreditAmount.ToString();
                    // The caption is lowered so the status follows the visible wording: S_Read,
                    // then "current credit amount", then S_Succ, joined by spaces.
                    ShowStatusText(Const.S_Read + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    // The failure text adds a colon and whatever ErrorMessage
                    // dlmsOper.GetClassDLMS holds when this runs.
                    ShowStatusText(Const.S_Read + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// CheckCurrentCreditAmount runs first and shows its own dialog. An empty box therefore
        /// leaves the device untouched and the status text unchanged.
        /// </summary>
        private void btn_SetCurrentCreditAmount_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckCurrentCreditAmount())
                {
                    SetCurrentCreditAmount();
                }

            }
            catch (Exception ex)
            {
                 ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Tests only for emptiness. Whitespace or non-numeric text passes here and fails later in
        /// Convert.ToInt32, whose exception ends in the handler's catch. btn_Set_Click also uses
        /// this check before any bulk write.
        /// </summary>
        private bool CheckCurrentCreditAmount()
        {
            if (string.IsNullOrEmpty(tb_CurrentCreditAmount.Text))
            {
                // The prompt reuses the label caption, giving "Please fill current credit amount".
                DialogForm.Msg("Please fill " + lb_CurrentCreditAmount.Text.ToLower());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Converts the box text before any device call. "12a" throws FormatException and
        /// "3000000000" throws OverflowException, and in both cases the device is never contacted.
        /// Only creditClass is null-tested here; dlmsOper is passed on as it is.
        /// </summary>
        private void SetCurrentCreditAmount()
        {
            if (null != creditClass)
            {
                // The call below takes only the operator, so the number reaches it through this
                // property. That is why the assignment must come first.
                creditClass.CurrentCreditAmount = Convert.ToInt32(tb_CurrentCreditAmount.Text);
                if (creditClass.SetCurrentCreditAmount(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        
        /// <summary>
        /// Read button for the credit type list, in the same try, catch and finally wrapper as the
        /// other rows.
        /// </summary>
        private void btn_ReadCreditType_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadCreditType();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Maps the device value straight to a list position: a CreditType of 2 selects "(2)
        /// emergency_credit". A value outside 0 to 4 makes the ComboBox throw
        /// ArgumentOutOfRangeException, which the calling handler shows as error status. The list's
        /// selection is then left as it was.
        /// </summary>
        private void ReadCreditType()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadCreditType(dlmsOper))
                {
                    cb_CreditType.SelectedIndex = (int)creditClass.CreditType;
                    ShowStatusText(Const.S_Read + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Write button for the credit type. CheckCreditType decides whether SetCreditType runs.
        /// </summary>
        private void btn_SetCreditType_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckCreditType())
                {
                    SetCreditType();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// A list needs a selection rather than text. SelectedIndex stays -1 until the user picks
        /// an item or a successful read selects one.
        /// </summary>
        private bool CheckCreditType()
        {
            if (cb_CreditType.SelectedIndex < 0)
            {
                DialogForm.Msg("Please select " + lb_CreditType.Text.ToLower());
                return false;
            }
            return true;
        }
        /// <summary>
        /// The list position is cast to byte and written as the type value, so the result depends
        /// on the item order 0 to 4. Choosing "(4) consumption_based_credit" writes 4. Reordering
        /// or inserting items would change what gets written.
        /// </summary>
        private void SetCreditType()
        {
            if (null != creditClass)
            {
                creditClass.CreditType = (byte)cb_CreditType.SelectedIndex;
                if (creditClass.SetCreditType(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        
        /// <summary>
        /// Read button for priority, wrapping ReadPriority.
        /// </summary>
        private void btn_ReadPriority_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadPriority();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Same pattern as the other text rows. With a null creditClass or dlmsOper nothing is read
        /// and no status is shown. On success the box receives Priority as text.
        /// </summary>
        private void ReadPriority()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadPriority(dlmsOper))
                {
                    tb_Priority.Text = creditClass.Priority.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_Priority.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_Priority.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Write button for priority. An empty box is stopped by CheckPriority before any
        /// conversion.
        /// </summary>
        private void btn_SetPriority_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckPriority())
                {
                    SetPriority();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Only emptiness is tested; the 0 to 255 range is enforced later by Convert.ToByte.
        /// </summary>
        private bool CheckPriority()
        {
            if (string.IsNullOrEmpty(tb_Priority.Text))
            {
                DialogForm.Msg("Please fill " + lb_Priority.Text.ToLower());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Convert.ToByte limits the value to 0 to 255. "256" or "-1" throws OverflowException
        /// before the device is contacted, and the handler shows that message as error status.
        /// </summary>
        private void SetPriority()
        {
            if (null != creditClass)
            {
                creditClass.Priority = Convert.ToByte(tb_Priority.Text);
                if (creditClass.SetPriority(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_Priority.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_Priority.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        
        /// <summary>
        /// Read button for the warning threshold, wrapping ReadWarningThreshold.
        /// </summary>
        private void btn_ReadWarningThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadWarningThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Copies WarningThreshold into its box only when the device read returns true. Both null
        /// tests must pass before anything is attempted.
        /// </summary>
        private void ReadWarningThreshold()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadWarningThreshold(dlmsOper))
                {
                    tb_WarningThreshold.Text = creditClass.WarningThreshold.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Write button for the warning threshold. An empty box stops here with a dialog.
        /// </summary>
        private void btn_SetWarningThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckWarningThreshold())
                {
                    SetWarningThreshold();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Empty text is refused. Any other text, including spaces or letters, goes on to
        /// Convert.ToInt32.
        /// </summary>
        private bool CheckWarningThreshold()
        {
            if (string.IsNullOrEmpty(tb_WarningThreshold.Text))
            {
                DialogForm.Msg("Please fill " + lb_WarningThreshold.Text.ToLower());
                return false;
            }
            return true;
        }
        /// <summary>
        /// The text must parse as a 32-bit integer, from -2147483648 to 2147483647. Anything else
        /// throws before creditClass is touched.
        /// </summary>
        private void SetWarningThreshold()
        {
            if (null != creditClass)
            {
                creditClass.WarningThreshold = Convert.ToInt32(tb_WarningThreshold.Text);
                if (creditClass.SetWarningThreshold(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        
        /// <summary>
        /// Read button for the limit. It calls ReadReadLimit, which btn_read_Click also uses.
        /// </summary>
        private void btn_ReadLimit_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadReadLimit();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Reads the limit through creditClass.ReadLimit and on success shows Limit in tb_Limit. It
        /// does nothing if either reference is null.
        /// </summary>
        private void ReadReadLimit()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadLimit(dlmsOper))
                {
                    tb_Limit.Text = creditClass.Limit.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_Limit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_Limit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Write button for the limit, guarded by CheckLimit.
        /// </summary>
        private void btn_SetLimit_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckLimit())
                {
                    SetLimit();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Empty text is the only thing refused here.
        /// </summary>
        private bool CheckLimit()
        {
            if (string.IsNullOrEmpty(tb_Limit.Text))
            {
                DialogForm.Msg("Please fill " + lb_Limit.Text.ToLower());
                return false;
            }
            return true;

        }
        /// <summary>
        /// Same flow as the other integer rows: convert, store on creditClass, call SetLimit, and
        /// report with the label caption.
        /// </summary>
        private void SetLimit()
        {
            if (null != creditClass)
            {
                creditClass.Limit = Convert.ToInt32(tb_Limit.Text);
                if (creditClass.SetLimit(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_Limit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_Limit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        
        /// <summary>
        /// Read button for the configuration check boxes.
        /// </summary>
        private void btn_ReadCreditConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadCreditConfiguration();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// The configuration has no label of its own, so its messages use gb_CreditConfiguration's
        /// caption. ShowCreditConfiguration does the mapping into check boxes, and only after the
        /// read returns true.
        /// </summary>
        private void ReadCreditConfiguration()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadCreditConfiguration(dlmsOper))
                {
                    ShowCreditConfiguration();
                    ShowStatusText(Const.S_Read + " " + gb_CreditConfiguration.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gb_CreditConfiguration.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Turns the configuration string into check box states, one character per box position. A
        /// null or empty string leaves every box as it was. Boxes whose position lies past the end
        /// of the string also keep their previous state.
        /// </summary>
        private void ShowCreditConfiguration()
        {
            if (null != creditClass && !string.IsNullOrEmpty(creditClass.CreditConfiguration))
            {
                string configStr = creditClass.CreditConfiguration;
                // With the flag on, the value written by GetCreditConfiguration has box 0 last, so
                // reversing puts box 0 first again. For example, "00010001" becomes "10001000",
                // which checks boxes 0 and 4.
                if (Global.IsBeryl06Version)
                {
                    configStr = GetReverseString(configStr);
                }

                // Position i drives the box tagged i. Positions with no matching box, such as 5 to
                // 7 of an eight-character string, get null and are skipped. Only '1' checks a box;
                // every other character clears it.
                for (int i = 0; i < configStr.Length; i++)
                {
                    char c = configStr[i];
                    CheckBox checkbox = GetCheckBox(i);
                    if (null != checkbox)
                    {
                        checkbox.Checked = c == '1' ? true : false;
                    }
                }
            }
        }


        /// <summary>
        /// Builds the reverse one character at a time from the last index down, so "abc" gives
        /// "cba". An empty string gives an empty string.
        /// </summary>
        private string GetReverseString(string str)
        {
            string reverseStr = string.Empty;
            for (int i = (str.Length - 1); i >= 0; i--)
            {
                reverseStr += str.Substring(i, 1);
            }
            return reverseStr;
        }





        /// <summary>
        /// Finds the check box whose Tag text equals the given number by scanning
        /// gb_CreditConfiguration's controls. The Read and Set buttons in the same group are not
        /// CheckBox and are passed over. It returns the first match, or null when no box carries
        /// that tag.
        /// </summary>
        private CheckBox GetCheckBox(int tag)
        {
            CheckBox box = null;
            foreach (System.Windows.Forms.Control ctrol in this.gb_CreditConfiguration.Controls)
            {
                if (ctrol is CheckBox)
                {
                    CheckBox checkbox = (CheckBox)ctrol;
                    // Each check box in the group must have a Tag, since its ToString is called.
                    // InitializeComponent gives all five a tag from "0" to "4".
                    if (checkbox.Tag.ToString().CompareTo(tag.ToString()) == 0)
                    {
                        box = checkbox;
                        break;
                    }
                }
            }
            return box;
        }
        /// <summary>
        /// Write button for the configuration. Its check always passes, so the current box states
        /// are always sent.
        /// </summary>
        private void btn_SetCreditConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);

            try
            {
                if (CheckCreditConfiguration())
                {
                    SetCreditConfiguration();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Returns true without testing anything. Any combination of boxes, including none checked,
        /// is accepted for writing.
        /// </summary>
        private bool CheckCreditConfiguration()
        {
            return true;
        }

        /// <summary>
        /// Builds the string from the boxes, stores it on creditClass, and writes it. The status
        /// uses the group box caption, as the read does.
        /// </summary>
        private void SetCreditConfiguration()
        {
            if (null != creditClass)
            {
                creditClass.CreditConfiguration = GetCreditConfiguration();
                if (creditClass.SetCreditConfiguration(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gb_CreditConfiguration.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gb_CreditConfiguration.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Encodes the five boxes as '0' and '1' characters. With IsBeryl06Version the result is
        /// eight characters: "000" followed by boxes 4 down to 0. Otherwise it is five characters,
        /// boxes 0 up to 4. With boxes 0 and 4 checked, the two forms are "00010001" and "10001".
        /// </summary>
        private string GetCreditConfiguration()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string ss = "0";
            if (Global.IsBeryl06Version)
            {
                // The padding comes first and box 0 comes last. ShowCreditConfiguration reverses
                // the string on read so that position 0 again maps to box 0; changing one of the
                // two orders without the other would shift every box.
                sb.Append("000");
                ss = ckb_creditConfig4.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig3.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig2.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig1.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig0.Checked ? "1" : "0";
                sb.Append(ss);
            }
            else
            {
                // Without the flag there is no padding and no reversal, so character 0 is box 0
                // both when writing and when reading back.
                ss = ckb_creditConfig0.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig1.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig2.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig3.Checked ? "1" : "0";
                sb.Append(ss);

                ss = ckb_creditConfig4.Checked ? "1" : "0";
                sb.Append(ss);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Read button for the credit status list.
        /// </summary>
        private void btn_ReadCreditStatus_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadCreditStatus();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// The status is converted to an int and used as a list position: status 3 selects the "(3)
        /// ... In use ..." item. A value outside 0 to 4 throws ArgumentOutOfRangeException from the
        /// ComboBox, and the handler shows that as error status.
        /// </summary>
        private void ReadCreditStatus()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadCreditStatus(dlmsOper))
                {
                    cb_CreditStatus.SelectedIndex = Convert.ToInt32(creditClass.CreditStatus);
                    ShowStatusText(Const.S_Read + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Write button for the credit status, guarded by CheckCreditStatus.
        /// </summary>
        private void btn_SetCreditStatus_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckCreditStatus())
                {
                    SetCreditStatus();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Refuses to write while nothing is selected, because SelectedIndex -1 would not fit the
        /// byte cast in SetCreditStatus.
        /// </summary>
        private bool CheckCreditStatus()
        {
            if (cb_CreditStatus.SelectedIndex < 0)
            {
                DialogForm.Msg("Please select " + lb_CreditStatus.Text.ToLower());
                return false;
            }
            return true;
        }
        /// <summary>
        /// The selected position is written as the status byte. Picking "(4) ... Exhausted" stores
        /// 4 on creditClass before SetCreditStatus sends it.
        /// </summary>
        private void SetCreditStatus()
        {
            if (null != creditClass)
            {
                creditClass.CreditStatus = (byte)cb_CreditStatus.SelectedIndex;
                if (creditClass.SetCreditStatus(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Read button for the preset credit amount.
        /// </summary>
        private void btn_ReadPresetCreditAmount_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadPresetCreditAmount();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Shows PresetCreditAmount in its box after a successful read. A false return keeps the
        /// old text and reports the device error.
        /// </summary>
        private void ReadPresetCreditAmount()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadPresetCreditAmount(dlmsOper))
                {
                    tb_PresetCreditAmount.Text = creditClass.PresetCreditAmount.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Write button for the preset credit amount. An empty box stops it with a dialog.
        /// </summary>
        private void btn_SetPresetCreditAmount_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckPresetCreditAmount())
                {
                    SetPresetCreditAmount();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Only an empty box is refused; number parsing happens in SetPresetCreditAmount.
        /// </summary>
        private bool CheckPresetCreditAmount()
        {
            if (string.IsNullOrEmpty(tb_PresetCreditAmount.Text))
            {
                DialogForm.Msg("Please fill " + lb_PresetCreditAmount.Text.ToLower());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses the text as Int32, stores it on creditClass and writes it. A parse failure throws
        /// before the device call.
        /// </summary>
        private void SetPresetCreditAmount()
        {
            if (null != creditClass)
            {
                creditClass.PresetCreditAmount = Convert.ToInt32(tb_PresetCreditAmount.Text);
                if (creditClass.SetPresetCreditAmount(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        

        /// <summary>
        /// Read button for the credit available threshold row.
        /// </summary>
        private void btn_ReadCreditAvaliableThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadCreditAvaliableThreshold();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Reads the threshold and on success puts CreditAvailableThreshold into
        /// tb_CreditAvaliableThreshold. Nothing happens if either reference is null.
        /// </summary>
        private void ReadCreditAvaliableThreshold()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadCreditAvaliableThreshold(dlmsOper))
                {
                    tb_CreditAvaliableThreshold.Text = creditClass.CreditAvailableThreshold.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Write button for the threshold, guarded by CheckCreditAvaliableThreshold.
        /// </summary>
        private void btn_SetCreditAvaliableThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckCreditAvaliableThreshold())
                {
                    SetCreditAvaliableThreshold();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Empty text is refused with a dialog; everything else goes on to conversion.
        /// </summary>
        private bool CheckCreditAvaliableThreshold()
        {
            if (string.IsNullOrEmpty(tb_CreditAvaliableThreshold.Text))
            {
                DialogForm.Msg("Please fill " + lb_CreditAvaliableThreshold.Text.ToLower());
                return false;
            }

            return true;
        }
        /// <summary>
        /// Converts the text to Int32 and assigns CreditAvailableThreshold before calling
        /// SetCreditAvaliableThreshold with the operator.
        /// </summary>
        private void SetCreditAvaliableThreshold()
        {
            if (null != creditClass)
            {
                creditClass.CreditAvailableThreshold = Convert.ToInt32(tb_CreditAvaliableThreshold.Text);
                if (creditClass.SetCreditAvaliableThreshold(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
        }

        /// <summary>
        /// Read button for the period pickers.
        /// </summary>
        private void btn_ReadPeriod_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadPeriod();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Splits creditClass.Period into the two pickers. If its fields do not form a valid date
        /// or time, for example a month of 0, the DateTime constructor throws
        /// ArgumentOutOfRangeException. The pickers then keep their old values and the handler
        /// shows the error.
        /// </summary>
        private void ReadPeriod()
        {
            if (null != creditClass && null != dlmsOper)
            {
                if (creditClass.ReadPeriod(dlmsOper))
                {
                    CustomDateTime customDateTime = creditClass.Period;
                    // Only the date part is kept, at midnight, because dtp_PeriodDate shows
                    // yyyy-MM-dd.
                    DateTime dtpDatetime = new DateTime(
                        Convert.ToInt32(creditClass.Period.Year),
                        Convert.ToInt32(creditClass.Period.Month),
                        Convert.ToInt32(creditClass.Period.Dayofmonth),
                        0,
                        0,
                        0);
                    // The time rides on a fixed date because dtp_PeriodTime shows only HH:mm:ss,
                    // and SetPeriod reads only Hour, Minute and Second from it. For example, hour
                    // 13, minute 5 and second 0 display as 13:05:00.
                    DateTime dtpTime = new DateTime(2000, 1, 1,
                        Convert.ToInt32(creditClass.Period.Hour),
                        Convert.ToInt32(creditClass.Period.Minute),
                        Convert.ToInt32(creditClass.Period.Seconds));
                    this.dtp_PeriodDate.Value = dtpDatetime;
                    this.dtp_PeriodTime.Value = dtpTime;
                    ShowStatusText(Const.S_Read + " " + lb_Period.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_Period.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Write button for the period. The check always passes, so the picker values are always
        /// sent.
        /// </summary>
        private void btn_SetPeriod_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckPeriod())
                {
                    SetPeriod();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Returns true in every case: a DateTimePicker always holds a value, so there is no empty
        /// state to refuse.
        /// </summary>
        private bool CheckPeriod()
        {
            DateTime time = this.dtp_PeriodDate.Value;
            return true;
        }
        /// <summary>
        /// Builds the CustomDateTime from plain ToString values, so numbers are not zero-padded and
        /// a month of 3 is passed as "3". The literal "FF" fills the slot between day and hour; no
        /// picker supplies it.
        /// </summary>
        private void SetPeriod()
        {
            if (null != creditClass)
            {
                creditClass.Period = new CustomDateTime(this.dtp_PeriodDate.Value.Year.ToString(),
                                                    this.dtp_PeriodDate.Value.Month.ToString(),
                                                    this.dtp_PeriodDate.Value.Day.ToString(),
                                                    "FF",
                                                    this.dtp_PeriodTime.Value.Hour.ToString(),
                                                    this.dtp_PeriodTime.Value.Minute.ToString(),
                                                    this.dtp_PeriodTime.Value.Second.ToString());
                if (creditClass.SetPeriod(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_Period.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_Period.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads every row whose Read button is visible, in a fixed order, with configuration last.
        /// A false return from one read is reported and the loop moves on. An exception jumps to
        /// the catch and skips every read after it.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                // Visibility comes from DoComponentRights: rows marked ST_All or ST_Read are read,
                // and ST_Set or ST_No rows are skipped.
                if (btn_ReadCurrentCreditAmount.Visible)
                {
                    ReadCurrentCreditAmount();
                }

                if (btn_ReadCreditType.Visible)
                {
                    ReadCreditType();
                }

                if (btn_ReadPriority.Visible)
                {
                    ReadPriority();
                }

                if (btn_ReadWarningThreshold.Visible)
                {
                    ReadWarningThreshold();
                }

                if (btn_ReadLimit.Visible)
                {
                    ReadReadLimit();
                }

                if (btn_ReadCreditStatus.Visible)
                {
                    ReadCreditStatus();
                }

                if (btn_ReadPresetCreditAmount.Visible)
                {
                    ReadPresetCreditAmount();
                }

                if (btn_ReadCreditAvaliableThreshold.Visible)
                {
                    ReadCreditAvaliableThreshold();
                }

                if (btn_ReadPeriod.Visible)
                {
                    ReadPeriod();
                }

                // When DoComponentRights hides the whole configuration group, its Read button,
                // being a child, also reports Visible false, so this step is skipped.
                if (btn_ReadCreditConfiguration.Visible)
                {
                    ReadCreditConfiguration();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        /// <summary>
        /// Writes every row whose Set button is visible, in the same fixed order as btn_read_Click.
        /// Period and configuration have no entry in the check chain below; their own Check methods
        /// return true in any case.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                // The Check methods of the items to be set all run first, so an empty box or
                // unselected list writes nothing. A device refusal (false return) does not stop
                // the loop.
                if ((btn_SetCurrentCreditAmount.Visible && !CheckCurrentCreditAmount())
                    || (btn_SetCreditType.Visible && !CheckCreditType())
                    || (btn_SetPriority.Visible && !CheckPriority())
                    || (btn_SetWarningThreshold.Visible && !CheckWarningThreshold())
                    || (btn_SetLimit.Visible && !CheckLimit())
                    || (btn_SetCreditStatus.Visible && !CheckCreditStatus())
                    || (btn_SetPresetCreditAmount.Visible && !CheckPresetCreditAmount())
                    || (btn_SetCreditAvaliableThreshold.Visible && !CheckCreditAvaliableThreshold()))
                {
                    // The || chain stops at the first failing check, so the user sees a single
                    // dialog and the checks after it do not run.
                    return;
                }

                // The checks cover only emptiness, so a number that fails to parse throws here or
                // in a later set. That exception skips the remaining sets, while the sets before
                // it have already been written to the device.
                if (btn_SetCurrentCreditAmount.Visible)
                {
                    SetCurrentCreditAmount();
                }

                if (btn_SetCreditType.Visible)
                {
                    SetCreditType();
                }

                if (btn_SetPriority.Visible)
                {
                    SetPriority();
                }

                if (btn_SetWarningThreshold.Visible)
                {
                    SetWarningThreshold();
                }

                if (btn_SetLimit.Visible)
                {
                    SetLimit();
                }

                if (btn_SetCreditStatus.Visible)
                {
                    SetCreditStatus();
                }

                if (btn_SetPresetCreditAmount.Visible)
                {
                    SetPresetCreditAmount();
                }

                if (btn_SetCreditAvaliableThreshold.Visible)
                {
                    SetCreditAvaliableThreshold();
                }

                if (btn_SetPeriod.Visible)
                {
                    SetPeriod();
                }

                // Configuration is written last and always passes its check, so it is sent
                // whenever its Set button is visible and no earlier step threw.
                if (btn_SetCreditConfiguration.Visible)
                {
                    SetCreditConfiguration();
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }


        #region 方法

        /// <summary>
        /// Calls the update method with the number typed in tb_UpdateAmount, passed as an argument
        /// rather than through a property. An empty box or a null creditClass does nothing and
        /// shows no status.
        /// </summary>
        private void btn_UpdateAmount_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (null != creditClass && !string.IsNullOrEmpty(tb_UpdateAmount.Text))
                {
                    // Trim removes surrounding spaces, but the text can still fail to parse. The
                    // key filter lets "-" through anywhere, and pasted text skips KeyPress
                    // entirely, so "-" alone or "1-2" throw FormatException into the catch.
                    int amount = Convert.ToInt32(tb_UpdateAmount.Text.Trim());
                    if (creditClass.UpdateAmount(amount, dlmsOper))
                    {
                        ShowStatusText(btn_UpdateAmount.Text + "  " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_UpdateAmount.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Shared by tb_UpdateAmount and tb_SetAmount. Setting Handled drops the key, leaving
        /// digits, backspace (char 8) and '-' as the only keys that reach the box. The minus sign
        /// is accepted in any position.
        /// </summary>
        private void tb_UpdateAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sends the typed value through one of two creditClass calls chosen by
        /// Global.IsBeryl06Version. Only the bool result decides whether success or failure is
        /// reported. An empty box or a null creditClass skips the call.
        /// </summary>
        private void btn_SetAmount_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (null != creditClass && !string.IsNullOrEmpty(tb_SetAmount.Text))
                {
                    int amount = Convert.ToInt32(tb_SetAmount.Text.Trim());
                    int currentCredit;
                    bool blret = false;
                    if (Global.IsBeryl06Version)
                    {
                        // This variant takes only the amount and the operator and gives no credit
                        // value back.
                        blret = creditClass.SetAmountToValueNotReturn(amount, dlmsOper);
                    }
                    else
                    {
                        // This variant also hands back a credit value through currentCredit; the
                        // message does not use it.
                        blret = creditClass.SetAmountToValue(amount, out currentCredit, dlmsOper);
                    }

                    if (blret)
                    {
                        ShowStatusText(btn_SetAmount.Text + "  " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_SetAmount.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);

            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        /// <summary>
        /// Takes no input value. Success or failure is reported under the button's own caption,
        /// with the device error appended on failure.
        /// </summary>
        private void btn_InvokeCredit_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (creditClass.InvokeCredit(dlmsOper))
                {
                    ShowStatusText(btn_InvokeCredit.Text + "  " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_InvokeCredit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        #endregion

        /// <summary>
        /// DesignMode is true while a designer hosts the form. The guard keeps DoComponentRights,
        /// which dereferences creditClass, from running there.
        /// </summary>
        private void CreditForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }
        /// <summary>
        /// Sets row visibility from creditClass.lstRight and then the bulk buttons and the method
        /// group. Because it is protected virtual, a derived page can replace the mapping.
        /// Attribute rows and method controls absent from the list keep the visibility set in
        /// InitializeComponent.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // A null or empty list changes nothing, so every row, btn_read and btn_Set stay as
            // InitializeComponent and the base class left them.
            if (null != creditClass.lstRight && creditClass.lstRight.Count > 0)
            {

                // These are raised when any attribute entry grants read or write, and they are
                // never lowered again. After the loop they decide whether btn_read and btn_Set are
                // shown.
                bool hasR = false;
                bool hasW = false;

                foreach (RightInfo ri in creditClass.lstRight)
                {
                    // ri.Id numbers the attributes: ids 2 to 11 each own one row here. Id 1 and
                    // any other value reach the default case and change nothing.
                    if (ri.Type == en_AttrMethod.en_Attribute)//attr
                    {
                        #region Parameter resolve
                        switch (ri.Id)
                        {
                            case 2://current_credit_amount
                                // ST_All shows both buttons and sets both flags. ST_Read hides Set
                                // and ST_Set hides Read. ST_No hides the label, the box and both
                                // buttons and sets neither flag. The same four-way pattern repeats
                                // for every row.
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_CurrentCreditAmount.Visible = true;
                                        this.tb_CurrentCreditAmount.Visible = true;
                                        this.btn_ReadCurrentCreditAmount.Visible = true;
                                        this.btn_SetCurrentCreditAmount.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_CurrentCreditAmount.Visible = true;
                                        this.tb_CurrentCreditAmount.Visible = true;
                                        this.btn_ReadCurrentCreditAmount.Visible = true;
                                        this.btn_SetCurrentCreditAmount.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_CurrentCreditAmount.Visible = true;
                                        this.tb_CurrentCreditAmount.Visible = true;
                                        this.btn_ReadCurrentCreditAmount.Visible = false;
                                        this.btn_SetCurrentCreditAmount.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_CurrentCreditAmount.Visible = false;
                                        this.tb_CurrentCreditAmount.Visible = false;
                                        this.btn_ReadCurrentCreditAmount.Visible = false;
                                        this.btn_SetCurrentCreditAmount.Visible = false;
                                        break;
                                    // Any other right value leaves the row exactly as it was and
                                    // does not touch hasR or hasW.
                                    default:
                                        break;
                                }
                                break;
                            case 3://credit_type
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_CreditType.Visible = true;
                                        this.cb_CreditType.Visible = true;
                                        this.btn_ReadCreditType.Visible = true;
                                        this.btn_SetCreditType.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_CreditType.Visible = true;
                                        this.cb_CreditType.Visible = true;
                                        this.btn_ReadCreditType.Visible = true;
                                        this.btn_SetCreditType.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_CreditType.Visible = true;
                                        this.cb_CreditType.Visible = true;
                                        this.btn_ReadCreditType.Visible = false;
                                        this.btn_SetCreditType.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_CreditType.Visible = false;
                                        this.cb_CreditType.Visible = false;
                                        this.btn_ReadCreditType.Visible = false;
                                        this.btn_SetCreditType.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 4://priority
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_Priority.Visible = true;
                                        this.tb_Priority.Visible = true;
                                        this.btn_ReadPriority.Visible = true;
                                        this.btn_SetPriority.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_Priority.Visible = true;
                                        this.tb_Priority.Visible = true;
                                        this.btn_ReadPriority.Visible = true;
                                        this.btn_SetPriority.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_Priority.Visible = true;
                                        this.tb_Priority.Visible = true;
                                        this.btn_ReadPriority.Visible = false;
                                        this.btn_SetPriority.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_Priority.Visible = false;
                                        this.tb_Priority.Visible = false;
                                        this.btn_ReadPriority.Visible = false;
                                        this.btn_SetPriority.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 5://warning_threshold
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_WarningThreshold.Visible = true;
                                        this.tb_WarningThreshold.Visible = true;
                                        this.btn_ReadWarningThreshold.Visible = true;
                                        this.btn_SetWarningThreshold.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_WarningThreshold.Visible = true;
                                        this.tb_WarningThreshold.Visible = true;
                                        this.btn_ReadWarningThreshold.Visible = true;
                                        this.btn_SetWarningThreshold.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_WarningThreshold.Visible = true;
                                        this.tb_WarningThreshold.Visible = true;
                                        this.btn_ReadWarningThreshold.Visible = false;
                                        this.btn_SetWarningThreshold.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_WarningThreshold.Visible = false;
                                        this.tb_WarningThreshold.Visible = false;
                                        this.btn_ReadWarningThreshold.Visible = false;
                                        this.btn_SetWarningThreshold.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 6://limit
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_Limit.Visible = true;
                                        this.tb_Limit.Visible = true;
                                        this.btn_ReadLimit.Visible = true;
                                        this.btn_SetLimit.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_Limit.Visible = true;
                                        this.tb_Limit.Visible = true;
                                        this.btn_ReadLimit.Visible = true;
                                        this.btn_SetLimit.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_Limit.Visible = true;
                                        this.tb_Limit.Visible = true;
                                        this.btn_ReadLimit.Visible = false;
                                        this.btn_SetLimit.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_Limit.Visible = false;
                                        this.tb_Limit.Visible = false;
                                        this.btn_ReadLimit.Visible = false;
                                        this.btn_SetLimit.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 7://credit_configuration
                                // Configuration has no label or box; the whole group stands for
                                // the row, and its two buttons are switched inside it.
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.gb_CreditConfiguration.Visible = true;
                                        this.btn_ReadCreditConfiguration.Visible = true;
                                        this.btn_SetCreditConfiguration.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.gb_CreditConfiguration.Visible = true;
                                        this.btn_ReadCreditConfiguration.Visible= true;
                                        this.btn_SetCreditConfiguration.Visible= false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.gb_CreditConfiguration.Visible = true;
                                        this.btn_ReadCreditConfiguration.Visible= false;
                                        this.btn_SetCreditConfiguration.Visible= true;
                                        hasW = true;
                                        break;
                                    // Only the group is hidden here. Its buttons sit inside it,
                                    // and a WinForms child reports Visible false while its parent
                                    // is hidden, so the bulk handlers skip configuration as well.
                                    case EN_ShowType.ST_No:
                                        this.gb_CreditConfiguration.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 8://credit_status
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_CreditStatus.Visible = true;
                                        this.cb_CreditStatus.Visible = true;
                                        this.btn_ReadCreditStatus.Visible = true;
                                        this.btn_SetCreditStatus.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_CreditStatus.Visible = true;
                                        this.cb_CreditStatus.Visible = true;
                                        this.btn_ReadCreditStatus.Visible = true;
                                        this.btn_SetCreditStatus.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_CreditStatus.Visible = true;
                                        this.cb_CreditStatus.Visible = true;
                                        this.btn_ReadCreditStatus.Visible = false;
                                        this.btn_SetCreditStatus.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_CreditStatus.Visible = false;
                                        this.cb_CreditStatus.Visible = false;
                                        this.btn_ReadCreditStatus.Visible = false;
                                        this.btn_SetCreditStatus.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 9://preset_credit_amount
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_PresetCreditAmount.Visible = true;
                                        this.tb_PresetCreditAmount.Visible = true;
                                        this.btn_ReadPresetCreditAmount.Visible = true;
                                        this.btn_SetPresetCreditAmount.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_PresetCreditAmount.Visible = true;
                                        this.tb_PresetCreditAmount.Visible = true;
                                        this.btn_ReadPresetCreditAmount.Visible = true;
                                        this.btn_SetPresetCreditAmount.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_PresetCreditAmount.Visible = true;
                                        this.tb_PresetCreditAmount.Visible = true;
                                        this.btn_ReadPresetCreditAmount.Visible = false;
                                        this.btn_SetPresetCreditAmount.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_PresetCreditAmount.Visible = false;
                                        this.tb_PresetCreditAmount.Visible = false;
                                        this.btn_ReadPresetCreditAmount.Visible = false;
                                        this.btn_SetPresetCreditAmount.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 10://credit_available_threshold
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_CreditAvaliableThreshold.Visible = true;
                                        this.tb_CreditAvaliableThreshold.Visible = true;
                                        this.btn_ReadCreditAvaliableThreshold.Visible = true;
                                        this.btn_SetCreditAvaliableThreshold.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_CreditAvaliableThreshold.Visible = true;
                                        this.tb_CreditAvaliableThreshold.Visible = true;
                                        this.btn_ReadCreditAvaliableThreshold.Visible = true;
                                        this.btn_SetCreditAvaliableThreshold.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_CreditAvaliableThreshold.Visible = true;
                                        this.tb_CreditAvaliableThreshold.Visible = true;
                                        this.btn_ReadCreditAvaliableThreshold.Visible = false;
                                        this.btn_SetCreditAvaliableThreshold.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_CreditAvaliableThreshold.Visible = false;
                                        this.tb_CreditAvaliableThreshold.Visible = false;
                                        this.btn_ReadCreditAvaliableThreshold.Visible = false;
                                        this.btn_SetCreditAvaliableThreshold.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 11://period
                                // The period row has two pickers, and both are shown or hidden
                                // together with its label.
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_Period.Visible = true;
                                        this.dtp_PeriodDate.Visible= true;
                                        this.dtp_PeriodTime.Visible = true;
                                        this.btn_ReadPeriod.Visible = true;
                                        this.btn_SetPeriod.Visible = true;
                                        hasR = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_Period.Visible = true;
                                        this.dtp_PeriodDate.Visible= true;
                                        this.dtp_PeriodTime.Visible = true;
                                        this.btn_ReadPeriod.Visible = true;
                                        this.btn_SetPeriod.Visible = false;
                                        hasR = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_Period.Visible = true;
                                        this.dtp_PeriodDate.Visible= true;
                                        this.dtp_PeriodTime.Visible = true;
                                        this.btn_ReadPeriod.Visible = false;
                                        this.btn_SetPeriod.Visible = true;
                                        hasW = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_Period.Visible = false;
                                        this.dtp_PeriodDate.Visible= false;
                                        this.dtp_PeriodTime.Visible = false;
                                        this.btn_ReadPeriod.Visible = false;
                                        this.btn_SetPeriod.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                        #endregion
                    }
                    // Method rights act as on or off: only ST_No hides, and every other value,
                    // ST_Read included, shows the controls. Id 1 controls the update pair, id 2
                    // the set-amount pair, and id 3 the invoke button. Method entries never affect
                    // hasR or hasW.
                    if (ri.Type == en_AttrMethod.en_Method)//method
                    {
                        #region Parameter resolve
                        switch (ri.Id)
                        {
                            case 1:
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.tb_UpdateAmount.Visible = false;
                                        this.btn_UpdateAmount.Visible = false;
                                        break;
                                    default:
                                        this.tb_UpdateAmount.Visible = true;
                                        this.btn_UpdateAmount.Visible = true;
                                        break;
                                }
                                break;
                            case 2:
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.tb_SetAmount.Visible = false;
                                        this.btn_SetAmount.Visible = false;
                                        break;
                                    default:
                                        this.tb_SetAmount.Visible = true;
                                        this.btn_SetAmount.Visible = true;
                                        break;
                                }
                                break;
                            // The invoke method has no input box, so only its button is switched.
                            case 3:
                                switch (ri.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        this.btn_InvokeCredit.Visible = false;
                                        break;
                                    default:
                                        this.btn_InvokeCredit.Visible = true;
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                        #endregion
                    }
                }
                // If the list contains only ST_No or method entries, both bulk buttons are hidden.
                // When an id appears more than once, the last entry decides the row's controls,
                // but a read or write right granted by an earlier entry still keeps its bulk
                // button shown.
                this.btn_read.Visible = hasR;
                this.btn_Set.Visible = hasW;
                // Computed after the loop, so the group follows the final state of all three
                // method buttons, including buttons left visible by InitializeComponent when no
                // entry names them.
                this.gbMethod.Visible = this.btn_UpdateAmount.Visible || this.btn_SetAmount.Visible || this.btn_InvokeCredit.Visible;
            }
        }
        #region Designer Generated

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true for an explicit Dispose call; components is released only then.
            // The base class is disposed on every call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_Credit = new System.Windows.Forms.GroupBox();
            this.dtp_PeriodTime = new System.Windows.Forms.DateTimePicker();
            this.dtp_PeriodDate = new System.Windows.Forms.DateTimePicker();
            this.cb_CreditStatus = new System.Windows.Forms.ComboBox();
            this.cb_CreditType = new System.Windows.Forms.ComboBox();
            this.btn_ReadPeriod = new System.Windows.Forms.Button();
            this.btn_SetPeriod = new System.Windows.Forms.Button();
            this.lb_Period = new System.Windows.Forms.Label();
            this.btn_ReadCreditAvaliableThreshold = new System.Windows.Forms.Button();
            this.btn_SetCreditAvaliableThreshold = new System.Windows.Forms.Button();
            this.tb_CreditAvaliableThreshold = new System.Windows.Forms.TextBox();
            this.lb_CreditAvaliableThreshold = new System.Windows.Forms.Label();
            this.btn_ReadPresetCreditAmount = new System.Windows.Forms.Button();
            this.btn_SetPresetCreditAmount = new System.Windows.Forms.Button();
            this.tb_PresetCreditAmount = new System.Windows.Forms.TextBox();
            this.lb_PresetCreditAmount = new System.Windows.Forms.Label();
            this.btn_ReadCreditStatus = new System.Windows.Forms.Button();
            this.btn_SetCreditStatus = new System.Windows.Forms.Button();
            this.lb_CreditStatus = new System.Windows.Forms.Label();
            this.btn_ReadLimit = new System.Windows.Forms.Button();
            this.btn_SetLimit = new System.Windows.Forms.Button();
            this.tb_Limit = new System.Windows.Forms.TextBox();
            this.lb_Limit = new System.Windows.Forms.Label();
            this.btn_ReadWarningThreshold = new System.Windows.Forms.Button();
            this.btn_SetWarningThreshold = new System.Windows.Forms.Button();
            this.tb_WarningThreshold = new System.Windows.Forms.TextBox();
            this.lb_WarningThreshold = new System.Windows.Forms.Label();
            this.btn_ReadPriority = new System.Windows.Forms.Button();
            this.btn_SetPriority = new System.Windows.Forms.Button();
            this.tb_Priority = new System.Windows.Forms.TextBox();
            this.lb_Priority = new System.Windows.Forms.Label();
            this.btn_ReadCreditType = new System.Windows.Forms.Button();
            this.btn_SetCreditType = new System.Windows.Forms.Button();
            this.lb_CreditType = new System.Windows.Forms.Label();
            this.btn_ReadCurrentCreditAmount = new System.Windows.Forms.Button();
            this.btn_SetCurrentCreditAmount = new System.Windows.Forms.Button();
            this.tb_CurrentCreditAmount = new System.Windows.Forms.TextBox();
            this.lb_CurrentCreditAmount = new System.Windows.Forms.Label();
            this.btn_ReadCreditConfiguration = new System.Windows.Forms.Button();
            this.btn_SetCreditConfiguration = new System.Windows.Forms.Button();
            this.gb_CreditConfiguration = new System.Windows.Forms.GroupBox();
            this.ckb_creditConfig4 = new System.Windows.Forms.CheckBox();
            this.ckb_creditConfig3 = new System.Windows.Forms.CheckBox();
            this.ckb_creditConfig2 = new System.Windows.Forms.CheckBox();
            this.ckb_creditConfig1 = new System.Windows.Forms.CheckBox();
            this.ckb_creditConfig0 = new System.Windows.Forms.CheckBox();
            this.gbMethod = new System.Windows.Forms.GroupBox();
            this.btn_InvokeCredit = new System.Windows.Forms.Button();
            this.btn_SetAmount = new System.Windows.Forms.Button();
            this.tb_SetAmount = new System.Windows.Forms.TextBox();
            this.btn_UpdateAmount = new System.Windows.Forms.Button();
            this.tb_UpdateAmount = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gb_Credit.SuspendLayout();
            this.gb_CreditConfiguration.SuspendLayout();
            this.gbMethod.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();

            // 
            // tabControl1
            // 
            btn_read.Click += new System.EventHandler(this.btn_read_Click);
            btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(12, 6);
            this.tabControl1.Size = new System.Drawing.Size(25, 21);  
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(17, 0);
            // 
            // gb_Credit
            // 
            this.gb_Credit.Controls.Add(this.dtp_PeriodTime);
            this.gb_Credit.Controls.Add(this.dtp_PeriodDate);
            this.gb_Credit.Controls.Add(this.cb_CreditStatus);
            this.gb_Credit.Controls.Add(this.cb_CreditType);
            this.gb_Credit.Controls.Add(this.btn_ReadPeriod);
            this.gb_Credit.Controls.Add(this.btn_SetPeriod);
            this.gb_Credit.Controls.Add(this.lb_Period);
            this.gb_Credit.Controls.Add(this.btn_ReadCreditAvaliableThreshold);
            this.gb_Credit.Controls.Add(this.btn_SetCreditAvaliableThreshold);
            this.gb_Credit.Controls.Add(this.tb_CreditAvaliableThreshold);
            this.gb_Credit.Controls.Add(this.lb_CreditAvaliableThreshold);
            this.gb_Credit.Controls.Add(this.btn_ReadPresetCreditAmount);
            this.gb_Credit.Controls.Add(this.btn_SetPresetCreditAmount);
            this.gb_Credit.Controls.Add(this.tb_PresetCreditAmount);
            this.gb_Credit.Controls.Add(this.lb_PresetCreditAmount);
            this.gb_Credit.Controls.Add(this.btn_ReadCreditStatus);
            this.gb_Credit.Controls.Add(this.btn_SetCreditStatus);
            this.gb_Credit.Controls.Add(this.lb_CreditStatus);
            this.gb_Credit.Controls.Add(this.btn_ReadLimit);
            this.gb_Credit.Controls.Add(this.btn_SetLimit);
            this.gb_Credit.Controls.Add(this.tb_Limit);
            this.gb_Credit.Controls.Add(this.lb_Limit);
            this.gb_Credit.Controls.Add(this.btn_ReadWarningThreshold);
            this.gb_Credit.Controls.Add(this.btn_SetWarningThreshold);
            this.gb_Credit.Controls.Add(this.tb_WarningThreshold);
            this.gb_Credit.Controls.Add(this.lb_WarningThreshold);
            this.gb_Credit.Controls.Add(this.btn_ReadPriority);
            this.gb_Credit.Controls.Add(this.btn_SetPriority);
            this.gb_Credit.Controls.Add(this.tb_Priority);
            this.gb_Credit.Controls.Add(this.lb_Priority);
            this.gb_Credit.Controls.Add(this.btn_ReadCreditType);
            this.gb_Credit.Controls.Add(this.btn_SetCreditType);
            this.gb_Credit.Controls.Add(this.lb_CreditType);
            this.gb_Credit.Controls.Add(this.btn_ReadCurrentCreditAmount);
            this.gb_Credit.Controls.Add(this.btn_SetCurrentCreditAmount);
            this.gb_Credit.Controls.Add(this.tb_CurrentCreditAmount);
            this.gb_Credit.Controls.Add(this.lb_CurrentCreditAmount);
            this.gb_Credit.Location = new System.Drawing.Point(3, 9);
            this.gb_Credit.Name = "gb_Credit";
            this.gb_Credit.Size = new System.Drawing.Size(444, 331);
            this.gb_Credit.TabIndex = 0;
            this.gb_Credit.TabStop = false;
            this.gb_Credit.Text = "Credit";
            // 
            // dtp_PeriodTime
            // 
            this.dtp_PeriodTime.CustomFormat = "HH:mm:ss";
            this.dtp_PeriodTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_PeriodTime.Location = new System.Drawing.Point(166, 298);
            this.dtp_PeriodTime.Name = "dtp_PeriodTime";
            this.dtp_PeriodTime.ShowUpDown = true;
            this.dtp_PeriodTime.Size = new System.Drawing.Size(138, 22);
            this.dtp_PeriodTime.TabIndex = 51;
            // 
            // dtp_PeriodDate
            // 
            this.dtp_PeriodDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_PeriodDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_PeriodDate.Location = new System.Drawing.Point(166, 268);
            this.dtp_PeriodDate.Name = "dtp_PeriodDate";
            this.dtp_PeriodDate.Size = new System.Drawing.Size(138, 22);
            this.dtp_PeriodDate.TabIndex = 50;
            // 
            // cb_CreditStatus
            // 
            this.cb_CreditStatus.FormattingEnabled = true;
            this.cb_CreditStatus.Items.AddRange(new object[] {
            "(0) The instance of the credit class is in the state of Enabled",
            "(1) The instance of the credit class is in the Selectable state",
            "(2) The instance of the credit class is in the Selected/Invoked state",
            "(3) The instance of the credit class is in the In use state and may be consumed by charges",
            "(4) The current_credit_amount has been entirely consumed and the credit is considered Exhausted"});
            this.cb_CreditStatus.Location = new System.Drawing.Point(166, 172);
            this.cb_CreditStatus.Name = "cb_CreditStatus";
            this.cb_CreditStatus.Size = new System.Drawing.Size(138, 24);
            this.cb_CreditStatus.TabIndex = 49;
            // 
            // cb_CreditType
            // 
            this.cb_CreditType.FormattingEnabled = true;
            this.cb_CreditType.Items.AddRange(new object[] {
            "(0) token_credit",
            "(1) reserved_credit",
            "(2) emergency_credit",
            "(3) time_based_credit",
            "(4) consumption_based_credit"});
            this.cb_CreditType.Location = new System.Drawing.Point(166, 46);
            this.cb_CreditType.Name = "cb_CreditType";
            this.cb_CreditType.Size = new System.Drawing.Size(138, 24);
            this.cb_CreditType.TabIndex = 48;
            // 
            // btn_ReadPeriod
            // 
            this.btn_ReadPeriod.Location = new System.Drawing.Point(321, 288);
            this.btn_ReadPeriod.Name = "btn_ReadPeriod";
            this.btn_ReadPeriod.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadPeriod.TabIndex = 47;
            this.btn_ReadPeriod.Text = "Read";
            this.btn_ReadPeriod.UseVisualStyleBackColor = true;
            this.btn_ReadPeriod.Click += new System.EventHandler(this.btn_ReadPeriod_Click);
            // 
            // btn_SetPeriod
            // 
            this.btn_SetPeriod.Location = new System.Drawing.Point(381, 287);
            this.btn_SetPeriod.Name = "btn_SetPeriod";
            this.btn_SetPeriod.Size = new System.Drawing.Size(55, 24);
            this.btn_SetPeriod.TabIndex = 46;
            this.btn_SetPeriod.Text = "Set";
            this.btn_SetPeriod.UseVisualStyleBackColor = true;
            this.btn_SetPeriod.Click += new System.EventHandler(this.btn_SetPeriod_Click);
            // 
            // lb_Period
            // 
            this.lb_Period.AutoSize = true;
            this.lb_Period.Location = new System.Drawing.Point(6, 267);
            this.lb_Period.Name = "lb_Period";
            this.lb_Period.Size = new System.Drawing.Size(45, 16);
            this.lb_Period.TabIndex = 44;
            this.lb_Period.Text = "Period";
            // 
            // btn_ReadCreditAvaliableThreshold
            // 
            this.btn_ReadCreditAvaliableThreshold.Location = new System.Drawing.Point(321, 239);
            this.btn_ReadCreditAvaliableThreshold.Name = "btn_ReadCreditAvaliableThreshold";
            this.btn_ReadCreditAvaliableThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCreditAvaliableThreshold.TabIndex = 43;
            this.btn_ReadCreditAvaliableThreshold.Text = "Read";
            this.btn_ReadCreditAvaliableThreshold.UseVisualStyleBackColor = true;
            this.btn_ReadCreditAvaliableThreshold.Click += new System.EventHandler(this.btn_ReadCreditAvaliableThreshold_Click);
            // 
            // btn_SetCreditAvaliableThreshold
            // 
            this.btn_SetCreditAvaliableThreshold.Location = new System.Drawing.Point(382, 240);
            this.btn_SetCreditAvaliableThreshold.Name = "btn_SetCreditAvaliableThreshold";
            this.btn_SetCreditAvaliableThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCreditAvaliableThreshold.TabIndex = 42;
            this.btn_SetCreditAvaliableThreshold.Text = "Set";
            this.btn_SetCreditAvaliableThreshold.UseVisualStyleBackColor = true;
            this.btn_SetCreditAvaliableThreshold.Click += new System.EventHandler(this.btn_SetCreditAvaliableThreshold_Click);
            // 
            // tb_CreditAvaliableThreshold
            // 
            this.tb_CreditAvaliableThreshold.Location = new System.Drawing.Point(166, 236);
            this.tb_CreditAvaliableThreshold.Name = "tb_CreditAvaliableThreshold";
            this.tb_CreditAvaliableThreshold.Size = new System.Drawing.Size(138, 22);
            this.tb_CreditAvaliableThreshold.TabIndex = 41;
            // 
            // lb_CreditAvaliableThreshold
            // 
            this.lb_CreditAvaliableThreshold.AutoSize = true;
            this.lb_CreditAvaliableThreshold.Location = new System.Drawing.Point(6, 235);
            this.lb_CreditAvaliableThreshold.Name = "lb_CreditAvaliableThreshold";
            this.lb_CreditAvaliableThreshold.Size = new System.Drawing.Size(152, 16);
            this.lb_CreditAvaliableThreshold.TabIndex = 40;
            this.lb_CreditAvaliableThreshold.Text = "Credit avaliable threshold";
            // 
            // btn_ReadPresetCreditAmount
            // 
            this.btn_ReadPresetCreditAmount.Location = new System.Drawing.Point(321, 207);
            this.btn_ReadPresetCreditAmount.Name = "btn_ReadPresetCreditAmount";
            this.btn_ReadPresetCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadPresetCreditAmount.TabIndex = 39;
            this.btn_ReadPresetCreditAmount.Text = "Read";
            this.btn_ReadPresetCreditAmount.UseVisualStyleBackColor = true;
            this.btn_ReadPresetCreditAmount.Click += new System.EventHandler(this.btn_ReadPresetCreditAmount_Click);
            // 
            // btn_SetPresetCreditAmount
            // 
            this.btn_SetPresetCreditAmount.Location = new System.Drawing.Point(382, 208);
            this.btn_SetPresetCreditAmount.Name = "btn_SetPresetCreditAmount";
            this.btn_SetPresetCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_SetPresetCreditAmount.TabIndex = 38;
            this.btn_SetPresetCreditAmount.Text = "Set";
            this.btn_SetPresetCreditAmount.UseVisualStyleBackColor = true;
            this.btn_SetPresetCreditAmount.Click += new System.EventHandler(this.btn_SetPresetCreditAmount_Click);
            // 
            // tb_PresetCreditAmount
            // 
            this.tb_PresetCreditAmount.Location = new System.Drawing.Point(166, 205);
            this.tb_PresetCreditAmount.Name = "tb_PresetCreditAmount";
            this.tb_PresetCreditAmount.Size = new System.Drawing.Size(138, 22);
            this.tb_PresetCreditAmount.TabIndex = 37;
            // 
            // lb_PresetCreditAmount
            // 
            this.lb_PresetCreditAmount.AutoSize = true;
            this.lb_PresetCreditAmount.Location = new System.Drawing.Point(6, 204);
            this.lb_PresetCreditAmount.Name = "lb_PresetCreditAmount";
            this.lb_PresetCreditAmount.Size = new System.Drawing.Size(129, 16);
            this.lb_PresetCreditAmount.TabIndex = 36;
            this.lb_PresetCreditAmount.Text = "Preset credit amount";
            // 
            // btn_ReadCreditStatus
            // 
            this.btn_ReadCreditStatus.Location = new System.Drawing.Point(321, 175);
            this.btn_ReadCreditStatus.Name = "btn_ReadCreditStatus";
            this.btn_ReadCreditStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCreditStatus.TabIndex = 35;
            this.btn_ReadCreditStatus.Text = "Read";
            this.btn_ReadCreditStatus.UseVisualStyleBackColor = true;
            this.btn_ReadCreditStatus.Click += new System.EventHandler(this.btn_ReadCreditStatus_Click);
            // 
            // btn_SetCreditStatus
            // 
            this.btn_SetCreditStatus.Location = new System.Drawing.Point(382, 176);
            this.btn_SetCreditStatus.Name = "btn_SetCreditStatus";
            this.btn_SetCreditStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCreditStatus.TabIndex = 34;
            this.btn_SetCreditStatus.Text = "Set";
            this.btn_SetCreditStatus.UseVisualStyleBackColor = true;
            this.btn_SetCreditStatus.Click += new System.EventHandler(this.btn_SetCreditStatus_Click);
            // 
            // lb_CreditStatus
            // 
            this.lb_CreditStatus.AutoSize = true;
            this.lb_CreditStatus.Location = new System.Drawing.Point(6, 173);
            this.lb_CreditStatus.Name = "lb_CreditStatus";
            this.lb_CreditStatus.Size = new System.Drawing.Size(82, 16);
            this.lb_CreditStatus.TabIndex = 32;
            this.lb_CreditStatus.Text = "Credit status";
            // 
            // btn_ReadLimit
            // 
            this.btn_ReadLimit.Location = new System.Drawing.Point(321, 143);
            this.btn_ReadLimit.Name = "btn_ReadLimit";
            this.btn_ReadLimit.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadLimit.TabIndex = 27;
            this.btn_ReadLimit.Text = "Read";
            this.btn_ReadLimit.UseVisualStyleBackColor = true;
            this.btn_ReadLimit.Click += new System.EventHandler(this.btn_ReadLimit_Click);
            // 
            // btn_SetLimit
            // 
            this.btn_SetLimit.Location = new System.Drawing.Point(382, 144);
            this.btn_SetLimit.Name = "btn_SetLimit";
            this.btn_SetLimit.Size = new System.Drawing.Size(55, 24);
            this.btn_SetLimit.TabIndex = 26;
            this.btn_SetLimit.Text = "Set";
            this.btn_SetLimit.UseVisualStyleBackColor = true;
            this.btn_SetLimit.Click += new System.EventHandler(this.btn_SetLimit_Click);
            // 
            // tb_Limit
            // 
            this.tb_Limit.Location = new System.Drawing.Point(166, 141);
            this.tb_Limit.Name = "tb_Limit";
            this.tb_Limit.Size = new System.Drawing.Size(138, 22);
            this.tb_Limit.TabIndex = 25;
            // 
            // lb_Limit
            // 
            this.lb_Limit.AutoSize = true;
            this.lb_Limit.Location = new System.Drawing.Point(6, 142);
            this.lb_Limit.Name = "lb_Limit";
            this.lb_Limit.Size = new System.Drawing.Size(36, 16);
            this.lb_Limit.TabIndex = 24;
            this.lb_Limit.Text = "Limit";
            // 
            // btn_ReadWarningThreshold
            // 
            this.btn_ReadWarningThreshold.Location = new System.Drawing.Point(321, 111);
            this.btn_ReadWarningThreshold.Name = "btn_ReadWarningThreshold";
            this.btn_ReadWarningThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadWarningThreshold.TabIndex = 23;
            this.btn_ReadWarningThreshold.Text = "Read";
            this.btn_ReadWarningThreshold.UseVisualStyleBackColor = true;
            this.btn_ReadWarningThreshold.Click += new System.EventHandler(this.btn_ReadWarningThreshold_Click);
            // 
            // btn_SetWarningThreshold
            // 
            this.btn_SetWarningThreshold.Location = new System.Drawing.Point(382, 112);
            this.btn_SetWarningThreshold.Name = "btn_SetWarningThreshold";
            this.btn_SetWarningThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_SetWarningThreshold.TabIndex = 22;
            this.btn_SetWarningThreshold.Text = "Set";
            this.btn_SetWarningThreshold.UseVisualStyleBackColor = true;
            this.btn_SetWarningThreshold.Click += new System.EventHandler(this.btn_SetWarningThreshold_Click);
            // 
            // tb_WarningThreshold
            // 
            this.tb_WarningThreshold.Location = new System.Drawing.Point(166, 110);
            this.tb_WarningThreshold.Name = "tb_WarningThreshold";
            this.tb_WarningThreshold.Size = new System.Drawing.Size(138, 22);
            this.tb_WarningThreshold.TabIndex = 21;
            // 
            // lb_WarningThreshold
            // 
            this.lb_WarningThreshold.AutoSize = true;
            this.lb_WarningThreshold.Location = new System.Drawing.Point(6, 111);
            this.lb_WarningThreshold.Name = "lb_WarningThreshold";
            this.lb_WarningThreshold.Size = new System.Drawing.Size(113, 16);
            this.lb_WarningThreshold.TabIndex = 20;
            this.lb_WarningThreshold.Text = "Warning threshold";
            // 
            // btn_ReadPriority
            // 
            this.btn_ReadPriority.Location = new System.Drawing.Point(321, 79);
            this.btn_ReadPriority.Name = "btn_ReadPriority";
            this.btn_ReadPriority.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadPriority.TabIndex = 19;
            this.btn_ReadPriority.Text = "Read";
            this.btn_ReadPriority.UseVisualStyleBackColor = true;
            this.btn_ReadPriority.Click += new System.EventHandler(this.btn_ReadPriority_Click);
            // 
            // btn_SetPriority
            // 
            this.btn_SetPriority.Location = new System.Drawing.Point(382, 80);
            this.btn_SetPriority.Name = "btn_SetPriority";
            this.btn_SetPriority.Size = new System.Drawing.Size(55, 24);
            this.btn_SetPriority.TabIndex = 18;
            this.btn_SetPriority.Text = "Set";
            this.btn_SetPriority.UseVisualStyleBackColor = true;
            this.btn_SetPriority.Click += new System.EventHandler(this.btn_SetPriority_Click);
            // 
            // tb_Priority
            // 
            this.tb_Priority.Location = new System.Drawing.Point(166, 79);
            this.tb_Priority.Name = "tb_Priority";
            this.tb_Priority.Size = new System.Drawing.Size(138, 22);
            this.tb_Priority.TabIndex = 17;
            // 
            // lb_Priority
            // 
            this.lb_Priority.AutoSize = true;
            this.lb_Priority.Location = new System.Drawing.Point(6, 80);
            this.lb_Priority.Name = "lb_Priority";
            this.lb_Priority.Size = new System.Drawing.Size(49, 16);
            this.lb_Priority.TabIndex = 16;
            this.lb_Priority.Text = "Priority";
            // 
            // btn_ReadCreditType
            // 
            this.btn_ReadCreditType.Location = new System.Drawing.Point(321, 47);
            this.btn_ReadCreditType.Name = "btn_ReadCreditType";
            this.btn_ReadCreditType.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCreditType.TabIndex = 15;
            this.btn_ReadCreditType.Text = "Read";
            this.btn_ReadCreditType.UseVisualStyleBackColor = true;
            this.btn_ReadCreditType.Click += new System.EventHandler(this.btn_ReadCreditType_Click);
            // 
            // btn_SetCreditType
            // 
            this.btn_SetCreditType.Location = new System.Drawing.Point(382, 48);
            this.btn_SetCreditType.Name = "btn_SetCreditType";
            this.btn_SetCreditType.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCreditType.TabIndex = 14;
            this.btn_SetCreditType.Text = "Set";
            this.btn_SetCreditType.UseVisualStyleBackColor = true;
            this.btn_SetCreditType.Click += new System.EventHandler(this.btn_SetCreditType_Click);
            // 
            // lb_CreditType
            // 
            this.lb_CreditType.AutoSize = true;
            this.lb_CreditType.CausesValidation = false;
            this.lb_CreditType.Location = new System.Drawing.Point(6, 49);
            this.lb_CreditType.Name = "lb_CreditType";
            this.lb_CreditType.Size = new System.Drawing.Size(71, 16);
            this.lb_CreditType.TabIndex = 12;
            this.lb_CreditType.Text = "Credit type";
            // 
            // btn_ReadCurrentCreditAmount
            // 
            this.btn_ReadCurrentCreditAmount.Location = new System.Drawing.Point(321, 15);
            this.btn_ReadCurrentCreditAmount.Name = "btn_ReadCurrentCreditAmount";
            this.btn_ReadCurrentCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCurrentCreditAmount.TabIndex = 11;
            this.btn_ReadCurrentCreditAmount.Text = "Read";
            this.btn_ReadCurrentCreditAmount.UseVisualStyleBackColor = true;
            this.btn_ReadCurrentCreditAmount.Click += new System.EventHandler(this.btn_ReadCurrentCreditAmount_Click);
            // 
            // btn_SetCurrentCreditAmount
            // 
            this.btn_SetCurrentCreditAmount.Location = new System.Drawing.Point(382, 16);
            this.btn_SetCurrentCreditAmount.Name = "btn_SetCurrentCreditAmount";
            this.btn_SetCurrentCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCurrentCreditAmount.TabIndex = 10;
            this.btn_SetCurrentCreditAmount.Text = "Set";
            this.btn_SetCurrentCreditAmount.UseVisualStyleBackColor = true;
            this.btn_SetCurrentCreditAmount.Click += new System.EventHandler(this.btn_SetCurrentCreditAmount_Click);
            // 
            // tb_CurrentCreditAmount
            // 
            this.tb_CurrentCreditAmount.Location = new System.Drawing.Point(166, 15);
            this.tb_CurrentCreditAmount.Name = "tb_CurrentCreditAmount";
            this.tb_CurrentCreditAmount.Size = new System.Drawing.Size(138, 22);
            this.tb_CurrentCreditAmount.TabIndex = 9;
            // 
            // lb_CurrentCreditAmount
            // 
            this.lb_CurrentCreditAmount.AutoSize = true;
            this.lb_CurrentCreditAmount.Location = new System.Drawing.Point(6, 18);
            this.lb_CurrentCreditAmount.Name = "lb_CurrentCreditAmount";
            this.lb_CurrentCreditAmount.Size = new System.Drawing.Size(133, 16);
            this.lb_CurrentCreditAmount.TabIndex = 8;
            this.lb_CurrentCreditAmount.Text = "Current credit amount";
            // 
            // btn_ReadCreditConfiguration
            // 
            this.btn_ReadCreditConfiguration.Location = new System.Drawing.Point(543, 83);
            this.btn_ReadCreditConfiguration.Name = "btn_ReadCreditConfiguration";
            this.btn_ReadCreditConfiguration.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCreditConfiguration.TabIndex = 31;
            this.btn_ReadCreditConfiguration.Text = "Read";
            this.btn_ReadCreditConfiguration.UseVisualStyleBackColor = true;
            this.btn_ReadCreditConfiguration.Click += new System.EventHandler(this.btn_ReadCreditConfiguration_Click);
            // 
            // btn_SetCreditConfiguration
            // 
            this.btn_SetCreditConfiguration.Location = new System.Drawing.Point(543, 116);
            this.btn_SetCreditConfiguration.Name = "btn_SetCreditConfiguration";
            this.btn_SetCreditConfiguration.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCreditConfiguration.TabIndex = 30;
            this.btn_SetCreditConfiguration.Text = "Set";
            this.btn_SetCreditConfiguration.UseVisualStyleBackColor = true;
            this.btn_SetCreditConfiguration.Click += new System.EventHandler(this.btn_SetCreditConfiguration_Click);
            // 
            // gb_CreditConfiguration
            // 
            this.gb_CreditConfiguration.Controls.Add(this.ckb_creditConfig4);
            this.gb_CreditConfiguration.Controls.Add(this.ckb_creditConfig3);
            this.gb_CreditConfiguration.Controls.Add(this.ckb_creditConfig2);
            this.gb_CreditConfiguration.Controls.Add(this.ckb_creditConfig1);
            this.gb_CreditConfiguration.Controls.Add(this.ckb_creditConfig0);
            this.gb_CreditConfiguration.Controls.Add(this.btn_ReadCreditConfiguration);
            this.gb_CreditConfiguration.Controls.Add(this.btn_SetCreditConfiguration);
            this.gb_CreditConfiguration.Location = new System.Drawing.Point(3, 350);
            this.gb_CreditConfiguration.Name = "gb_CreditConfiguration";
            this.gb_CreditConfiguration.Size = new System.Drawing.Size(620, 149);
            this.gb_CreditConfiguration.TabIndex = 1;
            this.gb_CreditConfiguration.TabStop = false;
            this.gb_CreditConfiguration.Text = "Credit configuration";
            // 
            // ckb_creditConfig4
            // 
            this.ckb_creditConfig4.AutoSize = true;
            this.ckb_creditConfig4.Location = new System.Drawing.Point(8, 121);
            this.ckb_creditConfig4.Name = "ckb_creditConfig4";
            this.ckb_creditConfig4.Size = new System.Drawing.Size(294, 20);
            this.ckb_creditConfig4.TabIndex = 50;
            this.ckb_creditConfig4.Tag = "4";
            this.ckb_creditConfig4.Text = "Able to receive credit amounts from tokens     ";
            this.ckb_creditConfig4.UseVisualStyleBackColor = true;
            // 
            // ckb_creditConfig3
            // 
            this.ckb_creditConfig3.AutoSize = true;
            this.ckb_creditConfig3.Location = new System.Drawing.Point(8, 96);
            this.ckb_creditConfig3.Name = "ckb_creditConfig3";
            this.ckb_creditConfig3.Size = new System.Drawing.Size(109, 20);
            this.ckb_creditConfig3.TabIndex = 3;
            this.ckb_creditConfig3.Tag = "3";
            this.ckb_creditConfig3.Text = "Resettable     ";
            this.ckb_creditConfig3.UseVisualStyleBackColor = true;
            // 
            // ckb_creditConfig2
            // 
            this.ckb_creditConfig2.AutoSize = true;
            this.ckb_creditConfig2.Location = new System.Drawing.Point(8, 71);
            this.ckb_creditConfig2.Name = "ckb_creditConfig2";
            this.ckb_creditConfig2.Size = new System.Drawing.Size(296, 20);
            this.ckb_creditConfig2.TabIndex = 2;
            this.ckb_creditConfig2.Tag = "2";
            this.ckb_creditConfig2.Text = "Requires the credit amount to be paid back     ";
            this.ckb_creditConfig2.UseVisualStyleBackColor = true;
            // 
            // ckb_creditConfig1
            // 
            this.ckb_creditConfig1.AutoSize = true;
            this.ckb_creditConfig1.Location = new System.Drawing.Point(8, 46);
            this.ckb_creditConfig1.Name = "ckb_creditConfig1";
            this.ckb_creditConfig1.Size = new System.Drawing.Size(364, 20);
            this.ckb_creditConfig1.TabIndex = 1;
            this.ckb_creditConfig1.Tag = "1";
            this.ckb_creditConfig1.Text = "Requires confirmation before it can be selected/invoked, or";
            this.ckb_creditConfig1.UseVisualStyleBackColor = true;
            // 
            // ckb_creditConfig0
            // 
            this.ckb_creditConfig0.AutoSize = true;
            this.ckb_creditConfig0.Location = new System.Drawing.Point(8, 21);
            this.ckb_creditConfig0.Name = "ckb_creditConfig0";
            this.ckb_creditConfig0.Size = new System.Drawing.Size(173, 20);
            this.ckb_creditConfig0.TabIndex = 0;
            this.ckb_creditConfig0.Tag = "0";
            this.ckb_creditConfig0.Text = "Requires visual indication";
            this.ckb_creditConfig0.UseVisualStyleBackColor = true;
            // 
            // gbMethod
            // 
            this.gbMethod.Controls.Add(this.btn_InvokeCredit);
            this.gbMethod.Controls.Add(this.btn_SetAmount);
            this.gbMethod.Controls.Add(this.tb_SetAmount);
            this.gbMethod.Controls.Add(this.btn_UpdateAmount);
            this.gbMethod.Controls.Add(this.tb_UpdateAmount);
            this.gbMethod.Location = new System.Drawing.Point(453, 9);
            this.gbMethod.Name = "gbMethod";
            this.gbMethod.Size = new System.Drawing.Size(175, 335);
            this.gbMethod.TabIndex = 2;
            this.gbMethod.TabStop = false;
            this.gbMethod.Text = "Method";
            // 
            // btn_InvokeCredit
            // 
            this.btn_InvokeCredit.Location = new System.Drawing.Point(14, 273);
            this.btn_InvokeCredit.Name = "btn_InvokeCredit";
            this.btn_InvokeCredit.Size = new System.Drawing.Size(147, 44);
            this.btn_InvokeCredit.TabIndex = 36;
            this.btn_InvokeCredit.Text = "Invoke Credit";
            this.btn_InvokeCredit.UseVisualStyleBackColor = true;
            this.btn_InvokeCredit.Click += new System.EventHandler(this.btn_InvokeCredit_Click);
            // 
            // btn_SetAmount
            // 
            this.btn_SetAmount.Location = new System.Drawing.Point(14, 181);
            this.btn_SetAmount.Name = "btn_SetAmount";
            this.btn_SetAmount.Size = new System.Drawing.Size(147, 44);
            this.btn_SetAmount.TabIndex = 34;
            this.btn_SetAmount.Text = "Set Amount To Value";
            this.btn_SetAmount.UseVisualStyleBackColor = true;
            this.btn_SetAmount.Click += new System.EventHandler(this.btn_SetAmount_Click);
            // 
            // tb_SetAmount
            // 
            this.tb_SetAmount.Location = new System.Drawing.Point(14, 153);
            this.tb_SetAmount.Name = "tb_SetAmount";
            this.tb_SetAmount.Size = new System.Drawing.Size(147, 22);
            this.tb_SetAmount.TabIndex = 33;
            this.tb_SetAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UpdateAmount_KeyPress);
            // 
            // btn_UpdateAmount
            // 
            this.btn_UpdateAmount.Location = new System.Drawing.Point(14, 66);
            this.btn_UpdateAmount.Name = "btn_UpdateAmount";
            this.btn_UpdateAmount.Size = new System.Drawing.Size(147, 44);
            this.btn_UpdateAmount.TabIndex = 32;
            this.btn_UpdateAmount.Text = "Update Amount";
            this.btn_UpdateAmount.UseVisualStyleBackColor = true;
            this.btn_UpdateAmount.Click += new System.EventHandler(this.btn_UpdateAmount_Click);
            // 
            // tb_UpdateAmount
            // 
            this.tb_UpdateAmount.Location = new System.Drawing.Point(14, 38);
            this.tb_UpdateAmount.Name = "tb_UpdateAmount";
            this.tb_UpdateAmount.Size = new System.Drawing.Size(147, 22);
            this.tb_UpdateAmount.TabIndex = 0;
            this.tb_UpdateAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UpdateAmount_KeyPress);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gb_CreditConfiguration);
            this.panel2.Controls.Add(this.gbMethod);
            this.panel2.Controls.Add(this.gb_Credit);
            this.panel2.Location = new System.Drawing.Point(9, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 501);
            this.panel2.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(650, 565);
            this.panel3.TabIndex = 5;
            // 
            // CreditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Controls.Add(this.panel3);
            this.Name = "CreditForm";
            this.Text = "CreditForm";
            this.Load += new System.EventHandler(this.CreditForm_Load);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.gb_Credit.ResumeLayout(false);
            this.gb_Credit.PerformLayout();
            this.gb_CreditConfiguration.ResumeLayout(false);
            this.gb_CreditConfiguration.PerformLayout();
            this.gbMethod.ResumeLayout(false);
            this.gbMethod.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
#endregion
