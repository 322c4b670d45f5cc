/*
 * Runs a firmware image transfer against a device from a form, and lets the user read or set
 * single image transfer values. Every action follows the same path: the button handler brackets
 * the work with Global.Start and Global.End, calls a method on the shared imageTransferClass with
 * dlmsOper, and reports the outcome through ShowStatusText. Read methods store their result on
 * imageTransferClass, and a matching Show method then copies it into rtb_Value or lv_Value. On
 * load both combo boxes are filled, and Transfer or ResumeTransfer run only after CheckValid
 * passes, because CheckValid also captures IsSetImageTransferEnabled.
 */
using System;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;


namespace SmartSet.Forms.ClassTemplate
{
    public partial class ImageTransferDetailForm : BasicForm
    {
        #region property
        /// <summary>
        /// Passed into every imageTransferClass call; after a failed call its
        /// GetClassDLMS.ErrorMessage supplies the error text shown to the user.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper = null;

        /// <summary>
        /// Holds both the operations and the values they read. Each device operation in this form
        /// checks it for null and does nothing when it is null, as happens after the parameterless
        /// constructor.
        /// </summary>
        protected ImageTransferClass imageTransferClass = null;

        /// <summary>
        /// Starts true, is overwritten from ckSetImageTransferEnabled in CheckValid, and is passed
        /// to UpdateImage on both transfer paths. Subclasses that skip CheckValid keep the last
        /// captured value.
        /// </summary>
        protected bool IsSetImageTransferEnabled = true;
        #endregion

        /// <summary>
        /// Leaves imageTransferClass and dlmsOper null, so the form can be shown but every device
        /// action is a no-op.
        /// </summary>
        public ImageTransferDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both objects are stored as given; the form doesn't create or dispose them, and later
        /// calls change their state (callbacks and ImageTransferEnabled).
        /// </summary>
        public ImageTransferDetailForm(ImageTransferClass ImageTransfer, BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();
            this.imageTransferClass = ImageTransfer;
            this.dlmsOper = DlmsOper;
        }
       
        /// <summary>
        /// 设置项
        /// </summary>
        private void FillSetItemCombox()
        {
            // Clearing first keeps repeated loads from stacking duplicate entries.
            cb_SetItem.Items.Clear();

            ComboBoxItem item;

            //(4) Image transfer enabled
            item = new ComboBoxItem();
            item.text = "Image transfer enabled";
            // The value is the key SetItem and cb_SetItem_SelectedIndexChanged switch on, so it
            // must match their case labels; the text is only for display.
            item.value = 5;
            cb_SetItem.Items.Add(item);
            
            //默认选中第一项
            cb_SetItem.SelectedIndex = 0;
        }


        /// <summary>
        /// 读取项
        /// </summary>
        private void FillReadItemCombox()
        {
            // Clear also removes the plain string the designer puts in this list; left in place,
            // the cast to ComboBoxItem in ReadItem would throw for that entry.
            cb_ReadItem.Items.Clear();

            ComboBoxItem item;

            //(1) Image block size
            item = new ComboBoxItem();
            item.text = "Image block size";
            // Each value below must match a case in ReadItem; an unmatched value falls to its
            // default branch and reads nothing.
            item.value = 2;
            cb_ReadItem.Items.Add(item);

            //(2) Image transferred blocks status
            item = new ComboBoxItem();
            item.text = "Image transferred blocks status";
            item.value = 3;
            cb_ReadItem.Items.Add(item);

            //(3) Image first not transferred block number
            item = new ComboBoxItem();
            item.text = "Image first not transferred block number";
            item.value = 4;
            cb_ReadItem.Items.Add(item);

            //(4) Image transfer enabled
            item = new ComboBoxItem();
            item.text = "Image transfer enabled";
            item.value = 5;
            cb_ReadItem.Items.Add(item);

            //(5) Image transfer status
            item = new ComboBoxItem();
            item.text = "Image transfer status";
            item.value = 6;
            cb_ReadItem.Items.Add(item);

            //(6) Image to activate info
            item = new ComboBoxItem();
            item.text = "Image to activate info";
            item.value = 7;
            cb_ReadItem.Items.Add(item);


            //默认选中第一项
            cb_ReadItem.SelectedIndex = 0;

        }


