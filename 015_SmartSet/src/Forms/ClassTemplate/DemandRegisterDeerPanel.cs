/*
 * Displays and reads a single demand register. InitInterface builds a 642×120 group box with
 * labelled text boxes for the current and last average values, capture time, start time and
 * period, plus two unit labels, pass and fail icons and a Read button. Clicking Read, or a call to
 * ReadDemandRegister from the owning form, asks the DemandRegisterClass to read itself through the
 * DLMSOperator. The panel then shows the pass or fail icon, reports the outcome through the
 * DelegateRecvState callback and copies the register's values into the boxes. The controls carry
 * fixed Name values that the forms' export code looks up, so renaming them changes what gets
 * exported.
 */
using System;
using System.Windows.Forms;
using BLL;
using System.Drawing;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterDeerPanel : Panel
    {
        /// <summary>
        /// May be null. Every method that uses it checks first, so a panel without a register keeps
        /// the "Title" caption, and reading it does nothing and reports nothing.
        /// </summary>
        private DemandRegisterClass demandRegisterClass;
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Receives status messages; while it is null, ShowStatusText drops them. Because this is a
        /// public field, assigning it directly skips the property below and does not reach the
        /// register.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState;

        /// <summary>
        /// Setting this also passes the same callback to the register, so messages raised inside
        /// DemandRegisterClass and by this panel reach one receiver. The register is fixed by the
        /// constructor, so the callback must be set after construction, as the forms do.
        /// </summary>
        public Common.Forms.DelegateRecvState DelegateRecvState
        {
            set
            {
                onDelegateRecState = value;
                // Without a register, only the panel keeps the callback.
                if (demandRegisterClass != null)
                {
                    demandRegisterClass.onDelegateRecState = value;
                }
            }
            get { return onDelegateRecState; }
        }

        /// <summary>
        /// The register and operator are stored before InitInterface because the title is built
        /// from the register. Every child control exists once the constructor returns, which
        /// ReadDemandRegister needs.
        /// </summary>
        public DemandRegisterDeerPanel(DemandRegisterClass DemandRegisterClass, DLMSOperator DLMSOperator)
            : base()
        {
            this.demandRegisterClass = DemandRegisterClass;
            this.dlmsOper = DLMSOperator;

            InitInterface();
        }

        #region  初始化显示界面

        /// <summary>
        /// Named gb_DemandRegister below; the forms find each panel's values by searching for this
        /// name.
        /// </summary>
        private GroupBox gb_DemandRegister;
        private Label lab_Title;
        private Label lab_CurrentAverageValue;
        private TextBox tb_CurrentAverageValue;
        /// <summary>
        /// The unit labels start empty (auto-sized, width 0) and receive the register's unit text
        /// beside the current (lab_Unit1) and last (lab_Unit2) average values.
        /// </summary>
        private Label lab_Unit2;
        private TextBox tb_LastAverageValue;
        private Label lab_LastAverageValue;
        private Label lab_Unit1;
        private TextBox tb_StartTimeCurrent;
        private Label lab_StartTimeCurrent;
        private TextBox tb_CaptureTime;
        private Label lab_CaptureTime;
        private Button btn_ReadI;
        /// <summary>
        /// The pass and fail icons share one location; SetImageStatus shows at most one of them.
        /// </summary>
        private PictureBox pb_Pass;
        private PictureBox pb_Fail;
        private Label lab_Period;
        private TextBox tb_Period;

        /// <summary>
        /// Builds the layout in code, with every child inside the group box that fills this panel.
        /// Three rows at y 32, 57 and 82 hold the value boxes at x 167 and the time boxes at x 430.
        /// The icons and the Read button sit on the bottom row.
        /// </summary>
        private void InitInterface()
        {
            this.gb_DemandRegister = new System.Windows.Forms.GroupBox();
            this.lab_Title = new System.Windows.Forms.Label();
            this.lab_CurrentAverageValue = new System.Windows.Forms.Label();
            this.tb_CurrentAverageValue = new System.Windows.Forms.TextBox();
            this.lab_Unit2 = new System.Windows.Forms.Label();
            this.tb_LastAverageValue = new System.Windows.Forms.TextBox();
            this.lab_LastAverageValue = new System.Windows.Forms.Label();
            this.tb_Period = new System.Windows.Forms.TextBox();
            this.lab_Period = new System.Windows.Forms.Label();
            this.lab_Unit1 = new System.Windows.Forms.Label();
            this.tb_StartTimeCurrent = new System.Windows.Forms.TextBox();
            this.lab_StartTimeCurrent = new System.Windows.Forms.Label();
            this.tb_CaptureTime = new System.Windows.Forms.TextBox();
            this.lab_CaptureTime = new System.Windows.Forms.Label();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.btn_ReadI = new System.Windows.Forms.Button();

            // Fixed height of 120. The forms dock each panel to the top, so this height sets the
            // spacing between stacked panels.
            this.Size = new System.Drawing.Size(642, 120);
            this.Controls.Add(this.gb_DemandRegister);
            this.gb_DemandRegister.Controls.Add(this.btn_ReadI);
            this.gb_DemandRegister.Controls.Add(this.pb_Pass);
            this.gb_DemandRegister.Controls.Add(this.pb_Fail);
            this.gb_DemandRegister.Controls.Add(this.tb_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.lab_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.tb_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.lab_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit2);
            this.gb_DemandRegister.Controls.Add(this.tb_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.tb_Period);
            this.gb_DemandRegister.Controls.Add(this.lab_Period);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit1);
            this.gb_DemandRegister.Controls.Add(this.tb_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Title);
            // Fill makes the group box take the panel's whole area, so the location and size set
            // below are overridden by docking.
            this.gb_DemandRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DemandRegister.Location = new System.Drawing.Point(0, 0);
            this.gb_DemandRegister.Name = "gb_DemandRegister";
            this.gb_DemandRegister.Size = new System.Drawing.Size(642, 120);
            this.gb_DemandRegister.TabIndex = 0;
            this.gb_DemandRegister.TabStop = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(400, 85);
            this.pb_Pass.Name = "pb_Pass";
            // The icon file is read from the img folder under the application's base directory
            // while the panel is built. new Bitmap throws if the file cannot be loaded, so a
            // missing icon stops the panel, and the form creating it, from being built.
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 23;
            this.pb_Pass.TabStop = false;
            // Hidden until a read outcome is known.
            this.pb_Pass.Visible = false;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Location = new System.Drawing.Point(400, 85);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 23;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;

            this.btn_ReadI.Location = new System.Drawing.Point(460, 85);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            // The handler reads only this panel's register.
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);
            // 
            // tb_StartTimeCurrent
            // 
            this.tb_StartTimeCurrent.Location = new System.Drawing.Point(430, 57);
            this.tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            this.tb_StartTimeCurrent.Size = new System.Drawing.Size(147, 22);
            this.tb_StartTimeCurrent.TabIndex = 12;
            // The two time boxes use Arial 9 pt, unlike the value boxes, which keep the inherited
            // font.
            this.tb_StartTimeCurrent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_StartTimeCurrent
            // 
            this.lab_StartTimeCurrent.AutoSize = true;
            this.lab_StartTimeCurrent.Location = new System.Drawing.Point(310, 60);
            this.lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            this.lab_StartTimeCurrent.Size = new System.Drawing.Size(118, 16);
            this.lab_StartTimeCurrent.TabIndex = 11;
            this.lab_StartTimeCurrent.Text = "Start Time Current:";
            // 
            // tb_CaptureTime
            // 
            this.tb_CaptureTime.Location = new System.Drawing.Point(430, 32);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.Size = new System.Drawing.Size(147, 22);
            this.tb_CaptureTime.TabIndex = 10;
            this.tb_CaptureTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.lab_CaptureTime.Location = new System.Drawing.Point(310, 35);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new System.Drawing.Size(89, 16);
            this.lab_CaptureTime.TabIndex = 9;
            this.lab_CaptureTime.Text = "Capture Time:";
            // 
            // lab_Unit2
            // 
            this.lab_Unit2.AutoSize = true;
            this.lab_Unit2.Location = new System.Drawing.Point(282, 60);
            this.lab_Unit2.Name = "lab_Unit2";
            // Width 0 with AutoSize, so the label takes no space until ShowDemandRegister gives it
            // text.
            this.lab_Unit2.Size = new System.Drawing.Size(0, 16);
            this.lab_Unit2.TabIndex = 6;
            // 
            // tb_LastAverageValue
            // 
            this.tb_LastAverageValue.Location = new System.Drawing.Point(167, 57);
            this.tb_LastAverageValue.Name = "tb_LastAverageValue";
            this.tb_LastAverageValue.Size = new System.Drawing.Size(111, 22);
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
            // tb_Period
            // 
            this.tb_Period.Location = new System.Drawing.Point(167, 82);
            this.tb_Period.Name = "tb_Period";
            this.tb_Period.Size = new System.Drawing.Size(111, 22);
            this.tb_Period.TabIndex = 13;
            // 
            // lab_Period
            // 
            this.lab_Period.AutoSize = true;
            this.lab_Period.Location = new System.Drawing.Point(23, 85);
            this.lab_Period.Name = "lab_Period";
            this.lab_Period.Size = new System.Drawing.Size(124, 16);
            this.lab_Period.TabIndex = 14;
            this.lab_Period.Text = "Period:";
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
            this.tb_CurrentAverageValue.Location = new System.Drawing.Point(167, 32);
            this.tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            this.tb_CurrentAverageValue.Size = new System.Drawing.Size(111, 22);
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
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new System.Drawing.Point(23, 12);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(36, 16);
            this.lab_Title.TabIndex = 0;
            // Default caption. The forms' GetControls treats a caption still equal to "Title" as a
            // panel without a register.
            this.lab_Title.Text = "Title";

            if (demandRegisterClass != null)
            {
                // The caption becomes the register's Name followed by its OBIS code in
                // parentheses, converted from oBis by Common.Hex2OBISCode.
                lab_Title.Text = demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
        }


        /// <summary>
        /// Disables the clicked button and shows the wait cursor while the read runs, so this panel
        /// cannot start a second read meanwhile. Any exception from the read becomes an error
        /// status message instead of leaving the handler, and the finally block restores the cursor
        /// and re-enables the button on both paths.
        /// </summary>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ReadDemandRegister();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }
        #endregion

        #region  函数方法
        /// <summary>
        /// 读取
        /// </summary>
        public void ReadDemandRegister()
        {
            // Without a register the call is silent: no icon, no message and no change to the
            // boxes.
            if (demandRegisterClass != null)
            {
                // Read returns true on success. The result picks which icon shows and whether the
                // message says OK or failed.
                if (demandRegisterClass.Read(dlmsOper))
                {
                    SetImageStatus(en_state.en_normal);
                    ShowStatusText("Read " + demandRegisterClass.Name + " OK", en_state.en_normal);
                }
                else
                {
                    SetImageStatus(en_state.en_error);
                    ShowStatusText("Read " + demandRegisterClass.Name + " failed", en_state.en_error);
                }
                // Runs after either outcome, so after a failed read the boxes show whatever values
                // the register object holds at that point.
                ShowDemandRegister();
            }
        }

        /// <summary>
        /// Copies the register's values into the boxes with ToString and passes the two times
        /// through Global.CustomDateTimeToDateTimeFormatString. The same unit text goes beside both
        /// average values.
        /// </summary>
        private void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                tb_CurrentAverageValue.Text = demandRegisterClass.CurrentAverageValue.ToString();
                tb_LastAverageValue.Text = demandRegisterClass.LastAverageValue.ToString();
                lab_Unit1.Text = demandRegisterClass.Unit;
                lab_Unit2.Text = demandRegisterClass.Unit;
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.CaptureTime);
                tb_StartTimeCurrent.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.StartTimeCurrent);
                tb_Period.Text = demandRegisterClass.Period.ToString();
            }
        }

        /// <summary>
        /// The parameter shares its type's name, and en_state.en_error still names the enum member.
        /// en_error shows only the fail icon, en_normal only the pass icon, and any other state
        /// hides both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = (en_state == en_state.en_error);
            pb_Pass.Visible = (en_state == en_state.en_normal);
        }

        /// <summary>
        /// Forwards to the callback given through DelegateRecvState; with none set, the message is
        /// dropped.
        /// </summary>
        private void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }

        #endregion
    }
}
