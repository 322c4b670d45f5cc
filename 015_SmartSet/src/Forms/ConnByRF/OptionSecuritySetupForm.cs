/*
 * Edits DLMS security options (plain or ciphered application context, algorithm type and system
 * title) by loading them from the config INI file when the form loads and, on OK, writing them
 * back to that file and into the DLMSOperator's AARQ parameters. The algorithm radio buttons carry
 * integer Tags, and those Tags are the values stored under the AlgorithmType key, so reading and
 * writing both go through them. The system title panel is shown only while GMAC or ciphering is
 * selected. Saving dereferences dlmsoper, so OK must only be used on a form built with the
 * DLMSOperator constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ConnByRF
{
    public class OptionSecuritySetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connection whose AARQ parameters receive the saved settings; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        protected DLMSOperator dlmsoper;
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_Close;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.GroupBox gbApplicationcontextname;
        protected System.Windows.Forms.RadioButton rb_LNC;
        protected System.Windows.Forms.RadioButton rb_LN;
        protected System.Windows.Forms.Panel pnl_SystemTitle;
        protected System.Windows.Forms.Label label33;
        protected System.Windows.Forms.TextBox tb_sysytemTitle;
        protected System.Windows.Forms.GroupBox gb_AlgorithmType;
        protected System.Windows.Forms.RadioButton rb_GMAC;
        protected System.Windows.Forms.RadioButton rb_SHA1;
        protected System.Windows.Forms.RadioButton rb_MD5;
        protected System.Windows.Forms.RadioButton rb_Default;

        /// <summary>
        /// Leaves dlmsoper null; loading still works, but saving needs the other constructor.
        /// </summary>
        public OptionSecuritySetupForm()
        {
            InitializeComponent();

        }

        public OptionSecuritySetupForm(DLMSOperator _dlmsoper)
        {
            InitializeComponent();
            this.dlmsoper = _dlmsoper;
        }

        private void FillParamFromIni()
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                GetAlgorithmType_FromInifile(inifile);

                this.tb_sysytemTitle.Text = inifile.ReadString(Global.SecuritySetupSec, "SystemTitle", "0000000000000000");
                // The INI stores the context as a bool where true means ciphering (LNC); rb_LN is
                // set to its inverse so exactly one of the pair ends up checked.
                this.rb_LNC.Checked = inifile.ReadBool(Global.SecuritySetupSec, "ApplicationContextName", false);
                this.rb_LN.Checked = !(this.rb_LNC.Checked);
                // Called explicitly because CheckedChanged does not fire when the loaded values
                // equal the designer defaults.
                SystemTitleVisible();
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// 从配置文件中读取安全级算法类型配置
        /// </summary>
        protected virtual void GetAlgorithmType_FromInifile(IniFile inifile)
        {
            // Checks the radio whose Tag equals the stored value; with the key missing and
            // Global.metertype equal to Mt_Amber the default 2 checks rb_MD5, otherwise 1 checks
            // rb_Default. A value matching no Tag leaves all four unchecked.
            int Params = inifile.ReadInteger(Global.SecuritySetupSec, "AlgorithmType", Global.metertype == EN_MeterType.Mt_Amber ? 2 : 1);
            foreach (Control ctrl in gb_AlgorithmType.Controls)
            {
                if (ctrl is RadioButton)
                {
                    (ctrl as RadioButton).Checked = (Convert.ToInt32((ctrl as RadioButton).Tag) == Params);
                }
            }
        }

        protected virtual void SystemTitleVisible()
        {
            this.pnl_SystemTitle.Visible = this.rb_GMAC.Checked || this.rb_LNC.Checked;
        }

        /// <summary>
        /// Shared by rb_LN, rb_LNC and rb_GMAC; GMAC's event also fires when it becomes unchecked,
        /// so switching from GMAC to another algorithm still hides the panel.
        /// </summary>
        private void rb_LN_CheckedChanged(object sender, EventArgs e)
        {
            SystemTitleVisible();
        }

        private void SaveParamToIni()
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                inifile.WriteBool(Global.SecuritySetupSec, "ApplicationContextName", this.rb_LNC.Checked);
				
				// ChangeKeyNeedEncrypt follows the ciphering choice in both the INI file and the
				// live DLMS instance.
				inifile.WriteBool(Global.SecuritySetupSec, "ChangeKeyNeedEncrypt", this.rb_LNC.Checked);
                this.dlmsoper.GetClassDLMS.ChangeKeyNeedEncrypt = this.rb_LNC.Checked;
                SetAlgorithmType_SaveToInifile(inifile);
                
                // Trimmed here and again for CallingApTitle, so the file and the connection hold
                // the same text.
                inifile.WriteString(Global.SecuritySetupSec, "SystemTitle", this.tb_sysytemTitle.Text.Trim());

                if (this.rb_LN.Checked)
                    this.dlmsoper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN";
                else
                    this.dlmsoper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LNC";

                SetAlgorithmType_SaveTodlmsOper(this.dlmsoper);
                this.dlmsoper.GetClassDLMS.communicationParameters.AARQParam.CallingApTitle = this.tb_sysytemTitle.Text.Trim();
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// 保存安全级算法类型至配置文件
        /// </summary>
        protected virtual void SetAlgorithmType_SaveToInifile(IniFile inifile)
        {
            // If no radio is checked nothing is written, and the previous AlgorithmType value in
            // the file remains.
            foreach (Control ctrl in gb_AlgorithmType.Controls)
            {
                if ((ctrl is RadioButton) && (ctrl as RadioButton).Checked)
                {
                    inifile.WriteInteger(Global.SecuritySetupSec, "AlgorithmType", Convert.ToInt32((ctrl as RadioButton).Tag));
                }
            }
        }

        /// <summary>
        /// 保存安全级算法类型至Dlms通讯实例
        /// </summary>
        protected virtual void SetAlgorithmType_SaveTodlmsOper(DLMSOperator dlmsoper)
        {
            // If none of the four is checked, the existing AlgorithmType on the connection is left
            // as it was.
            if (this.rb_Default.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_Default;
            }
            else if (this.rb_MD5.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_MD5;
            }
            else if (this.rb_SHA1.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_SHA1;
            }
            else if (this.rb_GMAC.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_GMAC;
            }
        }

        private bool CheckValid()
        {
            // Returns true for every input, so btn_Set_Click always goes on to save.
            return true;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (!this.CheckValid())
                return;
            this.SaveParamToIni();
            DialogForm.Msg("Save parameter successfully!");
            // Setting DialogResult closes a modally shown form and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closes without saving, so neither the INI file nor dlmsoper is changed.
            this.DialogResult = DialogResult.Cancel;
        }

        private void OptionSecuritySetupForm_Load(object sender, EventArgs e)
        {
            // The guard keeps the designer from reading the INI file when it hosts the form.
            if (!this.DesignMode)
            { 
                FillParamFromIni();
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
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
        /// The Tag strings "1" to "4" on the algorithm radios are the integers persisted as
        /// AlgorithmType; changing them changes what existing INI values select.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionSecuritySetupForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbApplicationcontextname = new System.Windows.Forms.GroupBox();
            this.rb_LNC = new System.Windows.Forms.RadioButton();
            this.rb_LN = new System.Windows.Forms.RadioButton();
            this.pnl_SystemTitle = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.tb_sysytemTitle = new System.Windows.Forms.TextBox();
            this.gb_AlgorithmType = new System.Windows.Forms.GroupBox();
            this.rb_GMAC = new System.Windows.Forms.RadioButton();
            this.rb_SHA1 = new System.Windows.Forms.RadioButton();
            this.rb_MD5 = new System.Windows.Forms.RadioButton();
            this.rb_Default = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.gbApplicationcontextname.SuspendLayout();
            this.pnl_SystemTitle.SuspendLayout();
            this.gb_AlgorithmType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 159);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 46);
            this.panel1.TabIndex = 24;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Close.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.Location = new System.Drawing.Point(201, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(78, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 2;
            this.btn_Set.Text = "OK";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbApplicationcontextname
            // 
            this.gbApplicationcontextname.Controls.Add(this.rb_LNC);
            this.gbApplicationcontextname.Controls.Add(this.rb_LN);
            this.gbApplicationcontextname.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbApplicationcontextname.Location = new System.Drawing.Point(0, 0);
            this.gbApplicationcontextname.Name = "gbApplicationcontextname";
            this.gbApplicationcontextname.Size = new System.Drawing.Size(322, 57);
            this.gbApplicationcontextname.TabIndex = 32;
            this.gbApplicationcontextname.TabStop = false;
            this.gbApplicationcontextname.Text = "Application context name";
            // 
            // rb_LNC
            // 
            this.rb_LNC.AutoSize = true;
            this.rb_LNC.Location = new System.Drawing.Point(184, 25);
            this.rb_LNC.Name = "rb_LNC";
            this.rb_LNC.Size = new System.Drawing.Size(77, 16);
            this.rb_LNC.TabIndex = 1;
            this.rb_LNC.Text = "Ciphering";
            this.rb_LNC.UseVisualStyleBackColor = true;
            this.rb_LNC.CheckedChanged += new System.EventHandler(this.rb_LN_CheckedChanged);
            // 
            // rb_LN
            // 
            this.rb_LN.AutoSize = true;
            this.rb_LN.Checked = true;
            this.rb_LN.Location = new System.Drawing.Point(24, 25);
            this.rb_LN.Name = "rb_LN";
            this.rb_LN.Size = new System.Drawing.Size(95, 16);
            this.rb_LN.TabIndex = 0;
            this.rb_LN.TabStop = true;
            this.rb_LN.Text = "No ciphering";
            this.rb_LN.UseVisualStyleBackColor = true;
            this.rb_LN.CheckedChanged += new System.EventHandler(this.rb_LN_CheckedChanged);
            // 
            // pnl_SystemTitle
            // 
            this.pnl_SystemTitle.Controls.Add(this.label33);
            this.pnl_SystemTitle.Controls.Add(this.tb_sysytemTitle);
            this.pnl_SystemTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SystemTitle.Location = new System.Drawing.Point(0, 121);
            this.pnl_SystemTitle.Name = "pnl_SystemTitle";
            this.pnl_SystemTitle.Size = new System.Drawing.Size(322, 33);
            this.pnl_SystemTitle.TabIndex = 31;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(22, 10);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(83, 12);
            this.label33.TabIndex = 25;
            this.label33.Text = "System title:";
            // 
            // tb_sysytemTitle
            // 
            this.tb_sysytemTitle.Location = new System.Drawing.Point(111, 5);
            this.tb_sysytemTitle.Name = "tb_sysytemTitle";
            this.tb_sysytemTitle.Size = new System.Drawing.Size(194, 21);
            this.tb_sysytemTitle.TabIndex = 26;
            this.tb_sysytemTitle.Text = "0000000000000000";
            // 
            // gb_AlgorithmType
            // 
            this.gb_AlgorithmType.Controls.Add(this.rb_GMAC);
            this.gb_AlgorithmType.Controls.Add(this.rb_SHA1);
            this.gb_AlgorithmType.Controls.Add(this.rb_MD5);
            this.gb_AlgorithmType.Controls.Add(this.rb_Default);
            this.gb_AlgorithmType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_AlgorithmType.Location = new System.Drawing.Point(0, 57);
            this.gb_AlgorithmType.Name = "gb_AlgorithmType";
            this.gb_AlgorithmType.Size = new System.Drawing.Size(322, 64);
            this.gb_AlgorithmType.TabIndex = 30;
            this.gb_AlgorithmType.TabStop = false;
            this.gb_AlgorithmType.Text = "Algorithm type";
            // 
            // rb_GMAC
            // 
            this.rb_GMAC.AutoSize = true;
            this.rb_GMAC.Location = new System.Drawing.Point(258, 30);
            this.rb_GMAC.Name = "rb_GMAC";
            this.rb_GMAC.Size = new System.Drawing.Size(47, 16);
            this.rb_GMAC.TabIndex = 3;
            this.rb_GMAC.Tag = "4";
            this.rb_GMAC.Text = "GMAC";
            this.rb_GMAC.UseVisualStyleBackColor = true;
            this.rb_GMAC.CheckedChanged += new System.EventHandler(this.rb_LN_CheckedChanged);
            // 
            // rb_SHA1
            // 
            this.rb_SHA1.AutoSize = true;
            this.rb_SHA1.Location = new System.Drawing.Point(184, 30);
            this.rb_SHA1.Name = "rb_SHA1";
            this.rb_SHA1.Size = new System.Drawing.Size(47, 16);
            this.rb_SHA1.TabIndex = 2;
            this.rb_SHA1.Tag = "3";
            this.rb_SHA1.Text = "SHA1";
            this.rb_SHA1.UseVisualStyleBackColor = true;
            // 
            // rb_MD5
            // 
            this.rb_MD5.AutoSize = true;
            this.rb_MD5.Location = new System.Drawing.Point(116, 30);
            this.rb_MD5.Name = "rb_MD5";
            this.rb_MD5.Size = new System.Drawing.Size(41, 16);
            this.rb_MD5.TabIndex = 1;
            this.rb_MD5.Tag = "2";
            this.rb_MD5.Text = "MD5";
            this.rb_MD5.UseVisualStyleBackColor = true;
            // 
            // rb_Default
            // 
            this.rb_Default.AutoSize = true;
            this.rb_Default.Checked = true;
            this.rb_Default.Location = new System.Drawing.Point(24, 30);
            this.rb_Default.Name = "rb_Default";
            this.rb_Default.Size = new System.Drawing.Size(65, 16);
            this.rb_Default.TabIndex = 0;
            this.rb_Default.TabStop = true;
            this.rb_Default.Tag = "1";
            this.rb_Default.Text = "Default";
            this.rb_Default.UseVisualStyleBackColor = true;
            // 
            // OptionSecuritySetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 205);
            this.Controls.Add(this.pnl_SystemTitle);
            this.Controls.Add(this.gb_AlgorithmType);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbApplicationcontextname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionSecuritySetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Security Setup Parameters";
            this.Load += new System.EventHandler(this.OptionSecuritySetupForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbApplicationcontextname.ResumeLayout(false);
            this.gbApplicationcontextname.PerformLayout();
            this.pnl_SystemTitle.ResumeLayout(false);
            this.pnl_SystemTitle.PerformLayout();
            this.gb_AlgorithmType.ResumeLayout(false);
            this.gb_AlgorithmType.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