        #region button event

        /// <summary>
        /// Closing is delegated: with no onDelagateClose handler attached, the button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
                this.onDelagateClose();
        }


        /// <summary>
        /// Also runs when FillSetItemCombox sets SelectedIndex to 0 at load, which is what first
        /// fills cb_SetValue.
        /// </summary>
        private void cb_SetItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem selItem = (ComboBoxItem)cb_SetItem.SelectedItem;

            if (selItem != null)
            {
                int nValue = (int)selItem.value;

                switch (nValue)
                {
                    case 5: //Image transfer enabled
                        // The order matters: SetImageTransferEnabled maps index 0 to false and
                        // index 1 to true, so "False" must stay first.
                        cb_SetValue.Items.Clear();
                        cb_SetValue.Items.Add("False");
                        cb_SetValue.Items.Add("True");
                        cb_SetValue.SelectedIndex = 0;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Set
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally, so it runs whether SetItem returns or throws; any
            // exception ends up as an error status rather than escaping the handler.
            Global.Start((Button)sender, this);
            try
            {
                SetItem();
            }
            catch (Exception ex)
            {
                ShowStatusText( ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetItem()
        {
            // Both the index check and the null check guard against an empty list before the cast.
            if (this.cb_SetItem.SelectedIndex > -1)
            {
                ComboBoxItem selItem = (ComboBoxItem)cb_SetItem.SelectedItem;

                if (selItem != null)
                {
                    int nValue = (int)selItem.value;

                    switch (nValue)
                    {
                        case 5:  //Image transfer enabled
                            SetImageTransferEnabled();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void SetImageTransferEnabled()
        {
            // With no value selected (SelectedIndex -1), nothing is sent and no status is shown.
            if (imageTransferClass != null && cb_SetValue.SelectedIndex > -1)
            {
                // Index 0 gives false, index 1 gives true, matching the "False", "True" order
                // added in cb_SetItem_SelectedIndexChanged.
                bool blValue = (cb_SetValue.SelectedIndex == 0) ? false : true;

                // The value is written to the object before the call, since
                // SetImageTransferEnabled receives only dlmsOper and must take the value from this
                // property.
                this.imageTransferClass.ImageTransferEnabled = blValue;

                if (this.imageTransferClass.SetImageTransferEnabled(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + cb_SetItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + cb_SetItem.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
        }

        /// <summary>
        /// Read
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadItem();
            }
            catch (Exception ex)
            {
                ShowStatusText( ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Dispatches on the selected item's value; each Read method follows the same pattern of
        /// device read, then display, then status text.
        /// </summary>
        private void ReadItem()
        {
            if (this.cb_ReadItem.SelectedIndex > -1)
            {
                ComboBoxItem selItem = (ComboBoxItem)cb_ReadItem.SelectedItem;

                if (selItem != null)
                {
                    int nValue = (int)selItem.value;

                    switch (nValue)
                    {
                        case 2: //Image block size
                            ReadImageBlockSize();
                            break;

                        case 3: //Image transferred blocks status
                            ReadImageTransferredBlockStatus();
                            break;

                        case 4: //Image first not transferred block number
                            ReadImageFirstNotTransferredBlockNumber();
                            break;

                        case 5: //Image transfer enabled
                            ReadImageTransferEnabled();
                            break;

                        case 6: //Image transfer status
                            ReadImageTransferStatus();
                            break;

                        case 7://Image to activate info
                            ReadImageToActivateInfo();
                            break;

                        default:
                            break;
                    }
                }
            }
        }


        private void ReadImageToActivateInfo()
        {
            if (imageTransferClass != null)
            {
                // On failure the previous contents of lv_Value and rtb_Value stay on screen; only
                // the status text changes.
                if (imageTransferClass.ReadImageToActivateInformation(dlmsOper))
                {
                    ShowImageToActivateInformation();
                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// lv_Value and rtb_Value occupy the same area of the form, so each Show method makes
        /// exactly one of them visible.
        /// </summary>
        private void ShowImageToActivateInformation()
        {
            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                lv_Value.Visible = true;
                rtb_Value.Visible = false;
                this.lv_Value.Items.Clear();

                // One row per entry, in the column order size, identification, signature set up in
                // the designer; an empty collection leaves the list empty.
                foreach (ImageToActivateInfo item in imageTransferClass.ImageToActivateInformation)
                {
                    this.lv_Value.Items.Add(new ListViewItem(new string[]{
                        item.imageSize.ToString(),
                        item.imageIdentification,
                        item.imageSignature
                    }));
                }
            }
        }

        private void ReadImageTransferStatus()
        {
            if (imageTransferClass != null)
            {
                if (imageTransferClass.ReadImageTransferStatus(dlmsOper))
                {
                    ShowImageTransferStatus();

                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowImageTransferStatus()
        {
            lv_Value.Visible = false;
            rtb_Value.Visible = true;

            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                rtb_Value.Text = GetImageTransferStatusDescription(imageTransferClass.ImageTransferProcessStatus);
            }
        }

        /// <summary>
        /// Maps each status to its numbered text, for example ActivationFailed gives "(7) Image
        /// activation failed". Any value not listed returns an empty string, leaving the text box
        /// blank.
        /// </summary>
        private string GetImageTransferStatusDescription(ImageTransferStatus imageTransferStatus)
        {
            switch (imageTransferStatus)
            {
                case Melsazo.DLMS.ImageTransferStatus.NotInitiated:
                    return "(0) Image transfer not initiated";
                    
                case Melsazo.DLMS.ImageTransferStatus.TransferInitiated:
                    return "(1) Image transfer initiated";
                    
                case Melsazo.DLMS.ImageTransferStatus.VerificationInitiated:
                    return "(2) Image verification initiated";

                case Melsazo.DLMS.ImageTransferStatus.VerificationSuccessful:
                    return "(3) Image verification successful";

                case Melsazo.DLMS.ImageTransferStatus.VerificationFailed:
                    return "(4) Image verification failed";

                case Melsazo.DLMS.ImageTransferStatus.ActivationInitiated:
                    return "(5) Image activation initiated";

                case Melsazo.DLMS.ImageTransferStatus.ActivationSuccessful:
                    return "(6) Image activation successful";

                case Melsazo.DLMS.ImageTransferStatus.ActivationFailed:
                    return "(7) Image activation failed";
                
            }

            return "";
        }

        private void ReadImageTransferEnabled()
        {
            if (imageTransferClass != null)
            {
                if (imageTransferClass.ReadImageTransferEnabled(dlmsOper))
                {
                    ShowImageTransferEnabled();

                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowImageTransferEnabled()
        {
            lv_Value.Visible = false;
            rtb_Value.Visible = true;

            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                rtb_Value.Text = imageTransferClass.ImageTransferEnabled.ToString();
            }
        }

        private void ReadImageFirstNotTransferredBlockNumber()
        {
            if (imageTransferClass != null)
            {
                if (imageTransferClass.ReadImageFirstNotTransferredBlockNumber(dlmsOper))
                {
                    ShowImageFirstNotTransferredBlockNumber();

                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowImageFirstNotTransferredBlockNumber()
        {
            lv_Value.Visible = false;
            rtb_Value.Visible = true;

            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                // Hexadecimal without padding; for example a block number of 255 shows as "0xFF"
                // and 0 shows as "0x0".
                rtb_Value.Text = "0x" + imageTransferClass.ImageFirstNotTransferredBlockNumber.ToString("X");
            }
        }

        private void ReadImageTransferredBlockStatus()
        {
            if (imageTransferClass != null)
            {
                if (imageTransferClass.ReadImageTransferredBlocksStatus(dlmsOper))
                {
                    ShowImageTransferredBlocksStatus();

                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowImageTransferredBlocksStatus()
        {
            lv_Value.Visible = false;
            rtb_Value.Visible = true;

            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                // Shown exactly as the object holds it, with no conversion.
                rtb_Value.Text = imageTransferClass.ImageTransferredBlocksStatus;
            }
        }

        private void ReadImageBlockSize()
        {
            if (imageTransferClass != null)
            {
                if (imageTransferClass.ReadImageBlockSize(dlmsOper))
                {
                    ShowImageBlockSize();

                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + cb_ReadItem.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowImageBlockSize()
        {
            lv_Value.Visible = false;
            rtb_Value.Visible = true;

            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                // Shown in decimal, unlike the block number above.
                rtb_Value.Text = imageTransferClass.ImageBlockSize.ToString();
            }
        }

        #endregion button event



        #region button event

        /// <summary>
        /// CheckValid runs first so a missing identifier or file stops the transfer before any
        /// device call and before the callbacks are attached.
        /// </summary>
        private void btn_Transfer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckValid())
                {
                    Transfer();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText( ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing the prompt label's text and
        /// focusing the field. The identifier may be blank when ckCheckImageIdentifier is
        /// unchecked. Only on success is IsSetImageTransferEnabled copied from its checkbox.
        /// </summary>
        protected virtual bool CheckValid()
        {
            if (ckCheckImageIdentifier.Checked && String.IsNullOrEmpty(tb_ImageIdentifier.Text.Trim()))
            {
                DialogForm.Msg(lab_ImageIdentifier.Text);

                tb_ImageIdentifier.Focus();

                return false;
            }

            // tb_path is read-only, so it is empty until a file is chosen through
            // btnPathProfile_Click.
            if (String.IsNullOrEmpty(tb_path.Text.Trim()))
            {
                DialogForm.Msg(lab_Path.Text);
                
                tb_path.Focus();
                
                return false;
            }

            IsSetImageTransferEnabled = ckSetImageTransferEnabled.Checked;

            return true;
        }


        protected virtual void Transfer()
        {
            if (this.imageTransferClass != null)
            {
                // Assignment rather than += replaces any earlier handlers, so repeated transfers
                // don't report progress twice.
                this.imageTransferClass.onFirmwareUpdateStateNotify = new BLL.FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                this.imageTransferClass.onUpdateProcess = OnUpdateProcess;

                string imagIdentifier = GetImageIdetifier(tb_ImageIdentifier.Text);

                // Starts at -2 and is overwritten on both branches; only 0 counts as success, and
                // any other code is turned into text by Global.GetUpdateErrInfo.
                int iRet = -2;

                // With activation checked, the image verify choice comes from ckImageVerify;
                // otherwise UpdateImageLater chooses its own arguments.
                if (ck_ActivateImage.Checked)
                {
                    iRet = imageTransferClass.UpdateImage(tb_path.Text, imagIdentifier, dlmsOper, IsSetImageTransferEnabled, ckImageVerify.Checked);
                }
                else
                {
                    iRet = UpdateImageLater();
                }

                if (iRet == 0)
                {
                    string text = "Image transfer OK";

                    // The disconnect notice is added only on the path that activates immediately.
                    if (ck_ActivateImage.Checked)
                    {
                        text += ", meter will disconnect for upgrading.";
                    } 

                    ShowStatusText(text);
                }
                else
                {
                    string err = Global.GetUpdateErrInfo(iRet);

                    ShowStatusText(btn_Transfer.Text + " " + Const.S_Fail + ":" + err, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Maps the radio buttons to a mode number: Original gives 0, All No Octet gives 1, and any
        /// other state (No Octet checked) gives 2. Virtual so derived forms can format the
        /// identifier differently.
        /// </summary>
        protected virtual string GetImageIdetifier(string imagId)
        {
            return Global.GetImageIdetifier(imagId, (rbImageIdentifier_Original.Checked ? 0 : (rbImageIdentifier_AllNoOctet.Checked ? 1 : 2)));
        }

        /// <summary>
        /// Uses the UpdateImage overload that also takes a CustomDateTime, passing
        /// CustomDateTime.Zero, and passes a fixed true as the final argument. Returns -2, the same
        /// code as the initial value in Transfer, when there is no imageTransferClass.
        /// </summary>
        protected virtual int UpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                string imagIdentifier = GetImageIdetifier(tb_ImageIdentifier.Text);

                return imageTransferClass.UpdateImage(
                        tb_path.Text,
                        imagIdentifier,
                        Melsazo.DLMS.CustomDateTime.Zero,
                        dlmsOper,
                        IsSetImageTransferEnabled,
                        true
                    );
            }

            return -2;
        }


        /// <summary>
        /// Only an OK result changes the path; cancelling keeps the previously chosen file.
        /// </summary>
        protected virtual void btnPathProfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tb_path.Text = dlg.FileName;
            }
        }


        /// <summary>
        /// Called by imageTransferClass during an update; each state change replaces the status
        /// text with the description from Global.
        /// </summary>
        protected void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            this.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Goes through the same CheckValid gate as Transfer, so the identifier and path rules, and
        /// the IsSetImageTransferEnabled capture, apply here too.
        /// </summary>
        private void btn_ResumeTransfer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckValid())
                {
                    ResumeTransfer();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText( ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Mirrors Transfer but calls ResumeUpdateImage, which is not passed
        /// IsSetImageTransferEnabled. The identifier text goes as typed, without the radio-button
        /// conversion GetImageIdetifier applies in Transfer.
        /// </summary>
        private void ResumeTransfer()
        {
            if (this.imageTransferClass != null)
            {
                this.imageTransferClass.onFirmwareUpdateStateNotify = new BLL.FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                this.imageTransferClass.onUpdateProcess = OnUpdateProcess;


                int iRet = -2;

                if (ck_ActivateImage.Checked)
                {
                    iRet = imageTransferClass.ResumeUpdateImage(tb_path.Text, tb_ImageIdentifier.Text, dlmsOper, ckImageVerify.Checked);
                }
                else
                {
                    iRet = ResumeUpdateImageLater();
                }

                if (iRet == 0)
                {
                    string text = "Image transfer OK";

                    if (ck_ActivateImage.Checked)
                    {
                        text += ", meter will disconnect for upgrading.";
                    }

                    ShowStatusText(text);
                }
                else
                {
                    string err = Global.GetUpdateErrInfo(iRet);

                    ShowStatusText(btn_Transfer.Text + " " + Const.S_Fail + ":" + err, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Resume counterpart of UpdateImageLater, passing CustomDateTime.Zero and the
        /// ckImageVerify choice; returns -2 without an imageTransferClass.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                return imageTransferClass.ResumeUpdateImage(
                        tb_path.Text,
                        tb_ImageIdentifier.Text,
                        Melsazo.DLMS.CustomDateTime.Zero,
                        dlmsOper,
                        ckImageVerify.Checked
                    );
            }
            return -2;
        }


        #endregion button event


        #region 新协议的按钮
        /// <summary>
        /// This button starts hidden in the designer, so it is reachable only after code makes it
        /// visible; the field is protected for that reason.
        /// </summary>
        private void btn_ImageVerify_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ImageVerify();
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

        private void ImageVerify()
        {
            // Unlike the other operations, this one also requires dlmsOper, so a form built
            // without it does nothing instead of failing on the error message lookup.
            if (this.imageTransferClass != null && dlmsOper != null)
            {
                if(imageTransferClass.ImageVerify(dlmsOper))
                {
                    ShowStatusText(btn_ImageVerify.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_ImageVerify.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Starts hidden like btn_ImageVerify and follows the same Start, call, status, End
        /// pattern.
        /// </summary>
        private void btn_ImageActivate_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ImageActivate();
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

        private void ImageActivate()
        {
            // Needs both objects, as in ImageVerify; success shows only the button text and the
            // success word.
            if (this.imageTransferClass != null && dlmsOper != null)
            {
                if (imageTransferClass.ImageActivate(dlmsOper))
                {
                    ShowStatusText(btn_ImageActivate.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_ImageActivate.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        private void ImageTransferDetailForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so filling the lists, and the SelectedIndexChanged handler
            // it triggers, run only at run time.
            if(!this.DesignMode)
            {
                // Filling the set list first also fills cb_SetValue through
                // cb_SetItem_SelectedIndexChanged; the read list does not depend on it.
                FillSetItemCombox();
                FillReadItemCombox();
            }
        }
    }
}
