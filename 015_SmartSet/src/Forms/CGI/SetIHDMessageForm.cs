/*
 * Reads and writes two values of a single extended-data object on the connected device over DLMS:
 * a passive ZigBee message (ID, control, duration, MAC address and text) and a date-time stored as
 * the activate passive value time. Each button handler brackets its work with Global.Start and
 * Global.End and turns any exception into an error status line. Read paths ask extendedDataClass
 * to fetch a value, then copy its fields into the controls. Write paths copy the controls into
 * extendedDataClass first and only then ask it to send. With the parameterless constructor no
 * extended-data object exists, and every operation returns false without a status message.
 */
using System;
using System.Windows.Forms;
using BLL;
using CustomDateTimeCtrl;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    public partial class SetIHDMessageForm : GGIForm
    {
        /// <summary>
        /// Holds values between a read and its show step and between a fill and its write step; it
        /// is created only by the two-argument constructor.
        /// </summary>
        private SmartSet.Forms.ClassTemplate.ExtendedDataClass extendedDataClass;
        public SetIHDMessageForm()
        {
            this.InitializeComponent();
        }
        public SetIHDMessageForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            this.InitializeComponent();
            // Created after InitializeComponent, bound to the given device and a fixed hex string.
            this.extendedDataClass = new ExtendedDataClass(device, "0000600D00FF");

        }
        #region Passive Value

        private void btn_ReadValuePassive_Click(object sender, EventArgs e)
        {
            // The finally block makes sure Global.End runs for this button even when the read
            // throws.
            Global.Start((Button)sender, this);
            try
            {
                this.ReadValuePassive();
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadValuePassive()
        {
            // A null object returns false here with no status message, so the click looks silent.
            if (this.extendedDataClass != null)
            {
                if (this.extendedDataClass.ReadValuePassive(dlmsOper))
                {
                    this.ShowValuePassive();
                    ShowStatusText(Const.S_Read + gb_ValuePassive.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // Failure text ends with the last error message held by the DLMS class.
                    ShowStatusText(Const.S_Read + gb_ValuePassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowValuePassive()
        {
            if (this.extendedDataClass != null && this.extendedDataClass.ValuePassive != null)
            {
                // The cast assumes the read left a ZigBeeMessage in ValuePassive; any other type
                // throws InvalidCastException, which the click handler shows as status text.
                ZigBeeMessage zigbee_msg = (ZigBeeMessage)this.extendedDataClass.ValuePassive;
                tb_MessageIDPassive.Text = zigbee_msg.MessageID.ToString();
                tb_MessageControlPassive.Text = zigbee_msg.MessageControl;
                tb_DurationPassive.Text = zigbee_msg.Duration.ToString();
                // The MAC bytes are shown as dotted text, the same form as the designer default of
                // eight 255 groups; OBISCode2Hex in FillValuePassive turns that text back into
                // hex.
                tb_MacAddrPassive.Text = Common.Common.Hex2OBISCode(zigbee_msg.MacAddress);
                tb_PassiveMessage.Text = zigbee_msg.Message;
            }
        }

        private void btn_SetValuePassive_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Validation only rejects empty ID and duration fields; bad numbers are caught
                // later, when Convert throws inside FillValuePassive and this catch reports it.
                if (this.CheckValidPassive())
                {
                    this.SetValuePassive();
                }
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool SetValuePassive()
        {
            // Unlike the other read and write paths, this one also requires dlmsOper to be set.
            if (this.extendedDataClass != null && this.dlmsOper != null)
            {
                // Filling must come first, because SetValuePassive sends whatever ValuePassive
                // currently holds.
                this.FillValuePassive();
                if (this.extendedDataClass.SetValuePassive(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Write + gb_ValuePassive.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Write + gb_ValuePassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillValuePassive()
        {
            if (this.extendedDataClass != null)
            {
                ZigBeeMessage zigbee_msg = new Melsazo.DLMS.ZigBeeMessage();
                // Convert.ToUInt32 throws FormatException on non-digits and OverflowException
                // above 4294967295.
                zigbee_msg.MessageID = Convert.ToUInt32(tb_MessageIDPassive.Text);
                zigbee_msg.MessageControl = tb_MessageControlPassive.Text;
                // The duration must fit a UInt16, so the designer default 65535 is the largest
                // accepted value and 65536 throws OverflowException.
                zigbee_msg.Duration = Convert.ToUInt16(tb_DurationPassive.Text);
                zigbee_msg.MacAddress = Common.Common.OBISCode2Hex(tb_MacAddrPassive.Text);
                zigbee_msg.Message = tb_PassiveMessage.Text;
                // The register type is set together with the value, so the write is encoded as a
                // ZigBee message.
                this.extendedDataClass.ValuePassiveType = RegisterType.ZigBeeMessage;
                this.extendedDataClass.ValuePassive = zigbee_msg;
            }
        }

        private bool CheckValidPassive()
        {
            // Whitespace-only text passes this check and then fails in Convert during the fill
            // step.
            if (string.IsNullOrEmpty(tb_MessageIDPassive.Text))
            {
                Common.Forms.DialogForm.Msg("Please enter " + lab_MessageID.Text);
                tb_MessageIDPassive.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_DurationPassive.Text))
            {
                Common.Forms.DialogForm.Msg("Plsase enter " + lab_Duration.Text);
                tb_DurationPassive.Focus();
                return false;
            }
            return true;
        }

        #endregion

        #region Activate Passive Value Time

        private void btn_ReadActivatePassiveValueTimeTI_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.ReadActivatePassiveValueTime();
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool ReadActivatePassiveValueTime()
        {
            if (this.extendedDataClass != null)
            {
                if (this.extendedDataClass.ReadActivatePassiveValueTime(dlmsOper))
                {
                    this.ShowActivatePassiveValueTime();
                    ShowStatusText(Const.S_Read + gb_ActivatePassiveValueTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ActivatePassiveValueTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowActivatePassiveValueTime()
        {
            if (this.extendedDataClass != null)
            {
                // Copies the fields one by one from the DLMS library's date-time type into the
                // control's own type of the same name.
                Melsazo.DLMS.CustomDateTime dt = extendedDataClass.ActivatePassiveValueTime;
                CustomDateTimeCtrl.CustomDateTime cdt = new CustomDateTimeCtrl.CustomDateTime(dt.Year, dt.Month, dt.Dayofmonth,
                    dt.Dayofweek, dt.Hour, dt.Minute, dt.Seconds);
                this.cdt_ActivatePassiveValueTimeTI.CustomDateTime = cdt;
            }
        }

        private void btn_WriteActivatePassiveValueTimeTI_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.SetActivatePassiveValueTime();
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool SetActivatePassiveValueTime()
        {
            if (this.extendedDataClass != null)
            {
                this.FillActivatePassiveValueTime();
                if (this.extendedDataClass.SetActivatePassiveValueTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Write + gb_ActivatePassiveValueTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Write + gb_ActivatePassiveValueTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillActivatePassiveValueTime()
        {
            if (this.extendedDataClass != null)
            {
                CustomDateTimeCtrl.CustomDateTime cdt = this.cdt_ActivatePassiveValueTimeTI.CustomDateTime;
                // Reverse of the copy in ShowActivatePassiveValueTime, so the control's value is
                // what gets written.
                Melsazo.DLMS.CustomDateTime dt = new Melsazo.DLMS.CustomDateTime(cdt.Year, cdt.Month,
                    cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);
                this.extendedDataClass.ActivatePassiveValueTime = dt;
            }
        }

        #endregion

        private void SetIHDMessageForm_Load(object sender, EventArgs e)
        {
            // Fixed defaults are chosen on every load; the combo boxes must already hold at least
            // three and four items, or setting SelectedIndex throws ArgumentOutOfRangeException.
            cb_LogicalDevice.SelectedIndex = 2;
            cb_Client.SelectedIndex = 3;
        }
    }
}
