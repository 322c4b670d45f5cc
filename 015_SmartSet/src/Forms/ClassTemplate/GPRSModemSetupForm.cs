/*
 * Lets a user read and write a GPRS modem's APN, PIN code and two sets of quality-of-service
 * values through a DLMSOperator, and optionally save them to a bin file instead of writing them to
 * the meter. The constructor receives the shared settings object and operator. On Load,
 * build-variant flags and the settings object's rights list decide which rows, groups and buttons
 * are shown. They also decide which Set buttons open a Set to Meter / Save to Bin File menu. Each
 * Read or Set action goes through a wrapper that brackets the work with Global.Start and
 * Global.End and turns exceptions into status text, then a worker that copies values between the
 * text boxes and the settings object and reports success or the operator's error message. The
 * bottom Read and Set buttons run the per-attribute actions in turn for whichever ones are
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SmartSet.Common;
using SmartSet.Common.Forms;

using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class GPRSModemSetupForm : BasicForm
    {
        /// <summary>
        /// Connection passed to every read and set call on the settings object; its
        /// GetClassDLMS.ErrorMessage supplies the text appended to a failure status.
        /// </summary>
        BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// Holds the APN, PIN code, both QoS records and the rights list; text boxes are copied
        /// into it before each set and filled from it after each successful read.
        /// </summary>
        GPRSModernSetupClass gPRSModernSetupClass;


        /// <summary>
        /// Menu that the bottom Set button opens instead of setting straight away, but only when
        /// some attribute allows saving to a bin file; InitSetOption fills it.
        /// </summary>
        ContextMenuStrip cmsSetOption = new ContextMenuStrip();

        ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();

        /// <summary>
        /// True when at least one of attributes 2, 3 or 4 has a save-to-bin right; only
        /// DoComponentRights changes it, and btn_Set_Click checks it to decide between menu and
        /// direct set.
        /// </summary>
        bool IsShowSaveToBinFile = false;


        /// <summary>
        /// Same menu, items and flag pattern as above, but for the APN Set button alone; the PIN
        /// code and QoS groups below follow the same pattern for their own Set buttons.
        /// </summary>
        ContextMenuStrip cmsSetOption_2_APN = new ContextMenuStrip();

        ToolStripMenuItem tsSetOption_SetToMeter_2_APN = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_2_APN = new ToolStripMenuItem();

        bool IsShowSaveToBinFile_2_APN = false;

        ContextMenuStrip cmsSetOption_3_PIN_code = new ContextMenuStrip();

        ToolStripMenuItem tsSetOption_SetToMeter_3_PIN_code = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_3_PIN_code = new ToolStripMenuItem();

        bool IsShowSaveToBinFile_3_PIN_code = false;

        ContextMenuStrip cmsSetOption_4_quality_of_service = new ContextMenuStrip();

        ToolStripMenuItem tsSetOption_SetToMeter_4_quality_of_service = new ToolStripMenuItem();
        ToolStripMenuItem tsSetOption_SaveToBinFile_4_quality_of_service = new ToolStripMenuItem();

        bool IsShowSaveToBinFile_4_quality_of_service = false;



        /// <summary>
        /// With this constructor dlmsOper and the settings object stay null, so the read and set
        /// workers return without acting because of their null checks.
        /// </summary>
        public GPRSModemSetupForm()
            : base()
        {
            InitializeComponent();

        }

        /// <summary>
        /// InitializeComponent must run before the variant checks below because they change
        /// designer controls; the two arguments are kept for every later read and set.
        /// </summary>
        public GPRSModemSetupForm(GPRSModernSetupClass gPRSModernSetup,BLL.DLMSOperator dlms)
            : base()
        {
            this.InitializeComponent();

            this.gPRSModernSetupClass = gPRSModernSetup;

            this.dlmsOper = dlms;

            // Rose builds hide the QoS group and set the outer group's height to 125.
            // DoComponentRights runs later, on Load, and makes the group visible again if a right
            // for attribute 4 is anything other than ST_No.
            if(Global.IsRoseVersion)
            {
                gbQualityofService.Visible = false;

                gbGprsModemSetup.Height = 125;
            }
            
            if(Global.ProjectVersion == "Cepheus")
            {
                // Cepheus builds mask the PIN code with asterisks; the value is still read from
                // and written to Text in the usual way.
                this.tb_PinCode.PasswordChar = '*';
            }

        }

        private void btn_ReadAPN_Click(object sender, EventArgs e)
        {
            // The finally block makes sure Global.End runs with the same button and form even when
            // the read throws, so every Start is paired with an End.
            Global.Start(sender as Button, this);

            try
            {
                this.ReadAPN();
            }
            catch (Exception ex)
            {
                // Any exception, including one raised inside the settings object or the operator,
                // is shown as an error status instead of leaving the click handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// The settings object performs the read through the operator and reports success. Only on
        /// success is APNName copied into the box; on failure the box keeps its previous text and
        /// the operator's error message is appended to the status.
        /// </summary>
        private void ReadAPN()
        {
            if (this.gPRSModernSetupClass != null)
            {
                if (this.gPRSModernSetupClass.ReadAPN(this.dlmsOper))
                {
                    this.tb_APN.Text = this.gPRSModernSetupClass.APNName;
                    this.ShowStatusText(Const.S_ReadAPNSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadAPNFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
        }

        /// <summary>
        /// With an APN save-to-bin right, the click opens a two-item menu at the button's right
        /// edge, 5 pixels down, and the chosen item calls SetAPNClick with false or true. Without
        /// that right, it sets to the meter at once.
        /// </summary>
        private void btn_SetAPN_Click(object sender, EventArgs e)
        {
            if (this.IsShowSaveToBinFile_2_APN)
            {
                this.cmsSetOption_2_APN.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                this.SetAPNClick(false);
            }
        }

        /// <summary>
        /// Passes btn_SetAPN itself rather than a sender, so the same wrapper serves the button,
        /// both of its menu items and SetClick.
        /// </summary>
        private void SetAPNClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(this.btn_SetAPN, this);

            try
            {
                this.SetAPN(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_SetAPN, this);
            }
        }

        /// <summary>
        /// The typed text is stored in APNName before SetAPN is called, so the settings object
        /// holds it even if the set fails. The flag chooses meter or bin file and also chooses the
        /// prefix of the status message.
        /// </summary>
        private void SetAPN(bool IsDoSaveToBinFile = false)
        {
            if (this.gPRSModernSetupClass != null)
            {
                this.gPRSModernSetupClass.APNName = this.tb_APN.Text;

                if (this.gPRSModernSetupClass.SetAPN(this.dlmsOper, IsDoSaveToBinFile))
                {
                    this.ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "APN Success", en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "APN Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
        }

        /// <summary>
        /// Structured like btn_ReadAPN_Click. When btn_read_Click calls it, the sender is the
        /// bottom Read button, so that button is the one passed to Global.Start and Global.End.
        /// </summary>
        private void btn_ReadPinCode_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            try
            {
                this.ReadPINCode();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// PINCode is shown through ToString, so a stored 123 appears as "123"; leading zeros typed
        /// earlier are not restored.
        /// </summary>
        private void ReadPINCode()
        {
            if (this.gPRSModernSetupClass != null)
            {
                if (this.gPRSModernSetupClass.ReadPinCode(this.dlmsOper))
                {
                    this.tb_PinCode.Text = this.gPRSModernSetupClass.PINCode.ToString();
                    this.ShowStatusText(Const.S_ReadPinCodeSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadPinCodeFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadQuality_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);

            try
            {
                this.ReadQualityOfService();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// After a successful read, the five Default boxes are filled from DefaultQos and then the
        /// five Requested boxes from RequestQos, each number shown in decimal. On failure no box
        /// changes.
        /// </summary>
        private void ReadQualityOfService()
        {
            if (this.gPRSModernSetupClass != null)
            {
                if (this.gPRSModernSetupClass.ReadQualityOfService(this.dlmsOper))
                {
                    this.tb_DefPrec.Text = this.gPRSModernSetupClass.DefaultQos.Precedence.ToString();
                    this.tb_DefDelay.Text = this.gPRSModernSetupClass.DefaultQos.Delay.ToString();
                    this.tb_DefReli.Text = this.gPRSModernSetupClass.DefaultQos.Reliability.ToString();
                    this.tb_DefPeak.Text = this.gPRSModernSetupClass.DefaultQos.PeakThroughPut.ToString();
                    this.tb_DefMean.Text = this.gPRSModernSetupClass.DefaultQos.MeanThroughPut.ToString();

                    //requested
                    this.tb_ReqPrec.Text = this.gPRSModernSetupClass.RequestQos.Precedence.ToString();
                    this.tb_ReqDelay.Text = this.gPRSModernSetupClass.RequestQos.Delay.ToString();
                    this.tb_ReqReli.Text = this.gPRSModernSetupClass.RequestQos.Reliability.ToString();
                    this.tb_ReqPeak.Text = this.gPRSModernSetupClass.RequestQos.PeakThroughPut.ToString();
                    this.tb_ReqMean.Text = this.gPRSModernSetupClass.RequestQos.MeanThroughPut.ToString();

                    this.ShowStatusText(Const.S_ReadQualityOfServiceSucc, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadQualityOfServiceFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same menu-or-direct choice as btn_SetAPN_Click, driven by the QoS save-to-bin flag.
        /// </summary>
        private void btn_SetQuality_Click(object sender, EventArgs e)
        {
            if (this.IsShowSaveToBinFile_4_quality_of_service)
            {
                this.cmsSetOption_4_quality_of_service.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                this.SetQualityClick(false);
            }
        }

        private void SetQualityClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(this.btn_SetQuality, this);

            try
            {
                this.SetQualityOfService(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_SetQuality, this);
            }
        }

        /// <summary>
        /// Each of the ten boxes is parsed with Convert.ToByte, so each must hold a whole number
        /// from 0 to 255. An empty box throws FormatException and "300" throws OverflowException;
        /// SetQualityClick shows either as status. Fields parsed before the failing box keep their
        /// new values in DefaultQos or RequestQos, and SetQualityOfService is not called.
        /// </summary>
        private void SetQualityOfService(bool IsDoSaveToBinFile = false)
        {
            if (this.gPRSModernSetupClass != null)
            {
                this.gPRSModernSetupClass.DefaultQos.Precedence = Convert.ToByte(this.tb_DefPrec.Text);
                this.gPRSModernSetupClass.DefaultQos.Delay = Convert.ToByte(this.tb_DefDelay.Text);
                this.gPRSModernSetupClass.DefaultQos.Reliability = Convert.ToByte(this.tb_DefReli.Text);
                this.gPRSModernSetupClass.DefaultQos.PeakThroughPut = Convert.ToByte(this.tb_DefPeak.Text);
                this.gPRSModernSetupClass.DefaultQos.MeanThroughPut = Convert.ToByte(this.tb_DefMean.Text);

                //requested
                this.gPRSModernSetupClass.RequestQos.Precedence = Convert.ToByte(this.tb_ReqPrec.Text);
                this.gPRSModernSetupClass.RequestQos.Delay = Convert.ToByte(this.tb_ReqDelay.Text);
                this.gPRSModernSetupClass.RequestQos.Reliability = Convert.ToByte(this.tb_ReqReli.Text);
                this.gPRSModernSetupClass.RequestQos.PeakThroughPut = Convert.ToByte(this.tb_ReqPeak.Text);
                this.gPRSModernSetupClass.RequestQos.MeanThroughPut = Convert.ToByte(this.tb_ReqMean.Text);

                // The flag is passed on unchanged. The returned bool alone decides which status
                // appears, and on failure the operator's last error message is appended.
                if (this.gPRSModernSetupClass.SetQualityOfService(this.dlmsOper, IsDoSaveToBinFile))
                {
                    this.ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "quality of service Success", en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "quality of service Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
        }

        /// <summary>
        /// Shared KeyPress handler: the designer wires it to the PIN code box and to all ten QoS
        /// boxes, and it passes every key press to Global.CheckNumber.
        /// </summary>
        private void tb_PinCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Runs the reads in the order APN, PIN code, QoS, each only if its Read button is visible.
        /// Each read has its own try/catch, so one failing read does not stop the ones after it.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (this.btn_ReadAPN.Visible)
            {
                this.btn_ReadAPN_Click(sender, e);
            }
            if (this.btn_ReadPinCode.Visible)
            {
               this.btn_ReadPinCode_Click(sender, e);
            }
            // The QoS read also requires the group to be visible. For ST_No, DoComponentRights
            // hides only the group, not its Read button, and the Rose and Deer variant checks
            // likewise hide only the group.
            if (this.gbQualityofService.Visible && this.btn_ReadQuality.Visible)
            {
               this.btn_ReadQuality_Click(sender, e);
            }
        }

        /// <summary>
        /// When any attribute allows saving to a bin file, this opens cmsSetOption so the user
        /// picks meter or bin file; otherwise every visible set runs against the meter at once.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (this.IsShowSaveToBinFile)
            {
                this.cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                this.SetClick(false);
            }
        }

        /// <summary>
        /// With false, each attribute whose Set button is visible is set, in the order APN, PIN
        /// code, QoS. With true, an attribute also needs its own save-to-bin flag. For example,
        /// with APN at ST_AllAndSaveToBin and PIN code at ST_All, only the APN is saved and the PIN
        /// code is skipped.
        /// </summary>
        private void SetClick(bool IsDoSaveToBinFile = false)
        {
            if (IsDoSaveToBinFile)
            {
                if (this.btn_SetAPN.Visible && this.IsShowSaveToBinFile_2_APN)
                {
                    this.SetAPNClick(true);
                }
                if (this.btn_SetPinCode.Visible && this.IsShowSaveToBinFile_3_PIN_code)
                {
                    this.SetPinCodeClick(true);
                }
                if (this.gbQualityofService.Visible && this.btn_SetQuality.Visible && this.IsShowSaveToBinFile_4_quality_of_service)
                {
                    this.SetQualityClick(true);
                }
            }
            else
            {
                if (this.btn_SetAPN.Visible)
                {
                    this.SetAPNClick(false);
                }
                if (this.btn_SetPinCode.Visible)
                {
                    this.SetPinCodeClick(false);
                }
                if (this.gbQualityofService.Visible && this.btn_SetQuality.Visible)
                {
                    this.SetQualityClick(false);
                }
            }
        }

        /// <summary>
        /// PIN code counterpart of btn_SetAPN_Click, driven by the PIN code save-to-bin flag.
        /// </summary>
        private void btn_SetPinCode_Click(object sender, EventArgs e)
        {
            if (this.IsShowSaveToBinFile_3_PIN_code)
            {
                this.cmsSetOption_3_PIN_code.Show(sender as Button, (sender as Button).Size.Width, 5);
            }
            else
            {
                this.SetPinCodeClick(false);
            }
        }

        private void SetPinCodeClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(this.btn_SetPinCode, this);

            try
            {
                this.SetPinCode(IsDoSaveToBinFile);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_SetPinCode, this);
            }
        }

        /// <summary>
        /// Convert.ToUInt16 accepts 0 to 65535. An empty box throws FormatException, "70000" throws
        /// OverflowException, and "0123" becomes 123, so leading zeros are not kept. On an
        /// exception, SetPinCode on the settings object is never called.
        /// </summary>
        private void SetPinCode(bool IsDoSaveToBinFile = false)
        {
            if (this.gPRSModernSetupClass != null)
            {
                this.gPRSModernSetupClass.PINCode = Convert.ToUInt16(this.tb_PinCode.Text);

                if (this.gPRSModernSetupClass.SetPinCode(this.dlmsOper,IsDoSaveToBinFile))
                {
                    this.ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "PIN code Success", en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "PIN code Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The form does not close itself. It calls the onDelagateClose delegate when one is
        /// attached; if none is attached, Exit does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
        /// <summary>
        /// Skipped while DesignMode is true. Deer builds hide the QoS group, and the rights pass
        /// that follows can show it again. The rights pass must run before InitSetOption, since the
        /// menus are built only for flags it sets.
        /// </summary>
        private void GPRSModemSetupForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (Global.IsDeerVersion)
                {

                    gbQualityofService.Visible = false;
                }

                this.DoComponentRights();

                this.InitSetOption();
            }
        }

        /// <summary>
        /// Do component rights.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty rights list nothing changes: controls keep their designer
            // visibility and the four save-to-bin flags stay false. Otherwise the flags are
            // cleared and rebuilt. Only entries of type en_Attribute with Id 2, 3 or 4 have any
            // effect, and other Ids are ignored. A later entry for the same Id overrides the
            // visibility set by an earlier one.
            if (gPRSModernSetupClass.lstRight != null && gPRSModernSetupClass.lstRight.Count > 0)
            {
                this.IsShowSaveToBinFile = false;
                this.IsShowSaveToBinFile_2_APN = false;
                this.IsShowSaveToBinFile_3_PIN_code = false;
                this.IsShowSaveToBinFile_4_quality_of_service = false;

                // These only ever change from false to true, so the bottom Read or Set button
                // shows when at least one handled entry grants that right. If no entry grants it,
                // for instance when all are ST_No, the button is hidden.
                bool IsRead = false;
                bool IsSet = false;

                foreach (RightInfo rInfo in gPRSModernSetupClass.lstRight)
                {
                    if (en_AttrMethod.en_Attribute == rInfo.Type)
                    {
                        switch (rInfo.Id)
                        {
                            case 2: //APN
                                {
                                    switch (rInfo.Right)
                                    {
                                        // ST_All and ST_AllAndSaveToBin show the row with both
                                        // buttons; the SaveToBin variants differ only in the flags
                                        // set after this switch.
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            this.lab_APN.Visible = true;
                                            this.tb_APN.Visible = true;

                                            this.btn_ReadAPN.Visible = true;
                                            this.btn_SetAPN.Visible = true;

                                            IsRead = true;
                                            IsSet = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            this.lab_APN.Visible = true;
                                            this.tb_APN.Visible = true;

                                            this.btn_ReadAPN.Visible = true;
                                            this.btn_SetAPN.Visible = false;

                                            IsRead = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            this.lab_APN.Visible = true;
                                            this.tb_APN.Visible = true;

                                            this.btn_ReadAPN.Visible = false;
                                            this.btn_SetAPN.Visible = true;

                                            IsSet = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.lab_APN.Visible = false;
                                            this.tb_APN.Visible = false;

                                            this.btn_ReadAPN.Visible = false;
                                            this.btn_SetAPN.Visible = false;
                                            break;
                                    }
                                    // Either save-to-bin right turns on this attribute's flag and
                                    // the general flag. No later entry clears the general flag, so
                                    // one such right anywhere makes btn_Set open its menu.
                                    if(rInfo.Right == EN_ShowType.ST_AllAndSaveToBin || 
                                        rInfo.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        this.IsShowSaveToBinFile = true;
                                        this.IsShowSaveToBinFile_2_APN = true;
                                    }
                                }
                                break;
                            case 3: //PIN Code
                                {
                                    switch (rInfo.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            this.lab_PinCode.Visible = true;
                                            this.tb_PinCode.Visible = true;

                                            this.btn_ReadPinCode.Visible = true;
                                            this.btn_SetPinCode.Visible = true;

                                            IsRead = true;
                                            IsSet = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            this.lab_PinCode.Visible = true;
                                            this.tb_PinCode.Visible = true;

                                            this.btn_ReadPinCode.Visible = true;
                                            this.btn_SetPinCode.Visible = false;

                                            IsRead = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:                                    
                                            this.lab_PinCode.Visible = true;
                                            this.tb_PinCode.Visible = true;

                                            this.btn_ReadPinCode.Visible = false;
                                            this.btn_SetPinCode.Visible = true;

                                            IsSet = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.lab_PinCode.Visible = false;
                                            this.tb_PinCode.Visible = false;

                                            this.btn_ReadPinCode.Visible = false;
                                            this.btn_SetPinCode.Visible = false;
                                            break;
                                    }
                                    if (rInfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
                                        rInfo.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        this.IsShowSaveToBinFile = true;
                                        this.IsShowSaveToBinFile_3_PIN_code = true;
                                    }
                                }
                                break;
                            case 4: //quality of service
                                {
                                    switch (rInfo.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            this.gbQualityofService.Visible = true;

                                            this.btn_ReadQuality.Visible = true;
                                            this.btn_SetQuality.Visible = true;

                                            IsRead = true;
                                            IsSet = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            this.gbQualityofService.Visible = true;

                                            this.btn_ReadQuality.Visible = true;
                                            this.btn_SetQuality.Visible = false;

                                            IsRead = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            this.gbQualityofService.Visible = true;

                                            this.btn_ReadQuality.Visible = false;
                                            this.btn_SetQuality.Visible = true;

                                            IsSet = true;
                                            break;
                                        // Only the group is hidden here; its Read and Set buttons
                                        // keep their own visibility, which is why btn_read_Click
                                        // and SetClick also check the group.
                                        case EN_ShowType.ST_No:
                                            this.gbQualityofService.Visible = false;
                                            break;
                                    }
                                    if (rInfo.Right == EN_ShowType.ST_AllAndSaveToBin ||
                                        rInfo.Right == EN_ShowType.ST_SetAndSaveToBin)
                                    {
                                        this.IsShowSaveToBinFile = true;
                                        this.IsShowSaveToBinFile_4_quality_of_service = true;
                                    }
                                }
                                break;
                        }
                    }
                }

                // Worked example: APN ST_Read, PIN code ST_No and QoS ST_SetAndSaveToBin give
                // IsRead from APN and IsSet from QoS, so both buttons show. IsShowSaveToBinFile
                // and the QoS flag are true, so Set opens the menu, and Save to Bin File processes
                // only QoS.
                this.btn_read.Visible = IsRead;
                this.btn_Set.Visible = IsSet;

            }
        }


        /// <summary>
        /// Adds the two items to each menu whose flag DoComponentRights turned on, with labels from
        /// Lang.Get. A menu whose flag is false stays empty, and its button never opens it because
        /// the click handler checks the same flag.
        /// </summary>
        private void InitSetOption()
        {
            //
            //cmsSetOption
            //
            if (this.IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetOption_SetToMeter,
                this.tsSetOption_SaveToBinFile});
                this.cmsSetOption.Name = "cmsSetOption";
                this.cmsSetOption.Size = new System.Drawing.Size(423, 48);
                //
                //tsSetOption_SetToMeter
                //
                this.tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter.Text = Lang.Get("Set to Meter");
                this.tsSetOption_SetToMeter.Click += new System.EventHandler(tsSetOption_SetToMeter_Click);
                //
                //tsSetOption_SaveToBinFile
                //
                this.tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                this.tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile.Text = Lang.Get("Save to Bin File");
                this.tsSetOption_SaveToBinFile.Click += new System.EventHandler(tsSetOption_SaveToBinFile_Click);
            }

            //
            //cmsSetOption_2_APN
            //
            if (this.IsShowSaveToBinFile_2_APN)
            {
                this.cmsSetOption_2_APN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetOption_SetToMeter_2_APN,
                this.tsSetOption_SaveToBinFile_2_APN});
                this.cmsSetOption_2_APN.Name = "cmsSetOption_2_APN";
                this.cmsSetOption_2_APN.Size = new System.Drawing.Size(423, 48);
                //
                //tsSetOption_SetToMeter_2_APN
                //
                this.tsSetOption_SetToMeter_2_APN.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_2_APN.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_2_APN.Text = Lang.Get("Set to Meter");
                this.tsSetOption_SetToMeter_2_APN.Click += new System.EventHandler(tsSetOption_SetToMeter_2_APN_Click);
                //
                //tsSetOption_SaveToBinFile_2_APN
                //
                this.tsSetOption_SaveToBinFile_2_APN.Name = "tsSetOption_SaveToBinFile_2_APN";
                this.tsSetOption_SaveToBinFile_2_APN.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_2_APN.Text = Lang.Get("Save to Bin File");
                this.tsSetOption_SaveToBinFile_2_APN.Click += new System.EventHandler(tsSetOption_SaveToBinFile_2_APN_Click);
            }

            //
            //cmsSetOption_3_PIN_code
            //
            if (this.IsShowSaveToBinFile_3_PIN_code)
            {
                this.cmsSetOption_3_PIN_code.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetOption_SetToMeter_3_PIN_code,
                this.tsSetOption_SaveToBinFile_3_PIN_code});
                this.cmsSetOption_3_PIN_code.Name = "cmsSetOption_3_PIN_code";
                this.cmsSetOption_3_PIN_code.Size = new System.Drawing.Size(423, 48);
                //
                //tsSetOption_SetToMeter_3_PIN_code
                //
                this.tsSetOption_SetToMeter_3_PIN_code.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_3_PIN_code.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_3_PIN_code.Text = Lang.Get("Set to Meter");
                this.tsSetOption_SetToMeter_3_PIN_code.Click += new System.EventHandler(tsSetOption_SetToMeter_3_PIN_code_Click);
                //
                //tsSetOption_SaveToBinFile_3_PIN_code
                //
                this.tsSetOption_SaveToBinFile_3_PIN_code.Name = "tsSetOption_SaveToBinFile_3_PIN_code";
                this.tsSetOption_SaveToBinFile_3_PIN_code.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_3_PIN_code.Text = Lang.Get("Save to Bin File");
                this.tsSetOption_SaveToBinFile_3_PIN_code.Click += new System.EventHandler(tsSetOption_SaveToBinFile_3_PIN_code_Click);
            }

            //
            //cmsSetOption_4_quality_of_service
            //
            if (this.IsShowSaveToBinFile_4_quality_of_service)
            {
                this.cmsSetOption_4_quality_of_service.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsSetOption_SetToMeter_4_quality_of_service,
                this.tsSetOption_SaveToBinFile_4_quality_of_service});
                this.cmsSetOption_4_quality_of_service.Name = "cmsSetOption_4_quality_of_service";
                this.cmsSetOption_4_quality_of_service.Size = new System.Drawing.Size(423, 48);
                //
                //tsSetOption_SetToMeter_4_quality_of_service
                //
                this.tsSetOption_SetToMeter_4_quality_of_service.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_4_quality_of_service.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_4_quality_of_service.Text = Lang.Get("Set to Meter");
                this.tsSetOption_SetToMeter_4_quality_of_service.Click += new System.EventHandler(tsSetOption_SetToMeter_4_quality_of_service_Click);
                //
                //tsSetOption_SaveToBinFile_4_quality_of_service
                //
                this.tsSetOption_SaveToBinFile_4_quality_of_service.Name = "tsSetOption_SaveToBinFile_4_quality_of_service";
                this.tsSetOption_SaveToBinFile_4_quality_of_service.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_4_quality_of_service.Text = Lang.Get("Save to Bin File");
                this.tsSetOption_SaveToBinFile_4_quality_of_service.Click += new System.EventHandler(tsSetOption_SaveToBinFile_4_quality_of_service_Click);
            }

        }

        /// <summary>
        /// Set to Meter from the bottom menu: every attribute whose Set button is visible is set on
        /// the meter, whatever the save-to-bin flags.
        /// </summary>
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            this.SetClick(false);
        }

        /// <summary>
        /// Save to Bin File from the bottom menu: only attributes that are visible and have their
        /// own save-to-bin flag are saved.
        /// </summary>
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            this.SetClick(true);
        }

        /// <summary>
        /// This and the three handlers below link each per-attribute menu item to its wrapper,
        /// passing false for the meter and true for the bin file.
        /// </summary>
        private void tsSetOption_SetToMeter_2_APN_Click(object sender, EventArgs e)
        {
            this.SetAPNClick(false);
        }

        private void tsSetOption_SaveToBinFile_2_APN_Click(object sender, EventArgs e)
        {
            this.SetAPNClick(true);
        }

        private void tsSetOption_SetToMeter_3_PIN_code_Click(object sender, EventArgs e)
        {
            this.SetPinCodeClick(false);
        }

        private void tsSetOption_SaveToBinFile_3_PIN_code_Click(object sender, EventArgs e)
        {
            this.SetPinCodeClick(true);
        }

        private void tsSetOption_SetToMeter_4_quality_of_service_Click(object sender, EventArgs e)
        {
            this.SetQualityClick(false);
        }

        private void tsSetOption_SaveToBinFile_4_quality_of_service_Click(object sender, EventArgs e)
        {
            this.SetQualityClick(true);
        }
    }
}
