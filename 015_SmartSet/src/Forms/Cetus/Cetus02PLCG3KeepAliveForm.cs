/*
 * Reads and writes three keep-alive settings through the DLMS operator: an enable flag, a start
 * time and a send period. Read clears the controls, calls Read on the shared class object, then
 * copies its fields back. The flag is shown as a pair of radio buttons and the numbers as text.
 * Set checks that both text boxes are filled and converts their text into the class object's
 * fields before calling Set. A failed Set reports the operator's DLMS error message. Digit-only
 * typing in both text boxes comes from the KeyPress handler.
 */
using System;
using System.Windows.Forms;
using DAL;
using Utils;
using BLL;

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// 功能名称：显示和设置Cetus02PLCG3KeepAlive的值
    /// </summary>
    public partial class Cetus02PLCG3KeepAliveForm : SmartSet.Common.Forms.BasicForm
    {
        private DLMSOperator dlmsOper;
        private Cetus02PLCG3KeepAliveClass myClass;
        public Cetus02PLCG3KeepAliveForm()
        {
            InitializeComponent();
        }
        public Cetus02PLCG3KeepAliveForm(DLMSOperator DlmsOper, Cetus02PLCG3KeepAliveClass _class)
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
                // Both radio buttons and both text boxes are cleared first, so a failed read
                // leaves every field blank.
                rbkeep_alive_enable0.Checked = false;
                rbkeep_alive_enable1.Checked = false;
                txtkeep_alive_start_time.Clear();
                txkeep_alive_send_period.Clear();
                if (myClass.Read(dlmsOper))
                {
                    // The flag drives two radio buttons in opposite states: false checks the "0"
                    // button and true checks the "1" button.
                    rbkeep_alive_enable0.Checked = !myClass.keep_alive_enable;
                    rbkeep_alive_enable1.Checked = myClass.keep_alive_enable;
                    txtkeep_alive_start_time.Text = myClass.keep_alive_start_time.ToString();
                    txkeep_alive_send_period.Text = myClass.keep_alive_send_period.ToString();

                    ShowStatusText(Const.S_Read + this.gbPLCG3KeepAlive.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbPLCG3KeepAlive.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + this.gbPLCG3KeepAlive.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Returning from inside the try still runs the finally block, so Global.End also
                // follows this early exit.
                if (txtkeep_alive_start_time.Text == "")
                {
                    ShowStatusText(this.labkeep_alive_start_time.Text + " is null!", en_state.en_warning);
                    txtkeep_alive_start_time.Focus();
                    return;
                }
                 if (txkeep_alive_send_period.Text == "")
                {
                    ShowStatusText(this.labkeep_alive_send_period.Text + " is null!", en_state.en_warning);
                    txkeep_alive_send_period.Focus();
                    return;
                }
                // The flag comes only from the "1" button, so when neither button is checked, as
                // after a failed read, false is written.
                myClass.keep_alive_enable = rbkeep_alive_enable1.Checked;
                // The start time is converted to UInt16 (0–65535) and the period to Byte (0–255).
                // For example, "300" for the period throws OverflowException, and non-numeric text
                // throws FormatException. Both are caught below. The class object's fields are
                // assigned one by one, so if the period conversion throws, the flag and start time
                // have already changed.
                myClass.keep_alive_start_time = Convert.ToUInt16(txtkeep_alive_start_time.Text );
                myClass.keep_alive_send_period = Convert.ToByte(txkeep_alive_send_period.Text);
                if (myClass.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gbPLCG3KeepAlive.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // Unlike the read handler, a failed Set appends the DLMS layer's own error
                    // message.
                    ShowStatusText(Const.S_Set + this.gbPLCG3KeepAlive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Set + this.gbPLCG3KeepAlive.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Attached in the designer to the KeyPress event of both text boxes, and passes each key
        /// to Global.CheckNumber.
        /// </summary>
        private void CheckNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
