/*
 * Shows one demand register in a fixed-layout panel and reads it from the meter when asked. The
 * constructor stores the register and the DLMS operator before building the controls, because the
 * title is taken from the register. A read can be started by the Read button or called by a
 * hosting form. It fetches the register, copies its values into the text boxes and shows a pass or
 * fail icon. It then reads the meter clock to fill the Duration box. Progress and errors go out
 * through one status delegate, which the DelegateRecvState property also hands to the register.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The panel is 642 by 170 and holds one group box that fills it; every value control sits
    /// inside that group, and an exporting form finds it by the name gb_DemandRegister.
    /// </summary>
    public class DemandRegisterReadDurationPanel : Panel
    {
        /// <summary>
        /// Register shown and read by the panel; when it is null the title stays "Title", reads do
        /// nothing and no values are filled in.
        /// </summary>
        private DemandRegisterClass demandRegisterClass;
        /// <summary>
        /// Connection used for both the register read and the clock read; it is passed in, not
        /// created here.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Receives status messages, and ShowStatusText drops them while it is null. Assigning this
        /// field directly does not forward the handler to the register, unlike the
        /// DelegateRecvState property.
        /// </summary>
        public DelegateRecvState onDelegateRecState;
        private GroupBox gb_DemandRegister;
        private Label lab_Title;
        private Label lab_CurrentAverageValue;
        private TextBox tb_CurrentAverageValue;
        private TextBox tb_Status;
        private Label lab_Status;
        private Label lab_Unit2;
        private TextBox tb_LastAverageValue;
        private Label lab_LastAverageValue;
        private Label lab_Unit1;
        private TextBox tb_StartTimeCurrent;
        private Label lab_StartTimeCurrent;
        private TextBox tb_CaptureTime;
        private Label lab_CaptureTime;
        private Label lab_NumberOfPeriods;
        private TextBox tb_Period;
        private Label lab_Period;
        private Label lab_Second;
        private TextBox tb_NumberOfPeriods;
        private Button btn_ReadI;
        private PictureBox pb_Pass;
        private PictureBox pb_Fail;
        private GroupBox gb_CanSet;
        private GroupBox gb_Action;
        private Label lab_Duration;
        /// <summary>
        /// Public, unlike the other value boxes; holds the minute value computed by ReadDuration,
        /// or 0 when that read does not succeed.
        /// </summary>
        public TextBox tb_Duration;

        /// <summary>
        /// Both fields must be set before InitInterface runs, since it reads demandRegisterClass to
        /// build the title's name and text.
        /// </summary>
        public DemandRegisterReadDurationPanel(DemandRegisterClass DemandRegisterClass, BLL.DLMSOperator DLMSOperator)
        {
            demandRegisterClass = DemandRegisterClass;
            dlmsOper = DLMSOperator;
            InitInterface();
        }

        /// <summary>
        /// Setting this points the panel and its register at the same handler, so messages raised
        /// inside the register's own read reach the same status display as the panel's messages.
        /// </summary>
        public DelegateRecvState DelegateRecvState
        {
            get { return onDelegateRecState; }
            set
            {
                onDelegateRecState = value;

                // With a null register only the panel's own field is set.
                if (demandRegisterClass != null)
                {
                    demandRegisterClass.onDelegateRecState = value;
                }
            }
        }

        /// <summary>
        /// Builds the controls in code: it creates them all, adds them to the group box, then sets
        /// each one's position, size and tab order.
        /// </summary>
        private void InitInterface()
        {
            this.gb_DemandRegister = new System.Windows.Forms.GroupBox();
            this.lab_Title = new System.Windows.Forms.Label();
            this.lab_CurrentAverageValue = new System.Windows.Forms.Label();
            this.tb_CurrentAverageValue = new System.Windows.Forms.TextBox();
            this.tb_Status = new System.Windows.Forms.TextBox();
            this.lab_Status = new System.Windows.Forms.Label();
            this.lab_Unit2 = new System.Windows.Forms.Label();
            this.tb_LastAverageValue = new System.Windows.Forms.TextBox();
            this.lab_LastAverageValue = new System.Windows.Forms.Label();
            this.lab_Unit1 = new System.Windows.Forms.Label();
            this.tb_StartTimeCurrent = new System.Windows.Forms.TextBox();
            this.lab_StartTimeCurrent = new System.Windows.Forms.Label();
            this.tb_CaptureTime = new System.Windows.Forms.TextBox();
            this.lab_CaptureTime = new System.Windows.Forms.Label();
            this.lab_NumberOfPeriods = new System.Windows.Forms.Label();
            this.tb_Period = new System.Windows.Forms.TextBox();
            this.lab_Period = new System.Windows.Forms.Label();
            this.lab_Second = new System.Windows.Forms.Label();
            this.tb_NumberOfPeriods = new System.Windows.Forms.TextBox();
            this.lab_Duration = new System.Windows.Forms.Label();
            this.tb_Duration = new System.Windows.Forms.TextBox();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.Size = new System.Drawing.Size(642, 170);
            this.Controls.Add(this.gb_DemandRegister);
            // gb_Action is added only when Global.IsRoseVersion is false; the flag is read once
            // here, so changing it later does not change an existing panel.
            if (!Global.IsRoseVersion)
            {
                this.gb_DemandRegister.Controls.Add(this.gb_Action);
            }
            this.gb_DemandRegister.Controls.Add(this.gb_CanSet);
            this.gb_DemandRegister.Controls.Add(this.pb_Pass);
            this.gb_DemandRegister.Controls.Add(this.pb_Fail);
            this.gb_DemandRegister.Controls.Add(this.btn_ReadI);
            this.gb_DemandRegister.Controls.Add(this.tb_Duration);
            this.gb_DemandRegister.Controls.Add(this.lab_Duration);
            this.gb_DemandRegister.Controls.Add(this.tb_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.lab_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.tb_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.lab_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.tb_Status);
            this.gb_DemandRegister.Controls.Add(this.lab_Status);
            this.gb_DemandRegister.Controls.Add(this.tb_NumberOfPeriods);
            this.gb_DemandRegister.Controls.Add(this.lab_NumberOfPeriods);
            this.gb_DemandRegister.Controls.Add(this.tb_Period);
            this.gb_DemandRegister.Controls.Add(this.lab_Period);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit2);
            this.gb_DemandRegister.Controls.Add(this.tb_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit1);
            this.gb_DemandRegister.Controls.Add(this.tb_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Title);
            this.gb_DemandRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DemandRegister.Location = new System.Drawing.Point(0, 0);
            this.gb_DemandRegister.Name = "gb_DemandRegister";
            this.gb_DemandRegister.Size = new System.Drawing.Size(642, 162);
            this.gb_DemandRegister.TabIndex = 0;
            this.gb_DemandRegister.TabStop = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(400, 137);
            // pb_Pass and pb_Fail share the point (400, 137); SetImageStatus shows at most one of
            // them, and both start hidden.
            this.pb_Pass.Name = "pb_Pass";
            // The icon is loaded from the img folder under the application base directory while
            // the panel is built; the Bitmap constructor throws if the file cannot be found, so
            // construction fails without it.
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/" + "pass.ico");
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 23;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Location = new System.Drawing.Point(400, 137);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/" + "fail.ico");
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 23;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(508, 137);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);
            // 
            // tb_Duration
            // 
            this.tb_Duration.Location = new System.Drawing.Point(167, 132);
            this.tb_Duration.Name = "tb_Duration";
            this.tb_Duration.Size = new System.Drawing.Size(147, 22);
            this.tb_Duration.TabIndex = 14;
            // Only the Duration, Start Time Current and Capture Time boxes get this Arial 9pt
            // font; the other boxes keep the inherited font.
            this.tb_Duration.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            // 
            // lab_Duration
            // 
            this.lab_Duration.AutoSize = true;
            this.lab_Duration.Location = new System.Drawing.Point(23, 135);
            this.lab_Duration.Name = "lab_Duration";
            this.lab_Duration.Size = new System.Drawing.Size(118, 16);
            this.lab_Duration.TabIndex = 13;
            this.lab_Duration.Text = "Duration:";
            // 
            // tb_StartTimeCurrent
            // 
            this.tb_StartTimeCurrent.Location = new System.Drawing.Point(167, 107);
            this.tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            this.tb_StartTimeCurrent.Size = new System.Drawing.Size(147, 22);
            this.tb_StartTimeCurrent.TabIndex = 12;
            this.tb_StartTimeCurrent.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            // 
            // lab_StartTimeCurrent
            // 
            this.lab_StartTimeCurrent.AutoSize = true;
            this.lab_StartTimeCurrent.Location = new System.Drawing.Point(23, 110);
            this.lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            this.lab_StartTimeCurrent.Size = new System.Drawing.Size(118, 16);
            this.lab_StartTimeCurrent.TabIndex = 11;
            this.lab_StartTimeCurrent.Text = "Start Time Current:";
            // 
            // tb_CaptureTime
            // 
            this.tb_CaptureTime.Location = new System.Drawing.Point(167, 82);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.Size = new System.Drawing.Size(147, 22);
            this.tb_CaptureTime.TabIndex = 10;
            this.tb_CaptureTime.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.lab_CaptureTime.Location = new System.Drawing.Point(23, 85);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new System.Drawing.Size(89, 16);
            this.lab_CaptureTime.TabIndex = 9;
            this.lab_CaptureTime.Text = "Capture Time:";
            // 
            // tb_Status
            // 
            this.tb_Status.Location = new System.Drawing.Point(480, 32);
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.Size = new System.Drawing.Size(100, 22);
            this.tb_Status.TabIndex = 8;
            // 
            // lab_Status
            // 
            this.lab_Status.AutoSize = true;
            this.lab_Status.Location = new System.Drawing.Point(350, 35);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(140, 16);
            this.lab_Status.TabIndex = 7;
            this.lab_Status.Text = "Status:";
            // 
            // tb_NumberOfPeriods
            // 
            this.tb_NumberOfPeriods.Location = new System.Drawing.Point(353, 105);
            this.tb_NumberOfPeriods.Name = "tb_NumberOfPeriods";
            this.tb_NumberOfPeriods.Size = new System.Drawing.Size(220, 22);
            this.tb_NumberOfPeriods.TabIndex = 16;
            // Both period boxes filter keystrokes through the same handler chain.
            this.tb_NumberOfPeriods.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_NumberOfPeriods_KeyPress);
            // 
            // lab_NumberOfPeriods
            // 
            this.lab_NumberOfPeriods.AutoSize = true;
            this.lab_NumberOfPeriods.Location = new System.Drawing.Point(350, 85);
            this.lab_NumberOfPeriods.Name = "lab_NumberOfPeriods";
            this.lab_NumberOfPeriods.Size = new System.Drawing.Size(140, 20);
            this.lab_NumberOfPeriods.TabIndex = 15;
            this.lab_NumberOfPeriods.Text = "Number Of Periods:";
            // 
            // tb_Period
            // 
            this.tb_Period.Location = new System.Drawing.Point(480, 57);
            this.tb_Period.Name = "tb_Period";
            this.tb_Period.Size = new System.Drawing.Size(100, 22);
            this.tb_Period.TabIndex = 14;
            this.tb_Period.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
            // 
            // lab_Period
            // 
            this.lab_Period.AutoSize = true;
            this.lab_Period.Location = new System.Drawing.Point(350, 60);
            this.lab_Period.Name = "lab_Period";
            this.lab_Period.Size = new System.Drawing.Size(140, 20);
            this.lab_Period.TabIndex = 13;
            this.lab_Period.Text = "Period(sec):";
            // 
            // lab_Unit2
            // 
            this.lab_Unit2.AutoSize = true;
            this.lab_Unit2.Location = new System.Drawing.Point(282, 60);
            this.lab_Unit2.Name = "lab_Unit2";
            // The unit labels start empty with zero size; AutoSize grows them once
            // ShowDemandRegister writes the unit text.
            this.lab_Unit2.Size = new System.Drawing.Size(0, 16);
            this.lab_Unit2.TabIndex = 6;
            // 
            // tb_LastAverageValue
            // 
            this.tb_LastAverageValue.Location = new System.Drawing.Point(205, 57);
            this.tb_LastAverageValue.Name = "tb_LastAverageValue";
            this.tb_LastAverageValue.Size = new System.Drawing.Size(108, 22);
            this.tb_LastAverageValue.TabIndex = 5;
            // 
            // lab_LastAverageValue
            // 
            this.lab_LastAverageValue.AutoSize = true;
            this.lab_LastAverageValue.Location = new System.Drawing.Point(23, 60);
            this.lab_LastAverageValue.Name = "lab_LastAverageValue";
            this.lab_LastAverageValue.Size = new System.Drawing.Size(124, 16);
            this.lab_LastAverageValue.TabIndex = 4;
            this.lab_LastAverageValue.Text = "Last Average Value:";
            // 
            // lab_Unit1
            // 
            this.lab_Unit1.AutoSize = true;
            this.lab_Unit1.Location = new System.Drawing.Point(282, 35);
            this.lab_Unit1.Name = "lab_Unit1";
            this.lab_Unit1.Size = new System.Drawing.Size(0, 16);
            this.lab_Unit1.TabIndex = 3;
            // 
            // tb_CurrentAverageValue
            // 
            this.tb_CurrentAverageValue.Location = new System.Drawing.Point(205, 32);
            this.tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            this.tb_CurrentAverageValue.Size = new System.Drawing.Size(108, 22);
            this.tb_CurrentAverageValue.TabIndex = 2;
            // 
            // lab_CurrentAverageValue
            // 
            this.lab_CurrentAverageValue.AutoSize = true;
            this.lab_CurrentAverageValue.Location = new System.Drawing.Point(23, 35);
            this.lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            this.lab_CurrentAverageValue.Size = new System.Drawing.Size(141, 16);
            this.lab_CurrentAverageValue.TabIndex = 1;
            this.lab_CurrentAverageValue.Text = "Current Average Value:";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            // The title is the only bold control in the panel.
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lab_Title.Location = new System.Drawing.Point(23, 12);
            // The register's OBIS code is appended to the name below when there is a register.
            // The name keeps the "lab_Title" prefix, but
            // Controls.Find in the export form searches for the exact key "lab_Title".
            this.lab_Title.Name = "lab_Title_";
            this.lab_Title.Size = new System.Drawing.Size(36, 16);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Text = "Title";
            // With a register, the name gets the raw oBis value appended and the text becomes the
            // register name followed by the OBIS code from Hex2OBISCode in brackets. Without one
            // the text stays "Title", which the export in DemandRegisterSimpleForm checks for.
            if (demandRegisterClass != null)
            {
                this.lab_Title.Name += demandRegisterClass.oBis;
                this.lab_Title.Text=demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
        }

        /// <summary>
        /// Forwards to tb_Period_KeyPress so both boxes share one input rule.
        /// </summary>
        private void tb_NumberOfPeriods_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tb_Period_KeyPress(sender, e);
        }

        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Which keys are accepted is left to Global.CheckNumber, which gets the original
            // sender and event args.
            Global.CheckNumber(sender, e);
        }
        /// <summary>
        /// Disables the clicked button and shows a wait cursor for the whole read. Any exception
        /// becomes an error status message, and the finally block restores the cursor and
        /// re-enables the button even then. The read runs synchronously on the UI thread, so the
        /// panel does not respond until it returns.
        /// </summary>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ReadDemandRegister();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// Public so a hosting form can trigger the read of each panel in turn; nothing happens for
        /// a null register.
        /// </summary>
        public void ReadDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                // The message embeds the title text, so it carries the OBIS code when the title
                // was built from a register.
                ShowStatusText("Read " + lab_Title.Text + " ......", en_state.en_tip);
                if (demandRegisterClass.Read(dlmsOper))
                {
                    ShowStatusText("Read " + lab_Title.Text + " Success.", en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read " + lab_Title.Text + " Failed.", en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }
                // Runs after a failed read too, so the boxes then show whatever the register
                // object already holds; the clock read that follows also uses that Period value.
                ShowDemandRegister();

                //读取Duration
                ReadDuration();
            }
        }

        /// <summary>
        /// Reads the meter clock through DLMS interface class 8, attribute 2, at the logical name
        /// given. It sets tb_Duration to the clock's minute modulo the register period in minutes.
        /// For example, with Period 900, 900 / 60 is 15, and at minute 37 the box shows 37 % 15 =
        /// 7; with Period 3600 the divisor is 60 and the box shows 37.
        /// </summary>
        private void ReadDuration()
        {
            try
            {
                // A new item is built on every call, so no clock value is kept between reads.
                DataItem dataItem = new DataItem("Meter Clock", "0.0.1.0.0.255",8, 2, RegisterType.Undefined, "");
                if (dataItem.Read(dlmsOper, false))
                {
                    // The cast expects the read value to be a CustomDateTime; any other type
                    // throws and the catch below writes 0.
                    CustomDateTime customDateTime=(CustomDateTime)dataItem.Value;

                    tb_Duration.Text = ((Convert.ToInt32(customDateTime.Minute) % (demandRegisterClass.Period / 60)).ToString());
                }
                else
                {
                    // A failed clock read shows 0 rather than leaving the previous value in the
                    // box.
                    tb_Duration.Text = "0";
                }
            }
            catch
            {
                // Any exception here, such as a cast or conversion failure, ends as 0 in the box
                // and never reaches the button handler's error message.
                tb_Duration.Text = "0";
            }
        }
        /// <summary>
        /// Copies the values already held by the register into the boxes; it does not communicate
        /// with the meter.
        /// </summary>
        private void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                tb_CurrentAverageValue.Text = demandRegisterClass.CurrentAverageValue.ToString();
                tb_LastAverageValue.Text= demandRegisterClass.LastAverageValue.ToString();
                // Both unit labels get the same unit text, looked up through Lang.Get.
                lab_Unit1.Text=Lang.Get(demandRegisterClass.Unit);
                lab_Unit2.Text = Lang.Get(demandRegisterClass.Unit);
                // A null Status leaves the box's previous text in place.
                if (demandRegisterClass.Status!=null)
                {
                    tb_Status.Text = demandRegisterClass.Status.ToString();
                }
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.CaptureTime);
                tb_StartTimeCurrent.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.StartTimeCurrent);
                // Period and NumberOfPeriods are shown in editable boxes, but nothing in this
                // panel writes them back to the register.
                tb_Period.Text = demandRegisterClass.Period.ToString();
                tb_NumberOfPeriods.Text = demandRegisterClass.NumberOfPeriods.ToString();
            }
        }

        /// <summary>
        /// Shows the fail icon only for en_error and the pass icon only for en_normal; any other
        /// state, such as en_tip, hides both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = en_state == en_state.en_error;
            pb_Pass.Visible = en_state == en_state.en_normal;
        }

        /// <summary>
        /// All status output goes through the delegate; with none set, the messages are dropped.
        /// </summary>
        private void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }
    }
}
