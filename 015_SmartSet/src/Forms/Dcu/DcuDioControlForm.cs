/*
 * Two WinForms panels send DLMS commands through a DLMSOperator handed in by the caller. The
 * pin-output panel parses a number from a text box and writes it to output DO1 or DO2. The
 * collecting panel routes six buttons into one handler that sends each button's Tag as a script
 * id. Every command first assigns an OBIS code to the shared classScriptTable object and only then
 * calls its method. The result is shown as a success or failure message, and exceptions appear in
 * the status bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DataExchange_PC;
using Utils;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Panel with two numeric inputs, one for each of the DO1 and DO2 outputs.
    /// </summary>
    public class DcuPinOutputForm : Common.Forms.BasicForm
    {
        /// <summary>
        /// Set only by the one-argument constructor; while it is null, ConnD01 and ConnD02 send
        /// nothing and show no message.
        /// </summary>
        private DLMSOperator dlmsOper;
        private IContainer components;
        private TextBox tb_D02;
        private TextBox tb_D01;
        private Button btn_ConnD02;
        private Button btn_ConnD01;
        protected Button btn_exit;

        public DcuPinOutputForm()
        {
            InitializeComponent();
        }

        public DcuPinOutputForm(DLMSOperator dlms)
        {
            InitializeComponent();

            dlmsOper = dlms;
        }

        //连接DO1
        private void btn_ConnD01_Click(object sender, EventArgs e)
        {
            // Global.Start runs before the try block and Global.End runs in finally, so they stay
            // paired on the empty-input return and on exceptions.
            Global.Start((Button)sender, this);

            try
            {
                // Whitespace-only input counts as empty because of Trim, so the user is prompted
                // and focus returns to the box.
                if (string.IsNullOrEmpty(tb_D01.Text.Trim()))
                {
                    Common.Forms.DialogForm.Msg("Please enter " + btn_ConnD01.Text);
                    tb_D01.Focus();

                    return;
                }

                ConnD01();
            }
            catch (Exception ex)
            {
                // This also catches parse errors from ConnD01, for example "abc" or "70000", and
                // shows them in the status bar.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ConnD01()
        {
            // The OBIS code has to be assigned before the setter runs, because this table object
            // is shared with DO2 and with the script runner, and each of them writes its own code.
            if (dlmsOper != null)
            {
                ((ClassBase)dlmsOper.GetClassDLMS.classScriptTable).OBISCode = "00010A0067FF";
                // Convert.ToUInt16 accepts 0 to 65535; any other text throws, and the exception is
                // caught in the click handler.
                if (dlmsOper.GetClassDLMS.classScriptTable.SetOutputSignalsDO1(Convert.ToUInt16(tb_D01.Text)))
                {
                    Common.Forms.DialogForm.Msg(btn_ConnD01.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    Common.Forms.DialogForm.Msg(btn_ConnD01.Text.ToLower() + " " + Const.S_Fail);
                }
            }
        }

        //连接DO2
        private void btn_ConnD02_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                if (string.IsNullOrEmpty(tb_D02.Text.Trim()))
                {
                    Common.Forms.DialogForm.Msg("Please enter " + btn_ConnD02.Text);
                    tb_D02.Focus();

                    return;
                }
                ConnD02();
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
        /// Works the same way as ConnD01, but with its own OBIS code and the DO2 setter.
        /// </summary>
        private void ConnD02()
        {
            if (dlmsOper != null)
            {
                ((ClassBase)dlmsOper.GetClassDLMS.classScriptTable).OBISCode = "00020A0067FF";
                if (dlmsOper.GetClassDLMS.classScriptTable.SetOutputSignalsDO2(Convert.ToUInt16(tb_D02.Text)))
                {
                    Common.Forms.DialogForm.Msg(btn_ConnD02.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    Common.Forms.DialogForm.Msg(btn_ConnD02.Text.ToLower() + " " + Const.S_Fail);
                }
            }
        }

        /// <summary>
        /// Only raises the base form's close delegate if one is set; the form never closes itself
        /// here.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tb_D02 = new TextBox();
            this.tb_D01 = new TextBox();
            this.btn_ConnD02 = new Button();
            this.btn_ConnD01 = new Button();
            this.btn_exit = new Button();
            this.SuspendLayout();
            // 
            // tb_D02
            // 
            this.tb_D02.Anchor = AnchorStyles.None;
            this.tb_D02.Location = new Point(383, 254);
            this.tb_D02.Name = "tb_D02";
            this.tb_D02.Size = new Size(50, 22);
            this.tb_D02.TabIndex = 17;
            // 
            // tb_D01
            // 
            this.tb_D01.Anchor = AnchorStyles.None;
            this.tb_D01.Location = new Point(383, 179);
            this.tb_D01.Name = "tb_D01";
            this.tb_D01.Size = new Size(50, 22);
            this.tb_D01.TabIndex = 16;
            // 
            // btn_ConnD02
            // 
            this.btn_ConnD02.Anchor = AnchorStyles.None;
            this.btn_ConnD02.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_ConnD02.Location = new Point(243, 246);
            this.btn_ConnD02.Name = "btn_ConnD02";
            this.btn_ConnD02.Size = new Size(134, 38);
            this.btn_ConnD02.TabIndex = 15;
            this.btn_ConnD02.Text = "Set DO2";
            this.btn_ConnD02.UseVisualStyleBackColor = true;
            this.btn_ConnD02.Click += new EventHandler(this.btn_ConnD02_Click);
            // 
            // btn_ConnD01
            // 
            this.btn_ConnD01.Anchor = AnchorStyles.None;
            this.btn_ConnD01.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_ConnD01.Location = new Point(243, 171);
            this.btn_ConnD01.Name = "btn_ConnD01";
            this.btn_ConnD01.Size = new Size(134, 38);
            this.btn_ConnD01.TabIndex = 14;
            this.btn_ConnD01.Text = "Set DO1";
            this.btn_ConnD01.UseVisualStyleBackColor = true;
            this.btn_ConnD01.Click += new EventHandler(this.btn_ConnD01_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.None;
            this.btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new Point(243, 321);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(134, 38);
            this.btn_exit.TabIndex = 18;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // DcuPinOutputForm
            // 
            this.ClientSize = new Size(642, 531);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.tb_D02);
            this.Controls.Add(this.tb_D01);
            this.Controls.Add(this.btn_ConnD02);
            this.Controls.Add(this.btn_ConnD01);
            this.Name = "DcuPinOutputForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Panel that starts or stops collecting; it has one handler, and each button's Tag holds the
    /// script id.
    /// </summary>
    public class DcuPlc485ControlForm : Common.Forms.BasicForm
    {
        private DLMSOperator dlmsOper;
        private IContainer components;
        protected Button btn_Stop485;
        protected Button btn_StopPLC;
        protected Button btn_exit;
        protected Button btn_StartPrime;
        protected Button btn_Start485;
        protected Button btn_StartPLC;
        protected Button btn_StopPrime;

        public DcuPlc485ControlForm()
        {
            InitializeComponent();
        }

        public DcuPlc485ControlForm(DLMSOperator dlms)
        {
            InitializeComponent();

            dlmsOper = dlms;
        }

        //启停集抄
        private void btn_Start485_Click(object sender, EventArgs e)
        {
            // Every start and stop button is wired to this handler, so sender tells which command
            // to send.
            Global.Start((Button)sender, this);

            try
            {
                Action((Button)sender);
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

        private void Action(Button button)
        {
            // The conditions short-circuit: a null Tag skips the prompt, and a declined prompt
            // sends nothing. dlmsOper is checked last, so the user is still asked even when it is
            // null.
            if (button != null && button.Tag != null &&
                Global.GetAnswered("Security Check", "Are you sure to " + button.Text, "", "") &&
                dlmsOper != null)
            {
                ((ClassBase)dlmsOper.GetClassDLMS.classScriptTable).OBISCode = "00030A0067FF";
                // The Tag string becomes the script id; for example, "257" on the Start 485 button
                // converts to 257.
                if (dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(Convert.ToUInt16(button.Tag)))
                {
                    Common.Forms.DialogForm.Msg(button.Text + " " + Const.S_Succ);
                }
                else
                {
                    Common.Forms.DialogForm.Msg(button.Text + " " + Const.S_Fail);
                }
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each of the six command buttons gets a distinct numeric Tag and the same Click handler,
        /// btn_Start485_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Stop485 = new Button();
            this.btn_StopPLC = new Button();
            this.btn_exit = new Button();
            this.btn_StartPrime = new Button();
            this.btn_Start485 = new Button();
            this.btn_StartPLC = new Button();
            this.btn_StopPrime = new Button();
            this.SuspendLayout();
            // 
            // btn_Stop485
            // 
            this.btn_Stop485.Anchor = AnchorStyles.None;
            this.btn_Stop485.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Stop485.Location = new Point(254, 138);
            this.btn_Stop485.Margin = new Padding(3, 5, 3, 5);
            this.btn_Stop485.Name = "btn_Stop485";
            this.btn_Stop485.Size = new Size(139, 38);
            this.btn_Stop485.TabIndex = 15;
            this.btn_Stop485.Tag = "258";
            this.btn_Stop485.Text = "Stop 485 collecting";
            this.btn_Stop485.UseVisualStyleBackColor = true;
            this.btn_Stop485.Click += new EventHandler(this.btn_Start485_Click);
            // 
            // btn_StopPLC
            // 
            this.btn_StopPLC.Anchor = AnchorStyles.None;
            this.btn_StopPLC.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_StopPLC.Location = new Point(254, 246);
            this.btn_StopPLC.Margin = new Padding(3, 5, 3, 5);
            this.btn_StopPLC.Name = "btn_StopPLC";
            this.btn_StopPLC.Size = new Size(139, 38);
            this.btn_StopPLC.TabIndex = 14;
            this.btn_StopPLC.Tag = "1026";
            this.btn_StopPLC.Text = "Stop PLC collecting";
            this.btn_StopPLC.UseVisualStyleBackColor = true;
            this.btn_StopPLC.Click += new EventHandler(this.btn_Start485_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.None;
            this.btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new Point(254, 408);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(139, 38);
            this.btn_exit.TabIndex = 13;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // btn_StartPrime
            // 
            this.btn_StartPrime.Anchor = AnchorStyles.None;
            this.btn_StartPrime.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_StartPrime.Location = new Point(254, 300);
            this.btn_StartPrime.Margin = new Padding(3, 5, 3, 5);
            this.btn_StartPrime.Name = "btn_StartPrime";
            this.btn_StartPrime.Size = new Size(139, 38);
            this.btn_StartPrime.TabIndex = 12;
            this.btn_StartPrime.Tag = "1281";
            this.btn_StartPrime.Text = "Start PRIME collecting";
            this.btn_StartPrime.UseVisualStyleBackColor = true;
            this.btn_StartPrime.Click += new EventHandler(this.btn_Start485_Click);
            // 
            // btn_Start485
            // 
            this.btn_Start485.Anchor = AnchorStyles.None;
            this.btn_Start485.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Start485.Location = new Point(254, 84);
            this.btn_Start485.Margin = new Padding(3, 5, 3, 5);
            this.btn_Start485.Name = "btn_Start485";
            this.btn_Start485.Size = new Size(139, 38);
            this.btn_Start485.TabIndex = 17;
            this.btn_Start485.Tag = "257";
            this.btn_Start485.Text = "Start 485 collecting";
            this.btn_Start485.UseVisualStyleBackColor = true;
            this.btn_Start485.Click += new EventHandler(this.btn_Start485_Click);
            // 
            // btn_StartPLC
            // 
            this.btn_StartPLC.Anchor = AnchorStyles.None;
            this.btn_StartPLC.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_StartPLC.Location = new Point(254, 192);
            this.btn_StartPLC.Margin = new Padding(3, 5, 3, 5);
            this.btn_StartPLC.Name = "btn_StartPLC";
            this.btn_StartPLC.Size = new Size(139, 38);
            this.btn_StartPLC.TabIndex = 16;
            this.btn_StartPLC.Tag = "1025";
            this.btn_StartPLC.Text = "Start PLC collecting";
            this.btn_StartPLC.UseVisualStyleBackColor = true;
            this.btn_StartPLC.Click += new EventHandler(this.btn_Start485_Click);
            // 
            // btn_StopPrime
            // 
            this.btn_StopPrime.Anchor = AnchorStyles.None;
            this.btn_StopPrime.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_StopPrime.Location = new Point(254, 354);
            this.btn_StopPrime.Margin = new Padding(3, 5, 3, 5);
            this.btn_StopPrime.Name = "btn_StopPrime";
            this.btn_StopPrime.Size = new Size(139, 38);
            this.btn_StopPrime.TabIndex = 18;
            this.btn_StopPrime.Tag = "1282";
            this.btn_StopPrime.Text = "Stop PRIME collecting";
            this.btn_StopPrime.UseVisualStyleBackColor = true;
            this.btn_StopPrime.Click += new EventHandler(this.btn_Start485_Click);
            // 
            // DcuPlc485ControlForm
            // 
            this.ClientSize = new Size(642, 531);
            this.Controls.Add(this.btn_StopPrime);
            this.Controls.Add(this.btn_Start485);
            this.Controls.Add(this.btn_StartPLC);
            this.Controls.Add(this.btn_Stop485);
            this.Controls.Add(this.btn_StopPLC);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_StartPrime);
            this.Name = "DcuPlc485ControlForm";
            this.ResumeLayout(false);
        }
    }
}
