/*
 * Builds a Windows Forms panel that reads one demand register object from a meter over a
 * DLMSOperator connection and shows its attributes in text boxes. The constructor stores the
 * DemandRegisterClass and the operator, then lays out every child control in code. Clicking Read
 * calls ReadDemandRegister, which has the register object read itself and reports progress through
 * the DelegateRecvState callback. It then shows a pass or fail icon and copies the register's
 * values into the boxes. Setting the callback through the property shares it with the register
 * object, so the panel and the register report status to one receiver.
 */
using SmartSet.Common;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One panel per register object. The panel keeps no values of its own and refreshes every box
    /// from demandRegisterClass after each read.
    /// </summary>
    public class DemandRegisterReadPanel : Panel
    {
        /// <summary>
        /// Register whose Read call fills the values shown here. When it is null,
        /// ReadDemandRegister and ShowDemandRegister return without doing anything.
        /// </summary>
        private DemandRegisterClass demandRegisterClass;
        /// <summary>
        /// Connection passed to demandRegisterClass.Read. The panel never calls it directly.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Receives (message, state) pairs for status display, and null drops them. Assigning this
        /// field directly does not pass the callback on to demandRegisterClass, while the
        /// DelegateRecvState property does.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState;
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
        /// <summary>
        /// pb_Pass and pb_Fail sit at the same location, and SetImageStatus shows at most one of
        /// them.
        /// </summary>
        private PictureBox pb_Pass;
        private PictureBox pb_Fail;
        private GroupBox gb_CanSet;
        private GroupBox gb_Action;

        /// <summary>
        /// Setting this also copies the callback onto the register object, so messages raised
        /// inside its Read reach the same receiver. If the register is null, only the panel keeps
        /// it.
        /// </summary>
        public Common.Forms.DelegateRecvState DelegateRecvState
        {
            get { return onDelegateRecState; }
            set
            {
                onDelegateRecState = value;
                if (demandRegisterClass != null)
                {
                    demandRegisterClass.onDelegateRecState = value;
                }
            }
        }

        /// <summary>
        /// Both references are stored before InitInterface runs, because InitInterface reads
        /// demandRegisterClass to build the title.
        /// </summary>
        public DemandRegisterReadPanel(DemandRegisterClass DemandRegisterClass, DLMSOperator DLMSOperator)
        {
            demandRegisterClass = DemandRegisterClass;
            dlmsOper = DLMSOperator;
            InitInterface();
        }

        /// <summary>
        /// Creates and places every child control at fixed pixel coordinates. The left column holds
        /// the average values and times. The right column, at x 350 and 495, holds status, period
        /// and number of periods. The Read button and the result icon sit in the bottom right.
        /// </summary>
        private void InitInterface()
        {
            gb_DemandRegister = new GroupBox();
            lab_Title = new Label();
            lab_CurrentAverageValue = new Label();
            tb_CurrentAverageValue = new TextBox();
            tb_Status = new TextBox();
            lab_Status = new Label();
            lab_Unit2 = new Label();
            tb_LastAverageValue = new TextBox();
            lab_LastAverageValue = new Label();
            lab_Unit1 = new Label();
            tb_StartTimeCurrent = new TextBox();
            lab_StartTimeCurrent = new Label();
            tb_CaptureTime = new TextBox();
            lab_CaptureTime = new Label();
            lab_NumberOfPeriods = new Label();
            tb_Period = new TextBox();
            lab_Period = new Label();
            lab_Second = new Label();
            tb_NumberOfPeriods = new TextBox();
            btn_ReadI = new Button();
            pb_Pass = new PictureBox();
            pb_Fail = new PictureBox();

            this.Size = new Size(642, 142);
            this.Controls.Add(gb_DemandRegister);
            // gb_Action is added only when Global.IsRoseVersion is false, while gb_CanSet is added
            // in every case.
            if(Global.IsRoseVersion == false){
                gb_DemandRegister.Controls.Add(gb_Action);
            }
            gb_DemandRegister.Controls.Add(gb_CanSet);
            gb_DemandRegister.Controls.Add(pb_Pass);
            gb_DemandRegister.Controls.Add(pb_Fail);
            gb_DemandRegister.Controls.Add(btn_ReadI);
            gb_DemandRegister.Controls.Add(tb_StartTimeCurrent);
            gb_DemandRegister.Controls.Add(lab_StartTimeCurrent);
            gb_DemandRegister.Controls.Add(tb_CaptureTime);
            gb_DemandRegister.Controls.Add(lab_CaptureTime);
            gb_DemandRegister.Controls.Add(tb_Status);
            gb_DemandRegister.Controls.Add(lab_Status);
            gb_DemandRegister.Controls.Add(tb_NumberOfPeriods);
            gb_DemandRegister.Controls.Add(lab_NumberOfPeriods);
            gb_DemandRegister.Controls.Add(tb_Period);
            gb_DemandRegister.Controls.Add(lab_Period);
            gb_DemandRegister.Controls.Add(lab_Unit2);
            gb_DemandRegister.Controls.Add(tb_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_Unit1);
            gb_DemandRegister.Controls.Add(tb_CurrentAverageValue);
            gb_DemandRegister.Controls.Add(lab_CurrentAverageValue);
            gb_DemandRegister.Controls.Add(lab_Title);

            // Dock Fill makes the group box take the panel's client area, so the explicit
            // 162-pixel height below is overridden by the panel's 642 x 142 at layout.
            gb_DemandRegister.Dock = DockStyle.Fill;
            gb_DemandRegister.Location = new Point(0, 0);
            gb_DemandRegister.Name = "gb_DemandRegister";
            gb_DemandRegister.Size = new Size(642, 162);
            gb_DemandRegister.TabIndex = 0;
            gb_DemandRegister.TabStop = false;

            pb_Pass.Location = new System.Drawing.Point(400, 110);
            pb_Pass.Name = "pb_Pass";
            // Both icons load from an img folder under the application base directory while the
            // panel is constructed, so a missing file makes construction throw.
            pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            pb_Pass.Size = new System.Drawing.Size(16, 17);
            pb_Pass.TabIndex = 23;
            pb_Pass.TabStop = false;
            pb_Pass.Visible = false;

            pb_Fail.Location = new System.Drawing.Point(400, 110);
            pb_Fail.Name = "pb_Fail";
            pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            pb_Fail.Size = new System.Drawing.Size(16, 17);
            pb_Fail.TabIndex = 23;
            pb_Fail.TabStop = false;
            pb_Fail.Visible = false;

            btn_ReadI.Location = new Point(500, 110);
            btn_ReadI.Name = "btn_ReadI";
            btn_ReadI.Size = new Size(66, 27);
            btn_ReadI.TabIndex = 21;
            btn_ReadI.Text = "Read";
            btn_ReadI.UseVisualStyleBackColor = true;
            btn_ReadI.Click += new EventHandler(this.btn_ReadI_Click);

            tb_StartTimeCurrent.Location = new Point(167, 107);
            tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            tb_StartTimeCurrent.Size = new Size(147, 22);
            tb_StartTimeCurrent.TabIndex = 12;
            tb_StartTimeCurrent.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            lab_StartTimeCurrent.AutoSize = true;
            lab_StartTimeCurrent.Location = new Point(23, 110);
            lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            lab_StartTimeCurrent.Size = new Size(118, 16);
            lab_StartTimeCurrent.TabIndex = 11;
            lab_StartTimeCurrent.Text = "Start Time Current:";

            tb_CaptureTime.Location = new Point(167, 82);
            tb_CaptureTime.Name = "tb_CaptureTime";
            tb_CaptureTime.Size = new Size(147, 22);
            tb_CaptureTime.TabIndex = 10;
            tb_CaptureTime.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            lab_CaptureTime.AutoSize = true;
            lab_CaptureTime.Location = new Point(23, 85);
            lab_CaptureTime.Name = "lab_CaptureTime";
            lab_CaptureTime.Size = new Size(89, 16);
            lab_CaptureTime.TabIndex = 9;
            lab_CaptureTime.Text = "Capture Time:";

            tb_Status.Location = new Point(495, 32);
            tb_Status.Name = "tb_Status";
            tb_Status.Size = new Size(100, 22);
            tb_Status.TabIndex = 8;

            lab_Status.AutoSize = true;
            lab_Status.Location = new Point(350, 35);
            lab_Status.Name = "lab_Status";
            lab_Status.Size = new Size(140, 16);
            lab_Status.TabIndex = 7;
            lab_Status.Text = "Status:";

            tb_NumberOfPeriods.Location = new Point(495, 85);
            tb_NumberOfPeriods.Name = "tb_NumberOfPeriods";
            tb_NumberOfPeriods.Size = new Size(100, 22);
            tb_NumberOfPeriods.TabIndex = 16;
            // Both numeric boxes route their key presses into the same check.
            tb_NumberOfPeriods.KeyPress += new KeyPressEventHandler(this.tb_NumberOfPeriods_KeyPress);

            lab_NumberOfPeriods.AutoSize = true;
            lab_NumberOfPeriods.Location = new Point(350, 85);
            lab_NumberOfPeriods.Name = "lab_NumberOfPeriods";
            lab_NumberOfPeriods.Size = new Size(140, 20);
            lab_NumberOfPeriods.TabIndex = 15;
            lab_NumberOfPeriods.Text = "Number Of Periods:";

            tb_Period.Location = new Point(495, 57);
            tb_Period.Name = "tb_Period";
            tb_Period.Size = new Size(100, 22);
            tb_Period.TabIndex = 14;
            tb_Period.KeyPress += new KeyPressEventHandler(this.tb_Period_KeyPress);

            lab_Period.AutoSize = true;
            lab_Period.Location = new Point(350, 60);
            lab_Period.Name = "lab_Period";
            lab_Period.Size = new Size(140, 20);
            lab_Period.TabIndex = 13;
            lab_Period.Text = "Period(sec):";

            // lab_Unit1 and lab_Unit2 start empty. ShowDemandRegister fills them with the
            // register's Unit text beside the current and last average boxes.
            lab_Unit2.AutoSize = true;
            lab_Unit2.Location = new Point(320, 60);
            lab_Unit2.Name = "lab_Unit2";
            lab_Unit2.Size = new Size(0, 16);
            lab_Unit2.TabIndex = 6;

            tb_LastAverageValue.Location = new Point(203, 57);
            tb_LastAverageValue.Name = "tb_LastAverageValue";
            tb_LastAverageValue.Size = new Size(111, 22);
            tb_LastAverageValue.TabIndex = 5;

            lab_LastAverageValue.AutoSize = true;
            lab_LastAverageValue.Location = new Point(23, 60);
            lab_LastAverageValue.Name = "lab_LastAverageValue";
            lab_LastAverageValue.Size = new Size(124, 16);
            lab_LastAverageValue.TabIndex = 4;
            lab_LastAverageValue.Text = "Last Average Value:";

            lab_Unit1.AutoSize = true;
            lab_Unit1.Location = new Point(320, 35);
            lab_Unit1.Name = "lab_Unit1";
            lab_Unit1.Size = new Size(0, 16);
            lab_Unit1.TabIndex = 3;

            tb_CurrentAverageValue.Location = new Point(203, 32);
            tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            tb_CurrentAverageValue.Size = new Size(111, 22);
            tb_CurrentAverageValue.TabIndex = 2;

            lab_CurrentAverageValue.AutoSize = true;
            lab_CurrentAverageValue.Location = new Point(23, 35);
            lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            lab_CurrentAverageValue.Size = new Size(141, 16);
            lab_CurrentAverageValue.TabIndex = 1;
            lab_CurrentAverageValue.Text = "Current Average Value:";


            lab_Title.AutoSize = true;
            lab_Title.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lab_Title.Location = new Point(23, 12);
            // The name embeds oBis, so title labels of panels for different registers get distinct
            // names.
            lab_Title.Name = "lab_Title_" + demandRegisterClass.oBis;
            lab_Title.Size = new Size(36, 16);
            lab_Title.TabIndex = 0;
            lab_Title.Text = "Title";
            if (demandRegisterClass != null)
            {
                // The title joins the register name with its OBIS code as formatted by
                // Common.Hex2OBISCode. ReadDemandRegister reuses this same text in each of its
                // status messages.
                lab_Title.Text = demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
        }

        /// <summary>
        /// Reuses the period handler so both boxes apply one Global.CheckNumber key check.
        /// </summary>
        private void tb_NumberOfPeriods_KeyPress(object sender, KeyPressEventArgs e)
        {
            tb_Period_KeyPress(sender, e);
        }

        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// The button stays disabled and the cursor shows a wait state while the read runs
        /// synchronously on the UI thread.
        /// </summary>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                ReadDemandRegister();
            }
            catch (Exception ex)
            {
                // The exception message goes to the status callback. The icons keep their previous
                // state because SetImageStatus is not reached on this path.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs even after an exception, so the cursor and the button are always restored.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// Public entry point for a read: it sends a progress message, runs Read over dlmsOper,
        /// reports success or failure and sets the icon. Callers other than the button get no
        /// exception handling here, so errors from Read propagate to them.
        /// </summary>
        public void ReadDemandRegister()
        {
            if (demandRegisterClass != null)
            {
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
                // The boxes refresh after a failed read too, showing whatever the register object
                // holds at that point.
                ShowDemandRegister();
            }
        }

        /// <summary>
        /// Copies each attribute into its box as text. Both timestamps are formatted by
        /// Global.CustomDateTimeToDateTimeFormatString.
        /// </summary>
        private void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                tb_CurrentAverageValue.Text = demandRegisterClass.CurrentAverageValue.ToString();
                tb_LastAverageValue.Text = demandRegisterClass.LastAverageValue.ToString();
                lab_Unit1.Text = demandRegisterClass.Unit;
                lab_Unit2.Text = demandRegisterClass.Unit;
                // A null Status is skipped, leaving the box's earlier text in place.
                if (demandRegisterClass.Status != null)
                {
                    tb_Status.Text = demandRegisterClass.Status.ToString();
                }
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.CaptureTime);
                tb_StartTimeCurrent.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.StartTimeCurrent);
                tb_Period.Text = demandRegisterClass.Period.ToString();
                tb_NumberOfPeriods.Text = demandRegisterClass.NumberOfPeriods.ToString();
            }
        }

        /// <summary>
        /// en_error shows only the fail icon and en_normal only the pass icon. Any other state,
        /// such as en_tip, hides both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = (en_state == en_state.en_error);
            pb_Pass.Visible = (en_state == en_state.en_normal);
        }

        /// <summary>
        /// Calls the callback on the current thread. With no callback set, the message is
        /// discarded.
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
