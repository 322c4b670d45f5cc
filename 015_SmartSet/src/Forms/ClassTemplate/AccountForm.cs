/*
 * Shows and edits a meter account's settings on one tab page by pairing each setting with a read
 * button and a set button. Every click handler wraps its work between Global.Start and Global.End
 * in a try/finally and shows any exception's message in the status text. A read asks accountClass
 * to fetch the value through dlmsOper, then copies the property into its control. A set first
 * checks the control is filled, copies the control's value into the matching accountClass
 * property, then asks accountClass to write it. Both fields come from the two-argument
 * constructor, and every read and set here works through them.
 */
using System;
using System.Windows.Forms;
using Const = SmartSet.Const;
using Global = SmartSet.Global;
using SmartSet.Forms;
using BLL;
using DataExchange_PC;
using SmartSet.Forms.Read;
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountForm : TabPageForm
    {
        /// <summary>
        /// Handed to every accountClass read and set call; its GetClassDLMS.ErrorMessage supplies
        /// the failure text in the status messages.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the values shown in the controls; reads fill its properties and sets copy control
        /// values into them before writing.
        /// </summary>
        private AccountClass accountClass;
        private System.ComponentModel.IContainer components;
        private GroupBox gb_accountModeAndStatus;
        private ComboBox cb_mode;
        private Label lb_mode;
        private ComboBox cb_status;
        private Label lb_status;
        private Button btn_readModeAndStatus;
        private Button btn_setModeAndStatus;
        private GroupBox gbRight;
        private TextBox tb_currentCreditInUse;
        private Button btn_ReadCurrentCreditInUse;
        private Button btn_SetCurrentCreditInUse;
        private Button btn_ReadAccountActivationTime;
        private Button btn_SetAccountActivationTime;
        private Button btn_ReadAggregatedDebt;
        private Button btn_SetAggregatedDebt;
        private TextBox tb_AggregatedDebt;
        private Button btn_ReadClearanceThreshold;
        private Button btn_SetClearanceThreshold;
        private TextBox tb_ClearanceThreshold;
        private Button btn_ReadAmounToClear;
        private Button btn_SetAmounToClear;
        private TextBox tb_AmounToClear;
        private Button btn_ReadAvailableCredit;
        private Button btn_SetAvailableCredit;
        private TextBox tb_availableCredit;
        private Button btn_ReadAccountClosureTime;
        private Button btn_SetAccountClosureTime;
        private GroupBox gb_currency;
        private TextBox tb_currencyScale;
        private Label lb_scale;
        private Button btn_ReadCurrency;
        private Button btn_SetCurrency;
        private TextBox tb_currencyName;
        private Label lb_CurrencyName;
        private Label lb_unit;
        private Button btn_ReadNextCreditAvaliableThreshold;
        private Button btn_SetNextCreditAvaliableThreshold;
        private TextBox tb_NextCreditAvaliableThreshold;
        private Button btn_ReadLowCrediThreshold;
        private Button btn_SetLowCrediThreshold;
        private TextBox tb_LowCrediThreshold;
        private Button btn_ReadMaxProvisionPeriod;
        private Button btn_SetMaxProvisionPeriod;
        private TextBox tb_MaxProvisionPeriod;
        private Button btn_ReadMaxProvision;
        private Button btn_SetMaxProvision;
        private TextBox tb_MaxProvision;
        private GroupBox gbAccountActivationTime;
        private TabPage tab_AccountInfo;
        private GroupBox groupBox5;
        private TabPage tab_Array;
        private GroupBox groupBox6;
        protected GroupBox gb_creditReferenceList;
        protected System.Windows.Forms.DataGridView gv_CreditReferenceList;
        private Button btn_DelCreditReferenceList;
        private Button btn_SetCreditReferenceList;
        private Button btn_ReadCreditReferenceList;
        private GroupBox gb_CurrentCreditStatus;
        protected GroupBox gb_ChargeReferenceList;
        protected System.Windows.Forms.DataGridView gv_ChargeReferenceList;
        private Button btn_DelChargeReferenceList;
        private Button btn_SetChargeReferenceList;
        private Button btn_ReadChargeReferenceList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private CheckBox ckb_CreditStatus0;
        private Button btn_SetCurrentCreditStatus;
        private Button btn_ReadCurrentCreditStatus;
        private CheckBox ckb_CreditStatus7;
        private CheckBox ckb_CreditStatus6;
        private CheckBox ckb_CreditStatus5;
        private CheckBox ckb_CreditStatus4;
        private CheckBox ckb_CreditStatus3;
        private CheckBox ckb_CreditStatus2;
        private CheckBox ckb_CreditStatus1;
        private ComboBox cb_currencyUnit;
        private DateTimePicker dtp_AccountClosureTime;
        private DateTimePicker dtp_AccountClosureDate;
        private DateTimePicker dtp_AccountActivationTime;
        private DateTimePicker dtp_AccountActivationDate;
        private GroupBox gb_CreditChargeConfiguration;
        private Button btn_SetCreditChargeConfiguration;
        private Button btn_ReadCreditChargeConfiguration;
        private Panel panel2;
        private Button btn_DelCreditChargeConfiguration;
        private Button btn_AddCreditChargeConfiguration;
        private ListView lv_CreditChargeConfiguration;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private GroupBox gb_TokenGatewayConfig;
        private Button btn_SetTokenGatewayConfig;
        private Button btn_ReadTokenGatewayConfig;
        private GroupBox gb_TokenGatewayConfig_Edit;
        private Button btn_AddTokenGatewayConfig;
        private Button btn_DelTokenProportionConfig;
        private Label lb_Creditreference;
        private TextBox tb_TokenProportion;
        private Label lb_TokenProportion;
        private ListView lv_TokenGatewayConfig;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Button btn_ModifyChargeCreditConfig;
        protected OBISCodeControlLib.OBISControl txtOBISCreditReference;
        private Button btn_ModifyTokenGatewayConfig;
        private Label lb_activationtime;
        private Label lb_closuretime;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Button btn_ResetAccount;
        private Button btn_CloseAccount;
        private Button btn_ActivateAccount;
        protected TabPage tab_config;
        protected TabPage tab_Method;
        protected TabControl tabControl2;
        private GroupBox gbAccountClosureTime;
        private Panel pnlLeft;
        private GroupBox gbmaxprovisionperiod;
        private GroupBox gbMaxprovision;
        private GroupBox gbNextcreditavaliablethreshold;
        private GroupBox gbLowcreditthreshold;
        private GroupBox gbAggregateddebt;
        private GroupBox gbClearancethreshold;
        private GroupBox gbAmounttoclear;
        private GroupBox gbavailableCredit;
        private GroupBox gbcurrentCreditInUse;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        private Panel panel9;

        /// <summary>
        /// Leaves dlmsOper and accountClass null, so every Read* method here skips its work
        /// silently because of its null check.
        /// </summary>
        public AccountForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the shared account object and operator that all read and set paths use.
        /// </summary>
        public AccountForm(AccountClass _accountClass, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            accountClass = _accountClass;
        }

        /// <summary>
        /// Global.End sits in finally so it follows Global.Start even when the read throws; the
        /// exception text goes to the status bar instead of escaping the event.
        /// </summary>
        private void btn_readModeAndStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadModeAndStatus();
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
        /// Does nothing, not even a status message, when either field is null; on success the
        /// combos are refreshed before the success text is shown.
        /// </summary>
        private void ReadModeAndStatus()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadAccountModeAndStatus(dlmsOper))
                {
                    ShowModeAndStatus();
                    ShowStatusText(Const.S_Read + " account mode and status " + Const.S_Succ);
                }
                else
                {
                    // The failure text is the action, the setting name, the fail word and the
                    // operator's error message, shown with the error state.
                    ShowStatusText(Const.S_Read + " account mode and status " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Turns the read codes into combo positions by subtracting one: PaymentMode must be 1 or 2
        /// and AccountStatus 1, 2 or 3. For example PaymentMode 2 selects index 1. A code outside
        /// its range leaves that combo's earlier selection in place.
        /// </summary>
        private void ShowModeAndStatus()
        {
            if (accountClass != null)
            {
                if (accountClass.AccountModeAndStatus.PaymentMode > 0 && accountClass.AccountModeAndStatus.PaymentMode < 3)
                {
                    cb_mode.SelectedIndex = accountClass.AccountModeAndStatus.PaymentMode - 1;
                }
                if (accountClass.AccountModeAndStatus.AccountStatus > 0 && accountClass.AccountModeAndStatus.AccountStatus < 4)
                {
                    cb_status.SelectedIndex = accountClass.AccountModeAndStatus.AccountStatus - 1;
                }
            }
            else
            {
                cb_mode.SelectedIndex = -1;
                cb_status.SelectedIndex = -1;
            }
        }
        
        /// <summary>
        /// The write runs only after both combos pass the selection check; a failed check returns
        /// without any status message.
        /// </summary>
        private void btn_setModeAndStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckModeAndStatusValid())
                {
                    SetModeAndStatus();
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
        /// Fills the account object from the combos first so the written values match the screen;
        /// the returned flag mirrors the outcome but the click handler ignores it.
        /// </summary>
        private bool SetModeAndStatus()
        {
            FillModeAndStatus();
            if (accountClass.SetAccountModeAndStatus(dlmsOper))
            {
                ShowStatusText(Const.S_Set + " account mode and status " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Set + " account mode and status " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        /// <summary>
        /// Reverses ShowModeAndStatus by adding one to each index, so index 0 becomes code 1 and
        /// index 2 becomes status code 3.
        /// </summary>
        private void FillModeAndStatus()
        {
            if (accountClass != null)
            {
                accountClass.AccountModeAndStatus.PaymentMode = (byte)(cb_mode.SelectedIndex + 1);
                accountClass.AccountModeAndStatus.AccountStatus = (byte)(cb_status.SelectedIndex + 1);
            }
        }
        /// <summary>
        /// Checks mode before status and stops at the first empty combo, naming it by its label
        /// text and moving focus to it.
        /// </summary>
        private bool CheckModeAndStatusValid()
        {
            if (cb_mode.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lb_mode.Text);
                cb_mode.Focus();
                return false;
            }
            if (cb_status.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lb_status.Text);
                cb_status.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same guarded pattern as the other read handlers: Start, read, report any exception, End
        /// in finally.
        /// </summary>
        private void btn_ReadCurrency_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCurrency();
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
        /// Silent when either field is null; on success ShowCurrency updates the three currency
        /// controls before the success text.
        /// </summary>
        private void ReadCurrency()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadCurrency(dlmsOper))
                {
                    ShowCurrency();
                    ShowStatusText(Const.S_Read + " currency " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " currency " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Uses CurrencyUnit directly as the combo index; a unit value outside the combo's items
        /// makes the SelectedIndex setter throw, and the click handler's catch reports that
        /// message.
        /// </summary>
        private void ShowCurrency()
        {
            if (accountClass != null)
            {
                tb_currencyName.Text = accountClass.Currency.CurrencyName;
                tb_currencyScale.Text = accountClass.Currency.CurrencyScale.ToString();
                cb_currencyUnit.SelectedIndex = accountClass.Currency.CurrencyUnit;
            }
        }
        /// <summary>
        /// Maps unit codes 0, 1 and 2 to fixed words; any other value, including negatives, gives
        /// "error".
        /// </summary>
        private string GetCurrencyUnit(sbyte unit)
        {
            switch (unit)
            {
                case 0: return "time";
                case 1: return "consumption,";
                case 2: return "monetary";
                default: return "error";
            }
        }

        /// <summary>
        /// Validation runs first, so an empty name, scale or unit stops the write before anything
        /// is sent.
        /// </summary>
        private void btn_SetCurrency_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCurrency())
                {
                    SetCurrency();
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
        /// Tests only for empty text and a missing unit; a non-numeric scale or one outside -128 to
        /// 127 passes here and fails later in Convert.ToSByte inside FillCurrency.
        /// </summary>
        private bool CheckCurrency()
        {
            if (string.IsNullOrEmpty(tb_currencyName.Text))
            {
                DialogForm.Msg("Please fill " + lb_CurrencyName.Text.ToLower());
                return false;
            }
            if (string.IsNullOrEmpty(tb_currencyScale.Text))
            {
                DialogForm.Msg("Please fill " + lb_scale.Text.ToLower());
                return false;
            }
            if (cb_currencyUnit.SelectedIndex < 0)
            {
                DialogForm.Msg("Please select " + lb_unit.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// The status text takes its wording from the group box caption in lower case, so renaming
        /// the caption changes the message.
        /// </summary>
        private void SetCurrency()
        {
            FillCurrency();
            if (accountClass.SetCurrency(dlmsOper))
            {
                ShowStatusText(Const.S_Set + " " + gb_currency.Text.ToLower() + " " + Const.S_Succ);
            }
            else
            {
                ShowStatusText(Const.S_Set + " " + gb_currency.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Trims both text fields before storing; a scale of "200" makes Convert.ToSByte throw an
        /// OverflowException, which the click handler shows, and then no write is made.
        /// </summary>
        private void FillCurrency()
        {
            if (accountClass != null)
            {
                accountClass.Currency.CurrencyName = tb_currencyName.Text.Trim();
                accountClass.Currency.CurrencyScale = Convert.ToSByte(tb_currencyScale.Text.Trim());
                // The selected combo index becomes the unit code, the same mapping ShowCurrency
                // uses in reverse.
                accountClass.Currency.CurrencyUnit = (byte)cb_currencyUnit.SelectedIndex;
            }
        }

        private void btn_ReadCurrentCreditInUse_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCurrentCreditInUse();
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
        /// On success the value goes into the text box through ToString, and the status wording
        /// follows the group box caption.
        /// </summary>
        private void ReadCurrentCreditInUse()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadCurrentCreditInUse(dlmsOper))
                {
                    tb_currentCreditInUse.Text = accountClass.CurrentCreditInUse.ToString();
                    ShowStatusText(Const.S_Read + " "+ gbcurrentCreditInUse.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbcurrentCreditInUse.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Sends nothing unless the text box holds something.
        /// </summary>
        private void btn_SetCurrentCreditInUse_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCurrentCreditInUse())
                {
                    SetCurrentCreditInUse();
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
        /// Rejects only empty text; whitespace or letters pass and are left to the byte conversion
        /// in SetCurrentCreditInUse.
        /// </summary>
        private bool CheckCurrentCreditInUse()
        {
            if (string.IsNullOrEmpty(tb_currentCreditInUse.Text))
            {
                DialogForm.Msg("Please fill " + gbcurrentCreditInUse.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses the text with Convert.ToByte, so only 0 to 255 is accepted: "256" throws an
        /// overflow and "-1" also fails. The click handler catches that, and nothing is written.
        /// </summary>
        private void SetCurrentCreditInUse()
        {
            if (accountClass != null)
            {
                accountClass.CurrentCreditInUse = Convert.ToByte(tb_currentCreditInUse.Text);
                if (accountClass.SetCurrentCreditInUse(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbcurrentCreditInUse.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbcurrentCreditInUse.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        /// <summary>
        /// Read handler for available credit, wrapped in the same Start and End pair.
        /// </summary>
        private void btn_ReadAvailableCredit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAvailableCredit();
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
        /// Calls the account object's ReadAvaliableCredit and, on success, shows its
        /// AvaliableCredit value.
        /// </summary>
        private void ReadAvailableCredit()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadAvaliableCredit(dlmsOper))
                {
                    tb_availableCredit.Text = accountClass.AvaliableCredit.ToString();
                    ShowStatusText(Const.S_Read + " " + gbavailableCredit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbavailableCredit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The write needs a non-empty text box; other input errors surface later in the Int32
        /// conversion.
        /// </summary>
        private void btn_SetAvailableCredit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckAvailableCredit())
                {
                    SetAvailableCredit();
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
        /// Converts with Convert.ToInt32, so negative values such as "-500" are accepted while
        /// "3000000000" throws an overflow before any write.
        /// </summary>
        private void SetAvailableCredit()
        {
            if (accountClass != null)
            {
                accountClass.AvaliableCredit = Convert.ToInt32(tb_availableCredit.Text);
                if (accountClass.SetAvaliableCredit(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbavailableCredit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbavailableCredit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only empty text is refused, and the prompt takes its name from the available credit
        /// group box caption.
        /// </summary>
        private bool CheckAvailableCredit()
        {
            if (string.IsNullOrEmpty(tb_availableCredit.Text))
            {
                DialogForm.Msg("Please fill " + gbavailableCredit.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read handler for amount to clear, following the shared Start, try and End pattern.
        /// </summary>
        private void btn_ReadAmounToClear_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAmounToClear();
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
        /// Writes AmountToClear into the text box only after the read reports success, so a failed
        /// read keeps the previous text.
        /// </summary>
        private void ReadAmounToClear()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadAmountToClear(dlmsOper))
                {
                    tb_AmounToClear.Text = accountClass.AmountToClear.ToString();
                    ShowStatusText(Const.S_Read + " " + gbAmounttoclear.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbAmounttoclear.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Runs CheckAmountToClear first so a blank box only gives a prompt, not a conversion
        /// error.
        /// </summary>
        private void btn_SetAmounToClear_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckAmountToClear())
                {
                    SetAmountToClear();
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
        /// Blank text is refused; any other text goes on to SetAmountToClear.
        /// </summary>
        private bool CheckAmountToClear()
        {
            if (string.IsNullOrEmpty(tb_AmounToClear.Text))
            {
                DialogForm.Msg("Please fill " + gbAmounttoclear.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the parsed Int32 into AmountToClear before the write, so after a failed write the
        /// account object keeps the new value even though the meter may not.
        /// </summary>
        private void SetAmountToClear()
        {
            if (accountClass != null)
            {
                accountClass.AmountToClear = Convert.ToInt32(tb_AmounToClear.Text);
                if (accountClass.SetAmountToClear(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbAmounttoclear.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbAmounttoclear.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        /// <summary>
        /// Read handler for clearance threshold; exceptions from the read become status text.
        /// </summary>
        private void btn_ReadClearanceThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadClearanceThreshold();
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
        /// Same read flow as the other Int32 settings: read through the operator, show on success,
        /// show the error message on failure.
        /// </summary>
        private void ReadClearanceThreshold()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadClearanceThreshold(dlmsOper))
                {
                    tb_ClearanceThreshold.Text = accountClass.ClearanceThreshold.ToString();
                    ShowStatusText(Const.S_Read + " " + gbClearancethreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbClearancethreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The set path runs only when CheckClearanceThreshold accepts the text box.
        /// </summary>
        private void btn_SetClearanceThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                if (CheckClearanceThreshold())
                {
                    SetClearanceThreshold();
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
        /// Checks only that the threshold box is not empty; its prompt uses the group box caption
        /// in lower case.
        /// </summary>
        private bool CheckClearanceThreshold()
        {
            if (string.IsNullOrEmpty(tb_ClearanceThreshold.Text))
            {
                DialogForm.Msg("Please fill " + gbClearancethreshold.Text.ToLower());
                return false;
            }

            return true;
        }

        /// <summary>
        /// A value like "1.5" makes Convert.ToInt32 throw a FormatException before the property
        /// changes, so nothing is written.
        /// </summary>
        private void SetClearanceThreshold()
        {
            if (accountClass != null)
            {
                accountClass.ClearanceThreshold = Convert.ToInt32(tb_ClearanceThreshold.Text);
                if (accountClass.SetClearanceThreshold(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbClearancethreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbClearancethreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }



        /// <summary>
        /// Read handler for aggregated debt, with End in finally so it always pairs with Start.
        /// </summary>
        private void btn_ReadAggregatedDebt_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ReadAggregatedDebt();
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
        /// Shows AggregatedDebt through ToString after a successful read; a null field skips
        /// everything.
        /// </summary>
        private void ReadAggregatedDebt()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadAggregatedDebt(dlmsOper))
                {
                    tb_AggregatedDebt.Text = accountClass.AggregatedDebt.ToString();
                    ShowStatusText(Const.S_Read + " " + gbAggregateddebt.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbAggregateddebt.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Validates the debt box before any conversion or write.
        /// </summary>
        private void btn_SetAggregatedDebt_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                if (CheckAggregatedDebt())
                {
                    SetAggregatedDebt();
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
        /// Blank text stops the write with a prompt; everything else passes through.
        /// </summary>
        private bool CheckAggregatedDebt()
        {
            if (string.IsNullOrEmpty(tb_AggregatedDebt.Text))
            {
                DialogForm.Msg("Please fill " + gbAggregateddebt.Text.ToLower());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses as Int32 and stores the result in AggregatedDebt before asking the account object
        /// to write it.
        /// </summary>
        private void SetAggregatedDebt()
        {
            if (accountClass != null)
            {
                accountClass.AggregatedDebt = Convert.ToInt32(tb_AggregatedDebt.Text);
                if (accountClass.SetAggregatedDebt(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbAggregateddebt.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbAggregateddebt.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        /// <summary>
        /// Runs the read path for the low credit threshold, even though its name lacks the Read
        /// prefix of the other read handlers.
        /// </summary>
        private void btn_LowCrediThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadLowCrediThreshold();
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
        /// Calls ReadLowCreditThreshold and, on success, puts LowCreditThreshold into the text box.
        /// </summary>
        private void ReadLowCrediThreshold()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadLowCreditThreshold(dlmsOper))
                {
                    tb_LowCrediThreshold.Text = accountClass.LowCreditThreshold.ToString();
                    ShowStatusText(Const.S_Read + " " + gbLowcreditthreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbLowcreditthreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only a non-empty low credit threshold box reaches the write.
        /// </summary>
        private void btn_SetLowCrediThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                if (CheckLowCreditThreshold())
                {
                    SetLowCrediThreshold();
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
        /// Refuses blank text only, with a prompt that uses the low credit threshold caption.
        /// </summary>
        private bool CheckLowCreditThreshold()
        {
            if (string.IsNullOrEmpty(tb_LowCrediThreshold.Text))
            {
                DialogForm.Msg("Please fill " + gbLowcreditthreshold.Text.ToLower());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts with Convert.ToInt32, so the threshold must fit in a signed 32-bit value; an
        /// overflow or format error is reported by the click handler.
        /// </summary>
        private void SetLowCrediThreshold()
        {
            if (accountClass != null)
            {

                accountClass.LowCreditThreshold = Convert.ToInt32(tb_LowCrediThreshold.Text);
                if (accountClass.SetLowCreditThreshold(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbLowcreditthreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbLowcreditthreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        /// <summary>
        /// Read handler for the next credit available threshold, guarded like the others.
        /// </summary>
        private void btn_ReadNextCreditAvaliableThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadNextCreditAvaliableThreshold();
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
        /// On success shows NextCreditAvaliableThreshold; on failure the status text carries the
        /// operator's error message.
        /// </summary>
        private void ReadNextCreditAvaliableThreshold()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadNextCreditAvailableThreshold(dlmsOper))
                {
                    tb_NextCreditAvaliableThreshold.Text = accountClass.NextCreditAvaliableThreshold.ToString();
                    ShowStatusText(Const.S_Read + " " + gbNextcreditavaliablethreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbNextcreditavaliablethreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Set handler: CheckNextCreditAvaliableThreshold must pass before
        /// SetNextCreditAvaliableThreshold runs, and any exception from either shows up as error
        /// status text.
        /// </summary>
        private void btn_SetNextCreditAvaliableThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                if (CheckNextCreditAvaliableThreshold())
                {
                    SetNextCreditAvaliableThreshold();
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
    }
    
}
