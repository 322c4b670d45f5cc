/*
 * A Windows Forms screen that reads and writes, over the DLMS link held by its base form, a
 * passive value and its activation time on one meter object, and an activation time on a second
 * object. Each button handler wraps one helper in Global.Start and Global.End, and turns any
 * exception into an error status line. Write helpers copy control contents into an
 * ExtendedDataClass (the Fill methods) and then call its Set method with dlmsOper. Read helpers
 * call a Read method and, on success, copy the object's property back into the control (the Show
 * methods). Only the (dlms, device) constructor creates both data objects; after the parameterless
 * one every helper finds them null and returns false without a status message.
 */
using System;
using System.Windows.Forms;

using Melsazo.DLMS;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;
using CustomDateTimeCtrl;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Relies on dlmsOper, ShowStatusText, en_state and the cb_LogicalDevice and cb_Client combos
    /// inherited from GGIForm, none of which are declared in this class.
    /// </summary>
    public class SetStandingChargeForm : SmartSet.Forms.CGI.GGIForm
    {
        /// <summary>
        /// this class store StandingCharge
        /// </summary>
        ExtendedDataClass standingChargeDataClass;

        /// <summary>
        /// this class store TariffInformation
        /// </summary>
        ExtendedDataClass tariffInfoDataClass;

        /// <summary>
        /// InitializeComponent here never assigns this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lab_ActivatePassiveValueTimeTI;
        protected System.Windows.Forms.Button btn_WriteActivatePassiveValueTimeTI;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_ActivatePassiveValueTimeTI;
        private System.Windows.Forms.Label lab_ActivatePassiveValueTime;
        protected System.Windows.Forms.Button btn_WriteActivatePassiveValueTime;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_ActivatePassiveValueTime;
        protected System.Windows.Forms.Button btn_WritePassiveValue;
        private System.Windows.Forms.TextBox tb_PassiveValue;
        private System.Windows.Forms.Label lab_PassiveValue;
        protected System.Windows.Forms.Button btn_ReadActivatePassiveValueTime;
        protected System.Windows.Forms.Button btn_ReadPassiveValue;
        protected System.Windows.Forms.Button btn_ReadActivatePassiveValueTimeTI;

        #region Init

        /// <summary>
        /// Construct
        /// </summary>
        public SetStandingChargeForm()
        {
            // Leaves standingChargeDataClass and tariffInfoDataClass null, so every Read and Write
            // helper takes its null branch and returns false.
            InitializeComponent();
        }

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="dlms"></param>
        /// <param name="device"></param>
        public SetStandingChargeForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            // Both objects wrap the same device and differ only in the fixed hex identifier
            // string. The standing charge object serves the passive value and its activation time;
            // the tariff object serves only an activation time.
            standingChargeDataClass
                = new ExtendedDataClass(device, "00003D0200FF");
            tariffInfoDataClass
                = new ExtendedDataClass(device, "00003F0101FF");
        }

        #endregion

        #region Passive Value

        private void btn_WritePassiveValue_Click(object sender, EventArgs e)
        {
            // Start is paired with End in the finally block, so End still runs when validation
            // fails, the write returns false or an exception is thrown.
            Global.Start((Button)sender, this);
            try
            {           
                // The write is attempted only when the text box is non-empty; otherwise
                // CheckValuePassiveValid has already shown a prompt and moved focus.
                if (CheckValuePassiveValid())
                {
                    WritePassiveValue();
                }          
            }
            catch (Exception ex)
            {
                // Exceptions are reported in the status bar with the error state instead of
                // leaving the Click handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Check ValuePassive Valid
        /// </summary>
        /// <returns></returns>
        private bool CheckValuePassiveValid()
        {
            // Only null or empty text is rejected; whitespace such as " " or any non-numeric text
            // passes this check.
            if (string.IsNullOrEmpty(tb_PassiveValue.Text))
            {
                // The prompt is built from the label caption, so renaming the label changes the
                // message, e.g. "Please enter Passive Value".
                DialogForm.Msg("Please enter " + lab_PassiveValue.Text);
                tb_PassiveValue.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Write ValuePassive
        /// </summary>
        /// <returns></returns>
        private bool WritePassiveValue()
        {
            // Both the data object and dlmsOper must be present; if either is null nothing is
            // sent, no status is shown and false is returned, a result the Click handler ignores.
            if (standingChargeDataClass != null
                && dlmsOper != null)
            {
                // Filling must come first because SetValuePassive is handed only dlmsOper and
                // writes whatever ValuePassive and ValuePassiveType the object holds.
                FillValuePassive();
                if (standingChargeDataClass.SetValuePassive(dlmsOper))
                {
                    ShowStatusText(Const.S_Write + lab_PassiveValue.Text + " " + Const.S_Succ);
                    return true;
                }
                // On failure the status joins the label caption with the DLMS layer's last error
                // message taken from dlmsOper.GetClassDLMS.
                ShowStatusText(Const.S_Write + lab_PassiveValue.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Fill ValuePassive
        /// </summary>
        private void FillValuePassive()
        {
            if (standingChargeDataClass != null)
            {
                standingChargeDataClass.ValuePassive = tb_PassiveValue.Text;
                // The value is stored as text and tagged Long64, so the conversion to the meter's
                // 64-bit type happens inside ExtendedDataClass, not here; a non-numeric entry
                // passes CheckValuePassiveValid and can only fail there or at the meter.
                standingChargeDataClass.ValuePassiveType = RegisterType.Long64;
            }
        }

        #endregion

        #region ActivatePassiveValueTime

        /// <summary>
        /// Unlike the passive value write, there is no input check here; whatever date the control
        /// currently shows is written.
        /// </summary>
        private void btn_WriteActivatePassiveValueTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetActivatePassiveValueTime();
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

        /// <summary>
        /// Write ActivatePassiveValueTime
        /// </summary>
        /// <returns></returns>
        private bool SetActivatePassiveValueTime()
        {
            // Only the data object is checked here, not dlmsOper as WritePassiveValue does.
            if (standingChargeDataClass != null)
            {
                // ActivatePassiveValueTime must be set before SetActivatePassiveValueTime, which
                // sends the value stored on the object.
                FillActivatePassiveValueTime();
                if (standingChargeDataClass.SetActivatePassiveValueTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Write + lab_ActivatePassiveValueTime.Text + " " + Const.S_Succ);
                    return true;
                }

                ShowStatusText(Const.S_Write + lab_ActivatePassiveValueTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            return false;
        }

        /// <summary>
        /// Fill ActivatePassiveValueTime
        /// </summary>
        private void FillActivatePassiveValueTime()
        {
            if (standingChargeDataClass != null)
            {
                // The control's date type and the DLMS date type are separate classes, so the
                // seven fields are copied one by one in the same order: year, month, day of month,
                // day of week, hour, minute, seconds.
                CustomDateTimeCtrl.CustomDateTime cdtTemp = cdt_ActivatePassiveValueTime.CustomDateTime;
                standingChargeDataClass.ActivatePassiveValueTime =
                    new Melsazo.DLMS.CustomDateTime(cdtTemp.Year, cdtTemp.Month, cdtTemp.Dayofmonth, cdtTemp.Dayofweek,
                    cdtTemp.Hour, cdtTemp.Minute, cdtTemp.Seconds);
            }
        }

        /// <summary>
        /// Same pattern as the standing charge time, but bound to the Tariff Information group box
        /// and tariffInfoDataClass.
        /// </summary>
        private void btn_WriteActivatePassiveValueTimeTI_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetActivatePassiveValueTimeTI();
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

        /// <summary>
        /// Write ActivatePassiveValueTime Of TariffInfo
        /// </summary>
        /// <returns></returns>
        private bool SetActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                // Fill precedes Set for the same reason as in SetActivatePassiveValueTime, here on
                // the tariff object.
                FillActivatePassiveValueTimeTI();
                if (tariffInfoDataClass.SetActivatePassiveValueTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Write + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Succ);
                    return true;
                }

                ShowStatusText(Const.S_Write + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            return false;
        }

        /// <summary>
        /// Fill ActivatePassiveValueTime Of TariffInfo
        /// </summary>
        private void FillActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                // Reads the TI control, not cdt_ActivatePassiveValueTime, so the two groups keep
                // independent dates.
                CustomDateTimeCtrl.CustomDateTime cdtTemp = cdt_ActivatePassiveValueTimeTI.CustomDateTime;
                tariffInfoDataClass.ActivatePassiveValueTime =
                    new Melsazo.DLMS.CustomDateTime(cdtTemp.Year, cdtTemp.Month, cdtTemp.Dayofmonth, cdtTemp.Dayofweek,
                    cdtTemp.Hour, cdtTemp.Minute, cdtTemp.Seconds);
            }
        }

        #endregion

        private void SetStandingChargeForm_Load(object sender, EventArgs e)
        {
            // Picks the first logical device and the fourth client entry (index 3) as defaults;
            // setting SelectedIndex beyond the item count throws ArgumentOutOfRangeException.
            cb_LogicalDevice.SelectedIndex = 0;
            cb_Client.SelectedIndex = 3;
        }





        /// <summary>
        /// Read counterpart of btn_WritePassiveValue_Click, with the same Start/End pairing and
        /// status reporting.
        /// </summary>
        private void btn_ReadPassiveValue_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadPassiveValue();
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


        /// <summary>
        /// Read ValuePassive
        /// </summary>
        /// <returns></returns>
        private bool ReadPassiveValue()
        {
            // Like WritePassiveValue, needs both the data object and dlmsOper, and returns false
            // quietly when either is missing.
            if (standingChargeDataClass != null
                && dlmsOper != null)
            {
                // The text box is updated only after a successful read; on failure it keeps
                // whatever the user last typed or last read.
                if (standingChargeDataClass.ReadValuePassive(dlmsOper))
                {
                    
                    ShowValuePassive();
                    ShowStatusText(Const.S_Read + lab_PassiveValue.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_PassiveValue.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Show ValuePassive
        /// </summary>
        private void ShowValuePassive()
        {
            if (standingChargeDataClass != null)
            {
                // A null ValuePassive leaves the text box unchanged rather than clearing it.
                if (standingChargeDataClass.ValuePassive != null)
                {
                    tb_PassiveValue.Text = standingChargeDataClass.ValuePassive.ToString();
                }
            }
        }

        private void btn_ReadActivatePassiveValueTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadActivatePassiveValueTime();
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



        /// <summary>
        /// Read ActivatePassiveValueTime
        /// </summary>
        /// <returns></returns>
        private bool ReadActivatePassiveValueTime()
        {
            if (standingChargeDataClass != null)
            {
                // On success the control is refreshed before the status line, so the displayed
                // date and the success message appear together.
                if (standingChargeDataClass.ReadActivatePassiveValueTime(dlmsOper))
                {
                    ShowActivatePassiveValueTime();
                    ShowStatusText(Const.S_Read + lab_ActivatePassiveValueTime.Text + " " + Const.S_Succ);
                    return true;
                }

                ShowStatusText(Const.S_Read + lab_ActivatePassiveValueTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            return false;
        }

        /// <summary>
        /// Show Event ActivatePassiveValueTime
        /// </summary>
        private void ShowActivatePassiveValueTime()
        {
            if (standingChargeDataClass != null)
            {
                // Reverse of FillActivatePassiveValueTime: the DLMS date is rebuilt field by field
                // as the control's type and assigned back, replacing the shown date.
                Melsazo.DLMS.CustomDateTime cdt = standingChargeDataClass.ActivatePassiveValueTime;
                CustomDateTimeCtrl.CustomDateTime cdtCtrl = new CustomDateTimeCtrl.CustomDateTime(
                    cdt.Year, cdt.Month, cdt.Dayofmonth, cdt.Dayofweek, cdt.Hour, cdt.Minute, cdt.Seconds);

                cdt_ActivatePassiveValueTime.CustomDateTime = cdtCtrl;
            }

        }

        private void btn_ReadActivatePassiveValueTimeTI_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Reads only the tariff object's activation time; the standing charge values are
                // untouched.
                ReadActivatePassiveValueTimeTI();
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

        /// <summary>
        /// Read ActivatePassiveValueTime of TariffInformation
        /// </summary>
        /// <returns></returns>
        private bool ReadActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                // As with the standing charge read, dlmsOper is not checked before the call.
                if (tariffInfoDataClass.ReadActivatePassiveValueTime(dlmsOper))
                {
                    ShowActivatePassiveValueTimeTI();
                    ShowStatusText(Const.S_Read + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Succ);
                    return true;
                }

                ShowStatusText(Const.S_Read + lab_ActivatePassiveValueTimeTI.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            return false;
        }

        /// <summary>
        /// Show Event ActivatePassiveValueTime of TariffInformation class
        /// </summary>
        private void ShowActivatePassiveValueTimeTI()
        {
            if (tariffInfoDataClass != null)
            {
                // Same seven-field conversion as ShowActivatePassiveValueTime, reading each field
                // through the tariffInfoDataClass property.
                CustomDateTimeCtrl.CustomDateTime cdt = new CustomDateTimeCtrl.CustomDateTime(
                    tariffInfoDataClass.ActivatePassiveValueTime.Year,
                    tariffInfoDataClass.ActivatePassiveValueTime.Month,
                    tariffInfoDataClass.ActivatePassiveValueTime.Dayofmonth,
                    tariffInfoDataClass.ActivatePassiveValueTime.Dayofweek,
                    tariffInfoDataClass.ActivatePassiveValueTime.Hour,
                    tariffInfoDataClass.ActivatePassiveValueTime.Minute,
                    tariffInfoDataClass.ActivatePassiveValueTime.Seconds);

                cdt_ActivatePassiveValueTimeTI.CustomDateTime = cdt;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the controls added to the form are
            // left to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the Standing Charge group (passive value text box and activation time control,
        /// each with Read and Write buttons) and the Tariff Information group (activation time
        /// only), adds both to tabPage1 and resizes some base controls. Click handlers and the Load
        /// handler are wired here, and the Suspend/Resume layout pairs keep the inherited
        /// containers from laying out repeatedly while controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ReadActivatePassiveValueTime = new System.Windows.Forms.Button();
            this.btn_ReadPassiveValue = new System.Windows.Forms.Button();
            this.tb_PassiveValue = new System.Windows.Forms.TextBox();
            this.lab_PassiveValue = new System.Windows.Forms.Label();
            this.lab_ActivatePassiveValueTime = new System.Windows.Forms.Label();
            this.btn_WriteActivatePassiveValueTime = new System.Windows.Forms.Button();
            this.cdt_ActivatePassiveValueTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.btn_WritePassiveValue = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_ReadActivatePassiveValueTimeTI = new System.Windows.Forms.Button();
            this.lab_ActivatePassiveValueTimeTI = new System.Windows.Forms.Label();
            this.btn_WriteActivatePassiveValueTimeTI = new System.Windows.Forms.Button();
            this.cdt_ActivatePassiveValueTimeTI = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_Header.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Text = "Set Standing Charge";
            this.tabPage1.Controls.SetChildIndex(this.gb_Header, 0);
            this.tabPage1.Controls.SetChildIndex(this.groupBox2, 0);
            this.tabPage1.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_ReadActivatePassiveValueTime);
            this.groupBox1.Controls.Add(this.btn_ReadPassiveValue);
            this.groupBox1.Controls.Add(this.tb_PassiveValue);
            this.groupBox1.Controls.Add(this.lab_PassiveValue);
            this.groupBox1.Controls.Add(this.lab_ActivatePassiveValueTime);
            this.groupBox1.Controls.Add(this.btn_WriteActivatePassiveValueTime);
            this.groupBox1.Controls.Add(this.cdt_ActivatePassiveValueTime);
            this.groupBox1.Controls.Add(this.btn_WritePassiveValue);
            this.groupBox1.Location = new System.Drawing.Point(36, 145);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 167);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Standing Charge";
            // 
            // btn_ReadActivatePassiveValueTime
            // 
            this.btn_ReadActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadActivatePassiveValueTime.Location = new System.Drawing.Point(389, 126);
            this.btn_ReadActivatePassiveValueTime.Name = "btn_ReadActivatePassiveValueTime";
            this.btn_ReadActivatePassiveValueTime.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadActivatePassiveValueTime.TabIndex = 36;
            this.btn_ReadActivatePassiveValueTime.Text = "Read";
            this.btn_ReadActivatePassiveValueTime.UseVisualStyleBackColor = true;
            this.btn_ReadActivatePassiveValueTime.Click += new System.EventHandler(this.btn_ReadActivatePassiveValueTime_Click);
            // 
            // btn_ReadPassiveValue
            // 
            this.btn_ReadPassiveValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadPassiveValue.Location = new System.Drawing.Point(389, 58);
            this.btn_ReadPassiveValue.Name = "btn_ReadPassiveValue";
            this.btn_ReadPassiveValue.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadPassiveValue.TabIndex = 35;
            this.btn_ReadPassiveValue.Text = "Read";
            this.btn_ReadPassiveValue.UseVisualStyleBackColor = true;
            this.btn_ReadPassiveValue.Click += new System.EventHandler(this.btn_ReadPassiveValue_Click);
            // 
            // tb_PassiveValue
            // 
            this.tb_PassiveValue.Location = new System.Drawing.Point(66, 61);
            this.tb_PassiveValue.Name = "tb_PassiveValue";
            this.tb_PassiveValue.Size = new System.Drawing.Size(306, 22);
            this.tb_PassiveValue.TabIndex = 34;
            // 
            // lab_PassiveValue
            // 
            this.lab_PassiveValue.AutoSize = true;
            this.lab_PassiveValue.Location = new System.Drawing.Point(26, 33);
            this.lab_PassiveValue.Name = "lab_PassiveValue";
            this.lab_PassiveValue.Size = new System.Drawing.Size(89, 16);
            this.lab_PassiveValue.TabIndex = 33;
            this.lab_PassiveValue.Text = "Passive Value";
            // 
            // lab_ActivatePassiveValueTime
            // 
            this.lab_ActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_ActivatePassiveValueTime.AutoSize = true;
            this.lab_ActivatePassiveValueTime.Location = new System.Drawing.Point(26, 96);
            this.lab_ActivatePassiveValueTime.Name = "lab_ActivatePassiveValueTime";
            this.lab_ActivatePassiveValueTime.Size = new System.Drawing.Size(171, 16);
            this.lab_ActivatePassiveValueTime.TabIndex = 30;
            this.lab_ActivatePassiveValueTime.Text = "Activate Passive Value Time";
            // 
            // btn_WriteActivatePassiveValueTime
            // 
            this.btn_WriteActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_WriteActivatePassiveValueTime.Location = new System.Drawing.Point(470, 126);
            this.btn_WriteActivatePassiveValueTime.Name = "btn_WriteActivatePassiveValueTime";
            this.btn_WriteActivatePassiveValueTime.Size = new System.Drawing.Size(75, 29);
            this.btn_WriteActivatePassiveValueTime.TabIndex = 32;
            this.btn_WriteActivatePassiveValueTime.Text = "Write";
            this.btn_WriteActivatePassiveValueTime.UseVisualStyleBackColor = true;
            this.btn_WriteActivatePassiveValueTime.Click += new System.EventHandler(this.btn_WriteActivatePassiveValueTime_Click);
            // 
            // cdt_ActivatePassiveValueTime
            // 
            this.cdt_ActivatePassiveValueTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cdt_ActivatePassiveValueTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_ActivatePassiveValueTime.IsPersian = false;
            this.cdt_ActivatePassiveValueTime.Location = new System.Drawing.Point(47, 116);
            this.cdt_ActivatePassiveValueTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_ActivatePassiveValueTime.MaxDay = 31;
            this.cdt_ActivatePassiveValueTime.Name = "cdt_ActivatePassiveValueTime";
            this.cdt_ActivatePassiveValueTime.ShowDay = true;
            this.cdt_ActivatePassiveValueTime.ShowMonth = true;
            this.cdt_ActivatePassiveValueTime.ShowWeek = true;
            this.cdt_ActivatePassiveValueTime.ShowYear = true;
            this.cdt_ActivatePassiveValueTime.Size = new System.Drawing.Size(325, 38);
            this.cdt_ActivatePassiveValueTime.TabIndex = 31;
            this.cdt_ActivatePassiveValueTime.YearCount = 90;
            this.cdt_ActivatePassiveValueTime.YearStart = 2010;
            // 
            // btn_WritePassiveValue
            // 
            this.btn_WritePassiveValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WritePassiveValue.Location = new System.Drawing.Point(470, 58);
            this.btn_WritePassiveValue.Name = "btn_WritePassiveValue";
            this.btn_WritePassiveValue.Size = new System.Drawing.Size(75, 29);
            this.btn_WritePassiveValue.TabIndex = 29;
            this.btn_WritePassiveValue.Text = "Write";
            this.btn_WritePassiveValue.UseVisualStyleBackColor = true;
            this.btn_WritePassiveValue.Click += new System.EventHandler(this.btn_WritePassiveValue_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.btn_ReadActivatePassiveValueTimeTI);
            this.groupBox2.Controls.Add(this.lab_ActivatePassiveValueTimeTI);
            this.groupBox2.Controls.Add(this.btn_WriteActivatePassiveValueTimeTI);
            this.groupBox2.Controls.Add(this.cdt_ActivatePassiveValueTimeTI);
            this.groupBox2.Location = new System.Drawing.Point(36, 330);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(570, 114);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tariff Information";
            // 
            // btn_ReadActivatePassiveValueTimeTI
            // 
            this.btn_ReadActivatePassiveValueTimeTI.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadActivatePassiveValueTimeTI.Location = new System.Drawing.Point(389, 68);
            this.btn_ReadActivatePassiveValueTimeTI.Name = "btn_ReadActivatePassiveValueTimeTI";
            this.btn_ReadActivatePassiveValueTimeTI.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadActivatePassiveValueTimeTI.TabIndex = 29;
            this.btn_ReadActivatePassiveValueTimeTI.Text = "Read";
            this.btn_ReadActivatePassiveValueTimeTI.UseVisualStyleBackColor = true;
            this.btn_ReadActivatePassiveValueTimeTI.Click += new System.EventHandler(this.btn_ReadActivatePassiveValueTimeTI_Click);
            // 
            // lab_ActivatePassiveValueTimeTI
            // 
            this.lab_ActivatePassiveValueTimeTI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_ActivatePassiveValueTimeTI.AutoSize = true;
            this.lab_ActivatePassiveValueTimeTI.Location = new System.Drawing.Point(26, 28);
            this.lab_ActivatePassiveValueTimeTI.Name = "lab_ActivatePassiveValueTimeTI";
            this.lab_ActivatePassiveValueTimeTI.Size = new System.Drawing.Size(171, 16);
            this.lab_ActivatePassiveValueTimeTI.TabIndex = 26;
            this.lab_ActivatePassiveValueTimeTI.Text = "Activate Passive Value Time";
            // 
            // btn_WriteActivatePassiveValueTimeTI
            // 
            this.btn_WriteActivatePassiveValueTimeTI.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WriteActivatePassiveValueTimeTI.Location = new System.Drawing.Point(470, 68);
            this.btn_WriteActivatePassiveValueTimeTI.Name = "btn_WriteActivatePassiveValueTimeTI";
            this.btn_WriteActivatePassiveValueTimeTI.Size = new System.Drawing.Size(75, 29);
            this.btn_WriteActivatePassiveValueTimeTI.TabIndex = 28;
            this.btn_WriteActivatePassiveValueTimeTI.Text = "Write";
            this.btn_WriteActivatePassiveValueTimeTI.UseVisualStyleBackColor = true;
            this.btn_WriteActivatePassiveValueTimeTI.Click += new System.EventHandler(this.btn_WriteActivatePassiveValueTimeTI_Click);
            // 
            // cdt_ActivatePassiveValueTimeTI
            // 
            this.cdt_ActivatePassiveValueTimeTI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cdt_ActivatePassiveValueTimeTI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_ActivatePassiveValueTimeTI.IsPersian = false;
            this.cdt_ActivatePassiveValueTimeTI.Location = new System.Drawing.Point(47, 58);
            this.cdt_ActivatePassiveValueTimeTI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_ActivatePassiveValueTimeTI.MaxDay = 31;
            this.cdt_ActivatePassiveValueTimeTI.Name = "cdt_ActivatePassiveValueTimeTI";
            this.cdt_ActivatePassiveValueTimeTI.ShowDay = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowMonth = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowWeek = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowYear = true;
            this.cdt_ActivatePassiveValueTimeTI.Size = new System.Drawing.Size(325, 38);
            this.cdt_ActivatePassiveValueTimeTI.TabIndex = 27;
            this.cdt_ActivatePassiveValueTimeTI.YearCount = 90;
            this.cdt_ActivatePassiveValueTimeTI.YearStart = 2010;
            // 
            // SetStandingChargeForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "SetStandingChargeForm";
            this.Load += new System.EventHandler(this.SetStandingChargeForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.gb_Header.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
