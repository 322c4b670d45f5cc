/*
 * Reads and writes a meter's GPRS modem settings (APN, PIN code, default and requested quality of
 * service, and IP type) over the DLMS link held in dlmsOper. Each button handler wraps a worker
 * method in Global.Start and Global.End and turns any exception into error status text. The APN,
 * PIN and QoS workers move values between the text boxes and the shared gPRSModernSetupClass
 * object, call its Read or Set method, and report success or the DLMS error message. IP type is
 * handled separately through a DataItem with its own logical name. The general Read and Set
 * buttons run the individual handlers one after another.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    public partial class CGIGPRSModemSetupForm : GGIForm
    {
        /// <summary>
        /// Created only by the two-argument constructor. When it is null, the APN, PIN and QoS
        /// workers return without touching the device or showing any status; the IP type methods do
        /// not use it.
        /// </summary>
        private GPRSModernSetupClass gPRSModernSetupClass;

        /// <summary>
        /// Only builds the controls, so gPRSModernSetupClass stays null and only the IP type
        /// buttons reach the device.
        /// </summary>
        public CGIGPRSModemSetupForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The base constructor takes the operator first and the meter second, the reverse of this
        /// constructor's parameters.
        /// </summary>
        public CGIGPRSModemSetupForm(DeviceClass meter, DLMSOperator _dlmsOper)
            : base(_dlmsOper, meter)
        {
            InitializeComponent();
            // The cast throws InvalidCastException if the DeviceClass passed in is not a
            // MeterClass. The hex string is handed to the setup object unchanged.
            gPRSModernSetupClass = new GPRSModernSetupClass((MeterClass)meter,"0000190400FF");
        }

        /// <summary>
        /// Global.End runs in finally, so it pairs with Global.Start even when the read throws. The
        /// exception text then goes to the status bar instead of escaping the click event.
        /// </summary>
        private void btn_ReadAPN_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                ReadAPN();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }
        /// <summary>
        /// On success the APN text box shows APNName as read. On failure the status shows the fixed
        /// failure text, a colon, and the last DLMS error message.
        /// </summary>
        private void ReadAPN()
        {
            if (gPRSModernSetupClass != null)
            {
                if (gPRSModernSetupClass.ReadAPN(this.dlmsOper))
                {
                    this.tb_APN.Text = gPRSModernSetupClass.APNName;
                    this.ShowStatusText(Const.S_ReadAPNSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadAPNFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetAPN_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                SetAPN();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// The text box is copied into APNName before the write, so an empty box is sent as an
        /// empty APN.
        /// </summary>
        private void SetAPN()
        {
            if (gPRSModernSetupClass != null)
            {
                gPRSModernSetupClass.APNName = this.tb_APN.Text;
                if (gPRSModernSetupClass.SetAPN(this.dlmsOper,false))
                {
                    this.ShowStatusText(Const.S_SetAPNSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_SetAPNFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadPinCode_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                ReadPINCode();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// PINCode is numeric, so a stored code entered as "0123" reads back as "123".
        /// </summary>
        private void ReadPINCode()
        {
            if (gPRSModernSetupClass != null)
            {
                if (gPRSModernSetupClass.ReadPinCode(this.dlmsOper))
                {
                    this.tb_PinCode.Text = gPRSModernSetupClass.PINCode.ToString();
                    this.ShowStatusText(Const.S_ReadPinCodeSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadPinCodeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadQuality_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                ReadQualityOfService();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Fills the Default group from DefaultQos and the Requested group from RequestQos, five
        /// values each. The boxes change only when the read succeeds.
        /// </summary>
        private void ReadQualityOfService()
        {
            if (gPRSModernSetupClass != null)
            {
                if (gPRSModernSetupClass.ReadQualityOfService(this.dlmsOper))
                {
                    this.tb_DefPrec.Text = gPRSModernSetupClass.DefaultQos.Precedence.ToString();
                    this.tb_DefDelay.Text = gPRSModernSetupClass.DefaultQos.Delay.ToString();
                    this.tb_DefReli.Text = gPRSModernSetupClass.DefaultQos.Reliability.ToString();
                    this.tb_DefPeak.Text = gPRSModernSetupClass.DefaultQos.PeakThroughPut.ToString();
                    this.tb_DefMean.Text = gPRSModernSetupClass.DefaultQos.MeanThroughPut.ToString();

                    this.tb_ReqPrec.Text = gPRSModernSetupClass.RequestQos.Precedence.ToString();
                    this.tb_ReqDelay.Text = gPRSModernSetupClass.RequestQos.Delay.ToString();
                    this.tb_ReqReli.Text = gPRSModernSetupClass.RequestQos.Reliability.ToString();
                    this.tb_ReqPeak.Text = gPRSModernSetupClass.RequestQos.PeakThroughPut.ToString();
                    this.tb_ReqMean.Text = gPRSModernSetupClass.RequestQos.MeanThroughPut.ToString();
                    this.ShowStatusText(Const.S_ReadQualityOfServiceSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadQualityOfServiceFail+":"+dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetQuality_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                SetQualityOfService();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Every box is converted before anything is sent. Empty or non-numeric text throws
        /// FormatException, and a value above 255 such as "300" throws OverflowException. Either
        /// exception is caught by the click handler, so no write happens. Fields converted before
        /// the failing one have already been overwritten in the shared object, however.
        /// </summary>
        private void SetQualityOfService()
        {
            if (gPRSModernSetupClass != null)
            {
                gPRSModernSetupClass.DefaultQos.Precedence = Convert.ToByte(this.tb_DefPrec.Text);
                gPRSModernSetupClass.DefaultQos.Delay = Convert.ToByte(this.tb_DefDelay.Text);
                gPRSModernSetupClass.DefaultQos.Reliability = Convert.ToByte(this.tb_DefReli.Text);
                gPRSModernSetupClass.DefaultQos.PeakThroughPut = Convert.ToByte(this.tb_DefPeak.Text);
                gPRSModernSetupClass.DefaultQos.MeanThroughPut = Convert.ToByte(this.tb_DefMean.Text);

                gPRSModernSetupClass.RequestQos.Precedence = Convert.ToByte(this.tb_ReqPrec.Text);
                gPRSModernSetupClass.RequestQos.Delay = Convert.ToByte(this.tb_ReqDelay.Text);
                gPRSModernSetupClass.RequestQos.Reliability = Convert.ToByte(this.tb_ReqReli.Text);
                gPRSModernSetupClass.RequestQos.PeakThroughPut = Convert.ToByte(this.tb_ReqPeak.Text);
                gPRSModernSetupClass.RequestQos.MeanThroughPut = Convert.ToByte(this.tb_ReqMean.Text);

                // The device receives whatever DefaultQos and RequestQos hold after the ten
                // assignments above.
                if (gPRSModernSetupClass.SetQualityOfService(this.dlmsOper, false))
                {
                    this.ShowStatusText(Const.S_SetQualityOfServiceSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_SetQualityOfServiceFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void tb_PinCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Passes its own sender on, so each inner handler casts the general Read button and runs
        /// Start and End on it. Each step catches its own exceptions, so a failed APN read does not
        /// stop the PIN and QoS reads. IP type is not included.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_ReadAPN_Click(sender, e);
            btn_ReadPinCode_Click(sender, e);
            btn_ReadQuality_Click(sender, e);
        }

        /// <summary>
        /// Writes in the order APN, PIN, QoS. Each step succeeds or fails on its own, so a bad QoS
        /// value does not undo an APN or PIN write already made. IP type is not included.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            btn_SetAPN_Click(sender, e);
            btn_SetPinCode_Click(sender, e);
            btn_SetQuality_Click(sender, e);
        }

        private void btn_SetPinCode_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                SetPinCode();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Convert.ToUInt16 accepts 0 to 65535. For example, "65536" throws OverflowException and
        /// an empty box throws FormatException. In both cases the handler shows the message and
        /// nothing is sent.
        /// </summary>
        private void SetPinCode()
        {
            if (gPRSModernSetupClass != null)
            {
                gPRSModernSetupClass.PINCode = Convert.ToUInt16(this.tb_PinCode.Text);
                if (gPRSModernSetupClass.SetPinCode(this.dlmsOper, false))
                {
                    this.ShowStatusText(Const.S_SetPinCodeSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_SetPinCodeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Closing is left to whoever subscribed to onDelagateClose. With no subscriber the button
        /// does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Picks fixed positions in the logical device and client lists. This throws
        /// ArgumentOutOfRangeException if those lists hold fewer than three and four items.
        /// </summary>
        private void CGIGPRSModemSetupForm_Load(object sender, EventArgs e)
        {
            this.cb_LogicalDevice.SelectedIndex = 2;
            this.cb_Client.SelectedIndex = 3;
        }

        private void ReadIpType()
        {
            // Reads through a standalone DataItem with logical name 0.0.93.44.30.255, an
            // OctetString type and "--" as the value meaning no result.
            DataItem tp = new DataItem("IpType", "0.0.93.44.30.255", 1, 2, Melsazo.DLMS.RegisterType.OctetString, "--");
            if (tp != null)
            {
                tp.Read(dlmsOper, true);
                // A null result or "--" counts as failure.
                if (tp.Result != null && tp.Result.CompareTo("--") != 0)
                {
                    // A result of "0" selects static and "1" selects dynamic. Any other value
                    // leaves the selection unchanged but still reports success.
                    if (tp.Result == "0")
                        cb_GPRSIPTypeConfiguration.Text = "static";
                    else if (tp.Result == "1")
                        cb_GPRSIPTypeConfiguration.Text = "dynamic";
                    this.ShowStatusText(Const.S_ReadTPTypeSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadTPTypeFail+":"+dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadIpType_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                ReadIpType();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one does not call Global.Start or Global.End. Its status
        /// texts are literals rather than Const strings.
        /// </summary>
        private void btn_SetIpType_Click(object sender, EventArgs e)
        {
            try
            {
                DataItem tp = new DataItem("IpType", "0.0.93.44.30.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
                // If nothing is selected in the drop-down list, neither branch matches and val
                // stays 0, so static is written.
                int val = 0;
                if (cb_GPRSIPTypeConfiguration.Text == "static")
                    val = 0;
                else if (cb_GPRSIPTypeConfiguration.Text == "dynamic")
                    val = 1;
                // The same logical name as the read is used, but with RegisterType.Undefined. The
                // int is passed straight to Set.
                if (tp.Set(dlmsOper,val, false))
                    this.ShowStatusText("Set Ip Type", en_state.en_normal);
                else
                    this.ShowStatusText("Set Ip Type Fail" + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
        }
    }
}
