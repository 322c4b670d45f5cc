/*
 * Reads and writes two byte values, the low and high LQI bounds, through the injected myClass
 * object over the shared dlmsOper connection. Each button handler calls Global.Start before its
 * work and Global.End in a finally block, so End runs even after an early return or a caught
 * exception. Outcomes and exception messages are reported through ShowStatusText, using the group
 * box caption as the item name.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02AdpLQIRangeForm : BasicForm
    {
        /// <summary>
        /// Assigned only by the two-argument constructor; the parameterless one leaves both fields
        /// null.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        Cetus02AdpLQIRangeClass myClass;
        public Cetus02AdpLQIRangeForm()
        {
            InitializeComponent();
        }

        public Cetus02AdpLQIRangeForm(BLL.DLMSOperator DlmsOper, Cetus02AdpLQIRangeClass _class)
        {
            InitializeComponent();
            this.dlmsOper = DlmsOper;
            this.myClass = _class;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Emptied first so a failed or throwing read leaves the boxes blank instead of
                // showing stale values.
                txtadp_low_LQI_value.Clear();
                txtadp_high_LQI_value.Clear();
                if (myClass.Read(dlmsOper))
                {
                    txtadp_low_LQI_value.Text = myClass.adp_low_LQI_value.ToString();
                    txtadp_high_LQI_value.Text = myClass.adp_high_LQI_value.ToString();

                    ShowStatusText(Const.S_Read + gbAdpLQIRange.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gbAdpLQIRange.Text + " " + Const.S_Fail, en_state.en_error);
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + gbAdpLQIRange.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Copying the delegate to a local means the null check and the call use the same
            // value.
            DelegateClose delegateClose = onDelagateClose;
            if (delegateClose != null)
            {
                delegateClose();
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // An empty box stops the write before any conversion; the return still passes
                // through finally, so Global.End runs.
                if (txtadp_low_LQI_value.Text == "")
                {
                    ShowStatusText(labadp_low_LQI_value.Text + " is null!", en_state.en_warning);
                    txtadp_low_LQI_value.Focus();
                    return;
                }
                if (txtadp_high_LQI_value.Text == "")
                {
                    ShowStatusText(labadp_high_LQI_value.Text + " is null!", en_state.en_warning);
                    txtadp_high_LQI_value.Focus();
                    return;
                }



                // Convert.ToByte accepts only 0 to 255: "300" throws OverflowException and
                // non-numeric text throws FormatException, both caught below as a failed set. Low
                // and high are not compared with each other.
                myClass.adp_low_LQI_value = Convert.ToByte(txtadp_low_LQI_value.Text);
                myClass.adp_high_LQI_value = Convert.ToByte(txtadp_high_LQI_value.Text);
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
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Wired to both text boxes' KeyPress; the filtering itself is done by Global.CheckNumber.
        /// </summary>
        private void CheckNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

       
    }
}
