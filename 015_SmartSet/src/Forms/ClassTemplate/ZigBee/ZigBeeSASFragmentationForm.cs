/*
 * Reads and writes two settings of a ZigBee SAS fragmentation object, an inter-frame delay and a
 * maximum window size, through a DLMS operator. Each setting has a Read handler and a Set handler,
 * and each handler runs its work between Global.Start and Global.End on the clicked button,
 * turning any exception into an error status. A read calls the object's read method with the
 * operator and, on success, copies the object's property into the text box. A set first checks
 * that the text box is not empty, parses its text into the object's property, and then calls the
 * object's set method. The bottom Read and Set buttons run both per-setting handlers in turn.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public partial class ZigBeeSASFragmentationForm : BasicForm
    {
        #region Private define

        /// <summary>
        /// Both fields are assigned only by the two-argument constructor. While the object field is
        /// null, every read and set helper skips the device call and returns false without writing
        /// any status.
        /// </summary>
        private ZigBeeSASFragmentationClass zigBeeSASFragmentationClass = null;
        private DLMSOperator dlmsOper = null;

        #endregion

        #region Initialize

        /// <summary>
        /// Leaves both fields null, so the Read and Set buttons do nothing visible on a form built
        /// this way.
        /// </summary>
        public ZigBeeSASFragmentationForm()
        {
            InitializeComponent();
        }

        public ZigBeeSASFragmentationForm(ZigBeeSASFragmentationClass zigBeeSASFragmentation, DLMSOperator dlms)
        {
            InitializeComponent();

            zigBeeSASFragmentationClass = zigBeeSASFragmentation;
            dlmsOper = dlms;
        }

        #endregion

        #region GUI event

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        #region ReadApsInterframeDelay

        private void btn_ReadApsInterframeDelay_Click(object sender, EventArgs e)
        {

            Global.Start((Button)sender,this);

            try
            {
                ReadApsInterframeDelay();
            }
            catch (Exception err)
            {
                // Exceptions raised during the read are shown in the status bar instead of
                // escaping the event handler, and the finally block still runs Global.End.
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Returns true only when the device read succeeds. On failure, the status text joins the
        /// label text with the DLMS layer's error message. The click handler ignores the return
        /// value.
        /// </summary>
        private bool ReadApsInterframeDelay()
        {
            if (this.zigBeeSASFragmentationClass != null)
            {
                if (this.zigBeeSASFragmentationClass.ReadApsInterframeDelay(dlmsOper))
                {
                    ShowApsInterframeDelay();

                    ShowStatusText(Const.S_Read + lab_ApsInterframeDelay.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ApsInterframeDelay.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowApsInterframeDelay()
        {
            if (this.zigBeeSASFragmentationClass != null)
            {
                this.tb_ApsInterframeDelay.Text = this.zigBeeSASFragmentationClass.ApsInterframeDalay.ToString();
            }
        }

        #endregion

        #region SetApsInterframeDelay

        private void btn_SetApsInterframeDelay_Click(object sender, EventArgs e)
        {

            Global.Start((Button)sender,this);

            try
            {
                // An empty box stops the set here, so nothing is converted or sent to the device.
                if (CheckApsInterframeDelayValid())
                {
                    SetApsInterframeDelay();
                }
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetApsInterframeDelay()
        {
            if (this.zigBeeSASFragmentationClass != null)
            {
                // The object's set call takes only the operator, so the value written is the one
                // this step stores in the property. Skipping this step would send whatever value
                // was last read or stored.
                FillApsInterframeDelay();

                if (this.zigBeeSASFragmentationClass.SetApsInterframeDelay(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ApsInterframeDelay.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ApsInterframeDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillApsInterframeDelay()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                // Convert.ToUInt16 throws a FormatException for text that is not a number and an
                // OverflowException above 65535 (for example "70000"). The click handler's catch
                // turns either one into an error status, and the set is not attempted.
                zigBeeSASFragmentationClass.ApsInterframeDalay = Convert.ToUInt16(tb_ApsInterframeDelay.Text);
            }
        }

        private bool CheckApsInterframeDelayValid()
        {
            // Only empty text is rejected here. Text made only of spaces passes this check and
            // then fails in the conversion, which ends in the click handler's catch.
            if (String.IsNullOrEmpty(tb_ApsInterframeDelay.Text))	
            {
                DialogForm.Msg("Please enter " + lab_ApsInterframeDelay.Text);
                tb_ApsInterframeDelay.Focus();
                return false;
            }
            return true;
        }
        #endregion
        #region ReadApsMaxWindowSize

        private void btn_ReadApsMaxWindowSize_Click(object sender, EventArgs e)
        {

            Global.Start((Button)sender,this);

            try
            {
                ReadApsMaxWindowSize();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadApsMaxWindowSize()
        {
            if (this.zigBeeSASFragmentationClass != null)
            {
                if (this.zigBeeSASFragmentationClass.ReadApsMaxWindowSize(dlmsOper))
                {
                    ShowApsMaxWindowSize();

                    ShowStatusText(Const.S_Read + lab_ApsMaxWindowSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ApsMaxWindowSize.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowApsMaxWindowSize()
        {
            if (this.zigBeeSASFragmentationClass != null)
            {
                this.tb_ApsMaxWindowSize.Text = this.zigBeeSASFragmentationClass.ApsMaxWindowSize.ToString();
            }
        }

        #endregion

        #region SetApsMaxWindowSize

        private void btn_SetApsMaxWindowSize_Click(object sender, EventArgs e)
        {

            Global.Start((Button)sender,this);

            try
            {
                if (CheckApsMaxWindowSizeValid())
                {
                    SetApsMaxWindowSize();
                }
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetApsMaxWindowSize()
        {
            if (this.zigBeeSASFragmentationClass != null)
            {
                FillApsMaxWindowSize();

                if (this.zigBeeSASFragmentationClass.SetApsMaxWindowSize(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ApsMaxWindowSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ApsMaxWindowSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillApsMaxWindowSize()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                // Follows the same range rule as the delay: 0 to 65535. Anything else throws
                // before the device is contacted.
                zigBeeSASFragmentationClass.ApsMaxWindowSize = Convert.ToUInt16(tb_ApsMaxWindowSize.Text);
            }
        }

        private bool CheckApsMaxWindowSizeValid()
        {
            if (String.IsNullOrEmpty(tb_ApsMaxWindowSize.Text))
            {
                DialogForm.Msg("Please enter " + lab_ApsMaxWindowSize.Text);
                tb_ApsMaxWindowSize.Focus();
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// The designer also attaches this handler to tb_ApsMaxWindowSize, so both text boxes share
        /// the same key filter.
        /// </summary>
        private void tb_ApsInterframeDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Passes btn_read as the sender, so both inner handlers start and end on the bottom Read
        /// button. Each inner handler has its own try/catch, so a failed delay read still lets the
        /// window-size read run.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            this.btn_ReadApsInterframeDelay_Click(sender,e);

            this.btn_ReadApsMaxWindowSize_Click(sender, e);
        }

        /// <summary>
        /// Works the same way for sets. An empty delay box shows its prompt, but the window-size
        /// set still proceeds afterwards.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            this.btn_SetApsInterframeDelay_Click(sender, e);

            this.btn_SetApsMaxWindowSize_Click(sender, e);
        }

        #endregion
    }
}
