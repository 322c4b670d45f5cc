/*
 * A WinForms form reads and writes the extended data of a meter object over DLMS: an active and a
 * passive value, each with a type, their scaler and unit, the passive value's activation time, and
 * the Reset and activate-passive methods. Each Read or Set button follows the same path: a click
 * handler wraps the work in Global.Start/Global.End and a try/catch. A Set first runs a Check
 * method that validates the inputs. A Fill method copies the control contents into the shared
 * extendedDataClass, and the matching extendedDataClass call then runs with dlmsOper. A successful
 * read copies the result back into the controls through a Show method, and every outcome is
 * written to the status bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Every operation goes through the one extendedDataClass instance given to the constructor, so
    /// a read and a later set work on the same object.
    /// </summary>
    public class ExtendedDataForm : Common.Forms.BasicForm
    {
        #region 变量
        /// <summary>
        /// Shared model between the form and the meter calls. The Fill methods write into it and
        /// the Show methods read from it. It stays null with the parameterless constructor, and
        /// then every operation method returns false without showing any status.
        /// </summary>
        private ExtendedDataClass extendedDataClass = null;
        /// <summary>
        /// Passed to every extendedDataClass read, set or method call. After a failure its
        /// GetClassDLMS.ErrorMessage supplies the text appended to the status message.
        /// </summary>
        protected DLMSOperator dlmsOper;
        #endregion

        #region 控件
        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so it stays null and Dispose only
        /// reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tb_ValuePassive;
        protected System.Windows.Forms.Button btn_ReadValuePassive;
        protected System.Windows.Forms.Button btn_SetValuePassive;
        private System.Windows.Forms.Label lab_ValuePassive;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gb_ExtendedData;
        protected System.Windows.Forms.Button btn_ReadValueActive;
        protected System.Windows.Forms.Button btn_SetValueActive;
        private System.Windows.Forms.TextBox tb_ValueActive;
        private System.Windows.Forms.Label lab_ValueActive;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gb_ScalerUnitActive;
        protected System.Windows.Forms.Button btn_ReadFundCurrencyActive;
        /// <summary>
        /// A plain text box with no KeyPress filter. Any text can reach Convert.ToInt32 in
        /// FillFundCurrencyActive.
        /// </summary>
        private System.Windows.Forms.TextBox tb_UnitActive;
        private System.Windows.Forms.Label lab_UnitActive;
        private System.Windows.Forms.TextBox tb_ScalerActive;
        private System.Windows.Forms.Label lab_ScalerActive;
        protected System.Windows.Forms.Button btn_SetFundCurrencyActive;
        private System.Windows.Forms.GroupBox gb_ScalerUnitPassive;
        protected System.Windows.Forms.Button btn_ReadScalerUnitPassive;
        private System.Windows.Forms.Label lab_UnitPassive;
        private System.Windows.Forms.TextBox tb_ScalerPassive;
        private System.Windows.Forms.Label lab_ScalerPassive;
        protected System.Windows.Forms.Button btn_SetScalerUnitPassive;
        private System.Windows.Forms.GroupBox gb_ActivatePassiveValueTime;
        protected System.Windows.Forms.Button btn_SetActivatePassiveValueTime;
        protected System.Windows.Forms.Button btn_ReadActivatePassiveValueTime;
        /// <summary>
        /// The picker's date is copied field by field to and from CustomDateTime in
        /// ShowActivatePassiveValueTime and FillActivatePassiveValueTime.
        /// </summary>
        protected Usercontrol.CustomDatePicker cdp_ActivatePassiveContractTime;
        private System.Windows.Forms.GroupBox gb_Method;
        protected System.Windows.Forms.Button btn_ActivatePassiveValue;
        protected System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.GroupBox gb_ValueActive;
        /// <summary>
        /// SelectedIndex is cast straight to RegisterType in FillValueActive. The item order here
        /// must therefore follow RegisterType's numbering, and reordering the items would send a
        /// different type.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_ValueActiveType;
        private System.Windows.Forms.Label lab_ValueActiveType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_ValuePassiveType;
        private System.Windows.Forms.Label lab_ValuePassiveType;
        /// <summary>
        /// Filled from the meter by Global.ShowUnitName and read back by Global.GetUnitId. Its
        /// items carry the unit id in brackets before the name.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_UnitPassive;
        /// <summary>
        /// A fixed unit label, hidden by default and shown only for the model handled in
        /// ExtendedDataForm_Load, in place of cb_UnitPassive.
        /// </summary>
        private System.Windows.Forms.Label lb_Unit;
        private System.Windows.Forms.Label lb_Unit2;
        #endregion

        #region 构造函数
        /// <summary>
        /// Used without a model or operator, so every button leaves extendedDataClass untouched and
        /// reports nothing unless an exception occurs.
        /// </summary>
        public ExtendedDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both references are stored as given. The form keeps the caller's model object, so values
        /// read here are visible to the caller through extendedDataData's shared instance.
        /// </summary>
        public ExtendedDataForm(ExtendedDataClass extendedData, DLMSOperator dlms)
        {
            InitializeComponent();
            extendedDataClass = extendedData;
            dlmsOper = dlms;
        }
        #endregion

        #region Value_active

        /// <summary>
        /// The form does not close itself. It only raises the inherited onDelagateClose callback,
        /// and nothing happens if no one has subscribed.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_ReadValueActive_Click(object sender, EventArgs e)
        {
            // Start runs before the work and End runs in finally, so End also runs when the meter
            // call throws. Exceptions become an error status instead of escaping the click event.
            Global.Start(sender as Button, this);
            try
            {
                ReadValueActive();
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
        /// Returns true only when the meter read succeeded and the result was shown. It returns
        /// false silently when there is no model, or after an error status when the read failed.
        /// </summary>
        private bool ReadValueActive()
        {
            if (extendedDataClass != null)
            {
                if (extendedDataClass.ReadValueActive(dlmsOper))
                {
                    // The text box is refreshed before the success status, so the status never
                    // reports success for a value that was not put on screen.
                    ShowValueActive();
                    // The status names the field by the label's current text, so renaming
                    // lab_ValueActive changes the message too.
                    ShowStatusText(Const.S_Read + lab_ValueActive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    // The error text is taken from the DLMS layer right after the failed call,
                    // before any other call can replace it.
                    ShowStatusText(Const.S_Read + lab_ValueActive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowValueActive()
        {
            // A null value leaves the text box unchanged, so any text already there stays on
            // screen after a successful read.
            if (extendedDataClass != null && extendedDataClass.ValueActive != null)
            {
                tb_ValueActive.Text = extendedDataClass.ValueActive.ToString();
            }
        }

        private void btn_SetValueActive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // The meter is contacted only when validation passes. Otherwise a dialog has
                // already been shown and focus moved to the faulty control.
                if (CheckValueActiveValid())
                {
                    SetValueActive();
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

        private bool CheckValueActiveValid()
        {
            // A type is required only while the combo is visible. When ExtendedDataForm_Load hides
            // it, this check is skipped.
            if (cb_ValueActiveType.Visible && cb_ValueActiveType.SelectedIndex == -1)
            {
                Common.Forms.DialogForm.Msg("Please select " + lab_ValueActiveType.Text);
                cb_ValueActiveType.Focus();
                return false;
            }

            // Index 14 is the "NullData" entry in the combo list, the only type for which an empty
            // value box is accepted. For example, NullData with an empty box passes, while Long
            // with an empty box shows "Please enter" and returns false. With no type selected the
            // index is -1, so text is required.
            if (cb_ValueActiveType.SelectedIndex != 14 && string.IsNullOrEmpty(tb_ValueActive.Text))
            {
                Common.Forms.DialogForm.Msg("Please enter " + lab_ValueActive.Text);
                tb_ValueActive.Focus();
                return false;
            }

            return true;
        }

        private bool SetValueActive()
        {
            if (extendedDataClass != null)
            {
                // The model is filled before the write, so it holds the form's values even when
                // the meter rejects them.
                FillValueActive();

                if (extendedDataClass.SetValueActive(dlmsOper))
                {

                    ShowStatusText(Const.S_Set + lab_ValueActive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ValueActive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillValueActive()
        {
            if (extendedDataClass != null)
            {
                // The raw text is stored unparsed. An empty string can reach here only when
                // NullData is selected.
                extendedDataClass.ValueActive = tb_ValueActive.Text;
                // A value of -1 means no type was chosen, and the model's type is then left
                // unchanged rather than set to an invalid cast value.
                if (cb_ValueActiveType.SelectedIndex != -1)
                    extendedDataClass.ValueActiveType = (RegisterType)cb_ValueActiveType.SelectedIndex;
            }
        }
        #endregion

        /// <summary>
        /// Shared by tb_ScalerActive and tb_ScalerPassive, as the designer wires both to it.
        /// Keystrokes are filtered through Global.CheckSignedNumber.
        /// </summary>
        private void tb_ScalerActive_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckSignedNumber(sender, e);
        }

        #region ScalerUnit
        private void btn_ReadFundCurrencyActive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadFundCurrencyActive();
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

        private bool ReadFundCurrencyActive()
        {
            if (extendedDataClass != null)
            {
                // The scaler and unit arrive together in ScalerUnitActive, and both boxes are
                // refreshed from it only after a successful read.
                if (extendedDataClass.ReadFundCurrencyActive(dlmsOper))
                {
                    ShowFundCurrencyActive();
                    ShowStatusText(Const.S_Read + gb_ScalerUnitActive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ScalerUnitActive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowFundCurrencyActive()
        {
            if (extendedDataClass != null)
            {
                tb_ScalerActive.Text = extendedDataClass.ScalerUnitActive.Scaler.ToString();
                // The active unit is shown as its bare number in a text box, unlike the passive
                // unit, which goes through Global.ShowUnitName into a combo.
                tb_UnitActive.Text = extendedDataClass.ScalerUnitActive.Unit.ToString();
            }
        }

        private void btn_SetFundCurrencyActive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckFundCurrencyActiveValid())
                {
                    SetFundCurrencyActive();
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

        private bool CheckFundCurrencyActiveValid()
        {
            // Only emptiness is checked here. Whether the text is a valid integer is left to
            // Convert.ToInt32 in FillFundCurrencyActive, which throws on bad text.
            if (string.IsNullOrEmpty(tb_ScalerActive.Text))
            {
                Common.Forms.DialogForm.Msg("Please enter " + lab_ScalerActive.Text);
                tb_ScalerActive.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_UnitActive.Text))
            {
                Common.Forms.DialogForm.Msg("Please enter " + lab_UnitActive.Text);
                tb_UnitActive.Focus();
                return false;
            }
            return true;
        }

        private bool SetFundCurrencyActive()
        {
            if (extendedDataClass != null)
            {
                // If either conversion throws, SetFundCurrencyActive is abandoned before any meter
                // call, and the click handler shows the exception message.
                FillFundCurrencyActive();

                if (extendedDataClass.SetFundCurrencyActive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ScalerUnitActive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ScalerUnitActive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillFundCurrencyActive()
        {
            if (extendedDataClass != null)
            {
                // For example, "-2" becomes -2. "abc" or a lone "-" throws FormatException, and a
                // value beyond the Int32 range throws OverflowException. The scaler is assigned
                // before the unit, so a failing unit conversion leaves the new scaler already
                // stored in the model.
                extendedDataClass.ScalerUnitActive.Scaler = Convert.ToInt32(tb_ScalerActive.Text);
                extendedDataClass.ScalerUnitActive.Unit = Convert.ToInt32(tb_UnitActive.Text);
            }
        }
        #endregion
        #region Value_Passive

        private void btn_ReadValuePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadValuePassive();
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

        private bool ReadValuePassive()
        {
            if (extendedDataClass != null)
            {
                // Follows the same path as the active value: on success the box is refreshed, then
                // a status built from lab_ValuePassive's text is shown.
                if (extendedDataClass.ReadValuePassive(dlmsOper))
                {
                    ShowValuePassive();
                    ShowStatusText(Const.S_Read + lab_ValuePassive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ValuePassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowValuePassive()
        {
            // As with the active value, a null passive value leaves the previous text in
            // tb_ValuePassive.
            if (extendedDataClass != null && extendedDataClass.ValuePassive != null)
            {
                tb_ValuePassive.Text = extendedDataClass.ValuePassive.ToString();
            }
        }

        private void btn_SetValuePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckValuePassiveValid())
                {
                    SetValuePassive();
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

        private bool CheckValuePassiveValid()
        {
            // Same rules as CheckValueActiveValid: a type is needed only while the combo is
            // visible, and an empty value is allowed only for index 14, "NullData".
            if (cb_ValuePassiveType.Visible && cb_ValuePassiveType.SelectedIndex == -1)
            {
                Common.Forms.DialogForm.Msg("Please select " + lab_ValuePassiveType.Text);
                cb_ValuePassiveType.Focus();
                return false;
            }

            if (cb_ValuePassiveType.SelectedIndex != 14 && string.IsNullOrEmpty(tb_ValuePassive.Text))
            {
                Common.Forms.DialogForm.Msg("Please enter " + lab_ValuePassive.Text);
                tb_ValuePassive.Focus();
                return false;
            }
            return true;
        }

        private bool SetValuePassive()
        {
            if (extendedDataClass != null)
            {
                // The model is updated from the form before the meter write, whether or not the
                // write then succeeds.
                FillValuePassive();

                if (extendedDataClass.SetValuePassive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ValuePassive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ValuePassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillValuePassive()
        {
            if (extendedDataClass != null)
            {
                // The text is stored as typed. The type is updated only when a combo entry is
                // selected; otherwise the model keeps its previous type.
                extendedDataClass.ValuePassive = tb_ValuePassive.Text;
                if (cb_ValuePassiveType.SelectedIndex != -1)
                    extendedDataClass.ValuePassiveType = (RegisterType)cb_ValuePassiveType.SelectedIndex;
            }
        }
        #endregion

        #region Scaler_Unit_Passive

        private void btn_ReadScalerUnitPassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadScalerUnitPassive();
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

        private bool ReadScalerUnitPassive()
        {
            if (extendedDataClass != null)
            {
                // The scaler goes into the text box and the unit is handed to Global.ShowUnitName,
                // which chooses the combo's display for it.
                if (extendedDataClass.ReadScalerUnitPassive(dlmsOper))
                {
                    ShowScalerUnitPassive();
                    ShowStatusText(Const.S_Read + gb_ScalerUnitPassive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ScalerUnitPassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowScalerUnitPassive()
        {
            if (extendedDataClass != null)
            {
                tb_ScalerPassive.Text = extendedDataClass.ScalerUnitPassive.Scaler.ToString();
                Global.ShowUnitName(cb_UnitPassive, extendedDataClass.ScalerUnitPassive.Unit);
            }
        }

        private void btn_SetScalerUnitPassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckScalerUnitPassiveValid())
                {
                    SetScalerUnitPassive();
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

        /// <summary>
        /// Only the displayed text of cb_UnitPassive is checked, and only while it is shown. The id
        /// that is actually sent comes from Global.GetUnitId in FillScalerUnitPassive.
        /// </summary>
        private bool CheckScalerUnitPassiveValid()
        {
            // The scaler is checked first, so with both fields empty only the scaler message
            // appears.
            if (string.IsNullOrEmpty(tb_ScalerPassive.Text))
            {
                Common.Forms.DialogForm.Msg("Please enter " + lab_ScalerPassive.Text);
                tb_ScalerPassive.Focus();
                return false;
            }
            else if (cb_UnitPassive.Visible && string.IsNullOrEmpty(cb_UnitPassive.Text))
            {
                Common.Forms.DialogForm.Msg("Please select " + lab_UnitPassive.Text);
                cb_UnitPassive.Focus();
                return false;
            }
            return true;
        }

        private bool SetScalerUnitPassive()
        {
            if (extendedDataClass != null)
            {
                FillScalerUnitPassive();

                // The scaler is converted before the unit is looked up. If the scaler text cannot
                // be parsed, neither field in the model changes.
                if (extendedDataClass.SetScalerUnitPassive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ScalerUnitPassive.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ScalerUnitPassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillScalerUnitPassive()
        {
            if (extendedDataClass != null)
            {
                // The scaler text is filtered by CheckSignedNumber while typing but can still be
                // unparseable, such as "-" alone. Convert.ToInt32 then throws, and the click
                // handler reports it.
                extendedDataClass.ScalerUnitPassive.Scaler = Convert.ToInt32(tb_ScalerPassive.Text);
                extendedDataClass.ScalerUnitPassive.Unit = Global.GetUnitId(cb_UnitPassive);
            }
        }

        #endregion

        #region Activate_passive_value_time

        private void btn_ReadActivatePassiveValueTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadActivatePassiveValueTime();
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

        private bool ReadActivatePassiveValueTime()
        {
            if (extendedDataClass != null)
            {
                // On success the meter's time is pushed into the picker through
                // ShowActivatePassiveValueTime.
                if (extendedDataClass.ReadActivatePassiveValueTime(dlmsOper))
                {
                    ShowActivatePassiveValueTime();
                    ShowStatusText(Const.S_Read + gb_ActivatePassiveValueTime.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ActivatePassiveValueTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowActivatePassiveValueTime()
        {
            if (extendedDataClass != null)
            {
                // Six fields are copied one by one between the two date types. The slot between
                // day of month and hour is not carried over, and the picker is set up with
                // ShowWeek false.
                CustomDateTime date = extendedDataClass.ActivatePassiveValueTime;
                Usercontrol.CustDateTime newDate = new Usercontrol.CustDateTime();
                newDate.year = date.Year;
                newDate.month = date.Month;
                newDate.dayofmonth = date.Dayofmonth;
                newDate.hour = date.Hour;
                newDate.minute = date.Minute;
                newDate.seconds = date.Seconds;
                // The picker takes a whole new CustDateTime rather than having fields changed in
                // place.
                cdp_ActivatePassiveContractTime.date = newDate;
            }
        }

        private void btn_SetActivatePassiveValueTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // This path has no Check step, so the picker's current date is always sent as it
                // stands.
                SetActivatePassiveValueTime();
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

        private bool SetActivatePassiveValueTime()
        {
            if (extendedDataClass != null)
            {
                FillActivatePassiveValueTime();

                if (extendedDataClass.SetActivatePassiveValueTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_ActivatePassiveValueTime.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ActivatePassiveValueTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillActivatePassiveValueTime()
        {
            if (extendedDataClass != null)
            {
                Usercontrol.CustDateTime date = cdp_ActivatePassiveContractTime.date;
                // The picker's six fields are placed around a fixed "FF" argument in the slot
                // between day of month and hour. Whatever the meter reported for that slot is
                // replaced by "FF" on every set.
                CustomDateTime newDate = new CustomDateTime(date.year,
                                                            date.month,
                                                            date.dayofmonth,
                                                            "FF",
                                                            date.hour,
                                                            date.minute,
                                                            date.seconds);

                extendedDataClass.ActivatePassiveValueTime = newDate;
            }
        }
        #endregion

        #region Resent

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                Reset();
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

        private bool Reset()
        {
            if (extendedDataClass != null)
            {
                // A method call with no input taken from the form. Only its success or failure is
                // reported, with the button text naming it in the status.
                if (extendedDataClass.Reset(dlmsOper))
                {
                    ShowStatusText(btn_Reset.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(btn_Reset.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }
        #endregion

        #region Activate_passive_value

        private void btn_ActivatePassiveValue_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ActivatePassiveValue();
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

        private bool ActivatePassiveValue()
        {
            if (extendedDataClass != null)
            {
                // Also takes no input from the form. Whether the passive values are in place
                // beforehand depends on earlier Set clicks or on what the meter already holds.
                if (extendedDataClass.ActivatePassiveValue(dlmsOper))
                {
                    ShowStatusText(btn_ActivatePassiveValue.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(btn_ActivatePassiveValue.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Each step runs its own try/catch, so a failed or throwing read does not stop the later
        /// ones. Each step also receives btn_read as sender, so Global.Start and Global.End are
        /// called on that one button once per step, five times in all.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadValueActive_Click(sender, e);
            btn_ReadFundCurrencyActive_Click(sender, e);
            btn_ReadValuePassive_Click(sender, e);
            btn_ReadScalerUnitPassive_Click(sender, e);
            btn_ReadActivatePassiveValueTime_Click(sender, e);
        }

        /// <summary>
        /// Only the passive value, the passive scaler and unit, and the activation time are
        /// written, in that order. A failed validation in one step shows its dialog and skips only
        /// that step, and the next step still runs.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            btn_SetValuePassive_Click(sender, e);
            btn_SetScalerUnitPassive_Click(sender, e);
            btn_SetActivatePassiveValueTime_Click(sender, e);
        }

        /// <summary>
        /// Runs once when the form loads and changes only control visibility, based on
        /// Global.metertype and Global.meterSubType. Other models keep the designer's layout.
        /// </summary>
        private void ExtendedDataForm_Load(object sender, EventArgs e)
        {
            // On this model the type combos are hidden, so CheckValueActiveValid and
            // CheckValuePassiveValid do not require a selected type. With no type selected, the
            // type already held by extendedDataClass is sent.
            if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK)
            {
                lab_ValueActiveType.Visible = false;
                cb_ValueActiveType.Visible = false;
                lab_ValuePassiveType.Visible = false;
                cb_ValuePassiveType.Visible = false;
            }

            // On this model the unit combo and unit box are hidden, and the fixed "(KWh)" labels
            // are shown in their place. The read and write paths still use cb_UnitPassive and
            // tb_UnitActive; a passive set without a read sends unit 0, as Global.GetUnitId gives
            // it for the empty combo.
            if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK)
            {
                lab_ValueActiveType.Visible = false;
                cb_ValueActiveType.Visible = false;
                // Only this model hides the Reset method button. btn_ActivatePassiveValue stays
                // available here.
                btn_Reset.Visible = false;
                lb_Unit.Visible = true;
                cb_UnitPassive.Visible = false;
                lab_ValuePassiveType.Visible = false;
                cb_ValuePassiveType.Visible = false;
                tb_UnitActive.Visible = false;
                lb_Unit2.Visible = true;
            }
        }

        /// <summary>
        /// The usual designer disposal pattern. Since components is never created here, only
        /// base.Dispose does real work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout. The two type combos list their types in the order the
        /// RegisterType casts rely on. btn_SetFundCurrencyActive starts hidden and nothing in this
        /// form shows it. Both scaler boxes share the tb_ScalerActive_KeyPress handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_ValuePassive = new System.Windows.Forms.TextBox();
            this.btn_ReadValuePassive = new System.Windows.Forms.Button();
            this.btn_SetValuePassive = new System.Windows.Forms.Button();
            this.lab_ValuePassive = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_ExtendedData = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_ValuePassiveType = new System.Windows.Forms.ComboBox();
            this.lab_ValuePassiveType = new System.Windows.Forms.Label();
            this.gb_ValueActive = new System.Windows.Forms.GroupBox();
            this.lab_ValueActive = new System.Windows.Forms.Label();
            this.cb_ValueActiveType = new System.Windows.Forms.ComboBox();
            this.tb_ValueActive = new System.Windows.Forms.TextBox();
            this.lab_ValueActiveType = new System.Windows.Forms.Label();
            this.btn_SetValueActive = new System.Windows.Forms.Button();
            this.btn_ReadValueActive = new System.Windows.Forms.Button();
            this.gb_Method = new System.Windows.Forms.GroupBox();
            this.btn_ActivatePassiveValue = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.gb_ActivatePassiveValueTime = new System.Windows.Forms.GroupBox();
            this.btn_SetActivatePassiveValueTime = new System.Windows.Forms.Button();
            this.btn_ReadActivatePassiveValueTime = new System.Windows.Forms.Button();
            this.cdp_ActivatePassiveContractTime = new Usercontrol.CustomDatePicker();
            this.gb_ScalerUnitPassive = new System.Windows.Forms.GroupBox();
            this.lb_Unit = new System.Windows.Forms.Label();
            this.cb_UnitPassive = new System.Windows.Forms.ComboBox();
            this.btn_ReadScalerUnitPassive = new System.Windows.Forms.Button();
            this.lab_UnitPassive = new System.Windows.Forms.Label();
            this.tb_ScalerPassive = new System.Windows.Forms.TextBox();
            this.lab_ScalerPassive = new System.Windows.Forms.Label();
            this.btn_SetScalerUnitPassive = new System.Windows.Forms.Button();
            this.gb_ScalerUnitActive = new System.Windows.Forms.GroupBox();
            this.lb_Unit2 = new System.Windows.Forms.Label();
            this.btn_ReadFundCurrencyActive = new System.Windows.Forms.Button();
            this.tb_UnitActive = new System.Windows.Forms.TextBox();
            this.lab_UnitActive = new System.Windows.Forms.Label();
            this.tb_ScalerActive = new System.Windows.Forms.TextBox();
            this.lab_ScalerActive = new System.Windows.Forms.Label();
            this.btn_SetFundCurrencyActive = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.gb_ExtendedData.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_ValueActive.SuspendLayout();
            this.gb_Method.SuspendLayout();
            this.gb_ActivatePassiveValueTime.SuspendLayout();
            this.gb_ScalerUnitPassive.SuspendLayout();
            this.gb_ScalerUnitActive.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_ValuePassive
            // 
            this.tb_ValuePassive.Location = new System.Drawing.Point(108, 22);
            this.tb_ValuePassive.Name = "tb_ValuePassive";
            this.tb_ValuePassive.Size = new System.Drawing.Size(89, 22);
            this.tb_ValuePassive.TabIndex = 47;
            // 
            // btn_ReadValuePassive
            // 
            this.btn_ReadValuePassive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadValuePassive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadValuePassive.Location = new System.Drawing.Point(436, 20);
            this.btn_ReadValuePassive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadValuePassive.Name = "btn_ReadValuePassive";
            this.btn_ReadValuePassive.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadValuePassive.TabIndex = 27;
            this.btn_ReadValuePassive.Tag = "1";
            this.btn_ReadValuePassive.Text = "Read";
            this.btn_ReadValuePassive.UseVisualStyleBackColor = true;
            this.btn_ReadValuePassive.Click += new System.EventHandler(this.btn_ReadValuePassive_Click);
            // 
            // btn_SetValuePassive
            // 
            this.btn_SetValuePassive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetValuePassive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetValuePassive.Location = new System.Drawing.Point(497, 20);
            this.btn_SetValuePassive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetValuePassive.Name = "btn_SetValuePassive";
            this.btn_SetValuePassive.Size = new System.Drawing.Size(53, 26);
            this.btn_SetValuePassive.TabIndex = 28;
            this.btn_SetValuePassive.Tag = "2";
            this.btn_SetValuePassive.Text = "Set";
            this.btn_SetValuePassive.UseVisualStyleBackColor = true;
            this.btn_SetValuePassive.Click += new System.EventHandler(this.btn_SetValuePassive_Click);
            // 
            // lab_ValuePassive
            // 
            this.lab_ValuePassive.AutoSize = true;
            this.lab_ValuePassive.Location = new System.Drawing.Point(6, 25);
            this.lab_ValuePassive.Name = "lab_ValuePassive";
            this.lab_ValuePassive.Size = new System.Drawing.Size(91, 16);
            this.lab_ValuePassive.TabIndex = 25;
            this.lab_ValuePassive.Text = "Value_passive";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ExtendedData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 18;
            // 
            // gb_ExtendedData
            // 
            this.gb_ExtendedData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ExtendedData.Controls.Add(this.groupBox1);
            this.gb_ExtendedData.Controls.Add(this.gb_ValueActive);
            this.gb_ExtendedData.Controls.Add(this.gb_Method);
            this.gb_ExtendedData.Controls.Add(this.gb_ActivatePassiveValueTime);
            this.gb_ExtendedData.Controls.Add(this.gb_ScalerUnitPassive);
            this.gb_ExtendedData.Controls.Add(this.gb_ScalerUnitActive);
            this.gb_ExtendedData.Location = new System.Drawing.Point(14, 10);
            this.gb_ExtendedData.Name = "gb_ExtendedData";
            this.gb_ExtendedData.Size = new System.Drawing.Size(610, 460);
            this.gb_ExtendedData.TabIndex = 13;
            this.gb_ExtendedData.TabStop = false;
            this.gb_ExtendedData.Text = "Extended data";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_ValuePassiveType);
            this.groupBox1.Controls.Add(this.lab_ValuePassiveType);
            this.groupBox1.Controls.Add(this.lab_ValuePassive);
            this.groupBox1.Controls.Add(this.tb_ValuePassive);
            this.groupBox1.Controls.Add(this.btn_ReadValuePassive);
            this.groupBox1.Controls.Add(this.btn_SetValuePassive);
            this.groupBox1.Location = new System.Drawing.Point(23, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 55);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            // 
            // cb_ValuePassiveType
            // 
            this.cb_ValuePassiveType.FormattingEnabled = true;
            this.cb_ValuePassiveType.Items.AddRange(new object[] {
            "OctetString",
            "Integer",
            "Unsigned",
            "Long",
            "LongUnsigned",
            "DoubleLong",
            "DoubleLongUnsigned",
            "Long64",
            "Long64Unsigned",
            "VisibleString",
            "Bool",
            "Enum",
            "Bcd",
            "BitString",
            "NullData"});
            this.cb_ValuePassiveType.Location = new System.Drawing.Point(303, 21);
            this.cb_ValuePassiveType.Name = "cb_ValuePassiveType";
            this.cb_ValuePassiveType.Size = new System.Drawing.Size(121, 24);
            this.cb_ValuePassiveType.TabIndex = 62;
            // 
            // lab_ValuePassiveType
            // 
            this.lab_ValuePassiveType.AutoSize = true;
            this.lab_ValuePassiveType.Location = new System.Drawing.Point(221, 25);
            this.lab_ValuePassiveType.Name = "lab_ValuePassiveType";
            this.lab_ValuePassiveType.Size = new System.Drawing.Size(73, 16);
            this.lab_ValuePassiveType.TabIndex = 61;
            this.lab_ValuePassiveType.Text = "Value_type";
            // 
            // gb_ValueActive
            // 
            this.gb_ValueActive.Controls.Add(this.lab_ValueActive);
            this.gb_ValueActive.Controls.Add(this.cb_ValueActiveType);
            this.gb_ValueActive.Controls.Add(this.tb_ValueActive);
            this.gb_ValueActive.Controls.Add(this.lab_ValueActiveType);
            this.gb_ValueActive.Controls.Add(this.btn_SetValueActive);
            this.gb_ValueActive.Controls.Add(this.btn_ReadValueActive);
            this.gb_ValueActive.Location = new System.Drawing.Point(23, 19);
            this.gb_ValueActive.Name = "gb_ValueActive";
            this.gb_ValueActive.Size = new System.Drawing.Size(564, 55);
            this.gb_ValueActive.TabIndex = 61;
            this.gb_ValueActive.TabStop = false;
            // 
            // lab_ValueActive
            // 
            this.lab_ValueActive.AutoSize = true;
            this.lab_ValueActive.Location = new System.Drawing.Point(6, 25);
            this.lab_ValueActive.Name = "lab_ValueActive";
            this.lab_ValueActive.Size = new System.Drawing.Size(81, 16);
            this.lab_ValueActive.TabIndex = 0;
            this.lab_ValueActive.Text = "Value_active";
            // 
            // cb_ValueActiveType
            // 
            this.cb_ValueActiveType.FormattingEnabled = true;
            this.cb_ValueActiveType.Items.AddRange(new object[] {
            "OctetString",
            "Integer",
            "Unsigned",
            "Long",
            "LongUnsigned",
            "DoubleLong",
            "DoubleLongUnsigned",
            "Long64",
            "Long64Unsigned",
            "VisibleString",
            "Bool",
            "Enum",
            "Bcd",
            "BitString",
            "NullData"});
            this.cb_ValueActiveType.Location = new System.Drawing.Point(304, 21);
            this.cb_ValueActiveType.Name = "cb_ValueActiveType";
            this.cb_ValueActiveType.Size = new System.Drawing.Size(121, 24);
            this.cb_ValueActiveType.TabIndex = 60;
            // 
            // tb_ValueActive
            // 
            this.tb_ValueActive.Location = new System.Drawing.Point(109, 22);
            this.tb_ValueActive.Name = "tb_ValueActive";
            this.tb_ValueActive.Size = new System.Drawing.Size(89, 22);
            this.tb_ValueActive.TabIndex = 1;
            // 
            // lab_ValueActiveType
            // 
            this.lab_ValueActiveType.AutoSize = true;
            this.lab_ValueActiveType.Location = new System.Drawing.Point(222, 25);
            this.lab_ValueActiveType.Name = "lab_ValueActiveType";
            this.lab_ValueActiveType.Size = new System.Drawing.Size(73, 16);
            this.lab_ValueActiveType.TabIndex = 59;
            this.lab_ValueActiveType.Text = "Value_type";
            // 
            // btn_SetValueActive
            // 
            this.btn_SetValueActive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetValueActive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetValueActive.Location = new System.Drawing.Point(497, 20);
            this.btn_SetValueActive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetValueActive.Name = "btn_SetValueActive";
            this.btn_SetValueActive.Size = new System.Drawing.Size(53, 26);
            this.btn_SetValueActive.TabIndex = 20;
            this.btn_SetValueActive.Tag = "2";
            this.btn_SetValueActive.Text = "Set";
            this.btn_SetValueActive.UseVisualStyleBackColor = true;
            this.btn_SetValueActive.Click += new System.EventHandler(this.btn_SetValueActive_Click);
            // 
            // btn_ReadValueActive
            // 
            this.btn_ReadValueActive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadValueActive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadValueActive.Location = new System.Drawing.Point(436, 20);
            this.btn_ReadValueActive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadValueActive.Name = "btn_ReadValueActive";
            this.btn_ReadValueActive.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadValueActive.TabIndex = 19;
            this.btn_ReadValueActive.Tag = "1";
            this.btn_ReadValueActive.Text = "Read";
            this.btn_ReadValueActive.UseVisualStyleBackColor = true;
            this.btn_ReadValueActive.Click += new System.EventHandler(this.btn_ReadValueActive_Click);
            // 
            // gb_Method
            // 
            this.gb_Method.Controls.Add(this.btn_ActivatePassiveValue);
            this.gb_Method.Controls.Add(this.btn_Reset);
            this.gb_Method.Location = new System.Drawing.Point(23, 379);
            this.gb_Method.Name = "gb_Method";
            this.gb_Method.Size = new System.Drawing.Size(564, 62);
            this.gb_Method.TabIndex = 58;
            this.gb_Method.TabStop = false;
            this.gb_Method.Text = "Method";
            // 
            // btn_ActivatePassiveValue
            // 
            this.btn_ActivatePassiveValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ActivatePassiveValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ActivatePassiveValue.Location = new System.Drawing.Point(333, 22);
            this.btn_ActivatePassiveValue.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ActivatePassiveValue.Name = "btn_ActivatePassiveValue";
            this.btn_ActivatePassiveValue.Size = new System.Drawing.Size(152, 26);
            this.btn_ActivatePassiveValue.TabIndex = 36;
            this.btn_ActivatePassiveValue.Text = "Activate_passive_value";
            this.btn_ActivatePassiveValue.UseVisualStyleBackColor = true;
            this.btn_ActivatePassiveValue.Click += new System.EventHandler(this.btn_ActivatePassiveValue_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Reset.Location = new System.Drawing.Point(79, 22);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(152, 26);
            this.btn_Reset.TabIndex = 35;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // gb_ActivatePassiveValueTime
            // 
            this.gb_ActivatePassiveValueTime.Controls.Add(this.btn_SetActivatePassiveValueTime);
            this.gb_ActivatePassiveValueTime.Controls.Add(this.btn_ReadActivatePassiveValueTime);
            this.gb_ActivatePassiveValueTime.Controls.Add(this.cdp_ActivatePassiveContractTime);
            this.gb_ActivatePassiveValueTime.Location = new System.Drawing.Point(23, 285);
            this.gb_ActivatePassiveValueTime.Name = "gb_ActivatePassiveValueTime";
            this.gb_ActivatePassiveValueTime.Size = new System.Drawing.Size(564, 84);
            this.gb_ActivatePassiveValueTime.TabIndex = 57;
            this.gb_ActivatePassiveValueTime.TabStop = false;
            this.gb_ActivatePassiveValueTime.Text = "Activate_passive_value_time";
            // 
            // btn_SetActivatePassiveValueTime
            // 
            this.btn_SetActivatePassiveValueTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetActivatePassiveValueTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetActivatePassiveValueTime.Location = new System.Drawing.Point(499, 48);
            this.btn_SetActivatePassiveValueTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetActivatePassiveValueTime.Name = "btn_SetActivatePassiveValueTime";
            this.btn_SetActivatePassiveValueTime.Size = new System.Drawing.Size(53, 26);
            this.btn_SetActivatePassiveValueTime.TabIndex = 34;
            this.btn_SetActivatePassiveValueTime.Text = "Set";
            this.btn_SetActivatePassiveValueTime.UseVisualStyleBackColor = true;
            this.btn_SetActivatePassiveValueTime.Click += new System.EventHandler(this.btn_SetActivatePassiveValueTime_Click);
            // 
            // btn_ReadActivatePassiveValueTime
            // 
            this.btn_ReadActivatePassiveValueTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadActivatePassiveValueTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadActivatePassiveValueTime.Location = new System.Drawing.Point(440, 48);
            this.btn_ReadActivatePassiveValueTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadActivatePassiveValueTime.Name = "btn_ReadActivatePassiveValueTime";
            this.btn_ReadActivatePassiveValueTime.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadActivatePassiveValueTime.TabIndex = 33;
            this.btn_ReadActivatePassiveValueTime.Text = "Read";
            this.btn_ReadActivatePassiveValueTime.UseVisualStyleBackColor = true;
            this.btn_ReadActivatePassiveValueTime.Click += new System.EventHandler(this.btn_ReadActivatePassiveValueTime_Click);
            // 
            // cdp_ActivatePassiveContractTime
            // 
            this.cdp_ActivatePassiveContractTime.DayWildCard = true;
            this.cdp_ActivatePassiveContractTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cdp_ActivatePassiveContractTime.HourWildCard = true;
            this.cdp_ActivatePassiveContractTime.ispersion = false;
            this.cdp_ActivatePassiveContractTime.Location = new System.Drawing.Point(1, 26);
            this.cdp_ActivatePassiveContractTime.Margin = new System.Windows.Forms.Padding(3, 16, 3, 16);
            this.cdp_ActivatePassiveContractTime.MaxDay = 31;
            this.cdp_ActivatePassiveContractTime.MinWildCard = true;
            this.cdp_ActivatePassiveContractTime.Name = "cdp_ActivatePassiveContractTime";
            this.cdp_ActivatePassiveContractTime.ShowDay = true;
            this.cdp_ActivatePassiveContractTime.ShowMonth = true;
            this.cdp_ActivatePassiveContractTime.ShowTime = true;
            this.cdp_ActivatePassiveContractTime.ShowWeek = false;
            this.cdp_ActivatePassiveContractTime.ShowYear = true;
            this.cdp_ActivatePassiveContractTime.Size = new System.Drawing.Size(410, 48);
            this.cdp_ActivatePassiveContractTime.TabIndex = 21;
            this.cdp_ActivatePassiveContractTime.YearNumber = 20;
            // 
            // gb_ScalerUnitPassive
            // 
            this.gb_ScalerUnitPassive.Controls.Add(this.lb_Unit);
            this.gb_ScalerUnitPassive.Controls.Add(this.cb_UnitPassive);
            this.gb_ScalerUnitPassive.Controls.Add(this.btn_ReadScalerUnitPassive);
            this.gb_ScalerUnitPassive.Controls.Add(this.lab_UnitPassive);
            this.gb_ScalerUnitPassive.Controls.Add(this.tb_ScalerPassive);
            this.gb_ScalerUnitPassive.Controls.Add(this.lab_ScalerPassive);
            this.gb_ScalerUnitPassive.Controls.Add(this.btn_SetScalerUnitPassive);
            this.gb_ScalerUnitPassive.Location = new System.Drawing.Point(23, 215);
            this.gb_ScalerUnitPassive.Name = "gb_ScalerUnitPassive";
            this.gb_ScalerUnitPassive.Size = new System.Drawing.Size(564, 60);
            this.gb_ScalerUnitPassive.TabIndex = 56;
            this.gb_ScalerUnitPassive.TabStop = false;
            this.gb_ScalerUnitPassive.Text = "Scaler_unit_passive";
            // 
            // lb_Unit
            // 
            this.lb_Unit.AutoSize = true;
            this.lb_Unit.Location = new System.Drawing.Point(251, 30);
            this.lb_Unit.Name = "lb_Unit";
            this.lb_Unit.Size = new System.Drawing.Size(45, 16);
            this.lb_Unit.TabIndex = 33;
            this.lb_Unit.Text = "(KWh)";
            this.lb_Unit.Visible = false;
            // 
            // cb_UnitPassive
            // 
            this.cb_UnitPassive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_UnitPassive.DropDownWidth = 146;
            this.cb_UnitPassive.FormattingEnabled = true;
            this.cb_UnitPassive.Items.AddRange(new object[] {
            "(248)pound",
            "(249)euro",
            "(250)dollar",
            "(251)kuna"});
            this.cb_UnitPassive.Location = new System.Drawing.Point(303, 26);
            this.cb_UnitPassive.Name = "cb_UnitPassive";
            this.cb_UnitPassive.Size = new System.Drawing.Size(121, 24);
            this.cb_UnitPassive.TabIndex = 32;
            // 
            // btn_ReadScalerUnitPassive
            // 
            this.btn_ReadScalerUnitPassive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScalerUnitPassive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScalerUnitPassive.Location = new System.Drawing.Point(438, 25);
            this.btn_ReadScalerUnitPassive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScalerUnitPassive.Name = "btn_ReadScalerUnitPassive";
            this.btn_ReadScalerUnitPassive.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScalerUnitPassive.TabIndex = 20;
            this.btn_ReadScalerUnitPassive.Text = "Read";
            this.btn_ReadScalerUnitPassive.UseVisualStyleBackColor = true;
            this.btn_ReadScalerUnitPassive.Click += new System.EventHandler(this.btn_ReadScalerUnitPassive_Click);
            // 
            // lab_UnitPassive
            // 
            this.lab_UnitPassive.AutoSize = true;
            this.lab_UnitPassive.Location = new System.Drawing.Point(221, 30);
            this.lab_UnitPassive.Name = "lab_UnitPassive";
            this.lab_UnitPassive.Size = new System.Drawing.Size(31, 16);
            this.lab_UnitPassive.TabIndex = 6;
            this.lab_UnitPassive.Text = "Unit";
            // 
            // tb_ScalerPassive
            // 
            this.tb_ScalerPassive.Location = new System.Drawing.Point(109, 27);
            this.tb_ScalerPassive.Name = "tb_ScalerPassive";
            this.tb_ScalerPassive.Size = new System.Drawing.Size(84, 22);
            this.tb_ScalerPassive.TabIndex = 5;
            this.tb_ScalerPassive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScalerActive_KeyPress);
            // 
            // lab_ScalerPassive
            // 
            this.lab_ScalerPassive.AutoSize = true;
            this.lab_ScalerPassive.Location = new System.Drawing.Point(9, 30);
            this.lab_ScalerPassive.Name = "lab_ScalerPassive";
            this.lab_ScalerPassive.Size = new System.Drawing.Size(45, 16);
            this.lab_ScalerPassive.TabIndex = 4;
            this.lab_ScalerPassive.Text = "Scaler";
            // 
            // btn_SetScalerUnitPassive
            // 
            this.btn_SetScalerUnitPassive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScalerUnitPassive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScalerUnitPassive.Location = new System.Drawing.Point(499, 25);
            this.btn_SetScalerUnitPassive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScalerUnitPassive.Name = "btn_SetScalerUnitPassive";
            this.btn_SetScalerUnitPassive.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScalerUnitPassive.TabIndex = 29;
            this.btn_SetScalerUnitPassive.Text = "Set";
            this.btn_SetScalerUnitPassive.UseVisualStyleBackColor = true;
            this.btn_SetScalerUnitPassive.Click += new System.EventHandler(this.btn_SetScalerUnitPassive_Click);
            // 
            // gb_ScalerUnitActive
            // 
            this.gb_ScalerUnitActive.Controls.Add(this.lb_Unit2);
            this.gb_ScalerUnitActive.Controls.Add(this.btn_ReadFundCurrencyActive);
            this.gb_ScalerUnitActive.Controls.Add(this.tb_UnitActive);
            this.gb_ScalerUnitActive.Controls.Add(this.lab_UnitActive);
            this.gb_ScalerUnitActive.Controls.Add(this.tb_ScalerActive);
            this.gb_ScalerUnitActive.Controls.Add(this.lab_ScalerActive);
            this.gb_ScalerUnitActive.Controls.Add(this.btn_SetFundCurrencyActive);
            this.gb_ScalerUnitActive.Location = new System.Drawing.Point(23, 84);
            this.gb_ScalerUnitActive.Name = "gb_ScalerUnitActive";
            this.gb_ScalerUnitActive.Size = new System.Drawing.Size(564, 56);
            this.gb_ScalerUnitActive.TabIndex = 55;
            this.gb_ScalerUnitActive.TabStop = false;
            this.gb_ScalerUnitActive.Text = "Scaler_unit_active";
            // 
            // lb_Unit2
            // 
            this.lb_Unit2.AutoSize = true;
            this.lb_Unit2.Location = new System.Drawing.Point(288, 30);
            this.lb_Unit2.Name = "lb_Unit2";
            this.lb_Unit2.Size = new System.Drawing.Size(45, 16);
            this.lb_Unit2.TabIndex = 34;
            this.lb_Unit2.Text = "(KWh)";
            this.lb_Unit2.Visible = false;
            // 
            // btn_ReadFundCurrencyActive
            // 
            this.btn_ReadFundCurrencyActive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadFundCurrencyActive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadFundCurrencyActive.Location = new System.Drawing.Point(436, 25);
            this.btn_ReadFundCurrencyActive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadFundCurrencyActive.Name = "btn_ReadFundCurrencyActive";
            this.btn_ReadFundCurrencyActive.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadFundCurrencyActive.TabIndex = 20;
            this.btn_ReadFundCurrencyActive.Text = "Read";
            this.btn_ReadFundCurrencyActive.UseVisualStyleBackColor = true;
            this.btn_ReadFundCurrencyActive.Click += new System.EventHandler(this.btn_ReadFundCurrencyActive_Click);
            // 
            // tb_UnitActive
            // 
            this.tb_UnitActive.Location = new System.Drawing.Point(304, 27);
            this.tb_UnitActive.Name = "tb_UnitActive";
            this.tb_UnitActive.Size = new System.Drawing.Size(118, 22);
            this.tb_UnitActive.TabIndex = 7;
            // 
            // lab_UnitActive
            // 
            this.lab_UnitActive.AutoSize = true;
            this.lab_UnitActive.Location = new System.Drawing.Point(257, 30);
            this.lab_UnitActive.Name = "lab_UnitActive";
            this.lab_UnitActive.Size = new System.Drawing.Size(31, 16);
            this.lab_UnitActive.TabIndex = 6;
            this.lab_UnitActive.Text = "Unit";
            // 
            // tb_ScalerActive
            // 
            this.tb_ScalerActive.Location = new System.Drawing.Point(109, 27);
            this.tb_ScalerActive.Name = "tb_ScalerActive";
            this.tb_ScalerActive.Size = new System.Drawing.Size(89, 22);
            this.tb_ScalerActive.TabIndex = 5;
            this.tb_ScalerActive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScalerActive_KeyPress);
            // 
            // lab_ScalerActive
            // 
            this.lab_ScalerActive.AutoSize = true;
            this.lab_ScalerActive.Location = new System.Drawing.Point(9, 30);
            this.lab_ScalerActive.Name = "lab_ScalerActive";
            this.lab_ScalerActive.Size = new System.Drawing.Size(45, 16);
            this.lab_ScalerActive.TabIndex = 4;
            this.lab_ScalerActive.Text = "Scaler";
            // 
            // btn_SetFundCurrencyActive
            // 
            this.btn_SetFundCurrencyActive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetFundCurrencyActive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetFundCurrencyActive.Location = new System.Drawing.Point(497, 25);
            this.btn_SetFundCurrencyActive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetFundCurrencyActive.Name = "btn_SetFundCurrencyActive";
            this.btn_SetFundCurrencyActive.Size = new System.Drawing.Size(53, 26);
            this.btn_SetFundCurrencyActive.TabIndex = 29;
            this.btn_SetFundCurrencyActive.Text = "Set";
            this.btn_SetFundCurrencyActive.UseVisualStyleBackColor = true;
            this.btn_SetFundCurrencyActive.Visible = false;
            this.btn_SetFundCurrencyActive.Click += new System.EventHandler(this.btn_SetFundCurrencyActive_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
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
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(293, 4);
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
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 17;
            // 
            // ExtendedDataForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ExtendedDataForm";
            this.Load += new System.EventHandler(this.ExtendedDataForm_Load);
            this.panel2.ResumeLayout(false);
            this.gb_ExtendedData.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_ValueActive.ResumeLayout(false);
            this.gb_ValueActive.PerformLayout();
            this.gb_Method.ResumeLayout(false);
            this.gb_ActivatePassiveValueTime.ResumeLayout(false);
            this.gb_ScalerUnitPassive.ResumeLayout(false);
            this.gb_ScalerUnitPassive.PerformLayout();
            this.gb_ScalerUnitActive.ResumeLayout(false);
            this.gb_ScalerUnitActive.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
