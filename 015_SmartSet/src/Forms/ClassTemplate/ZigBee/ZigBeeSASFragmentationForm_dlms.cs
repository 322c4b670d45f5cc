/*
 * Reads and writes two settings of a ZigBee SAS fragmentation object, the interframe delay and the
 * maximum window size, through a DLMS operator. The values travel between the text boxes and the
 * shared class object that the second constructor supplies. A read asks the class object to fetch
 * a value, then copies it into its text box. A set first checks that the text box is not empty,
 * converts its text into the class object, and then asks the object to write it. The bottom Read
 * and Set buttons run the two per-setting handlers one after the other.
 */
namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SmartSet.Common;
    using SmartSet.Common.Forms;

    public class ZigBeeSASFragmentationForm_dlms : BasicForm
    {
        /// <summary>
        /// Holds the values moved between the text boxes and the meter. It is null when the
        /// parameterless constructor is used, and then every read and set returns false without
        /// writing any status text.
        /// </summary>
        private ZigBeeSASFragmentationClass_dlms zigBeeSASFragmentationClass;
        /// <summary>
        /// Passed to every read and write call on the class object; its GetClassDLMS.ErrorMessage
        /// supplies the text shown after a failure.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;

        private IContainer components = null;
        private Button btn_exit;
        private Button btn_read;
        private Button btn_Set;
        protected Button btn_ReadApsMaxWindowSize;
        private GroupBox gb_ZigBeeSASFragmentationObject;
        protected Button btn_SetApsMaxWindowSize;
        private TextBox tb_ApsMaxWindowSize;
        private Label lab_ApsMaxWindowSize;
        protected Button btn_ReadApsInterframeDelay;
        protected Button btn_SetApsInterframeDelay;
        private TextBox tb_ApsInterframeDelay;
        private Label lab_ApsInterframeDelay;
        private Panel panel2;
        private Panel panel1;

        /// <summary>
        /// 声明窗体
        /// </summary>
        public ZigBeeSASFragmentationForm_dlms()
        {
            // Leaves both fields null, so the read and set buttons only run Global.Start and
            // Global.End.
            InitializeComponent();
        }

        /// <summary>
        /// 声明窗体
        /// </summary>
        /// <param name="zigBeeSASFragmentation">类</param>
        public ZigBeeSASFragmentationForm_dlms(ZigBeeSASFragmentationClass_dlms zigBeeSASFragmentation, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            zigBeeSASFragmentationClass = zigBeeSASFragmentation;
            dlmsOper = dlms;
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Exit only raises the inherited close delegate when something has subscribed to it;
            // this handler does not close the form itself.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// 读表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void btn_ReadApsInterframeDelay_Click(object sender, EventArgs e)
        {
            // Global.End sits in the finally block, so it runs even when the read throws, and each
            // Start is paired with an End.
            Global.Start((Button)sender, this);

            try
            {
                ReadApsInterframeDelay();
            }
            catch (Exception ex)
            {
                // Any exception from the read becomes error status text instead of leaving the
                // event handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Aps Interframe Dalay
        /// </summary>
        private bool ReadApsInterframeDelay()
        {
            // The bool result is not used by the click handlers; success and failure are reported
            // only through ShowStatusText.
            if (zigBeeSASFragmentationClass != null)
            {
                if (zigBeeSASFragmentationClass.ReadApsInterframeDelay(this.dlmsOper))
                {
                    // The text box is refreshed only on success, so a failed read leaves the old
                    // text in place.
                    ShowApsInterframeDelay();
                    ShowStatusText(Const.S_Read + lab_ApsInterframeDelay.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // Builds the status text from S_Read, the label text, S_Fail, a colon and the
                    // operator's last error message.
                    ShowStatusText(Const.S_Read + lab_ApsInterframeDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Aps Interframe Dalay
        /// </summary>
        private void ShowApsInterframeDelay()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                this.tb_ApsInterframeDelay.Text = zigBeeSASFragmentationClass.ApsInterframeDalay.ToString();
            }
        }

        /// <summary>
        /// 写表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void btn_SetApsInterframeDelay_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                // Only emptiness is checked here; typed characters are filtered by the shared
                // KeyPress handler.
                if (CheckApsInterframeDelayValid())
                {
                    SetApsInterframeDelay();
                }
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
        /// 写入Aps Interframe Dalay
        /// </summary>
        private bool SetApsInterframeDelay()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                // The fill must happen before the write, or the object would send whatever value
                // it held from the last read or set.
                FillApsInterframeDelay();
                if (zigBeeSASFragmentationClass.SetApsInterframeDelay(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ApsInterframeDelay.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ApsInterframeDelay.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 获取Aps Interframe Dalay
        /// </summary>
        private void FillApsInterframeDelay()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                // Convert.ToUInt16 accepts 0 to 65535. For example, "70000" throws
                // OverflowException and pasted letters throw FormatException; the click handler's
                // catch shows that error and nothing is sent.
                zigBeeSASFragmentationClass.ApsInterframeDalay = Convert.ToUInt16(this.tb_ApsInterframeDelay.Text);
            }
        }

        /// <summary>
        /// 检测ApsInterframeDelay参数是否正确
        /// </summary>
        private bool CheckApsInterframeDelayValid()
        {
            // Text made only of spaces passes this check and then fails during conversion with a
            // FormatException.
            if (string.IsNullOrEmpty(tb_ApsInterframeDelay.Text))
            {
                // Shows a prompt, focuses the empty box and returns false, so the conversion and
                // the write are skipped.
                DialogForm.Msg(@"Please enter " + this.lab_ApsInterframeDelay.Text);
                tb_ApsInterframeDelay.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void btn_ReadApsMaxWindowSize_Click(object sender, EventArgs e)
        {
            // Same pattern as the interframe delay read: Start, read, catch into status text, and
            // End in finally.
            Global.Start((Button)sender, this);

            try
            {
                ReadApsMaxWindowSize();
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
        /// Aps Max Window Size
        /// </summary>
        private bool ReadApsMaxWindowSize()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                if (zigBeeSASFragmentationClass.ReadApsMaxWindowSize(this.dlmsOper))
                {
                    // As with the delay, the text box changes only after a successful read.
                    ShowApsMaxWindowSize();
                    ShowStatusText(Const.S_Read + lab_ApsMaxWindowSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ApsMaxWindowSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Aps Max Window Size
        /// </summary>
        private void ShowApsMaxWindowSize()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                this.tb_ApsMaxWindowSize.Text = zigBeeSASFragmentationClass.ApsMaxWindowSize.ToString();
            }
        }

        /// <summary>
        /// 写表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void btn_SetApsMaxWindowSize_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                // Only checks that the box is not empty; the numeric range is enforced later by
                // the conversion.
                if (CheckApsMaxWindowSizeValid())
                {
                    SetApsMaxWindowSize();
                }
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
        /// 写入Aps Max Window Size
        /// </summary>
        private bool SetApsMaxWindowSize()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                // Copies the text box value into the object before the write, for the same reason
                // as the delay setter.
                FillApsMaxWindowSize();
                if (zigBeeSASFragmentationClass.SetApsMaxWindowSize(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ApsMaxWindowSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ApsMaxWindowSize.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 获取Aps Max Window Size
        /// </summary>
        private void FillApsMaxWindowSize()
        {
            if (zigBeeSASFragmentationClass != null)
            {
                // Same UInt16 limits as the delay: values above 65535 or text that is not a number
                // throw and are caught by the click handler.
                zigBeeSASFragmentationClass.ApsMaxWindowSize = Convert.ToUInt16(this.tb_ApsMaxWindowSize.Text);
            }
        }

        /// <summary>
        /// 检测ApsMaxWindowSize参数是否正确
        /// </summary>
        private bool CheckApsMaxWindowSizeValid()
        {
            if (string.IsNullOrEmpty(tb_ApsMaxWindowSize.Text))
            {
                DialogForm.Msg(@"Please enter " + this.lab_ApsMaxWindowSize.Text);
                tb_ApsMaxWindowSize.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 输入检查
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void tb_ApsInterframeDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both text boxes attach this handler to their KeyPress events, so Global.CheckNumber
            // filters the keys typed into either of them.
            Global.CheckNumber(sender, e);
        }


        /// <summary>
        /// 读表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Both handlers receive the shared Read button as the sender, so Global.Start and
            // Global.End act on that button twice. The window size read still runs if the delay
            // read failed, because each handler catches its own exceptions.
            btn_ReadApsInterframeDelay_Click(sender, e);
            btn_ReadApsMaxWindowSize_Click(sender, e);
        }

        /// <summary>
        /// 设表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void btn_Set_Click(object sender, EventArgs e)
        {
             // Runs in the same order as Read. An empty delay box shows its prompt, and the window
             // size is still validated and written afterwards.
             btn_SetApsInterframeDelay_Click(sender, e); 
             btn_SetApsMaxWindowSize_Click(sender, e);
        }

        /// <summary>
        /// Disposes the components container only when managed disposal is requested and the
        /// container exists, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a group box with both settings sits in panel2, which fills the form,
        /// and panel1 is docked at the bottom with Read, Set and Exit. The boxes start at 50 and 1,
        /// so Set works without a prior read.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_ReadApsMaxWindowSize = new System.Windows.Forms.Button();
            this.gb_ZigBeeSASFragmentationObject = new System.Windows.Forms.GroupBox();
            this.btn_SetApsMaxWindowSize = new System.Windows.Forms.Button();
            this.tb_ApsMaxWindowSize = new System.Windows.Forms.TextBox();
            this.lab_ApsMaxWindowSize = new System.Windows.Forms.Label();
            this.btn_ReadApsInterframeDelay = new System.Windows.Forms.Button();
            this.btn_SetApsInterframeDelay = new System.Windows.Forms.Button();
            this.tb_ApsInterframeDelay = new System.Windows.Forms.TextBox();
            this.lab_ApsInterframeDelay = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb_ZigBeeSASFragmentationObject.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(293, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_ReadApsMaxWindowSize
            // 
            this.btn_ReadApsMaxWindowSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadApsMaxWindowSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadApsMaxWindowSize.Location = new System.Drawing.Point(293, 116);
            this.btn_ReadApsMaxWindowSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadApsMaxWindowSize.Name = "btn_ReadApsMaxWindowSize";
            this.btn_ReadApsMaxWindowSize.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadApsMaxWindowSize.TabIndex = 23;
            this.btn_ReadApsMaxWindowSize.Tag = "1";
            this.btn_ReadApsMaxWindowSize.Text = "Read";
            this.btn_ReadApsMaxWindowSize.UseVisualStyleBackColor = true;
            this.btn_ReadApsMaxWindowSize.Click += new System.EventHandler(this.btn_ReadApsMaxWindowSize_Click);
            // 
            // gb_ZigBeeSASFragmentationObject
            // 
            this.gb_ZigBeeSASFragmentationObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_ReadApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_SetApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.tb_ApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.lab_ApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_ReadApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_SetApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.tb_ApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.lab_ApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Location = new System.Drawing.Point(97, 144);
            this.gb_ZigBeeSASFragmentationObject.Name = "gb_ZigBeeSASFragmentationObject";
            this.gb_ZigBeeSASFragmentationObject.Size = new System.Drawing.Size(444, 192);
            this.gb_ZigBeeSASFragmentationObject.TabIndex = 13;
            this.gb_ZigBeeSASFragmentationObject.TabStop = false;
            this.gb_ZigBeeSASFragmentationObject.Text = "ZigBee SAS fragmentation object";
            // 
            // btn_SetApsMaxWindowSize
            // 
            this.btn_SetApsMaxWindowSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetApsMaxWindowSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetApsMaxWindowSize.Location = new System.Drawing.Point(352, 116);
            this.btn_SetApsMaxWindowSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetApsMaxWindowSize.Name = "btn_SetApsMaxWindowSize";
            this.btn_SetApsMaxWindowSize.Size = new System.Drawing.Size(53, 26);
            this.btn_SetApsMaxWindowSize.TabIndex = 24;
            this.btn_SetApsMaxWindowSize.Tag = "2";
            this.btn_SetApsMaxWindowSize.Text = "Set";
            this.btn_SetApsMaxWindowSize.UseVisualStyleBackColor = true;
            this.btn_SetApsMaxWindowSize.Click += new System.EventHandler(this.btn_SetApsMaxWindowSize_Click);
            // 
            // tb_ApsMaxWindowSize
            // 
            this.tb_ApsMaxWindowSize.Location = new System.Drawing.Point(227, 118);
            this.tb_ApsMaxWindowSize.Name = "tb_ApsMaxWindowSize";
            this.tb_ApsMaxWindowSize.Size = new System.Drawing.Size(61, 22);
            this.tb_ApsMaxWindowSize.TabIndex = 22;
            this.tb_ApsMaxWindowSize.Text = "1";
            this.tb_ApsMaxWindowSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ApsInterframeDelay_KeyPress);
            // 
            // lab_ApsMaxWindowSize
            // 
            this.lab_ApsMaxWindowSize.AutoSize = true;
            this.lab_ApsMaxWindowSize.Location = new System.Drawing.Point(40, 121);
            this.lab_ApsMaxWindowSize.Name = "lab_ApsMaxWindowSize";
            this.lab_ApsMaxWindowSize.Size = new System.Drawing.Size(141, 16);
            this.lab_ApsMaxWindowSize.TabIndex = 21;
            this.lab_ApsMaxWindowSize.Text = "aps_max_window_size";
            // 
            // btn_ReadApsInterframeDelay
            // 
            this.btn_ReadApsInterframeDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadApsInterframeDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadApsInterframeDelay.Location = new System.Drawing.Point(293, 50);
            this.btn_ReadApsInterframeDelay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadApsInterframeDelay.Name = "btn_ReadApsInterframeDelay";
            this.btn_ReadApsInterframeDelay.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadApsInterframeDelay.TabIndex = 19;
            this.btn_ReadApsInterframeDelay.Tag = "1";
            this.btn_ReadApsInterframeDelay.Text = "Read";
            this.btn_ReadApsInterframeDelay.UseVisualStyleBackColor = true;
            this.btn_ReadApsInterframeDelay.Click += new System.EventHandler(this.btn_ReadApsInterframeDelay_Click);
            // 
            // btn_SetApsInterframeDelay
            // 
            this.btn_SetApsInterframeDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetApsInterframeDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetApsInterframeDelay.Location = new System.Drawing.Point(352, 50);
            this.btn_SetApsInterframeDelay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetApsInterframeDelay.Name = "btn_SetApsInterframeDelay";
            this.btn_SetApsInterframeDelay.Size = new System.Drawing.Size(53, 26);
            this.btn_SetApsInterframeDelay.TabIndex = 20;
            this.btn_SetApsInterframeDelay.Tag = "2";
            this.btn_SetApsInterframeDelay.Text = "Set";
            this.btn_SetApsInterframeDelay.UseVisualStyleBackColor = true;
            this.btn_SetApsInterframeDelay.Click += new System.EventHandler(this.btn_SetApsInterframeDelay_Click);
            // 
            // tb_ApsInterframeDelay
            // 
            this.tb_ApsInterframeDelay.Location = new System.Drawing.Point(227, 52);
            this.tb_ApsInterframeDelay.Name = "tb_ApsInterframeDelay";
            this.tb_ApsInterframeDelay.Size = new System.Drawing.Size(61, 22);
            this.tb_ApsInterframeDelay.TabIndex = 1;
            this.tb_ApsInterframeDelay.Text = "50";
            this.tb_ApsInterframeDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ApsInterframeDelay_KeyPress);
            // 
            // lab_ApsInterframeDelay
            // 
            this.lab_ApsInterframeDelay.AutoSize = true;
            this.lab_ApsInterframeDelay.Location = new System.Drawing.Point(40, 55);
            this.lab_ApsInterframeDelay.Name = "lab_ApsInterframeDelay";
            this.lab_ApsInterframeDelay.Size = new System.Drawing.Size(183, 16);
            this.lab_ApsInterframeDelay.TabIndex = 0;
            this.lab_ApsInterframeDelay.Text = "aps_interframe_delay(millisec)";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ZigBeeSASFragmentationObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 19;
            // 
            // ZigBeeSASFragmentationForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ZigBeeSASFragmentationForm";
            this.gb_ZigBeeSASFragmentationObject.ResumeLayout(false);
            this.gb_ZigBeeSASFragmentationObject.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
