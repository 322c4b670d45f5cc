/*
 * Reads four values (service_id, class_id, logical_name and index) from the injected myClass over
 * dlmsOper and shows each as text. There is no write path, so nothing reads the boxes back. The
 * read runs between Global.Start and Global.End, with End in finally, and results or exception
 * messages go to ShowStatusText.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Cetus
{
    public partial class Cetus02ConfigurationEventIdForm : BasicForm
    {
        /// <summary>
        /// Assigned only by the two-argument constructor; the parameterless one leaves both fields
        /// null.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        Cetus02ConfigurationEventIdClass myClass;
        public Cetus02ConfigurationEventIdForm()
        {
            InitializeComponent();
        }

        public Cetus02ConfigurationEventIdForm(BLL.DLMSOperator DlmsOper, Cetus02ConfigurationEventIdClass _class)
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
                // All four boxes are cleared first so a failed read shows no leftover values.
                txtservice_id.Clear();
                txtclass_id.Clear();
                txtlogical_name.Clear();
                txtindex.Clear();

                if (myClass.Read(dlmsOper))
                {
                    txtservice_id.Text = myClass.service_id.ToString();
                    txtclass_id.Text = myClass.class_id.ToString();
                    txtlogical_name.Text = myClass.logical_name.ToString();
                    txtindex.Text = myClass.index.ToString();

                    ShowStatusText(Const.S_Read + gbConfigurationEventId.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gbConfigurationEventId.Text + " " + Const.S_Fail, en_state.en_error);
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + gbConfigurationEventId.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate value.
            DelegateClose delegateClose = onDelagateClose;
            if (delegateClose != null)
            {
                delegateClose();
            }
        }

        /// <summary>
        /// Wired only to txtclass_id's KeyPress; filtering is done by Global.CheckNumber.
        /// </summary>
        private void txStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

       
    }
}
