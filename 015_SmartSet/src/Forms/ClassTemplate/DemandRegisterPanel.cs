/*
 * Builds a WinForms panel for one demand register and connects its buttons to that register's
 * read, write and action calls through a shared DLMSOperator. The constructor stores the register
 * and operator, creates every control in InitInterface, and then uses the "Rights" section of the
 * register's Xml to decide whether the Next Period option appears. A read goes through
 * ReadDemandRegister, which fills the text boxes and passes the shown strings to DataReadSuccess;
 * SetResult accepts the same values back. All status messages go out through onDelegateRecState,
 * and SetImageStatus shows the pass or fail icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using BLL;
using System.Drawing;
using System.Xml;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterPanel : Panel
    {
        /// <summary>
        /// Every panel operation checks this for null first and quietly returns false or does
        /// nothing when it is missing.
        /// </summary>
        internal DemandRegisterClass demandRegisterClass;
        private DLMSOperator dlmsOper;
        public DelegateRecvState onDelegateRecState;
        /// <summary>
        /// Setting the property also gives the handler to the register, so messages from the
        /// register and from the panel reach the same receiver; assigning onDelegateRecState
        /// directly updates only the panel.
        /// </summary>
        public DelegateRecvState DelegateRecvState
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
        /// Receives ten strings after each displayed read, in this order: title with OBIS code,
        /// current average, last average, unit, unit again, status, capture time, start time,
        /// period and number of periods.
        /// </summary>
        public Action<string, string, string, string, string, string, string, string, string, string> DataReadSuccess;
        /// <summary>
        /// Both dictionaries map a Rights entry's Id to its ShowType value. Only MethodDic is
        /// consulted in this panel.
        /// </summary>
        private Dictionary<int, string> AttributeDic = new Dictionary<int, string>();
        private Dictionary<int, string> MethodDic = new Dictionary<int, string>();

        public DemandRegisterPanel(DemandRegisterClass DemandRegisterClass, DLMSOperator DLMSOperator)
        {
            demandRegisterClass = DemandRegisterClass;
            dlmsOper = DLMSOperator;
            // InitInterface must run before any other step, because the Camel check and the Rights
            // loop below use controls that it creates.
            InitInterface();
            //// 隐藏控件
            if (Global.ProjectVersion == "Camel")
            {
                // For the Camel project the whole Reset/Next Period group is hidden, whatever the
                // Rights section says.
                gb_Action.Visible = false;
            }
            XmlDocument xMod = new XmlDocument();
            // The register's Xml must be well-formed and have a root element; LoadXml or
            // DocumentElement throws otherwise, and the panel is never built.
            xMod.LoadXml(demandRegisterClass.Xml);
            XmlElement xMod_Rights = null;
            // Only direct children of the root are searched, and the first element named "Rights"
            // is the one used.
            foreach (XmlNode xItem in xMod.DocumentElement.ChildNodes)
            {
                if (xItem.NodeType == XmlNodeType.Element && xItem.Name == "Rights")
                {
                    xMod_Rights = (XmlElement)xItem;
                    break;
                }
            }

            if (xMod_Rights != null && xMod_Rights.ChildNodes.Count != 0)
            {
                foreach (XmlNode xCosemNode in xMod_Rights.ChildNodes)
                {
                    if (xCosemNode.NodeType == XmlNodeType.Element)//直接将XmlNode做强制类型转换有风险
                    {
                        XmlElement xCosem = xCosemNode as XmlElement;
                        // Each element under Rights needs Type, Id and ShowType attributes, and Id
                        // must parse as an int; a missing attribute or a non-numeric Id throws,
                        // and the constructor fails.
                        string typeValue = xCosem.Attributes["Type"].Value;
                        int id = int.Parse(xCosem.Attributes["Id"].Value);
                        string showtype;
                        showtype = xCosem.Attributes["ShowType"].Value;

                        if (xCosem.Attributes["Type"].Value == "Attribute")
                        {
                            // When an Id appears twice, the first entry is kept and later ones are
                            // ignored. For example, Method Id 2 with "No" followed by Id 2 with
                            // "Yes" keeps "No".
                            if (!AttributeDic.ContainsKey(id))
                            {
                                AttributeDic.Add(id, showtype);
                            }
                        }
                        else if (xCosem.Attributes["Type"].Value == "Method")
                        {
                            if (!MethodDic.ContainsKey(id))
                            {
                                MethodDic.Add(id, showtype);
                            }
                        }
                    }
                }
            }
            // Only method Id 2 has an effect. It sets whether the Next Period radio button is
            // visible, and other Ids are skipped.
            foreach (KeyValuePair<int, string> key in MethodDic)
            {
                int key1 = key.Key;
                switch (key1)
                {
                    case 2:
                        // Only the exact text "No" hides the option; any other ShowType value
                        // shows it.
                        if (key.Value == "No")
                        {
                            this.rb_NextPeriod.Visible = false;
                        }
                        else
                        {
                            this.rb_NextPeriod.Visible = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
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
            ck_NumberOfPeriods = new CheckBox();
            tb_Period = new TextBox();
            ck_Period = new CheckBox();
            rb_NextPeriod = new RadioButton();
            rb_Reset = new RadioButton();
            btn_Action = new Button();
            lab_Second = new Label();
            tb_NumberOfPeriods = new TextBox();
            btn_SetI = new Button();
            btn_ReadI = new Button();
            pb_Pass = new PictureBox();
            pb_Fail = new PictureBox();
            gb_CanSet = new GroupBox();
            gb_Action = new GroupBox();

            // The panel and the group box that fills it both use 642 x 162, and all child
            // positions below are laid out within that area.
            this.Size = new Size(642, 162);
            this.Controls.Add(gb_DemandRegister);

            // In the Rose version the action group is never added, so Reset and Next Period are
            // unavailable there even though the controls are still created.
            if (!Global.IsRoseVersion)
            {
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
            // In the Rose version the status box and its label are left out, but
            // ShowDemandRegister and SetResult still write to tb_Status.
            if (!Global.IsRoseVersion)
            {
                gb_DemandRegister.Controls.Add(tb_Status);
                gb_DemandRegister.Controls.Add(lab_Status);
            }
            gb_DemandRegister.Controls.Add(lab_Unit2);
            gb_DemandRegister.Controls.Add(tb_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_LastAverageValue);
            gb_DemandRegister.Controls.Add(lab_Unit1);
            gb_DemandRegister.Controls.Add(tb_CurrentAverageValue);
            gb_DemandRegister.Controls.Add(lab_CurrentAverageValue);
            gb_DemandRegister.Controls.Add(lab_Title);
            gb_DemandRegister.Dock = DockStyle.Fill;
            gb_DemandRegister.Location = new Point(0, 0);
            gb_DemandRegister.Name = "gb_DemandRegister";
            gb_DemandRegister.Size = new Size(642, 162);
            gb_DemandRegister.TabIndex = 0;
            gb_DemandRegister.TabStop = false;
            // 
            // pb_Pass
            // 
            pb_Pass.Location = new System.Drawing.Point(27, 137);
            pb_Pass.Name = "pb_Pass";
            // The icons load from the img folder under the application base directory, and a
            // missing file throws here, so the panel cannot be built.
            pb_Pass.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/pass.ico");
            pb_Pass.Size = new System.Drawing.Size(16, 17);
            pb_Pass.TabIndex = 23;
            pb_Pass.TabStop = false;
            // The pass and fail icons share one position and both start hidden; SetImageStatus
            // shows at most one of them.
            pb_Pass.Visible = false;
            // 
            // pb_Fail
            // 
            pb_Fail.Location = new System.Drawing.Point(27, 137);
            pb_Fail.Name = "pb_Fail";
            pb_Fail.Image = new Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img/fail.ico");
            pb_Fail.Size = new System.Drawing.Size(16, 17);
            pb_Fail.TabIndex = 23;
            pb_Fail.TabStop = false;
            pb_Fail.Visible = false;
            // 
            // btn_SetI
            // 
            btn_SetI.Location = new Point(213, 20);
            btn_SetI.Name = "btn_SetI";
            btn_SetI.Size = new Size(66, 27);
            btn_SetI.TabIndex = 22;
            btn_SetI.Text = "Set";
            btn_SetI.UseVisualStyleBackColor = true;
            btn_SetI.Click += new EventHandler(btn_SetI_Click);
            // 
            // btn_ReadI
            // 
            btn_ReadI.Location = new Point(167, 132);
            btn_ReadI.Name = "btn_ReadI";
            btn_ReadI.Size = new Size(66, 27);
            btn_ReadI.TabIndex = 21;
            btn_ReadI.Text = "Read";
            btn_ReadI.UseVisualStyleBackColor = true;
            btn_ReadI.Click += new EventHandler(btn_ReadI_Click);
            // 
            // tb_NumberOfPeriods
            // 
            tb_NumberOfPeriods.Location = new Point(149, 35);
            tb_NumberOfPeriods.Name = "tb_NumberOfPeriods";
            tb_NumberOfPeriods.Size = new Size(62, 22);
            tb_NumberOfPeriods.TabIndex = 16;
            tb_NumberOfPeriods.KeyPress += new KeyPressEventHandler(tb_NumberOfPeriods_KeyPress);
            // 
            // ck_NumberOfPeriods
            // 
            ck_NumberOfPeriods.AutoSize = true;
            ck_NumberOfPeriods.Location = new System.Drawing.Point(6, 36);
            ck_NumberOfPeriods.Name = "ck_NumberOfPeriods";
            ck_NumberOfPeriods.Size = new System.Drawing.Size(141, 20);
            ck_NumberOfPeriods.TabIndex = 15;
            ck_NumberOfPeriods.Text = "Number Of Periods:";
            ck_NumberOfPeriods.UseVisualStyleBackColor = true;
            // This box and the Period box start checked, so a single Set click writes both values
            // whenever both text boxes hold text.
            ck_NumberOfPeriods.Checked = true;
            // 
            // tb_Period
            // 
            tb_Period.Location = new Point(149, 11);
            tb_Period.Name = "tb_Period";
            tb_Period.Size = new Size(62, 22);
            tb_Period.TabIndex = 14;
            tb_Period.KeyPress += new KeyPressEventHandler(tb_Period_KeyPress);
            // 
            // ck_Period
            // 
            ck_Period.AutoSize = true;
            ck_Period.Location = new System.Drawing.Point(6, 12);
            ck_Period.Name = "ck_Period";
            ck_Period.Size = new System.Drawing.Size(97, 20);
            ck_Period.TabIndex = 13;
            ck_Period.Text = "Period(sec):";
            ck_Period.UseVisualStyleBackColor = true;
            ck_Period.Checked = true;
            // 
            // tb_StartTimeCurrent
            // 
            tb_StartTimeCurrent.Location = new Point(167, 107);
            tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            tb_StartTimeCurrent.Size = new Size(147, 22);
            tb_StartTimeCurrent.TabIndex = 12;
            tb_StartTimeCurrent.Font = new Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_StartTimeCurrent
            // 
            lab_StartTimeCurrent.AutoSize = true;
            lab_StartTimeCurrent.Location = new Point(23, 110);
            lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            lab_StartTimeCurrent.Size = new Size(118, 16);
            lab_StartTimeCurrent.TabIndex = 11;
            lab_StartTimeCurrent.Text = "Start Time Current:";
            // 
            // tb_CaptureTime
            // 
            tb_CaptureTime.Location = new Point(167, 82);
            tb_CaptureTime.Name = "tb_CaptureTime";
            tb_CaptureTime.Size = new Size(147, 22);
            tb_CaptureTime.TabIndex = 10;
            tb_CaptureTime.Font = new Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lab_CaptureTime
            // 
            lab_CaptureTime.AutoSize = true;
            lab_CaptureTime.Location = new Point(23, 85);
            lab_CaptureTime.Name = "lab_CaptureTime";
            lab_CaptureTime.Size = new Size(89, 16);
            lab_CaptureTime.TabIndex = 9;
            lab_CaptureTime.Text = "Capture Time:";
            // 
            // tb_Status
            // 
            tb_Status.Location = new Point(396, 25);
            tb_Status.Multiline = true;
            tb_Status.Name = "tb_Status";
            tb_Status.Size = new Size(220, 40);
            tb_Status.TabIndex = 08;
            // 
            // lab_Status
            // 
            lab_Status.AutoSize = true;
            lab_Status.Location = new Point(340, 27);
            lab_Status.Name = "lab_Status";
            lab_Status.Size = new Size(50, 16);
            lab_Status.TabIndex = 07;
            lab_Status.Text = "Status:";
            // 
            // lab_Unit2
            // 
            lab_Unit2.AutoSize = true;
            lab_Unit2.Location = new Point(282, 60);
            lab_Unit2.Name = "lab_Unit2";
            lab_Unit2.Size = new Size(0, 16);
            lab_Unit2.TabIndex = 06;
            // 
            // tb_LastAverageValue
            // 
            tb_LastAverageValue.Location = new Point(167, 57);
            tb_LastAverageValue.Name = "tb_LastAverageValue";
            tb_LastAverageValue.Size = new Size(111, 22);
            tb_LastAverageValue.TabIndex = 05;
            // 
            // lab_LastAverageValue
            // 
            lab_LastAverageValue.AutoSize = true;
            lab_LastAverageValue.Location = new Point(23, 60);
            lab_LastAverageValue.Name = "lab_LastAverageValue";
            lab_LastAverageValue.Size = new Size(124, 16);
            lab_LastAverageValue.TabIndex = 04;
            lab_LastAverageValue.Text = "Last Average Value:";
            // 
            // lab_Unit1
            // 
            lab_Unit1.AutoSize = true;
            lab_Unit1.Location = new Point(282, 35);
            lab_Unit1.Name = "lab_Unit1";
            lab_Unit1.Size = new Size(0, 16);
            lab_Unit1.TabIndex = 03;
            // 
            // tb_CurrentAverageValue
            // 
            tb_CurrentAverageValue.Location = new Point(167, 32);
            tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            tb_CurrentAverageValue.Size = new Size(111, 22);
            tb_CurrentAverageValue.TabIndex = 02;
            // 
            // lab_CurrentAverageValue
            // 
            lab_CurrentAverageValue.AutoSize = true;
            lab_CurrentAverageValue.Location = new Point(23, 35);
            lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            lab_CurrentAverageValue.Size = new Size(141, 16);
            lab_CurrentAverageValue.TabIndex = 01;
            lab_CurrentAverageValue.Text = "Current Average Value:";
            // 
            // lab_Title
            // 
            lab_Title.AutoSize = true;
            lab_Title.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lab_Title.Location = new Point(23, 12);
            // The control name includes the register's oBis value, so InitInterface reads
            // demandRegisterClass here before the later null check.
            lab_Title.Name = "lab_Title_" + demandRegisterClass.oBis;
            lab_Title.Size = new Size(36, 16);
            lab_Title.TabIndex = 00;
            lab_Title.Text = "Title";
            // 
            // gb_CanSet
            // 
            gb_CanSet.Controls.Add(ck_Period);
            gb_CanSet.Controls.Add(tb_Period);
            gb_CanSet.Controls.Add(btn_SetI);
            gb_CanSet.Controls.Add(ck_NumberOfPeriods);
            gb_CanSet.Controls.Add(tb_NumberOfPeriods);
            gb_CanSet.Location = new System.Drawing.Point(338, 65);
            gb_CanSet.Name = "gb_CanSet";
            gb_CanSet.Size = new System.Drawing.Size(284, 61);
            gb_CanSet.TabIndex = 24;
            gb_CanSet.TabStop = false;
            // 
            // rb_NextPeriod
            // 
            rb_NextPeriod.AutoSize = true;
            rb_NextPeriod.Location = new System.Drawing.Point(84, 15);
            rb_NextPeriod.Name = "rb_NextPeriod";
            rb_NextPeriod.Size = new System.Drawing.Size(94, 20);
            rb_NextPeriod.TabIndex = 19;
            rb_NextPeriod.TabStop = true;
            rb_NextPeriod.Text = "Next Period";
            rb_NextPeriod.UseVisualStyleBackColor = true;
            // 
            // btn_Action
            // 
            btn_Action.Location = new System.Drawing.Point(213, 11);
            btn_Action.Name = "btn_Action";
            btn_Action.Size = new System.Drawing.Size(66, 27);
            btn_Action.TabIndex = 20;
            btn_Action.Text = "Action";
            btn_Action.UseVisualStyleBackColor = true;
            btn_Action.Click += new EventHandler(btn_Action_Click);
            // 
            // rb_Reset
            // 
            rb_Reset.AutoSize = true;
            rb_Reset.Location = new System.Drawing.Point(7, 15);
            rb_Reset.Name = "rb_Reset";
            rb_Reset.Size = new System.Drawing.Size(60, 20);
            rb_Reset.TabIndex = 18;
            rb_Reset.TabStop = true;
            rb_Reset.Text = "Reset";
            rb_Reset.UseVisualStyleBackColor = true;
            // Reset starts selected. If the Rights check hides Next Period, Reset is the only
            // action a user can choose.
            rb_Reset.Checked = true;
            // 
            // gb_Action
            // 
            gb_Action.Controls.Add(rb_Reset);
            gb_Action.Controls.Add(btn_Action);
            gb_Action.Controls.Add(rb_NextPeriod);
            gb_Action.Location = new System.Drawing.Point(338, 117);
            gb_Action.Name = "gb_Action";
            gb_Action.Size = new System.Drawing.Size(284, 40);
            gb_Action.TabIndex = 25;
            gb_Action.TabStop = false;
            // The placeholder "Title" is replaced with the register name followed by its OBIS code
            // in parentheses.
            if (demandRegisterClass != null)
            {
                lab_Title.Text = demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")";
            }
        }
        #region 界面操作

        private void tb_NumberOfPeriods_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both numeric boxes share one key filter, so any change to Global.CheckNumber applies
            // to both.
            tb_Period_KeyPress(sender, e);
        }

        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Disables the clicked button during the write, then writes the period first and the
        /// number of periods second. Each step runs only if its box is checked and not empty.
        /// </summary>
        private void btn_SetI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (ck_Period.Checked && !string.IsNullOrEmpty(tb_Period.Text))
                {
                    // The Dolphin version accepts only the listed periods. For example, 450
                    // produces a warning, and the method returns before anything is written,
                    // including the number of periods.
                    if (Global.IsDolphinVersion)
                    {
                        switch (Convert.ToUInt32(tb_Period.Text))
                        {
                            case 300:
                            case 600:
                            case 900:
                            case 1200:
                            case 1800:
                            case 3600:
                                break;
                            default:
                                ShowStatusText("Period should be 300 or 600,900,1200,1800,3600", en_state.en_warning);
                                // Returning inside try still runs finally, so the cursor and the
                                // button are restored.
                                return;
                        }
                    }
                    if (SetPeriod())
                    {
                        ShowStatusText(Const.S_Set + "Period " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + "Period " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                    }
                }
                // This step runs whether or not the period write succeeded, so one click can
                // report a failure and then a success.
                if (ck_NumberOfPeriods.Checked && !string.IsNullOrEmpty(tb_NumberOfPeriods.Text))
                {
                    if (Global.IsDolphinVersion)
                    {
                        uint period = Convert.ToUInt32(tb_Period.Text);
                        uint numberOfPeriods = Convert.ToUInt32(tb_NumberOfPeriods.Text);
                        // In the Dolphin version these two period and count pairs are refused,
                        // with the period taken from the Period text box even when its checkbox is
                        // unchecked.
                        if (period == 300 && numberOfPeriods == 5)
                        {
                            ShowStatusText("It can't set when Period=300 and NumberOfPeriods=5", en_state.en_warning);
                            return;
                        }
                        else if (period == 600 && numberOfPeriods == 4)
                        {
                            ShowStatusText("It can't set when Period=600 and NumberOfPeriods=4", en_state.en_warning);
                            return;
                        }
                    }
                    // A failed write adds the DLMS layer's ErrorMessage to the status text.
                    // Conversion errors such as non-numeric text reach the catch block and report
                    // only the exception message.
                    if (SetNumberOfPeriods())
                    {
                        ShowStatusText(Const.S_Set + "Number of Periods " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + "Number of Periods " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                    }
                }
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

        private bool SetNumberOfPeriods()
        {
            if (demandRegisterClass != null)
            {
                // The text is stored on the register before SetNumberOfPeriods is called, so the
                // register holds this value during the call. Text above 65535 throws an
                // OverflowException, which the click handler catches.
                demandRegisterClass.NumberOfPeriods = Convert.ToUInt16(tb_NumberOfPeriods.Text);
                return demandRegisterClass.SetNumberOfPeriods(dlmsOper);
            }
            return false;
        }

        private bool SetPeriod()
        {
            if (demandRegisterClass != null)
            {
                // As with the number of periods, the value must be assigned before the call. For
                // example, "70000" passes neither the Dolphin list nor ToUInt16, and outside
                // Dolphin it ends in the caught OverflowException.
                demandRegisterClass.Period = Convert.ToUInt16(tb_Period.Text);
                return demandRegisterClass.SetPeriod(dlmsOper);
            }
            return false;
        }

        /// <summary>
        /// Runs whichever action radio button is selected. Reset is checked first, and the two
        /// buttons are exclusive within their group, so only one action runs per click.
        /// </summary>
        private void btn_Action_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (rb_Reset.Checked)
                {
                    if (ResetAction())
                    {
                        ShowStatusText("Execute Reset " + Const.S_Succ, en_state.en_normal);
                        SetImageStatus(en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Execute Reset " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        SetImageStatus(en_state.en_error);
                    }
                }
                else if (rb_NextPeriod.Checked)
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
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                (sender as Button).Enabled = true;
            }
        }

        private bool NextPeriodAction()
        {
            if (demandRegisterClass != null)
                return demandRegisterClass.NextPeriodAction(dlmsOper);
            return false;
        }

        private bool ResetAction()
        {
            if (demandRegisterClass != null)
                return demandRegisterClass.ResetAction(dlmsOper);
            return false;
        }

        /// <summary>
        /// This is the button path for a read. It adds the wait cursor, the disabled button and
        /// catching of exceptions around ReadDemandRegister.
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
        /// The method is public and has no try/catch of its own, so callers outside the Read button
        /// must handle exceptions from the read themselves.
        /// </summary>
        public void ReadDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                // A progress message goes out first, then a success or failure message, so the
                // status receiver gets two messages for each read.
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
                // The values are shown after both success and failure, so a failed read displays
                // whatever the register object currently holds.
                ShowDemandRegister();
            }
        }

        private void ShowDemandRegister()
        {
            if (demandRegisterClass != null)
            {
                // The same unit string is put under both average values.
                tb_CurrentAverageValue.Text = demandRegisterClass.CurrentAverageValue.ToString();
                tb_LastAverageValue.Text = demandRegisterClass.LastAverageValue.ToString();
                lab_Unit1.Text = demandRegisterClass.Unit;
                lab_Unit2.Text = demandRegisterClass.Unit;
                // When Status is null, tb_Status keeps its previous text instead of being cleared.
                if (demandRegisterClass.Status != null)
                {
                    if (Global.ProjectVersion == "Camel")
                    {
                        // The Camel version formats the status through an ini file in the
                        // application base directory.
                        IniFile iniFile = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");
                        string obisStr = "0.0.96.5.0.255";
                        string rowCode = "1";
                        string colCode = "2";
                        // The section name is built as obis-row-col, for example
                        // "0.0.96.5.0.255-1-2".
                        string iniSectionStr = obisStr + "-" + rowCode + "-" + colCode;
                        string AmberStatusByBitString = iniFile.ReadString(iniSectionStr, "AmberStatusByBitString", "");
                        // If the ini keys are absent, the bit-string text defaults to empty and
                        // the count defaults to 8.
                        int BitStringCount = iniFile.ReadInteger(iniSectionStr, "BitStringCount", 8);
                        string filenameStr = "0000600500FF_" + rowCode + "_" + colCode + "_PrisaVex";
                        tb_Status.Text = Global.ParseAmberStatusByBitStringFromParseObisIni(demandRegisterClass.Status.ToString(), AmberStatusByBitString, BitStringCount, filenameStr);
                    }
                    else
                    {
                        tb_Status.Text = demandRegisterClass.Status.ToString();
                    }
                }
                tb_CaptureTime.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.CaptureTime);
                tb_StartTimeCurrent.Text = Global.CustomDateTimeToDateTimeFormatString(demandRegisterClass.StartTimeCurrent);
                // The read overwrites the Period and Number Of Periods boxes, so any value typed
                // but not yet set is lost.
                tb_Period.Text = demandRegisterClass.Period.ToString();
                tb_NumberOfPeriods.Text = demandRegisterClass.NumberOfPeriods.ToString();

                // The title is rebuilt from the register rather than taken from lab_Title. The
                // other nine strings come from the controls just filled.
                if (DataReadSuccess != null)
                    DataReadSuccess(demandRegisterClass.Name + " (" + Common.Common.Hex2OBISCode(demandRegisterClass.oBis) + ")", tb_CurrentAverageValue.Text, tb_LastAverageValue.Text, lab_Unit1.Text, lab_Unit2.Text,
                                    tb_Status.Text, tb_CaptureTime.Text, tb_StartTimeCurrent.Text, tb_Period.Text, tb_NumberOfPeriods.Text);
            }
        }
        /// <summary>
        /// Takes the same nine values, in the same order, as the last nine arguments of
        /// DataReadSuccess. It only fills the controls and does not change the register, although a
        /// later Set click reads tb_Period and tb_NumberOfPeriods.
        /// </summary>
        public void SetResult(string arg1, string arg2, string arg3, string arg4, string arg5, string arg6,
                                    string arg7, string arg8, string arg9)
        {
            tb_CurrentAverageValue.Text = arg1;
            tb_LastAverageValue.Text = arg2;
            lab_Unit1.Text = arg3;
            lab_Unit2.Text = arg4;
            tb_Status.Text = arg5;
            tb_CaptureTime.Text = arg6;
            tb_StartTimeCurrent.Text = arg7;
            tb_Period.Text = arg8;
            tb_NumberOfPeriods.Text = arg9;
        }
        /// <summary>
        /// en_error shows the fail icon and en_normal shows the pass icon; any other state hides
        /// both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = en_state == en_state.en_error;
            pb_Pass.Visible = en_state == en_state.en_normal;
        }

        /// <summary>
        /// When no handler is attached, messages are dropped without notice.
        /// </summary>
        private void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }

        #endregion

        #region 控件定义

        private GroupBox gb_DemandRegister;
        private Label lab_Title;
        private Label lab_CurrentAverageValue;
        /// <summary>
        /// The text boxes and checkboxes declared public here can be read or filled by outside
        /// code, as SetResult does internally.
        /// </summary>
        public TextBox tb_CurrentAverageValue;
        public TextBox tb_Status;
        private Label lab_Status;
        private Label lab_Unit2;
        public TextBox tb_LastAverageValue;
        private Label lab_LastAverageValue;
        private Label lab_Unit1;
        public TextBox tb_StartTimeCurrent;
        private Label lab_StartTimeCurrent;
        public TextBox tb_CaptureTime;
        private Label lab_CaptureTime;
        public CheckBox ck_NumberOfPeriods;
        public TextBox tb_Period;
        public CheckBox ck_Period;
        /// <summary>
        /// This radio button's visibility is set in the constructor from method Id 2 of the Rights
        /// section.
        /// </summary>
        private RadioButton rb_NextPeriod;
        private RadioButton rb_Reset;
        private Button btn_Action;
        private Label lab_Second;
        public TextBox tb_NumberOfPeriods;
        private Button btn_SetI;
        private Button btn_ReadI;
        private PictureBox pb_Pass;
        private PictureBox pb_Fail;
        private GroupBox gb_CanSet;
        private GroupBox gb_Action;

        #endregion


    }
}
