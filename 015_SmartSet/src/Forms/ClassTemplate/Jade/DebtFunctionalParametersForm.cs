/*
 * Provides a Windows Forms screen for reading and writing a meter's debt parameters: name, amount,
 * recovery type, recovery time, frequency, collection time, recovery amount, vend percentage and
 * rate cap. Every parameter follows the same path. A click handler brackets the work with
 * Global.Start and Global.End. For writes, a Check method validates the input first. A Read method
 * asks the shared parameters object to fetch the value through the DLMS operator, and a Show
 * method copies the result into its control. A Fill method copies the control back into that
 * object before its Set call. The recovery-type combo decides which sub-panels are visible. The
 * bulk Read and Set buttons use that visibility to decide which optional parameters they touch.
 */
namespace SmartSet.Forms.ClassTemplate.Jade
{
    using CustomDateTimeCtrl;
    using SmartSet.Common.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form holding one row per parameter, each with a Read and a Set button, plus bulk Read, Set
    /// and Exit buttons along the bottom.
    /// </summary>
    public class DebtFunctionalParametersForm : BasicForm
    {
        /// <summary>
        /// Connection used for every read and write; its GetClassDLMS.ErrorMessage supplies the
        /// text shown after a failed operation.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Shared model that Read calls fill and Fill methods overwrite; when it is null, every
        /// Read, Show, Set and Fill method does nothing, and Read and Set return false without any
        /// status message.
        /// </summary>
        private DebtFunctionalParametersClass debtFunctionalParametersClass;
        private IContainer components;
        private Panel panel1;
        private Button btn_exit;
        private Button btn_read;
        private Button btn_Set;
        private GroupBox groupBox1;
        private Label lab_DebtName;
        private TextBox tb_DebtName;
        protected Button btn_ReadDebtName;
        protected Button btn_SetDebtName;
        protected Button btn_ReadDebtRecoveryType;
        protected Button btn_SetDebtRecoveryType;
        private Label lab_DebtRecoveryType;
        protected Button btn_ReadDebtAmount;
        protected Button btn_SetDebtAmount;
        private TextBox tb_DebtAmount;
        private Label lab_DebtAmount;
        private ComboBox cb_DebtRecoveryType;
        private Label lab_DebtRecoveryTime;
        protected Button btn_ReadDebtRecoveryAmount;
        protected Button btn_SetDebtRecoveryAmount;
        private TextBox tb_DebtRecoveryAmount;
        private Label lab_DebtRecoveryAmount;
        protected Button btn_ReadDebtRecoveryCollectionTime;
        protected Button btn_SetDebtRecoveryCollectionTime;
        private TextBox tb_DebtRecoveryCollectionTime;
        private Label lab_DebtRecoveryCollectionTime;
        private ComboBox cb_DebtRecoveryFequency;
        protected Button btn_ReadDebtRecoveryFequency;
        protected Button btn_SetDebtRecoveryFequency;
        private Label lab_DebtRecoveryFequency;
        protected Button btn_ReadDebtRecoveryTime;
        protected Button btn_SetDebtRecoveryTime;
        protected Button btn_ReadDebtRecoveryVendPercentage;
        protected Button btn_SetDebtRecoveryVendPercentage;
        private TextBox tb_DebtRecoveryVendPercentage;
        private Label lab_DebtRecoveryVendPercentage;
        protected Button btn_ReadDebtRecoveryRateCap;
        protected Button btn_SetDebtRecoveryRateCap;
        private TextBox tb_DebtRecoveryRateCap;
        private Label lab_DebtRecoveryRateCap;
        private Panel panel2;
        private Panel pnl_CatchUpBased;
        private Panel pnl_TimeBased;
        private Panel pnl_PaymentBased;
        private Panel pnl_NotTimeBased;
        private CustomDateTimeControl cdt_DebtRecoveryTime;

        /// <summary>
        /// Builds only the controls; both collaborators stay null, so the parameter buttons
        /// silently do nothing on a form created this way.
        /// </summary>
        public DebtFunctionalParametersForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both collaborators must be supplied here, because no other member of the form assigns
        /// them.
        /// </summary>
        public DebtFunctionalParametersForm(DebtFunctionalParametersClass debtFunctionalParameters, BLL.DLMSOperator dlms)
        {
            this.InitializeComponent();
            this.dlmsOper = dlms;
            this.debtFunctionalParametersClass = debtFunctionalParameters;
        }

