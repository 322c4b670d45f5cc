/*
 * Displays the last LTE connection rejection: reject cause, rejected MCC and MNC, and its
 * timestamp. Each value is filled from the LTEConnectionRejectionClass read through the
 * DLMSOperator given to the constructor. The form only reads and has no set path. The read handler
 * brackets its work with Global.Start and Global.End and reports progress, success or failure with
 * ShowStatusText.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;


using Utils;

using Const = SmartSet.Const;
namespace SmartSet.Forms.Cetus
{
    public partial class LTEConnectionRejectionForm : BasicForm
    {
        /// <summary>
        /// Null when the parameterless constructor is used; a read then throws
        /// NullReferenceException inside the try and is reported as a failure.
        /// </summary>
        private DLMSOperator dlmsOper = null;       
        private LTEConnectionRejectionClass myClass = null;
        public LTEConnectionRejectionForm()
        {
            InitializeComponent();
        }

        public LTEConnectionRejectionForm(DLMSOperator DlmsOper, LTEConnectionRejectionClass _class)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            myClass = _class;
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            string strCaptionSuff = gbLTEConnectionRejection.Text + " ";

            // The tip is shown before the try, so it is visible during the read, and the success
            // or failure text later replaces it.
            ShowStatusText(Const.S_Read + strCaptionSuff + "......", en_state.en_tip);

            try
            {

                // All four boxes are cleared first, so a failed read leaves them empty instead of
                // keeping earlier values.
                txtlast_reject_cause.Clear();
                txtlast_rejected_mcc.Clear();
                txtlast_rejected_mnc.Clear();
                txttimestamp_last_rejection.Clear();
              

                if (myClass.Read(dlmsOper))
                {
                    txtlast_reject_cause.Text = myClass.last_reject_cause.ToString();
                    txtlast_rejected_mcc.Text = myClass.last_rejected_mcc.ToString();
                    txtlast_rejected_mnc.Text = myClass.last_rejected_mnc.ToString();
                    txttimestamp_last_rejection.Text = myClass.timestamp_last_rejection.ToString();

                    ShowStatusText(Const.S_Read + strCaptionSuff + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // Unlike the catch path, a false return from Read appends the error message
                    // held by dlmsOper.GetClassDLMS.
                    ShowStatusText(Const.S_Read + strCaptionSuff +  Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
            if (onDelagateClose != null)
                onDelagateClose();
        }
        /// <summary>
        /// The designer wires this only to txtlast_rejected_mcc; the other three boxes accept any
        /// key.
        /// </summary>
        private void txStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
