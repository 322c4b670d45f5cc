/*
 * Lets a user read the exchange key from a meter into a text box and, when the form is opened in
 * set mode, write the trimmed text back to the meter. Both button handlers wrap their work in
 * Global.Start and Global.End with the clicked button and log any exception instead of letting it
 * escape the click. The meter traffic goes through the MeterClass and DLMSOperator given to the
 * constructor. The form itself only moves the key between meterClass.ExchangeKey and the text box,
 * and reports the outcome in the status text.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.TUNA;
using Melsazo.DLMS;


namespace SmartSet.Forms.Configure
{
    public partial class ExchangeKeyForm : BasicForm
    {
        private MeterClass meterClass;
        private DLMSOperator dlmsOper;
        public ExchangeKeyForm(DLMSOperator dlmsoper, MeterClass meterclass):base()
        {
            InitializeComponent();

            dlmsOper = dlmsoper;
            meterClass = meterclass;
        }

        private void ExchangeKeyForm_Load(object sender, EventArgs e)
        {
            // Set is enabled only when showType is ST_Set, so in any other mode the key can be
            // read but not written.
            btn_Set.Enabled = (showType == EN_ShowType.ST_Set);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadExchangeKey();
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
            finally
            {
                // Sits in finally so Global.End runs after the matching Global.Start even when the
                // read throws.
                Global.End((Button)sender, this);
            }
        }

        private void ReadExchangeKey()
        {
            // If either dependency is null nothing happens and no status text is shown.
            if (meterClass != null && dlmsOper != null)
            {
                if (meterClass.ReadExchangeKey(dlmsOper))
                {
                    LoadExchangeKey();
                    ShowStatusText(Const.S_Read + lab_ExchangeKey.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // On failure the status line appends the error message held by the operator's
                    // DLMS object.
                    ShowStatusText(Const.S_Read + lab_ExchangeKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void LoadExchangeKey()
        {
            if (meterClass != null)
            {
                tb_ExchangeKey.Text = meterClass.ExchangeKey;
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whoever assigned onDelagateClose; with no handler the button does
            // nothing.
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
                SetExchangeKey();
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetExchangeKey()
        {
            // An empty box stops before any meter call and puts focus back in the box; text made
            // only of spaces passes this check and becomes empty after FillExchangeKey trims it.
            if (string.IsNullOrEmpty(tb_ExchangeKey.Text))
            {
                DialogForm.Msg("Please enter " + lab_ExchangeKey.Text);
                tb_ExchangeKey.Focus();
                return;
            }
            if (meterClass != null && dlmsOper != null)
            {
                // SetExchangeKey is given only the operator, so the key must be copied into
                // meterClass before the call.
                FillExchangeKey();
                if (meterClass.SetExchangeKey(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ExchangeKey.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ExchangeKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillExchangeKey()
        {
            if (meterClass != null)
            {
                meterClass.ExchangeKey = tb_ExchangeKey.Text.Trim();
            }
        }
    }
}
