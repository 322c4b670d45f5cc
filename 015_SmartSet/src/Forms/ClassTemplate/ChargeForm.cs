/*
 * Reads and writes the attributes of a charge object over a DLMS connection, and calls its
 * methods, from a Windows Forms tab page. Most attributes follow the same path. A click handler
 * wraps the work between Global.Start and Global.End. An optional Check method rejects empty
 * input. A Set method copies the control value into chargeClass and then asks it to write, while a
 * Read method asks chargeClass to read and copies the property back into the control. Both
 * chargeClass and dlmsOper come from the constructor and are shared by every handler, so their
 * properties act as the one buffer between controls and connection. Outcomes go to ShowStatusText,
 * failures carry the DLMS layer's ErrorMessage, and two bulk buttons run all reads or all writes
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Tab page for one charge object. Status messages and prompts are built from the captions of
    /// the labels, tabs and group boxes beside each control, so changing a caption changes those
    /// texts too.
    /// </summary>
    public class ChargeForm : TabPageForm
    {
        /// <summary>
        /// Connection used for every read, write and method call; its GetClassDLMS.ErrorMessage
        /// supplies the detail appended to each failure message.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Transfer buffer for every attribute: Set methods store the control value here before
        /// writing, and Read methods take the displayed value from here after a successful read.
        /// </summary>
        private ChargeClass chargeClass;

        #region 构造函数

        /// <summary>
        /// InitializeComponent must run first so that every control exists; the two references are
        /// stored as given, and the handlers test them for null before use rather than here.
        /// </summary>
        public ChargeForm(ChargeClass _chargeClass, DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            chargeClass = _chargeClass;
        }

        /// <summary>
        /// Scans the access rights for the attribute entry with Id 5 and sets the read and set
        /// buttons of the unit charge active tab: ST_All shows both, ST_Read only read, ST_Set only
        /// set. Any other right, or no matching entry, leaves the designer state, where set is
        /// hidden and read visible; if several entries match, the last one in the list decides.
        /// </summary>
        private void ChargeForm_Load(object sender, EventArgs e)
        {
            foreach (RightInfo info in chargeClass.lstRight)
            {
                if (info.Type == en_AttrMethod.en_Attribute && info.Id == 5)
                {
                    if (info.Right == EN_ShowType.ST_All)
                    {
                        btn_SetUnitChargeActive.Visible = true;
                        btn_ReadUnitChargeActive.Visible = true;
                    }
                    else if (info.Right == EN_ShowType.ST_Read)
                    {
                        btn_SetUnitChargeActive.Visible = false;
                        btn_ReadUnitChargeActive.Visible = true;
                    }
                    else if (info.Right == EN_ShowType.ST_Set)
                    {
                        btn_SetUnitChargeActive.Visible = true;
                        btn_ReadUnitChargeActive.Visible = false;
                    }
                }
            }
        }

        #endregion

        #region Total amount paid

        /// <summary>
        /// Wrapper shape shared by every read and set button: Global.End sits in finally so it
        /// follows Global.Start even when the action throws, and any exception, such as a failed
        /// conversion or an out-of-range index, becomes an error status instead of escaping the
        /// event.
        /// </summary>
        private void btn_ReadTotalAmountPaid_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTotalAmountPaid();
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
        /// Reads the attribute into chargeClass and copies TotalAmountPaid into the box only when
        /// the call reports success; on false the box keeps its old text. If either field is null
        /// nothing happens, not even a status message.
        /// </summary>
        private void ReadTotalAmountPaid()
        {
            // ReferenceEquals compares references directly, so any == operator that DLMSOperator
            // may define plays no part in this null test.
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadTotalAmountPaid(dlmsOper))
                {
                    // The integer is formatted without group separators, so the text put in the
                    // box is one that Convert.ToInt32 in the Set path can parse back.
                    tb_TotalAmountPaid.Text = chargeClass.TotalAmountPaid.ToString();
                    // Success text joins S_Read, the label caption in lower case and S_Succ with
                    // spaces; the caption "Total amount paid" contributes "total amount paid".
                    ShowStatusText(Const.S_Read + " " + lb_TotalAmountPaid.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    // Failure text appends ':' and the DLMS layer's last error message after
                    // S_Fail, and is shown in the error state.
                    ShowStatusText(Const.S_Read + " " + lb_TotalAmountPaid.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The Check method runs first and, on an empty box, shows a prompt and returns false, so
        /// SetTotalAmountPaid only sees some text; text that is not an Int32 still throws in the
        /// conversion and lands in the catch below.
        /// </summary>
        private void btn_SeTotalAmountPaid_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTotalAmountPaid())
                {
                    SetTotalAmountPaid();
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
        /// Rejects only an empty box; spaces or letters pass here and are left to the conversion in
        /// SetTotalAmountPaid.
        /// </summary>
        private bool CheckTotalAmountPaid()
        {
            if (string.IsNullOrEmpty(tb_TotalAmountPaid.Text))
            {
                DialogForm.Msg("Please fill " + lb_TotalAmountPaid.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// The parsed value is stored in chargeClass before the write, which takes it from that
        /// property; if the write reports failure, chargeClass still holds the new value.
        /// </summary>
        private void SetTotalAmountPaid()
        {
            if (chargeClass != null)
            {
                // Convert.ToInt32 accepts a leading sign, so "-50" gives -50; "2147483648" raises
                // OverflowException and "abc" FormatException, both reported by the click handler
                // before anything is sent.
                chargeClass.TotalAmountPaid = Convert.ToInt32(tb_TotalAmountPaid.Text);
                if (chargeClass.SetTotalAmountPaid(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_TotalAmountPaid.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_TotalAmountPaid.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Priority

        private void btn_ReadPriority_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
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
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same shape as ReadTotalAmountPaid, showing Priority in decimal.
        /// </summary>
        private void ReadPriority()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadPriority(dlmsOper))
                {
                    tb_Priority.Text = chargeClass.Priority.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_Priority.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_Priority.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetPriority_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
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
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// As with the other text checks, only emptiness is tested here; range is left to the
        /// conversion.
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

        private void SetPriority()
        {
            if (chargeClass != null)
            {
                // Priority is a byte, so only 0 to 255 fit: "255" stores 255, while "256" or "-1"
                // throws OverflowException before anything is sent.
                chargeClass.Priority = Convert.ToByte(tb_Priority.Text);
                if (chargeClass.SetPriority(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_Priority.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_Priority.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Period

        private void btn_ReadPeriod_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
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
                Global.End((Button)sender, this);
            }
        }

        private void ReadPeriod()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadPeriod(dlmsOper))
                {
                    tb_Period.Text = chargeClass.Period.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_Period.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_Period.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetPeriod_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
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
                Global.End((Button)sender, this);
            }
        }

        private bool CheckPeriod()
        {
            if (string.IsNullOrEmpty(tb_Period.Text))
            {
                DialogForm.Msg("Please fill " + lb_Period.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetPeriod()
        {
            if (chargeClass != null)
            {
                // Period is unsigned 32-bit: "0" to "4294967295" are accepted, and a value with a
                // minus sign throws OverflowException before the write.
                chargeClass.Period = Convert.ToUInt32(tb_Period.Text);
                if (chargeClass.SetPeriod(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_Period.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_Period.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Last collection amount

        private void btn_ReadLastCollectionAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadLastCollectionAmount();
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

        private void ReadLastCollectionAmount()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadLastCollectionAmount(dlmsOper))
                {
                    tb_LastCollectionAmount.Text = chargeClass.LastCollectionAmount.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_LastCollectionAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_LastCollectionAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetLastCollectionAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckLastCollectionAmount())
                {
                    SetLastCollectionAmount();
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

        private bool CheckLastCollectionAmount()
        {
            if (string.IsNullOrEmpty(tb_LastCollectionAmount.Text))
            {
                DialogForm.Msg("Please fill " + lb_LastCollectionAmount.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetLastCollectionAmount()
        {
            if (chargeClass != null)
            {
                // Uses the same signed 32-bit conversion as the total amount fields, so negative
                // amounts are accepted.
                chargeClass.LastCollectionAmount = Convert.ToInt32(tb_LastCollectionAmount.Text);
                if (chargeClass.SetLastCollectionAmount(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_LastCollectionAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_LastCollectionAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Total amount remaining

        private void btn_ReadTotalAmountRemaining_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTotalAmountRemaining();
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

        private void ReadTotalAmountRemaining()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadTotalAmountRemaining(dlmsOper))
                {
                    tb_TotalAmountRemaining.Text = chargeClass.TotalAmountRemaining.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_TotalAmountRemaining.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_TotalAmountRemaining.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetTotalAmountRemaining_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTotalAmountRemaining())
                {
                    SetTotalAmountRemaining();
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

        private bool CheckTotalAmountRemaining()
        {
            if (string.IsNullOrEmpty(tb_TotalAmountRemaining.Text))
            {
                DialogForm.Msg("Please fill " + lb_TotalAmountRemaining.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetTotalAmountRemaining()
        {
            if (chargeClass != null)
            {
                // This writes the attribute directly; the Methods tab reaches the same quantity
                // through UpdateTotalAmountRemaining and SetTotalAmountRemainingMethod, each with
                // its own text box.
                chargeClass.TotalAmountRemaining = Convert.ToInt32(tb_TotalAmountRemaining.Text);
                if (chargeClass.SetTotalAmountRemaining(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_TotalAmountRemaining.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_TotalAmountRemaining.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Proportion

        private void btn_ReadProportion_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadProportion();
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

        private void ReadProportion()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadProportion(dlmsOper))
                {
                    tb_Proportion.Text = chargeClass.Proportion.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_Proportion.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_Proportion.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetProportion_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckProportion())
                {
                    SetProportion();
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

        private bool CheckProportion()
        {
            if (string.IsNullOrEmpty(tb_Proportion.Text))
            {
                DialogForm.Msg("Please fill " + lb_Proportion.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetProportion()
        {
            if (chargeClass != null)
            {
                // Proportion is unsigned 16-bit, so "65535" is the largest value accepted and
                // "70000" throws OverflowException.
                chargeClass.Proportion = Convert.ToUInt16(tb_Proportion.Text);
                if (chargeClass.SetProportion(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_Proportion.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_Proportion.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Charge type

        private void btn_ReadChargeType_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadChargeType();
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

        private void ReadChargeType()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadChargeType(dlmsOper))
                {
                    // The read value becomes the combo index directly, matching the "(0)", "(1)",
                    // "(2)" prefixes of the three items; a value of 3 or more is out of range for
                    // SelectedIndex and throws, which the click handler reports.
                    cb_ChargeType.SelectedIndex = chargeClass.ChargeType;
                    ShowStatusText(Const.S_Read + " " + lb_ChargeType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_ChargeType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetChargeType_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckChargeType())
                {
                    SetChargeType();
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

        private bool CheckChargeType()
        {
            // SelectedIndex is -1 when no item is chosen, and that is the only case rejected.
            if (cb_ChargeType.SelectedIndex < 0)
            {
                DialogForm.Msg("Please select " + lb_ChargeType.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetChargeType()
        {
            if (chargeClass != null)
            {
                // The item position is what gets written; choosing "(2)
                // payment_event_based_collection" stores 2.
                chargeClass.ChargeType = Convert.ToByte(cb_ChargeType.SelectedIndex);
                if (chargeClass.SetChargeType(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_ChargeType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_ChargeType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Charge Configuration

        private void btn_ReadChargeConfig_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadChargeConfig();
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
        /// Reads the configuration string and hands it to ShowChargeConfig; status messages use
        /// label16's caption.
        /// </summary>
        private void ReadChargeConfig()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadChargeConfiguration(dlmsOper))
                {
                    ShowChargeConfig();
                    ShowStatusText(Const.S_Read + " " + label16.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + label16.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Maps the configuration string onto check boxes by position: character i sets the box
        /// whose Tag is i, where '1' checks it and any other character clears it. For "10" the box
        /// tagged 0 is checked and the one tagged 1 is cleared. Positions with no tagged box are
        /// skipped, and a null or empty string leaves every box unchanged.
        /// </summary>
        private void ShowChargeConfig()
        {
            if (chargeClass != null)
            {
                if (!string.IsNullOrEmpty(chargeClass.ChargeConfiguration))
                {
                    string str = chargeClass.ChargeConfiguration;
                    for (int i = 0; i < str.Length; i++)
                    {
                        char ch = str[i];
                        CheckBox temp = this.GetCheckBox(i, gb_ChargeConfiguration);
                        if (temp != null)
                        {
                            temp.Checked = (ch == '1') ? true : false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search over the direct children of ctr for the first CheckBox whose Tag text
        /// equals the index text, returning null when none matches. Nested containers are not
        /// searched, so the tagged boxes must sit directly inside the control passed in.
        /// </summary>
        private CheckBox GetCheckBox(int tag, Control ctr)
        {
            CheckBox result = null;
            foreach (Control c in ctr.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox temp = (CheckBox)c;
                    if (temp.Tag.ToString().CompareTo(tag.ToString()) == 0)
                    {
                        result = temp;
                        break;
                    }
                }
            }
            return result;
        }

        private void btn_SetChargeConfig_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckChargeConfig())
                {
                    SetChargeConfig();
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

        private bool CheckChargeConfig()
        {
            if (cb_ChargeType.SelectedIndex < 0)
            {
                DialogForm.Msg("Please select " + lb_ChargeType.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the configuration string from the check boxes, stores it in chargeClass and
        /// writes it; status messages use the group box caption.
        /// </summary>
        private void SetChargeConfig()
        {
            if (chargeClass != null)
            {
                chargeClass.ChargeConfiguration = GetChargeConfiguration();
                if (chargeClass.SetChargeConfiguration(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gb_ChargeConfiguration.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gb_ChargeConfiguration.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Emits one character per box in tag order, box 0 first, which is the order
        /// ShowChargeConfig reads back. Box 0 checked and box 1 clear gives "10", and both checked
        /// gives "11"; the result is always two characters.
        /// </summary>
        private string GetChargeConfiguration()
        {
            StringBuilder sb = new StringBuilder();
            string temp = "0";
            temp = ckb_ChargeConfig0.Checked ? "1" : "0";
            sb.Append(temp);
            temp = ckb_ChargeConfig1.Checked ? "1" : "0";
            sb.Append(temp);
            return sb.ToString();
        }
        #endregion

        #region Unit charge activation time

        private void btn_ReadUnitChargeActivationTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadUnitChargeActivationTime();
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
        /// Clears the error label first so that a previous failure's red text does not linger. A
        /// successful read is split across two pickers: the date picker gets the date at midnight,
        /// and the time picker gets the time on a fixed 1 January 2000, because each picker
        /// displays only one part.
        /// </summary>
        private void ReadUnitChargeActivationTime()
        {
            lb_UnitChargeTimeNull.Text = string.Empty;
            lb_UnitChargeTimeNull.ForeColor = Color.Black;
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadUnitChargeActivationTime(dlmsOper))
                {
                    try
                    {
                        // Convert.ToInt32 and the DateTime constructor throw for a field that is
                        // not a number or for an impossible date or time, such as month 13 or day
                        // 30 in February; the catch then shows the raw value in red and leaves the
                        // pickers unchanged.
                        DateTime temp1 = new DateTime(Convert.ToInt32(chargeClass.UnitChargeActivationTime.Year), Convert.ToInt32(chargeClass.UnitChargeActivationTime.Month), Convert.ToInt32(chargeClass.UnitChargeActivationTime.Dayofmonth), 0, 0, 0);
                        DateTime temp2 = new DateTime(2000, 1, 1, Convert.ToInt32(chargeClass.UnitChargeActivationTime.Hour), Convert.ToInt32(chargeClass.UnitChargeActivationTime.Minute), Convert.ToInt32(chargeClass.UnitChargeActivationTime.Seconds));
                        dtp_UnitChargeActivationDate.Value = temp1;
                        dtp_UnitChargeActivationTime.Value = temp2;
                    }
                    catch
                    {
                        lb_UnitChargeTimeNull.Text = chargeClass.UnitChargeActivationTime.ToString();
                        lb_UnitChargeTimeNull.ForeColor = Color.Red;
                    }
                    finally
                    {
                        // Success is reported from finally whether or not the pickers could show
                        // the value, because the read itself worked; only a false return from the
                        // read gives the failure status.
                        ShowStatusText(Const.S_Read + " " + lb_UnitChargeActivationTime.Text.ToLower() + " " + Const.S_Succ);
                    }
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_UnitChargeActivationTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetUnitChargeActivationTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckUnitChargeActivationTime())
                {
                    SetUnitChargeActivationTime();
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
        /// No validation is needed: both pickers always hold a value.
        /// </summary>
        private bool CheckUnitChargeActivationTime()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the date-time from both pickers as decimal strings without zero padding, with
        /// the fixed string "FF" as the fourth part. A date of 2024-03-05 and a time of 14:07:09
        /// give "2024", "3", "5", "FF", "14", "7", "9". Year, month and day come only from the date
        /// picker, and hour, minute and second only from the time picker.
        /// </summary>
        private void SetUnitChargeActivationTime()
        {
            if (chargeClass != null)
            {
                chargeClass.UnitChargeActivationTime = new CustomDateTime(dtp_UnitChargeActivationDate.Value.Year.ToString(),
                    dtp_UnitChargeActivationDate.Value.Month.ToString(), dtp_UnitChargeActivationDate.Value.Day.ToString(),
                    "FF", dtp_UnitChargeActivationTime.Value.Hour.ToString(),
                    dtp_UnitChargeActivationTime.Value.Minute.ToString(), dtp_UnitChargeActivationTime.Value.Second.ToString());
                if (chargeClass.SetUnitChargeActivationTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_UnitChargeActivationTime.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_UnitChargeActivationTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Last collection time

        private void btn_ReadLastCollectionTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadLastCollectionTime();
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
        /// Same split of one date-time into a date picker and a time picker as
        /// ReadUnitChargeActivationTime, with its own red label for values the pickers cannot show.
        /// </summary>
        private void ReadLastCollectionTime()
        {
            lb_LastCollectionTimeNull.Text = string.Empty;
            lb_LastCollectionTimeNull.ForeColor = Color.Black;
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadLastCollectionTime(dlmsOper))
                {
                    try
                    {
                        DateTime temp1 = new DateTime(Convert.ToInt32(chargeClass.LastCollectionTime.Year), Convert.ToInt32(chargeClass.LastCollectionTime.Month), Convert.ToInt32(chargeClass.LastCollectionTime.Dayofmonth), 0, 0, 0);
                        DateTime temp2 = new DateTime(2000, 1, 1, Convert.ToInt32(chargeClass.LastCollectionTime.Hour), Convert.ToInt32(chargeClass.LastCollectionTime.Minute), Convert.ToInt32(chargeClass.LastCollectionTime.Seconds));
                        dtp_LastCollectionDate.Value = temp1;
                        dtp_LastCollectionTime.Value = temp2;
                    }
                    catch
                    {
                        lb_LastCollectionTimeNull.Text = chargeClass.LastCollectionTime.ToString();
                        lb_LastCollectionTimeNull.ForeColor = Color.Red;
                    }
                    finally
                    {
                        ShowStatusText(Const.S_Read + " " + lb_LastCollectionTime.Text.ToLower() + " " + Const.S_Succ);
                    }
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + lb_LastCollectionTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Despite its name, this button's handler writes both the date and the time from the two
        /// last-collection pickers.
        /// </summary>
        private void btn_SetLastCollectionDate_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckLastCollectionTime())
                {
                    SetLastCollectionTime();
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

        private bool CheckLastCollectionTime()
        {
            return true;
        }

        /// <summary>
        /// Builds the value from the two pickers exactly as SetUnitChargeActivationTime does,
        /// including the fixed "FF" part.
        /// </summary>
        private void SetLastCollectionTime()
        {
            if (chargeClass != null)
            {
                chargeClass.LastCollectionTime = new CustomDateTime(dtp_LastCollectionDate.Value.Year.ToString(),
                    dtp_LastCollectionDate.Value.Month.ToString(), dtp_LastCollectionDate.Value.Day.ToString(),
                    "FF", dtp_LastCollectionTime.Value.Hour.ToString(),
                    dtp_LastCollectionTime.Value.Minute.ToString(), dtp_LastCollectionTime.Value.Second.ToString());
                if (chargeClass.SetLastCollectionTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_LastCollectionTime.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lb_LastCollectionTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region Unit charge active

        private void btn_ReadUnitChargeActive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadUnitChargeActive();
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
        /// Reads the whole unit charge structure and redraws the active tab from it; status
        /// messages use the tab caption.
        /// </summary>
        private void ReadUnitChargeActive()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadUnitChargeActive(dlmsOper))
                {
                    ShowUnitChargeActive();
                    ShowStatusText(Const.S_Read + " " + tab_UnitChargeActive.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + tab_UnitChargeActive.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies the scaling and commodity reference fields into the text boxes and rebuilds the
        /// list from scratch. Each list item keeps its ChargeTableRow object in Tag, which
        /// GetUnitChargeActive later collects, so the rows written back are the same objects that
        /// were read or added.
        /// </summary>
        private void ShowUnitChargeActive()
        {
            if (chargeClass != null)
            {
                tb_ActiveScalingTypeCommodityScale.Text = chargeClass.UnitChargeActive.cpus.CommodityScale.ToString();
                tb_ActivePriceScale.Text = chargeClass.UnitChargeActive.cpus.PriceScale.ToString();
                tb_ActiveClassId.Text = chargeClass.UnitChargeActive.dlmsObject.ClassId.ToString();
                tb_ActiveLogicalName.Text = chargeClass.UnitChargeActive.dlmsObject.OBIS.ToString();
                tb_ActiveAttributeIndex.Text = chargeClass.UnitChargeActive.dlmsObject.AttributeIndex.ToString();
                lv_ChargeTable.Items.Clear();
                // Enumerating needs a non-null chargeTable; a null table throws here after the
                // text boxes are already filled, and the click handler reports it.
                foreach (ChargeTableRow dr in chargeClass.UnitChargeActive.chargeTable)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = dr.Index;
                    lvItem.SubItems.Add(dr.ChargePerUnit.ToString());
                    lvItem.Tag = dr;
                    this.lv_ChargeTable.Items.Add(lvItem);
                }
            }
        }

        private void btn_SetUnitChargeActive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckUnitChargeActive())
                {
                    SetUnitChargeActive();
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
        /// Requires all five text boxes and at least one table row before a write; the first
        /// missing item is named in the prompt and ends the check.
        /// </summary>
        private bool CheckUnitChargeActive()
        {
            if (string.IsNullOrEmpty(tb_ActiveScalingTypeCommodityScale.Text))
            {
                DialogForm.Msg("Please fill " + lb_ActiveCommodityScale.Text.ToLower());
                return false;
            }

            if (string.IsNullOrEmpty(tb_ActivePriceScale.Text))
            {
                DialogForm.Msg("Please fill " + lb_activePriceScale.Text.ToLower());
                return false;
            }

            if (string.IsNullOrEmpty(tb_ActiveClassId.Text))
            {
                DialogForm.Msg("Please fill " + lb_ActiveClassId.Text.ToLower());
                return false;
            }

            if (string.IsNullOrEmpty(tb_ActiveLogicalName.Text))
            {
                DialogForm.Msg("Please fill " + lb_ActiveLogicalName.Text.ToLower());
                return false;
            }

            if (string.IsNullOrEmpty(tb_ActiveAttributeIndex.Text))
            {
                DialogForm.Msg("Please fill " + lb_ActiveAttributeIndex.Text.ToLower());
                return false;
            }

            if (lv_ChargeTable.Items.Count <= 0)
            {
                DialogForm.Msg("Please fill " + gb_ChangeTable.Text.ToLower());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the whole UnitChargeActive object with one built from the controls, instead of
        /// editing the object read earlier.
        /// </summary>
        private void SetUnitChargeActive()
        {
            if (chargeClass != null)
            {
                chargeClass.UnitChargeActive = GetUnitChargeActive();
                if (chargeClass.SetUnitChargeActive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + tab_UnitChargeActive.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + tab_UnitChargeActive.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The two scales and the attribute index are converted to signed bytes (-128 to 127), the
        /// class id to unsigned 16-bit, and the logical name is copied as typed. A value out of
        /// range throws here, before SetUnitChargeActive assigns anything to chargeClass. The table
        /// is created only when some item carries a row, so a list with no tagged items leaves
        /// chargeTable as the UnitCharge constructor set it.
        /// </summary>
        private UnitCharge GetUnitChargeActive()
        {
            UnitCharge result = new UnitCharge();
            result.cpus.CommodityScale = Convert.ToSByte(tb_ActiveScalingTypeCommodityScale.Text);
            result.cpus.PriceScale = Convert.ToSByte(tb_ActivePriceScale.Text);
            result.dlmsObject.ClassId = Convert.ToUInt16(tb_ActiveClassId.Text);
            result.dlmsObject.AttributeIndex = Convert.ToSByte(tb_ActiveAttributeIndex.Text);
            result.dlmsObject.OBIS = tb_ActiveLogicalName.Text;
            for (int i = 0; i < lv_ChargeTable.Items.Count; i++)
            {
                ListViewItem lvItem = lv_ChargeTable.Items[i];
                // Items added by this form always carry a row in Tag; this test skips any item
                // that does not.
                if (lvItem.Tag != null)
                {
                    if (result.chargeTable == null)
                    {
                        result.chargeTable = new List<ChargeTableRow>();
                    }
                    result.chargeTable.Add((ChargeTableRow)lvItem.Tag);
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the row editor modally and appends a row only when the editor returns OK with a
        /// non-empty Index; the new item stores the row in Tag, so GetUnitChargeActive includes it
        /// in the next write.
        /// </summary>
        private void btn_AddActiveChargeTable_Click(object sender, EventArgs e)
        {
            ChargeTableForm temp = new ChargeTableForm();
            if (temp.ShowDialog() == DialogResult.OK)
            {
                ChargeTableRow row = new ChargeTableRow();
                if (!string.IsNullOrEmpty(temp.Index) && !string.IsNullOrEmpty(temp.ChargePerUnit.ToString()))
                {
                    row.Index = temp.Index;
                    row.ChargePerUnit = temp.ChargePerUnit;
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = row.Index.ToString();
                    lvItem.SubItems.Add(row.ChargePerUnit.ToString());
                    lvItem.Tag = row;
                    this.lv_ChargeTable.Items.Add(lvItem);
                }
            }
        }
        #endregion

        #region Unit charge passive

        private void btn_ReadUnitChargePassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadUnitChargePassive();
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

        private void ReadUnitChargePassive()
        {
            if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
            {
                if (chargeClass.ReadUnitChargePassive(dlmsOper))
                {
                    ShowUnitChargePassive();
                    ShowStatusText(Const.S_Read + " " + tab_UnitChargePassive.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + tab_UnitChargePassive.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Mirror of ShowUnitChargeActive for the passive structure and list; the same null-table
        /// rule applies in the loop.
        /// </summary>
        private void ShowUnitChargePassive()
        {
            if (chargeClass != null)
            {
                tb_PassiveCommodityScale.Text = chargeClass.UnitChargePassive.cpus.CommodityScale.ToString();
                tb_PassivePriceScale.Text = chargeClass.UnitChargePassive.cpus.PriceScale.ToString();
                tb_PassiveClassId.Text = chargeClass.UnitChargePassive.dlmsObject.ClassId.ToString();
                tb_PasiveLogicalName.Text = chargeClass.UnitChargePassive.dlmsObject.OBIS.ToString();
                tb_PassiveAttributeIndex.Text = chargeClass.UnitChargePassive.dlmsObject.AttributeIndex.ToString();
                lv_PassiveChargeTable.Items.Clear();
                foreach (ChargeTableRow dr in chargeClass.UnitChargePassive.chargeTable)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = dr.Index;
                    lvItem.SubItems.Add(dr.ChargePerUnit.ToString());
                    lvItem.Tag = dr;
                    this.lv_PassiveChargeTable.Items.Add(lvItem);
                }
            }
        }

        private void btn_SetUnitChargePassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckUnitChargePassive())
                {
                    SetUnitChargePassive();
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
        /// Only the two scale boxes are required for the passive write; class id, logical name,
        /// attribute index and an empty table are all allowed through.
        /// </summary>
        private bool CheckUnitChargePassive()
        {
            if (string.IsNullOrEmpty(tb_PassiveCommodityScale.Text))
            {
                DialogForm.Msg("Please fill " + lb_PassiveCommodityScale.Text.ToLower());
                return false;
            }

            if (string.IsNullOrEmpty(tb_PassivePriceScale.Text))
            {
                DialogForm.Msg("Please fill " + lb_PassivePriceScale.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetUnitChargePassive()
        {
            if (chargeClass != null)
            {
                chargeClass.UnitChargePassive = GetUnitChargePassive();
                if (chargeClass.SetUnitChargePassive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + tab_UnitChargePassive.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + tab_UnitChargePassive.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Unlike the active version, each box is converted only when it holds text, so an empty
        /// class id, attribute index or logical name leaves that field as the new UnitCharge set
        /// it. Ranges match the active structure, and an out-of-range value throws before
        /// chargeClass is changed.
        /// </summary>
        private UnitCharge GetUnitChargePassive()
        {
            UnitCharge result = new UnitCharge();
            if (!string.IsNullOrEmpty(tb_PassiveCommodityScale.Text))
            {
                result.cpus.CommodityScale = Convert.ToSByte(tb_PassiveCommodityScale.Text);
            }
            if (!string.IsNullOrEmpty(tb_PassivePriceScale.Text))
            {
                result.cpus.PriceScale = Convert.ToSByte(tb_PassivePriceScale.Text);
            }
            if (!string.IsNullOrEmpty(tb_PassiveClassId.Text))
            {
                result.dlmsObject.ClassId = Convert.ToUInt16(tb_PassiveClassId.Text);
            }
            if (!string.IsNullOrEmpty(tb_PassiveAttributeIndex.Text))
            {
                result.dlmsObject.AttributeIndex = Convert.ToSByte(tb_PassiveAttributeIndex.Text);
            }
            if (!string.IsNullOrEmpty(tb_PasiveLogicalName.Text))
            {
                result.dlmsObject.OBIS = tb_PasiveLogicalName.Text;
            }
            for (int i = 0; i < lv_PassiveChargeTable.Items.Count; i++)
            {
                ListViewItem lvItem = lv_PassiveChargeTable.Items[i];
                if (lvItem.Tag != null)
                {
                    if (result.chargeTable == null)
                    {
                        result.chargeTable = new List<ChargeTableRow>();
                    }
                    result.chargeTable.Add((ChargeTableRow)lvItem.Tag);
                }
            }
            return result;
        }

        /// <summary>
        /// Same add flow as the active table, with the editor centred over this form.
        /// </summary>
        private void btn_AddPassiveChargeTable_Click(object sender, EventArgs e)
        {
            ChargeTableForm temp = new ChargeTableForm();
            temp.StartPosition = FormStartPosition.CenterParent;
            if (temp.ShowDialog() == DialogResult.OK)
            {
                ChargeTableRow row = new ChargeTableRow();
                if (!string.IsNullOrEmpty(temp.Index) && !string.IsNullOrEmpty(temp.ChargePerUnit.ToString()))
                {
                    row.Index = temp.Index;
                    row.ChargePerUnit = temp.ChargePerUnit;
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = row.Index.ToString();
                    lvItem.SubItems.Add(row.ChargePerUnit.ToString());
                    lvItem.Tag = row;
                    this.lv_PassiveChargeTable.Items.Add(lvItem);
                }
            }
        }

        /// <summary>
        /// Removes only the first selected item per click; the removed row is no longer in the
        /// list, so the next passive write leaves it out.
        /// </summary>
        private void btn_DelPassiveChargeTable_Click(object sender, EventArgs e)
        {
            if (lv_PassiveChargeTable.SelectedItems.Count > 0)
            {
                lv_PassiveChargeTable.Items.Remove(lv_PassiveChargeTable.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Opens the editor pre-filled with the selected row. On OK with a non-empty Index it
        /// updates that same row object and both of the item's columns in place, so Tag still
        /// refers to the object that GetUnitChargePassive will collect.
        /// </summary>
        private void btn_ModifyPassiveChargeTable_Click(object sender, EventArgs e)
        {
            if (lv_PassiveChargeTable.SelectedItems.Count > 0)
            {
                ListViewItem selectItem = lv_PassiveChargeTable.SelectedItems[0];
                ChargeTableRow row = (ChargeTableRow)selectItem.Tag;
                ChargeTableForm temp = new ChargeTableForm(row);
                temp.StartPosition = FormStartPosition.CenterParent;
                if ((temp.ShowDialog() == DialogResult.OK) && !string.IsNullOrEmpty(temp.Index) && !string.IsNullOrEmpty(temp.ChargePerUnit.ToString()))
                {
                    row.Index = temp.Index;
                    row.ChargePerUnit = temp.ChargePerUnit;
                    selectItem.Text = row.Index.ToString();
                    selectItem.SubItems[1].Text = row.ChargePerUnit.ToString();
                    selectItem.Tag = row;
                }
            }
        }

        /// <summary>
        /// Deletes the first selected row of the active table, like the passive delete.
        /// </summary>
        private void btn_btn_DelActiveChargeTable_Click(object sender, EventArgs e)
        {
            if (lv_ChargeTable.SelectedItems.Count > 0)
            {
                lv_ChargeTable.Items.Remove(lv_ChargeTable.SelectedItems[0]);
            }
        }
        #endregion

        #region Read and set

        /// <summary>
        /// Reads every attribute in a fixed order. Each Read method reports its own false result
        /// and the sequence goes on, but an exception from any of them skips the remaining reads
        /// and leaves the status on that error.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTotalAmountPaid();
                ReadPriority();
                ReadPeriod();
                ReadLastCollectionAmount();
                ReadTotalAmountRemaining();
                ReadProportion();
                ReadChargeConfig();
                ReadChargeType();
                ReadUnitChargeActivationTime();
                ReadLastCollectionTime();
                ReadUnitChargeActive();
                ReadUnitChargePassive();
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
        /// Writes every attribute in a fixed order without calling the Check methods. An empty or
        /// invalid box therefore throws in its conversion and stops the remaining writes, while the
        /// writes before it have already been sent.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetTotalAmountPaid();
                SetPriority();
                SetPeriod();
                SetLastCollectionAmount();
                SetTotalAmountRemaining();
                SetProportion();
                SetChargeConfig();
                SetChargeType();
                SetUnitChargeActivationTime();
                SetLastCollectionTime();
                SetUnitChargeActive();
                SetUnitChargePassive();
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
        #endregion

        #region Methods

        /// <summary>
        /// Calls the charge object's passive-activation method with no input from the form; the
        /// status reuses the button caption.
        /// </summary>
        private void btn_PassiveUnitCharge_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
                {
                    if (chargeClass.ActivatePassiveUnitCharge(dlmsOper))
                    {
                        ShowStatusText(btn_ActivatePassiveUnitCharge.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_ActivatePassiveUnitCharge.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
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
        /// Sends the typed number as the argument of the update method. An empty box returns early
        /// with no message, and because the return is inside try, finally still calls Global.End.
        /// </summary>
        private void btn_UpdateTotalAmountRemaining_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
                {
                    if (string.IsNullOrEmpty(tb_UpdateTotalAmountRemaining.Text))
                    {
                        return;
                    }
                    // The box may hold a minus sign let through by the key filter, so "-20" gives
                    // -20; a misplaced sign such as "2-0" throws FormatException into the catch.
                    int value = Convert.ToInt32(tb_UpdateTotalAmountRemaining.Text);
                    if (chargeClass.UpdateTotalAmountRemaining(value, dlmsOper))
                    {
                        ShowStatusText(btn_UpdateTotalAmountRemaining.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_UpdateTotalAmountRemaining.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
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
        /// Calls the collect method with no input from the form; the status reuses the button
        /// caption.
        /// </summary>
        private void btn_Collect_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
                {
                    if (chargeClass.Collect(dlmsOper))
                    {
                        ShowStatusText(btn_Collect.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_Collect.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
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
        /// Key filter shared by both amount boxes on the Methods tab: digits, backspace and '-'
        /// pass, and every other typed key is swallowed by setting Handled. It checks single
        /// characters, not their position, and never sees pasted text, so the conversions in the
        /// click handlers remain the final check.
        /// </summary>
        private void tb_UpdateTotalAmountRemaining_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same flow as the update button, but using the second box and the set method; an empty
        /// box returns without a message.
        /// </summary>
        private void btn_SetTotalAmountRemainingMethod_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (chargeClass != null && !ReferenceEquals(dlmsOper, null))
                {
                    if (string.IsNullOrEmpty(tb_SetTotalAmountRemaining.Text))
                    {
                        return;
                    }
                    int value = Convert.ToInt32(tb_SetTotalAmountRemaining.Text);
                    if (chargeClass.SetTotalAmountRemainingMethod(value, dlmsOper))
                    {
                        ShowStatusText(btn_SetTotalAmountRemainingMethod.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_SetTotalAmountRemainingMethod.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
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
        #endregion

        #region 生成的代码
        ///// <summary> 
        ///// Required designer variable.
        ///// </summary>
        private IContainer components = null;

        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, then lets the
            // base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///// <summary>
        ///// Required method for Designer support - do not modify
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ReadProportion = new System.Windows.Forms.Button();
            this.btn_SetProportion = new System.Windows.Forms.Button();
            this.tb_Proportion = new System.Windows.Forms.TextBox();
            this.lb_Proportion = new System.Windows.Forms.Label();
            this.btn_ReadTotalAmountRemaining = new System.Windows.Forms.Button();
            this.btn_SetTotalAmountRemaining = new System.Windows.Forms.Button();
            this.tb_TotalAmountRemaining = new System.Windows.Forms.TextBox();
            this.lb_TotalAmountRemaining = new System.Windows.Forms.Label();
            this.lb_Priority = new System.Windows.Forms.Label();
            this.btn_ReadLastCollectionAmount = new System.Windows.Forms.Button();
            this.btn_SetLastCollectionAmount = new System.Windows.Forms.Button();
            this.tb_LastCollectionAmount = new System.Windows.Forms.TextBox();
            this.lb_LastCollectionAmount = new System.Windows.Forms.Label();
            this.btn_ReadPeriod = new System.Windows.Forms.Button();
            this.btn_SetPeriod = new System.Windows.Forms.Button();
            this.tb_Period = new System.Windows.Forms.TextBox();
            this.lb_Period = new System.Windows.Forms.Label();
            this.btn_ReadPriority = new System.Windows.Forms.Button();
            this.btn_SetPriority = new System.Windows.Forms.Button();
            this.tb_Priority = new System.Windows.Forms.TextBox();
            this.btn_ReadTotalAmountPaid = new System.Windows.Forms.Button();
            this.btn_SeTotalAmountPaid = new System.Windows.Forms.Button();
            this.tb_TotalAmountPaid = new System.Windows.Forms.TextBox();
            this.lb_TotalAmountPaid = new System.Windows.Forms.Label();
            this.cb_ChargeType = new System.Windows.Forms.ComboBox();
            this.btn_ReadChargeType = new System.Windows.Forms.Button();
            this.btn_SetChargeType = new System.Windows.Forms.Button();
            this.lb_ChargeType = new System.Windows.Forms.Label();
            this.dtp_LastCollectionTime = new System.Windows.Forms.DateTimePicker();
            this.dtp_LastCollectionDate = new System.Windows.Forms.DateTimePicker();
            this.btn_ReadLastCollectionTime = new System.Windows.Forms.Button();
            this.btn_SetLastCollectionDate = new System.Windows.Forms.Button();
            this.lb_LastCollectionTime = new System.Windows.Forms.Label();
            this.dtp_UnitChargeActivationTime = new System.Windows.Forms.DateTimePicker();
            this.dtp_UnitChargeActivationDate = new System.Windows.Forms.DateTimePicker();
            this.btn_ReadUnitChargeActivationTime = new System.Windows.Forms.Button();
            this.btn_SetUnitChargeActivationTime = new System.Windows.Forms.Button();
            this.lb_UnitChargeActivationTime = new System.Windows.Forms.Label();
            this.gb_ChargeConfiguration = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btn_ReadChargeConfig = new System.Windows.Forms.Button();
            this.btn_SetChargeConfig = new System.Windows.Forms.Button();
            this.ckb_ChargeConfig1 = new System.Windows.Forms.CheckBox();
            this.ckb_ChargeConfig0 = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lb_LastCollectionTimeNull = new System.Windows.Forms.Label();
            this.lb_UnitChargeTimeNull = new System.Windows.Forms.Label();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tab_UnitChargeActive = new System.Windows.Forms.TabPage();
            this.btn_btn_DelActiveChargeTable = new System.Windows.Forms.Button();
            this.btn_AddActiveChargeTable = new System.Windows.Forms.Button();
            this.btn_ReadUnitChargeActive = new System.Windows.Forms.Button();
            this.gb_ChangeTable = new System.Windows.Forms.GroupBox();
            this.lv_ChargeTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btn_SetUnitChargeActive = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tb_ActiveAttributeIndex = new System.Windows.Forms.TextBox();
            this.lb_ActiveAttributeIndex = new System.Windows.Forms.Label();
            this.tb_ActiveLogicalName = new System.Windows.Forms.TextBox();
            this.lb_ActiveLogicalName = new System.Windows.Forms.Label();
            this.tb_ActiveClassId = new System.Windows.Forms.TextBox();
            this.lb_ActiveClassId = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lb_ActiveCommodityScale = new System.Windows.Forms.Label();
            this.tb_ActiveScalingTypeCommodityScale = new System.Windows.Forms.TextBox();
            this.tb_ActivePriceScale = new System.Windows.Forms.TextBox();
            this.lb_activePriceScale = new System.Windows.Forms.Label();
            this.tab_UnitChargePassive = new System.Windows.Forms.TabPage();
            this.btn_ModifyPassiveChargeTable = new System.Windows.Forms.Button();
            this.btn_DelPassiveChargeTable = new System.Windows.Forms.Button();
            this.btn_AddPassiveChargeTable = new System.Windows.Forms.Button();
            this.btn_ReadUnitChargePassive = new System.Windows.Forms.Button();
            this.gb_PassiveChargeTable = new System.Windows.Forms.GroupBox();
            this.lv_PassiveChargeTable = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btn_SetUnitChargePassive = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tb_PassiveAttributeIndex = new System.Windows.Forms.TextBox();
            this.lb_PassiveAttributeIndex = new System.Windows.Forms.Label();
            this.tb_PasiveLogicalName = new System.Windows.Forms.TextBox();
            this.lb_PassiveLogicalName = new System.Windows.Forms.Label();
            this.tb_PassiveClassId = new System.Windows.Forms.TextBox();
            this.lb_PassiveClassId = new System.Windows.Forms.Label();
            this.gb_PassiveChargePerUnitScalingType = new System.Windows.Forms.GroupBox();
            this.lb_PassiveCommodityScale = new System.Windows.Forms.Label();
            this.tb_PassiveCommodityScale = new System.Windows.Forms.TextBox();
            this.tb_PassivePriceScale = new System.Windows.Forms.TextBox();
            this.lb_PassivePriceScale = new System.Windows.Forms.Label();
            this.tab_Methods = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tb_UpdateTotalAmountRemaining = new System.Windows.Forms.TextBox();
            this.btn_SetTotalAmountRemainingMethod = new System.Windows.Forms.Button();
            this.btn_UpdateTotalAmountRemaining = new System.Windows.Forms.Button();
            this.tb_SetTotalAmountRemaining = new System.Windows.Forms.TextBox();
            this.btn_Collect = new System.Windows.Forms.Button();
            this.btn_ActivatePassiveUnitCharge = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_ChargeConfiguration.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tab_UnitChargeActive.SuspendLayout();
            this.gb_ChangeTable.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tab_UnitChargePassive.SuspendLayout();
            this.gb_PassiveChargeTable.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gb_PassiveChargePerUnitScalingType.SuspendLayout();
            this.tab_Methods.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(526, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(277, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(401, 4);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(26, 3);
            this.tabControl1.Size = new System.Drawing.Size(17, 10);
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(9, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_ReadProportion);
            this.groupBox1.Controls.Add(this.btn_SetProportion);
            this.groupBox1.Controls.Add(this.tb_Proportion);
            this.groupBox1.Controls.Add(this.lb_Proportion);
            this.groupBox1.Controls.Add(this.btn_ReadTotalAmountRemaining);
            this.groupBox1.Controls.Add(this.btn_SetTotalAmountRemaining);
            this.groupBox1.Controls.Add(this.tb_TotalAmountRemaining);
            this.groupBox1.Controls.Add(this.lb_TotalAmountRemaining);
            this.groupBox1.Controls.Add(this.lb_Priority);
            this.groupBox1.Controls.Add(this.btn_ReadLastCollectionAmount);
            this.groupBox1.Controls.Add(this.btn_SetLastCollectionAmount);
            this.groupBox1.Controls.Add(this.tb_LastCollectionAmount);
            this.groupBox1.Controls.Add(this.lb_LastCollectionAmount);
            this.groupBox1.Controls.Add(this.btn_ReadPeriod);
            this.groupBox1.Controls.Add(this.btn_SetPeriod);
            this.groupBox1.Controls.Add(this.tb_Period);
            this.groupBox1.Controls.Add(this.lb_Period);
            this.groupBox1.Controls.Add(this.btn_ReadPriority);
            this.groupBox1.Controls.Add(this.btn_SetPriority);
            this.groupBox1.Controls.Add(this.tb_Priority);
            this.groupBox1.Controls.Add(this.btn_ReadTotalAmountPaid);
            this.groupBox1.Controls.Add(this.btn_SeTotalAmountPaid);
            this.groupBox1.Controls.Add(this.tb_TotalAmountPaid);
            this.groupBox1.Controls.Add(this.lb_TotalAmountPaid);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(293, 294);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btn_ReadProportion
            // 
            this.btn_ReadProportion.Location = new System.Drawing.Point(164, 248);
            this.btn_ReadProportion.Name = "btn_ReadProportion";
            this.btn_ReadProportion.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadProportion.TabIndex = 81;
            this.btn_ReadProportion.Text = "Read";
            this.btn_ReadProportion.UseVisualStyleBackColor = true;
            this.btn_ReadProportion.Click += new System.EventHandler(this.btn_ReadProportion_Click);
            // 
            // btn_SetProportion
            // 
            this.btn_SetProportion.Location = new System.Drawing.Point(225, 248);
            this.btn_SetProportion.Name = "btn_SetProportion";
            this.btn_SetProportion.Size = new System.Drawing.Size(55, 24);
            this.btn_SetProportion.TabIndex = 80;
            this.btn_SetProportion.Text = "Set";
            this.btn_SetProportion.UseVisualStyleBackColor = true;
            this.btn_SetProportion.Click += new System.EventHandler(this.btn_SetProportion_Click);
            // 
            // tb_Proportion
            // 
            this.tb_Proportion.Location = new System.Drawing.Point(9, 250);
            this.tb_Proportion.Name = "tb_Proportion";
            this.tb_Proportion.Size = new System.Drawing.Size(138, 22);
            this.tb_Proportion.TabIndex = 79;
            // 
            // lb_Proportion
            // 
            this.lb_Proportion.AutoSize = true;
            this.lb_Proportion.Location = new System.Drawing.Point(10, 231);
            this.lb_Proportion.Name = "lb_Proportion";
            this.lb_Proportion.Size = new System.Drawing.Size(67, 16);
            this.lb_Proportion.TabIndex = 78;
            this.lb_Proportion.Text = "Proportion";
            // 
            // btn_ReadTotalAmountRemaining
            // 
            this.btn_ReadTotalAmountRemaining.Location = new System.Drawing.Point(164, 204);
            this.btn_ReadTotalAmountRemaining.Name = "btn_ReadTotalAmountRemaining";
            this.btn_ReadTotalAmountRemaining.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadTotalAmountRemaining.TabIndex = 77;
            this.btn_ReadTotalAmountRemaining.Text = "Read";
            this.btn_ReadTotalAmountRemaining.UseVisualStyleBackColor = true;
            this.btn_ReadTotalAmountRemaining.Click += new System.EventHandler(this.btn_ReadTotalAmountRemaining_Click);
            // 
            // btn_SetTotalAmountRemaining
            // 
            this.btn_SetTotalAmountRemaining.Location = new System.Drawing.Point(225, 205);
            this.btn_SetTotalAmountRemaining.Name = "btn_SetTotalAmountRemaining";
            this.btn_SetTotalAmountRemaining.Size = new System.Drawing.Size(55, 24);
            this.btn_SetTotalAmountRemaining.TabIndex = 76;
            this.btn_SetTotalAmountRemaining.Text = "Set";
            this.btn_SetTotalAmountRemaining.UseVisualStyleBackColor = true;
            this.btn_SetTotalAmountRemaining.Click += new System.EventHandler(this.btn_SetTotalAmountRemaining_Click);
            // 
            // tb_TotalAmountRemaining
            // 
            this.tb_TotalAmountRemaining.Location = new System.Drawing.Point(9, 206);
            this.tb_TotalAmountRemaining.Name = "tb_TotalAmountRemaining";
            this.tb_TotalAmountRemaining.Size = new System.Drawing.Size(138, 22);
            this.tb_TotalAmountRemaining.TabIndex = 75;
            // 
            // lb_TotalAmountRemaining
            // 
            this.lb_TotalAmountRemaining.AutoSize = true;
            this.lb_TotalAmountRemaining.Location = new System.Drawing.Point(10, 184);
            this.lb_TotalAmountRemaining.Name = "lb_TotalAmountRemaining";
            this.lb_TotalAmountRemaining.Size = new System.Drawing.Size(143, 16);
            this.lb_TotalAmountRemaining.TabIndex = 74;
            this.lb_TotalAmountRemaining.Text = "Total amount remaining";
            // 
            // lb_Priority
            // 
            this.lb_Priority.AutoSize = true;
            this.lb_Priority.Location = new System.Drawing.Point(10, 56);
            this.lb_Priority.Name = "lb_Priority";
            this.lb_Priority.Size = new System.Drawing.Size(49, 16);
            this.lb_Priority.TabIndex = 53;
            this.lb_Priority.Text = "Priority";
            // 
            // btn_ReadLastCollectionAmount
            // 
            this.btn_ReadLastCollectionAmount.Location = new System.Drawing.Point(164, 156);
            this.btn_ReadLastCollectionAmount.Name = "btn_ReadLastCollectionAmount";
            this.btn_ReadLastCollectionAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadLastCollectionAmount.TabIndex = 73;
            this.btn_ReadLastCollectionAmount.Text = "Read";
            this.btn_ReadLastCollectionAmount.UseVisualStyleBackColor = true;
            this.btn_ReadLastCollectionAmount.Click += new System.EventHandler(this.btn_ReadLastCollectionAmount_Click);
            // 
            // btn_SetLastCollectionAmount
            // 
            this.btn_SetLastCollectionAmount.Location = new System.Drawing.Point(225, 156);
            this.btn_SetLastCollectionAmount.Name = "btn_SetLastCollectionAmount";
            this.btn_SetLastCollectionAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_SetLastCollectionAmount.TabIndex = 72;
            this.btn_SetLastCollectionAmount.Text = "Set";
            this.btn_SetLastCollectionAmount.UseVisualStyleBackColor = true;
            this.btn_SetLastCollectionAmount.Click += new System.EventHandler(this.btn_SetLastCollectionAmount_Click);
            // 
            // tb_LastCollectionAmount
            // 
            this.tb_LastCollectionAmount.Location = new System.Drawing.Point(9, 158);
            this.tb_LastCollectionAmount.Name = "tb_LastCollectionAmount";
            this.tb_LastCollectionAmount.Size = new System.Drawing.Size(138, 22);
            this.tb_LastCollectionAmount.TabIndex = 71;
            // 
            // lb_LastCollectionAmount
            // 
            this.lb_LastCollectionAmount.AutoSize = true;
            this.lb_LastCollectionAmount.Location = new System.Drawing.Point(10, 141);
            this.lb_LastCollectionAmount.Name = "lb_LastCollectionAmount";
            this.lb_LastCollectionAmount.Size = new System.Drawing.Size(139, 16);
            this.lb_LastCollectionAmount.TabIndex = 70;
            this.lb_LastCollectionAmount.Text = "Last collection amount";
            // 
            // btn_ReadPeriod
            // 
            this.btn_ReadPeriod.Location = new System.Drawing.Point(164, 115);
            this.btn_ReadPeriod.Name = "btn_ReadPeriod";
            this.btn_ReadPeriod.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadPeriod.TabIndex = 65;
            this.btn_ReadPeriod.Text = "Read";
            this.btn_ReadPeriod.UseVisualStyleBackColor = true;
            this.btn_ReadPeriod.Click += new System.EventHandler(this.btn_ReadPeriod_Click);
            // 
            // btn_SetPeriod
            // 
            this.btn_SetPeriod.Location = new System.Drawing.Point(225, 115);
            this.btn_SetPeriod.Name = "btn_SetPeriod";
            this.btn_SetPeriod.Size = new System.Drawing.Size(55, 24);
            this.btn_SetPeriod.TabIndex = 64;
            this.btn_SetPeriod.Text = "Set";
            this.btn_SetPeriod.UseVisualStyleBackColor = true;
            this.btn_SetPeriod.Click += new System.EventHandler(this.btn_SetPeriod_Click);
            // 
            // tb_Period
            // 
            this.tb_Period.Location = new System.Drawing.Point(9, 116);
            this.tb_Period.Name = "tb_Period";
            this.tb_Period.Size = new System.Drawing.Size(138, 22);
            this.tb_Period.TabIndex = 63;
            // 
            // lb_Period
            // 
            this.lb_Period.AutoSize = true;
            this.lb_Period.Location = new System.Drawing.Point(10, 100);
            this.lb_Period.Name = "lb_Period";
            this.lb_Period.Size = new System.Drawing.Size(45, 16);
            this.lb_Period.TabIndex = 62;
            this.lb_Period.Text = "Period";
            // 
            // btn_ReadPriority
            // 
            this.btn_ReadPriority.Location = new System.Drawing.Point(164, 72);
            this.btn_ReadPriority.Name = "btn_ReadPriority";
            this.btn_ReadPriority.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadPriority.TabIndex = 56;
            this.btn_ReadPriority.Text = "Read";
            this.btn_ReadPriority.UseVisualStyleBackColor = true;
            this.btn_ReadPriority.Click += new System.EventHandler(this.btn_ReadPriority_Click);
            // 
            // btn_SetPriority
            // 
            this.btn_SetPriority.Location = new System.Drawing.Point(225, 72);
            this.btn_SetPriority.Name = "btn_SetPriority";
            this.btn_SetPriority.Size = new System.Drawing.Size(55, 24);
            this.btn_SetPriority.TabIndex = 55;
            this.btn_SetPriority.Text = "Set";
            this.btn_SetPriority.UseVisualStyleBackColor = true;
            this.btn_SetPriority.Click += new System.EventHandler(this.btn_SetPriority_Click);
            // 
            // tb_Priority
            // 
            this.tb_Priority.Location = new System.Drawing.Point(9, 74);
            this.tb_Priority.Name = "tb_Priority";
            this.tb_Priority.Size = new System.Drawing.Size(138, 22);
            this.tb_Priority.TabIndex = 54;
            // 
            // btn_ReadTotalAmountPaid
            // 
            this.btn_ReadTotalAmountPaid.Location = new System.Drawing.Point(164, 29);
            this.btn_ReadTotalAmountPaid.Name = "btn_ReadTotalAmountPaid";
            this.btn_ReadTotalAmountPaid.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadTotalAmountPaid.TabIndex = 15;
            this.btn_ReadTotalAmountPaid.Text = "Read";
            this.btn_ReadTotalAmountPaid.UseVisualStyleBackColor = true;
            this.btn_ReadTotalAmountPaid.Click += new System.EventHandler(this.btn_ReadTotalAmountPaid_Click);
            // 
            // btn_SeTotalAmountPaid
            // 
            this.btn_SeTotalAmountPaid.Location = new System.Drawing.Point(225, 29);
            this.btn_SeTotalAmountPaid.Name = "btn_SeTotalAmountPaid";
            this.btn_SeTotalAmountPaid.Size = new System.Drawing.Size(55, 24);
            this.btn_SeTotalAmountPaid.TabIndex = 14;
            this.btn_SeTotalAmountPaid.Text = "Set";
            this.btn_SeTotalAmountPaid.UseVisualStyleBackColor = true;
            this.btn_SeTotalAmountPaid.Click += new System.EventHandler(this.btn_SeTotalAmountPaid_Click);
            // 
            // tb_TotalAmountPaid
            // 
            this.tb_TotalAmountPaid.Location = new System.Drawing.Point(9, 31);
            this.tb_TotalAmountPaid.Name = "tb_TotalAmountPaid";
            this.tb_TotalAmountPaid.Size = new System.Drawing.Size(138, 22);
            this.tb_TotalAmountPaid.TabIndex = 13;
            // 
            // lb_TotalAmountPaid
            // 
            this.lb_TotalAmountPaid.AutoSize = true;
            this.lb_TotalAmountPaid.Location = new System.Drawing.Point(6, 13);
            this.lb_TotalAmountPaid.Name = "lb_TotalAmountPaid";
            this.lb_TotalAmountPaid.Size = new System.Drawing.Size(111, 16);
            this.lb_TotalAmountPaid.TabIndex = 12;
            this.lb_TotalAmountPaid.Text = "Total amount paid";
            // 
            // cb_ChargeType
            // 
            this.cb_ChargeType.FormattingEnabled = true;
            this.cb_ChargeType.Items.AddRange(new object[] {
            "(0) consumption_based_collection",
            "(1) time_based_collection",
            "(2) payment_event_based_collection"});
            this.cb_ChargeType.Location = new System.Drawing.Point(13, 89);
            this.cb_ChargeType.Name = "cb_ChargeType";
            this.cb_ChargeType.Size = new System.Drawing.Size(138, 24);
            this.cb_ChargeType.TabIndex = 52;
            // 
            // btn_ReadChargeType
            // 
            this.btn_ReadChargeType.Location = new System.Drawing.Point(166, 88);
            this.btn_ReadChargeType.Name = "btn_ReadChargeType";
            this.btn_ReadChargeType.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadChargeType.TabIndex = 51;
            this.btn_ReadChargeType.Text = "Read";
            this.btn_ReadChargeType.UseVisualStyleBackColor = true;
            this.btn_ReadChargeType.Click += new System.EventHandler(this.btn_ReadChargeType_Click);
            // 
            // btn_SetChargeType
            // 
            this.btn_SetChargeType.Location = new System.Drawing.Point(230, 88);
            this.btn_SetChargeType.Name = "btn_SetChargeType";
            this.btn_SetChargeType.Size = new System.Drawing.Size(55, 24);
            this.btn_SetChargeType.TabIndex = 50;
            this.btn_SetChargeType.Text = "Set";
            this.btn_SetChargeType.UseVisualStyleBackColor = true;
            this.btn_SetChargeType.Click += new System.EventHandler(this.btn_SetChargeType_Click);
            // 
            // lb_ChargeType
            // 
            this.lb_ChargeType.AutoSize = true;
            this.lb_ChargeType.CausesValidation = false;
            this.lb_ChargeType.Location = new System.Drawing.Point(10, 72);
            this.lb_ChargeType.Name = "lb_ChargeType";
            this.lb_ChargeType.Size = new System.Drawing.Size(78, 16);
            this.lb_ChargeType.TabIndex = 49;
            this.lb_ChargeType.Text = "Charge type";
            // 
            // dtp_LastCollectionTime
            // 
            this.dtp_LastCollectionTime.CustomFormat = "HH:mm:ss";
            this.dtp_LastCollectionTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_LastCollectionTime.Location = new System.Drawing.Point(13, 140);
            this.dtp_LastCollectionTime.Name = "dtp_LastCollectionTime";
            this.dtp_LastCollectionTime.ShowUpDown = true;
            this.dtp_LastCollectionTime.Size = new System.Drawing.Size(138, 22);
            this.dtp_LastCollectionTime.TabIndex = 87;
            // 
            // dtp_LastCollectionDate
            // 
            this.dtp_LastCollectionDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_LastCollectionDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_LastCollectionDate.Location = new System.Drawing.Point(13, 111);
            this.dtp_LastCollectionDate.Name = "dtp_LastCollectionDate";
            this.dtp_LastCollectionDate.Size = new System.Drawing.Size(138, 22);
            this.dtp_LastCollectionDate.TabIndex = 86;
            // 
            // btn_ReadLastCollectionTime
            // 
            this.btn_ReadLastCollectionTime.Location = new System.Drawing.Point(230, 109);
            this.btn_ReadLastCollectionTime.Name = "btn_ReadLastCollectionTime";
            this.btn_ReadLastCollectionTime.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadLastCollectionTime.TabIndex = 69;
            this.btn_ReadLastCollectionTime.Text = "Read";
            this.btn_ReadLastCollectionTime.UseVisualStyleBackColor = true;
            this.btn_ReadLastCollectionTime.Click += new System.EventHandler(this.btn_ReadLastCollectionTime_Click);
            // 
            // btn_SetLastCollectionDate
            // 
            this.btn_SetLastCollectionDate.Location = new System.Drawing.Point(230, 138);
            this.btn_SetLastCollectionDate.Name = "btn_SetLastCollectionDate";
            this.btn_SetLastCollectionDate.Size = new System.Drawing.Size(55, 24);
            this.btn_SetLastCollectionDate.TabIndex = 68;
            this.btn_SetLastCollectionDate.Text = "Set";
            this.btn_SetLastCollectionDate.UseVisualStyleBackColor = true;
            this.btn_SetLastCollectionDate.Click += new System.EventHandler(this.btn_SetLastCollectionDate_Click);
            // 
            // lb_LastCollectionTime
            // 
            this.lb_LastCollectionTime.AutoSize = true;
            this.lb_LastCollectionTime.Location = new System.Drawing.Point(10, 93);
            this.lb_LastCollectionTime.Name = "lb_LastCollectionTime";
            this.lb_LastCollectionTime.Size = new System.Drawing.Size(121, 16);
            this.lb_LastCollectionTime.TabIndex = 66;
            this.lb_LastCollectionTime.Text = "Last collection time";
            // 
            // dtp_UnitChargeActivationTime
            // 
            this.dtp_UnitChargeActivationTime.CustomFormat = "HH:mm:ss";
            this.dtp_UnitChargeActivationTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_UnitChargeActivationTime.Location = new System.Drawing.Point(13, 62);
            this.dtp_UnitChargeActivationTime.Name = "dtp_UnitChargeActivationTime";
            this.dtp_UnitChargeActivationTime.ShowUpDown = true;
            this.dtp_UnitChargeActivationTime.Size = new System.Drawing.Size(138, 22);
            this.dtp_UnitChargeActivationTime.TabIndex = 61;
            // 
            // dtp_UnitChargeActivationDate
            // 
            this.dtp_UnitChargeActivationDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_UnitChargeActivationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_UnitChargeActivationDate.Location = new System.Drawing.Point(13, 33);
            this.dtp_UnitChargeActivationDate.Name = "dtp_UnitChargeActivationDate";
            this.dtp_UnitChargeActivationDate.Size = new System.Drawing.Size(138, 22);
            this.dtp_UnitChargeActivationDate.TabIndex = 60;
            // 
            // btn_ReadUnitChargeActivationTime
            // 
            this.btn_ReadUnitChargeActivationTime.Location = new System.Drawing.Point(230, 34);
            this.btn_ReadUnitChargeActivationTime.Name = "btn_ReadUnitChargeActivationTime";
            this.btn_ReadUnitChargeActivationTime.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadUnitChargeActivationTime.TabIndex = 59;
            this.btn_ReadUnitChargeActivationTime.Text = "Read";
            this.btn_ReadUnitChargeActivationTime.UseVisualStyleBackColor = true;
            this.btn_ReadUnitChargeActivationTime.Click += new System.EventHandler(this.btn_ReadUnitChargeActivationTime_Click);
            // 
            // btn_SetUnitChargeActivationTime
            // 
            this.btn_SetUnitChargeActivationTime.Location = new System.Drawing.Point(230, 62);
            this.btn_SetUnitChargeActivationTime.Name = "btn_SetUnitChargeActivationTime";
            this.btn_SetUnitChargeActivationTime.Size = new System.Drawing.Size(55, 24);
            this.btn_SetUnitChargeActivationTime.TabIndex = 58;
            this.btn_SetUnitChargeActivationTime.Text = "Set";
            this.btn_SetUnitChargeActivationTime.UseVisualStyleBackColor = true;
            this.btn_SetUnitChargeActivationTime.Click += new System.EventHandler(this.btn_SetUnitChargeActivationTime_Click);
            // 
            // lb_UnitChargeActivationTime
            // 
            this.lb_UnitChargeActivationTime.AutoSize = true;
            this.lb_UnitChargeActivationTime.Location = new System.Drawing.Point(10, 14);
            this.lb_UnitChargeActivationTime.Name = "lb_UnitChargeActivationTime";
            this.lb_UnitChargeActivationTime.Size = new System.Drawing.Size(161, 16);
            this.lb_UnitChargeActivationTime.TabIndex = 57;
            this.lb_UnitChargeActivationTime.Text = "Unit charge activation time";
            // 
            // gb_ChargeConfiguration
            // 
            this.gb_ChargeConfiguration.Controls.Add(this.label16);
            this.gb_ChargeConfiguration.Controls.Add(this.btn_ReadChargeConfig);
            this.gb_ChargeConfiguration.Controls.Add(this.btn_SetChargeConfig);
            this.gb_ChargeConfiguration.Controls.Add(this.ckb_ChargeConfig1);
            this.gb_ChargeConfiguration.Controls.Add(this.ckb_ChargeConfig0);
            this.gb_ChargeConfiguration.Controls.Add(this.lb_ChargeType);
            this.gb_ChargeConfiguration.Controls.Add(this.btn_SetChargeType);
            this.gb_ChargeConfiguration.Controls.Add(this.btn_ReadChargeType);
            this.gb_ChargeConfiguration.Controls.Add(this.cb_ChargeType);
            this.gb_ChargeConfiguration.Location = new System.Drawing.Point(306, 9);
            this.gb_ChargeConfiguration.Name = "gb_ChargeConfiguration";
            this.gb_ChargeConfiguration.Size = new System.Drawing.Size(304, 119);
            this.gb_ChargeConfiguration.TabIndex = 1;
            this.gb_ChargeConfiguration.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.CausesValidation = false;
            this.label16.Location = new System.Drawing.Point(10, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(126, 16);
            this.label16.TabIndex = 62;
            this.label16.Text = "Charge configuration";
            // 
            // btn_ReadChargeConfig
            // 
            this.btn_ReadChargeConfig.Location = new System.Drawing.Point(230, 21);
            this.btn_ReadChargeConfig.Name = "btn_ReadChargeConfig";
            this.btn_ReadChargeConfig.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadChargeConfig.TabIndex = 61;
            this.btn_ReadChargeConfig.Text = "Read";
            this.btn_ReadChargeConfig.UseVisualStyleBackColor = true;
            this.btn_ReadChargeConfig.Click += new System.EventHandler(this.btn_ReadChargeConfig_Click);
            // 
            // btn_SetChargeConfig
            // 
            this.btn_SetChargeConfig.Location = new System.Drawing.Point(230, 51);
            this.btn_SetChargeConfig.Name = "btn_SetChargeConfig";
            this.btn_SetChargeConfig.Size = new System.Drawing.Size(55, 24);
            this.btn_SetChargeConfig.TabIndex = 60;
            this.btn_SetChargeConfig.Text = "Set";
            this.btn_SetChargeConfig.UseVisualStyleBackColor = true;
            this.btn_SetChargeConfig.Click += new System.EventHandler(this.btn_SetChargeConfig_Click);
            // 
            // ckb_ChargeConfig1
            // 
            this.ckb_ChargeConfig1.AutoSize = true;
            this.ckb_ChargeConfig1.Location = new System.Drawing.Point(10, 52);
            this.ckb_ChargeConfig1.Name = "ckb_ChargeConfig1";
            this.ckb_ChargeConfig1.Size = new System.Drawing.Size(151, 20);
            this.ckb_ChargeConfig1.TabIndex = 1;
            this.ckb_ChargeConfig1.Tag = "1";
            this.ckb_ChargeConfig1.Text = "Continuous collection";
            this.ckb_ChargeConfig1.UseVisualStyleBackColor = true;
            // 
            // ckb_ChargeConfig0
            // 
            this.ckb_ChargeConfig0.AutoSize = true;
            this.ckb_ChargeConfig0.Location = new System.Drawing.Point(10, 34);
            this.ckb_ChargeConfig0.Name = "ckb_ChargeConfig0";
            this.ckb_ChargeConfig0.Size = new System.Drawing.Size(191, 20);
            this.ckb_ChargeConfig0.TabIndex = 0;
            this.ckb_ChargeConfig0.Tag = "0";
            this.ckb_ChargeConfig0.Text = "Percentage based collection";
            this.ckb_ChargeConfig0.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lb_LastCollectionTimeNull);
            this.groupBox5.Controls.Add(this.lb_UnitChargeTimeNull);
            this.groupBox5.Controls.Add(this.dtp_LastCollectionTime);
            this.groupBox5.Controls.Add(this.lb_UnitChargeActivationTime);
            this.groupBox5.Controls.Add(this.dtp_LastCollectionDate);
            this.groupBox5.Controls.Add(this.dtp_UnitChargeActivationDate);
            this.groupBox5.Controls.Add(this.dtp_UnitChargeActivationTime);
            this.groupBox5.Controls.Add(this.lb_LastCollectionTime);
            this.groupBox5.Controls.Add(this.btn_ReadUnitChargeActivationTime);
            this.groupBox5.Controls.Add(this.btn_SetUnitChargeActivationTime);
            this.groupBox5.Controls.Add(this.btn_SetLastCollectionDate);
            this.groupBox5.Controls.Add(this.btn_ReadLastCollectionTime);
            this.groupBox5.Location = new System.Drawing.Point(306, 130);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(304, 167);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            // 
            // lb_LastCollectionTimeNull
            // 
            this.lb_LastCollectionTimeNull.AutoSize = true;
            this.lb_LastCollectionTimeNull.Location = new System.Drawing.Point(163, 94);
            this.lb_LastCollectionTimeNull.Name = "lb_LastCollectionTimeNull";
            this.lb_LastCollectionTimeNull.Size = new System.Drawing.Size(0, 16);
            this.lb_LastCollectionTimeNull.TabIndex = 89;
            // 
            // lb_UnitChargeTimeNull
            // 
            this.lb_UnitChargeTimeNull.AutoSize = true;
            this.lb_UnitChargeTimeNull.Location = new System.Drawing.Point(171, 14);
            this.lb_UnitChargeTimeNull.Name = "lb_UnitChargeTimeNull";
            this.lb_UnitChargeTimeNull.Size = new System.Drawing.Size(0, 16);
            this.lb_UnitChargeTimeNull.TabIndex = 88;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tab_UnitChargeActive);
            this.tabControl4.Controls.Add(this.tab_UnitChargePassive);
            this.tabControl4.Controls.Add(this.tab_Methods);
            this.tabControl4.Location = new System.Drawing.Point(7, 303);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl4.RightToLeftLayout = true;
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(614, 211);
            this.tabControl4.TabIndex = 5;
            // 
            // tab_UnitChargeActive
            // 
            this.tab_UnitChargeActive.BackColor = System.Drawing.SystemColors.Control;
            this.tab_UnitChargeActive.Controls.Add(this.btn_btn_DelActiveChargeTable);
            this.tab_UnitChargeActive.Controls.Add(this.btn_AddActiveChargeTable);
            this.tab_UnitChargeActive.Controls.Add(this.btn_ReadUnitChargeActive);
            this.tab_UnitChargeActive.Controls.Add(this.gb_ChangeTable);
            this.tab_UnitChargeActive.Controls.Add(this.btn_SetUnitChargeActive);
            this.tab_UnitChargeActive.Controls.Add(this.groupBox8);
            this.tab_UnitChargeActive.Controls.Add(this.groupBox9);
            this.tab_UnitChargeActive.Location = new System.Drawing.Point(4, 25);
            this.tab_UnitChargeActive.Name = "tab_UnitChargeActive";
            this.tab_UnitChargeActive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_UnitChargeActive.Size = new System.Drawing.Size(606, 182);
            this.tab_UnitChargeActive.TabIndex = 0;
            this.tab_UnitChargeActive.Text = "Unit charge active";
            // 
            // btn_btn_DelActiveChargeTable
            // 
            this.btn_btn_DelActiveChargeTable.Location = new System.Drawing.Point(347, 147);
            this.btn_btn_DelActiveChargeTable.Name = "btn_btn_DelActiveChargeTable";
            this.btn_btn_DelActiveChargeTable.Size = new System.Drawing.Size(54, 24);
            this.btn_btn_DelActiveChargeTable.TabIndex = 33;
            this.btn_btn_DelActiveChargeTable.Text = "Del";
            this.btn_btn_DelActiveChargeTable.UseVisualStyleBackColor = true;
            this.btn_btn_DelActiveChargeTable.Click += new System.EventHandler(this.btn_btn_DelActiveChargeTable_Click);
            // 
            // btn_AddActiveChargeTable
            // 
            this.btn_AddActiveChargeTable.Location = new System.Drawing.Point(287, 147);
            this.btn_AddActiveChargeTable.Name = "btn_AddActiveChargeTable";
            this.btn_AddActiveChargeTable.Size = new System.Drawing.Size(54, 24);
            this.btn_AddActiveChargeTable.TabIndex = 32;
            this.btn_AddActiveChargeTable.Text = "Add";
            this.btn_AddActiveChargeTable.UseVisualStyleBackColor = true;
            this.btn_AddActiveChargeTable.Click += new System.EventHandler(this.btn_AddActiveChargeTable_Click);
            // 
            // btn_ReadUnitChargeActive
            // 
            this.btn_ReadUnitChargeActive.Location = new System.Drawing.Point(531, 147);
            this.btn_ReadUnitChargeActive.Name = "btn_ReadUnitChargeActive";
            this.btn_ReadUnitChargeActive.Size = new System.Drawing.Size(54, 24);
            this.btn_ReadUnitChargeActive.TabIndex = 31;
            this.btn_ReadUnitChargeActive.Text = "Read";
            this.btn_ReadUnitChargeActive.UseVisualStyleBackColor = true;
            this.btn_ReadUnitChargeActive.Click += new System.EventHandler(this.btn_ReadUnitChargeActive_Click);
            // 
            // gb_ChangeTable
            // 
            this.gb_ChangeTable.Controls.Add(this.lv_ChargeTable);
            this.gb_ChangeTable.Location = new System.Drawing.Point(280, 6);
            this.gb_ChangeTable.Name = "gb_ChangeTable";
            this.gb_ChangeTable.Size = new System.Drawing.Size(311, 135);
            this.gb_ChangeTable.TabIndex = 28;
            this.gb_ChangeTable.TabStop = false;
            this.gb_ChangeTable.Text = "Charge table";
            // 
            // lv_ChargeTable
            // 
            this.lv_ChargeTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_ChargeTable.FullRowSelect = true;
            this.lv_ChargeTable.GridLines = true;
            this.lv_ChargeTable.HideSelection = false;
            this.lv_ChargeTable.Location = new System.Drawing.Point(7, 22);
            this.lv_ChargeTable.Name = "lv_ChargeTable";
            this.lv_ChargeTable.Size = new System.Drawing.Size(298, 107);
            this.lv_ChargeTable.TabIndex = 0;
            this.lv_ChargeTable.UseCompatibleStateImageBehavior = false;
            this.lv_ChargeTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Index";
            this.columnHeader1.Width = 77;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Charge per unit";
            this.columnHeader2.Width = 156;
            // 
            // btn_SetUnitChargeActive
            // 
            this.btn_SetUnitChargeActive.Location = new System.Drawing.Point(455, 147);
            this.btn_SetUnitChargeActive.Name = "btn_SetUnitChargeActive";
            this.btn_SetUnitChargeActive.Size = new System.Drawing.Size(54, 24);
            this.btn_SetUnitChargeActive.TabIndex = 30;
            this.btn_SetUnitChargeActive.Text = "Set";
            this.btn_SetUnitChargeActive.UseVisualStyleBackColor = true;
            this.btn_SetUnitChargeActive.Visible = false;
            this.btn_SetUnitChargeActive.Click += new System.EventHandler(this.btn_SetUnitChargeActive_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tb_ActiveAttributeIndex);
            this.groupBox8.Controls.Add(this.lb_ActiveAttributeIndex);
            this.groupBox8.Controls.Add(this.tb_ActiveLogicalName);
            this.groupBox8.Controls.Add(this.lb_ActiveLogicalName);
            this.groupBox8.Controls.Add(this.tb_ActiveClassId);
            this.groupBox8.Controls.Add(this.lb_ActiveClassId);
            this.groupBox8.Location = new System.Drawing.Point(6, 81);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(268, 97);
            this.groupBox8.TabIndex = 27;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Commodity reference";
            // 
            // tb_ActiveAttributeIndex
            // 
            this.tb_ActiveAttributeIndex.Location = new System.Drawing.Point(120, 71);
            this.tb_ActiveAttributeIndex.Name = "tb_ActiveAttributeIndex";
            this.tb_ActiveAttributeIndex.Size = new System.Drawing.Size(118, 22);
            this.tb_ActiveAttributeIndex.TabIndex = 41;
            // 
            // lb_ActiveAttributeIndex
            // 
            this.lb_ActiveAttributeIndex.AutoSize = true;
            this.lb_ActiveAttributeIndex.Location = new System.Drawing.Point(13, 76);
            this.lb_ActiveAttributeIndex.Name = "lb_ActiveAttributeIndex";
            this.lb_ActiveAttributeIndex.Size = new System.Drawing.Size(92, 16);
            this.lb_ActiveAttributeIndex.TabIndex = 40;
            this.lb_ActiveAttributeIndex.Text = "Attribute index";
            // 
            // tb_ActiveLogicalName
            // 
            this.tb_ActiveLogicalName.Location = new System.Drawing.Point(120, 42);
            this.tb_ActiveLogicalName.Name = "tb_ActiveLogicalName";
            this.tb_ActiveLogicalName.Size = new System.Drawing.Size(118, 22);
            this.tb_ActiveLogicalName.TabIndex = 37;
            // 
            // lb_ActiveLogicalName
            // 
            this.lb_ActiveLogicalName.AutoSize = true;
            this.lb_ActiveLogicalName.Location = new System.Drawing.Point(13, 46);
            this.lb_ActiveLogicalName.Name = "lb_ActiveLogicalName";
            this.lb_ActiveLogicalName.Size = new System.Drawing.Size(85, 16);
            this.lb_ActiveLogicalName.TabIndex = 36;
            this.lb_ActiveLogicalName.Text = "Logical name";
            // 
            // tb_ActiveClassId
            // 
            this.tb_ActiveClassId.Location = new System.Drawing.Point(119, 15);
            this.tb_ActiveClassId.Name = "tb_ActiveClassId";
            this.tb_ActiveClassId.Size = new System.Drawing.Size(119, 22);
            this.tb_ActiveClassId.TabIndex = 33;
            // 
            // lb_ActiveClassId
            // 
            this.lb_ActiveClassId.AutoSize = true;
            this.lb_ActiveClassId.Location = new System.Drawing.Point(13, 21);
            this.lb_ActiveClassId.Name = "lb_ActiveClassId";
            this.lb_ActiveClassId.Size = new System.Drawing.Size(55, 16);
            this.lb_ActiveClassId.TabIndex = 32;
            this.lb_ActiveClassId.Text = "Class id";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lb_ActiveCommodityScale);
            this.groupBox9.Controls.Add(this.tb_ActiveScalingTypeCommodityScale);
            this.groupBox9.Controls.Add(this.tb_ActivePriceScale);
            this.groupBox9.Controls.Add(this.lb_activePriceScale);
            this.groupBox9.Location = new System.Drawing.Point(8, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(266, 74);
            this.groupBox9.TabIndex = 26;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Charge per unit scaling type";
            // 
            // lb_ActiveCommodityScale
            // 
            this.lb_ActiveCommodityScale.AutoSize = true;
            this.lb_ActiveCommodityScale.Location = new System.Drawing.Point(6, 18);
            this.lb_ActiveCommodityScale.Name = "lb_ActiveCommodityScale";
            this.lb_ActiveCommodityScale.Size = new System.Drawing.Size(109, 16);
            this.lb_ActiveCommodityScale.TabIndex = 16;
            this.lb_ActiveCommodityScale.Text = "Commodity scale";
            // 
            // tb_ActiveScalingTypeCommodityScale
            // 
            this.tb_ActiveScalingTypeCommodityScale.Location = new System.Drawing.Point(120, 21);
            this.tb_ActiveScalingTypeCommodityScale.Name = "tb_ActiveScalingTypeCommodityScale";
            this.tb_ActiveScalingTypeCommodityScale.Size = new System.Drawing.Size(116, 22);
            this.tb_ActiveScalingTypeCommodityScale.TabIndex = 17;
            // 
            // tb_ActivePriceScale
            // 
            this.tb_ActivePriceScale.Location = new System.Drawing.Point(120, 48);
            this.tb_ActivePriceScale.Name = "tb_ActivePriceScale";
            this.tb_ActivePriceScale.Size = new System.Drawing.Size(116, 22);
            this.tb_ActivePriceScale.TabIndex = 21;
            // 
            // lb_activePriceScale
            // 
            this.lb_activePriceScale.AutoSize = true;
            this.lb_activePriceScale.Location = new System.Drawing.Point(6, 46);
            this.lb_activePriceScale.Name = "lb_activePriceScale";
            this.lb_activePriceScale.Size = new System.Drawing.Size(73, 16);
            this.lb_activePriceScale.TabIndex = 20;
            this.lb_activePriceScale.Text = "Price scale";
            // 
            // tab_UnitChargePassive
            // 
            this.tab_UnitChargePassive.BackColor = System.Drawing.SystemColors.Control;
            this.tab_UnitChargePassive.Controls.Add(this.btn_ModifyPassiveChargeTable);
            this.tab_UnitChargePassive.Controls.Add(this.btn_DelPassiveChargeTable);
            this.tab_UnitChargePassive.Controls.Add(this.btn_AddPassiveChargeTable);
            this.tab_UnitChargePassive.Controls.Add(this.btn_ReadUnitChargePassive);
            this.tab_UnitChargePassive.Controls.Add(this.gb_PassiveChargeTable);
            this.tab_UnitChargePassive.Controls.Add(this.btn_SetUnitChargePassive);
            this.tab_UnitChargePassive.Controls.Add(this.groupBox3);
            this.tab_UnitChargePassive.Controls.Add(this.gb_PassiveChargePerUnitScalingType);
            this.tab_UnitChargePassive.Location = new System.Drawing.Point(4, 25);
            this.tab_UnitChargePassive.Name = "tab_UnitChargePassive";
            this.tab_UnitChargePassive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_UnitChargePassive.Size = new System.Drawing.Size(606, 182);
            this.tab_UnitChargePassive.TabIndex = 1;
            this.tab_UnitChargePassive.Text = "Unit charge passive";
            // 
            // btn_ModifyPassiveChargeTable
            // 
            this.btn_ModifyPassiveChargeTable.Location = new System.Drawing.Point(413, 148);
            this.btn_ModifyPassiveChargeTable.Name = "btn_ModifyPassiveChargeTable";
            this.btn_ModifyPassiveChargeTable.Size = new System.Drawing.Size(54, 24);
            this.btn_ModifyPassiveChargeTable.TabIndex = 41;
            this.btn_ModifyPassiveChargeTable.Text = "Modify";
            this.btn_ModifyPassiveChargeTable.UseVisualStyleBackColor = true;
            this.btn_ModifyPassiveChargeTable.Click += new System.EventHandler(this.btn_ModifyPassiveChargeTable_Click);
            // 
            // btn_DelPassiveChargeTable
            // 
            this.btn_DelPassiveChargeTable.Location = new System.Drawing.Point(352, 148);
            this.btn_DelPassiveChargeTable.Name = "btn_DelPassiveChargeTable";
            this.btn_DelPassiveChargeTable.Size = new System.Drawing.Size(54, 24);
            this.btn_DelPassiveChargeTable.TabIndex = 40;
            this.btn_DelPassiveChargeTable.Text = "Del";
            this.btn_DelPassiveChargeTable.UseVisualStyleBackColor = true;
            this.btn_DelPassiveChargeTable.Click += new System.EventHandler(this.btn_DelPassiveChargeTable_Click);
            // 
            // btn_AddPassiveChargeTable
            // 
            this.btn_AddPassiveChargeTable.Location = new System.Drawing.Point(292, 148);
            this.btn_AddPassiveChargeTable.Name = "btn_AddPassiveChargeTable";
            this.btn_AddPassiveChargeTable.Size = new System.Drawing.Size(54, 24);
            this.btn_AddPassiveChargeTable.TabIndex = 39;
            this.btn_AddPassiveChargeTable.Text = "Add";
            this.btn_AddPassiveChargeTable.UseVisualStyleBackColor = true;
            this.btn_AddPassiveChargeTable.Click += new System.EventHandler(this.btn_AddPassiveChargeTable_Click);
            // 
            // btn_ReadUnitChargePassive
            // 
            this.btn_ReadUnitChargePassive.Location = new System.Drawing.Point(477, 149);
            this.btn_ReadUnitChargePassive.Name = "btn_ReadUnitChargePassive";
            this.btn_ReadUnitChargePassive.Size = new System.Drawing.Size(54, 24);
            this.btn_ReadUnitChargePassive.TabIndex = 38;
            this.btn_ReadUnitChargePassive.Text = "Read";
            this.btn_ReadUnitChargePassive.UseVisualStyleBackColor = true;
            this.btn_ReadUnitChargePassive.Click += new System.EventHandler(this.btn_ReadUnitChargePassive_Click);
            // 
            // gb_PassiveChargeTable
            // 
            this.gb_PassiveChargeTable.Controls.Add(this.lv_PassiveChargeTable);
            this.gb_PassiveChargeTable.Location = new System.Drawing.Point(285, 7);
            this.gb_PassiveChargeTable.Name = "gb_PassiveChargeTable";
            this.gb_PassiveChargeTable.Size = new System.Drawing.Size(311, 135);
            this.gb_PassiveChargeTable.TabIndex = 36;
            this.gb_PassiveChargeTable.TabStop = false;
            this.gb_PassiveChargeTable.Text = "Charge table";
            // 
            // lv_PassiveChargeTable
            // 
            this.lv_PassiveChargeTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_PassiveChargeTable.FullRowSelect = true;
            this.lv_PassiveChargeTable.GridLines = true;
            this.lv_PassiveChargeTable.HideSelection = false;
            this.lv_PassiveChargeTable.Location = new System.Drawing.Point(7, 22);
            this.lv_PassiveChargeTable.Name = "lv_PassiveChargeTable";
            this.lv_PassiveChargeTable.Size = new System.Drawing.Size(298, 107);
            this.lv_PassiveChargeTable.TabIndex = 0;
            this.lv_PassiveChargeTable.UseCompatibleStateImageBehavior = false;
            this.lv_PassiveChargeTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Index";
            this.columnHeader3.Width = 99;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Charge per unit";
            this.columnHeader4.Width = 156;
            // 
            // btn_SetUnitChargePassive
            // 
            this.btn_SetUnitChargePassive.Location = new System.Drawing.Point(541, 148);
            this.btn_SetUnitChargePassive.Name = "btn_SetUnitChargePassive";
            this.btn_SetUnitChargePassive.Size = new System.Drawing.Size(54, 24);
            this.btn_SetUnitChargePassive.TabIndex = 37;
            this.btn_SetUnitChargePassive.Text = "Set";
            this.btn_SetUnitChargePassive.UseVisualStyleBackColor = true;
            this.btn_SetUnitChargePassive.Click += new System.EventHandler(this.btn_SetUnitChargePassive_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tb_PassiveAttributeIndex);
            this.groupBox3.Controls.Add(this.lb_PassiveAttributeIndex);
            this.groupBox3.Controls.Add(this.tb_PasiveLogicalName);
            this.groupBox3.Controls.Add(this.lb_PassiveLogicalName);
            this.groupBox3.Controls.Add(this.tb_PassiveClassId);
            this.groupBox3.Controls.Add(this.lb_PassiveClassId);
            this.groupBox3.Location = new System.Drawing.Point(11, 82);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(268, 97);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Commodity reference";
            // 
            // tb_PassiveAttributeIndex
            // 
            this.tb_PassiveAttributeIndex.Location = new System.Drawing.Point(120, 71);
            this.tb_PassiveAttributeIndex.Name = "tb_PassiveAttributeIndex";
            this.tb_PassiveAttributeIndex.Size = new System.Drawing.Size(118, 22);
            this.tb_PassiveAttributeIndex.TabIndex = 41;
            // 
            // lb_PassiveAttributeIndex
            // 
            this.lb_PassiveAttributeIndex.AutoSize = true;
            this.lb_PassiveAttributeIndex.Location = new System.Drawing.Point(13, 76);
            this.lb_PassiveAttributeIndex.Name = "lb_PassiveAttributeIndex";
            this.lb_PassiveAttributeIndex.Size = new System.Drawing.Size(92, 16);
            this.lb_PassiveAttributeIndex.TabIndex = 40;
            this.lb_PassiveAttributeIndex.Text = "Attribute index";
            // 
            // tb_PasiveLogicalName
            // 
            this.tb_PasiveLogicalName.Location = new System.Drawing.Point(120, 42);
            this.tb_PasiveLogicalName.Name = "tb_PasiveLogicalName";
            this.tb_PasiveLogicalName.Size = new System.Drawing.Size(118, 22);
            this.tb_PasiveLogicalName.TabIndex = 37;
            // 
            // lb_PassiveLogicalName
            // 
            this.lb_PassiveLogicalName.AutoSize = true;
            this.lb_PassiveLogicalName.Location = new System.Drawing.Point(13, 46);
            this.lb_PassiveLogicalName.Name = "lb_PassiveLogicalName";
            this.lb_PassiveLogicalName.Size = new System.Drawing.Size(85, 16);
            this.lb_PassiveLogicalName.TabIndex = 36;
            this.lb_PassiveLogicalName.Text = "Logical name";
            // 
            // tb_PassiveClassId
            // 
            this.tb_PassiveClassId.Location = new System.Drawing.Point(119, 15);
            this.tb_PassiveClassId.Name = "tb_PassiveClassId";
            this.tb_PassiveClassId.Size = new System.Drawing.Size(119, 22);
            this.tb_PassiveClassId.TabIndex = 33;
            // 
            // lb_PassiveClassId
            // 
            this.lb_PassiveClassId.AutoSize = true;
            this.lb_PassiveClassId.Location = new System.Drawing.Point(13, 21);
            this.lb_PassiveClassId.Name = "lb_PassiveClassId";
            this.lb_PassiveClassId.Size = new System.Drawing.Size(55, 16);
            this.lb_PassiveClassId.TabIndex = 32;
            this.lb_PassiveClassId.Text = "Class id";
            // 
            // gb_PassiveChargePerUnitScalingType
            // 
            this.gb_PassiveChargePerUnitScalingType.Controls.Add(this.lb_PassiveCommodityScale);
            this.gb_PassiveChargePerUnitScalingType.Controls.Add(this.tb_PassiveCommodityScale);
            this.gb_PassiveChargePerUnitScalingType.Controls.Add(this.tb_PassivePriceScale);
            this.gb_PassiveChargePerUnitScalingType.Controls.Add(this.lb_PassivePriceScale);
            this.gb_PassiveChargePerUnitScalingType.Location = new System.Drawing.Point(13, 4);
            this.gb_PassiveChargePerUnitScalingType.Name = "gb_PassiveChargePerUnitScalingType";
            this.gb_PassiveChargePerUnitScalingType.Size = new System.Drawing.Size(266, 74);
            this.gb_PassiveChargePerUnitScalingType.TabIndex = 34;
            this.gb_PassiveChargePerUnitScalingType.TabStop = false;
            this.gb_PassiveChargePerUnitScalingType.Text = "Charge per unit scaling type";
            // 
            // lb_PassiveCommodityScale
            // 
            this.lb_PassiveCommodityScale.AutoSize = true;
            this.lb_PassiveCommodityScale.Location = new System.Drawing.Point(6, 18);
            this.lb_PassiveCommodityScale.Name = "lb_PassiveCommodityScale";
            this.lb_PassiveCommodityScale.Size = new System.Drawing.Size(109, 16);
            this.lb_PassiveCommodityScale.TabIndex = 16;
            this.lb_PassiveCommodityScale.Text = "Commodity scale";
            // 
            // tb_PassiveCommodityScale
            // 
            this.tb_PassiveCommodityScale.Location = new System.Drawing.Point(120, 21);
            this.tb_PassiveCommodityScale.Name = "tb_PassiveCommodityScale";
            this.tb_PassiveCommodityScale.Size = new System.Drawing.Size(116, 22);
            this.tb_PassiveCommodityScale.TabIndex = 17;
            // 
            // tb_PassivePriceScale
            // 
            this.tb_PassivePriceScale.Location = new System.Drawing.Point(120, 48);
            this.tb_PassivePriceScale.Name = "tb_PassivePriceScale";
            this.tb_PassivePriceScale.Size = new System.Drawing.Size(116, 22);
            this.tb_PassivePriceScale.TabIndex = 21;
            // 
            // lb_PassivePriceScale
            // 
            this.lb_PassivePriceScale.AutoSize = true;
            this.lb_PassivePriceScale.Location = new System.Drawing.Point(6, 46);
            this.lb_PassivePriceScale.Name = "lb_PassivePriceScale";
            this.lb_PassivePriceScale.Size = new System.Drawing.Size(73, 16);
            this.lb_PassivePriceScale.TabIndex = 20;
            this.lb_PassivePriceScale.Text = "Price scale";
            // 
            // tab_Methods
            // 
            this.tab_Methods.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Methods.Controls.Add(this.groupBox2);
            this.tab_Methods.Controls.Add(this.btn_Collect);
            this.tab_Methods.Controls.Add(this.btn_ActivatePassiveUnitCharge);
            this.tab_Methods.Location = new System.Drawing.Point(4, 25);
            this.tab_Methods.Name = "tab_Methods";
            this.tab_Methods.Size = new System.Drawing.Size(606, 182);
            this.tab_Methods.TabIndex = 2;
            this.tab_Methods.Text = "Methods";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tb_UpdateTotalAmountRemaining);
            this.groupBox2.Controls.Add(this.btn_SetTotalAmountRemainingMethod);
            this.groupBox2.Controls.Add(this.btn_UpdateTotalAmountRemaining);
            this.groupBox2.Controls.Add(this.tb_SetTotalAmountRemaining);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(384, 157);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Total Amount Remaining";
            // 
            // tb_UpdateTotalAmountRemaining
            // 
            this.tb_UpdateTotalAmountRemaining.Location = new System.Drawing.Point(9, 41);
            this.tb_UpdateTotalAmountRemaining.Name = "tb_UpdateTotalAmountRemaining";
            this.tb_UpdateTotalAmountRemaining.Size = new System.Drawing.Size(134, 22);
            this.tb_UpdateTotalAmountRemaining.TabIndex = 0;
            this.tb_UpdateTotalAmountRemaining.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UpdateTotalAmountRemaining_KeyPress);
            // 
            // btn_SetTotalAmountRemainingMethod
            // 
            this.btn_SetTotalAmountRemainingMethod.Location = new System.Drawing.Point(160, 110);
            this.btn_SetTotalAmountRemainingMethod.Name = "btn_SetTotalAmountRemainingMethod";
            this.btn_SetTotalAmountRemainingMethod.Size = new System.Drawing.Size(204, 37);
            this.btn_SetTotalAmountRemainingMethod.TabIndex = 6;
            this.btn_SetTotalAmountRemainingMethod.Text = "Set Total Amount Remaining";
            this.btn_SetTotalAmountRemainingMethod.UseVisualStyleBackColor = true;
            this.btn_SetTotalAmountRemainingMethod.Click += new System.EventHandler(this.btn_SetTotalAmountRemainingMethod_Click);
            // 
            // btn_UpdateTotalAmountRemaining
            // 
            this.btn_UpdateTotalAmountRemaining.Location = new System.Drawing.Point(160, 33);
            this.btn_UpdateTotalAmountRemaining.Name = "btn_UpdateTotalAmountRemaining";
            this.btn_UpdateTotalAmountRemaining.Size = new System.Drawing.Size(204, 39);
            this.btn_UpdateTotalAmountRemaining.TabIndex = 2;
            this.btn_UpdateTotalAmountRemaining.Text = "Update Total Amount Remaining";
            this.btn_UpdateTotalAmountRemaining.UseVisualStyleBackColor = true;
            this.btn_UpdateTotalAmountRemaining.Click += new System.EventHandler(this.btn_UpdateTotalAmountRemaining_Click);
            // 
            // tb_SetTotalAmountRemaining
            // 
            this.tb_SetTotalAmountRemaining.Location = new System.Drawing.Point(6, 117);
            this.tb_SetTotalAmountRemaining.Name = "tb_SetTotalAmountRemaining";
            this.tb_SetTotalAmountRemaining.Size = new System.Drawing.Size(134, 22);
            this.tb_SetTotalAmountRemaining.TabIndex = 5;
            this.tb_SetTotalAmountRemaining.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UpdateTotalAmountRemaining_KeyPress);
            // 
            // btn_Collect
            // 
            this.btn_Collect.Location = new System.Drawing.Point(405, 120);
            this.btn_Collect.Name = "btn_Collect";
            this.btn_Collect.Size = new System.Drawing.Size(191, 37);
            this.btn_Collect.TabIndex = 3;
            this.btn_Collect.Text = "Collect";
            this.btn_Collect.UseVisualStyleBackColor = true;
            this.btn_Collect.Click += new System.EventHandler(this.btn_Collect_Click);
            // 
            // btn_ActivatePassiveUnitCharge
            // 
            this.btn_ActivatePassiveUnitCharge.Location = new System.Drawing.Point(405, 44);
            this.btn_ActivatePassiveUnitCharge.Name = "btn_ActivatePassiveUnitCharge";
            this.btn_ActivatePassiveUnitCharge.Size = new System.Drawing.Size(186, 37);
            this.btn_ActivatePassiveUnitCharge.TabIndex = 1;
            this.btn_ActivatePassiveUnitCharge.Text = "Activate Passive Unit Charge";
            this.btn_ActivatePassiveUnitCharge.UseVisualStyleBackColor = true;
            this.btn_ActivatePassiveUnitCharge.Click += new System.EventHandler(this.btn_PassiveUnitCharge_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.tabControl4);
            this.panel2.Controls.Add(this.gb_ChargeConfiguration);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(635, 512);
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
            // ChargeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Controls.Add(this.panel3);
            this.Name = "ChargeForm";
            this.Text = "ChargeForm";
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_ChargeConfiguration.ResumeLayout(false);
            this.gb_ChargeConfiguration.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.tab_UnitChargeActive.ResumeLayout(false);
            this.gb_ChangeTable.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tab_UnitChargePassive.ResumeLayout(false);
            this.gb_PassiveChargeTable.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gb_PassiveChargePerUnitScalingType.ResumeLayout(false);
            this.gb_PassiveChargePerUnitScalingType.PerformLayout();
            this.tab_Methods.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.Load += new System.EventHandler(this.ChargeForm_Load);

        }

        #endregion

        private GroupBox groupBox1;
        private Button btn_ReadTotalAmountPaid;
        private Button btn_SeTotalAmountPaid;
        private TextBox tb_TotalAmountPaid;
        private Label lb_TotalAmountPaid;
        private Button btn_ReadPriority;
        private Button btn_SetPriority;
        private TextBox tb_Priority;
        private Label lb_Priority;
        private ComboBox cb_ChargeType;
        private Button btn_ReadChargeType;
        private Button btn_SetChargeType;
        private Label lb_ChargeType;
        private Button btn_ReadProportion;
        private Button btn_SetProportion;
        private TextBox tb_Proportion;
        private Label lb_Proportion;
        private Button btn_ReadTotalAmountRemaining;
        private Button btn_SetTotalAmountRemaining;
        private TextBox tb_TotalAmountRemaining;
        private Label lb_TotalAmountRemaining;
        private Button btn_ReadLastCollectionAmount;
        private Button btn_SetLastCollectionAmount;
        private TextBox tb_LastCollectionAmount;
        private Label lb_LastCollectionAmount;
        private Button btn_ReadLastCollectionTime;
        private Button btn_SetLastCollectionDate;
        private Label lb_LastCollectionTime;
        private Button btn_ReadPeriod;
        private Button btn_SetPeriod;
        private TextBox tb_Period;
        private Label lb_Period;
        private DateTimePicker dtp_UnitChargeActivationTime;
        private DateTimePicker dtp_UnitChargeActivationDate;
        private Button btn_ReadUnitChargeActivationTime;
        private Button btn_SetUnitChargeActivationTime;
        private Label lb_UnitChargeActivationTime;
        private GroupBox gb_ChargeConfiguration;
        private DateTimePicker dtp_LastCollectionTime;
        private DateTimePicker dtp_LastCollectionDate;
        /// <summary>
        /// Its Tag "1" ties this box to the second character of the configuration string.
        /// </summary>
        private CheckBox ckb_ChargeConfig1;
        /// <summary>
        /// Its Tag "0" ties this box to the first character of the configuration string.
        /// </summary>
        private CheckBox ckb_ChargeConfig0;
        private GroupBox groupBox5;
        private Button btn_ReadChargeConfig;
        private Button btn_SetChargeConfig;
        private TabControl tabControl4;
        private TabPage tab_UnitChargeActive;
        private TabPage tab_UnitChargePassive;
        /// <summary>
        /// Its caption names the charge configuration in read status messages.
        /// </summary>
        private Label label16;
        /// <summary>
        /// Its caption names the active charge table in the prompt shown when the table is empty.
        /// </summary>
        private GroupBox gb_ChangeTable;
        private GroupBox groupBox8;
        private TextBox tb_ActiveAttributeIndex;
        private Label lb_ActiveAttributeIndex;
        private TextBox tb_ActiveLogicalName;
        private Label lb_ActiveLogicalName;
        private TextBox tb_ActiveClassId;
        private Label lb_ActiveClassId;
        private GroupBox groupBox9;
        private Label lb_ActiveCommodityScale;
        private TextBox tb_ActiveScalingTypeCommodityScale;
        private TextBox tb_ActivePriceScale;
        private Label lb_activePriceScale;
        private Button btn_ReadUnitChargeActive;
        /// <summary>
        /// Hidden by the designer; ChargeForm_Load shows it when the access rights allow writing.
        /// </summary>
        private Button btn_SetUnitChargeActive;
        private Button btn_btn_DelActiveChargeTable;
        private Button btn_AddActiveChargeTable;
        /// <summary>
        /// Each item holds the ChargeTableRow it displays in Tag, and the active write reads the
        /// rows from there.
        /// </summary>
        private ListView lv_ChargeTable;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btn_DelPassiveChargeTable;
        private Button btn_AddPassiveChargeTable;
        private Button btn_ReadUnitChargePassive;
        private GroupBox gb_PassiveChargeTable;
        /// <summary>
        /// Same Tag convention as the active list; the passive write and the Modify button both
        /// rely on it.
        /// </summary>
        private ListView lv_PassiveChargeTable;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button btn_SetUnitChargePassive;
        private GroupBox groupBox3;
        private TextBox tb_PassiveAttributeIndex;
        private Label lb_PassiveAttributeIndex;
        private TextBox tb_PasiveLogicalName;
        private Label lb_PassiveLogicalName;
        private TextBox tb_PassiveClassId;
        private Label lb_PassiveClassId;
        private GroupBox gb_PassiveChargePerUnitScalingType;
        private Label lb_PassiveCommodityScale;
        private TextBox tb_PassiveCommodityScale;
        private TextBox tb_PassivePriceScale;
        private Label lb_PassivePriceScale;
        /// <summary>
        /// Empty until a read activation time cannot be shown in the pickers, then holds the raw
        /// value in red.
        /// </summary>
        private Label lb_UnitChargeTimeNull;
        /// <summary>
        /// Empty until a read last collection time cannot be shown in the pickers, then holds the
        /// raw value in red.
        /// </summary>
        private Label lb_LastCollectionTimeNull;
        private TabPage tab_Methods;
        private Button btn_ActivatePassiveUnitCharge;
        private TextBox tb_UpdateTotalAmountRemaining;
        private Button btn_UpdateTotalAmountRemaining;
        private Button btn_Collect;
        private Button btn_SetTotalAmountRemainingMethod;
        private TextBox tb_SetTotalAmountRemaining;
        private GroupBox groupBox2;
        private Button btn_ModifyPassiveChargeTable;
        private Panel panel2;
        private Panel panel3;
    }
}
