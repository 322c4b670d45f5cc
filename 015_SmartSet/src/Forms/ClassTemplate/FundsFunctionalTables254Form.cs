/*
 * A Windows Forms view that reads funds-related attributes of a meter object, shows them, and runs
 * an adjustment method on that object. Each Read button goes through the same chain: a click
 * handler that brackets the work with Global.Start and Global.End, then a Read method that asks
 * the injected FundsFunctionalTableClass to fetch one attribute over the DLMSOperator, then a Show
 * method that copies the fetched property into its control. Both objects come from the
 * two-argument constructor and are shared by every handler. The bottom Read button clicks the
 * visible per-attribute Read buttons in turn, and the Load handler decides which rows are visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.DbAcs;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class FundsFunctionalTables254Form : BasicForm
    {
        /// <summary>
        /// 通信器
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// FundsFunctionalTable对象
        /// </summary>
        private FundsFunctionalTableClass fundsFunctionalTableClass;

        private IContainer components;
        private Panel panel1;
        public Button btn_exit;
        private Button btn_read;
        private Button btn_Set;
        private GroupBox gb_CurrencyScalerUnit;
        private TextBox tb_Unit;
        private Label label7;
        private TextBox tb_Scaler;
        private Label label6;
        private TextBox tb_SCDebt;
        private Label lab_SCDebt;
        protected Button btn_ReadEmergencyCreditStatus;
        protected Button btn_ReadSCDebt;
        protected Button btn_ReadCurrencyScalerUnit;
        private RadioButton rb_Inactive;
        private RadioButton rb_Active;
        protected Button btn_ReadFundCurrency;
        private Label lab_FundCurrency;
        private ComboBox cb_FundCurrency;
        protected Button btn_Adjustment;
        private TextBox tb_ShiftValue;
        private Label lab_ShiftValue;
        private TextBox tb_AttributeIndex;
        private Label lab_AttributeIndex;
        private DomainUpDown ud_Sign;
        public GroupBox gb_FundsFunctionalTables;
        public Label lab_NDCDebt;
        public CheckBox ck_EmergencyCreditEnabled;
        public TextBox tb_MeterBalance;
        public Label lab_MeterBalance;
        public TextBox tb_EmergencyCreditBalance;
        public Label lab_EmergencyCreditBalance;
        public TextBox tb_ECBDebt;
        public Label lab_ECBDebt;
        public TextBox tb_NDCDebt;
        public Button btn_ReadEmergencyCreditEnabled;
        public Button btn_ReadMeterBalance;
        public Button btn_ReadEmergencyCreditBalance;
        public Button btn_ReadECBDebt;
        public Button btn_ReadNDCDebt;
        public GroupBox gb_EmergencyCreditStatus;
        public GroupBox groupBox1;
        public GroupBox groupBox2;
        public Panel panel2;

        /// <summary>
        /// Leaves both the operator and the table object null, so every Read and Adjustment call
        /// falls through its null check without contacting the meter.
        /// </summary>
        public FundsFunctionalTables254Form()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps references to the caller's table object and operator, so values read later land in
        /// that same table object.
        /// </summary>
        public FundsFunctionalTables254Form(FundsFunctionalTableClass fundsFunctionalTable, DLMSOperator dlms)
        {
            InitializeComponent();
            fundsFunctionalTableClass = fundsFunctionalTable;
            dlmsOper = dlms;
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is handed to whoever subscribed to onDelagateClose; with no subscriber the
            // button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_ReadNDCDebt_Click(object sender, EventArgs e)
        {
            // Start and End receive the clicked button. End sits in finally so it runs even when
            // the read throws, and any exception text goes to the status bar instead of escaping
            // the handler.
            Global.Start((Button)sender, this);
            try
            {
                ReadNDCDebt();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取NDCDebt
        private void ReadNDCDebt()
        {
            // Returns silently when no table object was supplied. On success the value is shown,
            // then a status message is built from the label text; this label reads "ACC_Debt", so
            // that is the name in the message. On failure the operator's last error message is
            // appended.
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadNDCDebt(dlmsOper))
                {
                    ShowNDCDebt();
                    ShowStatusText(Const.S_Read + lab_NDCDebt.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_NDCDebt.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示NDCDebt
        private void ShowNDCDebt()
        {
            if (null != fundsFunctionalTableClass)
            {
                // The value is written with plain ToString, with no scaler or unit applied.
                tb_NDCDebt.Text = fundsFunctionalTableClass.Ndc_debt.ToString();
            }
        }

        private void btn_ReadSCDebt_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSCDebt();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取SCDebt
        private void ReadSCDebt()
        {
            // Follows the same read, show and report steps as the NDC debt read. Its button sits
            // inside groupBox2, which the designer creates hidden.
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadSCDebt(dlmsOper))
                {
                    ShowSCDebt();
                    ShowStatusText(Const.S_Read + lab_SCDebt.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_SCDebt.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示SCDebt
        private void ShowSCDebt()
        {
            if (null != fundsFunctionalTableClass)
            {
                tb_SCDebt.Text = fundsFunctionalTableClass.Sc_debt.ToString();
            }
        }

        private void btn_ReadECBDebt_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadECBDebt();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取ECBDebt
        private void ReadECBDebt()
        {
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadECBDebt(dlmsOper))
                {
                    ShowECBDebt();
                    ShowStatusText(Const.S_Read + lab_ECBDebt.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ECBDebt.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示ECBDebt
        private void ShowECBDebt()
        {
            if (null != fundsFunctionalTableClass)
            {
                tb_ECBDebt.Text = fundsFunctionalTableClass.Ecb_debt.ToString();
            }
        }

        private void btn_ReadEmergencyCreditBalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEmergencyCreditBalance();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取EmergencyCreditBalance
        private void ReadEmergencyCreditBalance()
        {
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadEmergencyCreditBalance(dlmsOper))
                {
                    ShowEmergencyCreditBalance();
                    ShowStatusText(Const.S_Read + lab_EmergencyCreditBalance.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_EmergencyCreditBalance.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示EmergencyCreditBalance
        private void ShowEmergencyCreditBalance()
        {
            if (null != fundsFunctionalTableClass)
            {
                tb_EmergencyCreditBalance.Text = fundsFunctionalTableClass.Emergency_credit_balance.ToString();
            }
        }

        private void btn_ReadMeterBalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMeterBalance();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取MeterBalance
        private void ReadMeterBalance()
        {
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadMeterBalance(dlmsOper))
                {
                    ShowMeterBalance();
                    ShowStatusText(Const.S_Read + lab_MeterBalance.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_MeterBalance.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示MeterBalance
        private void ShowMeterBalance()
        {
            if (null != fundsFunctionalTableClass)
            {
                tb_MeterBalance.Text = fundsFunctionalTableClass.Meter_balance.ToString();
            }
        }

        private void btn_ReadEmergencyCreditEnabled_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEmergencyCreditEnabled();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取EmergencyCreditEnabled
        private void ReadEmergencyCreditEnabled()
        {
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadEmergencyCreditEnabled(dlmsOper))
                {
                    ShowEmergencyCreditEnabled();
                    // The checkbox caption doubles as the attribute name in the status message,
                    // since this row has no separate label.
                    ShowStatusText(Const.S_Read + ck_EmergencyCreditEnabled.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + ck_EmergencyCreditEnabled.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示EmergencyCreditEnabled
        private void ShowEmergencyCreditEnabled()
        {
            if (null != fundsFunctionalTableClass)
            {
                // The checkbox only displays the value read from the meter; this form has no
                // handler for the user changing it.
                ck_EmergencyCreditEnabled.Checked = fundsFunctionalTableClass.Emergency_credit_enabled;
            }
        }

        private void btn_ReadEmergencyCreditStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEmergencyCreditStatus();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取EmergencyCreditStatus
        private void ReadEmergencyCreditStatus()
        {
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadEmergencyCreditStatus(dlmsOper))
                {
                    ShowEmergencyCreditStatus();
                    // The group box caption names the attribute in the status message.
                    ShowStatusText(Const.S_Read + gb_EmergencyCreditStatus.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_EmergencyCreditStatus.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示EmergencyCreditStatus
        private void ShowEmergencyCreditStatus()
        {
            if (null != fundsFunctionalTableClass)
            {
                // Each radio button is set from its own comparison, so a status equal to neither
                // Active nor Inactive leaves both cleared rather than keeping an earlier choice.
                rb_Inactive.Checked = fundsFunctionalTableClass.Emergency_credit_status == emergency_credit_status_type.Inactive;
                rb_Active.Checked = fundsFunctionalTableClass.Emergency_credit_status == emergency_credit_status_type.Active;
            }
        }

        private void btn_ReadCurrencyScalerUnit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCurrencyScalerUnit();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取CurrencyScalerUnit
        private void ReadCurrencyScalerUnit()
        {
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadCurrencyScalerUnit(dlmsOper))
                {
                    ShowCurrencyScalerUnit();
                    ShowStatusText(Const.S_Read + gb_CurrencyScalerUnit.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_CurrencyScalerUnit.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示CurrencyScalerUnit
        private void ShowCurrencyScalerUnit()
        {
            if (null != fundsFunctionalTableClass)
            {
                // The scaler is shown as a raw number. The unit code is turned into a string and
                // looked up through DbAcsClass.GetUnit to get its display text.
                tb_Scaler.Text = fundsFunctionalTableClass.Currency_scaler_unit.Scaler.ToString();
                tb_Unit.Text = DbAcsClass.GetUnit(fundsFunctionalTableClass.Currency_scaler_unit.Unit.ToString());
            }
        }

        /// <summary>
        /// 读取所有属性
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Only direct children of the funds group box are visited, in the order they were
            // added, and only visible buttons are clicked: emergency credit enabled, meter
            // balance, emergency credit balance, ECB debt, then NDC debt. Buttons inside nested
            // groups (status, Method, groupBox2) are not reached, so Read-all never runs
            // Adjustment. The emergency credit balance button is skipped when Load has hidden it.
            foreach (Control control in gb_FundsFunctionalTables.Controls)
            {
                if (control is Button && control.Visible)
                    (control as Button).PerformClick();
            }

            // The status button lives inside gb_EmergencyCreditStatus, so the loop misses it and
            // it is invoked directly. The Read button is passed as sender, so Start and End
            // bracket the Read button.
            btn_ReadEmergencyCreditStatus_Click(sender, e);
        }

        private void btn_ReadFundCurrency_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadFundCurrency();
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //读取FundCurrency
        private bool ReadFundCurrency()
        {
            // Follows the same pattern as the other reads but also returns a result. It returns
            // true only on a successful read; false covers both a missing table object and a
            // failed read.
            if (null != fundsFunctionalTableClass)
            {
                if (fundsFunctionalTableClass.ReadFundCurrency(dlmsOper))
                {
                    ShowFundCurrency();
                    ShowStatusText(Const.S_Read + lab_FundCurrency.Text + " " + Const.S_Succ);


                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_FundCurrency.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        //显示FundCurrency
        private void ShowFundCurrency()
        {
            if (null != fundsFunctionalTableClass)
            {
                // The currency enum value is used as an item index. For example, value 1 selects
                // "(1)euro", while value 5 is outside the three items, so the combo shows the text
                // "5" instead.
                int selIndex = (int)fundsFunctionalTableClass.FundCurrency;
                if (cb_FundCurrency.Items.Count > selIndex && selIndex > -1)//如果小于设定值，就直接应用下来，否则显示成字符串
                    cb_FundCurrency.SelectedIndex = selIndex;
                else
                    cb_FundCurrency.Text = selIndex.ToString();
            }
        }
        /// <summary>
        /// 调整
        /// </summary>
        private void btn_Adjustment_Click(object sender, EventArgs e)
        {
            // The adjustment is sent only when both inputs are non-empty. Parse errors from the
            // text boxes surface here as exceptions and are shown in the status bar.
            Global.Start((Button)sender, this);
            try
            {
                if (CheckAdjustmentValid())
                {
                    Adjustment();
                }
            }
            catch (Exception exception)
            {
                ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        //调整
        private bool Adjustment()
        {
            if (null != fundsFunctionalTableClass)
            {
                // The sign comes from ud_Sign: index 1 is "-" and negates the shift, and any other
                // index, including the default 0 ("+"), keeps it positive. For example, attribute
                // index "3" and shift "20" with "-" calls Adjustment(3, -20, dlmsOper).
                // Convert.ToInt32 throws on text that is not an integer or does not fit in Int32,
                // and the click handler reports that.
                if (fundsFunctionalTableClass.Adjustment(Convert.ToInt32(tb_AttributeIndex.Text),
                    (ud_Sign.SelectedIndex == 1 ? -1 : 1) * Convert.ToInt32(tb_ShiftValue.Text), dlmsOper))
                {
                    ShowStatusText(btn_Adjustment.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_Adjustment.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        //检查调整数据是否有效
        private bool CheckAdjustmentValid()
        {
            // Only emptiness is checked here. Attribute index is tested before shift value; the
            // prompt uses the label text, and focus moves to the empty box.
            if (string.IsNullOrEmpty(tb_AttributeIndex.Text))
            {
                DialogForm.Msg("Please enter " + lab_AttributeIndex.Text);
                tb_AttributeIndex.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_ShiftValue.Text))
            {
                DialogForm.Msg("Please enter " + lab_ShiftValue.Text);
                tb_ShiftValue.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查输入数据是否有效
        /// </summary>
        private void tb_AttributeIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by the attribute index and shift value boxes, with the key filtering itself
            // done by Global.CheckNumber.
            Global.CheckNumber(sender, e);
        }

        private void FundsFunctionalTables254Form_Load(object sender, EventArgs e)
        {
            // Selects "+" so the sign test in Adjustment starts from a known index rather than
            // none.
            if (ud_Sign.Items.Count > 0)
                ud_Sign.SelectedIndex = 0;
            // For this meter type and subtype, the emergency credit balance row is hidden. Because
            // Read-all clicks only visible buttons, that attribute also drops out of the bulk
            // read.
            if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK)
            {
                lab_EmergencyCreditBalance.Visible = false;
                tb_EmergencyCreditBalance.Visible = false;
                btn_ReadEmergencyCreditBalance.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container when disposing explicitly, then lets the base form
            // release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a bottom panel with Exit, Read and a hidden Set button, and a
        /// filling panel holding the funds group box. groupBox2, which holds fund currency, the
        /// currency scaler and unit, and SC debt, is created hidden, so none of its reads are
        /// reachable from the screen as laid out. Both input boxes of the Method group share one
        /// KeyPress handler. Layout is suspended while children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gb_FundsFunctionalTables = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lab_FundCurrency = new System.Windows.Forms.Label();
            this.gb_CurrencyScalerUnit = new System.Windows.Forms.GroupBox();
            this.btn_ReadCurrencyScalerUnit = new System.Windows.Forms.Button();
            this.tb_Unit = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_Scaler = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_ReadFundCurrency = new System.Windows.Forms.Button();
            this.cb_FundCurrency = new System.Windows.Forms.ComboBox();
            this.lab_SCDebt = new System.Windows.Forms.Label();
            this.tb_SCDebt = new System.Windows.Forms.TextBox();
            this.btn_ReadSCDebt = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ud_Sign = new System.Windows.Forms.DomainUpDown();
            this.tb_ShiftValue = new System.Windows.Forms.TextBox();
            this.lab_ShiftValue = new System.Windows.Forms.Label();
            this.tb_AttributeIndex = new System.Windows.Forms.TextBox();
            this.lab_AttributeIndex = new System.Windows.Forms.Label();
            this.btn_Adjustment = new System.Windows.Forms.Button();
            this.gb_EmergencyCreditStatus = new System.Windows.Forms.GroupBox();
            this.rb_Active = new System.Windows.Forms.RadioButton();
            this.rb_Inactive = new System.Windows.Forms.RadioButton();
            this.btn_ReadEmergencyCreditStatus = new System.Windows.Forms.Button();
            this.btn_ReadEmergencyCreditEnabled = new System.Windows.Forms.Button();
            this.btn_ReadMeterBalance = new System.Windows.Forms.Button();
            this.btn_ReadEmergencyCreditBalance = new System.Windows.Forms.Button();
            this.btn_ReadECBDebt = new System.Windows.Forms.Button();
            this.btn_ReadNDCDebt = new System.Windows.Forms.Button();
            this.ck_EmergencyCreditEnabled = new System.Windows.Forms.CheckBox();
            this.tb_MeterBalance = new System.Windows.Forms.TextBox();
            this.lab_MeterBalance = new System.Windows.Forms.Label();
            this.tb_EmergencyCreditBalance = new System.Windows.Forms.TextBox();
            this.lab_EmergencyCreditBalance = new System.Windows.Forms.Label();
            this.tb_ECBDebt = new System.Windows.Forms.TextBox();
            this.lab_ECBDebt = new System.Windows.Forms.Label();
            this.tb_NDCDebt = new System.Windows.Forms.TextBox();
            this.lab_NDCDebt = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.gb_FundsFunctionalTables.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_CurrencyScalerUnit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_EmergencyCreditStatus.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 487);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 12;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(410, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // gb_FundsFunctionalTables
            // 
            this.gb_FundsFunctionalTables.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_FundsFunctionalTables.Controls.Add(this.groupBox2);
            this.gb_FundsFunctionalTables.Controls.Add(this.groupBox1);
            this.gb_FundsFunctionalTables.Controls.Add(this.gb_EmergencyCreditStatus);
            this.gb_FundsFunctionalTables.Controls.Add(this.btn_ReadEmergencyCreditEnabled);
            this.gb_FundsFunctionalTables.Controls.Add(this.btn_ReadMeterBalance);
            this.gb_FundsFunctionalTables.Controls.Add(this.btn_ReadEmergencyCreditBalance);
            this.gb_FundsFunctionalTables.Controls.Add(this.btn_ReadECBDebt);
            this.gb_FundsFunctionalTables.Controls.Add(this.btn_ReadNDCDebt);
            this.gb_FundsFunctionalTables.Controls.Add(this.ck_EmergencyCreditEnabled);
            this.gb_FundsFunctionalTables.Controls.Add(this.tb_MeterBalance);
            this.gb_FundsFunctionalTables.Controls.Add(this.lab_MeterBalance);
            this.gb_FundsFunctionalTables.Controls.Add(this.tb_EmergencyCreditBalance);
            this.gb_FundsFunctionalTables.Controls.Add(this.lab_EmergencyCreditBalance);
            this.gb_FundsFunctionalTables.Controls.Add(this.tb_ECBDebt);
            this.gb_FundsFunctionalTables.Controls.Add(this.lab_ECBDebt);
            this.gb_FundsFunctionalTables.Controls.Add(this.tb_NDCDebt);
            this.gb_FundsFunctionalTables.Controls.Add(this.lab_NDCDebt);
            this.gb_FundsFunctionalTables.Location = new System.Drawing.Point(24, 10);
            this.gb_FundsFunctionalTables.Name = "gb_FundsFunctionalTables";
            this.gb_FundsFunctionalTables.Size = new System.Drawing.Size(591, 446);
            this.gb_FundsFunctionalTables.TabIndex = 13;
            this.gb_FundsFunctionalTables.TabStop = false;
            this.gb_FundsFunctionalTables.Text = "Funds functional tables";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lab_FundCurrency);
            this.groupBox2.Controls.Add(this.gb_CurrencyScalerUnit);
            this.groupBox2.Controls.Add(this.btn_ReadFundCurrency);
            this.groupBox2.Controls.Add(this.cb_FundCurrency);
            this.groupBox2.Controls.Add(this.lab_SCDebt);
            this.groupBox2.Controls.Add(this.tb_SCDebt);
            this.groupBox2.Controls.Add(this.btn_ReadSCDebt);
            this.groupBox2.Location = new System.Drawing.Point(560, 257);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(487, 169);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            this.groupBox2.Visible = false;
            // 
            // lab_FundCurrency
            // 
            this.lab_FundCurrency.AutoSize = true;
            this.lab_FundCurrency.Location = new System.Drawing.Point(25, 18);
            this.lab_FundCurrency.Name = "lab_FundCurrency";
            this.lab_FundCurrency.Size = new System.Drawing.Size(94, 16);
            this.lab_FundCurrency.TabIndex = 21;
            this.lab_FundCurrency.Text = "Fund_currency";
            this.lab_FundCurrency.Visible = false;
            // 
            // gb_CurrencyScalerUnit
            // 
            this.gb_CurrencyScalerUnit.Controls.Add(this.btn_ReadCurrencyScalerUnit);
            this.gb_CurrencyScalerUnit.Controls.Add(this.tb_Unit);
            this.gb_CurrencyScalerUnit.Controls.Add(this.label7);
            this.gb_CurrencyScalerUnit.Controls.Add(this.tb_Scaler);
            this.gb_CurrencyScalerUnit.Controls.Add(this.label6);
            this.gb_CurrencyScalerUnit.Location = new System.Drawing.Point(13, 47);
            this.gb_CurrencyScalerUnit.Name = "gb_CurrencyScalerUnit";
            this.gb_CurrencyScalerUnit.Size = new System.Drawing.Size(432, 52);
            this.gb_CurrencyScalerUnit.TabIndex = 12;
            this.gb_CurrencyScalerUnit.TabStop = false;
            this.gb_CurrencyScalerUnit.Text = "Currency_scaler_unit";
            this.gb_CurrencyScalerUnit.Visible = false;
            // 
            // btn_ReadCurrencyScalerUnit
            // 
            this.btn_ReadCurrencyScalerUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCurrencyScalerUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCurrencyScalerUnit.Location = new System.Drawing.Point(366, 19);
            this.btn_ReadCurrencyScalerUnit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCurrencyScalerUnit.Name = "btn_ReadCurrencyScalerUnit";
            this.btn_ReadCurrencyScalerUnit.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadCurrencyScalerUnit.TabIndex = 20;
            this.btn_ReadCurrencyScalerUnit.Text = "Read";
            this.btn_ReadCurrencyScalerUnit.UseVisualStyleBackColor = true;
            this.btn_ReadCurrencyScalerUnit.Click += new System.EventHandler(this.btn_ReadCurrencyScalerUnit_Click);
            // 
            // tb_Unit
            // 
            this.tb_Unit.Location = new System.Drawing.Point(262, 24);
            this.tb_Unit.Name = "tb_Unit";
            this.tb_Unit.Size = new System.Drawing.Size(76, 22);
            this.tb_Unit.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(227, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "Unit";
            // 
            // tb_Scaler
            // 
            this.tb_Scaler.Location = new System.Drawing.Point(73, 24);
            this.tb_Scaler.Name = "tb_Scaler";
            this.tb_Scaler.Size = new System.Drawing.Size(86, 22);
            this.tb_Scaler.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Scaler";
            // 
            // btn_ReadFundCurrency
            // 
            this.btn_ReadFundCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadFundCurrency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadFundCurrency.Location = new System.Drawing.Point(379, 13);
            this.btn_ReadFundCurrency.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadFundCurrency.Name = "btn_ReadFundCurrency";
            this.btn_ReadFundCurrency.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadFundCurrency.TabIndex = 23;
            this.btn_ReadFundCurrency.Text = "Read";
            this.btn_ReadFundCurrency.UseVisualStyleBackColor = true;
            this.btn_ReadFundCurrency.Visible = false;
            this.btn_ReadFundCurrency.Click += new System.EventHandler(this.btn_ReadFundCurrency_Click);
            // 
            // cb_FundCurrency
            // 
            this.cb_FundCurrency.DropDownWidth = 146;
            this.cb_FundCurrency.FormattingEnabled = true;
            this.cb_FundCurrency.Items.AddRange(new object[] {
            "(0)pound",
            "(1)euro",
            "(2)dollar"});
            this.cb_FundCurrency.Location = new System.Drawing.Point(226, 14);
            this.cb_FundCurrency.Name = "cb_FundCurrency";
            this.cb_FundCurrency.Size = new System.Drawing.Size(125, 24);
            this.cb_FundCurrency.TabIndex = 22;
            this.cb_FundCurrency.Visible = false;
            // 
            // lab_SCDebt
            // 
            this.lab_SCDebt.AutoSize = true;
            this.lab_SCDebt.Location = new System.Drawing.Point(11, 122);
            this.lab_SCDebt.Name = "lab_SCDebt";
            this.lab_SCDebt.Size = new System.Drawing.Size(58, 16);
            this.lab_SCDebt.TabIndex = 2;
            this.lab_SCDebt.Text = "SC_debt";
            // 
            // tb_SCDebt
            // 
            this.tb_SCDebt.Location = new System.Drawing.Point(214, 119);
            this.tb_SCDebt.Name = "tb_SCDebt";
            this.tb_SCDebt.Size = new System.Drawing.Size(138, 22);
            this.tb_SCDebt.TabIndex = 3;
            // 
            // btn_ReadSCDebt
            // 
            this.btn_ReadSCDebt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSCDebt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSCDebt.Location = new System.Drawing.Point(366, 117);
            this.btn_ReadSCDebt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSCDebt.Name = "btn_ReadSCDebt";
            this.btn_ReadSCDebt.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSCDebt.TabIndex = 14;
            this.btn_ReadSCDebt.Text = "Read";
            this.btn_ReadSCDebt.UseVisualStyleBackColor = true;
            this.btn_ReadSCDebt.Click += new System.EventHandler(this.btn_ReadSCDebt_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ud_Sign);
            this.groupBox1.Controls.Add(this.tb_ShiftValue);
            this.groupBox1.Controls.Add(this.lab_ShiftValue);
            this.groupBox1.Controls.Add(this.tb_AttributeIndex);
            this.groupBox1.Controls.Add(this.lab_AttributeIndex);
            this.groupBox1.Controls.Add(this.btn_Adjustment);
            this.groupBox1.Location = new System.Drawing.Point(79, 348);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 50);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Method";
            // 
            // ud_Sign
            // 
            this.ud_Sign.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ud_Sign.Items.Add("+");
            this.ud_Sign.Items.Add("-");
            this.ud_Sign.Location = new System.Drawing.Point(256, 20);
            this.ud_Sign.Name = "ud_Sign";
            this.ud_Sign.Size = new System.Drawing.Size(29, 22);
            this.ud_Sign.TabIndex = 24;
            this.ud_Sign.Text = "+";
            // 
            // tb_ShiftValue
            // 
            this.tb_ShiftValue.Location = new System.Drawing.Point(286, 20);
            this.tb_ShiftValue.Name = "tb_ShiftValue";
            this.tb_ShiftValue.Size = new System.Drawing.Size(49, 22);
            this.tb_ShiftValue.TabIndex = 23;
            this.tb_ShiftValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AttributeIndex_KeyPress);
            // 
            // lab_ShiftValue
            // 
            this.lab_ShiftValue.AutoSize = true;
            this.lab_ShiftValue.Location = new System.Drawing.Point(183, 23);
            this.lab_ShiftValue.Name = "lab_ShiftValue";
            this.lab_ShiftValue.Size = new System.Drawing.Size(70, 16);
            this.lab_ShiftValue.TabIndex = 22;
            this.lab_ShiftValue.Text = "Shift_value";
            // 
            // tb_AttributeIndex
            // 
            this.tb_AttributeIndex.Location = new System.Drawing.Point(109, 20);
            this.tb_AttributeIndex.Name = "tb_AttributeIndex";
            this.tb_AttributeIndex.Size = new System.Drawing.Size(51, 22);
            this.tb_AttributeIndex.TabIndex = 21;
            this.tb_AttributeIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AttributeIndex_KeyPress);
            // 
            // lab_AttributeIndex
            // 
            this.lab_AttributeIndex.AutoSize = true;
            this.lab_AttributeIndex.Location = new System.Drawing.Point(11, 23);
            this.lab_AttributeIndex.Name = "lab_AttributeIndex";
            this.lab_AttributeIndex.Size = new System.Drawing.Size(95, 16);
            this.lab_AttributeIndex.TabIndex = 20;
            this.lab_AttributeIndex.Text = "Attribute_index";
            // 
            // btn_Adjustment
            // 
            this.btn_Adjustment.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Adjustment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Adjustment.Location = new System.Drawing.Point(341, 17);
            this.btn_Adjustment.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Adjustment.Name = "btn_Adjustment";
            this.btn_Adjustment.Size = new System.Drawing.Size(79, 26);
            this.btn_Adjustment.TabIndex = 19;
            this.btn_Adjustment.Text = "Adjustment";
            this.btn_Adjustment.UseVisualStyleBackColor = true;
            this.btn_Adjustment.Click += new System.EventHandler(this.btn_Adjustment_Click);
            // 
            // gb_EmergencyCreditStatus
            // 
            this.gb_EmergencyCreditStatus.Controls.Add(this.rb_Active);
            this.gb_EmergencyCreditStatus.Controls.Add(this.rb_Inactive);
            this.gb_EmergencyCreditStatus.Controls.Add(this.btn_ReadEmergencyCreditStatus);
            this.gb_EmergencyCreditStatus.Location = new System.Drawing.Point(79, 271);
            this.gb_EmergencyCreditStatus.Name = "gb_EmergencyCreditStatus";
            this.gb_EmergencyCreditStatus.Size = new System.Drawing.Size(432, 50);
            this.gb_EmergencyCreditStatus.TabIndex = 20;
            this.gb_EmergencyCreditStatus.TabStop = false;
            this.gb_EmergencyCreditStatus.Text = "Emergency_credit_status";
            // 
            // rb_Active
            // 
            this.rb_Active.AutoSize = true;
            this.rb_Active.Location = new System.Drawing.Point(184, 21);
            this.rb_Active.Name = "rb_Active";
            this.rb_Active.Size = new System.Drawing.Size(61, 20);
            this.rb_Active.TabIndex = 21;
            this.rb_Active.TabStop = true;
            this.rb_Active.Text = "Active";
            this.rb_Active.UseVisualStyleBackColor = true;
            // 
            // rb_Inactive
            // 
            this.rb_Inactive.AutoSize = true;
            this.rb_Inactive.Location = new System.Drawing.Point(14, 21);
            this.rb_Inactive.Name = "rb_Inactive";
            this.rb_Inactive.Size = new System.Drawing.Size(69, 20);
            this.rb_Inactive.TabIndex = 20;
            this.rb_Inactive.TabStop = true;
            this.rb_Inactive.Text = "Inactive";
            this.rb_Inactive.UseVisualStyleBackColor = true;
            // 
            // btn_ReadEmergencyCreditStatus
            // 
            this.btn_ReadEmergencyCreditStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEmergencyCreditStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadEmergencyCreditStatus.Location = new System.Drawing.Point(366, 16);
            this.btn_ReadEmergencyCreditStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEmergencyCreditStatus.Name = "btn_ReadEmergencyCreditStatus";
            this.btn_ReadEmergencyCreditStatus.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadEmergencyCreditStatus.TabIndex = 19;
            this.btn_ReadEmergencyCreditStatus.Text = "Read";
            this.btn_ReadEmergencyCreditStatus.UseVisualStyleBackColor = true;
            this.btn_ReadEmergencyCreditStatus.Click += new System.EventHandler(this.btn_ReadEmergencyCreditStatus_Click);
            // 
            // btn_ReadEmergencyCreditEnabled
            // 
            this.btn_ReadEmergencyCreditEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEmergencyCreditEnabled.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadEmergencyCreditEnabled.Location = new System.Drawing.Point(445, 223);
            this.btn_ReadEmergencyCreditEnabled.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEmergencyCreditEnabled.Name = "btn_ReadEmergencyCreditEnabled";
            this.btn_ReadEmergencyCreditEnabled.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadEmergencyCreditEnabled.TabIndex = 18;
            this.btn_ReadEmergencyCreditEnabled.Text = "Read";
            this.btn_ReadEmergencyCreditEnabled.UseVisualStyleBackColor = true;
            this.btn_ReadEmergencyCreditEnabled.Click += new System.EventHandler(this.btn_ReadEmergencyCreditEnabled_Click);
            // 
            // btn_ReadMeterBalance
            // 
            this.btn_ReadMeterBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMeterBalance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMeterBalance.Location = new System.Drawing.Point(445, 178);
            this.btn_ReadMeterBalance.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMeterBalance.Name = "btn_ReadMeterBalance";
            this.btn_ReadMeterBalance.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMeterBalance.TabIndex = 17;
            this.btn_ReadMeterBalance.Text = "Read";
            this.btn_ReadMeterBalance.UseVisualStyleBackColor = true;
            this.btn_ReadMeterBalance.Click += new System.EventHandler(this.btn_ReadMeterBalance_Click);
            // 
            // btn_ReadEmergencyCreditBalance
            // 
            this.btn_ReadEmergencyCreditBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEmergencyCreditBalance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadEmergencyCreditBalance.Location = new System.Drawing.Point(445, 135);
            this.btn_ReadEmergencyCreditBalance.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEmergencyCreditBalance.Name = "btn_ReadEmergencyCreditBalance";
            this.btn_ReadEmergencyCreditBalance.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadEmergencyCreditBalance.TabIndex = 16;
            this.btn_ReadEmergencyCreditBalance.Text = "Read";
            this.btn_ReadEmergencyCreditBalance.UseVisualStyleBackColor = true;
            this.btn_ReadEmergencyCreditBalance.Click += new System.EventHandler(this.btn_ReadEmergencyCreditBalance_Click);
            // 
            // btn_ReadECBDebt
            // 
            this.btn_ReadECBDebt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadECBDebt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadECBDebt.Location = new System.Drawing.Point(445, 92);
            this.btn_ReadECBDebt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadECBDebt.Name = "btn_ReadECBDebt";
            this.btn_ReadECBDebt.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadECBDebt.TabIndex = 15;
            this.btn_ReadECBDebt.Text = "Read";
            this.btn_ReadECBDebt.UseVisualStyleBackColor = true;
            this.btn_ReadECBDebt.Click += new System.EventHandler(this.btn_ReadECBDebt_Click);
            // 
            // btn_ReadNDCDebt
            // 
            this.btn_ReadNDCDebt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNDCDebt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNDCDebt.Location = new System.Drawing.Point(445, 49);
            this.btn_ReadNDCDebt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNDCDebt.Name = "btn_ReadNDCDebt";
            this.btn_ReadNDCDebt.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadNDCDebt.TabIndex = 13;
            this.btn_ReadNDCDebt.Text = "Read";
            this.btn_ReadNDCDebt.UseVisualStyleBackColor = true;
            this.btn_ReadNDCDebt.Click += new System.EventHandler(this.btn_ReadNDCDebt_Click);
            // 
            // ck_EmergencyCreditEnabled
            // 
            this.ck_EmergencyCreditEnabled.AutoSize = true;
            this.ck_EmergencyCreditEnabled.Location = new System.Drawing.Point(90, 226);
            this.ck_EmergencyCreditEnabled.Name = "ck_EmergencyCreditEnabled";
            this.ck_EmergencyCreditEnabled.Size = new System.Drawing.Size(188, 20);
            this.ck_EmergencyCreditEnabled.TabIndex = 10;
            this.ck_EmergencyCreditEnabled.Text = "Emergency_credit _enabled";
            this.ck_EmergencyCreditEnabled.UseVisualStyleBackColor = true;
            // 
            // tb_MeterBalance
            // 
            this.tb_MeterBalance.Location = new System.Drawing.Point(293, 180);
            this.tb_MeterBalance.Name = "tb_MeterBalance";
            this.tb_MeterBalance.Size = new System.Drawing.Size(138, 22);
            this.tb_MeterBalance.TabIndex = 9;
            // 
            // lab_MeterBalance
            // 
            this.lab_MeterBalance.AutoSize = true;
            this.lab_MeterBalance.Location = new System.Drawing.Point(90, 183);
            this.lab_MeterBalance.Name = "lab_MeterBalance";
            this.lab_MeterBalance.Size = new System.Drawing.Size(93, 16);
            this.lab_MeterBalance.TabIndex = 8;
            this.lab_MeterBalance.Text = "Meter_balance";
            // 
            // tb_EmergencyCreditBalance
            // 
            this.tb_EmergencyCreditBalance.Location = new System.Drawing.Point(293, 137);
            this.tb_EmergencyCreditBalance.Name = "tb_EmergencyCreditBalance";
            this.tb_EmergencyCreditBalance.Size = new System.Drawing.Size(138, 22);
            this.tb_EmergencyCreditBalance.TabIndex = 7;
            // 
            // lab_EmergencyCreditBalance
            // 
            this.lab_EmergencyCreditBalance.AutoSize = true;
            this.lab_EmergencyCreditBalance.Location = new System.Drawing.Point(90, 140);
            this.lab_EmergencyCreditBalance.Name = "lab_EmergencyCreditBalance";
            this.lab_EmergencyCreditBalance.Size = new System.Drawing.Size(165, 16);
            this.lab_EmergencyCreditBalance.TabIndex = 6;
            this.lab_EmergencyCreditBalance.Text = "Emergency_credit_balance";
            // 
            // tb_ECBDebt
            // 
            this.tb_ECBDebt.Location = new System.Drawing.Point(293, 94);
            this.tb_ECBDebt.Name = "tb_ECBDebt";
            this.tb_ECBDebt.Size = new System.Drawing.Size(138, 22);
            this.tb_ECBDebt.TabIndex = 5;
            // 
            // lab_ECBDebt
            // 
            this.lab_ECBDebt.AutoSize = true;
            this.lab_ECBDebt.Location = new System.Drawing.Point(90, 97);
            this.lab_ECBDebt.Name = "lab_ECBDebt";
            this.lab_ECBDebt.Size = new System.Drawing.Size(67, 16);
            this.lab_ECBDebt.TabIndex = 4;
            this.lab_ECBDebt.Text = "ECB_debt";
            // 
            // tb_NDCDebt
            // 
            this.tb_NDCDebt.Location = new System.Drawing.Point(293, 51);
            this.tb_NDCDebt.Name = "tb_NDCDebt";
            this.tb_NDCDebt.Size = new System.Drawing.Size(138, 22);
            this.tb_NDCDebt.TabIndex = 1;
            // 
            // lab_NDCDebt
            // 
            this.lab_NDCDebt.AutoSize = true;
            this.lab_NDCDebt.Location = new System.Drawing.Point(90, 54);
            this.lab_NDCDebt.Name = "lab_NDCDebt";
            this.lab_NDCDebt.Size = new System.Drawing.Size(69, 16);
            this.lab_NDCDebt.TabIndex = 0;
            this.lab_NDCDebt.Text = "ACC_Debt";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_FundsFunctionalTables);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 487);
            this.panel2.TabIndex = 14;
            // 
            // FundsFunctionalTables254Form
            // 
            this.ClientSize = new System.Drawing.Size(642, 533);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FundsFunctionalTables254Form";
            this.Load += new System.EventHandler(this.FundsFunctionalTables254Form_Load);
            this.panel1.ResumeLayout(false);
            this.gb_FundsFunctionalTables.ResumeLayout(false);
            this.gb_FundsFunctionalTables.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_CurrencyScalerUnit.ResumeLayout(false);
            this.gb_CurrencyScalerUnit.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_EmergencyCreditStatus.ResumeLayout(false);
            this.gb_EmergencyCreditStatus.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
