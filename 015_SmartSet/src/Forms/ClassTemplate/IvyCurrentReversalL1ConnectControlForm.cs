/*
 * Switches bit 0 of a meter's 16-bit status word on or off over DLMS. On Execute, the form first
 * reads the current word through the DataItem and DLMSOperator passed to its constructor. It keeps
 * the other 15 bits, sets bit 0 from the Enable/Disable choice and writes the whole word back. The
 * outcome goes to the status line and both logs. With the parameterless constructor both fields
 * stay null and Execute does nothing.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    public class IvyCurrentReversalL1ConnectControlForm : BasicForm
    {
        /// <summary>
        /// Status word read before and written after each change; null unless the two-argument
        /// constructor ran.
        /// </summary>
        private DataItem statusWords;
        private BLL.DLMSOperator dlmsOperator;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private Button btn_exit;
        protected GroupBox groupBox1;
        protected RadioButton rb_Enable;
        protected Button btn_exec;
        protected RadioButton rb_Disable;

        public IvyCurrentReversalL1ConnectControlForm()  : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the designer controls exist before the fields are stored.
        /// </summary>
        public IvyCurrentReversalL1ConnectControlForm(DataItem data, DLMSOperator dlms)  : this()
        {
            statusWords = data;
            this.dlmsOperator = dlms;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
                onDelagateClose();
        }

        private void btn_exec_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally so it pairs with Global.Start even when ExecMethod or a
            // conversion throws; the exception message then shows as an error status.
            Global.Start((Button)sender, this);
            try
            {
                ExecMethod();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ExecMethod()
        {
            if (dlmsOperator != null && statusWords != null)
            {
                string execResult = string.Empty;
                // The word is read first because the write replaces all 16 bits; an empty result
                // stops here without writing.
                string before = this.Read();
                if (before == string.Empty)
                {
                    this.ShowStatusText("Initialize Failed", en_state.en_error);
                    return;
                }

                string status = "0";
                if (rb_Disable.Checked)
                {
                    execResult = "Current Reversal L1 Control Execute(Disable) ";
                    status = "0";
                }
                else if (rb_Enable.Checked)
                {
                    execResult = "Current Reversal L1 Control Execute(Enable) ";
                    status = "1";
                }

                // before is a decimal string; a non-number or a value above 65535 throws here. It
                // is split into high byte Byte1 and low byte ff as 8-digit binary strings, e.g.
                // 300 gives hex 012C, Byte1 00000001, ff 00101100.
                string hex = System.Convert.ToUInt16(before).ToString("X4");
                string ff = System.Convert.ToString(System.Convert.ToInt16(hex.Substring(2), 16), 2).PadLeft(8, '0');
                string Byte1 = System.Convert.ToString(System.Convert.ToInt16(hex.Substring(0, 2), 16), 2).PadLeft(8, '0');

                 // Only the last character, bit 0 of the low byte, changes: with Enable, 00101100
                 // becomes 00101101.
                 ff = ff.Substring(0, 7) + status;

                // Joins both bytes as hex and parses them back, so 01 and 2D give 0x012D = 301;
                // Disable on the same word gives 300.
                int firstControlWords = System.Convert.ToUInt16(System.Convert.ToInt32(Byte1, 2).ToString("X2") + System.Convert.ToInt32(ff, 2).ToString("X2"), 16);

                bool exec = statusWords.Set(dlmsOperator, firstControlWords, false);
                execResult += exec ? Const.S_Succ : Const.S_Fail;
                this.ShowStatusText(execResult, exec ? en_state.en_normal : en_state.en_error);
                Global.SaveLog(dlmsOperator.GetClassDLMS.SerialNumberInMeter + " -- " + execResult);
                Global.SaveIvyLog(dlmsOperator.GetClassDLMS.SerialNumberInMeter, DateTime.Now, exec, execResult);
            }
        }

        /// <summary>
        /// Returns the read value, or an empty string when a field is null, the item yields "--" or
        /// an empty value, or the read throws; each path also sets the status text.
        /// </summary>
        private string Read()
        {
            string result = string.Empty;
            try
            {
                if (statusWords != null && dlmsOperator != null)
                {
                    statusWords.Read(dlmsOperator, true);
                    if (statusWords.ResultNoUnit != "--" && statusWords.ResultNoUnit != "")
                    {
                        this.ShowStatusText("Init Read Ok ");
                        result = statusWords.ResultNoUnit;
                    }
                    else
                    {
                        this.ShowStatusText("Init Read failed ");
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText("Init Read failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage);
            }
            return result;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_Enable = new System.Windows.Forms.RadioButton();
            this.btn_exec = new System.Windows.Forms.Button();
            this.rb_Disable = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(501, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 14;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.rb_Enable);
            this.groupBox1.Controls.Add(this.btn_exec);
            this.groupBox1.Controls.Add(this.rb_Disable);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(28, 125);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(566, 81);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current Reversal L1 Connection Control";
            // 
            // rb_Enable
            // 
            this.rb_Enable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_Enable.Location = new System.Drawing.Point(215, 36);
            this.rb_Enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Enable.Name = "rb_Enable";
            this.rb_Enable.Size = new System.Drawing.Size(100, 21);
            this.rb_Enable.TabIndex = 1;
            this.rb_Enable.TabStop = true;
            this.rb_Enable.Tag = "0";
            this.rb_Enable.Text = "Enable";
            this.rb_Enable.UseVisualStyleBackColor = true;
            // 
            // btn_exec
            // 
            this.btn_exec.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_exec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_exec.Location = new System.Drawing.Point(425, 24);
            this.btn_exec.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exec.Name = "btn_exec";
            this.btn_exec.Size = new System.Drawing.Size(111, 38);
            this.btn_exec.TabIndex = 0;
            this.btn_exec.Text = "Execute";
            this.btn_exec.UseVisualStyleBackColor = true;
            this.btn_exec.Click += new System.EventHandler(this.btn_exec_Click);
            // 
            // rb_Disable
            // 
            this.rb_Disable.Checked = true;
            this.rb_Disable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_Disable.Location = new System.Drawing.Point(43, 36);
            this.rb_Disable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Disable.Name = "rb_Disable";
            this.rb_Disable.Size = new System.Drawing.Size(100, 21);
            this.rb_Disable.TabIndex = 2;
            this.rb_Disable.TabStop = true;
            this.rb_Disable.Tag = "2";
            this.rb_Disable.Text = "Disable";
            this.rb_Disable.UseVisualStyleBackColor = true;
            // 
            // IvyCurrentReversalL1ConnectControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "IvyCurrentReversalL1ConnectControlForm";
            this.Text = "IvyCurrentReversalL1ConnectControlForm";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
