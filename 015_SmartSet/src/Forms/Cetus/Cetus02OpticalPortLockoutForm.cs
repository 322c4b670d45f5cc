/*
 * Reads and writes two optical-port lockout settings, a failed-association-attempts count and a
 * lockout period, through the Cetus02OpticalPortLockoutClass object and the BLL.DLMSOperator given
 * to the constructor. Read fills the text boxes from the object's fields after its Read succeeds.
 * Set copies the boxes into those fields and then calls its Set. Each button handler wraps its
 * work in Global.Start and Global.End and reports the outcome with ShowStatusText.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02OpticalPortLockoutForm : BasicForm
    {
        /// <summary>
        /// Both stay null with the parameterless constructor, so Read and Set then throw inside
        /// their try blocks and show a failure status.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        Cetus02OpticalPortLockoutClass myClass;
        public Cetus02OpticalPortLockoutForm()
        {
            InitializeComponent();
        }
        public Cetus02OpticalPortLockoutForm(BLL.DLMSOperator DlmsOper, Cetus02OpticalPortLockoutClass _class)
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
                // Clearing first means a failed or throwing read leaves the boxes empty rather
                // than showing old values.
                this.txtfailed_association_attempts.Clear();
                this.txtlockout_period.Clear();

                if (myClass.Read(dlmsOper))
                {
                    this.txtfailed_association_attempts.Text = myClass.failed_association_attempts.ToString();
                    this.txtlockout_period.Text = myClass.lockout_period.ToString();

                    ShowStatusText(Const.S_Read + this.gbOpticalportlockout.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbOpticalportlockout.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(Const.S_Read + this.gbOpticalportlockout.Text + " " + Const.S_Fail + ":" + exc.Message, en_state.en_error);
            }
            finally
            {
                // Runs on success, failure and exception alike, so Global.End always pairs with
                // the Global.Start above.
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null) 
                onDelagateClose();
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Only empty text is caught here; the early return still passes through the
                // finally block.
                if (this.txtfailed_association_attempts.Text == "")
                {
                    ShowStatusText(labfailed_association_attempts.Text + " is null!", en_state.en_warning);
                    this.txtfailed_association_attempts.Focus();
                    return;
                }
                if (this.txtlockout_period.Text == "")
                {
                    ShowStatusText(lablockout_period.Text + " is null!", en_state.en_warning);
                    this.txtlockout_period.Focus();
                    return;
                }

                // Values beyond 0–255 and 0–65535 throw OverflowException, which the catch shows
                // as a Set failure. For example, "300" here throws before either field changes,
                // but a bad period comes after attempts has already been stored in myClass.
                this.myClass.failed_association_attempts = Convert.ToByte(this.txtfailed_association_attempts.Text);
                this.myClass.lockout_period =Convert.ToUInt16(this.txtlockout_period.Text);
                if (this.myClass.Set(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gbOpticalportlockout.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gbOpticalportlockout.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(Const.S_Set + this.gbOpticalportlockout.Text + " " + Const.S_Fail + ":" + exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Both text boxes share this handler, and Global.CheckNumber decides which keys are
        /// accepted.
        /// </summary>
        private void txStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
