/*
 * Reads and writes five association settings through a DLMS operator and a settings object, both
 * passed to the constructor. A Read click fills four text boxes and a pair of radio buttons from
 * myClass.Read. A Set click checks the text boxes, copies the values back into myClass and calls
 * myClass.Set. Every outcome, including exceptions, becomes a status message, and Global.Start and
 * Global.End bracket each action around the clicked button.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02AdpLBPAssociationSetupForm : BasicForm
    {
        /// <summary>
        /// Comes from the two-argument constructor and is passed to each myClass.Read and Set call;
        /// its GetClassDLMS.ErrorMessage gives the failure text.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Shared with the caller that passed it in, so values written by a Set click remain on
        /// that object.
        /// </summary>
        private Cetus02AdpLBPAssociationSetupClass myClass;
        /// <summary>
        /// Leaves dlmsOper and myClass unset; the button handlers depend on the two-argument
        /// constructor.
        /// </summary>
        public Cetus02AdpLBPAssociationSetupForm()
        {
            InitializeComponent();
        }

        public Cetus02AdpLBPAssociationSetupForm(BLL.DLMSOperator DlmsOper, Cetus02AdpLBPAssociationSetupClass _class)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            myClass = _class;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Clearing first, including both radio buttons, means a failed or throwing read
                // leaves blank fields rather than stale values.
                txtAssociation_max_retry.Clear();
                txtAssociation_rand_wait_time_step.Clear();
                rbAssociation_alt_PAN0.Checked = false;
                rbAssociation_alt_PAN1.Checked = false;
                txtJoin_LQI_threshold.Clear();
                txActive_scan_duration.Clear();

                if (myClass.Read(this.dlmsOper))
                {
                    txtAssociation_max_retry.Text = myClass.Association_max_retry.ToString();
                    txtAssociation_rand_wait_time_step.Text = myClass.Association_rand_wait_time_step.ToString();
                    // Both radio buttons mirror one boolean, so exactly one is checked after a
                    // successful read.
                    rbAssociation_alt_PAN0.Checked = !myClass.Association_alt_PAN;
                    rbAssociation_alt_PAN1.Checked = myClass.Association_alt_PAN;
                    txtJoin_LQI_threshold.Text = myClass.Join_LQI_threshold.ToString();
                    txActive_scan_duration.Text = myClass.Active_scan_duration.ToString();
                    ShowStatusText(Const.S_Read + this.gbAdpLBPAssociationSetup.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbAdpLBPAssociationSetup.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions land here, so the status shows the exception message instead of the
                // DLMS error text.
                ShowStatusText(Const.S_Read + this.gbAdpLBPAssociationSetup.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Exit does not close the form itself; it only raises onDelagateClose, and does
            // nothing when no handler is attached.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // The early returns below still run the finally block, so Global.End is reached on
            // every path.
            Global.Start((Button)sender, this);
            try
            {
                // Fields are checked top to bottom; the first empty one gets a warning and focus,
                // and nothing is written to myClass or the device.
                if (txtAssociation_max_retry.Text == "")
                {
                    ShowStatusText(labAssociation_max_retry.Text + " is null!", en_state.en_warning);
                    txtAssociation_max_retry.Focus();
                    return;
                }
                if (txtAssociation_rand_wait_time_step.Text == "")
                {
                    ShowStatusText(labAssociation_rand_wait_time_step.Text + " is null!", en_state.en_warning);
                    txtAssociation_rand_wait_time_step.Focus();
                    return;
                }
                if (txtJoin_LQI_threshold.Text == "")
                {
                    ShowStatusText(labJoin_LQI_threshold.Text + " is null!", en_state.en_warning);
                    txtJoin_LQI_threshold.Focus();
                    return;
                }
                if (txActive_scan_duration.Text == "")
                {
                    ShowStatusText(labActive_scan_duration.Text + " is null!", en_state.en_warning);
                    txActive_scan_duration.Focus();
                    return;
                }

                // Convert.ToByte accepts only 0 to 255, so text such as 300 throws
                // OverflowException, which the catch reports as a Set failure; fields assigned
                // before the failing one keep their new values in myClass.
                myClass.Association_max_retry = Convert.ToByte(txtAssociation_max_retry.Text);
                myClass.Association_rand_wait_time_step = Convert.ToByte(txtAssociation_rand_wait_time_step.Text);
                // If neither radio button is checked, as before any read, false is written.
                myClass.Association_alt_PAN = rbAssociation_alt_PAN1.Checked;
                myClass.Join_LQI_threshold = Convert.ToByte(txtJoin_LQI_threshold.Text);
                myClass.Active_scan_duration = Convert.ToByte(txActive_scan_duration.Text);

                if (myClass.Set(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gbAdpLBPAssociationSetup.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gbAdpLBPAssociationSetup.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Set + this.gbAdpLBPAssociationSetup.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// A single KeyPress handler serves all four numeric text boxes, and the filtering is left
        /// to Global.CheckNumber.
        /// </summary>
        private void CheckNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
