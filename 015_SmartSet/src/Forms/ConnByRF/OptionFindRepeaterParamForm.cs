/*
 * A modal dialog for RF repeater find and unregister settings. On load it copies five values from
 * the Global.DriverBySec section of the INI file at Global.ConfigIniFilePath into text boxes. OK
 * runs CheckValid and, if that passes, SaveParamToIni, then sets DialogResult.OK, which closes a
 * dialog shown with ShowDialog. Exit sets Cancel without writing anything. Reading and writing use
 * the same key names, so renaming a key on one side must be matched on the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using System.Threading;
using BLL;

namespace SmartSet.Forms.ConnByRF
{
    /// <summary>
    /// 查找/注销中继器(RF)参数设置
    /// </summary>
    public class OptionFindRepeaterParamForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_Close;
        protected System.Windows.Forms.Button btn_Set;
        /// <summary>
        /// Despite its name, gbUnregister holds the find-repeater controls, and groupBox1 holds the
        /// unregister controls, as laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox gbUnregister;
        protected Label lbFindRepeaterResponseTimeout;
        protected TextBox txFindRepeaterResponseTimeout;
        protected Label lbFindRepeaterRetryTimes;
        protected TextBox txFindRepeaterRetryTimes;
        private System.Windows.Forms.GroupBox groupBox1;
        protected Label lbWaitTimeAfterUnregister;
        protected TextBox txWaitTimeAfterUnregister;
        protected Label lbUnRegisterRetryTimes;
        protected TextBox txUnRegisterRetryTimes;
        protected Label lbUnRegisterIntervalTime;
        protected TextBox txUnRegisterIntervalTime;

        /// <summary>
        /// 构造
        /// </summary>
        public OptionFindRepeaterParamForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 从配置文件中读取设置，加载参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionFindRepeaterParamForm_Load(object sender, EventArgs e)
        {
            // Skipped while hosted in the designer, so opening the form there does not read the
            // INI file.
            if (!this.DesignMode)
            {
                FillParamFromIni();
            }
        }

        /// <summary>
        /// 从配置文件中读取设置，加载参数
        /// </summary>
        private void FillParamFromIni()
        {
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);

            try
            {
                // The last argument is the fallback value shown when the key is absent.
                txFindRepeaterResponseTimeout.Text = iniFile.ReadString(Global.DriverBySec, "FindRepeaterResponseTimeout", "30000");
                txFindRepeaterRetryTimes.Text = iniFile.ReadString(Global.DriverBySec, "FindRepeaterRetryTimes", "3");

                txWaitTimeAfterUnregister.Text = iniFile.ReadString(Global.DriverBySec, "WaitTimeAfterUnregister", "60");

                //u-unregister	
                int intUnRegisterIntervalTime= iniFile.ReadInteger(Global.DriverBySec, "RFUnRegisterIntervalTime", 1000);
                // These two keys are read as integers and then turned back into text. The fallback
                // of 1000 replaces the designer's initial "2000" in the interval box whenever the
                // key is missing.
                int intUnRegisterRetryTimes = iniFile.ReadInteger(Global.DriverBySec, "RFUnRegisterRetryTimes", 3);

                txUnRegisterIntervalTime.Text =intUnRegisterIntervalTime.ToString();
                txUnRegisterRetryTimes.Text = intUnRegisterRetryTimes.ToString();
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// 保存参数到配置文件中
        /// </summary>
        private void SaveParamToIni()
        {
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);

            try
            {
                // Every box has MaxLength 5, so values are capped at 99999, within Int32 range.
                // Convert.ToInt32 still throws on text that is not an integer, and CheckValid has
                // already rejected empty fields.
                iniFile.WriteInteger(Global.DriverBySec, "FindRepeaterResponseTimeout", Convert.ToInt32(txFindRepeaterResponseTimeout.Text));
                iniFile.WriteInteger(Global.DriverBySec, "FindRepeaterRetryTimes", Convert.ToInt32(txFindRepeaterRetryTimes.Text));
                iniFile.WriteInteger(Global.DriverBySec, "WaitTimeAfterUnregister", Convert.ToInt32(txWaitTimeAfterUnregister.Text));

                //u-unregister	
                iniFile.WriteInteger(Global.DriverBySec, "RFUnRegisterIntervalTime", Convert.ToInt32(txUnRegisterIntervalTime.Text));
                iniFile.WriteInteger(Global.DriverBySec, "RFUnRegisterRetryTimes", Convert.ToInt32(txUnRegisterRetryTimes.Text));

            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// 检查值是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool CheckValid()
        {
            // Emptiness is tested before the numeric checks below, because Convert.ToInt32 throws
            // FormatException on an empty string.
            if (string.IsNullOrEmpty(txFindRepeaterResponseTimeout.Text))
            {
                MessageBox.Show(lbFindRepeaterResponseTimeout.Text + " is null", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txFindRepeaterResponseTimeout.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txFindRepeaterRetryTimes.Text))
            {
                MessageBox.Show(lbFindRepeaterRetryTimes.Text + " is null", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txFindRepeaterRetryTimes.Focus();
                return false;
            }

            // The timeout must be at least 20000 ms. For example, 15000 is rejected and 20000
            // passes, so with MaxLength 5 the accepted range is 20000 to 99999.
            if (Convert.ToInt32(txFindRepeaterResponseTimeout.Text) < 20000)
            {
                MessageBox.Show(lbFindRepeaterResponseTimeout.Text + " must more than 20000(20 seconds)", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txFindRepeaterResponseTimeout.Focus();
                return false;
            }

            // A count of 0 is rejected and 1 passes.
            if (Convert.ToInt32(txFindRepeaterRetryTimes.Text) < 1)
            {
                MessageBox.Show(lbFindRepeaterRetryTimes.Text + " must more than 1 times", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txFindRepeaterRetryTimes.Focus();
                return false;
            }

            // The three unregister fields are only checked for being empty, with no range check,
            // so a value such as 0 is accepted.
            if (string.IsNullOrEmpty(txWaitTimeAfterUnregister.Text))
            {
                MessageBox.Show(lbWaitTimeAfterUnregister.Text + " is null", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txWaitTimeAfterUnregister.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txUnRegisterIntervalTime.Text))
            {
                MessageBox.Show(lbUnRegisterIntervalTime.Text + " is null", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txUnRegisterIntervalTime.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txUnRegisterRetryTimes.Text))
            {
                MessageBox.Show(lbUnRegisterRetryTimes.Text + " is null", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txUnRegisterRetryTimes.Focus();
                return false;
            }
            // Reached only when every field is non-empty and the two find-repeater values are in
            // range. Each failure above shows a message, focuses the offending box and stops at
            // the first problem.
            return true;
        }

        /// <summary>
        /// 确定，关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // On failure DialogResult is left unchanged, so the dialog stays open for correction.
            if (!CheckValid())
            {
                return;
            }
            // Saving happens before DialogResult is set, so the INI file is written before the
            // dialog closes.
            SaveParamToIni();
            DialogForm.Msg("Save parameter successfully!");
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消，关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closes the dialog without saving; values edited in the boxes are discarded.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 输入置限制，只允许输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txFindRepeaterResponseTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All five text boxes share this handler, which passes each keystroke to
            // Global.CheckNumber.
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the controls themselves are disposed by
            // base.Dispose through the form's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionFindRepeaterParamForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbUnregister = new System.Windows.Forms.GroupBox();
            this.lbFindRepeaterRetryTimes = new System.Windows.Forms.Label();
            this.txFindRepeaterRetryTimes = new System.Windows.Forms.TextBox();
            this.lbFindRepeaterResponseTimeout = new System.Windows.Forms.Label();
            this.txFindRepeaterResponseTimeout = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbWaitTimeAfterUnregister = new System.Windows.Forms.Label();
            this.txWaitTimeAfterUnregister = new System.Windows.Forms.TextBox();
            this.lbUnRegisterRetryTimes = new System.Windows.Forms.Label();
            this.txUnRegisterRetryTimes = new System.Windows.Forms.TextBox();
            this.lbUnRegisterIntervalTime = new System.Windows.Forms.Label();
            this.txUnRegisterIntervalTime = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.gbUnregister.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 138);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 46);
            this.panel1.TabIndex = 24;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Close.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.Location = new System.Drawing.Point(322, 4);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(111, 38);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Exit";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(199, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 2;
            this.btn_Set.Text = "OK";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbUnregister
            // 
            this.gbUnregister.Controls.Add(this.lbFindRepeaterRetryTimes);
            this.gbUnregister.Controls.Add(this.txFindRepeaterRetryTimes);
            this.gbUnregister.Controls.Add(this.lbFindRepeaterResponseTimeout);
            this.gbUnregister.Controls.Add(this.txFindRepeaterResponseTimeout);
            this.gbUnregister.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUnregister.Location = new System.Drawing.Point(0, 0);
            this.gbUnregister.Name = "gbUnregister";
            this.gbUnregister.Size = new System.Drawing.Size(443, 52);
            this.gbUnregister.TabIndex = 25;
            this.gbUnregister.TabStop = false;
            this.gbUnregister.Text = "Find Repeater Parameters";
            // 
            // lbFindRepeaterRetryTimes
            // 
            this.lbFindRepeaterRetryTimes.AutoSize = true;
            this.lbFindRepeaterRetryTimes.Location = new System.Drawing.Point(286, 22);
            this.lbFindRepeaterRetryTimes.Name = "lbFindRepeaterRetryTimes";
            this.lbFindRepeaterRetryTimes.Size = new System.Drawing.Size(71, 12);
            this.lbFindRepeaterRetryTimes.TabIndex = 21;
            this.lbFindRepeaterRetryTimes.Text = "Retry Times";
            // 
            // txFindRepeaterRetryTimes
            // 
            this.txFindRepeaterRetryTimes.Location = new System.Drawing.Point(363, 18);
            this.txFindRepeaterRetryTimes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txFindRepeaterRetryTimes.MaxLength = 5;
            this.txFindRepeaterRetryTimes.Name = "txFindRepeaterRetryTimes";
            this.txFindRepeaterRetryTimes.Size = new System.Drawing.Size(67, 21);
            this.txFindRepeaterRetryTimes.TabIndex = 22;
            this.txFindRepeaterRetryTimes.Text = "3";
            this.txFindRepeaterRetryTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txFindRepeaterResponseTimeout_KeyPress);
            // 
            // lbFindRepeaterResponseTimeout
            // 
            this.lbFindRepeaterResponseTimeout.AutoSize = true;
            this.lbFindRepeaterResponseTimeout.Location = new System.Drawing.Point(13, 22);
            this.lbFindRepeaterResponseTimeout.Name = "lbFindRepeaterResponseTimeout";
            this.lbFindRepeaterResponseTimeout.Size = new System.Drawing.Size(185, 12);
            this.lbFindRepeaterResponseTimeout.TabIndex = 19;
            this.lbFindRepeaterResponseTimeout.Text = "Response Timeout Per Times(ms)";
            // 
            // txFindRepeaterResponseTimeout
            // 
            this.txFindRepeaterResponseTimeout.Location = new System.Drawing.Point(203, 18);
            this.txFindRepeaterResponseTimeout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txFindRepeaterResponseTimeout.MaxLength = 5;
            this.txFindRepeaterResponseTimeout.Name = "txFindRepeaterResponseTimeout";
            this.txFindRepeaterResponseTimeout.Size = new System.Drawing.Size(67, 21);
            this.txFindRepeaterResponseTimeout.TabIndex = 20;
            this.txFindRepeaterResponseTimeout.Text = "30000";
            this.txFindRepeaterResponseTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txFindRepeaterResponseTimeout_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbUnRegisterRetryTimes);
            this.groupBox1.Controls.Add(this.txUnRegisterRetryTimes);
            this.groupBox1.Controls.Add(this.lbUnRegisterIntervalTime);
            this.groupBox1.Controls.Add(this.txUnRegisterIntervalTime);
            this.groupBox1.Controls.Add(this.lbWaitTimeAfterUnregister);
            this.groupBox1.Controls.Add(this.txWaitTimeAfterUnregister);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(443, 84);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "UnRegister Repeater(RF) Parameters";
            // 
            // lbWaitTimeAfterUnregister
            // 
            this.lbWaitTimeAfterUnregister.AutoSize = true;
            this.lbWaitTimeAfterUnregister.Location = new System.Drawing.Point(124, 56);
            this.lbWaitTimeAfterUnregister.Name = "lbWaitTimeAfterUnregister";
            this.lbWaitTimeAfterUnregister.Size = new System.Drawing.Size(233, 12);
            this.lbWaitTimeAfterUnregister.TabIndex = 19;
            this.lbWaitTimeAfterUnregister.Text = "Register Wait Time After UnRegister(s)";
            // 
            // txWaitTimeAfterUnregister
            // 
            this.txWaitTimeAfterUnregister.Location = new System.Drawing.Point(363, 52);
            this.txWaitTimeAfterUnregister.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txWaitTimeAfterUnregister.MaxLength = 5;
            this.txWaitTimeAfterUnregister.Name = "txWaitTimeAfterUnregister";
            this.txWaitTimeAfterUnregister.Size = new System.Drawing.Size(67, 21);
            this.txWaitTimeAfterUnregister.TabIndex = 20;
            this.txWaitTimeAfterUnregister.Text = "60";
            this.txWaitTimeAfterUnregister.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txFindRepeaterResponseTimeout_KeyPress);
            // 
            // lbUnRegisterRetryTimes
            // 
            this.lbUnRegisterRetryTimes.AutoSize = true;
            this.lbUnRegisterRetryTimes.Location = new System.Drawing.Point(274, 25);
            this.lbUnRegisterRetryTimes.Name = "lbUnRegisterRetryTimes";
            this.lbUnRegisterRetryTimes.Size = new System.Drawing.Size(83, 12);
            this.lbUnRegisterRetryTimes.TabIndex = 44;
            this.lbUnRegisterRetryTimes.Text = "Execute Times";
            // 
            // txUnRegisterRetryTimes
            // 
            this.txUnRegisterRetryTimes.Location = new System.Drawing.Point(363, 21);
            this.txUnRegisterRetryTimes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterRetryTimes.MaxLength = 5;
            this.txUnRegisterRetryTimes.Name = "txUnRegisterRetryTimes";
            this.txUnRegisterRetryTimes.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterRetryTimes.TabIndex = 45;
            this.txUnRegisterRetryTimes.Text = "3";
            this.txUnRegisterRetryTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txFindRepeaterResponseTimeout_KeyPress);
            // 
            // lbUnRegisterIntervalTime
            // 
            this.lbUnRegisterIntervalTime.AutoSize = true;
            this.lbUnRegisterIntervalTime.Location = new System.Drawing.Point(31, 25);
            this.lbUnRegisterIntervalTime.Name = "lbUnRegisterIntervalTime";
            this.lbUnRegisterIntervalTime.Size = new System.Drawing.Size(167, 12);
            this.lbUnRegisterIntervalTime.TabIndex = 42;
            this.lbUnRegisterIntervalTime.Text = "Interval Time Per Times(ms)";
            // 
            // txUnRegisterIntervalTime
            // 
            this.txUnRegisterIntervalTime.Location = new System.Drawing.Point(203, 21);
            this.txUnRegisterIntervalTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterIntervalTime.MaxLength = 5;
            this.txUnRegisterIntervalTime.Name = "txUnRegisterIntervalTime";
            this.txUnRegisterIntervalTime.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterIntervalTime.TabIndex = 43;
            this.txUnRegisterIntervalTime.Text = "2000";
            this.txUnRegisterIntervalTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txFindRepeaterResponseTimeout_KeyPress);
            // 
            // OptionFindRepeaterParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 184);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbUnregister);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionFindRepeaterParamForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find | UnRegister Repeater(RF) Parameters";
            this.Load += new System.EventHandler(this.OptionFindRepeaterParamForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbUnregister.ResumeLayout(false);
            this.gbUnregister.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
