/*
 * Reads and writes one meter data item, OBIS code 0.0.96.1.2.255, through a DLMS operator, and
 * shows it in a text box on a tab page. The read button runs the read between Global.Start and
 * Global.End with status and progress updates, then copies the result into the text box. The set
 * button sends the trimmed text box value back. Both handlers rely on the meter and operator
 * passed to the second constructor; the parameterless one leaves them null, so the read button
 * then does nothing.
 */
using System;
using Melsazo;
using Melsazo.DLMS;
using System.Windows.Forms;

namespace SmartSet.Forms.Tallenor
{
    public partial class TallenorSPPASerialNumberSetForm : Read.TabPageForm
    {
        private BLL.DLMSOperator dlmsOperator;
        private MeterClass meter;
                #region DataItem defintion
        private Read.DataItem sppaSerialNumber = new Read.DataItem("SPPA Seria Number", "0.0.96.1.2.255", 1, 2, RegisterType.Undefined, "--");
        #endregion
        
         public TallenorSPPASerialNumberSetForm()
        {
            InitializeComponent();
        }


        public TallenorSPPASerialNumberSetForm(MeterClass _meter, BLL.DLMSOperator _dlmsOper)
        {
            InitializeComponent();

            meter = _meter;
            dlmsOperator = _dlmsOper;
        }

        private void btn_read_Click(object sender, EventArgs e)         
        {
            if (meter != null)
            {
                // Routes the meter's progress reports to this form's progress display during the
                // read.
                meter.onDelegateProgress = this.onDelegateProgress;
                Global.Start((Button)sender, this);
                ShowStatusText(Const.S_Reading + this.tabPage1.Text.ToLower());

                try
                {
                    this.onDelegateProgress(50);
                    ReadSPPASerialNumber();
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    Global.End((Button)sender, this);
                    ShowStatusText(Const.S_Finish);
                    UpdateProgress(0);
                }
				
                // Runs after the finally block, so the text box is refreshed even when the read
                // threw.
                ShowSPPASerialNumber();
            }   
        }

        private void ShowSPPASerialNumber()
        {
            tb_SppaSerialNo.Text = this.sppaSerialNumber.Result.ToString();
        }


        private void ReadSPPASerialNumber()
        {
            this.sppaSerialNumber.Read(this.dlmsOperator,true);
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                Global.Start((Button)sender, this);
                // Blank or whitespace-only input is skipped without a message; the designer limits
                // the box to nine characters.
                if (!string.IsNullOrEmpty(tb_SppaSerialNo.Text.Trim()))
                {
                    string sppaNo = tb_SppaSerialNo.Text.Trim();
                    this.sppaSerialNumber.Set(this.dlmsOperator, sppaNo, false);
                    ShowStatusText("Set SPPA Number OK");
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
    }
}
