/*
 * Modal dialog for choosing one of five tool modes, stored as Global.iToolType codes 10 through
 * 14. Loading preselects the button for the current code; OK saves the chosen code to Global,
 * refreshes settings tied to it and writes it to config.ini before closing with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet
{
	public class ChooseCetus02NBIoTForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button btnExit;
		private Button btnOK;
		private RadioButton rbLoadProfile;
		private RadioButton rbImageTransfer;
		private RadioButton rbPushSetup;
		private RadioButton rbReadSimpleData;
		private RadioButton rbSetTime;
		
		public ChooseCetus02NBIoTForm()
		{
			this.InitializeComponent();
		}
		
		private void btnExit_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}
		
		private void btnOK_Click(object sender, EventArgs e)
		{
			// With no option checked, OK leaves the dialog open and changes nothing.
			if (this.rbLoadProfile.Checked || this.rbImageTransfer.Checked || this.rbReadSimpleData.Checked || this.rbSetTime.Checked || this.rbPushSetup.Checked)
			{
				if (rbLoadProfile.Checked)
				{
					Global.iToolType = 10;
				}
				else if (rbImageTransfer.Checked)
				{
					Global.iToolType = 11;
				}
				else if (rbReadSimpleData.Checked)
				{
					Global.iToolType = 12;
				}
				else if (rbSetTime.Checked)
				{
					Global.iToolType = 13;
				}
				else if (rbPushSetup.Checked)
				{
					Global.iToolType = 14;
				}
				// Called only after iToolType is set, so it works from the newly chosen code.
				Global.InitAutoGetIpParam_Section_byiToolType();
				IniFile iniFile = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.ini");
				try
				{
					// Written under section Version, key iToolType.
					iniFile.WriteInteger("Version", "iToolType", Global.iToolType);
				}
				finally
				{
					iniFile = null;
				}
				base.DialogResult = DialogResult.OK;
			}
		}
		
		private void ChooseSpPPForm_Load(object sender, EventArgs e)
		{
			this.Text = Global.ShowFormText() + "  Choose......";
			switch (Global.iToolType)
			{
			case 10:
				rbLoadProfile.Checked = true;
				break;
			case 11:
				rbImageTransfer.Checked = true;
				break;
			case 12:
				rbReadSimpleData.Checked = true;
				break;
			case 13:
				rbSetTime.Checked = true;
				break;
			case 14:
				rbPushSetup.Checked = true;
				break;
			// Codes outside 10 to 14 preselect the first option, so a button is checked when the
			// dialog opens.
			default:
				rbLoadProfile.Checked = true;
				break;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseCetus02NBIoTForm));
			this.btnExit = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.rbLoadProfile = new System.Windows.Forms.RadioButton();
			this.rbImageTransfer = new System.Windows.Forms.RadioButton();
			this.rbPushSetup = new System.Windows.Forms.RadioButton();
			this.rbReadSimpleData = new System.Windows.Forms.RadioButton();
			this.rbSetTime = new System.Windows.Forms.RadioButton();
			base.SuspendLayout();
			this.btnExit.Anchor = AnchorStyles.Top;
			this.btnExit.DialogResult = DialogResult.Cancel;
			this.btnExit.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnExit.Location = new Point(197, 154);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(77, 30);
			this.btnExit.TabIndex = 24;
			this.btnExit.Text = "Cancel";
			this.btnExit.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.btnOK.Anchor = AnchorStyles.Top;
			this.btnOK.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOK.Location = new Point(114, 154);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(77, 30);
			this.btnOK.TabIndex = 23;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.rbLoadProfile.AutoSize = true;
			this.rbLoadProfile.Location = new Point(38, 15);
			this.rbLoadProfile.Name = "rbLoadProfile";
			this.rbLoadProfile.Size = new Size(305, 16);
			this.rbLoadProfile.TabIndex = 25;
			this.rbLoadProfile.TabStop = true;
			this.rbLoadProfile.Text = "Read Load profile with period 1(1.0.99.1.0.255)";
			this.rbLoadProfile.UseVisualStyleBackColor = true;
			this.rbImageTransfer.AutoSize = true;
			this.rbImageTransfer.Location = new Point(38, 42);
			this.rbImageTransfer.Name = "rbImageTransfer";
			this.rbImageTransfer.Size = new Size(107, 16);
			this.rbImageTransfer.TabIndex = 26;
			this.rbImageTransfer.TabStop = true;
			this.rbImageTransfer.Text = "Image Transfer";
			this.rbImageTransfer.UseVisualStyleBackColor = true;
			this.rbPushSetup.AutoSize = true;
			this.rbPushSetup.Location = new Point(38, 123);
			this.rbPushSetup.Name = "rbPushSetup";
			this.rbPushSetup.Size = new Size(173, 16);
			this.rbPushSetup.TabIndex = 28;
			this.rbPushSetup.TabStop = true;
			this.rbPushSetup.Text = "Execute Push Setup Method";
			this.rbPushSetup.UseVisualStyleBackColor = true;
			this.rbReadSimpleData.AutoSize = true;
			this.rbReadSimpleData.Location = new Point(38, 69);
			this.rbReadSimpleData.Name = "rbReadSimpleData";
			this.rbReadSimpleData.Size = new Size(281, 16);
			this.rbReadSimpleData.TabIndex = 27;
			this.rbReadSimpleData.TabStop = true;
			this.rbReadSimpleData.Text = "Read Clock and E-meter manufacturing number";
			this.rbReadSimpleData.UseVisualStyleBackColor = true;
			this.rbSetTime.AutoSize = true;
			this.rbSetTime.Location = new Point(38, 96);
			this.rbSetTime.Name = "rbSetTime";
			this.rbSetTime.Size = new Size(137, 16);
			this.rbSetTime.TabIndex = 29;
			this.rbSetTime.TabStop = true;
			this.rbSetTime.Text = "Set Meter Date Time";
			this.rbSetTime.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btnOK;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnExit;
			base.ClientSize = new Size(387, 203);
			base.Controls.Add(this.rbSetTime);
			base.Controls.Add(this.rbPushSetup);
			base.Controls.Add(this.rbReadSimpleData);
			base.Controls.Add(this.rbImageTransfer);
			base.Controls.Add(this.rbLoadProfile);
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this.btnOK);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ChooseCetus02NBIoTForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Choose......";
			base.Load += new System.EventHandler(this.ChooseSpPPForm_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
