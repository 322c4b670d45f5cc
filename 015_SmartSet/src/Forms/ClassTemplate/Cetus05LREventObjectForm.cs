/*
 * Shows one LR event log event object read from a meter through DLMS. The Read button empties the
 * six text boxes and asks the Cetus05LREventObjectClass given to the constructor to read with the
 * stored operator. On success it copies the EventObject fields into the boxes, and the status line
 * reports success, failure or the exception message. Exit only raises the close delegate when one
 * is attached.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class Cetus05LREventObjectForm : BasicForm
    {
        private DLMSOperator dlmsOper;
        private Cetus05LREventObjectClass myClass;

        public Cetus05LREventObjectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves both fields null, so a read from such a form ends
        /// in the catch branch.
        /// </summary>
        public Cetus05LREventObjectForm(DLMSOperator DlmsOper, Cetus05LREventObjectClass _class)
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
                // Emptied first so that a failed read leaves no values from an earlier read.
                txtevent_code.Clear();
                txtlr_crc.Clear();
                txlr_version.Clear();
                txclient_system_title.Clear();
                txtrial_counter.Clear();
                txstatus.Clear();

                if (myClass.Read(dlmsOper))
                {
                    txtevent_code.Text = myClass.EventObject.event_code.ToString();
                    txtlr_crc.Text = myClass.EventObject.lr_crc.ToString();
                    // Only these two fields go through EncodeResult, with 3 and 4, while the
                    // others use plain ToString.
                    txlr_version.Text = myClass.EncodeResult(3, myClass.EventObject.lr_version).ToString();
                    txclient_system_title.Text = myClass.EncodeResult(4, myClass.EventObject.client_system_title).ToString();
                    txtrial_counter.Text = myClass.EventObject.trial_counter.ToString();
                    txstatus.Text = myClass.EventObject.status.ToString();
                    ShowStatusText(Const.S_Read + gbStruct.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gbStruct.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + gbStruct.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs even after an exception, pairing with Global.Start on the same button.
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

    }
}
