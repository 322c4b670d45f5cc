/*
 * Edits five values of the credit object: current credit amount, credit type, limit, credit status
 * and preset credit amount. Each value has its own Read and Set buttons, and the form also has
 * form-wide Read and Set buttons. Every click handler wraps its work in SmartSet.Global.Start and
 * End, turns any exception into an error status, and calls a Read helper, or a Check helper
 * followed by a Set helper. A read asks the credit object to fetch a value over dlmsOper and then
 * copies the property into its control. A set copies the control into the property and then asks
 * for the write. On load, DoComponentRights shows or hides each row and the two form-wide buttons
 * according to the credit object's right list.
 */
#region

using System;

#endregion

namespace SmartSet.Forms.ClassTemplate
{
    public partial class CreditBeryl06_EmergencyForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Passed into every credit read and write call. Its GetClassDLMS.ErrorMessage supplies the
        /// reason appended to failure messages.
        /// </summary>
        private BLL.DLMSOperator dlmsOper = null;
        /// <summary>
        /// Holds both the values exchanged with the controls and the right list used by
        /// DoComponentRights. Read calls fill a property and write calls take only dlmsOper, so the
        /// properties are where control values and device calls meet.
        /// </summary>
        private CreditClass creditClass = null;

        /// <summary>
        /// Both arguments are stored as given. Read helpers do nothing when either is null, and set
        /// helpers do nothing when the credit object is null.
        /// </summary>
        public CreditBeryl06_EmergencyForm(CreditClass _creditClass, BLL.DLMSOperator dlms)
        {
            // InitializeComponent runs before the fields are assigned, so nothing it wires up may
            // run during construction. The Load handler that uses creditClass fires later.
            InitializeComponent();
            dlmsOper = dlms;
            creditClass = _creditClass;
        }

        #region Buttons Click

        #region Credit