        /// <summary>
        /// Closing is delegated to the base class delegate; nothing happens if no delegate is
        /// attached.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// Template for every single-parameter Read handler: Start runs before the read, and End
        /// runs in finally so it still runs after an exception. Any exception, for example from the
        /// connection, is turned into an error status line instead of escaping the event.
        /// </summary>
        private void btn_ReadDebtName_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtName();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Returns true only when the model read succeeds; the control is refreshed before the
        /// success message is shown. On a failed read the status line combines the label text, the
        /// failure word and the operator's last error message.
        /// </summary>
        private bool ReadDebtName()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtName(this.dlmsOper))
                {
                    this.ShowDebtName();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtName.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtName.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The model holds the name as an octet string, so it is converted to text for the text box
        /// through the Global helper.
        /// </summary>
        private void ShowDebtName()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.tb_DebtName.Text = Global.OctetStringToString(this.debtFunctionalParametersClass.Debt_name);
            }
        }

        /// <summary>
        /// Template for the Set handlers: validation runs first, and when it fails no write is
        /// attempted. The same exception-to-status and finally-End pattern applies as for Read.
        /// </summary>
        private void btn_SetDebtName_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtNameValid())
                {
                    this.SetDebtName();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Rejects only an empty box; the user gets a dialog naming the field, and focus moves back
        /// to the box for correction.
        /// </summary>
        private bool CheckDebtNameValid()
        {
            if (string.IsNullOrEmpty(this.tb_DebtName.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_DebtName.Text);
                this.tb_DebtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fill must come before the model's Set call, because the Set call sends whatever the
        /// model holds at that moment.
        /// </summary>
        private bool SetDebtName()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtName();
                if (this.debtFunctionalParametersClass.SetDebtName(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtName.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtName.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Reverse of ShowDebtName: the text is converted back to an octet string through the
        /// Global helper before the write.
        /// </summary>
        private void FillDebtName()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.debtFunctionalParametersClass.Debt_name = Global.StringToOctetString(this.tb_DebtName.Text);
            }
        }

        /// <summary>
        /// Reads the debt amount using the shared read template.
        /// </summary>
        private void btn_ReadDebtAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtAmount();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the debt amount.
        /// </summary>
        private bool ReadDebtAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtAmount(this.dlmsOper))
                {
                    this.ShowDebtAmount();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtAmount.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtAmount.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The amount is shown with the default ToString formatting of the model value.
        /// </summary>
        private void ShowDebtAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.tb_DebtAmount.Text = this.debtFunctionalParametersClass.Debt_amount.ToString();
            }
        }

        /// <summary>
        /// Writes the debt amount only after CheckDebtAmountValid passes.
        /// </summary>
        private void btn_SetDebtAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtAmountValid())
                {
                    this.SetDebtAmount();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same Fill-then-Set order as SetDebtName.
        /// </summary>
        private bool SetDebtAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtAmount();
                if (this.debtFunctionalParametersClass.SetDebtAmount(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtAmount.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtAmount.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Convert.ToInt32 parses the box text, so "1500" becomes 1500. Text such as "-" or a value
        /// above Int32.MaxValue throws here, and the exception becomes the click handler's error
        /// status, so no write is sent.
        /// </summary>
        private void FillDebtAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.debtFunctionalParametersClass.Debt_amount = Convert.ToInt32(this.tb_DebtAmount.Text);
            }
        }

        /// <summary>
        /// Checks only for emptiness; numeric format problems surface later as a parse exception in
        /// FillDebtAmount.
        /// </summary>
        private bool CheckDebtAmountValid()
        {
            if (string.IsNullOrEmpty(this.tb_DebtAmount.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_DebtAmount.Text);
                this.tb_DebtAmount.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the recovery type; a successful read also changes the selected combo item, which
        /// fires the panel-visibility handler.
        /// </summary>
        private void btn_ReadDebtRecoveryType_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtRecoveryType();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the recovery type.
        /// </summary>
        private bool ReadDebtRecoveryType()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtRecoveryType(this.dlmsOper))
                {
                    this.ShowDebtRecoveryType();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryType.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryType.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The byte value is used as a combo index when one exists. For example, a value of 1
        /// selects "(1)Payment/Percentage based". A value of 5 exceeds the three items, so the raw
        /// number "5" is written into the combo's text instead of selecting an item.
        /// </summary>
        private void ShowDebtRecoveryType()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                byte debt_recovery_type = this.debtFunctionalParametersClass.Debt_recovery_type;
                if (debt_recovery_type < this.cb_DebtRecoveryType.Items.Count)
                {
                    this.cb_DebtRecoveryType.SelectedIndex = debt_recovery_type;
                }
                else
                {
                    this.cb_DebtRecoveryType.Text = debt_recovery_type.ToString();
                }
            }
        }

        /// <summary>
        /// Writes the recovery type only after a combo item is selected.
        /// </summary>
        private void btn_SetDebtRecoveryType_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtRecoveryTypeValid())
                {
                    this.SetDebtRecoveryType();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, including when only raw text was placed in
        /// the box. The check blocks that case, which keeps the byte cast in FillDebtRecoveryType
        /// from receiving a negative index.
        /// </summary>
        private bool CheckDebtRecoveryTypeValid()
        {
            if (this.cb_DebtRecoveryType.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_DebtRecoveryType.Text);
                this.cb_DebtRecoveryType.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters.
        /// </summary>
        private bool SetDebtRecoveryType()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtRecoveryType();
                if (this.debtFunctionalParametersClass.SetDebtRecoveryType(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryType.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryType.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The item position becomes the stored code, so the item order in InitializeComponent must
        /// match the numeric codes shown in each item's prefix.
        /// </summary>
        private void FillDebtRecoveryType()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.debtFunctionalParametersClass.Debt_recovery_type = (byte) this.cb_DebtRecoveryType.SelectedIndex;
            }
        }

        /// <summary>
        /// Reads the recovery time using the shared read template.
        /// </summary>
        private void btn_ReadDebtRecoveryTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtRecoveryTime();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the recovery time.
        /// </summary>
        private bool ReadDebtRecoveryTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtRecoveryTime(this.dlmsOper))
                {
                    this.ShowDebtRecoveryTime();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryTime.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Copies the seven date-time fields one by one into the picker's own CustomDateTime type.
        /// A new value is assigned to the control's property instead of editing its fields in
        /// place.
        /// </summary>
        private void ShowDebtRecoveryTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                CustomDateTime customDateTime = new CustomDateTime {
                    Year = this.debtFunctionalParametersClass.Debt_recovery_time.Year,
                    Month = this.debtFunctionalParametersClass.Debt_recovery_time.Month,
                    Dayofmonth = this.debtFunctionalParametersClass.Debt_recovery_time.Dayofmonth,
                    Dayofweek = this.debtFunctionalParametersClass.Debt_recovery_time.Dayofweek,
                    Hour = this.debtFunctionalParametersClass.Debt_recovery_time.Hour,
                    Minute = this.debtFunctionalParametersClass.Debt_recovery_time.Minute,
                    Seconds = this.debtFunctionalParametersClass.Debt_recovery_time.Seconds
                };
                this.cdt_DebtRecoveryTime.CustomDateTime = customDateTime;
            }
        }

        /// <summary>
        /// No validation step is run before this write; whatever the date-time picker currently
        /// holds is sent.
        /// </summary>
        private void btn_SetDebtRecoveryTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetDebtRecoveryTime();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters.
        /// </summary>
        private bool SetDebtRecoveryTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtRecoveryTime();
                if (this.debtFunctionalParametersClass.SetDebtRecoveryTime(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryTime.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Two CustomDateTime types are in scope, the picker's one and the DLMS one, so the target
        /// is fully qualified. The seven fields pass in the same order that ShowDebtRecoveryTime
        /// reads them.
        /// </summary>
        private void FillDebtRecoveryTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                CustomDateTime customDateTime = this.cdt_DebtRecoveryTime.CustomDateTime;
                Melsazo.DLMS.CustomDateTime time = new Melsazo.DLMS.CustomDateTime(customDateTime.Year, customDateTime.Month, customDateTime.Dayofmonth, customDateTime.Dayofweek, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds);
                this.debtFunctionalParametersClass.Debt_recovery_time = time;
            }
        }

        /// <summary>
        /// Reads the recovery frequency; its row sits on the time-based panel.
        /// </summary>
        private void btn_ReadDebtRecoveryFequency_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtRecoveryFequency();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the recovery frequency.
        /// </summary>
        private bool ReadDebtRecoveryFequency()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtRecoveryFequency(this.dlmsOper))
                {
                    this.ShowDebtRecoveryFequency();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryFequency.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryFequency.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Mirrors ShowDebtRecoveryType over the five frequency items. A value of 3 selects "(3)Per
        /// Month"; a value of 7 is out of range and is shown as the text "7".
        /// </summary>
        private void ShowDebtRecoveryFequency()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                byte debt_recovery_frequency = this.debtFunctionalParametersClass.Debt_recovery_frequency;
                if (debt_recovery_frequency < this.cb_DebtRecoveryFequency.Items.Count)
                {
                    this.cb_DebtRecoveryFequency.SelectedIndex = debt_recovery_frequency;
                }
                else
                {
                    this.cb_DebtRecoveryFequency.Text = debt_recovery_frequency.ToString();
                }
            }
        }

        /// <summary>
        /// Writes the recovery frequency only after a combo item is selected.
        /// </summary>
        private void btn_SetDebtRecoveryFequency_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtRecoveryFequencyValid())
                {
                    this.SetDebtRecoveryFequency();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same selection rule as CheckDebtRecoveryTypeValid, applied to the frequency combo.
        /// </summary>
        private bool CheckDebtRecoveryFequencyValid()
        {
            if (this.cb_DebtRecoveryFequency.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_DebtRecoveryFequency.Text);
                this.cb_DebtRecoveryFequency.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters.
        /// </summary>
        private bool SetDebtRecoveryFequency()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtRecoveryFequency();
                if (this.debtFunctionalParametersClass.SetDebtRecoveryFequency(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryFequency.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryFequency.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Stores the item position as the code, as FillDebtRecoveryType does.
        /// </summary>
        private void FillDebtRecoveryFequency()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.debtFunctionalParametersClass.Debt_recovery_frequency = (byte) this.cb_DebtRecoveryFequency.SelectedIndex;
            }
        }

        /// <summary>
        /// Reads the collection time; its row sits on the time-based panel.
        /// </summary>
        private void btn_ReadDebtRecoveryCollectionTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtRecoveryCollectionTime();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the collection time.
        /// </summary>
        private bool ReadDebtRecoveryCollectionTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtRecoveryCollectionTime(this.dlmsOper))
                {
                    this.ShowDebtRecoveryCollectionTime();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryCollectionTime.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryCollectionTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The value is shown as a plain number; the label marks the unit as minutes.
        /// </summary>
        private void ShowDebtRecoveryCollectionTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.tb_DebtRecoveryCollectionTime.Text = this.debtFunctionalParametersClass.Debt_recovery_collection_time.ToString();
            }
        }

        /// <summary>
        /// Writes the collection time only after the box is non-empty.
        /// </summary>
        private void btn_SetDebtRecoveryCollectionTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtRecoveryCollectionTimeValid())
                {
                    this.SetDebtRecoveryCollectionTime();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters.
        /// </summary>
        private bool SetDebtRecoveryCollectionTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtRecoveryCollectionTime();
                if (this.debtFunctionalParametersClass.SetDebtRecoveryCollectionTime(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryCollectionTime.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryCollectionTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The value is parsed as an unsigned 16-bit number, 0 to 65535; "70000" or a negative sign
        /// throws, and the exception becomes the handler's error status.
        /// </summary>
        private void FillDebtRecoveryCollectionTime()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.debtFunctionalParametersClass.Debt_recovery_collection_time = Convert.ToUInt16(this.tb_DebtRecoveryCollectionTime.Text);
            }
        }

        /// <summary>
        /// Checks only for emptiness; range problems surface in the parse.
        /// </summary>
        private bool CheckDebtRecoveryCollectionTimeValid()
        {
            if (string.IsNullOrEmpty(this.tb_DebtRecoveryCollectionTime.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_DebtRecoveryCollectionTime.Text);
                this.tb_DebtRecoveryCollectionTime.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the recovery amount; its row sits on the time-based panel.
        /// </summary>
        private void btn_ReadDebtRecoveryAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtRecoveryAmount();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the recovery amount.
        /// </summary>
        private bool ReadDebtRecoveryAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtRecoveryAmount(this.dlmsOper))
                {
                    this.ShowDebtRecoveryAmount();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryAmount.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryAmount.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The amount is shown with default ToString formatting.
        /// </summary>
        private void ShowDebtRecoveryAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.tb_DebtRecoveryAmount.Text = this.debtFunctionalParametersClass.Debt_recovery_amount.ToString();
            }
        }

        /// <summary>
        /// Writes the recovery amount only after the box is non-empty.
        /// </summary>
        private void btn_SetDebtRecoveryAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtRecoveryAmountValid())
                {
                    this.SetDebtRecoveryAmount();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters.
        /// </summary>
        private bool SetDebtRecoveryAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtRecoveryAmount();
                if (this.debtFunctionalParametersClass.SetDebtRecoveryAmount(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryAmount.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryAmount.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The value is parsed as an unsigned 32-bit number, 0 to 4294967295; text outside that
        /// range, or with a sign, throws before any write.
        /// </summary>
        private void FillDebtRecoveryAmount()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.debtFunctionalParametersClass.Debt_recovery_amount = Convert.ToUInt32(this.tb_DebtRecoveryAmount.Text);
            }
        }

        /// <summary>
        /// Checks only for emptiness.
        /// </summary>
        private bool CheckDebtRecoveryAmountValid()
        {
            if (string.IsNullOrEmpty(this.tb_DebtRecoveryAmount.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_DebtRecoveryAmount.Text);
                this.tb_DebtRecoveryAmount.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the vend percentage; its row sits on the payment-based panel.
        /// </summary>
        private void btn_ReadDebtRecoveryVendPercentage_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtRecoveryVendPercentage();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the vend percentage.
        /// </summary>
        private bool ReadDebtRecoveryVendPercentage()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtRecoveryVendPercentage(this.dlmsOper))
                {
                    this.ShowDebtRecoveryVendPercentage();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryVendPercentage.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryVendPercentage.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The percentage is shown with default ToString formatting.
        /// </summary>
        private void ShowDebtRecoveryVendPercentage()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.tb_DebtRecoveryVendPercentage.Text = this.debtFunctionalParametersClass.Debt_recovery_vend_percentage.ToString();
            }
        }

        /// <summary>
        /// Writes the vend percentage only after the box is non-empty.
        /// </summary>
        private void btn_SetDebtRecoveryVendPercentage_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtRecoveryVendPercentageValid())
                {
                    this.SetDebtRecoveryVendPercentage();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters.
        /// </summary>
        private bool SetDebtRecoveryVendPercentage()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtRecoveryVendPercentage();
                if (this.debtFunctionalParametersClass.SetDebtRecoveryVendPercentage(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryVendPercentage.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryVendPercentage.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The value is parsed as an unsigned 16-bit number, so 0 to 65535 is accepted here and no
        /// narrower bound is applied in this form.
        /// </summary>
        private void FillDebtRecoveryVendPercentage()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.debtFunctionalParametersClass.Debt_recovery_vend_percentage = Convert.ToUInt16(this.tb_DebtRecoveryVendPercentage.Text);
            }
        }

        /// <summary>
        /// Checks only for emptiness.
        /// </summary>
        private bool CheckDebtRecoveryVendPercentageValid()
        {
            if (string.IsNullOrEmpty(this.tb_DebtRecoveryVendPercentage.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_DebtRecoveryVendPercentage.Text);
                this.tb_DebtRecoveryVendPercentage.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the rate cap; its row sits on the catch-up panel.
        /// </summary>
        private void btn_ReadDebtRecoveryRateCap_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadDebtRecoveryRateCap();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as ReadDebtName, applied to the rate cap.
        /// </summary>
        private bool ReadDebtRecoveryRateCap()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                if (this.debtFunctionalParametersClass.ReadDebtRecoveryRateCap(this.dlmsOper))
                {
                    this.ShowDebtRecoveryRateCap();
                    base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryRateCap.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Read + this.lab_DebtRecoveryRateCap.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// A signed model value, so negative caps are shown with a minus sign.
        /// </summary>
        private void ShowDebtRecoveryRateCap()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.tb_DebtRecoveryRateCap.Text = this.debtFunctionalParametersClass.Debt_recovery_rate_cap.ToString();
            }
        }

        /// <summary>
        /// Writes the rate cap only after the box is non-empty.
        /// </summary>
        private void btn_SetDebtRecoveryRateCap_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckDebtRecoveryRateCapValid())
                {
                    this.SetDebtRecoveryRateCap();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters.
        /// </summary>
        private bool SetDebtRecoveryRateCap()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                this.FillDebtRecoveryRateCap();
                if (this.debtFunctionalParametersClass.SetDebtRecoveryRateCap(this.dlmsOper))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryRateCap.Text + " " + Const.S_Succ);
                    return true;
                }
                base.ShowStatusText(Const.S_Set + this.lab_DebtRecoveryRateCap.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void FillDebtRecoveryRateCap()
        {
            if (this.debtFunctionalParametersClass != null)
            {
                // The value is parsed as a signed byte, -128 to 127. For example, "-20" is stored
                // as -20, while "200" throws an overflow exception that becomes the handler's
                // error status.
                this.debtFunctionalParametersClass.Debt_recovery_rate_cap = Convert.ToSByte(this.tb_DebtRecoveryRateCap.Text);
            }
        }

        /// <summary>
        /// Checks only for emptiness.
        /// </summary>
        private bool CheckDebtRecoveryRateCapValid()
        {
            if (string.IsNullOrEmpty(this.tb_DebtRecoveryRateCap.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_DebtRecoveryRateCap.Text);
                this.tb_DebtRecoveryRateCap.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared KeyPress filter wired to the amount, collection time, recovery amount and vend
        /// percentage boxes; the filtering itself is done by Global.CheckNumber.
        /// </summary>
        private void tb_DebtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Rate cap uses the signed variant of the filter, in line with the signed byte parse in
        /// FillDebtRecoveryRateCap.
        /// </summary>
        private void tb_DebtRecoveryRateCap_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckSignedNumber(sender, e);
        }

        /// <summary>
        /// Index 0 shows only the time-based panel. Index 1 shows the not-time-based panel with
        /// both the payment and catch-up rows. Index 2 shows the not-time-based panel with only the
        /// catch-up row. With no selection (-1), the catch-up row is shown as well. Both sub-panels
        /// are docked to the top, so the catch-up row moves up when the payment row is hidden.
        /// </summary>
        private void cb_DebtRecoveryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pnl_TimeBased.Visible = this.cb_DebtRecoveryType.SelectedIndex == 0;
            this.pnl_NotTimeBased.Visible = this.cb_DebtRecoveryType.SelectedIndex != 0;
            this.pnl_CatchUpBased.Visible = this.cb_DebtRecoveryType.SelectedIndex != 0;
            this.pnl_PaymentBased.Visible = this.cb_DebtRecoveryType.SelectedIndex == 1;
        }

        /// <summary>
        /// The visibility handler is called directly, because no SelectedIndexChanged event fires
        /// before the first selection; this puts the panels into the no-selection layout. For one
        /// meter type and subtype combination held in Global, the individual Set buttons for name
        /// and recovery type are hidden.
        /// </summary>
        private void DebtFunctionalParametersForm_Load(object sender, EventArgs e)
        {
            this.cb_DebtRecoveryType_SelectedIndexChanged(sender, e);
            if ((Global.metertype == EN_MeterType.Mt_Opal) && (Global.meterSubType == EN_MeterSubType.ms_DoryHK))
            {
                this.btn_SetDebtName.Visible = false;
                this.btn_SetDebtRecoveryType.Visible = false;
            }
        }

        /// <summary>
        /// Runs the individual read handlers in sequence, passing this button as sender, so Start
        /// and End bracket each read on the bulk button. Each handler catches its own exceptions,
        /// so one failed read does not stop the rest. The five optional parameters are read only
        /// when their Read button is visible; that check is false when the containing panel is
        /// hidden by the recovery-type selection.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            this.btn_ReadDebtName_Click(sender, e);
            this.btn_ReadDebtAmount_Click(sender, e);
            this.btn_ReadDebtRecoveryType_Click(sender, e);
            this.btn_ReadDebtRecoveryTime_Click(sender, e);
            if (this.btn_ReadDebtRecoveryFequency.Visible)
            {
                this.btn_ReadDebtRecoveryFequency_Click(sender, e);
            }
            if (this.btn_ReadDebtRecoveryCollectionTime.Visible)
            {
                this.btn_ReadDebtRecoveryCollectionTime_Click(sender, e);
            }
            if (this.btn_ReadDebtRecoveryAmount.Visible)
            {
                this.btn_ReadDebtRecoveryAmount_Click(sender, e);
            }
            if (this.btn_ReadDebtRecoveryVendPercentage.Visible)
            {
                this.btn_ReadDebtRecoveryVendPercentage_Click(sender, e);
            }
            if (this.btn_ReadDebtRecoveryRateCap.Visible)
            {
                this.btn_ReadDebtRecoveryRateCap_Click(sender, e);
            }
        }

        /// <summary>
        /// Writes name, amount, type and time unconditionally, then each optional parameter whose
        /// Set button is visible. Visibility reflects the combo selection at the time of the click.
        /// Each step validates and catches on its own, so an empty or unparsable field skips just
        /// that write, after its dialog or status message.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            this.btn_SetDebtName_Click(sender, e);
            this.btn_SetDebtAmount_Click(sender, e);
            this.btn_SetDebtRecoveryType_Click(sender, e);
            this.btn_SetDebtRecoveryTime_Click(sender, e);
            if (this.btn_SetDebtRecoveryFequency.Visible)
            {
                this.btn_SetDebtRecoveryFequency_Click(sender, e);
            }
            if (this.btn_SetDebtRecoveryCollectionTime.Visible)
            {
                this.btn_SetDebtRecoveryCollectionTime_Click(sender, e);
            }
            if (this.btn_SetDebtRecoveryAmount.Visible)
            {
                this.btn_SetDebtRecoveryAmount_Click(sender, e);
            }
            if (this.btn_SetDebtRecoveryVendPercentage.Visible)
            {
                this.btn_SetDebtRecoveryVendPercentage_Click(sender, e);
            }
            if (this.btn_SetDebtRecoveryRateCap.Visible)
            {
                this.btn_SetDebtRecoveryRateCap_Click(sender, e);
            }
        }

        /// <summary>
        /// Standard designer disposal: owned components are released only on an explicit Dispose,
        /// then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The time-based and not-time-based panels occupy nearly the same area
        /// and are swapped by visibility. The combo item lists fix the numeric codes used by the
        /// Fill and Show methods. The KeyPress filters and all click, load and selection events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btn_exit = new Button();
            this.btn_read = new Button();
            this.btn_Set = new Button();
            this.groupBox1 = new GroupBox();
            this.cdt_DebtRecoveryTime = new CustomDateTimeControl();
            this.pnl_NotTimeBased = new Panel();
            this.pnl_CatchUpBased = new Panel();
            this.lab_DebtRecoveryRateCap = new Label();
            this.btn_ReadDebtRecoveryRateCap = new Button();
            this.tb_DebtRecoveryRateCap = new TextBox();
            this.btn_SetDebtRecoveryRateCap = new Button();
            this.pnl_PaymentBased = new Panel();
            this.lab_DebtRecoveryVendPercentage = new Label();
            this.tb_DebtRecoveryVendPercentage = new TextBox();
            this.btn_ReadDebtRecoveryVendPercentage = new Button();
            this.btn_SetDebtRecoveryVendPercentage = new Button();
            this.btn_ReadDebtRecoveryTime = new Button();
            this.btn_SetDebtRecoveryTime = new Button();
            this.lab_DebtRecoveryTime = new Label();
            this.cb_DebtRecoveryType = new ComboBox();
            this.btn_ReadDebtRecoveryType = new Button();
            this.btn_SetDebtRecoveryType = new Button();
            this.lab_DebtRecoveryType = new Label();
            this.btn_ReadDebtAmount = new Button();
            this.btn_SetDebtAmount = new Button();
            this.tb_DebtAmount = new TextBox();
            this.lab_DebtAmount = new Label();
            this.btn_ReadDebtName = new Button();
            this.btn_SetDebtName = new Button();
            this.tb_DebtName = new TextBox();
            this.lab_DebtName = new Label();
            this.pnl_TimeBased = new Panel();
            this.lab_DebtRecoveryFequency = new Label();
            this.btn_SetDebtRecoveryFequency = new Button();
            this.btn_ReadDebtRecoveryFequency = new Button();
            this.btn_ReadDebtRecoveryAmount = new Button();
            this.cb_DebtRecoveryFequency = new ComboBox();
            this.btn_SetDebtRecoveryAmount = new Button();
            this.lab_DebtRecoveryCollectionTime = new Label();
            this.tb_DebtRecoveryAmount = new TextBox();
            this.tb_DebtRecoveryCollectionTime = new TextBox();
            this.lab_DebtRecoveryAmount = new Label();
            this.btn_SetDebtRecoveryCollectionTime = new Button();
            this.btn_ReadDebtRecoveryCollectionTime = new Button();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_NotTimeBased.SuspendLayout();
            this.pnl_CatchUpBased.SuspendLayout();
            this.pnl_PaymentBased.SuspendLayout();
            this.pnl_TimeBased.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 528);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 12;
            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_exit.Location = new System.Drawing.Point(0x20f, 4);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(0x6f, 0x26);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            this.btn_read.Anchor = AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_read.Location = new System.Drawing.Point(0x125, 4);
            this.btn_read.Margin = new Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(0x6f, 0x26);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Anchor = AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_Set.Location = new System.Drawing.Point(0x19a, 4);
            this.btn_Set.Margin = new Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(0x6f, 0x26);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.groupBox1.Anchor = AnchorStyles.None;
            this.groupBox1.Controls.Add(this.cdt_DebtRecoveryTime);
            this.groupBox1.Controls.Add(this.pnl_NotTimeBased);
            this.groupBox1.Controls.Add(this.btn_ReadDebtRecoveryTime);
            this.groupBox1.Controls.Add(this.btn_SetDebtRecoveryTime);
            this.groupBox1.Controls.Add(this.lab_DebtRecoveryTime);
            this.groupBox1.Controls.Add(this.cb_DebtRecoveryType);
            this.groupBox1.Controls.Add(this.btn_ReadDebtRecoveryType);
            this.groupBox1.Controls.Add(this.btn_SetDebtRecoveryType);
            this.groupBox1.Controls.Add(this.lab_DebtRecoveryType);
            this.groupBox1.Controls.Add(this.btn_ReadDebtAmount);
            this.groupBox1.Controls.Add(this.btn_SetDebtAmount);
            this.groupBox1.Controls.Add(this.tb_DebtAmount);
            this.groupBox1.Controls.Add(this.lab_DebtAmount);
            this.groupBox1.Controls.Add(this.btn_ReadDebtName);
            this.groupBox1.Controls.Add(this.btn_SetDebtName);
            this.groupBox1.Controls.Add(this.tb_DebtName);
            this.groupBox1.Controls.Add(this.lab_DebtName);
            this.groupBox1.Controls.Add(this.pnl_TimeBased);
            this.groupBox1.Location = new System.Drawing.Point(0x23, 0x54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x238, 0x166);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Debt functional parameters";
            this.cdt_DebtRecoveryTime.AutoSize = true;
            this.cdt_DebtRecoveryTime.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cdt_DebtRecoveryTime.IsPersian = false;
            this.cdt_DebtRecoveryTime.Location = new System.Drawing.Point(0x52, 0xac);
            this.cdt_DebtRecoveryTime.Margin = new Padding(3, 4, 3, 4);
            this.cdt_DebtRecoveryTime.MaxDay = 0x1f;
            this.cdt_DebtRecoveryTime.Name = "cdt_DebtRecoveryTime";
            this.cdt_DebtRecoveryTime.ShowDay = true;
            this.cdt_DebtRecoveryTime.ShowMonth = true;
            this.cdt_DebtRecoveryTime.ShowWeek = true;
            this.cdt_DebtRecoveryTime.ShowYear = true;
            this.cdt_DebtRecoveryTime.Size = new System.Drawing.Size(0x145, 0x26);
            this.cdt_DebtRecoveryTime.TabIndex = 14;
            this.pnl_NotTimeBased.Controls.Add(this.pnl_CatchUpBased);
            this.pnl_NotTimeBased.Controls.Add(this.pnl_PaymentBased);
            this.pnl_NotTimeBased.Location = new System.Drawing.Point(0x19, 0xe8);
            this.pnl_NotTimeBased.Name = "pnl_NotTimeBased";
            this.pnl_NotTimeBased.Size = new System.Drawing.Size(0x207, 0x44);
            this.pnl_NotTimeBased.TabIndex = 0x39;
            this.pnl_CatchUpBased.Controls.Add(this.lab_DebtRecoveryRateCap);
            this.pnl_CatchUpBased.Controls.Add(this.btn_ReadDebtRecoveryRateCap);
            this.pnl_CatchUpBased.Controls.Add(this.tb_DebtRecoveryRateCap);
            this.pnl_CatchUpBased.Controls.Add(this.btn_SetDebtRecoveryRateCap);
            this.pnl_CatchUpBased.Dock = DockStyle.Top;
            this.pnl_CatchUpBased.Location = new System.Drawing.Point(0, 0x1f);
            this.pnl_CatchUpBased.Name = "pnl_CatchUpBased";
            this.pnl_CatchUpBased.Size = new System.Drawing.Size(0x207, 0x1f);
            this.pnl_CatchUpBased.TabIndex = 0x36;
            this.lab_DebtRecoveryRateCap.AutoSize = true;
            this.lab_DebtRecoveryRateCap.Location = new System.Drawing.Point(3, 7);
            this.lab_DebtRecoveryRateCap.Name = "lab_DebtRecoveryRateCap";
            this.lab_DebtRecoveryRateCap.Size = new System.Drawing.Size(0x93, 0x10);
            this.lab_DebtRecoveryRateCap.TabIndex = 50;
            this.lab_DebtRecoveryRateCap.Text = "Debt_recovery_rate_cap";
            this.btn_ReadDebtRecoveryRateCap.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtRecoveryRateCap.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtRecoveryRateCap.Location = new System.Drawing.Point(0x197, 2);
            this.btn_ReadDebtRecoveryRateCap.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtRecoveryRateCap.Name = "btn_ReadDebtRecoveryRateCap";
            this.btn_ReadDebtRecoveryRateCap.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtRecoveryRateCap.TabIndex = 0x34;
            this.btn_ReadDebtRecoveryRateCap.Tag = "1";
            this.btn_ReadDebtRecoveryRateCap.Text = "Read";
            this.btn_ReadDebtRecoveryRateCap.UseVisualStyleBackColor = true;
            this.btn_ReadDebtRecoveryRateCap.Click += new EventHandler(this.btn_ReadDebtRecoveryRateCap_Click);
            this.tb_DebtRecoveryRateCap.Location = new System.Drawing.Point(0xdb, 4);
            this.tb_DebtRecoveryRateCap.Name = "tb_DebtRecoveryRateCap";
            this.tb_DebtRecoveryRateCap.Size = new System.Drawing.Size(160, 0x16);
            this.tb_DebtRecoveryRateCap.TabIndex = 0x33;
            this.tb_DebtRecoveryRateCap.KeyPress += new KeyPressEventHandler(this.tb_DebtRecoveryRateCap_KeyPress);
            this.btn_SetDebtRecoveryRateCap.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtRecoveryRateCap.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtRecoveryRateCap.Location = new System.Drawing.Point(0x1d2, 2);
            this.btn_SetDebtRecoveryRateCap.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtRecoveryRateCap.Name = "btn_SetDebtRecoveryRateCap";
            this.btn_SetDebtRecoveryRateCap.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtRecoveryRateCap.TabIndex = 0x35;
            this.btn_SetDebtRecoveryRateCap.Tag = "2";
            this.btn_SetDebtRecoveryRateCap.Text = "Set";
            this.btn_SetDebtRecoveryRateCap.UseVisualStyleBackColor = true;
            this.btn_SetDebtRecoveryRateCap.Click += new EventHandler(this.btn_SetDebtRecoveryRateCap_Click);
            this.pnl_PaymentBased.Controls.Add(this.lab_DebtRecoveryVendPercentage);
            this.pnl_PaymentBased.Controls.Add(this.tb_DebtRecoveryVendPercentage);
            this.pnl_PaymentBased.Controls.Add(this.btn_ReadDebtRecoveryVendPercentage);
            this.pnl_PaymentBased.Controls.Add(this.btn_SetDebtRecoveryVendPercentage);
            this.pnl_PaymentBased.Dock = DockStyle.Top;
            this.pnl_PaymentBased.Location = new System.Drawing.Point(0, 0);
            this.pnl_PaymentBased.Name = "pnl_PaymentBased";
            this.pnl_PaymentBased.Size = new System.Drawing.Size(0x207, 0x1f);
            this.pnl_PaymentBased.TabIndex = 0x37;
            this.lab_DebtRecoveryVendPercentage.AutoSize = true;
            this.lab_DebtRecoveryVendPercentage.Location = new System.Drawing.Point(3, 7);
            this.lab_DebtRecoveryVendPercentage.Name = "lab_DebtRecoveryVendPercentage";
            this.lab_DebtRecoveryVendPercentage.Size = new System.Drawing.Size(0xc2, 0x10);
            this.lab_DebtRecoveryVendPercentage.TabIndex = 0x2e;
            this.lab_DebtRecoveryVendPercentage.Text = "Debt_recovery_vend_percentage";
            this.tb_DebtRecoveryVendPercentage.Location = new System.Drawing.Point(0xdb, 4);
            this.tb_DebtRecoveryVendPercentage.Name = "tb_DebtRecoveryVendPercentage";
            this.tb_DebtRecoveryVendPercentage.Size = new System.Drawing.Size(160, 0x16);
            this.tb_DebtRecoveryVendPercentage.TabIndex = 0x2f;
            this.tb_DebtRecoveryVendPercentage.KeyPress += new KeyPressEventHandler(this.tb_DebtAmount_KeyPress);
            this.btn_ReadDebtRecoveryVendPercentage.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtRecoveryVendPercentage.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtRecoveryVendPercentage.Location = new System.Drawing.Point(0x197, 2);
            this.btn_ReadDebtRecoveryVendPercentage.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtRecoveryVendPercentage.Name = "btn_ReadDebtRecoveryVendPercentage";
            this.btn_ReadDebtRecoveryVendPercentage.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtRecoveryVendPercentage.TabIndex = 0x30;
            this.btn_ReadDebtRecoveryVendPercentage.Tag = "1";
            this.btn_ReadDebtRecoveryVendPercentage.Text = "Read";
            this.btn_ReadDebtRecoveryVendPercentage.UseVisualStyleBackColor = true;
            this.btn_ReadDebtRecoveryVendPercentage.Click += new EventHandler(this.btn_ReadDebtRecoveryVendPercentage_Click);
            this.btn_SetDebtRecoveryVendPercentage.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtRecoveryVendPercentage.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtRecoveryVendPercentage.Location = new System.Drawing.Point(0x1d2, 2);
            this.btn_SetDebtRecoveryVendPercentage.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtRecoveryVendPercentage.Name = "btn_SetDebtRecoveryVendPercentage";
            this.btn_SetDebtRecoveryVendPercentage.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtRecoveryVendPercentage.TabIndex = 0x31;
            this.btn_SetDebtRecoveryVendPercentage.Tag = "2";
            this.btn_SetDebtRecoveryVendPercentage.Text = "Set";
            this.btn_SetDebtRecoveryVendPercentage.UseVisualStyleBackColor = true;
            this.btn_SetDebtRecoveryVendPercentage.Click += new EventHandler(this.btn_SetDebtRecoveryVendPercentage_Click);
            this.btn_ReadDebtRecoveryTime.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtRecoveryTime.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtRecoveryTime.Location = new System.Drawing.Point(0x1af, 0xb7);
            this.btn_ReadDebtRecoveryTime.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtRecoveryTime.Name = "btn_ReadDebtRecoveryTime";
            this.btn_ReadDebtRecoveryTime.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtRecoveryTime.TabIndex = 0x20;
            this.btn_ReadDebtRecoveryTime.Tag = "1";
            this.btn_ReadDebtRecoveryTime.Text = "Read";
            this.btn_ReadDebtRecoveryTime.UseVisualStyleBackColor = true;
            this.btn_ReadDebtRecoveryTime.Click += new EventHandler(this.btn_ReadDebtRecoveryTime_Click);
            this.btn_SetDebtRecoveryTime.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtRecoveryTime.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtRecoveryTime.Location = new System.Drawing.Point(0x1eb, 0xb7);
            this.btn_SetDebtRecoveryTime.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtRecoveryTime.Name = "btn_SetDebtRecoveryTime";
            this.btn_SetDebtRecoveryTime.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtRecoveryTime.TabIndex = 0x21;
            this.btn_SetDebtRecoveryTime.Tag = "2";
            this.btn_SetDebtRecoveryTime.Text = "Set";
            this.btn_SetDebtRecoveryTime.UseVisualStyleBackColor = true;
            this.btn_SetDebtRecoveryTime.Click += new EventHandler(this.btn_SetDebtRecoveryTime_Click);
            this.lab_DebtRecoveryTime.AutoSize = true;
            this.lab_DebtRecoveryTime.Location = new System.Drawing.Point(0x1c, 0x97);
            this.lab_DebtRecoveryTime.Name = "lab_DebtRecoveryTime";
            this.lab_DebtRecoveryTime.Size = new System.Drawing.Size(0x7a, 0x10);
            this.lab_DebtRecoveryTime.TabIndex = 30;
            this.lab_DebtRecoveryTime.Text = "Debt_recovery_time";
            this.cb_DebtRecoveryType.FormattingEnabled = true;
            this.cb_DebtRecoveryType.Items.AddRange(new object[] { "(0)Time based", "(1)Payment/Percentage based", "(2)Catch-up based" });
            this.cb_DebtRecoveryType.Location = new System.Drawing.Point(0xf4, 0x6d);
            this.cb_DebtRecoveryType.Name = "cb_DebtRecoveryType";
            this.cb_DebtRecoveryType.Size = new System.Drawing.Size(160, 0x18);
            this.cb_DebtRecoveryType.TabIndex = 0x1d;
            this.cb_DebtRecoveryType.SelectedIndexChanged += new EventHandler(this.cb_DebtRecoveryType_SelectedIndexChanged);
            this.btn_ReadDebtRecoveryType.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtRecoveryType.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtRecoveryType.Location = new System.Drawing.Point(0x1b0, 0x6c);
            this.btn_ReadDebtRecoveryType.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtRecoveryType.Name = "btn_ReadDebtRecoveryType";
            this.btn_ReadDebtRecoveryType.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtRecoveryType.TabIndex = 0x1b;
            this.btn_ReadDebtRecoveryType.Tag = "1";
            this.btn_ReadDebtRecoveryType.Text = "Read";
            this.btn_ReadDebtRecoveryType.UseVisualStyleBackColor = true;
            this.btn_ReadDebtRecoveryType.Click += new EventHandler(this.btn_ReadDebtRecoveryType_Click);
            this.btn_SetDebtRecoveryType.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtRecoveryType.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtRecoveryType.Location = new System.Drawing.Point(0x1eb, 0x6c);
            this.btn_SetDebtRecoveryType.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtRecoveryType.Name = "btn_SetDebtRecoveryType";
            this.btn_SetDebtRecoveryType.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtRecoveryType.TabIndex = 0x1c;
            this.btn_SetDebtRecoveryType.Tag = "2";
            this.btn_SetDebtRecoveryType.Text = "Set";
            this.btn_SetDebtRecoveryType.UseVisualStyleBackColor = true;
            this.btn_SetDebtRecoveryType.Click += new EventHandler(this.btn_SetDebtRecoveryType_Click);
            this.lab_DebtRecoveryType.AutoSize = true;
            this.lab_DebtRecoveryType.Location = new System.Drawing.Point(0x1c, 0x71);
            this.lab_DebtRecoveryType.Name = "lab_DebtRecoveryType";
            this.lab_DebtRecoveryType.Size = new System.Drawing.Size(0x7a, 0x10);
            this.lab_DebtRecoveryType.TabIndex = 0x19;
            this.lab_DebtRecoveryType.Text = "Debt_recovery_type";
            this.btn_ReadDebtAmount.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtAmount.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtAmount.Location = new System.Drawing.Point(0x1b0, 70);
            this.btn_ReadDebtAmount.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtAmount.Name = "btn_ReadDebtAmount";
            this.btn_ReadDebtAmount.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtAmount.TabIndex = 0x17;
            this.btn_ReadDebtAmount.Tag = "1";
            this.btn_ReadDebtAmount.Text = "Read";
            this.btn_ReadDebtAmount.UseVisualStyleBackColor = true;
            this.btn_ReadDebtAmount.Click += new EventHandler(this.btn_ReadDebtAmount_Click);
            this.btn_SetDebtAmount.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtAmount.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtAmount.Location = new System.Drawing.Point(0x1eb, 70);
            this.btn_SetDebtAmount.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtAmount.Name = "btn_SetDebtAmount";
            this.btn_SetDebtAmount.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtAmount.TabIndex = 0x18;
            this.btn_SetDebtAmount.Tag = "2";
            this.btn_SetDebtAmount.Text = "Set";
            this.btn_SetDebtAmount.UseVisualStyleBackColor = true;
            this.btn_SetDebtAmount.Click += new EventHandler(this.btn_SetDebtAmount_Click);
            this.tb_DebtAmount.Location = new System.Drawing.Point(0xf4, 0x48);
            this.tb_DebtAmount.Name = "tb_DebtAmount";
            this.tb_DebtAmount.Size = new System.Drawing.Size(160, 0x16);
            this.tb_DebtAmount.TabIndex = 0x16;
            this.tb_DebtAmount.KeyPress += new KeyPressEventHandler(this.tb_DebtAmount_KeyPress);
            this.lab_DebtAmount.AutoSize = true;
            this.lab_DebtAmount.Location = new System.Drawing.Point(0x1c, 0x4b);
            this.lab_DebtAmount.Name = "lab_DebtAmount";
            this.lab_DebtAmount.Size = new System.Drawing.Size(0x55, 0x10);
            this.lab_DebtAmount.TabIndex = 0x15;
            this.lab_DebtAmount.Text = "Debt_amount";
            this.btn_ReadDebtName.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtName.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtName.Location = new System.Drawing.Point(0x1b0, 0x20);
            this.btn_ReadDebtName.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtName.Name = "btn_ReadDebtName";
            this.btn_ReadDebtName.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtName.TabIndex = 0x13;
            this.btn_ReadDebtName.Tag = "1";
            this.btn_ReadDebtName.Text = "Read";
            this.btn_ReadDebtName.UseVisualStyleBackColor = true;
            this.btn_ReadDebtName.Click += new EventHandler(this.btn_ReadDebtName_Click);
            this.btn_SetDebtName.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtName.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtName.Location = new System.Drawing.Point(0x1eb, 0x20);
            this.btn_SetDebtName.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtName.Name = "btn_SetDebtName";
            this.btn_SetDebtName.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtName.TabIndex = 20;
            this.btn_SetDebtName.Tag = "2";
            this.btn_SetDebtName.Text = "Set";
            this.btn_SetDebtName.UseVisualStyleBackColor = true;
            this.btn_SetDebtName.Click += new EventHandler(this.btn_SetDebtName_Click);
            this.tb_DebtName.Location = new System.Drawing.Point(0xf4, 0x22);
            this.tb_DebtName.Name = "tb_DebtName";
            this.tb_DebtName.Size = new System.Drawing.Size(160, 0x16);
            this.tb_DebtName.TabIndex = 1;
            this.lab_DebtName.AutoSize = true;
            this.lab_DebtName.Location = new System.Drawing.Point(0x1c, 0x25);
            this.lab_DebtName.Name = "lab_DebtName";
            this.lab_DebtName.Size = new System.Drawing.Size(0x4a, 0x10);
            this.lab_DebtName.TabIndex = 0;
            this.lab_DebtName.Text = "Debt_name";
            this.pnl_TimeBased.Controls.Add(this.lab_DebtRecoveryFequency);
            this.pnl_TimeBased.Controls.Add(this.btn_SetDebtRecoveryFequency);
            this.pnl_TimeBased.Controls.Add(this.btn_ReadDebtRecoveryFequency);
            this.pnl_TimeBased.Controls.Add(this.btn_ReadDebtRecoveryAmount);
            this.pnl_TimeBased.Controls.Add(this.cb_DebtRecoveryFequency);
            this.pnl_TimeBased.Controls.Add(this.btn_SetDebtRecoveryAmount);
            this.pnl_TimeBased.Controls.Add(this.lab_DebtRecoveryCollectionTime);
            this.pnl_TimeBased.Controls.Add(this.tb_DebtRecoveryAmount);
            this.pnl_TimeBased.Controls.Add(this.tb_DebtRecoveryCollectionTime);
            this.pnl_TimeBased.Controls.Add(this.lab_DebtRecoveryAmount);
            this.pnl_TimeBased.Controls.Add(this.btn_SetDebtRecoveryCollectionTime);
            this.pnl_TimeBased.Controls.Add(this.btn_ReadDebtRecoveryCollectionTime);
            this.pnl_TimeBased.Location = new System.Drawing.Point(0x19, 0xe7);
            this.pnl_TimeBased.Name = "pnl_TimeBased";
            this.pnl_TimeBased.Size = new System.Drawing.Size(0x207, 110);
            this.pnl_TimeBased.TabIndex = 0x38;
            this.lab_DebtRecoveryFequency.AutoSize = true;
            this.lab_DebtRecoveryFequency.Location = new System.Drawing.Point(3, 9);
            this.lab_DebtRecoveryFequency.Name = "lab_DebtRecoveryFequency";
            this.lab_DebtRecoveryFequency.Size = new System.Drawing.Size(0x99, 0x10);
            this.lab_DebtRecoveryFequency.TabIndex = 0x22;
            this.lab_DebtRecoveryFequency.Text = "Debt_recovery_frequency";
            this.btn_SetDebtRecoveryFequency.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtRecoveryFequency.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtRecoveryFequency.Location = new System.Drawing.Point(0x1d2, 4);
            this.btn_SetDebtRecoveryFequency.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtRecoveryFequency.Name = "btn_SetDebtRecoveryFequency";
            this.btn_SetDebtRecoveryFequency.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtRecoveryFequency.TabIndex = 0x24;
            this.btn_SetDebtRecoveryFequency.Tag = "2";
            this.btn_SetDebtRecoveryFequency.Text = "Set";
            this.btn_SetDebtRecoveryFequency.UseVisualStyleBackColor = true;
            this.btn_SetDebtRecoveryFequency.Click += new EventHandler(this.btn_SetDebtRecoveryFequency_Click);
            this.btn_ReadDebtRecoveryFequency.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtRecoveryFequency.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtRecoveryFequency.Location = new System.Drawing.Point(0x197, 4);
            this.btn_ReadDebtRecoveryFequency.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtRecoveryFequency.Name = "btn_ReadDebtRecoveryFequency";
            this.btn_ReadDebtRecoveryFequency.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtRecoveryFequency.TabIndex = 0x23;
            this.btn_ReadDebtRecoveryFequency.Tag = "1";
            this.btn_ReadDebtRecoveryFequency.Text = "Read";
            this.btn_ReadDebtRecoveryFequency.UseVisualStyleBackColor = true;
            this.btn_ReadDebtRecoveryFequency.Click += new EventHandler(this.btn_ReadDebtRecoveryFequency_Click);
            this.btn_ReadDebtRecoveryAmount.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtRecoveryAmount.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtRecoveryAmount.Location = new System.Drawing.Point(0x197, 80);
            this.btn_ReadDebtRecoveryAmount.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtRecoveryAmount.Name = "btn_ReadDebtRecoveryAmount";
            this.btn_ReadDebtRecoveryAmount.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtRecoveryAmount.TabIndex = 0x2c;
            this.btn_ReadDebtRecoveryAmount.Tag = "1";
            this.btn_ReadDebtRecoveryAmount.Text = "Read";
            this.btn_ReadDebtRecoveryAmount.UseVisualStyleBackColor = true;
            this.btn_ReadDebtRecoveryAmount.Click += new EventHandler(this.btn_ReadDebtRecoveryAmount_Click);
            this.cb_DebtRecoveryFequency.FormattingEnabled = true;
            this.cb_DebtRecoveryFequency.Items.AddRange(new object[] { "(0)Per Hour ", "(1)Per Day ", "(2)Per Week", "(3)Per Month", "(4)Per Quarter" });
            this.cb_DebtRecoveryFequency.Location = new System.Drawing.Point(0xdb, 5);
            this.cb_DebtRecoveryFequency.Name = "cb_DebtRecoveryFequency";
            this.cb_DebtRecoveryFequency.Size = new System.Drawing.Size(160, 0x18);
            this.cb_DebtRecoveryFequency.TabIndex = 0x25;
            this.btn_SetDebtRecoveryAmount.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtRecoveryAmount.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtRecoveryAmount.Location = new System.Drawing.Point(0x1d2, 80);
            this.btn_SetDebtRecoveryAmount.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtRecoveryAmount.Name = "btn_SetDebtRecoveryAmount";
            this.btn_SetDebtRecoveryAmount.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtRecoveryAmount.TabIndex = 0x2d;
            this.btn_SetDebtRecoveryAmount.Tag = "2";
            this.btn_SetDebtRecoveryAmount.Text = "Set";
            this.btn_SetDebtRecoveryAmount.UseVisualStyleBackColor = true;
            this.btn_SetDebtRecoveryAmount.Click += new EventHandler(this.btn_SetDebtRecoveryAmount_Click);
            this.lab_DebtRecoveryCollectionTime.AutoSize = true;
            this.lab_DebtRecoveryCollectionTime.Location = new System.Drawing.Point(3, 0x2f);
            this.lab_DebtRecoveryCollectionTime.Name = "lab_DebtRecoveryCollectionTime";
            this.lab_DebtRecoveryCollectionTime.Size = new System.Drawing.Size(0xd5, 0x10);
            this.lab_DebtRecoveryCollectionTime.TabIndex = 0x26;
            this.lab_DebtRecoveryCollectionTime.Text = "Debt_recovery_collection_time(min)";
            this.tb_DebtRecoveryAmount.Location = new System.Drawing.Point(0xdb, 0x52);
            this.tb_DebtRecoveryAmount.Name = "tb_DebtRecoveryAmount";
            this.tb_DebtRecoveryAmount.Size = new System.Drawing.Size(160, 0x16);
            this.tb_DebtRecoveryAmount.TabIndex = 0x2b;
            this.tb_DebtRecoveryAmount.KeyPress += new KeyPressEventHandler(this.tb_DebtAmount_KeyPress);
            this.tb_DebtRecoveryCollectionTime.Location = new System.Drawing.Point(0xdb, 0x2c);
            this.tb_DebtRecoveryCollectionTime.Name = "tb_DebtRecoveryCollectionTime";
            this.tb_DebtRecoveryCollectionTime.Size = new System.Drawing.Size(160, 0x16);
            this.tb_DebtRecoveryCollectionTime.TabIndex = 0x27;
            this.tb_DebtRecoveryCollectionTime.KeyPress += new KeyPressEventHandler(this.tb_DebtAmount_KeyPress);
            this.lab_DebtRecoveryAmount.AutoSize = true;
            this.lab_DebtRecoveryAmount.Location = new System.Drawing.Point(3, 0x55);
            this.lab_DebtRecoveryAmount.Name = "lab_DebtRecoveryAmount";
            this.lab_DebtRecoveryAmount.Size = new System.Drawing.Size(140, 0x10);
            this.lab_DebtRecoveryAmount.TabIndex = 0x2a;
            this.lab_DebtRecoveryAmount.Text = "Debt_recovery_amount";
            this.btn_SetDebtRecoveryCollectionTime.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetDebtRecoveryCollectionTime.ForeColor = SystemColors.ControlText;
            this.btn_SetDebtRecoveryCollectionTime.Location = new System.Drawing.Point(0x1d2, 0x2a);
            this.btn_SetDebtRecoveryCollectionTime.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetDebtRecoveryCollectionTime.Name = "btn_SetDebtRecoveryCollectionTime";
            this.btn_SetDebtRecoveryCollectionTime.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_SetDebtRecoveryCollectionTime.TabIndex = 0x29;
            this.btn_SetDebtRecoveryCollectionTime.Tag = "2";
            this.btn_SetDebtRecoveryCollectionTime.Text = "Set";
            this.btn_SetDebtRecoveryCollectionTime.UseVisualStyleBackColor = true;
            this.btn_SetDebtRecoveryCollectionTime.Click += new EventHandler(this.btn_SetDebtRecoveryCollectionTime_Click);
            this.btn_ReadDebtRecoveryCollectionTime.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadDebtRecoveryCollectionTime.ForeColor = SystemColors.ControlText;
            this.btn_ReadDebtRecoveryCollectionTime.Location = new System.Drawing.Point(0x197, 0x2a);
            this.btn_ReadDebtRecoveryCollectionTime.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadDebtRecoveryCollectionTime.Name = "btn_ReadDebtRecoveryCollectionTime";
            this.btn_ReadDebtRecoveryCollectionTime.Size = new System.Drawing.Size(0x35, 0x1a);
            this.btn_ReadDebtRecoveryCollectionTime.TabIndex = 40;
            this.btn_ReadDebtRecoveryCollectionTime.Tag = "1";
            this.btn_ReadDebtRecoveryCollectionTime.Text = "Read";
            this.btn_ReadDebtRecoveryCollectionTime.UseVisualStyleBackColor = true;
            this.btn_ReadDebtRecoveryCollectionTime.Click += new EventHandler(this.btn_ReadDebtRecoveryCollectionTime_Click);
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0x282, 0x210);
            this.panel2.TabIndex = 14;
            base.ClientSize = new System.Drawing.Size(0x282, 0x23e);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "DebtFunctionalParametersForm";
            base.Load += new EventHandler(this.DebtFunctionalParametersForm_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_NotTimeBased.ResumeLayout(false);
            this.pnl_CatchUpBased.ResumeLayout(false);
            this.pnl_CatchUpBased.PerformLayout();
            this.pnl_PaymentBased.ResumeLayout(false);
            this.pnl_PaymentBased.PerformLayout();
            this.pnl_TimeBased.ResumeLayout(false);
            this.pnl_TimeBased.PerformLayout();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
