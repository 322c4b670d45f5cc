/*
 * Reads prepaid balances, accumulated recharge accounts and the emergency credit limit from a
 * meter through the DLMS operator given to the constructor, and shows each value in a text box.
 * The three balances go through the one shared PaymentConfigClass object: it reads a value, keeps
 * it, and then the matching Show method copies it from its property. The three accounts and the
 * emergency credit each go through their own DataItem, whose Result string is copied straight into
 * the text box. Every Read button runs its own handler, and each handler wraps one read in
 * Global.Start/End with its own try/catch. The inherited read button runs all seven handlers one
 * after another.
 */
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Read.Croatia
{
    public partial class CrotPrepayAccountForm : TabPageForm
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used. The balance reads then return
        /// false without any status message, while the DataItem reads still pass it on.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// All four items share the arguments 3, 2 and RegisterType.Unsigned. They differ only by
        /// label and OBIS code.
        /// </summary>
        DataItem holidayAccount = new DataItem("Holiday Account", "1.0.96.60.11.255", 3, 2, RegisterType.Unsigned, "--");
        DataItem weekendAccount = new DataItem("Weekend Account", "1.0.96.60.12.255", 3, 2, RegisterType.Unsigned, "--");
        DataItem normalAccount = new DataItem("Normal Account", "1.0.96.60.13.255", 3, 2, RegisterType.Unsigned, "--");
        /// <summary>
        /// Uses a different OBIS group from the three accounts above it.
        /// </summary>
        DataItem emergencyCredit = new DataItem("Emergency Credit", "0.0.128.60.10.255", 3, 2, RegisterType.Unsigned, "--");
        /// <summary>
        /// Holds the three balances after a successful read. A failed read leaves the last values
        /// and the text boxes unchanged.
        /// </summary>
        PaymentConfigClass paymentConfigClass = new PaymentConfigClass(null, "00005E2C80FF");
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Button btn_ReadNormalBalance;
        private System.Windows.Forms.Label lab_NormalBalance;
        private System.Windows.Forms.TextBox tb_NormalBalance;
        protected System.Windows.Forms.Button btn_ReadWeekendBalance;
        private System.Windows.Forms.Label lab_WeekendBalance;
        private System.Windows.Forms.TextBox tb_WeekendBalance;
        protected System.Windows.Forms.Button btn_ReadHolidayBalance;
        private System.Windows.Forms.Label lab_HolidayBalance;
        private System.Windows.Forms.TextBox tb_HolidayBalance;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Button btn_ResetEmergencyCredit;
        protected System.Windows.Forms.Button btn_SetEmergencyCredit;
        protected System.Windows.Forms.Button btn_ReadEmergencyCredit;
        private System.Windows.Forms.TextBox tb_EmergencyCredit;
        private System.Windows.Forms.Label lab_EmergencyCredit;
        private System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.Button btn_ReadNormalAccount;
        protected System.Windows.Forms.Button btn_ReadWeekendAccount;
        protected System.Windows.Forms.Button btn_ReadHolidayAccount;
        private System.Windows.Forms.TextBox tb_NormalAccount;
        private System.Windows.Forms.Label lab_NormalAccount;
        private System.Windows.Forms.TextBox tb_WeekendAccount;
        private System.Windows.Forms.Label lab_WeekendAccount;
        private System.Windows.Forms.TextBox tb_HolidayAccount;
        private System.Windows.Forms.Label lab_HolidayAccount;

        /// <summary>
        /// Leaves dlmsOper null.
        /// </summary>
        public CrotPrepayAccountForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the operator after InitializeComponent. Every read on this page goes through it.
        /// </summary>
        public CrotPrepayAccountForm(BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
        }

        /// <summary>
        /// Passes its own sender to each handler, so Global.Start/End receive this button for every
        /// item. Each handler catches its own exceptions, so a failing item shows an error and the
        /// rest are still read in this order.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadNormalBalance_Click(sender, e);
            btn_ReadHolidayBalance_Click(sender, e);
            btn_ReadWeekendBalance_Click(sender, e);
            btn_ReadNormalAccount_Click(sender, e);
            btn_ReadHolidayAccount_Click(sender, e);
            btn_ReadWeekendAccount_Click(sender, e);
            btn_ReadEmergencyCredit_Click(sender, e);
        }

        private void btn_ReadNormalBalance_Click(object sender, EventArgs e)
        {
            // End sits in finally, so it runs after a success, a reported failure or a caught
            // exception.
            Global.Start((Button)sender, this);
            try
            {
                ReadNormalBalance();
            }
            catch (Exception exc)
            {
                // Any exception from the read, including one raised in the DLMS layer, becomes an
                // error status instead of reaching the UI thread unhandled.
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns true only when both objects exist and the meter read succeeds. The click handler
        /// ignores the result.
        /// </summary>
        private bool ReadNormalBalance()
        {
            if ((paymentConfigClass != null) && (dlmsOper != null))
            {
                if (paymentConfigClass.ReadNormalBalance(dlmsOper))
                {
                    // Fills the box before the success status, so the status only appears once the
                    // value is on screen.
                    ShowNormalBalance();
                    // The status text is built from the label's Text, so renaming
                    // "Weekday_balance" in the designer changes this message.
                    ShowStatusText(Const.S_Read + lab_NormalBalance.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // Appends the DLMS layer's ErrorMessage to the failure status. The text box
                    // keeps its previous value.
                    ShowStatusText(Const.S_Read + lab_NormalBalance.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the cached Normal_Balance. It does not contact the meter.
        /// </summary>
        private void ShowNormalBalance()
        {
            if (paymentConfigClass != null)
            {
                tb_NormalBalance.Text = paymentConfigClass.Normal_Balance.ToString();
            }
        }


        private void btn_ReadHolidayBalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadHolidayBalance();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Same as ReadNormalBalance, but for the holiday balance, with its messages built from the
        /// "Holiday_balance" label.
        /// </summary>
        private bool ReadHolidayBalance()
        {
            if ((paymentConfigClass != null) && (dlmsOper != null))
            {
                if (paymentConfigClass.ReadHolidayBalance(dlmsOper))
                {
                    ShowHolidayBalance();
                    ShowStatusText(Const.S_Read + lab_HolidayBalance.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_HolidayBalance.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the cached Holiday_Balance. It does not contact the meter.
        /// </summary>
        private void ShowHolidayBalance()
        {
            if (paymentConfigClass != null)
            {
                tb_HolidayBalance.Text = paymentConfigClass.Holiday_Balance.ToString();
            }
        }


        private void btn_ReadWeekendBalance_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadWeekendBalance();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same as ReadNormalBalance, but for the weekend balance, with its messages built from the
        /// "Weekend_balance" label.
        /// </summary>
        private bool ReadWeekendBalance()
        {
            if ((paymentConfigClass != null) && (dlmsOper != null))
            {
                if (paymentConfigClass.ReadWeekendBalance(dlmsOper))
                {
                    ShowWeekendBalance();
                    ShowStatusText(Const.S_Read + lab_WeekendBalance.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_WeekendBalance.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the cached Weekend_Balance. It does not contact the meter.
        /// </summary>
        private void ShowWeekendBalance()
        {
            if (paymentConfigClass != null)
            {
                tb_WeekendBalance.Text = paymentConfigClass.Weekend_Balance.ToString();
            }
        }

        private void btn_ReadHolidayAccount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadHolidayAccount();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Unlike the balance reads, this has no dlmsOper check and writes no status text. Only an
        /// exception from Read reaches the status bar, through the handler.
        /// </summary>
        private void ReadHolidayAccount()
        {
            if (holidayAccount!=null)
            {
                holidayAccount.Read(dlmsOper, false);

                // Copies Result as it stands once Read returns. Nothing here checks whether the
                // read succeeded.
                tb_HolidayAccount.Text = holidayAccount.Result;
            }
        }

        private void btn_ReadWeekendAccount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadWeekendAccount();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Same pattern as ReadHolidayAccount, but with the weekend account item.
        /// </summary>
        private void ReadWeekendAccount()
        {
            if (weekendAccount != null)
            {
                weekendAccount.Read(dlmsOper, false);

                tb_WeekendAccount.Text = weekendAccount.Result;
            }
        }

        private void btn_ReadNormalAccount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadNormalAccount();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Same pattern as ReadHolidayAccount, but with the normal account item.
        /// </summary>
        private void ReadNormalAccount()
        {
            if (normalAccount != null)
            {
                normalAccount.Read(dlmsOper, false);

                tb_NormalAccount.Text = normalAccount.Result;
            }
        }

        private void btn_ReadEmergencyCredit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEmergencyCredit();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Same pattern as the account reads: a status message appears only if an exception is
        /// thrown.
        /// </summary>
        private void ReadEmergencyCredit()
        {
            if (emergencyCredit != null)
            {
                emergencyCredit.Read(dlmsOper, false);
                tb_EmergencyCredit.Text = emergencyCredit.Result;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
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
        /// Builds three group boxes on the inherited tabPage1 and connects each Read button to its
        /// handler. It also wires the inherited btn_read to btn_read_Click and hides the inherited
        /// btn_Set. The Set and Reset emergency credit buttons are created hidden with no Click
        /// handler. Layout is suspended on the inherited panel1, tabControl1 and tabPage1 as well
        /// as the new boxes, and resumed in the reverse nesting order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_ReadNormalBalance = new System.Windows.Forms.Button();
            this.lab_NormalBalance = new System.Windows.Forms.Label();
            this.tb_NormalBalance = new System.Windows.Forms.TextBox();
            this.btn_ReadWeekendBalance = new System.Windows.Forms.Button();
            this.lab_WeekendBalance = new System.Windows.Forms.Label();
            this.tb_WeekendBalance = new System.Windows.Forms.TextBox();
            this.btn_ReadHolidayBalance = new System.Windows.Forms.Button();
            this.lab_HolidayBalance = new System.Windows.Forms.Label();
            this.tb_HolidayBalance = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_ResetEmergencyCredit = new System.Windows.Forms.Button();
            this.btn_SetEmergencyCredit = new System.Windows.Forms.Button();
            this.btn_ReadEmergencyCredit = new System.Windows.Forms.Button();
            this.tb_EmergencyCredit = new System.Windows.Forms.TextBox();
            this.lab_EmergencyCredit = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_ReadNormalAccount = new System.Windows.Forms.Button();
            this.btn_ReadWeekendAccount = new System.Windows.Forms.Button();
            this.btn_ReadHolidayAccount = new System.Windows.Forms.Button();
            this.tb_NormalAccount = new System.Windows.Forms.TextBox();
            this.lab_NormalAccount = new System.Windows.Forms.Label();
            this.tb_WeekendAccount = new System.Windows.Forms.TextBox();
            this.lab_WeekendAccount = new System.Windows.Forms.Label();
            this.tb_HolidayAccount = new System.Windows.Forms.TextBox();
            this.lab_HolidayAccount = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click); 
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Account Information";
            // 
            // btn_ReadNormalBalance
            // 
            this.btn_ReadNormalBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNormalBalance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNormalBalance.Location = new System.Drawing.Point(418, 29);
            this.btn_ReadNormalBalance.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNormalBalance.Name = "btn_ReadNormalBalance";
            this.btn_ReadNormalBalance.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadNormalBalance.TabIndex = 0;
            this.btn_ReadNormalBalance.Text = "Read";
            this.btn_ReadNormalBalance.UseVisualStyleBackColor = true;
            this.btn_ReadNormalBalance.Click += new System.EventHandler(this.btn_ReadNormalBalance_Click);
            // 
            // lab_NormalBalance
            // 
            this.lab_NormalBalance.AutoSize = true;
            this.lab_NormalBalance.Location = new System.Drawing.Point(45, 34);
            this.lab_NormalBalance.Name = "lab_NormalBalance";
            this.lab_NormalBalance.Size = new System.Drawing.Size(115, 16);
            this.lab_NormalBalance.TabIndex = 45;
            this.lab_NormalBalance.Text = "Weekday_balance";
            // 
            // tb_NormalBalance
            // 
            this.tb_NormalBalance.Location = new System.Drawing.Point(301, 31);
            this.tb_NormalBalance.Name = "tb_NormalBalance";
            this.tb_NormalBalance.Size = new System.Drawing.Size(100, 22);
            this.tb_NormalBalance.TabIndex = 1;
            // 
            // btn_ReadWeekendBalance
            // 
            this.btn_ReadWeekendBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadWeekendBalance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadWeekendBalance.Location = new System.Drawing.Point(418, 109);
            this.btn_ReadWeekendBalance.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadWeekendBalance.Name = "btn_ReadWeekendBalance";
            this.btn_ReadWeekendBalance.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadWeekendBalance.TabIndex = 4;
            this.btn_ReadWeekendBalance.Text = "Read";
            this.btn_ReadWeekendBalance.UseVisualStyleBackColor = true;
            this.btn_ReadWeekendBalance.Click += new System.EventHandler(this.btn_ReadWeekendBalance_Click);
            // 
            // lab_WeekendBalance
            // 
            this.lab_WeekendBalance.AutoSize = true;
            this.lab_WeekendBalance.Location = new System.Drawing.Point(45, 114);
            this.lab_WeekendBalance.Name = "lab_WeekendBalance";
            this.lab_WeekendBalance.Size = new System.Drawing.Size(115, 16);
            this.lab_WeekendBalance.TabIndex = 42;
            this.lab_WeekendBalance.Text = "Weekend_balance";
            // 
            // tb_WeekendBalance
            // 
            this.tb_WeekendBalance.Location = new System.Drawing.Point(301, 111);
            this.tb_WeekendBalance.Name = "tb_WeekendBalance";
            this.tb_WeekendBalance.Size = new System.Drawing.Size(100, 22);
            this.tb_WeekendBalance.TabIndex = 5;
            // 
            // btn_ReadHolidayBalance
            // 
            this.btn_ReadHolidayBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadHolidayBalance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadHolidayBalance.Location = new System.Drawing.Point(418, 69);
            this.btn_ReadHolidayBalance.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadHolidayBalance.Name = "btn_ReadHolidayBalance";
            this.btn_ReadHolidayBalance.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadHolidayBalance.TabIndex = 2;
            this.btn_ReadHolidayBalance.Text = "Read";
            this.btn_ReadHolidayBalance.UseVisualStyleBackColor = true;
            this.btn_ReadHolidayBalance.Click += new System.EventHandler(this.btn_ReadHolidayBalance_Click);
            // 
            // lab_HolidayBalance
            // 
            this.lab_HolidayBalance.AutoSize = true;
            this.lab_HolidayBalance.Location = new System.Drawing.Point(45, 74);
            this.lab_HolidayBalance.Name = "lab_HolidayBalance";
            this.lab_HolidayBalance.Size = new System.Drawing.Size(103, 16);
            this.lab_HolidayBalance.TabIndex = 39;
            this.lab_HolidayBalance.Text = "Holiday_balance";
            // 
            // tb_HolidayBalance
            // 
            this.tb_HolidayBalance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_HolidayBalance.Location = new System.Drawing.Point(301, 71);
            this.tb_HolidayBalance.Name = "tb_HolidayBalance";
            this.tb_HolidayBalance.Size = new System.Drawing.Size(100, 22);
            this.tb_HolidayBalance.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.lab_NormalBalance);
            this.groupBox1.Controls.Add(this.btn_ReadWeekendBalance);
            this.groupBox1.Controls.Add(this.btn_ReadNormalBalance);
            this.groupBox1.Controls.Add(this.tb_WeekendBalance);
            this.groupBox1.Controls.Add(this.lab_WeekendBalance);
            this.groupBox1.Controls.Add(this.tb_NormalBalance);
            this.groupBox1.Controls.Add(this.lab_HolidayBalance);
            this.groupBox1.Controls.Add(this.btn_ReadHolidayBalance);
            this.groupBox1.Controls.Add(this.tb_HolidayBalance);
            this.groupBox1.Location = new System.Drawing.Point(51, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 152);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Balance(lipa)";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.btn_ResetEmergencyCredit);
            this.groupBox2.Controls.Add(this.btn_SetEmergencyCredit);
            this.groupBox2.Controls.Add(this.btn_ReadEmergencyCredit);
            this.groupBox2.Controls.Add(this.tb_EmergencyCredit);
            this.groupBox2.Controls.Add(this.lab_EmergencyCredit);
            this.groupBox2.Location = new System.Drawing.Point(51, 376);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(540, 67);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Emergency credit(lipa)";
            // 
            // btn_ResetEmergencyCredit
            // 
            this.btn_ResetEmergencyCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ResetEmergencyCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ResetEmergencyCredit.Location = new System.Drawing.Point(479, 36);
            this.btn_ResetEmergencyCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ResetEmergencyCredit.Name = "btn_ResetEmergencyCredit";
            this.btn_ResetEmergencyCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_ResetEmergencyCredit.TabIndex = 52;
            this.btn_ResetEmergencyCredit.Text = "Reset";
            this.btn_ResetEmergencyCredit.UseVisualStyleBackColor = true;
            this.btn_ResetEmergencyCredit.Visible = false;
            // 
            // btn_SetEmergencyCredit
            // 
            this.btn_SetEmergencyCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetEmergencyCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetEmergencyCredit.Location = new System.Drawing.Point(479, 11);
            this.btn_SetEmergencyCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetEmergencyCredit.Name = "btn_SetEmergencyCredit";
            this.btn_SetEmergencyCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_SetEmergencyCredit.TabIndex = 51;
            this.btn_SetEmergencyCredit.Text = "Set";
            this.btn_SetEmergencyCredit.UseVisualStyleBackColor = true;
            this.btn_SetEmergencyCredit.Visible = false;
            // 
            // btn_ReadEmergencyCredit
            // 
            this.btn_ReadEmergencyCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEmergencyCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadEmergencyCredit.Location = new System.Drawing.Point(418, 24);
            this.btn_ReadEmergencyCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEmergencyCredit.Name = "btn_ReadEmergencyCredit";
            this.btn_ReadEmergencyCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadEmergencyCredit.TabIndex = 0;
            this.btn_ReadEmergencyCredit.Text = "Read";
            this.btn_ReadEmergencyCredit.UseVisualStyleBackColor = true;
            this.btn_ReadEmergencyCredit.Click += new System.EventHandler(this.btn_ReadEmergencyCredit_Click);
            // 
            // tb_EmergencyCredit
            // 
            this.tb_EmergencyCredit.Location = new System.Drawing.Point(301, 26);
            this.tb_EmergencyCredit.Name = "tb_EmergencyCredit";
            this.tb_EmergencyCredit.Size = new System.Drawing.Size(100, 22);
            this.tb_EmergencyCredit.TabIndex = 1;
            // 
            // lab_EmergencyCredit
            // 
            this.lab_EmergencyCredit.AutoSize = true;
            this.lab_EmergencyCredit.Location = new System.Drawing.Point(45, 29);
            this.lab_EmergencyCredit.Name = "lab_EmergencyCredit";
            this.lab_EmergencyCredit.Size = new System.Drawing.Size(188, 16);
            this.lab_EmergencyCredit.TabIndex = 0;
            this.lab_EmergencyCredit.Text = "Initial limit for emergency credit";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.btn_ReadNormalAccount);
            this.groupBox3.Controls.Add(this.btn_ReadWeekendAccount);
            this.groupBox3.Controls.Add(this.btn_ReadHolidayAccount);
            this.groupBox3.Controls.Add(this.tb_NormalAccount);
            this.groupBox3.Controls.Add(this.lab_NormalAccount);
            this.groupBox3.Controls.Add(this.tb_WeekendAccount);
            this.groupBox3.Controls.Add(this.lab_WeekendAccount);
            this.groupBox3.Controls.Add(this.tb_HolidayAccount);
            this.groupBox3.Controls.Add(this.lab_HolidayAccount);
            this.groupBox3.Location = new System.Drawing.Point(51, 212);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(540, 152);
            this.groupBox3.TabIndex = 49;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Account(lipa)";
            // 
            // btn_ReadNormalAccount
            // 
            this.btn_ReadNormalAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNormalAccount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNormalAccount.Location = new System.Drawing.Point(418, 27);
            this.btn_ReadNormalAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNormalAccount.Name = "btn_ReadNormalAccount";
            this.btn_ReadNormalAccount.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadNormalAccount.TabIndex = 0;
            this.btn_ReadNormalAccount.Text = "Read";
            this.btn_ReadNormalAccount.UseVisualStyleBackColor = true;
            this.btn_ReadNormalAccount.Click += new System.EventHandler(this.btn_ReadNormalAccount_Click);
            // 
            // btn_ReadWeekendAccount
            // 
            this.btn_ReadWeekendAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadWeekendAccount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadWeekendAccount.Location = new System.Drawing.Point(418, 115);
            this.btn_ReadWeekendAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadWeekendAccount.Name = "btn_ReadWeekendAccount";
            this.btn_ReadWeekendAccount.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadWeekendAccount.TabIndex = 4;
            this.btn_ReadWeekendAccount.Text = "Read";
            this.btn_ReadWeekendAccount.UseVisualStyleBackColor = true;
            this.btn_ReadWeekendAccount.Click += new System.EventHandler(this.btn_ReadWeekendAccount_Click);
            // 
            // btn_ReadHolidayAccount
            // 
            this.btn_ReadHolidayAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadHolidayAccount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadHolidayAccount.Location = new System.Drawing.Point(418, 71);
            this.btn_ReadHolidayAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadHolidayAccount.Name = "btn_ReadHolidayAccount";
            this.btn_ReadHolidayAccount.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadHolidayAccount.TabIndex = 2;
            this.btn_ReadHolidayAccount.Text = "Read";
            this.btn_ReadHolidayAccount.UseVisualStyleBackColor = true;
            this.btn_ReadHolidayAccount.Click += new System.EventHandler(this.btn_ReadHolidayAccount_Click);
            // 
            // tb_NormalAccount
            // 
            this.tb_NormalAccount.Location = new System.Drawing.Point(301, 29);
            this.tb_NormalAccount.Name = "tb_NormalAccount";
            this.tb_NormalAccount.Size = new System.Drawing.Size(100, 22);
            this.tb_NormalAccount.TabIndex = 1;
            // 
            // lab_NormalAccount
            // 
            this.lab_NormalAccount.AutoSize = true;
            this.lab_NormalAccount.Location = new System.Drawing.Point(45, 32);
            this.lab_NormalAccount.Name = "lab_NormalAccount";
            this.lab_NormalAccount.Size = new System.Drawing.Size(244, 16);
            this.lab_NormalAccount.TabIndex = 4;
            this.lab_NormalAccount.Text = "Accumulative recharge weekday account";
            // 
            // tb_WeekendAccount
            // 
            this.tb_WeekendAccount.Location = new System.Drawing.Point(301, 117);
            this.tb_WeekendAccount.Name = "tb_WeekendAccount";
            this.tb_WeekendAccount.Size = new System.Drawing.Size(100, 22);
            this.tb_WeekendAccount.TabIndex = 5;
            // 
            // lab_WeekendAccount
            // 
            this.lab_WeekendAccount.AutoSize = true;
            this.lab_WeekendAccount.Location = new System.Drawing.Point(45, 120);
            this.lab_WeekendAccount.Name = "lab_WeekendAccount";
            this.lab_WeekendAccount.Size = new System.Drawing.Size(244, 16);
            this.lab_WeekendAccount.TabIndex = 2;
            this.lab_WeekendAccount.Text = "Accumulative recharge weekend account";
            // 
            // tb_HolidayAccount
            // 
            this.tb_HolidayAccount.Location = new System.Drawing.Point(301, 73);
            this.tb_HolidayAccount.Name = "tb_HolidayAccount";
            this.tb_HolidayAccount.Size = new System.Drawing.Size(100, 22);
            this.tb_HolidayAccount.TabIndex = 3;
            // 
            // lab_HolidayAccount
            // 
            this.lab_HolidayAccount.AutoSize = true;
            this.lab_HolidayAccount.Location = new System.Drawing.Point(45, 76);
            this.lab_HolidayAccount.Name = "lab_HolidayAccount";
            this.lab_HolidayAccount.Size = new System.Drawing.Size(234, 16);
            this.lab_HolidayAccount.TabIndex = 0;
            this.lab_HolidayAccount.Text = "Accumulative recharge holiday account";
            // 
            // CrotPrepayAccountForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CrotPrepayAccountForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