        /// <summary>
        /// This Start, try, catch, finally shape repeats for every button below. End runs even when
        /// the work throws, and an exception only becomes an error status instead of escaping the
        /// event.
        /// </summary>
        private void btn_ReadCurrentCreditAmount_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadCurrentCreditAmount();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Used by its own button and by btn_read_Click. The text box changes only on a true
        /// return, so a failed read leaves the previous text in place.
        /// </summary>
        private void ReadCurrentCreditAmount()
        {
            // Both objects are required; if either is null the method returns without any status
            // message at all.
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCurrentCreditAmount(dlmsOper) == true)
                {
                    this.tb_CurrentCreditAmount.Text = creditClass.CurrentCreditAmount.ToString();
                    // The message is built from the row label in lower case, for example
                    // Const.S_Read, then "current credit amount", then Const.S_Succ, so renaming a
                    // label changes the messages too.
                    ShowStatusText(Const.S_Read + " " + this.lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    // On a false return the reason is taken from
                    // dlmsOper.GetClassDLMS.ErrorMessage and appended after a colon.
                    ShowStatusText(Const.S_Read + " " + this.lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetCurrentCreditAmount_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                // Validation runs first, so an empty box shows a dialog and nothing is sent.
                if (CheckCurrentCreditAmount() == true)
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Only emptiness is checked: text such as "abc", "1.5" or a single space passes here. It
        /// then makes Convert.ToInt32 throw in the set helper, and the click handler's catch shows
        /// that exception as an error status.
        /// </summary>
        private bool CheckCurrentCreditAmount()
        {
            if (string.IsNullOrEmpty(this.tb_CurrentCreditAmount.Text))
            {
                Common.Forms.DialogForm.Msg("Please fill " + this.lb_CurrentCreditAmount.Text.ToLower());
                // Returning false makes the caller skip the write; inside btn_Set_Click it also
                // stops the remaining checks.
                return false;
            }
            return true;
        }
        private void SetCurrentCreditAmount()
        {
            if (creditClass != null)
            {
                // The value has to be in the property before SetCurrentCreditAmount is called,
                // since that call receives only dlmsOper. Convert.ToInt32 accepts a sign and
                // surrounding spaces, so " -50 " becomes -50, and text beyond the Int32 range
                // throws OverflowException.
                creditClass.CurrentCreditAmount = Convert.ToInt32(this.tb_CurrentCreditAmount.Text);
                if (creditClass.SetCurrentCreditAmount(dlmsOper) == true)
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        private void btn_ReadCreditType_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Used by its own button and by btn_read_Click; the combo changes only after a true
        /// return.
        /// </summary>
        private void ReadCreditType()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCreditType(dlmsOper) == true)
                {
                    // The numeric type is used directly as the combo index, so type 2 selects "(2)
                    // emergency_credit", and the designer's item order 0 to 4 must stay aligned
                    // with the values. A type of 5 or more makes the SelectedIndex setter throw
                    // ArgumentOutOfRangeException, which reaches the click handler's catch.
                    this.cb_CreditType.SelectedIndex = (int)creditClass.CreditType;
                    ShowStatusText(Const.S_Read + " " + this.lb_CreditType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + this.lb_CreditType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetCreditType_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckCreditType() == true)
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// SelectedIndex stays -1 until an item is picked or a read fills it. The combo keeps the
        /// default drop-down style, so typed text that matches no item also leaves -1 and fails
        /// here.
        /// </summary>
        private bool CheckCreditType()
        {
            if (this.cb_CreditType.SelectedIndex < 0)
            {
                Common.Forms.DialogForm.Msg("Please select " + this.lb_CreditType.Text.ToLower());
                return false;
            }
            return true;
        }
        private void SetCreditType()
        {
            if (creditClass != null)
            {
                // The index maps straight back to the value, so picking "(4)
                // consumption_based_credit" stores 4. The check above rules out -1, so the Byte
                // cast only ever sees 0 to 4.
                creditClass.CreditType = (Byte)this.cb_CreditType.SelectedIndex;
                if (creditClass.SetCreditType(dlmsOper) == true)
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_CreditType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_CreditType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadLimit_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Used by its own button and by btn_read_Click; tb_Limit is filled from the Limit property
        /// only after a true return.
        /// </summary>
        private void ReadReadLimit()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadLimit(dlmsOper) == true)
                {
                    this.tb_Limit.Text = creditClass.Limit.ToString();
                    ShowStatusText(Const.S_Read + " " + this.lb_Limit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + this.lb_Limit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetLimit_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckLimit() == true)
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Same emptiness-only rule as the other text rows; non-numeric text is caught later as a
        /// conversion exception.
        /// </summary>
        private bool CheckLimit()
        {
            if (string.IsNullOrEmpty(this.tb_Limit.Text))
            {
                Common.Forms.DialogForm.Msg("Please fill " + this.lb_Limit.Text.ToLower());
                return false;
            }
            return true;
        }
        private void SetLimit()
        {
            if (creditClass != null)
            {
                // Same parsing as the current credit amount: whole numbers only, with an optional
                // sign and surrounding spaces, inside the Int32 range.
                creditClass.Limit = Convert.ToInt32(this.tb_Limit.Text);
                if (creditClass.SetLimit(dlmsOper) == true)
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_Limit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_Limit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadCreditStatus_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Used by its own button and by btn_read_Click; the combo is set only after a true return.
        /// </summary>
        private void ReadCreditStatus()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCreditStatus(dlmsOper) == true)
                {
                    // The status value becomes the combo index, so status 3 selects the "(3) ...
                    // In use ..." entry. A status outside 0 to 4 throws in the SelectedIndex
                    // setter, just as for credit type.
                    this.cb_CreditStatus.SelectedIndex = Convert.ToInt32(creditClass.CreditStatus);
                    ShowStatusText(Const.S_Read + " " + this.lb_CreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + this.lb_CreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetCreditStatus_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckCreditStatus() == true)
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// A status must be picked from the list; typed text that matches no item leaves the index
        /// at -1 and is rejected.
        /// </summary>
        private bool CheckCreditStatus()
        {
            if (this.cb_CreditStatus.SelectedIndex < 0)
            {
                Common.Forms.DialogForm.Msg("Please select " + this.lb_CreditStatus.Text.ToLower());
                return false;
            }
            return true;
        }
        private void SetCreditStatus()
        {
            if (creditClass != null)
            {
                // The chosen index, 0 to 4, is stored as the status byte before the write call
                // sends it.
                creditClass.CreditStatus = (Byte)this.cb_CreditStatus.SelectedIndex;
                if (creditClass.SetCreditStatus(dlmsOper) == true)
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_CreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_CreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadPresetCreditAmount_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Used by its own button and by btn_read_Click; the text box is filled only after a true
        /// return.
        /// </summary>
        private void ReadPresetCreditAmount()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadPresetCreditAmount(dlmsOper) == true)
                {
                    this.tb_PresetCreditAmount.Text = creditClass.PresetCreditAmount.ToString();
                    ShowStatusText(Const.S_Read + " " + this.lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + this.lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetPresetCreditAmount_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                if (CheckPresetCreditAmount() == true)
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
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        /// <summary>
        /// Only emptiness is checked; numeric validity is left to Convert.ToInt32 in the set
        /// helper.
        /// </summary>
        private bool CheckPresetCreditAmount()
        {
            if (string.IsNullOrEmpty(this.tb_PresetCreditAmount.Text))
            {
                Common.Forms.DialogForm.Msg("Please fill " + this.lb_PresetCreditAmount.Text.ToLower());
                return false;
            }
            return true;
        }
        private void SetPresetCreditAmount()
        {
            if (creditClass != null)
            {
                // Parsed with the same Int32 rules as the other amount fields before the write
                // call.
                creditClass.PresetCreditAmount = Convert.ToInt32(this.tb_PresetCreditAmount.Text);
                if (creditClass.SetPresetCreditAmount(dlmsOper) == true)
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + this.lb_PresetCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads all five values in a fixed order without looking at visibility, so rows hidden by
        /// DoComponentRights are read as well. A false return from one read only posts an error
        /// status and the next read still runs, but an exception from any read skips the rest.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ReadCurrentCreditAmount();
                ReadCreditType();
                ReadReadLimit();
                ReadCreditStatus();
                ReadPresetCreditAmount();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        /// <summary>
        /// Checks every visible settable row before writing any, so one empty or unselected field
        /// stops the whole batch before anything is sent.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                // A row takes part only when its Set button is visible, so rows without set rights
                // are neither checked nor written. The && chain stops at the first failing check,
                // so the user sees one prompt, for the first problem field in the order current
                // amount, type, limit, status, preset amount.
                if ((!this.btn_SetCurrentCreditAmount.Visible || CheckCurrentCreditAmount())
                    && (!this.btn_SetCreditType.Visible || CheckCreditType())
                    && (!this.btn_SetLimit.Visible || CheckLimit())
                    && (!this.btn_SetCreditStatus.Visible || CheckCreditStatus())
                    && (!this.btn_SetPresetCreditAmount.Visible || CheckPresetCreditAmount()))
                {
                    // Writes go in the same order as the checks. A false result only posts a
                    // status and the next write still runs. An exception, such as Convert.ToInt32
                    // rejecting non-numeric text that passed the emptiness check, skips the later
                    // writes, while earlier writes have already been sent.
                    if (this.btn_SetCurrentCreditAmount.Visible) SetCurrentCreditAmount();
                    if (this.btn_SetCreditType.Visible) SetCreditType();
                    if (this.btn_SetLimit.Visible) SetLimit();
                    if (this.btn_SetCreditStatus.Visible) SetCreditStatus();
                    if (this.btn_SetPresetCreditAmount.Visible) SetPresetCreditAmount();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        #endregion

        #region DoComponentRights

        /// <summary>
        /// The DesignMode guard keeps the rights pass out of the designer, so it runs only in the
        /// running program.
        /// </summary>
        private void CreditBeryl06_EmergencyForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }
        /// <summary>
        /// Rows whose attribute id has no entry in lstRight keep their designer visibility, and
        /// method entries are ignored. A null or empty list changes nothing, including btn_read and
        /// btn_Set.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            #region Val

            if (creditClass.lstRight != null && creditClass.lstRight.Count > 0)
            {
                // Both flags start false and only ever turn true. An ST_No row never clears them,
                // so each flag ends up meaning that at least one row allows that action.
                bool haveRead = false;//初始化设置控件可见性
                bool haveSet = false;//初始化设置控件可见性
                // Entries are applied in list order. If an id appears twice, the later entry
                // decides that row's controls, but a read or set grant from the earlier entry
                // still counts toward the flags.
                foreach (RightInfo rightInfo in creditClass.lstRight)
                {
                    if(rightInfo.Type == en_AttrMethod.en_Attribute)
                    {
                        // Ids 2, 3, 6, 8 and 9 select a row; any other attribute id matches no
                        // case and is skipped.
                        switch (rightInfo.Id)
                        {
                            case 2: // current credit amount
                                // ST_All shows label, value and both buttons. ST_Read hides Set,
                                // ST_Set hides Read, and ST_No hides the whole row. A Right value
                                // outside these four leaves the row as it was.
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_CurrentCreditAmount.Visible = true;
                                        this.tb_CurrentCreditAmount.Visible = true;
                                        this.btn_ReadCurrentCreditAmount.Visible = true;
                                        this.btn_SetCurrentCreditAmount.Visible = true;

                                        haveRead = true;
                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_CurrentCreditAmount.Visible = true;
                                        this.tb_CurrentCreditAmount.Visible = true;
                                        this.btn_ReadCurrentCreditAmount.Visible = true;
                                        this.btn_SetCurrentCreditAmount.Visible = false;

                                        haveRead = true;
                                        break;
                                    // The value box stays visible under ST_Set so there is
                                    // somewhere to type the value, and the visible Set button also
                                    // brings this row into btn_Set_Click.
                                    case EN_ShowType.ST_Set:
                                        this.lb_CurrentCreditAmount.Visible = true;
                                        this.tb_CurrentCreditAmount.Visible = true;
                                        this.btn_ReadCurrentCreditAmount.Visible = false;
                                        this.btn_SetCurrentCreditAmount.Visible = true;

                                        haveSet = true;
                                        break;
                                    // Hiding the Set button here also drops this row from
                                    // btn_Set_Click's checks and writes.
                                    case EN_ShowType.ST_No:
                                        this.lb_CurrentCreditAmount.Visible = false;
                                        this.tb_CurrentCreditAmount.Visible = false;
                                        this.btn_ReadCurrentCreditAmount.Visible = false;
                                        this.btn_SetCurrentCreditAmount.Visible = false;
                                        break;
                                }
                                break;

                            // Same four-way pattern as id 2, applied to the credit type label,
                            // combo box and buttons.
                            case 3: // credit type
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_CreditType.Visible = true;
                                        this.cb_CreditType.Visible = true;
                                        this.btn_ReadCreditType.Visible = true;
                                        this.btn_SetCreditType.Visible = true;

                                        haveRead = true;
                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_CreditType.Visible = true;
                                        this.cb_CreditType.Visible = true;
                                        this.btn_ReadCreditType.Visible = true;
                                        this.btn_SetCreditType.Visible = false;

                                        haveRead = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_CreditType.Visible = true;
                                        this.cb_CreditType.Visible = true;
                                        this.btn_ReadCreditType.Visible = false;
                                        this.btn_SetCreditType.Visible = true;

                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_CreditType.Visible = false;
                                        this.cb_CreditType.Visible = false;
                                        this.btn_ReadCreditType.Visible = false;
                                        this.btn_SetCreditType.Visible = false;
                                        break;
                                }
                                break;

                            // Same pattern for the limit row and tb_Limit.
                            case 6: // limit
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_Limit.Visible = true;
                                        this.tb_Limit.Visible = true;
                                        this.btn_ReadLimit.Visible = true;
                                        this.btn_SetLimit.Visible = true;

                                        haveRead = true;
                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_Limit.Visible = true;
                                        this.tb_Limit.Visible = true;
                                        this.btn_ReadLimit.Visible = true;
                                        this.btn_SetLimit.Visible = false;

                                        haveRead = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_Limit.Visible = true;
                                        this.tb_Limit.Visible = true;
                                        this.btn_ReadLimit.Visible = false;
                                        this.btn_SetLimit.Visible = true;

                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_Limit.Visible = false;
                                        this.tb_Limit.Visible = false;
                                        this.btn_ReadLimit.Visible = false;
                                        this.btn_SetLimit.Visible = false;
                                        break;
                                }
                                break;

                            // Same pattern for the credit status label, combo box and buttons.
                            case 8: // credit status
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_CreditStatus.Visible = true;
                                        this.cb_CreditStatus.Visible = true;
                                        this.btn_ReadCreditStatus.Visible = true;
                                        this.btn_SetCreditStatus.Visible = true;

                                        haveRead = true;
                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_CreditStatus.Visible = true;
                                        this.cb_CreditStatus.Visible = true;
                                        this.btn_ReadCreditStatus.Visible = true;
                                        this.btn_SetCreditStatus.Visible = false;

                                        haveRead = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_CreditStatus.Visible = true;
                                        this.cb_CreditStatus.Visible = true;
                                        this.btn_ReadCreditStatus.Visible = false;
                                        this.btn_SetCreditStatus.Visible = true;

                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_CreditStatus.Visible = false;
                                        this.cb_CreditStatus.Visible = false;
                                        this.btn_ReadCreditStatus.Visible = false;
                                        this.btn_SetCreditStatus.Visible = false;
                                        break;
                                }
                                break;

                            // Same pattern for the preset credit amount row.
                            case 9: // preset credit amount
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        this.lb_PresetCreditAmount.Visible = true;
                                        this.tb_PresetCreditAmount.Visible = true;
                                        this.btn_ReadPresetCreditAmount.Visible = true;
                                        this.btn_SetPresetCreditAmount.Visible = true;

                                        haveRead = true;
                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        this.lb_PresetCreditAmount.Visible = true;
                                        this.tb_PresetCreditAmount.Visible = true;
                                        this.btn_ReadPresetCreditAmount.Visible = true;
                                        this.btn_SetPresetCreditAmount.Visible = false;

                                        haveRead = true;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        this.lb_PresetCreditAmount.Visible = true;
                                        this.tb_PresetCreditAmount.Visible = true;
                                        this.btn_ReadPresetCreditAmount.Visible = false;
                                        this.btn_SetPresetCreditAmount.Visible = true;

                                        haveSet = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        this.lb_PresetCreditAmount.Visible = false;
                                        this.tb_PresetCreditAmount.Visible = false;
                                        this.btn_ReadPresetCreditAmount.Visible = false;
                                        this.btn_SetPresetCreditAmount.Visible = false;
                                        break;
                                }
                                break;
                        }
                    }                    

                }

                // For example, ST_Read for id 2 and ST_Set for id 9 make both form-wide buttons
                // visible, while ST_No for every listed id hides both.
                this.btn_read.Visible = haveRead;

                // btn_Set appears whenever at least one row grants set, and btn_Set_Click then
                // checks and writes only the rows whose Set buttons are visible.
                this.btn_Set.Visible = haveSet;
            }

            #endregion Val
        }
        #endregion DoComponentRights
    }
}
