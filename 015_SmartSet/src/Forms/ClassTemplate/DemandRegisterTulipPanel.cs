/*
 * Builds a fixed-size Windows Forms panel that shows one demand register object and lets the user
 * read it, write its period, and run its reset or next-period action through the DLMS operator
 * passed in. Each button handler disables its button and shows a wait cursor, then calls a method
 * on the DemandRegisterClass instance with the shared dlmsOper, and restores both in a finally
 * block. Results go out two ways: text through the DelegateRecvState callback, and a pass or fail
 * icon inside the panel. After a read, ShowDemandRegister copies the register object's fields into
 * the text boxes, so that object holds the state the panel displays.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SmartSet.Common.Forms;


namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// DemandRegister 面板
    /// </summary>
    public class DemandRegisterTulipPanel : System.Windows.Forms.Panel
    {
        #region 成员
        //分铂鹗2 DemandRegister Class
        private DemandRegisterClass demandRegisterClass = null;
        //分铂鹗2 DLMS操作
        private BLL.DLMSOperator dlmsOper = null;
        //状态显示的委托
        public DelegateRecvState onDelegateRecState;
        //窗体对象
        private System.Windows.Forms.GroupBox gb_DemandRegister;
        /// <summary>
        /// Title label; its text is rewritten from the register's name and OBIS code and is read
        /// back to build the read status messages.
        /// </summary>
        private Label lab_Title;
        private Label lab_CurrentAverageValue;
        private TextBox tb_CurrentAverageValue;
        private TextBox tb_Status;
        private Label lab_Status;
        /// <summary>
        /// Both unit labels start empty at width 0 and rely on AutoSize to grow once
        /// ShowDemandRegister writes the register's unit into them.
        /// </summary>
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
        private CheckBox ck_Period;
        private RadioButton rb_NextPeriod;
        private RadioButton rb_Reset;
        private Button btn_Action;
        private Label lab_Second;
        private TextBox tb_NumberOfPeriods;
        private Button btn_SetI;
        private Button btn_ReadI;
        /// <summary>
        /// The pass and fail icons share one location; SetImageStatus shows at most one of them at
        /// a time.
        /// </summary>
        private PictureBox pb_Pass;
        private PictureBox pb_Fail;
        /// <summary>
        /// gb_CanSet holds the period checkbox, text box and Set button. gb_Action holds the two
        /// radio buttons and the Action button, which makes those radio buttons a group of their
        /// own.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_CanSet;
        private System.Windows.Forms.GroupBox gb_Action;

        #endregion

        #region 属性
        /// <summary>
        /// 状态输出回调接口
        /// </summary>
        public DelegateRecvState DelegateRecvState
        {
            get
            {
                return this.onDelegateRecState;
            }
            set
            {
                // The callback is stored for the panel's own messages and also handed to the
                // register object, so messages it raises reach the same receiver. With a null
                // register, only the panel keeps it.
                this.onDelegateRecState = value;
                if (demandRegisterClass != null)
                {
                    demandRegisterClass.onDelegateRecState = value;
                }
            }
        }
        #endregion

        #region 构造函数，初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="DemandRegisterClass">显示类</param>
        /// <param name="DLMSOperator">DLMS操作的类</param>
        public DemandRegisterTulipPanel(DemandRegisterClass DemandRegisterClass, BLL.DLMSOperator DLMSOperator)
        {
            // Both references must be assigned before InitInterface runs, because it reads the
            // register's oBis and Name. Every later read, set and action goes through this
            // register and this operator.
            this.demandRegisterClass = DemandRegisterClass;
            this.dlmsOper = DLMSOperator;

            //初始化界面
            InitInterface();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitInterface()
        {
            // Every control is created before any is nested or configured, because the
            // Controls.Add calls below refer to controls whose properties are set further down.
            this.gb_DemandRegister = new GroupBox();
            this.lab_Title = new Label();
            this.lab_CurrentAverageValue = new Label();
            this.tb_CurrentAverageValue = new TextBox();
            this.tb_Status = new TextBox();
            this.lab_Status = new Label();
            this.lab_Unit2 = new Label();
            this.tb_LastAverageValue = new TextBox();
            this.lab_LastAverageValue = new Label();
            this.lab_Unit1 = new Label();
            this.tb_StartTimeCurrent = new TextBox();
            this.lab_StartTimeCurrent = new Label();
            this.tb_CaptureTime = new TextBox();
            this.lab_CaptureTime = new Label();
            this.lab_NumberOfPeriods = new Label();
            this.tb_Period = new TextBox();
            this.ck_Period = new CheckBox();
            this.rb_NextPeriod = new RadioButton();
            this.rb_Reset = new RadioButton();
            this.btn_Action = new Button();
            this.lab_Second = new Label();
            this.tb_NumberOfPeriods = new TextBox();
            this.btn_SetI = new Button();
            this.btn_ReadI = new Button();
            this.pb_Pass = new PictureBox();
            this.pb_Fail = new PictureBox();
            this.gb_CanSet = new System.Windows.Forms.GroupBox();
            this.gb_Action = new System.Windows.Forms.GroupBox();

            //
            // DemandRegisterPanel
            //
            this.Size = new Size(642, 162);
            // The group box matches the panel's 642 by 162 size and is also docked to fill, so it
            // follows the panel if the panel is resized.
            this.Controls.Add(this.gb_DemandRegister);
            // 
            // gb_DemandRegister
            // 
            if (!Global.IsRoseVersion)//罗思版本不需要调整action
            {
                // In the Rose version the action group is never added, so Reset and Next Period
                // can't be reached, though its controls are still created and wired.
                this.gb_DemandRegister.Controls.Add(this.gb_Action);
            }
            this.gb_DemandRegister.Controls.Add(this.gb_CanSet);
            this.gb_DemandRegister.Controls.Add(this.pb_Pass);
            this.gb_DemandRegister.Controls.Add(this.pb_Fail);
            this.gb_DemandRegister.Controls.Add(this.btn_ReadI);
            this.gb_DemandRegister.Controls.Add(this.tb_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.lab_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.tb_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.lab_CaptureTime);
            if (!Global.IsRoseVersion)//罗思版本不需要这个状态
            {
                // The status box and its label are also left out in the Rose version;
                // ShowDemandRegister still writes tb_Status, which then just isn't shown.
                this.gb_DemandRegister.Controls.Add(this.tb_Status);
                this.gb_DemandRegister.Controls.Add(this.lab_Status);
            }
            this.gb_DemandRegister.Controls.Add(this.lab_NumberOfPeriods);
            this.gb_DemandRegister.Controls.Add(this.tb_NumberOfPeriods);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit2);
            this.gb_DemandRegister.Controls.Add(this.tb_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit1);
            this.gb_DemandRegister.Controls.Add(this.tb_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Title);
            // Dock Fill takes over the location and size set below once the group box is laid out
            // in the panel.
            this.gb_DemandRegister.Dock = DockStyle.Fill;
            this.gb_DemandRegister.Location = new Point(0, 0);
            this.gb_DemandRegister.Name = "gb_DemandRegister";
            this.gb_DemandRegister.Size = new Size(642, 162);
            this.gb_DemandRegister.TabIndex = 0;
            this.gb_DemandRegister.TabStop = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new Point(27, 137);
            this.pb_Pass.Name = "pb_Pass";
            // The icon is loaded from the img folder under the application base directory; the
            // Bitmap constructor throws if the file can't be loaded, which stops the panel from
            // being built.
            this.pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            this.pb_Pass.Size = new Size(16, 17);
            this.pb_Pass.TabIndex = 23;
            this.pb_Pass.TabStop = false;
            // Hidden until an operation reports success or failure through SetImageStatus.
            this.pb_Pass.Visible = false;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Location = new Point(27, 137);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            this.pb_Fail.Size = new Size(16, 17);
            this.pb_Fail.TabIndex = 23;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // btn_SetI
            // 
            this.btn_SetI.Location = new Point(213, 10);
            // btn_SetI sits inside gb_CanSet, so its location is relative to that group box;
            // btn_Action uses the same coordinates inside gb_Action.
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new Size(66, 24);
            this.btn_SetI.TabIndex = 22;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            this.btn_SetI.Click += new EventHandler(this.btn_SetI_Click);
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new Point(167, 132);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new EventHandler(this.btn_ReadI_Click);
            // 
            // tb_NumberOfPeriods
            // 
            this.tb_NumberOfPeriods.Location = new Point(465, 64);
            this.tb_NumberOfPeriods.Name = "tb_NumberOfPeriods";
            this.tb_NumberOfPeriods.Size = new Size(62, 20);
            this.tb_NumberOfPeriods.TabIndex = 16;
            // Keys typed here go through the same handler chain as the period box.
            this.tb_NumberOfPeriods.KeyPress += new KeyPressEventHandler(this.tb_NumberOfPeriods_KeyPress);
            // 
            // lab_NumberOfPeriods
            // 
            this.lab_NumberOfPeriods.AutoSize = true;
            this.lab_NumberOfPeriods.Location = new Point(340, 65);
            this.lab_NumberOfPeriods.Name = "lab_NumberOfPeriods";
            this.lab_NumberOfPeriods.Size = new Size(118, 16);
            this.lab_NumberOfPeriods.TabIndex = 15;
            this.lab_NumberOfPeriods.Text = "Number Of Periods:";
            //
            //tb_Period
            //
            this.tb_Period.Location = new Point(128, 11);
            this.tb_Period.Name = "tb_Period";
            this.tb_Period.Size = new Size(62, 20);
            this.tb_Period.TabIndex = 14;
            this.tb_Period.KeyPress += new KeyPressEventHandler(this.tb_Period_KeyPress);
            //
            //ck_Period
            //
            this.ck_Period.AutoSize = true;
            this.ck_Period.Location = new Point(6, 12);
            this.ck_Period.Name = "ck_Period";
            this.ck_Period.Size = new Size(97, 20);
            this.ck_Period.TabIndex = 13;
            this.ck_Period.Text = "Period(sec):";
            this.ck_Period.UseVisualStyleBackColor = true;
            // Checked by default, so Set writes the period unless the user clears this box.
            this.ck_Period.Checked = true;
            // 
            // tb_StartTimeCurrent
            // 
            this.tb_StartTimeCurrent.Location = new Point(167, 107);
            this.tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            this.tb_StartTimeCurrent.Size = new Size(147, 22);
            this.tb_StartTimeCurrent.TabIndex = 12;
            this.tb_StartTimeCurrent.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_StartTimeCurrent
            // 
            this.lab_StartTimeCurrent.AutoSize = true;
            this.lab_StartTimeCurrent.Location = new Point(23, 110);
            this.lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            this.lab_StartTimeCurrent.Size = new Size(118, 16);
            this.lab_StartTimeCurrent.TabIndex = 11;
            this.lab_StartTimeCurrent.Text = "Start Time Current:";
            // 
            // tb_CaptureTime
            // 
            this.tb_CaptureTime.Location = new Point(167, 82);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.Size = new Size(147, 22);
            this.tb_CaptureTime.TabIndex = 10;
            this.tb_CaptureTime.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.lab_CaptureTime.Location = new Point(23, 85);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new Size(89, 16);
            this.lab_CaptureTime.TabIndex = 9;
            this.lab_CaptureTime.Text = "Capture Time:";
            // 
            // tb_Status
            // 
            this.tb_Status.Location = new Point(396, 25);
            // Multiline, so status text can wrap within its 220 by 38 area.
            this.tb_Status.Multiline = true;
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.Size = new Size(220, 38);
            this.tb_Status.TabIndex = 8;
            //
            // lab_Status
            // 
            this.lab_Status.AutoSize = true;
            this.lab_Status.Location = new Point(340, 27);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new Size(50, 16);
            this.lab_Status.TabIndex = 7;
            this.lab_Status.Text = "Status:";
            // 
            // lab_Unit2
            // 
            this.lab_Unit2.AutoSize = true;
            this.lab_Unit2.Location = new Point(282, 60);
            this.lab_Unit2.Name = "lab_Unit2";
            // Zero width is only the starting point; AutoSize resizes the label when text is
            // assigned.
            this.lab_Unit2.Size = new Size(0, 16);
            this.lab_Unit2.TabIndex = 6;
            // 
            // tb_LastAverageValue
            // 
            this.tb_LastAverageValue.Location = new Point(167, 57);
            this.tb_LastAverageValue.Name = "tb_LastAverageValue";
            this.tb_LastAverageValue.Size = new Size(111, 22);
            this.tb_LastAverageValue.TabIndex = 5;
            // 
            // lab_LastAverageValue
            // 
            this.lab_LastAverageValue.AutoSize = true;
            this.lab_LastAverageValue.Location = new Point(23, 60);
            this.lab_LastAverageValue.Name = "lab_LastAverageValue";
            this.lab_LastAverageValue.Size = new Size(124, 16);
            this.lab_LastAverageValue.TabIndex = 4;
            this.lab_LastAverageValue.Text = "Last Average Value:";
            // 
            // lab_Unit1
            // 
            this.lab_Unit1.AutoSize = true;
            this.lab_Unit1.Location = new Point(282, 35);
            this.lab_Unit1.Name = "lab_Unit1";
            this.lab_Unit1.Size = new Size(0, 16);
            this.lab_Unit1.TabIndex = 3;
            // 
            // tb_CurrentAverageValue
            // 
            this.tb_CurrentAverageValue.Location = new Point(167, 32);
            this.tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            this.tb_CurrentAverageValue.Size = new Size(111, 22);
            this.tb_CurrentAverageValue.TabIndex = 2;
            // 
            // lab_CurrentAverageValue
            // 
            this.lab_CurrentAverageValue.AutoSize = true;
            this.lab_CurrentAverageValue.Location = new Point(23, 35);
            this.lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            this.lab_CurrentAverageValue.Size = new Size(141, 16);
            this.lab_CurrentAverageValue.TabIndex = 1;
            this.lab_CurrentAverageValue.Text = "Current Average Value:";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new Point(23, 12);
            // The name is built from the register's oBis, so each register's panel gives its title
            // label a different name.
            this.lab_Title.Name = "lab_Title_" + this.demandRegisterClass.oBis;
            this.lab_Title.Size = new Size(36, 16);
            this.lab_Title.TabIndex = 0;
            // Placeholder that is replaced at the end of this method when a register is given.
            this.lab_Title.Text = "Title";
            // 
            // gb_CanSet
            // 
            this.gb_CanSet.Controls.Add(this.ck_Period);
            this.gb_CanSet.Controls.Add(this.tb_Period);
            this.gb_CanSet.Controls.Add(this.btn_SetI);
            // These coordinates are inside gb_DemandRegister: gb_CanSet sits at y 86 and gb_Action
            // just below at y 120, both 284 wide on the right side.
            this.gb_CanSet.Location = new System.Drawing.Point(338, 86);
            this.gb_CanSet.Name = "gb_CanSet";
            this.gb_CanSet.Size = new System.Drawing.Size(284, 35);
            this.gb_CanSet.TabIndex = 24;
            this.gb_CanSet.TabStop = false;
            // 
            // rb_NextPeriod
            // 
            this.rb_NextPeriod.AutoSize = true;
            this.rb_NextPeriod.Location = new System.Drawing.Point(84, 13);
            this.rb_NextPeriod.Name = "rb_NextPeriod";
            this.rb_NextPeriod.Size = new System.Drawing.Size(94, 20);
            this.rb_NextPeriod.TabIndex = 19;
            this.rb_NextPeriod.TabStop = true;
            this.rb_NextPeriod.Text = "Next Period";
            this.rb_NextPeriod.UseVisualStyleBackColor = true;
            // 
            // btn_Action
            // 
            this.btn_Action.Location = new Point(213, 10);
            this.btn_Action.Name = "btn_Action";
            this.btn_Action.Size = new Size(66, 24);
            this.btn_Action.TabIndex = 20;
            this.btn_Action.Text = "Action";
            this.btn_Action.UseVisualStyleBackColor = true;
            this.btn_Action.Click += new EventHandler(this.btn_Action_Click);
            // 
            // rb_Reset
            // 
            this.rb_Reset.AutoSize = true;
            this.rb_Reset.Location = new System.Drawing.Point(7, 13);
            this.rb_Reset.Name = "rb_Reset";
            this.rb_Reset.Size = new System.Drawing.Size(60, 20);
            this.rb_Reset.TabIndex = 18;
            this.rb_Reset.TabStop = true;
            this.rb_Reset.Text = "Reset";
            this.rb_Reset.UseVisualStyleBackColor = true;
            // Reset is selected by default, so Action runs a reset unless Next Period is picked.
            // The two buttons exclude each other because they share gb_Action as parent.
            this.rb_Reset.Checked = true;
            // 
            // gb_Action
            // 
            this.gb_Action.Controls.Add(this.rb_Reset);
            this.gb_Action.Controls.Add(this.btn_Action);
            this.gb_Action.Controls.Add(this.rb_NextPeriod);
            this.gb_Action.Location = new System.Drawing.Point(338, 120);
            this.gb_Action.Name = "gb_Action";
            this.gb_Action.Size = new System.Drawing.Size(284, 38);
            this.gb_Action.TabIndex = 25;
            this.gb_Action.TabStop = false;
            //设置Title
            if (demandRegisterClass != null)
            {
                // The title becomes the register's Name followed, in parentheses, by the text
                // Common.Hex2OBISCode makes from oBis. ReadDemandRegister reuses this text in its
                // messages.
                this.lab_Title.Text = demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// 处理用户button输入
        /// </summary>
        private void tb_NumberOfPeriods_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Routes to the period handler, so both numeric boxes accept the same keys.
            tb_Period_KeyPress(sender, e);
        }

        /// <summary>
        /// 处理用户button输入
        /// </summary>
        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is left to Global.CheckNumber, which gets the sender and the event
            // args.
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        private void btn_SetI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            // The button is disabled and the wait cursor shown because the DLMS write runs on the
            // UI thread. The finally block undoes both on every exit path, including the early
            // return in the Dolphin check.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // When the checkbox is cleared or the box is empty, nothing is written and no
                // message is sent.
                if (ck_Period.Checked && !String.IsNullOrEmpty(tb_Period.Text))
                {
                    // In the Dolphin version only six periods are accepted. For example, 900
                    // matches a case and goes on to SetPeriod, while 450 hits default, sends a
                    // warning and returns with the icons unchanged. Non-numeric text makes
                    // Convert.ToUInt32 throw, and the catch reports it.
                    if (Global.IsDolphinVersion)
                    {
                        UInt32 periode = Convert.ToUInt32(tb_Period.Text);
                        switch (periode)
                        {
                            case 300:
                                break;
                            case 600:
                                break;
                            case 900:
                                break;
                            case 1200:
                                break;
                            case 1800:
                                break;
                            case 3600:
                                break;
                            default:
                                ShowStatusText("Period should be 300 or 600,900,1200,1800,3600", en_state.en_warning);
                                return;
                        }
                    }
                    // SetPeriod parses the text again as UInt16, so a value above 65535 throws
                    // OverflowException; the catch below shows it as an error without changing the
                    // icons.
                    if (SetPeriod())
                    {
                        ShowStatusText(Const.S_Set + "Period " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);
                    }
                    else
                    {
                        // The failure text appends the error message held by the operator's DLMS
                        // object after the failed write.
                        ShowStatusText(Const.S_Set + "Period " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from parsing or from the DLMS call end here. Only the message is sent
                // on; the pass and fail icons keep their previous state.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// 设置NumberOfPeriods
        /// </summary>
        private Boolean SetNumberOfPeriods()
        {
            // Copies the parsed box value into the register object and asks it to write that value
            // through dlmsOper. The result is the register's own outcome, or false with no
            // register. Convert.ToUInt16 throws on empty or non-numeric text, so a caller has to
            // catch it.
            if (demandRegisterClass != null)
            {
                demandRegisterClass.NumberOfPeriods = Convert.ToUInt16(tb_NumberOfPeriods.Text);

                //设置
                return demandRegisterClass.SetNumberOfPeriods(dlmsOper);
            }

            return false;
        }

        /// <summary>
        /// 设置Period
        /// </summary>
        private Boolean SetPeriod()
        {
            if (demandRegisterClass != null)
            {
                // Period is stored on the register object first; SetPeriod then writes it through
                // dlmsOper and returns its outcome.
                demandRegisterClass.Period = Convert.ToUInt16(tb_Period.Text);

                //设置
                return demandRegisterClass.SetPeriod(dlmsOper);
            }

            return false;
        }

        /// <summary>
        /// 执行Action
        /// </summary>
        private void btn_Action_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            // Same busy handling as the Set button: disable the button, show the wait cursor, and
            // restore both in finally.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // One branch runs, chosen by the selected radio button; if neither is checked,
                // nothing happens and no message is sent.
                if (rb_Reset.Checked) //执行Reset Action
                {
                    if (ResetAction())
                    {
                        ShowStatusText("Execute Reset " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);

                    }
                    else
                    {
                        // As with Set, the failure text carries the DLMS object's error message
                        // from the failed call.
                        ShowStatusText("Execute Reset " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                    }
                }
                else if (rb_NextPeriod.Checked) //执行Next Period Action
                {
                    if (NextPeriodAction())
                    {
                        ShowStatusText("Execute Next Period " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);

                    }
                    else
                    {
                        ShowStatusText("Execute Next Period " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from an action call is reported as text only; the icons are left
                // as they were.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// 执行NextPeriod命令
        /// </summary>
        private Boolean NextPeriodAction()
        {
            //执行
            return (demandRegisterClass != null && demandRegisterClass.NextPeriodAction(dlmsOper));
        }

        /// <summary>
        /// 执行Reset命令
        /// </summary>
        private Boolean ResetAction()
        {
            //执行
            return (demandRegisterClass != null && demandRegisterClass.ResetAction(dlmsOper));
        }


        /// <summary>
        /// 读取当前数据
        /// </summary>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            // This handler only adds busy state and exception reporting; ReadDemandRegister sends
            // its own progress and result messages.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                //调用读取数据
                ReadDemandRegister();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        #endregion

        #region 功能
        /// <summary>
        /// 读取Demand Register
        /// </summary>
        public void ReadDemandRegister()
        {
            // Without a register the read does nothing and reports nothing.
            if (demandRegisterClass != null)
            {
                // A tip message goes out first so the receiver can show progress; en_tip hides
                // both icons only when SetImageStatus is called, and it isn't called here.
                ShowStatusText("Read " + lab_Title.Text + " ......", en_state.en_tip);
                //读取
                if (demandRegisterClass.Read(dlmsOper))
                {
                    ShowStatusText("Read " + lab_Title.Text + " Success.", en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                }
                else
                {
                    // A failed read doesn't stop the display: ShowDemandRegister still runs and
                    // fills the boxes from whatever values the register object holds.
                    ShowStatusText("Read " + lab_Title.Text + " Failed.", en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }

                //显示读取的数据
                ShowDemandRegister();
            }
        }

        /// <summary>
        /// 在界面中显示出来
        /// </summary>
        private void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                // Both averages share one unit, so the same Unit string goes to both unit labels.
                this.tb_CurrentAverageValue.Text = demandRegisterClass.CurrentAverageValue.ToString();
                this.tb_LastAverageValue.Text = demandRegisterClass.LastAverageValue.ToString();
                this.lab_Unit1.Text = demandRegisterClass.Unit;
                this.lab_Unit2.Text = demandRegisterClass.Unit;
                // When Status is null, tb_Status keeps its previous text.
                if (demandRegisterClass.Status != null)
                {
                    // Only the Camel project version passes the raw status through the bit-string
                    // parse; other versions show Status.ToString() unchanged.
                    if (Global.ProjectVersion == "Camel")
                    {
                        // Settings come from LoadProfile_ParseOBIS.ini in the application base
                        // directory. The section name joins the OBIS string, class id and
                        // attribute id with dashes, giving 0.0.96.5.0.255-1-2.
                        BLL.IniFile ini = new BLL.IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");
                        string obis = "0.0.96.5.0.255";
                        string classId = "1";
                        string attributeId = "2";
                        string comparefig = obis + "-" + classId + "-" + attributeId;
                        // Missing keys fall back to an empty string for the bit-string setting and
                        // to a count of 8.
                        string status_ByBitString = ini.ReadString(comparefig, "AmberStatusByBitString", "");
                        int status_BitStringCount = ini.ReadInteger(comparefig, "BitStringCount", 8);
                        // ser joins a fixed prefix, the class id, the attribute id and a fixed
                        // suffix with underscores, giving 0000600500FF_1_2_PrisaVex. It is passed
                        // to the parser with the raw status and the two ini values.
                        string ser = "0000600500FF_" + classId + "_" + attributeId + "_PrisaVex";
                        
                        tb_Status.Text = Global.ParseAmberStatusByBitStringFromParseObisIni(demandRegisterClass.Status.ToString(), status_ByBitString, status_BitStringCount, ser);
                        
                    }
                    else
                    {
                        tb_Status.Text = demandRegisterClass.Status.ToString();
                    }
                }
                // Both times are shown through Global.CustomDateTimeToDateTimeFormatString rather
                // than a direct ToString.
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.CaptureTime);
                tb_StartTimeCurrent.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.StartTimeCurrent);
                // Period and Number Of Periods are overwritten from the register, so a value typed
                // into either box and not yet written is replaced after a read.
                tb_Period.Text = demandRegisterClass.Period.ToString();
                tb_NumberOfPeriods.Text = demandRegisterClass.NumberOfPeriods.ToString();
            }
        }

        /// <summary>
        /// 设置状态显示图标
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            // en_error shows only the fail icon and en_normal only the pass icon; any other state
            // hides both, which matters because the two icons sit on the same spot.
            pb_Fail.Visible = (en_state == en_state.en_error);
            pb_Pass.Visible = (en_state == en_state.en_normal);
        }

        /// <summary>
        /// 窗体中显示状态
        /// </summary>
        private void ShowStatusText(string message, en_state state)
        {
            // With no callback set, messages are dropped; the panel itself has no other place that
            // shows them.
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }
        #endregion
    }
}
