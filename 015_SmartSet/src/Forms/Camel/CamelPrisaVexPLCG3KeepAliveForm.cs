/*
 * Windows Forms screen that reads and writes the keep-alive settings held by the injected settings
 * object through the DLMSOperator connection. Read clears the controls, calls
 * myClass.Read(dlmsOper) and on success copies the enable flag and both numbers into the controls.
 * Set checks that neither box is empty, converts the text, stores it on myClass and calls
 * myClass.Set(dlmsOper). Both handlers bracket their work with Global.Start and Global.End and
 * report results through ShowStatusText.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Camel {
	public partial class CamelPrisaVexPLCG3KeepAliveForm : BasicForm
	{
		private DLMSOperator dlmsOper;
		private Cetus.CamelPrisaVexPLCG3KeepAliveClass myClass;
		
		public CamelPrisaVexPLCG3KeepAliveForm()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Read and Set need this constructor; with the parameterless one myClass is null, so each
        /// click ends in the catch block as a failure.
        /// </summary>
        public CamelPrisaVexPLCG3KeepAliveForm(DLMSOperator DlmsOper, Cetus.CamelPrisaVexPLCG3KeepAliveClass _class)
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
            	// Clearing first means a failed read shows empty fields rather than values from an
            	// earlier read.
            	rbkeep_alive_enable0.Checked = false;
				rbkeep_alive_enable1.Checked = false;
				txtkeep_alive_ideal_time.Clear();
				txkeep_alive_delay_retry_interval_value.Clear();
            	if (myClass.Read(dlmsOper))
                {   
                    rbkeep_alive_enable0.Checked = !myClass.keep_alive_enable;
					rbkeep_alive_enable1.Checked = myClass.keep_alive_enable;
					txtkeep_alive_ideal_time.Text = myClass.keep_alive_ideal_time.ToString();
					txkeep_alive_delay_retry_interval_value.Text = myClass.keep_alive_delay_retry_interval_value.ToString();
					ShowStatusText(Const.S_Read + gbPLCG3KeepAlive.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                	ShowStatusText(Const.S_Read + gbPLCG3KeepAlive.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
            	ShowStatusText(Const.S_Read + gbPLCG3KeepAlive.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
				Global.End((Button)sender, this); 
            }
        }
        
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whatever handler the host assigned; with none, the button does
            // nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
        
        private void btn_Set_Click(object sender, EventArgs e)
        {
        	Global.Start((Button)sender, this);
            try
            {
                // Only emptiness is checked here; non-numeric or out-of-range text reaches Convert
                // below.
                if (txtkeep_alive_ideal_time.Text == "")
                {
                    ShowStatusText(this.labkeep_alive_start_time.Text + " is null!", en_state.en_warning);
                    this.txtkeep_alive_ideal_time.Focus();
                    return;
                }
                if (txkeep_alive_delay_retry_interval_value.Text == "")
                {
                    ShowStatusText(this.labkeep_alive_send_period.Text + " is null!", en_state.en_warning);
                    this.txkeep_alive_delay_retry_interval_value.Focus();
                    return;
                }
				
                // The enable flag is stored before the conversions, so if a conversion throws,
                // myClass already holds the new flag.
                myClass.keep_alive_enable = rbkeep_alive_enable1.Checked;
				// "70000" exceeds ushort and "300" exceeds byte; both throw OverflowException and
				// are reported by the catch block.
				myClass.keep_alive_ideal_time = Convert.ToUInt16(txtkeep_alive_ideal_time.Text);
				myClass.keep_alive_delay_retry_interval_value = Convert.ToByte(txkeep_alive_delay_retry_interval_value.Text);
                if (myClass.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gbPLCG3KeepAlive.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                	ShowStatusText(Const.S_Set + gbPLCG3KeepAlive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
            	ShowStatusText(Const.S_Set + gbPLCG3KeepAlive.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
				// This also runs after the early returns for empty fields, so every Global.Start
				// has a matching Global.End.
				Global.End((Button)sender, this);            	
            }
        }
        private void CheckNumberKeyPress(object sender, KeyPressEventArgs e)
        {
        	Global.CheckNumber(sender, e);
        }
    }
}
