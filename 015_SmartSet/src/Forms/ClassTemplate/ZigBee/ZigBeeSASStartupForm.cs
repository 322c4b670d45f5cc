/*
 * Reads and writes each attribute of a ZigBee SAS start-up object, one at a time or all at once,
 * through the model object and DLMS operator passed to the constructor. Every attribute takes the
 * same path. A Read click calls the model's ReadX with dlmsOper and, on success, copies the model
 * property into its text box or check box. A Set click may first check that the box is not empty,
 * then copies the control value into the model property and calls the model's SetX. Each click
 * runs between Global.Start and Global.End around a try block, so a parse or device exception
 * becomes an error status rather than escaping the handler.
 */
using BLL;
using SmartSet.Common.Forms;
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public partial class ZigBeeSASStartupForm : BasicForm
    {
        /// <summary>
        /// Model that holds the attribute values and does the actual reads and writes. The Show
        /// methods read from it and the Fill methods write into it, so it is the only place values
        /// pass between the controls and the device.
        /// </summary>
        private ZigBeeSASStartupClass zigBeeSASStartupClass;

        /// <summary>
        /// Operator passed to every model ReadX and SetX call. After a failed call, its
        /// GetClassDLMS.ErrorMessage supplies the text appended to the failure status.
        /// </summary>
        private DLMSOperator dlmsOper;

        /// <summary>
        /// Leaves both fields null. Every Read and Set method then skips its work and returns false
        /// without showing any status.
        /// </summary>
        public ZigBeeSASStartupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs first, so the controls exist before any handler can touch them.
        /// The two arguments are stored as given, with no null check.
        /// </summary>
        public ZigBeeSASStartupForm(ZigBeeSASStartupClass zigBeeSASStartup, DLMSOperator dlms)
        {
            InitializeComponent();

            this.zigBeeSASStartupClass = zigBeeSASStartup;

            this.dlmsOper = dlms;
        }

        /// <summary>
        /// Closing goes through the onDelagateClose delegate rather than through Close. When no
        /// delegate is attached, the click does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        #region Class function

        #region ShortAddress function

        /// <summary>
        /// Same wrapper as every per-attribute handler: Start, then the work inside try, then End
        /// in finally. End is therefore reached even when the read throws.
        /// </summary>
        private void btn_ReadShortAddress_Click(object sender, EventArgs e)
        {
            // The cast needs a Button sender. That holds for the attribute buttons and for
            // btn_read and btn_Set, which pass their own sender through.
            Global.Start((Button)sender,this);

            try
            {
                // The bool result is dropped here. The status text written inside ReadShortAddress
                // is the only report of the outcome.
                ReadShortAddress();
            }
            catch (Exception ex)
            {
                // Catches anything the model or the operator throws, for example a failed device
                // exchange, and shows its message as an error status.
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Returns true only when the model object exists and its read succeeds. A null model gives
        /// false with no status; a failed read gives false with an error status that includes the
        /// DLMS error message.
        /// </summary>
        private bool ReadShortAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                // The model is expected to store the value it read in its ShortAddress property.
                // ShowShortAddress reads it straight back from there.
                if (zigBeeSASStartupClass.ReadShortAddress(dlmsOper))
                {
                    ShowShortAddress();

                    // The label text, here "Short_address", names the attribute in the message.
                    // Renaming a label therefore changes the status wording.
                    ShowStatusText(Const.S_Read + lab_ShortAddress.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    // The error text is read from dlmsOper at failure time. If dlmsOper were null
                    // this line would throw, and the click handler's catch would report that
                    // exception instead.
                    ShowStatusText(Const.S_Read + lab_ShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the number in decimal through ToString. A value of 4660 appears as "4660", which
        /// the digit-only key filter on this box accepts again for a later Set.
        /// </summary>
        private void ShowShortAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                this.tb_ShortAddress.Text = zigBeeSASStartupClass.ShortAddress.ToString();
            }
        }

        /// <summary>
        /// Validation runs before the Set. An empty box shows a prompt and stops, so nothing is
        /// sent to the meter.
        /// </summary>
        private void btn_SetShortAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                if (CheckShortAddressValid())
                {
                    SetShortAddress();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Rejects only an empty box. Overflow and any non-digit text are left for Convert.ToUInt16
        /// in FillShortAddress, whose exception the click handler catches.
        /// </summary>
        private bool CheckShortAddressValid()
        {
            if (string.IsNullOrEmpty(this.tb_ShortAddress.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_ShortAddress.Text);

                // Moves the cursor to the empty box so the user can type the missing value
                // straight after closing the prompt.
                this.tb_ShortAddress.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// FillShortAddress has to run before the model's SetShortAddress. Without it the model
        /// would send whatever value it last held, such as the last one read.
        /// </summary>
        private bool SetShortAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillShortAddress();

                if (zigBeeSASStartupClass.SetShortAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ShortAddress.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillShortAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Convert.ToUInt16 accepts 0 to 65535. "70000" throws OverflowException, which
                // reaches the click handler's catch, so the model keeps its old value and nothing
                // is sent.
                zigBeeSASStartupClass.ShortAddress = Convert.ToUInt16(this.tb_ShortAddress.Text);
            }
        }

        #endregion

        #region  ExtenedPanId function

        /// <summary>
        /// The extended PAN id is held as a string, so the read is shown as text with no number
        /// conversion.
        /// </summary>
        private void btn_ReadExtenedPanId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadExtenedPanId();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadExtenedPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadExtenedPanId(dlmsOper))
                {
                    ShowExtenedPanId();

                    ShowStatusText(Const.S_Read + lab_ExtenedPanId.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ExtenedPanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowExtenedPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                this.tb_ExtenedPanId.Text = zigBeeSASStartupClass.ExtenedPanId;
            }
        }

        /// <summary>
        /// Unlike the numeric attributes, this Set has no empty check. An empty box is copied to
        /// the model as an empty string and sent.
        /// </summary>
        private void btn_SetExtenedPanId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                SetExtenedPanId();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Same Fill-then-Set order as the other setters. The string from the box goes into the
        /// model unchanged, with no length or format check here.
        /// </summary>
        private bool SetExtenedPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillExtenedPanId();

                if (zigBeeSASStartupClass.SetExtenedPanId(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ExtenedPanId.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ExtenedPanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillExtenedPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Copied verbatim. Any check on length or characters is left to the model's
                // SetExtenedPanId.
                zigBeeSASStartupClass.ExtenedPanId = this.tb_ExtenedPanId.Text;
            }
        }

        #endregion

        #region PanId function

        /// <summary>
        /// Same wrapper as the other Read handlers; any exception becomes an error status.
        /// </summary>
        private void btn_ReadPanId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadPanId();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Returns true only on a successful read with a model present. It reports through the PAN
        /// id label text, "Pan_id".
        /// </summary>
        private bool ReadPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadPanId(dlmsOper))
                {
                    ShowPanId();

                    ShowStatusText(Const.S_Read + lab_PanId.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Decimal text of the value; the box's key filter keeps input to digits for the
                // return trip.
                this.tb_PanId.Text = zigBeeSASStartupClass.PanId.ToString();
            }
        }

        private void btn_SetPanId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                // Stops on an empty box before any conversion or device call is made.
                if (CheckPanIdValid())
                {
                    SetPanId();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Only checks for empty text. The 0 to 65535 range is enforced by Convert.ToUInt16
        /// throwing in FillPanId.
        /// </summary>
        private bool CheckPanIdValid()
        {
            if (string.IsNullOrEmpty(this.tb_PanId.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_PanId.Text);

                this.tb_PanId.Focus();

                return false;
            }

            return true;
        }

        private bool SetPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillPanId();

                if (zigBeeSASStartupClass.SetPanId(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PanId.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_PanId.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillPanId()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Parsed as an unsigned 16-bit value, like the short address. "65535" is accepted
                // and "65536" throws OverflowException.
                zigBeeSASStartupClass.PanId = Convert.ToUInt16(this.tb_PanId.Text);
            }
        }

        #endregion

        #region ChannelMask function

        /// <summary>
        /// Reads the channel mask into the model and shows it as a decimal number.
        /// </summary>
        private void btn_ReadChannelMask_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadChannelMask();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadChannelMask()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadChannelMask(dlmsOper))
                {
                    ShowChannelMask();

                    ShowStatusText(Const.S_Read + lab_ChannelMask.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ChannelMask.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowChannelMask()
        {
            if (null != zigBeeSASStartupClass)
            {
                // The mask is shown in decimal, not as bits. A mask with only bit 11 set appears
                // as "2048".
                this.tb_ChannelMask.Text = zigBeeSASStartupClass.ChannelMask.ToString();
            }
        }

        /// <summary>
        /// The empty check runs first, then FillChannelMask parses the text, then the model writes
        /// it.
        /// </summary>
        private void btn_SetChannelMask_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                if (CheckChannelMaskValid())
                {
                    SetChannelMask();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetChannelMask()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillChannelMask();

                if (zigBeeSASStartupClass.SetChannelMask(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ChannelMask.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ChannelMask.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillChannelMask()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Parsed as an unsigned 32-bit value, from 0 to 4294967295. Larger digit strings
                // throw OverflowException, which the click handler's catch reports.
                zigBeeSASStartupClass.ChannelMask = Convert.ToUInt32(this.tb_ChannelMask.Text);
            }
        }

        /// <summary>
        /// Same empty-only check as the other numeric fields. It is called only from
        /// btn_SetChannelMask_Click.
        /// </summary>
        private bool CheckChannelMaskValid()
        {
            if (string.IsNullOrEmpty(this.tb_ChannelMask.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_ChannelMask.Text);

                this.tb_ChannelMask.Focus();

                return false;
            }

            return true;
        }

        #endregion

        #region  ProtocolVersion function

        /// <summary>
        /// Reads the protocol version and shows it in tb_ProtocolVersion.
        /// </summary>
        private void btn_ReadProtocolVersion_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadProtocolVersion();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadProtocolVersion()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadProtocolVersion(dlmsOper))
                {
                    ShowProtocolVersion();

                    ShowStatusText(Const.S_Read + lab_ProtocolVersion.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ProtocolVersion.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowProtocolVersion()
        {
            if (null != zigBeeSASStartupClass)
            {
                this.tb_ProtocolVersion.Text = zigBeeSASStartupClass.ProtocolVersion.ToString();
            }
        }

        /// <summary>
        /// Validation and then the Set. A parse failure inside SetProtocolVersion is reported by
        /// this handler's catch.
        /// </summary>
        private void btn_SetProtocolVersion_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                if (CheckProtocolVersionValid())
                {
                    SetProtocolVersion();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetProtocolVersion()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillProtocolVersion();

                if (zigBeeSASStartupClass.SetProtocolVersion(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ProtocolVersion.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ProtocolVersion.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillProtocolVersion()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Convert.ToByte takes 0 to 255. This box has no KeyPress filter attached, so
                // letters can be typed too: "abc" throws FormatException and "300" throws
                // OverflowException, and either one stops the Set.
                zigBeeSASStartupClass.ProtocolVersion = Convert.ToByte(this.tb_ProtocolVersion.Text);
            }
        }

        /// <summary>
        /// Guards only against an empty box. The range check is left to Convert.ToByte.
        /// </summary>
        private bool CheckProtocolVersionValid()
        {
            if (string.IsNullOrEmpty(this.tb_ProtocolVersion.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_ProtocolVersion.Text);

                this.tb_ProtocolVersion.Focus();

                return false;
            }

            return true;
        }

        #endregion

        #region StackProfile function

        /// <summary>
        /// Reads the stack profile and shows it in tb_StackProfile.
        /// </summary>
        private void btn_ReadStackProfile_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadStackProfile();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadStackProfile()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadStackProfile(dlmsOper))
                {
                    ShowStackProfile();

                    ShowStatusText(Const.S_Read + lab_StackProfile.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_StackProfile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowStackProfile()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Shown as decimal. This box shares the digit-only KeyPress filter used by the
                // short address box.
                this.tb_StackProfile.Text = zigBeeSASStartupClass.StackProfile.ToString();
            }
        }

        private void btn_SetStackProfile_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                if (CheckStackProfileValid())
                {
                    SetStackProfile();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetStackProfile()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillStackProfile();

                if (zigBeeSASStartupClass.SetStackProfile(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_StackProfile.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_StackProfile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillStackProfile()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Byte range 0 to 255. Digit filtering stops letters, but "256" still passes the
                // filter and throws OverflowException here.
                zigBeeSASStartupClass.StackProfile = Convert.ToByte(this.tb_StackProfile.Text);
            }
        }

        private bool CheckStackProfileValid()
        {
            if (string.IsNullOrEmpty(this.tb_StackProfile.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_StackProfile.Text);

                this.tb_StackProfile.Focus();

                return false;
            }

            return true;
        }

        #endregion

        #region StartUpControl function

        /// <summary>
        /// Reads the start-up control value and shows it in tb_StartUpControl.
        /// </summary>
        private void btn_ReadStartUpControl_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadStartUpControl();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadStartUpControl()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadStartUpControl(dlmsOper))
                {
                    ShowStartUpControl();

                    ShowStatusText(Const.S_Read + lab_StartUpControl.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_StartUpControl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowStartUpControl()
        {
            if (null != zigBeeSASStartupClass)
            {
                this.tb_StartUpControl.Text = zigBeeSASStartupClass.StartUpControl.ToString();
            }
        }

        private void btn_SetStartUpControl_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                if (CheckStartUpControlValid())
                {
                    SetStartUpControl();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetStartUpControl()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillStartUpControl();

                if (zigBeeSASStartupClass.SetStartUpControl(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_StartUpControl.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_StartUpControl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillStartUpControl()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Same byte parse as the protocol version, with no key filter on this box. Both
                // non-digit text and values above 255 throw before the Set is attempted.
                zigBeeSASStartupClass.StartUpControl = Convert.ToByte(this.tb_StartUpControl.Text);
            }
        }

        /// <summary>
        /// Prompts and refocuses when the box is empty. Otherwise it returns true without looking
        /// at the content.
        /// </summary>
        private bool CheckStartUpControlValid()
        {
            if (string.IsNullOrEmpty(this.tb_StartUpControl.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_StartUpControl.Text);

                this.tb_StartUpControl.Focus();

                return false;
            }

            return true;
        }

        #endregion

        #region TrustCenterAddress function

        /// <summary>
        /// Reads the trust centre address. The model property it fills is spelled
        /// TrustCentreAdress.
        /// </summary>
        private void btn_ReadTrustCenterAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadTrustCenterAddress();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadTrustCenterAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadTrustCenterAddress(dlmsOper))
                {
                    ShowTrustCenterAddress();

                    ShowStatusText(Const.S_Read + lab_TrustCenterAddress.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_TrustCenterAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowTrustCenterAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Shown as the model's string with no conversion.
                this.tb_TrustCenterAddress.Text = zigBeeSASStartupClass.TrustCentreAdress;
            }
        }

        /// <summary>
        /// There is no validation step here. The text box value, even when empty, goes straight to
        /// the model and then to the meter.
        /// </summary>
        private void btn_SetTrustCenterAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                // Any exception from the model or the operator during the write is reported by the
                // catch below.
                SetTrustCenterAddress();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetTrustCenterAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillTrustCenterAddress();

                if (zigBeeSASStartupClass.SetTrustCenterAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_TrustCenterAddress.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_TrustCenterAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillTrustCenterAddress()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Copied verbatim into TrustCentreAdress. Any formatting rule is left to the
                // model's SetTrustCenterAddress.
                zigBeeSASStartupClass.TrustCentreAdress = this.tb_TrustCenterAddress.Text;
            }
        }

        #endregion

        #region LinkKey function

        /// <summary>
        /// Reads the link key into the model and shows it as a string.
        /// </summary>
        private void btn_ReadLinkKey_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadLinkKey();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadLinkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadLinkKey(dlmsOper))
                {
                    ShowLinkKey();

                    ShowStatusText(Const.S_Read + lab_LinkKey.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_LinkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowLinkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                // The key text is shown exactly as the model holds it.
                this.tb_LinkKey.Text = zigBeeSASStartupClass.LinkKey;
            }
        }

        /// <summary>
        /// No empty check. Whatever is in tb_LinkKey is sent.
        /// </summary>
        private void btn_SetLinkKey_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                SetLinkKey();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetLinkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillLinkKey();

                if (zigBeeSASStartupClass.SetLinkKey(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_LinkKey.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_LinkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillLinkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Copied verbatim, with no length or character check in this form.
                zigBeeSASStartupClass.LinkKey = this.tb_LinkKey.Text;
            }
        }

        #endregion

        #region NetworkKey function

        /// <summary>
        /// Reads the network key into the model and shows it as a string.
        /// </summary>
        private void btn_ReadNetworkKey_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadNetworkKey();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadNetworkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadNetworkKey(dlmsOper))
                {
                    ShowNetworkKey();

                    ShowStatusText(Const.S_Read + lab_NetworkKey.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_NetworkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowNetworkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                // The key text is shown exactly as the model holds it.
                this.tb_NetworkKey.Text = zigBeeSASStartupClass.NetworkKey;
            }
        }

        /// <summary>
        /// No empty check, the same as the link key. The text box content is sent as it stands.
        /// </summary>
        private void btn_SetNetworkKey_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                SetNetworkKey();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetNetworkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                FillNetworkKey();

                if (zigBeeSASStartupClass.SetNetworkKey(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_NetworkKey.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_NetworkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillNetworkKey()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Copied verbatim into the model before SetNetworkKey runs.
                zigBeeSASStartupClass.NetworkKey = this.tb_NetworkKey.Text;
            }
        }

        #endregion

        #region UseInsecureJoin

        /// <summary>
        /// The one attribute that uses a check box instead of a text box. A read sets or clears
        /// ck_UseInsecureJoin.
        /// </summary>
        private void btn_ReadUseInsecureJoin_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                ReadUseInsecureJoin();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool ReadUseInsecureJoin()
        {
            if (null != zigBeeSASStartupClass)
            {
                if (zigBeeSASStartupClass.ReadUseInsecureJoin(dlmsOper))
                {
                    ShowUseInsecureJoin();

                    // There is no separate label for this row, so the check box caption
                    // "Use_insecure_join" names the attribute in the status.
                    ShowStatusText(Const.S_Read + this.ck_UseInsecureJoin.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.ck_UseInsecureJoin.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void ShowUseInsecureJoin()
        {
            if (null != zigBeeSASStartupClass)
            {
                // The model's bool maps directly onto the check state.
                this.ck_UseInsecureJoin.Checked = zigBeeSASStartupClass.UseInsecureJoin;
            }
        }

        /// <summary>
        /// A bool cannot be empty, so there is no validation step. The current check state is
        /// always written.
        /// </summary>
        private void btn_SetUseInsecureJoin_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                SetUseInsecureJoin();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private bool SetUseInsecureJoin()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Copies Checked into the model before the write, so the meter receives what the
                // box shows at the moment of the click.
                FillseInsecureJoin();

                if (zigBeeSASStartupClass.SetUseInsecureJoin(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.ck_UseInsecureJoin.Text + " " + Const.S_Succ);

                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.ck_UseInsecureJoin.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            return false;
        }

        private void FillseInsecureJoin()
        {
            if (null != zigBeeSASStartupClass)
            {
                // Unchecked writes false and checked writes true, with no other state.
                zigBeeSASStartupClass.UseInsecureJoin = this.ck_UseInsecureJoin.Checked;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Shared KeyPress handler. The designer also attaches it to tb_PanId, tb_ChannelMask and
        /// tb_StackProfile, so all four boxes get the same input filter.
        /// </summary>
        private void tb_ShortAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Global.CheckNumber receives the event args and decides whether the key goes through.
            // The Convert calls in the Fill methods still guard against overflow.
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Runs all eleven per-attribute reads in a fixed order, passing btn_read as the sender.
        /// Each inner handler has its own Start, End and catch, so one failed or throwing read does
        /// not stop the ones after it.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Each inner call writes its own status through ShowStatusText. The later reads report
            // after the earlier ones.
            btn_ReadShortAddress_Click(sender, e);

            btn_ReadExtenedPanId_Click(sender, e);

            btn_ReadPanId_Click(sender, e);

            btn_ReadChannelMask_Click(sender, e);

            btn_ReadProtocolVersion_Click(sender, e);

            btn_ReadStackProfile_Click(sender, e);

            btn_ReadStartUpControl_Click(sender, e);

            btn_ReadTrustCenterAddress_Click(sender, e);

            btn_ReadLinkKey_Click(sender, e);

            btn_ReadNetworkKey_Click(sender, e);

            // The last read fills the check box, after all ten text-box attributes.
            btn_ReadUseInsecureJoin_Click(sender, e);
        }

        /// <summary>
        /// Runs all eleven per-attribute sets in the same order as the reads, passing btn_Set as
        /// the sender. Each is independent: an empty numeric box shows its own prompt and skips
        /// only that attribute, so up to six prompts can appear in one click.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // The six numeric fields from here through StartUpControl are validated and parsed
            // inside their own handlers. A bad value in one field does not block the string and
            // bool fields that follow.
            btn_SetShortAddress_Click(sender, e);

            btn_SetExtenedPanId_Click(sender, e);

            btn_SetPanId_Click(sender, e);

            btn_SetChannelMask_Click(sender, e);

            btn_SetProtocolVersion_Click(sender, e);

            this.btn_SetStackProfile_Click(sender, e);

            this.btn_SetStartUpControl_Click(sender, e);

            btn_SetTrustCenterAddress_Click(sender, e);

            btn_SetLinkKey_Click(sender, e);

            btn_SetNetworkKey_Click(sender, e);

            // Last write, the check box state. It runs even when earlier sets failed or were
            // skipped.
            this.btn_SetUseInsecureJoin_Click(sender, e);
        }
    }
}
