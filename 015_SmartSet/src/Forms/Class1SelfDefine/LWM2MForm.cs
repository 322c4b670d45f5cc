/*
 * Lets a user read and write six LWM2M parameters through the LWM2MClass and DLMSOperator passed
 * to the constructor. Read clears the text boxes, calls myClass.Read and copies its properties
 * into them. Set checks that all six boxes are filled, copies them into myClass and calls
 * myClass.Set. Both handlers wrap their work in Global.Start and Global.End on the clicked button
 * and report the outcome through ShowStatusText. On load, the Set button is hidden unless showType
 * allows setting.
 */
using System;
using System.Windows.Forms;
using BLL;
using Utils;
using SmartSet.Common.Forms;
using SmartSet.Properties;

namespace SmartSet.Forms.Class1SelfDefine
{
    public partial class LWM2MForm : BasicForm
    {
        DLMSOperator dlmsOper;
        LWM2MClass myClass;

        /// <summary>
        /// Leaves dlmsOper and myClass null, so a later Read or Set click throws inside its try and
        /// ends in the catch branch's failure message.
        /// </summary>
        public LWM2MForm()
        {
            InitializeComponent();
        }

        public LWM2MForm(DLMSOperator DlmsOper, LWM2MClass _class)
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
                // The boxes are cleared first, so a failed or throwing read leaves them empty
                // rather than showing stale values.
                this.txEndPoint.Clear();
                this.txServerAddress.Clear();
                this.txServerPort.Clear();
                this.txLwm2mLifetime.Clear();
                this.txServerPreSharedKeyid.Clear();
                this.txServerPreSharedKey.Clear();
 
                if (myClass.Read(dlmsOper))
                {
                    this.txEndPoint.Text = myClass.EndPoint.ToString();
                    this.txServerAddress.Text = myClass.ServerAddress.ToString();
                    this.txServerPort.Text = myClass.ServerPort.ToString();
                    this.txLwm2mLifetime.Text = myClass.Lwm2mLifetime.ToString();
                    this.txServerPreSharedKeyid.Text = myClass.ServerPreSharedKeyid.ToString();
                    this.txServerPreSharedKey.Text = myClass.ServerPreSharedKey.ToString();
 
                    // The status text is built from Const.S_Read, the group box caption and
                    // Const.S_Succ, so changing the caption changes this message.
                    ShowStatusText(Const.S_Read + this.gbLWM2MParameters.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gbLWM2MParameters.Text + " " + Const.S_Fail, en_state.en_error);
                }

            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Read + this.gbLWM2MParameters.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs on success, failure and exception alike, so every Global.Start call here is
                // matched by a Global.End.
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Does nothing when no close delegate is attached.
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
                // Fields are checked in screen order, and only the first empty one is reported and
                // focused. The return still passes through finally, so Global.End runs. Text of
                // only spaces passes these checks.
                if (this.txEndPoint.Text == "")
                {
                    ShowStatusText(this.lbEndPoint.Text + " is null!", en_state.en_warning);
                    this.txEndPoint.Focus();
                    return;
                }

                if (this.txServerAddress.Text == "")
                {
                    ShowStatusText(this.lbServerAddress.Text + " is null!", en_state.en_warning);
                    this.txServerAddress.Focus();
                    return;
                }

                if (this.txServerPort.Text == "")
                {
                    ShowStatusText(this.lbServerPort.Text + " is null!", en_state.en_warning);
                    this.txServerPort.Focus();
                    return;
                }

                if (this.txLwm2mLifetime.Text == "")
                {
                    ShowStatusText(this.lbLwm2mLifetime.Text + " is null!", en_state.en_warning);
                    this.txLwm2mLifetime.Focus();
                    return;
                }

                if (this.txServerPreSharedKeyid.Text == "")
                {
                    ShowStatusText(this.lbServerPreSharedKeyid.Text + " is null!", en_state.en_warning);
                    this.txServerPreSharedKeyid.Focus();
                    return;
                }

                if (this.txServerPreSharedKey.Text == "")
                {
                    ShowStatusText(this.lbServerPreSharedKey.Text + " is null!", en_state.en_warning);
                    this.txServerPreSharedKey.Focus();
                    return;
                }


                // Properties are assigned one by one, so if a later conversion throws, the earlier
                // fields of myClass already hold the new text.
                myClass.EndPoint = this.txEndPoint.Text;
                myClass.ServerAddress = this.txServerAddress.Text;
                // Convert.ToUInt16 throws on non-numeric text or values outside 0 to 65535, for
                // example "70000". The catch below then shows the exception message.
                myClass.ServerPort = Convert.ToUInt16(this.txServerPort.Text);
                myClass.Lwm2mLifetime = Convert.ToUInt16(this.txLwm2mLifetime.Text);
                myClass.ServerPreSharedKeyid = this.txServerPreSharedKeyid.Text;
                myClass.ServerPreSharedKey = this.txServerPreSharedKey.Text;

                // Set is called only after all six values have been copied into myClass.
                if (myClass.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gbLWM2MParameters.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gbLWM2MParameters.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(Const.S_Set + this.gbLWM2MParameters.Text + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void LWM2MForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // DesignMode is checked first so the designer always shows the button. At run time
                // it is visible only for ST_All or ST_Set.
                btn_Set.Visible = (showType == EN_ShowType.ST_All || showType == EN_ShowType.ST_Set);
            }
        }

    }
}
