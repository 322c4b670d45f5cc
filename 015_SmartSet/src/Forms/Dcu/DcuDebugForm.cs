/*
 * Builds a tabbed debug panel for a DLMS device. The first tab reads and writes the FSK MAC
 * address, the mark/space frequencies and two data items. The other three tabs host existing forms
 * as borderless children, created on Load. Every button handler has the same shape: Global.Start
 * on the button, a helper call, any exception shown through ShowStatusText, and Global.End in
 * finally. The frequency and MAC helpers need the DLMS constructor: with the parameterless one,
 * dlmsOper stays null and those helpers do nothing.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using BLL;
using SmartSet.Forms.Commands;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Dcu
{
    public partial class DcuDebugForm : BasicForm
    {
        /// <summary>
        /// One setup object is shared by the MAC and frequency paths. A read stores its values here
        /// and the Load helpers copy them to the text boxes; FillFreq overwrites Frequencies just
        /// before a set.
        /// </summary>
        S_FSKPhyMACSetupClass s_FSKPhyMACSetupClass = new S_FSKPhyMACSetupClass();
        /// <summary>
        /// Each DataItem pairs a display name with an OBIS logical name. Read fills Result and Set
        /// writes text back. The two items differ only in name, OBIS code and the RegisterType
        /// argument.
        /// </summary>
        DataItem broadcastContextId = new DataItem("Broadcast context Id", "0.0.96.50.1.255", 1, 2, RegisterType.Undefined, "--");
        DataItem readMeterRetryTime = new DataItem("Read meter retry times", "0.0.96.50.134.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        /// <summary>
        /// These child forms stay null until DcuDebugForm_Load builds them.
        /// </summary>
        MeterPsForm meterPsForm = null;
        DirectPduForm directPduForm = null;
        AssocationLNWithMethodForm assocationLNWithMethodForm = null;
        BLL.DLMSOperator dlmsOper = null;
        DeviceClass deviceClass = null;

        public DcuDebugForm()
        {
            InitializeComponent();
        }

        public DcuDebugForm(DLMSOperator dlms, DeviceClass device)
        {
            InitializeComponent();

            dlmsOper = dlms;
            deviceClass = device;

            // The logical name is only assigned on this path, so the setup object has no target
            // when the parameterless constructor is used.
            s_FSKPhyMACSetupClass.oBis = "00001A0000FF";
        }

        private void DcuDebugForm_Load(object sender, EventArgs e)
        {
            // In the designer there is no DLMS operator or device, so the embedded forms are built
            // only at run time.
            if (!this.DesignMode)
            {
                AddMeterKeyForm();
                AddPduMonForm();
                AddAssocationLNForm();
            }
        }

        private void AddAssocationLNForm()
        {
            // The cast throws InvalidCastException if the device is not a MeterClass. A null
            // device passes the cast unchanged.
            assocationLNWithMethodForm = new AssocationLNWithMethodForm(dlmsOper, new AssociationLNClass((MeterClass)(deviceClass), "0000280001FF"));
            assocationLNWithMethodForm.FormBorderStyle = FormBorderStyle.None;
            // A Form must stop being top-level before it can go into another control's Controls
            // collection; WinForms throws when a top-level control is added to a control.
            assocationLNWithMethodForm.TopLevel = false;
            assocationLNWithMethodForm.Dock = DockStyle.Fill;
            // Close and receive notifications from the embedded form are routed to this form's own
            // handlers.
            assocationLNWithMethodForm.onDelagateClose = this.onDelagateClose;
            assocationLNWithMethodForm.onDelegateRec = this.onDelegateRec;
            assocationLNWithMethodForm.onDelegateRecState = this.onDelegateRecState;
            tab_AssocationLN.Controls.Add(assocationLNWithMethodForm);
            assocationLNWithMethodForm.Show();
        }

        private void AddPduMonForm()
        {
            directPduForm = new DirectPduForm(dlmsOper);
            // Hiding the child's tab header leaves only its content inside this tab, so tabs are
            // not shown twice.
            directPduForm.HideTabHeader();
            directPduForm.FormBorderStyle = FormBorderStyle.None;
            directPduForm.TopLevel = false;
            directPduForm.Dock = DockStyle.Fill;
            directPduForm.onDelagateClose = this.onDelagateClose;
            tab_PduMon.Controls.Add(directPduForm);
            directPduForm.Show();
        }

        private void AddMeterKeyForm()
        {
            meterPsForm = new MeterPsForm(dlmsOper, (MeterClass)deviceClass);
            meterPsForm.FormBorderStyle = FormBorderStyle.None;
            meterPsForm.TopLevel = false;
            meterPsForm.Dock = DockStyle.Fill;
            // The key form is embedded without its exit button.
            meterPsForm.HideExitButton();
            tab_DeviceKey.Controls.Add(meterPsForm);
            meterPsForm.Show();
        }

        private void btn_ReadMacAddr01_Click(object sender, EventArgs e)
        {
            // Start and End bracket the operation. End sits in finally, so it still runs when the
            // helper throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadMacAddr01();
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

        private void ReadMacAddr01()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // A false result means the device read failed; the reason shown comes from the
                // DLMS layer's ErrorMessage.
                if (s_FSKPhyMACSetupClass.ReadMacAddr(dlmsOper))
                {
                    LoadMacAddr();
                    ShowStatusText(Const.S_Read + lab_MacAddr01.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                    ShowStatusText(Const.S_Read + lab_MacAddr01.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void LoadMacAddr()
        {
            // The stored MacAddress is shown through Global.IntToHexString rather than as a
            // decimal number.
            tb_MacAddr01.Text = Global.IntToHexString(s_FSKPhyMACSetupClass.MacAddress);
        }

        private void btn_ReadFreq_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadFreq();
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

        private void ReadFreq()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                if (s_FSKPhyMACSetupClass.ReadFreq(dlmsOper))
                {
                    LoadFreq();
                    // The group box caption doubles as the name of the value in the status
                    // message.
                    ShowStatusText(Const.S_Read + gb_Freq.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                    ShowStatusText(Const.S_Read + gb_Freq.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void LoadFreq()
        {
            tb_MarkFreq.Text = s_FSKPhyMACSetupClass.Frequencies.MarkFrequency.ToString();
            tb_SpaceFreq.Text = s_FSKPhyMACSetupClass.Frequencies.SpaceFrequency.ToString();
        }

        private void btn_SetFreq_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetFreq();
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

        private void SetFreq()
        {
            // Only emptiness is checked here. Pasted non-numeric text, or a value above
            // 4294967295, makes Convert.ToUInt32 in FillFreq throw; the click handler catches that
            // and shows it as an error.
            if (string.IsNullOrEmpty(tb_MarkFreq.Text))
            {
                DialogForm.Msg("Please enter " + lab_MarkFreq.Text);
                tb_MarkFreq.Focus();
                return;
            }
            if (string.IsNullOrEmpty(tb_SpaceFreq.Text))
            {
                DialogForm.Msg("Please enter " + lab_SpaceFreq.Text);
                tb_SpaceFreq.Focus();
                return;
            }

            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // The text boxes must be copied into the shared object before SetFreq, because
                // SetFreq sends whatever Frequencies holds.
                FillFreq();
                if (s_FSKPhyMACSetupClass.SetFreq(dlmsOper))
                    ShowStatusText(Const.S_Set + gb_Freq.Text + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(Const.S_Set + gb_Freq.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void FillFreq()
        {
            // The value starts from default, both fields are filled from the text boxes, and then
            // it is assigned back as a whole. For example, 63300 and 74000 become MarkFrequency
            // 63300 and SpaceFrequency 74000.
            FrequenciesType frequencies = default(FrequenciesType);
            frequencies.MarkFrequency = Convert.ToUInt32(tb_MarkFreq.Text);
            frequencies.SpaceFrequency = Convert.ToUInt32(tb_SpaceFreq.Text);

            s_FSKPhyMACSetupClass.Frequencies = frequencies;
        }

        private void btn_ReadMeterReadTryTimes_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMeterReadTryTimes();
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

        private void ReadMeterReadTryTimes()
        {
            if (readMeterRetryTime != null)
            {
                // No success or failure status is shown on this path. The box receives whatever
                // Result holds after the call.
                readMeterRetryTime.Read(dlmsOper, true);

                tb_MeterReadRetryTimes.Text = readMeterRetryTime.Result;
            }
        }

        private void btn_SetMeterReadTryTimes_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // An empty box skips the write silently, with no message.
                if (!string.IsNullOrEmpty(tb_MeterReadRetryTimes.Text))
                {
                    SetMeterReadTryTimes();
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

        private void SetMeterReadTryTimes()
        {
            if (readMeterRetryTime != null)
            {
                // The text is passed to Set unparsed. On success ShowStatusText is called without
                // a state argument, unlike the error branch.
                if (readMeterRetryTime.Set(dlmsOper, tb_MeterReadRetryTimes.Text, false))
                {
                    ShowStatusText(Const.S_Set + lab_MeterReadRetryTimes.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + lab_MeterReadRetryTimes.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void btn_ReadBroadcastContextId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadBroadcastContextId();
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

        private void ReadBroadcastContextId()
        {
            if (broadcastContextId != null)
            {
                broadcastContextId.Read(dlmsOper, true);

                // As with the retry count, the box takes Result directly and no status message is
                // shown.
                tb_BroadcastContextId.Text = broadcastContextId.Result;
            }
        }

        private void btn_SetdBroadcastContextId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The Set button does nothing when the box is empty.
                if (!string.IsNullOrEmpty(tb_BroadcastContextId.Text))
                {
                    SetdBroadcastContextId();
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

        private void SetdBroadcastContextId()
        {
            if (broadcastContextId != null)
            {
                if (broadcastContextId.Set(dlmsOper, tb_BroadcastContextId.Text, false))
                {
                    ShowStatusText(Const.S_Set + lab_BroadcastContextId.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + lab_BroadcastContextId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Despite its name, this handler is shared by the mark, space, retry-count and
        /// broadcast-id boxes; Global.CheckNumber decides which keys get through. The MAC address
        /// box is not wired to it.
        /// </summary>
        private void tb_SpaceFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
