/*
 * Lets the user read two byte values, Decimal and Digits, into text boxes and write edited values
 * back, using the CamelDigitsDecimalClass and DLMSOperator passed to the constructor. Each button
 * handler brackets its work with Global.Start and Global.End and reports the outcome through
 * ShowStatusText. Both text boxes share one key-press filter.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

using Utils;
using Const = SmartSet.Const;

namespace SmartSet.Forms.Cetus
{
    public partial class CamelDigitsDecimalForm : BasicForm
    {
        /// <summary>
        /// Both stay null when the parameterless constructor is used. Read or Set then throws
        /// NullReferenceException, which the handlers' catch blocks turn into a failure status.
        /// </summary>
        private DLMSOperator dlmsOper = null;       
        private CamelDigitsDecimalClass myClass = null;
        public CamelDigitsDecimalForm()
        {
            InitializeComponent();
        }

        public CamelDigitsDecimalForm(DLMSOperator DlmsOper, CamelDigitsDecimalClass _class)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            myClass = _class;
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End in the finally block pairs with this call, so it runs even when the read
            // throws.
            Global.Start(sender as Button, this);

            string strCaptionSuff = gbAdpLQIRange.Text + " ";

            try
            {

                // The boxes are cleared before the read, so a failed or throwing read leaves them
                // empty rather than showing stale values.
                txtDecimal.Clear();
                txtDigits.Clear();
              

                if (myClass.Read(dlmsOper))
                {
                    txtDecimal.Text = myClass.Decimal.ToString();
                    txtDigits.Text = myClass.Digits.ToString();

                    ShowStatusText(Const.S_Read + strCaptionSuff + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + strCaptionSuff +  Const.S_Fail, en_state.en_error);
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + strCaptionSuff + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whatever subscribed to onDelagateClose; with no subscriber the
            // button does nothing.
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);          
            try
            {      

                // The early returns below still pass through finally, so Global.End also runs
                // after a validation warning. Only an empty string is caught here; any other text
                // that cannot be parsed goes on to Convert.ToByte.
                if (txtDecimal.Text == "")
                {
                    ShowStatusText(labadp_low_LQI_value.Text + " is null!", en_state.en_warning);
                    txtDecimal.Focus();
                    return;
                }

                if (txtDigits.Text == "")
                {
                    ShowStatusText(labadp_high_LQI_value.Text + " is null!", en_state.en_warning);
                    txtDigits.Focus();
                    return;
                }
                // Convert.ToByte accepts 0 to 255. For example, "300" throws OverflowException,
                // the catch shows the failure with its message, and Set is never called. Decimal
                // is assigned before Digits is parsed, so a bad Digits value leaves myClass
                // holding the new Decimal.
                myClass.Decimal = Convert.ToByte(txtDecimal.Text);
                myClass.Digits = Convert.ToByte(txtDigits.Text);

                if (myClass.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gbAdpLQIRange.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gbAdpLQIRange.Text + " " + Const.S_Fail, en_state.en_error);
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Set + gbAdpLQIRange.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// The designer wires this to both txtDigits and txtDecimal; the filtering rule itself
        /// lives in Global.CheckNumber.
        /// </summary>
        private void CheckNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
