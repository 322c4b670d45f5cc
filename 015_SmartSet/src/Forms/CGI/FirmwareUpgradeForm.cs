/*
 * Windows Forms page that reads, writes and uploads firmware-image data on a device through the
 * DLMS connection held by the base GGIForm (dlmsOper). Each button handler wraps its work between
 * Global.Start and Global.End and turns any exception into status text. The work goes to an
 * ImageTransferClass helper, which reads or writes image-transfer attributes, sends a firmware
 * file, resumes a send or activates the image, or to a SingleActionSchedule helper, which writes
 * the activation time. Read results are stored in the helper's properties, and a Show method then
 * copies them into either a rich text box or a list view. Both helpers exist only when the form is
 * built with the connection constructor; otherwise the device actions are skipped by their null
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.CGI
{
    public class FirmwareUpgradeForm : GGIForm
    {
        #region private filed



        /// <summary>
        /// Set only by the connection constructor, so it stays null after the parameterless
        /// constructor. That is why every method tests it before use.
        /// </summary>
        private SmartSet.Forms.ClassTemplate.ImageTransferClass imageTransferClass;
        /// <summary>
        /// Holds the schedule whose time list WriteImageActivationTime replaces and then writes to
        /// the device.
        /// </summary>
        private SmartSet.Forms.Configure.SingleActionSchedule singleActionSchedule;
        #endregion



        #region Contruction

        /// <summary>
        /// Builds only the controls. Both helper fields stay null, so the read, write, transfer and
        /// activate paths do nothing.
        /// </summary>
        public FirmwareUpgradeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor stores the connection and device, and the helpers below are built
        /// from the base's deviceClass.
        /// </summary>
        public FirmwareUpgradeForm(BLL.DLMSOperator dlms, SmartSet.Forms.Configure.DeviceClass device):base(dlms, device)
        {
            InitializeComponent();

            // Each helper is bound to the same deviceClass, with a fixed identifier string passed
            // through unchanged.
            imageTransferClass = new Forms.ClassTemplate.ImageTransferClass(this.deviceClass, "00002C0000FF");
            singleActionSchedule = new Forms.Configure.SingleActionSchedule(this.deviceClass, "00000F0002FF");
        }
        #endregion

        #region UI相关
        /// <summary>
        /// Preselects fixed entries in the base form's logical-device and client lists, then fills
        /// the read-item list. WinForms throws ArgumentOutOfRangeException if either base list
        /// holds fewer entries than the index set here.
        /// </summary>
        private void FirmwareUpgradeForm_Load(object sender, EventArgs e)
        {
            base.cb_LogicalDevice.SelectedIndex = 0;
            base.cb_Client.SelectedIndex = 4;

            FillReadItemCombox();
        }

        /// <summary>
        /// Fills the read-item list with ComboBoxItem objects whose value matches a member of
        /// ItemEnum. ReadItem switches on that number, so the two sets of numbers must stay in
        /// step.
        /// </summary>
        private void FillReadItemCombox()
        {
            // Clears the plain string item the designer added, so every remaining entry is a
            // ComboBoxItem and the cast in ReadItem cannot meet a string.
            cb_ReadItem.Items.Clear();

            //Image Block Size
            ComboBoxItem cbItem = new ComboBoxItem();
            cbItem.text = "Image Block Size";
            // Stored as an int so that ReadItem's (int) unboxing cast matches; for example, 2
            // selects ItemEnum.Image_Block_Size.
            cbItem.value = 2;
            this.cb_ReadItem.Items.Add(cbItem);

            //Image Transferred Blocks Status
            cbItem = new ComboBoxItem();
            cbItem.text = "Image Transferred Blocks Status";
            cbItem.value = 3;
            this.cb_ReadItem.Items.Add(cbItem);

            //Image Transfer Status
            cbItem = new ComboBoxItem();
            cbItem.text = "Image Transfer Status";
            cbItem.value = 6;
            this.cb_ReadItem.Items.Add(cbItem);

            //Image To Activate Info
            cbItem = new ComboBoxItem();
            cbItem.text = "Image To Activate Info";
            cbItem.value = 7;
            this.cb_ReadItem.Items.Add(cbItem);


            // Defaults to the first entry, Image Block Size, so a Read click always has an item to
            // act on.
            cb_ReadItem.SelectedIndex = 0;
        }

        private void btn_ReadImageTransferEnabled_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so the end call runs even when the read
            // throws.
            Global.Start((Button)sender, this);

            try
            {
                ReadImageTransferEnabled();
            }
            catch (Exception exp)
            {
                // Any exception from the device call is shown as error status text instead of
                // leaving the handler.
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadImageTransferEnabled()
        {
            if (imageTransferClass != null)
            {
                // The helper returns false on a device failure; in that case the connection's
                // ErrorMessage is appended to the status line.
                if (imageTransferClass.ReadImageTransferEnabled(dlmsOper))
                {
                    ShowImageTransferEnabled();
                    ShowStatusText(Const.S_Read + this.lab_ImageTransferEnabled.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.lab_ImageTransferEnabled.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowImageTransferEnabled()
        {
            if (imageTransferClass != null)
            {
                // Writes bool.ToString(), "True" or "False", which matches the two designer items
                // of the combo box.
                cb_ImageTransferEnabled.Text = imageTransferClass.ImageTransferEnabled.ToString();
            }
        }

        private void btn_WriteImageTransferEnabled_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                SetImageTransferEnabled();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetImageTransferEnabled()
        {
            if (imageTransferClass != null)
            {
                // With no selection (index -1) the write is skipped and no status is shown.
                if (cb_ImageTransferEnabled.SelectedIndex > -1)
                {
                    // Maps index 0 (the "False" item) to false and any other index to true, so the
                    // designer item order decides the value sent.
                    imageTransferClass.ImageTransferEnabled = (cb_ImageTransferEnabled.SelectedIndex == 0 ? false : true);
                    // The value is stored on the helper first, because SetImageTransferEnabled
                    // sends the helper's property and not an argument.
                    if (imageTransferClass.SetImageTransferEnabled(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + this.lab_ImageTransferEnabled.Text + " " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + this.lab_ImageTransferEnabled.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        private void btn_ReadItem_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ReadItem();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends a read for the chosen attribute. For example, "Image Transfer Status" stores 6,
        /// which matches ItemEnum.Image_Transfer_Status and calls ReadImageTransferStatus. A value
        /// with no matching case does nothing.
        /// </summary>
        private void ReadItem()
        {
            if (cb_ReadItem.SelectedIndex > -1)
            {
                ComboBoxItem cbItem = (ComboBoxItem)cb_ReadItem.SelectedItem;
                if (cbItem != null)
                {
                    switch ((int)cbItem.value)
                    {
                        case (int)ItemEnum.Image_Block_Size:
                            ReadImageBlockSize();
                            break;
                        case (int)ItemEnum.Image_Transferred_Blocks_Status:
                            ReadImageTransferredBlockStatus();
                            break;
                        case (int)ItemEnum.Image_First_Not_Transferred_Block_Number:
                            ReadImageFirstNotTransferredBlockNumber();
                            break;
                        case (int)ItemEnum.Image_Transfer_Status:
                            ReadImageTransferStatus();
                            break;
                        case (int)ItemEnum.Image_To_Activate_Info:
                            ReadImageToActivateInfo();
                            break;
                    }
                }
            }
        }

        #region Image To Activate Info
        /// <summary>
        /// On success the status line uses the combo box text, so the message names the item the
        /// user picked.
        /// </summary>
        private void ReadImageToActivateInfo()
        {
            if (imageTransferClass != null)
            {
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
        /// Shows the list view and hides the rich text box, because this attribute holds several
        /// entries. Rows are rebuilt from scratch on each read.
        /// </summary>
        private void ShowImageToActivateInformation()
        {
            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                lv_Value.Visible = true;
                rtb_Value.Visible = false;

                lv_Value.Items.Clear();
                foreach (ImageToActivateInfo info in this.imageTransferClass.ImageToActivateInformation)
                {
                    // Each entry becomes one row of three columns, matching the designer's header
                    // order: size, identification, signature.
                    lv_Value.Items.Add(new ListViewItem(new string[] { info.imageSize.ToString(), info.imageIdentification, info.imageSignature }));
                }
            }
        }
        #endregion

        #region Image Transfer Status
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

        /// <summary>
        /// Single-value results use the rich text box; the list view sits almost on the same spot,
        /// so it is hidden.
        /// </summary>
        private void ShowImageTransferStatus()
        {
            lv_Value.Visible = false;
            rtb_Value.Visible = true;

            rtb_Value.Clear();

            if (imageTransferClass != null)
            {
                rtb_Value.Text = GetImageTransferStatusDescription(this.imageTransferClass.ImageTransferProcessStatus);
            }
        }

        /// <summary>
        /// Turns the helper's status enum into a label that carries its number; for example,
        /// VerificationFailed gives "(4) Image Verification Failed".
        /// </summary>
        private string GetImageTransferStatusDescription(ImageTransferStatus imageTransferStatus)
        {
            switch (imageTransferStatus)
            {
                case ImageTransferStatus.NotInitiated:
                    return "(0) Image Transfer Not Initiated";
                case ImageTransferStatus.TransferInitiated:
                    return "(1) Image Transfer Initiated";
                case ImageTransferStatus.VerificationInitiated:
                    return "(2) Image Verification Initiated";
                case ImageTransferStatus.VerificationSuccessful:
                    return "(3) Image Verification Successful";
                case ImageTransferStatus.VerificationFailed:
                    return "(4) Image Verification Failed";
                case ImageTransferStatus.ActivationInitiated:
                    return "(5) Image Activation Initiated";
                case ImageTransferStatus.ActivationSuccessful:
                    return "(6) Image Activation Successful";
                case ImageTransferStatus.ActivationFailed:
                    return "(7) Image Activation Failed";
            }

            // Any value outside the eight cases yields an empty string, so the text box is left
            // blank.
            return "";
        }
        #endregion

        #region Image First Not Transferred Block Number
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
                // Formatted as uppercase hexadecimal with a 0x prefix; for example, block 26 shows
                // as "0x1A".
                rtb_Value.Text = "0x" + imageTransferClass.ImageFirstNotTransferredBlockNumber.ToString("X");
            }
        }
        #endregion

        #region Image Transferred Block Status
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
                // The helper already holds this attribute as a string, so it is shown without
                // formatting.
                rtb_Value.Text = imageTransferClass.ImageTransferredBlocksStatus;
            }
        }
        #endregion

        #region Image Block Size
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
                // Shown in decimal, unlike the block number, which is shown in hex.
                rtb_Value.Text = imageTransferClass.ImageBlockSize.ToString();
            }
        }

        #endregion

        #region Image Transfer
        private void btn_ImageTransferInitiate_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ImageTransferInitiate();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ImageTransferInitiate()
        {
            if (imageTransferClass != null)
            {
            }
        }
        #endregion

        #region Image Block Transfer
        private void btn_ImageBlockTransfer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {

            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion

        #region Image Verify
        private void btn_ImageVerify_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {

            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion

        #region Image Activate
        private void btn_ImageActivate_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {

            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion

        #region Image Activation Time
        private void btn_WriteImageActivationTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                WriteImageActivationTime();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Needs both the schedule helper and a connection; without either, nothing is written and
        /// no status appears.
        /// </summary>
        private void WriteImageActivationTime()
        {
            if (singleActionSchedule != null && dlmsOper != null)
            {
                // A new list replaces any previous one, so the schedule always carries exactly one
                // execution time: the one in the control.
                singleActionSchedule.scheduletime = new List<ExecutionDateTime>();
                // The date and time fields are copied one by one from the custom date-time
                // control; the time's fourth argument is the literal string "0".
                singleActionSchedule.scheduletime.Add(new ExecutionDateTime(new CustomDate(cdt_ImageActivationTime.CustomDateTime.Year, cdt_ImageActivationTime.CustomDateTime.Month, cdt_ImageActivationTime.CustomDateTime.Dayofmonth, cdt_ImageActivationTime.CustomDateTime.Dayofweek),
            new CustomTime(cdt_ImageActivationTime.CustomDateTime.Hour, cdt_ImageActivationTime.CustomDateTime.Minute, cdt_ImageActivationTime.CustomDateTime.Seconds, "0")));

                if (singleActionSchedule.SetScheduleTime(dlmsOper, false))
                {
                    // The success path calls the one-argument ShowStatusText, and the failure path
                    // passes en_error explicitly.
                    ShowStatusText(Const.S_Write + lab_ImageActivationTime.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Write + lab_ImageActivationTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion
        #endregion

        #region Firmware Upgrade        
        /// <summary>
        /// tb_path is read-only, so this dialog is the only way to fill it. Cancelling keeps the
        /// previous path.
        /// </summary>
        private void btnPathProfile_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fd = new OpenFileDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                tb_path.Text = fd.FileName;
            }
        }

        private void btn_Transfer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                // Validation runs inside the try block, so a failed check still reaches Global.End
                // in the finally block.
                if (CheckValid())
                {
                    Transfer();
                }
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends the selected firmware file with the entered identifier through the helper's
        /// UpdateImage. A return code of 0 means success; any other code is turned into text by
        /// Global.GetUpdateErrInfo.
        /// </summary>
        private void Transfer()
        {
            if (this.imageTransferClass != null)
            {
                // Callbacks are set with plain assignment and not +=, so repeated clicks replace
                // the handlers instead of stacking them. They are set before UpdateImage so its
                // state and progress reports reach this form.
                imageTransferClass.onFirmwareUpdateStateNotify = new BLL.FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                Melsazo.DLMS.CustomDateTime activateImageTime = new CustomDateTime(cdt_ImageActivationTime.CustomDateTime.Year, cdt_ImageActivationTime.CustomDateTime.Month, cdt_ImageActivationTime.CustomDateTime.Dayofmonth, cdt_ImageActivationTime.CustomDateTime.Dayofweek, cdt_ImageActivationTime.CustomDateTime.Hour, cdt_ImageActivationTime.CustomDateTime.Minute, cdt_ImageActivationTime.CustomDateTime.Seconds);

                int ret = -2;
                // Passes CustomDateTime.Zero as the activation-time argument and two literal true
                // flags, all forwarded unchanged to the helper.
                ret = imageTransferClass.UpdateImage(this.tb_path.Text, this.tb_ImageIdentifier.Text, Melsazo.DLMS.CustomDateTime.Zero, this.dlmsOper, true, true);
                if (ret == 0)
                {
                    string msg = "Image transfer OK";
                    ShowStatusText(msg);
                }
                else
                {
                    string msg = Global.GetUpdateErrInfo(ret);
                    ShowStatusText(this.btn_Transfer.Text + " " + Const.S_Fail + ":" + msg, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Called back by the helper during a transfer. Global maps each state to the text shown in
        /// the status bar.
        /// </summary>
        void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Checks the identifier first and then the path, and stops at the first empty one. Trim
        /// makes a whitespace-only entry count as empty, and the matching label text is shown in a
        /// dialog before focus moves to that field.
        /// </summary>
        private bool CheckValid()
        {
            if (string.IsNullOrEmpty(this.tb_ImageIdentifier.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg(this.lab_ImageIdentifier.Text);
                tb_ImageIdentifier.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.tb_path.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg(this.lab_Path.Text);
                tb_path.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same pattern as btn_Transfer_Click, including validation, but continues a
        /// transfer through ResumeUpdateImage.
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
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sets the callbacks again because the helper may still hold those from an earlier call.
        /// It uses the same 0-means-success code and error mapping as Transfer.
        /// </summary>
        private void ResumeTransfer()
        {
            if (this.imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new BLL.FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                Melsazo.DLMS.CustomDateTime activateImageTime = new CustomDateTime(cdt_ImageActivationTime.CustomDateTime.Year, cdt_ImageActivationTime.CustomDateTime.Month, cdt_ImageActivationTime.CustomDateTime.Dayofmonth, cdt_ImageActivationTime.CustomDateTime.Dayofweek, cdt_ImageActivationTime.CustomDateTime.Hour, cdt_ImageActivationTime.CustomDateTime.Minute, cdt_ImageActivationTime.CustomDateTime.Seconds);

                int ret = -2;
                // Compared with UpdateImage, this call takes one trailing flag instead of two.
                ret = imageTransferClass.ResumeUpdateImage(this.tb_path.Text, this.tb_ImageIdentifier.Text, Melsazo.DLMS.CustomDateTime.Zero, this.dlmsOper, true);
                if (ret == 0)
                {
                    string msg = "Resume Image transfer OK";
                    ShowStatusText(msg);
                }
                else
                {
                    string msg = Global.GetUpdateErrInfo(ret);
                    ShowStatusText(this.btn_ResumeTransfer.Text + " " + Const.S_Fail + ":" + msg, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Unlike transfer and resume, activation skips CheckValid, so it runs with the identifier
        /// and path boxes empty.
        /// </summary>
        private void btn_Activate_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ActivateImage();

            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Result handling matches the attribute reads: true reports success, and false appends the
        /// connection's ErrorMessage.
        /// </summary>
        private void ActivateImage()
        {
            if (this.imageTransferClass != null)
            {
                if (this.imageTransferClass.ImageActivate(dlmsOper))
                {
                    ShowStatusText(this.btn_Activate.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_Activate.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region 定义

        /// <summary>
        /// Numbers used by ReadItem's switch. Each one must equal the value stored for its entry in
        /// FillReadItemCombox.
        /// </summary>
        private enum ItemEnum
        {
            Image_Block_Size = 2,
            Image_Transferred_Blocks_Status = 3,
            Image_First_Not_Transferred_Block_Number = 4,
            Image_Transfer_Status = 6,
            Image_To_Activate_Info = 7
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only ever null here, because no code assigns it, so this branch is
            // skipped and disposal goes to the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both disposing values, so the base form always releases its own resources.
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// </summary>
        private void InitializeComponent()
        {
            lab_ImageTransferEnabled = new System.Windows.Forms.Label();
            cb_ImageTransferEnabled = new System.Windows.Forms.ComboBox();
            btn_WriteImageTransferEnabled = new System.Windows.Forms.Button();
            btn_ReadImageTransferEnabled = new System.Windows.Forms.Button();
            label4 = new System.Windows.Forms.Label();
            cb_ReadItem = new System.Windows.Forms.ComboBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label5 = new System.Windows.Forms.Label();
            btn_ReadItem = new System.Windows.Forms.Button();
            rtb_Value = new System.Windows.Forms.RichTextBox();
            btn_WriteImageActivationTime = new System.Windows.Forms.Button();
            cdt_ImageActivationTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            lab_ImageActivationTime = new System.Windows.Forms.Label();
            lab_Path = new System.Windows.Forms.Label();
            tb_path = new System.Windows.Forms.TextBox();
            btnPathProfile = new System.Windows.Forms.Button();
            lab_ImageIdentifier = new System.Windows.Forms.Label();
            tb_ImageIdentifier = new System.Windows.Forms.TextBox();
            btn_Transfer = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btn_ResumeTransfer = new System.Windows.Forms.Button();
            btn_Activate = new System.Windows.Forms.Button();
            lv_Value = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(22, 99);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(lab_ImageActivationTime);
            tabPage1.Controls.Add(cdt_ImageActivationTime);
            tabPage1.Controls.Add(btn_WriteImageActivationTime);
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Controls.Add(btn_ReadImageTransferEnabled);
            tabPage1.Controls.Add(btn_WriteImageTransferEnabled);
            tabPage1.Controls.Add(cb_ImageTransferEnabled);
            tabPage1.Controls.Add(lab_ImageTransferEnabled);
            tabPage1.Text = "Firmware Upgrade";

            tabPage1.Controls.SetChildIndex(lab_ImageTransferEnabled, 0);
            tabPage1.Controls.SetChildIndex(cb_ImageTransferEnabled, 0);
            tabPage1.Controls.SetChildIndex(btn_WriteImageTransferEnabled, 0);
            tabPage1.Controls.SetChildIndex(btn_ReadImageTransferEnabled, 0);
            tabPage1.Controls.SetChildIndex(groupBox1, 0);
            tabPage1.Controls.SetChildIndex(groupBox2, 0);
            tabPage1.Controls.SetChildIndex(btn_WriteImageActivationTime, 0);
            tabPage1.Controls.SetChildIndex(cdt_ImageActivationTime, 0);
            tabPage1.Controls.SetChildIndex(lab_ImageActivationTime, 0);
            tabPage1.Controls.SetChildIndex(label3, 0);
            // 
            // lab_ImageTransferEnabled
            // 
            lab_ImageTransferEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lab_ImageTransferEnabled.AutoSize = true;
            lab_ImageTransferEnabled.Location = new System.Drawing.Point(43, 128);
            lab_ImageTransferEnabled.Name = "lab_ImageTransferEnabled";
            lab_ImageTransferEnabled.Size = new System.Drawing.Size(144, 16);
            lab_ImageTransferEnabled.TabIndex = 3;
            lab_ImageTransferEnabled.Text = "Image Transfer Enabled";
            // 
            // cb_ImageTransferEnabled
            // 
            cb_ImageTransferEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cb_ImageTransferEnabled.FormattingEnabled = true;
            cb_ImageTransferEnabled.Items.AddRange(new object[] { "False", "True" });
            cb_ImageTransferEnabled.Location = new System.Drawing.Point(208, 124);
            cb_ImageTransferEnabled.Name = "cb_ImageTransferEnabled";
            cb_ImageTransferEnabled.Size = new System.Drawing.Size(202, 24);
            cb_ImageTransferEnabled.TabIndex = 4;
            // 
            // btn_WriteImageTransferEnabled
            // 
            btn_WriteImageTransferEnabled.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_WriteImageTransferEnabled.Location = new System.Drawing.Point(509, 122);
            btn_WriteImageTransferEnabled.Name = "btn_WriteImageTransferEnabled";
            btn_WriteImageTransferEnabled.Size = new System.Drawing.Size(75, 29);
            btn_WriteImageTransferEnabled.TabIndex = 26;
            btn_WriteImageTransferEnabled.Text = "Write";
            btn_WriteImageTransferEnabled.UseVisualStyleBackColor = true;
            btn_WriteImageTransferEnabled.Click += btn_WriteImageTransferEnabled_Click;
            // 
            // btn_ReadImageTransferEnabled
            // 
            btn_ReadImageTransferEnabled.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_ReadImageTransferEnabled.Location = new System.Drawing.Point(424, 122);
            btn_ReadImageTransferEnabled.Name = "btn_ReadImageTransferEnabled";
            btn_ReadImageTransferEnabled.Size = new System.Drawing.Size(75, 29);
            btn_ReadImageTransferEnabled.TabIndex = 27;
            btn_ReadImageTransferEnabled.Text = "Read";
            btn_ReadImageTransferEnabled.UseVisualStyleBackColor = true;
            btn_ReadImageTransferEnabled.Click += btn_ReadImageTransferEnabled_Click;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(13, 19);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(67, 16);
            label4.TabIndex = 29;
            label4.Text = "Read Item";
            // 
            // cb_ReadItem
            // 
            cb_ReadItem.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cb_ReadItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_ReadItem.FormattingEnabled = true;
            cb_ReadItem.Items.AddRange(new object[] { "Image first not transferred block number" });
            cb_ReadItem.Location = new System.Drawing.Point(103, 15);
            cb_ReadItem.Name = "cb_ReadItem";
            cb_ReadItem.Size = new System.Drawing.Size(266, 24);
            cb_ReadItem.TabIndex = 28;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(btn_ReadItem);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(cb_ReadItem);
            groupBox1.Controls.Add(rtb_Value);
            groupBox1.Controls.Add(lv_Value);
            groupBox1.Location = new System.Drawing.Point(43, 156);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(563, 107);
            groupBox1.TabIndex = 30;
            groupBox1.TabStop = false;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(13, 50);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(75, 16);
            label5.TabIndex = 31;
            label5.Text = "Read Value";
            // 
            // btn_ReadItem
            // 
            btn_ReadItem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_ReadItem.Location = new System.Drawing.Point(381, 13);
            btn_ReadItem.Name = "btn_ReadItem";
            btn_ReadItem.Size = new System.Drawing.Size(75, 29);
            btn_ReadItem.TabIndex = 30;
            btn_ReadItem.Text = "Read";
            btn_ReadItem.UseVisualStyleBackColor = true;
            btn_ReadItem.Click += btn_ReadItem_Click;
            // 
            // rtb_Value
            // 
            rtb_Value.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rtb_Value.Location = new System.Drawing.Point(103, 47);
            rtb_Value.Name = "rtb_Value";
            rtb_Value.Size = new System.Drawing.Size(440, 53);
            rtb_Value.TabIndex = 32;
            rtb_Value.Text = "";
            // 
            // btn_WriteImageActivationTime
            // 
            btn_WriteImageActivationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btn_WriteImageActivationTime.Location = new System.Drawing.Point(513, 426);
            btn_WriteImageActivationTime.Name = "btn_WriteImageActivationTime";
            btn_WriteImageActivationTime.Size = new System.Drawing.Size(75, 29);
            btn_WriteImageActivationTime.TabIndex = 34;
            btn_WriteImageActivationTime.Text = "Write";
            btn_WriteImageActivationTime.UseVisualStyleBackColor = true;
            btn_WriteImageActivationTime.Click += btn_WriteImageActivationTime_Click;
            // 
            // cdt_ImageActivationTime
            // 
            cdt_ImageActivationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cdt_ImageActivationTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cdt_ImageActivationTime.IsPersian = false;
            cdt_ImageActivationTime.Location = new System.Drawing.Point(175, 417);
            cdt_ImageActivationTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cdt_ImageActivationTime.MaxDay = 31;
            cdt_ImageActivationTime.Name = "cdt_ImageActivationTime";
            cdt_ImageActivationTime.ShowDay = true;
            cdt_ImageActivationTime.ShowMonth = true;
            cdt_ImageActivationTime.ShowWeek = true;
            cdt_ImageActivationTime.ShowYear = true;
            cdt_ImageActivationTime.Size = new System.Drawing.Size(325, 38);
            cdt_ImageActivationTime.TabIndex = 33;
            // 
            // lab_ImageActivationTime
            // 
            lab_ImageActivationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lab_ImageActivationTime.AutoSize = true;
            lab_ImageActivationTime.Location = new System.Drawing.Point(43, 436);
            lab_ImageActivationTime.Name = "lab_ImageActivationTime";
            lab_ImageActivationTime.Size = new System.Drawing.Size(135, 16);
            lab_ImageActivationTime.TabIndex = 32;
            lab_ImageActivationTime.Text = "Image Activation Time";
            // 
            // lab_Path
            // 
            lab_Path.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lab_Path.AutoSize = true;
            lab_Path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lab_Path.Location = new System.Drawing.Point(15, 61);
            lab_Path.Name = "lab_Path";
            lab_Path.Size = new System.Drawing.Size(171, 16);
            lab_Path.TabIndex = 22;
            lab_Path.Text = "Please Select Firmware File";
            // 
            // tb_path
            // 
            tb_path.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_path.Location = new System.Drawing.Point(15, 81);
            tb_path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tb_path.Name = "tb_path";
            tb_path.ReadOnly = true;
            tb_path.Size = new System.Drawing.Size(497, 22);
            tb_path.TabIndex = 23;
            // 
            // btnPathProfile
            // 
            btnPathProfile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnPathProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnPathProfile.Location = new System.Drawing.Point(518, 79);
            btnPathProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnPathProfile.Name = "btnPathProfile";
            btnPathProfile.Size = new System.Drawing.Size(27, 26);
            btnPathProfile.TabIndex = 21;
            btnPathProfile.Tag = "2";
            btnPathProfile.Text = "...";
            btnPathProfile.UseVisualStyleBackColor = true;
            btnPathProfile.Click += btnPathProfile_Click;
            // 
            // lab_ImageIdentifier
            // 
            lab_ImageIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lab_ImageIdentifier.AutoSize = true;
            lab_ImageIdentifier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lab_ImageIdentifier.Location = new System.Drawing.Point(15, 13);
            lab_ImageIdentifier.Name = "lab_ImageIdentifier";
            lab_ImageIdentifier.Size = new System.Drawing.Size(174, 16);
            lab_ImageIdentifier.TabIndex = 24;
            lab_ImageIdentifier.Text = "Please Enter Image Identifier";
            // 
            // tb_ImageIdentifier
            // 
            tb_ImageIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_ImageIdentifier.Location = new System.Drawing.Point(15, 33);
            tb_ImageIdentifier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tb_ImageIdentifier.Name = "tb_ImageIdentifier";
            tb_ImageIdentifier.Size = new System.Drawing.Size(497, 22);
            tb_ImageIdentifier.TabIndex = 25;
            // 
            // btn_Transfer
            // 
            btn_Transfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_Transfer.Location = new System.Drawing.Point(457, 112);
            btn_Transfer.Name = "btn_Transfer";
            btn_Transfer.Size = new System.Drawing.Size(88, 29);
            btn_Transfer.TabIndex = 31;
            btn_Transfer.Text = "Transfer";
            btn_Transfer.UseVisualStyleBackColor = true;
            btn_Transfer.Click += btn_Transfer_Click;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.Controls.Add(btn_Activate);
            groupBox2.Controls.Add(btn_ResumeTransfer);
            groupBox2.Controls.Add(btn_Transfer);
            groupBox2.Controls.Add(tb_ImageIdentifier);
            groupBox2.Controls.Add(lab_ImageIdentifier);
            groupBox2.Controls.Add(btnPathProfile);
            groupBox2.Controls.Add(tb_path);
            groupBox2.Controls.Add(lab_Path);
            groupBox2.Location = new System.Drawing.Point(43, 265);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(563, 144);
            groupBox2.TabIndex = 31;
            groupBox2.TabStop = false;
            // 
            // btn_ResumeTransfer
            // 
            btn_ResumeTransfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_ResumeTransfer.Location = new System.Drawing.Point(337, 112);
            btn_ResumeTransfer.Name = "btn_ResumeTransfer";
            btn_ResumeTransfer.Size = new System.Drawing.Size(114, 29);
            btn_ResumeTransfer.TabIndex = 32;
            btn_ResumeTransfer.Text = "Resume Transfer";
            btn_ResumeTransfer.UseVisualStyleBackColor = true;
            btn_ResumeTransfer.Click += btn_ResumeTransfer_Click;
            // 
            // btn_Activate
            // 
            btn_Activate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_Activate.Location = new System.Drawing.Point(211, 112);
            btn_Activate.Name = "btn_Activate";
            btn_Activate.Size = new System.Drawing.Size(88, 29);
            btn_Activate.TabIndex = 33;
            btn_Activate.Text = "Activate";
            btn_Activate.UseVisualStyleBackColor = true;
            btn_Activate.Click += btn_Activate_Click;
            // 
            // lv_Value
            // 
            lv_Value.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lv_Value.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            lv_Value.FullRowSelect = true;
            lv_Value.GridLines = true;
            lv_Value.Location = new System.Drawing.Point(103, 48);
            lv_Value.Name = "lv_Value";
            lv_Value.Size = new System.Drawing.Size(440, 53);
            lv_Value.TabIndex = 33;
            lv_Value.UseCompatibleStateImageBehavior = false;
            lv_Value.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Image Size";
            columnHeader1.Width = 82;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Image Identification";
            columnHeader2.Width = 168;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Image Signature";
            columnHeader3.Width = 145;
            // 
            // FirmwareUpgradeForm
            // 
            ClientSize = new System.Drawing.Size(650, 565);
            Name = "FirmwareUpgradeForm";
            Load += FirmwareUpgradeForm_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        #region 自定义变量

        /// <summary>
        /// Declared null and never assigned in this class, so Dispose finds nothing in it to
        /// release.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lab_ImageTransferEnabled;
        /// <summary>
        /// Item order matters: SetImageTransferEnabled treats index 0 as false and any other index
        /// as true.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_ImageTransferEnabled;
        protected System.Windows.Forms.Button btn_ReadImageTransferEnabled;
        protected System.Windows.Forms.Button btn_WriteImageTransferEnabled;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Button btn_ReadItem;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its items are replaced at load with ComboBoxItem objects, which ReadItem casts directly.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_ReadItem;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Shares its area with lv_Value. The Show methods toggle Visible so only one of the two
        /// appears.
        /// </summary>
        protected System.Windows.Forms.RichTextBox rtb_Value;
        /// <summary>
        /// Used only for Image To Activate Info. Its three columns match the three strings of each
        /// row.
        /// </summary>
        protected System.Windows.Forms.ListView lv_Value;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.Button btn_WriteImageActivationTime;
        /// <summary>
        /// Source of the activation time written by WriteImageActivationTime; the fields read
        /// include year, month, day of month, day of week, hour, minute and seconds.
        /// </summary>
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_ImageActivationTime;
        private System.Windows.Forms.Label lab_ImageActivationTime;
        private System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Button btn_Transfer;
        protected System.Windows.Forms.TextBox tb_ImageIdentifier;
        protected System.Windows.Forms.Label lab_ImageIdentifier;
        protected System.Windows.Forms.Button btnPathProfile;
        /// <summary>
        /// Read-only, so its text comes only from the file dialog. CheckValid rejects it when it is
        /// empty.
        /// </summary>
        protected System.Windows.Forms.TextBox tb_path;
        protected System.Windows.Forms.Label lab_Path;
        protected System.Windows.Forms.Button btn_ResumeTransfer;
        protected System.Windows.Forms.Button btn_Activate;
        #endregion
    }
}
