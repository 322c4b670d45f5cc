/*
 * Reads and writes a disconnect control object over DLMS from a WinForms page. It reads output
 * state, control state and control mode, writes the control mode, sends reconnect or disconnect
 * commands, and sends per-relay commands on a second tab. Every operation goes through the one
 * classDisconnect object reached via dlmsOper.GetClassDLMS: each call first sets OBISCode (and
 * AttributeID for Get/Set) on it, then calls Get, Set, RemoteReconnect or RemoteDisconnect, then
 * reads the result or ErrorMessage back from it. When the save-to-bin-file flags are set and
 * InitSetOption has built the menus, Set and Execute open a menu instead of acting at once.
 * ReciveMessage lets a batch host run the same reads and later copy the results into the controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using SmartSet.Common;

namespace SmartSet.Forms.Commands
{
    /// <summary>
    /// Derived forms can override the virtual read, set and execute steps. The layout, the relay
    /// tab and the menu wiring all live here.
    /// </summary>
    public class AmberSwitchControlForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used. Every button path checks it and
        /// reports "Not find dlms object." instead of calling into it.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Opened by the control-mode Set button only when IsShowSaveToBinFile_4_mode is true. It
        /// stays empty until InitSetOption fills it.
        /// </summary>
        protected ContextMenuStrip cmsSetOption_4_mode = new ContextMenuStrip();
        protected ToolStripMenuItem tsSetOption_SetToMeter_4_mode = new ToolStripMenuItem();
        protected ToolStripMenuItem tsSetOption_SaveToBinFile_4_mode = new ToolStripMenuItem();
        /// <summary>
        /// While false, the Set button writes the control mode straight to the meter and no menu is
        /// shown. A subclass turns it on before calling InitSetOption.
        /// </summary>
        protected bool IsShowSaveToBinFile_4_mode = false;

        #region Init Menu Option
        /// <summary>
        /// Counterpart of the control-mode menu for the Execute button of the Method group. It
        /// holds the "Set to Meter" and "Save to Bin File" items once InitSetOption runs with
        /// IsShowSaveToBinFile_Method true.
        /// </summary>
        private ContextMenuStrip cmsSetOption_Method = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_Method = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_Method = new ToolStripMenuItem();
        /// <summary>
        /// While false, btn_exec calls ExecMethod() directly and sends the command to the meter.
        /// </summary>
        protected bool IsShowSaveToBinFile_Method = false;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_readoutput;
        protected System.Windows.Forms.Button btn_exec;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.Button btn_controlModeSet;
        protected System.Windows.Forms.RadioButton rb_outputclose;
        protected System.Windows.Forms.RadioButton rb_outputopen;
        protected System.Windows.Forms.RadioButton rb_conn;
        protected System.Windows.Forms.RadioButton rb_ready;
        protected System.Windows.Forms.RadioButton rb_disconn;
        protected System.Windows.Forms.RadioButton rb_discMethod;
        protected System.Windows.Forms.RadioButton rb_connMethod;
        protected System.Windows.Forms.TextBox tb_controlMode;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.Button btn_controlModeRead;
        protected System.Windows.Forms.GroupBox gbMethod;
        protected System.Windows.Forms.GroupBox gbControlMode;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        protected System.Windows.Forms.GroupBox groupBox6;
        protected System.Windows.Forms.RadioButton radioR2Disconn;
        protected System.Windows.Forms.Button buttonR2Execute;
        protected System.Windows.Forms.RadioButton radioR2Conn;
        private System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.GroupBox groupBox5;
        protected System.Windows.Forms.RadioButton radioR1Disconn;
        protected System.Windows.Forms.Button buttonR1Execute;
        protected System.Windows.Forms.RadioButton radioR1Conn;
        protected System.Windows.Forms.GroupBox gbOutputState;
        protected System.Windows.Forms.GroupBox gbControlState;

        /// <summary>
        /// Leaves dlmsOper null, so any later read, set or execute from the buttons only reports
        /// that no DLMS object was found.
        /// </summary>
        public AmberSwitchControlForm()
        {
            InitializeComponent();          
        }

        /// <summary>
        /// InitializeComponent runs first so the controls exist before any handler can use the
        /// operator stored here.
        /// </summary>
        public AmberSwitchControlForm(BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();

            dlmsOper = dlmsoper;
        }

        /// <summary>
        /// Read output state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btn_readoutput_Click(object sender, EventArgs e)
        {
            // Start and End bracket the operation around a try/finally, so End runs even when
            // ReadOutput throws.
            Global.Start(sender as Button, this);
            try
            {
                ReadOutput();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 读拉合闸继电器的输出状态
        /// </summary>
        protected virtual void ReadOutput()
        {
            // A missing operator produces a status message rather than an exception.
            if (dlmsOper != null)
            {
                // OBISCode and AttributeID are set on the shared classDisconnect before every Get.
                // Another read may have left attribute 3 or 4 there, and Get uses whatever values
                // it finds.
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 2;
                // Only on a true result are the radio buttons refreshed. On failure the controls
                // keep their previous values and the status shows ErrorMessage.
                if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                {
                    this.ShowOutputState();
                    this.ShowStatusText("Read output state " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
            {
                this.ShowStatusText("Not find dlms object.");
            }
        }

        /// <summary>
        /// Show output state.
        /// </summary>
        protected virtual void ShowOutputState()
        {
            if (dlmsOper != null)
            {
                // true checks rb_outputclose (labelled "Connected"); false checks rb_outputopen.
                // Exactly one of the two ends up checked.
                bool outputstate = dlmsOper.GetClassDLMS.classDisconnect.OutputState;
                this.rb_outputclose.Checked = outputstate;
                this.rb_outputopen.Checked = !outputstate;
            }
        }

        /// <summary>
        /// 读拉合闸继电器的控制状态
        /// </summary>
        protected virtual void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlState();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same pattern as ReadOutput, but with attribute 3. ShowControlState then maps the number
        /// it returns onto the radio buttons.
        /// </summary>
        protected virtual void ReadControlState()
        {
            if (dlmsOper != null)
            {
                // Both values are reset here because the object is shared with the output-state
                // and control-mode reads.
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                {
                    this.ShowControlState();
                    this.ShowStatusText("Read control state OK");
                }
                else
                {
                    this.ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
            {
                this.ShowStatusText("Not find dlms object.");
            }
        }

        /// <summary>
        /// Show control state.
        /// </summary>
        protected virtual void ShowControlState()
        {
            if (dlmsOper != null)
            {
                // 0 checks rb_disconn, 1 checks rb_conn and 2 checks rb_ready. Any other value,
                // for example 5, leaves all three unchecked.
                this.rb_disconn.Checked = (dlmsOper.GetClassDLMS.classDisconnect.ControlState == 0) ? true : false;
                this.rb_conn.Checked    = (dlmsOper.GetClassDLMS.classDisconnect.ControlState == 1) ? true : false;
                this.rb_ready.Checked   = (dlmsOper.GetClassDLMS.classDisconnect.ControlState == 2) ? true : false;
            }
        }

        /// <summary>
        /// Read control mode.
        /// </summary>
        protected virtual void btn_controlModeRead_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadControlMode();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Uses attribute 4. Unlike the state reads, it writes the number straight into
        /// tb_controlMode as text, so the Set button can send it back unchanged.
        /// </summary>
        protected virtual void ReadControlMode()
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                {
                    // The value shown here is what SetControlMode later parses with
                    // Convert.ToInt16.
                    this.tb_controlMode.Text = dlmsOper.GetClassDLMS.classDisconnect.ControlMode.ToString();
                    this.ShowStatusText("Read control mode OK");
                }
                else
                {
                    this.ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
            {
                this.ShowStatusText("Not find dlms object.");
            }
        }

        /// <summary>
        /// Set control mode.
        /// </summary>
        protected virtual void btn_controlModeSet_Click(object sender, EventArgs e)
        {   
            // When the menu is shown, Start and End finish as soon as the menu opens. The real
            // write happens later in a menu item handler, outside this bracket.
            Global.Start(sender as Button, this);
            try
            {
                if (this.CheckControlModeValid())
                {
                    if (this.IsShowSaveToBinFile_4_mode)
                    {
                        // Opens the menu at the button's right edge (x = button width, y = 5),
                        // relative to the button.
                        cmsSetOption_4_mode.Show(sender as Button, (sender as Button).Size.Width, 5);
                    }
                    else
                    {
                        this.SetControlMode();
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns false only for an empty or whitespace-only box, such as "  ". It does not check
        /// whether the text fits an Int16.
        /// </summary>
        public bool CheckControlModeValid()
        {
            // Trim means a box holding only spaces counts as empty.
            if (this.tb_controlMode.Text.Trim().CompareTo("") == 0)
            {
                SmartSet.Common.Forms.DialogForm.Msg(Const.S_PleaseInputControlModeValue);
                this.tb_controlMode.Focus();
                // In the CamelNextFormNow mode, a second MessageBox is shown and
                // CamelNextFormNowWithError is raised as well.
                if (Global.CamelNextFormNow == true)
                {
                    MessageBox.Show(Const.S_PleaseInputControlModeValue, Const.S_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Global.CamelNextFormNowWithError = true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// With IsDoSaveToBinFile false, the value is written to the meter. With true, Set runs in
        /// the just-return-PDU mode and the resulting PDU is written to the bin file.
        /// </summary>
        public virtual void SetControlMode(bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 4;
                // The KeyPress filter allows only digits, but a number above 32767 still fails
                // here. For example, "40000" makes Convert.ToInt16 throw OverflowException, which
                // the calling handler's catch shows as status text.
                dlmsOper.GetClassDLMS.classDisconnect.ControlMode = Convert.ToInt16(this.tb_controlMode.Text);
                if (IsDoSaveToBinFile)
                {
                    // While this flag is on, Set leaves its PDU in JustReturnSetPduValue for the
                    // bin file.
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    try
                    {
                        if (dlmsOper.GetClassDLMS.classDisconnect.Set())
                        {
                            // The PDU is written only after Set reports success. A failed Set
                            // leaves the bin file untouched.
                            BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                            // The flag is reset here and again in the finally block.
                            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;//还原
                            this.ShowStatusText(Const.S_SaveToBinFile + "control mode " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            this.ShowStatusText(Const.S_SaveToBinFile + "control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    finally
                    {
                        // Runs even when Set throws, so the shared DLMS object never stays in
                        // PDU-only mode for the next operation.
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;//还原
                    }
                }
                else //保存到仪表
                {
                    // Direct path: the flag stays as it was, and Set writes attribute 4 to the
                    // meter.
                    if (dlmsOper.GetClassDLMS.classDisconnect.Set())
                    {
                        this.ShowStatusText("Set control mode OK");
                    }
                    else
                    {
                        this.ShowStatusText("Set control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                
            }
            else
            {
                this.ShowStatusText("Not find dlms object.");
            }
        }

        /// <summary>
        /// Limits typed input in tb_controlMode to what Convert.ToInt16 in SetControlMode can
        /// parse, apart from range.
        /// </summary>
        protected void tb_controlMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key codes 48 to 57 are '0' to '9' and 8 is backspace. Anything else, such as '-' or
            // '.', is replaced with '\0' and never reaches the text.
            if (!(
                (e.KeyChar>=48 && e.KeyChar<=57) ||
                 e.KeyChar == 8)//48~57为数字键，8为删除键
                ) 
            {
                e.KeyChar = '\0';//不做任何事情
            } 
        }

        #region 执行拉合闸命令
        /// <summary>
        /// Same menu-or-direct choice as the control-mode Set button, driven by
        /// IsShowSaveToBinFile_Method and cmsSetOption_Method.
        /// </summary>
        protected virtual void btn_exec_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // With the flag on, ExecMethod runs later from a menu item, not inside this
                // Start/End bracket.
                if (this.IsShowSaveToBinFile_Method)
                {
                    cmsSetOption_Method.Show(sender as Button, (sender as Button).Size.Width, 5);
                }
                else
                {
                    this.ExecMethod();
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Sends reconnect or disconnect to the Relay1 object. Its OBIS code is built with
        /// OBISCode2Hex from dotted form rather than given as a literal hex string.
        /// </summary>
        protected virtual void ExecMethodR1()
        {
            if (dlmsOper != null)
            {
                // The Relay2 code differs from this one only in its second group, 1 versus 2.
                // Setting it here redirects the shared classDisconnect object, and the main tab
                // sets its own code again before each call.
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = Common.Common.OBISCode2Hex("0.1.96.3.10.255");
                if (this.radioR1Conn.Checked) //重合闸
                {
                    if (dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect())
                    {
                        this.ShowStatusText("Send " + this.radioR1Conn.Text + " command OK");
                    }
                    else
                    {
                        this.ShowStatusText("Send " + this.radioR1Conn.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, 
                            en_state.en_error);
                    }
                }
                else if (this.radioR1Disconn.Checked) //拉闸
                {
                    // The argument 0 is passed the same way on all three disconnect paths in this
                    // form.
                    if (dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0))
                    {
                        this.ShowStatusText("Send " + this.radioR1Disconn.Text + " command OK");
                    }
                    else
                    {
                        this.ShowStatusText("Send " + radioR1Disconn.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, 
                            en_state.en_error);
                    }
                }
            }
            else
            {
                this.ShowStatusText("Not find dlms object.");
            }
        }

        /// <summary>
        /// Mirror of ExecMethodR1 for the Relay2 object and radio buttons. If neither radio is
        /// checked, nothing is sent and no status is shown.
        /// </summary>
        protected virtual void ExecMethodR2()
        {
            if (dlmsOper != null)
            {
                // Only the second group (2) distinguishes this object from Relay1.
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = Common.Common.OBISCode2Hex("0.2.96.3.10.255");
                if (this.radioR2Conn.Checked) //重合闸
                {
                    if (dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect())
                    {
                        this.ShowStatusText("Send " + this.radioR2Conn.Text + " command OK");
                    }
                    else
                    {
                        this.ShowStatusText("Send " + this.radioR2Conn.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, 
                            en_state.en_error);
                    }
                }
                else if (this.radioR2Disconn.Checked) //拉闸
                {
                    if (dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0))
                    {
                        this.ShowStatusText("Send " + this.radioR2Disconn.Text + " command OK");
                    }
                    else
                    {
                        this.ShowStatusText("Send " + radioR2Disconn.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage,
                            en_state.en_error);
                    }
                }
            }
            else
            {
                this.ShowStatusText("Not find dlms object.");
            }
        }

        /// <summary>
        /// Sends the Method group's command to the object on the main tab. In bin-file mode, the
        /// PDU is built and stored instead.
        /// </summary>
        protected virtual void ExecMethod(bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                // PDU-only mode wraps both commands, so the success branch can read
                // JustReturnSetPduValue before the flag is reset.
                if (IsDoSaveToBinFile)
                {                    
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    try
                    {
                        // rb_connMethod is checked by default. If neither radio is checked, the
                        // try block does nothing and the finally only resets the flag.
                        if (this.rb_connMethod.Checked)
                        {
                            if (dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect())
                            {
                                BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;//还原
                                this.ShowStatusText(Const.S_SaveToBinFile + this.rb_connMethod.Text + " command OK");
                            }
                            else
                            {
                                this.ShowStatusText(Const.S_SaveToBinFile + this.rb_connMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage,
                                    en_state.en_error);
                            }
                        }
                        else if (this.rb_discMethod.Checked) //拉闸
                        {
                            if (dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0))
                            {
                                BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;//还原
                                this.ShowStatusText(Const.S_SaveToBinFile + this.rb_discMethod.Text + " command OK");
                            }
                            else
                            {
                                this.ShowStatusText(Const.S_SaveToBinFile + this.rb_discMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage,
                                    en_state.en_error);
                            }
                        }
                    }
                    finally
                    {
                        // Guarantees the flag goes back to false even if RemoteReconnect or
                        // RemoteDisconnect throws, so later calls reach the meter.
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;//还原
                    }
                }
                else //保存到仪表
                {
                    // Direct path to the meter. The PDU flag is never touched here.
                    if (this.rb_connMethod.Checked)
                    {
                        if (dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect())
                        {
                            this.ShowStatusText("Send " + this.rb_connMethod.Text + " command OK");
                        }
                        else
                        {
                            this.ShowStatusText("Send " + this.rb_connMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage,
                                en_state.en_error);
                        }
                    }
                    else if (this.rb_discMethod.Checked) //拉闸
                    {
                        if (dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0))
                        {
                            this.ShowStatusText("Send " + this.rb_discMethod.Text + " command OK");
                        }
                        else
                        {
                            this.ShowStatusText("Send " + this.rb_discMethod.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage,
                                en_state.en_error);
                        }
                    }
                }
            }
            else
            {
                this.ShowStatusText("Not find dlms object.");
            }
        }
        #endregion

        /// <summary>
        /// Closing is left to whoever subscribed to onDelagateClose. The form does not close
        /// itself.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Without a subscriber, the Exit button does nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// 执行Relay1命令
        /// </summary>
        private void buttonR1Execute_Click(object sender, EventArgs e)
        {
            // Same Start/End and error-to-status pattern as the main-tab buttons.
            Global.Start(sender as Button, this);
            try
            {
                // Clears the status bar first, so an old message does not appear to belong to this
                // command when neither radio is checked.
                ShowStatusText("");
                this.ExecMethodR1();                
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// 执行Relay2命令
        /// </summary>
        private void buttonR2Execute_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ShowStatusText("");
                this.ExecMethodR2();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Decides at load time whether the relay tab is visible.
        /// </summary>
        private void AmberSwitchControlForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so both tabs stay editable there.
            if (!this.DesignMode)
            {
                // Keeps tabPage2 (Relay1/Relay2) only for Mt_Amber meters. Every other meter type
                // sees only the main switch-control tab.
                if (Global.metertype != EN_MeterType.Mt_Amber)
                {
                    this.tabControl1.TabPages.Remove(tabPage2);
                }
            }
        }

        #region 初始化设置命令菜单
        /// <summary>
        /// Builds a menu only for flags that are already true when it runs. It is protected and
        /// neither constructor here calls it, so the flags must be set before calling it.
        /// </summary>
        protected void InitSetOption()
        {
            if (this.IsShowSaveToBinFile_4_mode)
            {
                // Menu width 423 leaves one pixel beyond the 422-wide items. The height of 48
                // covers two items of 22.
                this.cmsSetOption_4_mode.Items.AddRange(
                    new ToolStripItem[] { tsSetOption_SetToMeter_4_mode, tsSetOption_SaveToBinFile_4_mode });
                this.cmsSetOption_4_mode.Name = "cmsSetOption_4_mode";
                this.cmsSetOption_4_mode.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter_4_mode.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_4_mode.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_4_mode.Text = "Set to Meter";
                // Each call adds another Click subscription. Calling InitSetOption twice would run
                // SetControlMode twice per click.
                this.tsSetOption_SetToMeter_4_mode.Click += new System.EventHandler(this.tsSetOption_SetToMeter_4_mode_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile_4_mode.Name = "tsSetOption_SaveToBinFile_4_mode";
                this.tsSetOption_SaveToBinFile_4_mode.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_4_mode.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_4_mode.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_4_mode_Click);
            }
            // Built independently of the control-mode menu, so either one can be enabled alone.
            if (this.IsShowSaveToBinFile_Method)
            {
                this.cmsSetOption_Method.Items.AddRange(new ToolStripItem[] { tsSetOption_SetToMeter_Method, tsSetOption_SaveToBinFile_Method });
                this.cmsSetOption_Method.Name = "cmsSetOption_Method1";
                this.cmsSetOption_Method.Size = new System.Drawing.Size(423, 48);
                // 
                // tsSetOption_SetToMeter
                // 
                this.tsSetOption_SetToMeter_Method.Name = "tsSetOption_SetToMeter";
                this.tsSetOption_SetToMeter_Method.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SetToMeter_Method.Text = "Set to Meter";
                this.tsSetOption_SetToMeter_Method.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Method_Click);
                // 
                // tsSetOption_SaveToBinFile
                // 
                this.tsSetOption_SaveToBinFile_Method.Name = "tsSetOption_SaveToBinFile_Method";
                this.tsSetOption_SaveToBinFile_Method.Size = new System.Drawing.Size(422, 22);
                this.tsSetOption_SaveToBinFile_Method.Text = "Save to Bin File";
                this.tsSetOption_SaveToBinFile_Method.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Method_Click);
            }
        }
        /// <summary>
        /// 设置到仪表
        /// </summary>
        private void tsSetOption_SetToMeter_4_mode_Click(object sender, EventArgs e)
        {
            try
            {
                // The value in tb_controlMode was already checked by CheckControlModeValid before
                // the menu opened. It can still fail Convert.ToInt16, which lands in this catch.
                this.SetControlMode();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// 保存到文件
        /// </summary>
        private void tsSetOption_SaveToBinFile_4_mode_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing true makes SetControlMode produce the PDU and store it in the bin file
                // instead of writing to the meter.
                this.SetControlMode(true);
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Sends the Method command to the meter, using whichever Method radio button is checked
        /// when the item is clicked.
        /// </summary>
        private void tsSetOption_SetToMeter_Method_Click(object sender, EventArgs e)
        {
            this.ExecMethod();
        }

        /// <summary>
        /// 保存到文件
        /// </summary>
        private void tsSetOption_SaveToBinFile_Method_Click(object sender, EventArgs e)
        {
            // Builds the Method command's PDU and writes it to the bin file. Nothing is sent to
            // the meter.
            this.ExecMethod(true);
        }
        #endregion

        /// <summary>
        /// Lets a batch host drive the form by message. Read fetches all three attributes from the
        /// meter, and Load copies the values held by classDisconnect into the controls, so Read
        /// comes before Load.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    // Performs the three Gets of ReadOutput, ReadControlState and ReadControlMode
                    // in the same order. It only writes status text and does not touch the radio
                    // buttons or the text box.
                    dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                    dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 2;
                    if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                    {
                        this.ShowStatusText("Read output state " + Const.S_Succ);
                    }
                    else
                    {
                        this.ShowStatusText("Read output state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                    dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 3;
                    if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                    {
                        this.ShowStatusText("Read control state OK");
                    }
                    else
                    {
                        this.ShowStatusText("Read control state failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                    dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 4;
                    if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                    {
                        this.ShowStatusText("Read control mode OK");
                    }
                    else
                    {
                        this.ShowStatusText("Read control mode failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    // A failed Get does not stop the following ones. The status bar ends up
                    // showing only the outcome of the last read.
                    break;
                // Set, Import and Export take no action in this form.
                case MultiBatchFormMessage.Set:
                    
                    break;
                case MultiBatchFormMessage.Import:
                    break;
                case MultiBatchFormMessage.Export:
                    break;
                // Uses whatever values the last Gets left on classDisconnect. After a failed Read,
                // these are older values.
                case MultiBatchFormMessage.Load:
                    ShowOutputState();
                    ShowControlState();
                    // Fills the text box the same way ReadControlMode does, so a later Set sends
                    // this value back.
                    this.tb_controlMode.Text = dlmsOper.GetClassDLMS.classDisconnect.ControlMode.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call and only when it
        /// was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Group boxes docked to the top are added in reverse order, so the last one added sits
        /// highest. That gives gbOutputState at y 3, then gbControlState at 3 + 85 = 88,
        /// gbControlMode at 88 + 87 = 175 and gbMethod at 175 + 87 = 262.
        /// </summary>
        private void InitializeComponent()
        {
            this.rb_outputclose = new System.Windows.Forms.RadioButton();
            this.gbOutputState = new System.Windows.Forms.GroupBox();
            this.rb_outputopen = new System.Windows.Forms.RadioButton();
            this.btn_readoutput = new System.Windows.Forms.Button();
            this.gbControlState = new System.Windows.Forms.GroupBox();
            this.btn_read = new System.Windows.Forms.Button();
            this.rb_disconn = new System.Windows.Forms.RadioButton();
            this.rb_ready = new System.Windows.Forms.RadioButton();
            this.rb_conn = new System.Windows.Forms.RadioButton();
            this.btn_exec = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbMethod = new System.Windows.Forms.GroupBox();
            this.rb_discMethod = new System.Windows.Forms.RadioButton();
            this.rb_connMethod = new System.Windows.Forms.RadioButton();
            this.gbControlMode = new System.Windows.Forms.GroupBox();
            this.tb_controlMode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_controlModeRead = new System.Windows.Forms.Button();
            this.btn_controlModeSet = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioR2Disconn = new System.Windows.Forms.RadioButton();
            this.buttonR2Execute = new System.Windows.Forms.Button();
            this.radioR2Conn = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioR1Disconn = new System.Windows.Forms.RadioButton();
            this.buttonR1Execute = new System.Windows.Forms.Button();
            this.radioR1Conn = new System.Windows.Forms.RadioButton();
            this.gbOutputState.SuspendLayout();
            this.gbControlState.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbMethod.SuspendLayout();
            this.gbControlMode.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_outputclose
            // 
            this.rb_outputclose.AutoSize = true;
            this.rb_outputclose.Enabled = false;
            this.rb_outputclose.Location = new System.Drawing.Point(43, 40);
            this.rb_outputclose.Name = "rb_outputclose";
            this.rb_outputclose.Size = new System.Drawing.Size(85, 19);
            this.rb_outputclose.TabIndex = 1;
            this.rb_outputclose.TabStop = true;
            this.rb_outputclose.Text = "Connected";
            this.rb_outputclose.UseVisualStyleBackColor = true;
            // 
            // gbOutputState
            // 
            this.gbOutputState.Controls.Add(this.rb_outputclose);
            this.gbOutputState.Controls.Add(this.rb_outputopen);
            this.gbOutputState.Controls.Add(this.btn_readoutput);
            this.gbOutputState.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOutputState.Location = new System.Drawing.Point(3, 3);
            this.gbOutputState.Name = "gbOutputState";
            this.gbOutputState.Size = new System.Drawing.Size(614, 85);
            this.gbOutputState.TabIndex = 0;
            this.gbOutputState.TabStop = false;
            this.gbOutputState.Text = "Output state";
            // 
            // rb_outputopen
            // 
            this.rb_outputopen.AutoSize = true;
            this.rb_outputopen.Enabled = false;
            this.rb_outputopen.Location = new System.Drawing.Point(225, 39);
            this.rb_outputopen.Name = "rb_outputopen";
            this.rb_outputopen.Size = new System.Drawing.Size(101, 19);
            this.rb_outputopen.TabIndex = 2;
            this.rb_outputopen.TabStop = true;
            this.rb_outputopen.Text = "Disconnected";
            this.rb_outputopen.UseVisualStyleBackColor = true;
            // 
            // btn_readoutput
            // 
            this.btn_readoutput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_readoutput.Location = new System.Drawing.Point(449, 29);
            this.btn_readoutput.Name = "btn_readoutput";
            this.btn_readoutput.Size = new System.Drawing.Size(111, 38);
            this.btn_readoutput.TabIndex = 0;
            this.btn_readoutput.Text = "Read";
            this.btn_readoutput.UseVisualStyleBackColor = true;
            this.btn_readoutput.Click += new System.EventHandler(this.btn_readoutput_Click);
            // 
            // gbControlState
            // 
            this.gbControlState.Controls.Add(this.btn_read);
            this.gbControlState.Controls.Add(this.rb_disconn);
            this.gbControlState.Controls.Add(this.rb_ready);
            this.gbControlState.Controls.Add(this.rb_conn);
            this.gbControlState.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbControlState.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gbControlState.Location = new System.Drawing.Point(3, 88);
            this.gbControlState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbControlState.Name = "gbControlState";
            this.gbControlState.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbControlState.Size = new System.Drawing.Size(614, 87);
            this.gbControlState.TabIndex = 1;
            this.gbControlState.TabStop = false;
            this.gbControlState.Text = "Control state";
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_read.Location = new System.Drawing.Point(449, 28);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // rb_disconn
            // 
            this.rb_disconn.Enabled = false;
            this.rb_disconn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_disconn.Location = new System.Drawing.Point(305, 38);
            this.rb_disconn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_disconn.Name = "rb_disconn";
            this.rb_disconn.Size = new System.Drawing.Size(100, 21);
            this.rb_disconn.TabIndex = 3;
            this.rb_disconn.TabStop = true;
            this.rb_disconn.Tag = "0";
            this.rb_disconn.Text = "Disconnect";
            this.rb_disconn.UseVisualStyleBackColor = true;
            // 
            // rb_ready
            // 
            this.rb_ready.Enabled = false;
            this.rb_ready.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_ready.Location = new System.Drawing.Point(151, 38);
            this.rb_ready.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ready.Name = "rb_ready";
            this.rb_ready.Size = new System.Drawing.Size(130, 21);
            this.rb_ready.TabIndex = 2;
            this.rb_ready.Tag = "1";
            this.rb_ready.Text = "Ready for connect";
            this.rb_ready.UseVisualStyleBackColor = true;
            // 
            // rb_conn
            // 
            this.rb_conn.Checked = true;
            this.rb_conn.Enabled = false;
            this.rb_conn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_conn.Location = new System.Drawing.Point(43, 38);
            this.rb_conn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_conn.Name = "rb_conn";
            this.rb_conn.Size = new System.Drawing.Size(100, 21);
            this.rb_conn.TabIndex = 1;
            this.rb_conn.TabStop = true;
            this.rb_conn.Tag = "2";
            this.rb_conn.Text = "Connect";
            this.rb_conn.UseVisualStyleBackColor = true;
            // 
            // btn_exec
            // 
            this.btn_exec.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_exec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_exec.Location = new System.Drawing.Point(449, 24);
            this.btn_exec.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exec.Name = "btn_exec";
            this.btn_exec.Size = new System.Drawing.Size(111, 38);
            this.btn_exec.TabIndex = 0;
            this.btn_exec.Text = "Execute";
            this.btn_exec.UseVisualStyleBackColor = true;
            this.btn_exec.Click += new System.EventHandler(this.btn_exec_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(487, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 14;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 503);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 46);
            this.panel1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gbMethod);
            this.tabPage1.Controls.Add(this.gbControlMode);
            this.tabPage1.Controls.Add(this.gbControlState);
            this.tabPage1.Controls.Add(this.gbOutputState);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(620, 475);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Switch Control";
            // 
            // gbMethod
            // 
            this.gbMethod.Controls.Add(this.rb_discMethod);
            this.gbMethod.Controls.Add(this.btn_exec);
            this.gbMethod.Controls.Add(this.rb_connMethod);
            this.gbMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMethod.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gbMethod.Location = new System.Drawing.Point(3, 262);
            this.gbMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbMethod.Name = "gbMethod";
            this.gbMethod.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbMethod.Size = new System.Drawing.Size(614, 81);
            this.gbMethod.TabIndex = 3;
            this.gbMethod.TabStop = false;
            this.gbMethod.Text = "Method";
            // 
            // rb_discMethod
            // 
            this.rb_discMethod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_discMethod.Location = new System.Drawing.Point(215, 36);
            this.rb_discMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_discMethod.Name = "rb_discMethod";
            this.rb_discMethod.Size = new System.Drawing.Size(100, 21);
            this.rb_discMethod.TabIndex = 1;
            this.rb_discMethod.TabStop = true;
            this.rb_discMethod.Tag = "0";
            this.rb_discMethod.Text = "Disconnect";
            this.rb_discMethod.UseVisualStyleBackColor = true;
            // 
            // rb_connMethod
            // 
            this.rb_connMethod.Checked = true;
            this.rb_connMethod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_connMethod.Location = new System.Drawing.Point(43, 36);
            this.rb_connMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_connMethod.Name = "rb_connMethod";
            this.rb_connMethod.Size = new System.Drawing.Size(100, 21);
            this.rb_connMethod.TabIndex = 2;
            this.rb_connMethod.TabStop = true;
            this.rb_connMethod.Tag = "2";
            this.rb_connMethod.Text = "Connect";
            this.rb_connMethod.UseVisualStyleBackColor = true;
            // 
            // gbControlMode
            // 
            this.gbControlMode.Controls.Add(this.tb_controlMode);
            this.gbControlMode.Controls.Add(this.label1);
            this.gbControlMode.Controls.Add(this.btn_controlModeRead);
            this.gbControlMode.Controls.Add(this.btn_controlModeSet);
            this.gbControlMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbControlMode.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gbControlMode.Location = new System.Drawing.Point(3, 175);
            this.gbControlMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbControlMode.Name = "gbControlMode";
            this.gbControlMode.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbControlMode.Size = new System.Drawing.Size(614, 87);
            this.gbControlMode.TabIndex = 2;
            this.gbControlMode.TabStop = false;
            this.gbControlMode.Text = "Control mode";
            // 
            // tb_controlMode
            // 
            this.tb_controlMode.Location = new System.Drawing.Point(149, 36);
            this.tb_controlMode.Name = "tb_controlMode";
            this.tb_controlMode.Size = new System.Drawing.Size(111, 21);
            this.tb_controlMode.TabIndex = 2;
            this.tb_controlMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_controlMode_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(40, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Control mode:";
            // 
            // btn_controlModeRead
            // 
            this.btn_controlModeRead.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_controlModeRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_controlModeRead.Location = new System.Drawing.Point(329, 27);
            this.btn_controlModeRead.Name = "btn_controlModeRead";
            this.btn_controlModeRead.Size = new System.Drawing.Size(111, 38);
            this.btn_controlModeRead.TabIndex = 0;
            this.btn_controlModeRead.Text = "Read";
            this.btn_controlModeRead.UseVisualStyleBackColor = true;
            this.btn_controlModeRead.Click += new System.EventHandler(this.btn_controlModeRead_Click);
            // 
            // btn_controlModeSet
            // 
            this.btn_controlModeSet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_controlModeSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_controlModeSet.Location = new System.Drawing.Point(449, 27);
            this.btn_controlModeSet.Name = "btn_controlModeSet";
            this.btn_controlModeSet.Size = new System.Drawing.Size(111, 38);
            this.btn_controlModeSet.TabIndex = 3;
            this.btn_controlModeSet.Text = "Set";
            this.btn_controlModeSet.UseVisualStyleBackColor = true;
            this.btn_controlModeSet.Click += new System.EventHandler(this.btn_controlModeSet_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(628, 503);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(620, 475);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Auxiliary Switch Control";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Location = new System.Drawing.Point(26, 240);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(547, 145);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Relay2";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox6.Controls.Add(this.radioR2Disconn);
            this.groupBox6.Controls.Add(this.buttonR2Execute);
            this.groupBox6.Controls.Add(this.radioR2Conn);
            this.groupBox6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox6.Location = new System.Drawing.Point(21, 32);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(520, 81);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Method";
            // 
            // radioR2Disconn
            // 
            this.radioR2Disconn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioR2Disconn.Location = new System.Drawing.Point(215, 36);
            this.radioR2Disconn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioR2Disconn.Name = "radioR2Disconn";
            this.radioR2Disconn.Size = new System.Drawing.Size(100, 21);
            this.radioR2Disconn.TabIndex = 1;
            this.radioR2Disconn.TabStop = true;
            this.radioR2Disconn.Tag = "0";
            this.radioR2Disconn.Text = "Disconnect";
            this.radioR2Disconn.UseVisualStyleBackColor = true;
            // 
            // buttonR2Execute
            // 
            this.buttonR2Execute.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonR2Execute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonR2Execute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonR2Execute.Location = new System.Drawing.Point(390, 27);
            this.buttonR2Execute.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonR2Execute.Name = "buttonR2Execute";
            this.buttonR2Execute.Size = new System.Drawing.Size(111, 38);
            this.buttonR2Execute.TabIndex = 0;
            this.buttonR2Execute.Text = "Execute";
            this.buttonR2Execute.UseVisualStyleBackColor = true;
            this.buttonR2Execute.Click += new System.EventHandler(this.buttonR2Execute_Click);
            // 
            // radioR2Conn
            // 
            this.radioR2Conn.Checked = true;
            this.radioR2Conn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioR2Conn.Location = new System.Drawing.Point(43, 36);
            this.radioR2Conn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioR2Conn.Name = "radioR2Conn";
            this.radioR2Conn.Size = new System.Drawing.Size(100, 21);
            this.radioR2Conn.TabIndex = 2;
            this.radioR2Conn.TabStop = true;
            this.radioR2Conn.Tag = "2";
            this.radioR2Conn.Text = "Connect";
            this.radioR2Conn.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Location = new System.Drawing.Point(26, 56);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(547, 128);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Relay1";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox5.Controls.Add(this.radioR1Disconn);
            this.groupBox5.Controls.Add(this.buttonR1Execute);
            this.groupBox5.Controls.Add(this.radioR1Conn);
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox5.Location = new System.Drawing.Point(21, 24);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Size = new System.Drawing.Size(520, 81);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Method";
            // 
            // radioR1Disconn
            // 
            this.radioR1Disconn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioR1Disconn.Location = new System.Drawing.Point(215, 36);
            this.radioR1Disconn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioR1Disconn.Name = "radioR1Disconn";
            this.radioR1Disconn.Size = new System.Drawing.Size(100, 21);
            this.radioR1Disconn.TabIndex = 1;
            this.radioR1Disconn.TabStop = true;
            this.radioR1Disconn.Tag = "0";
            this.radioR1Disconn.Text = "Disconnect";
            this.radioR1Disconn.UseVisualStyleBackColor = true;
            // 
            // buttonR1Execute
            // 
            this.buttonR1Execute.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonR1Execute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonR1Execute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonR1Execute.Location = new System.Drawing.Point(390, 27);
            this.buttonR1Execute.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonR1Execute.Name = "buttonR1Execute";
            this.buttonR1Execute.Size = new System.Drawing.Size(111, 38);
            this.buttonR1Execute.TabIndex = 0;
            this.buttonR1Execute.Text = "Execute";
            this.buttonR1Execute.UseVisualStyleBackColor = true;
            this.buttonR1Execute.Click += new System.EventHandler(this.buttonR1Execute_Click);
            // 
            // radioR1Conn
            // 
            this.radioR1Conn.Checked = true;
            this.radioR1Conn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioR1Conn.Location = new System.Drawing.Point(43, 36);
            this.radioR1Conn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioR1Conn.Name = "radioR1Conn";
            this.radioR1Conn.Size = new System.Drawing.Size(100, 21);
            this.radioR1Conn.TabIndex = 2;
            this.radioR1Conn.TabStop = true;
            this.radioR1Conn.Tag = "2";
            this.radioR1Conn.Text = "Connect";
            this.radioR1Conn.UseVisualStyleBackColor = true;
            // 
            // AmberSwitchControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 549);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmberSwitchControlForm";
            this.Text = "AmberSwitchControlForm";
            this.Load += new System.EventHandler(this.AmberSwitchControlForm_Load);
            this.gbOutputState.ResumeLayout(false);
            this.gbOutputState.PerformLayout();
            this.gbControlState.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbMethod.ResumeLayout(false);
            this.gbControlMode.ResumeLayout(false);
            this.gbControlMode.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
