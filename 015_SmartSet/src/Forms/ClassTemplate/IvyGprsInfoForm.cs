/*
 * Shows identity data for a meter and its communication module. Read asks the IvyGprsInfoClass
 * instance given to the constructor to fetch its values over the given DLMSOperator. On success it
 * copies them into read-only text boxes and turns the two numeric type codes into labelled text.
 * The window title comes from that class's data item name when the form loads, so the form needs
 * the two-argument constructor before it is shown.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class IvyGprsInfoForm : BasicForm
    {
        BLL.DLMSOperator dlmsOper = null;
        IvyGprsInfoClass ivyGprsInfoClass = null;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private GroupBox gbRlt;
        private TextBox tbModuleSimCardNo;
        private Label lbModuleSimCardNo;
        private TextBox tbmodFirmwareVersion;
        private Label lbmodFirmwareVersion;
        private TextBox tbAppFirmwareVersion;
        private Label lbAppFirmwareVersion;
        private TextBox tbModuleSerialNo;
        private Label lbModuleSerialNo;
        private TextBox tbMeterSerialNo;
        private Label lbMeterSerialNo;
        private TextBox tbModuleType;
        private Label lbModuleType;
        private TextBox tbMeterType;
        private Label lbMeterType;

        public IvyGprsInfoForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so controls exist before the operator and info object are stored.
        /// </summary>
        public IvyGprsInfoForm(BLL.DLMSOperator DlmsOper, IvyGprsInfoClass _IvyGprsInfoClass) : this()
        {
            this.dlmsOper = DlmsOper;
            this.ivyGprsInfoClass = _IvyGprsInfoClass;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                // The text boxes change only when Read returns true; on false or an exception they
                // keep their earlier values and only the status line reports the failure.
                if (ivyGprsInfoClass.Read(dlmsOper))
                {
                    // Meter type 1 shows as single phase; any other value, not only 3, shows as
                    // poly phase.
                    tbMeterType.Text = ivyGprsInfoClass.MeterType == 1 ? "1-Single Phase" : "3-Poly Phase";
                    // Only module types 2 and 12 are matched; every other code, including unknown
                    // ones, is shown as 13-LAN_RF.
                    tbModuleType.Text = ivyGprsInfoClass.ModuleType == 2 ? "2-WAN_GPRS" : (ivyGprsInfoClass.ModuleType == 12 ? "12-LAN_G3" : "13-LAN_RF");
                    tbMeterSerialNo.Text = ivyGprsInfoClass.MeterSerialNo;
                    tbModuleSerialNo.Text = ivyGprsInfoClass.ModuleSerialNo;
                    tbAppFirmwareVersion.Text = ivyGprsInfoClass.AppFirmwareVersion;
                    tbmodFirmwareVersion.Text = ivyGprsInfoClass.modFirmwareVersion;
                    tbModuleSimCardNo.Text = ivyGprsInfoClass.ModuleSimCardNo;
                    
                    this.ShowStatusText("Read " + ivyGprsInfoClass.dataItem.Name + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText("Read " + ivyGprsInfoClass.dataItem.Name + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText("Read " + ivyGprsInfoClass.dataItem.Name + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                // In finally so Global.End pairs with Global.Start even when reading throws.
                Global.End((Button) sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
                onDelagateClose();
        }

        /// <summary>
        /// Replaces the designer title with the data item's name each time the form loads.
        /// </summary>
        private void DeerArrayClass1Form_Load(object sender, EventArgs e)
        {
            this.Text = this.ivyGprsInfoClass.dataItem.Name;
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
            this.btn_read = new System.Windows.Forms.Button();
            this.gbRlt = new System.Windows.Forms.GroupBox();
            this.lbMeterType = new System.Windows.Forms.Label();
            this.tbMeterType = new System.Windows.Forms.TextBox();
            this.tbModuleType = new System.Windows.Forms.TextBox();
            this.lbModuleType = new System.Windows.Forms.Label();
            this.tbModuleSerialNo = new System.Windows.Forms.TextBox();
            this.lbModuleSerialNo = new System.Windows.Forms.Label();
            this.tbMeterSerialNo = new System.Windows.Forms.TextBox();
            this.lbMeterSerialNo = new System.Windows.Forms.Label();
            this.tbModuleSimCardNo = new System.Windows.Forms.TextBox();
            this.lbModuleSimCardNo = new System.Windows.Forms.Label();
            this.tbmodFirmwareVersion = new System.Windows.Forms.TextBox();
            this.lbmodFirmwareVersion = new System.Windows.Forms.Label();
            this.tbAppFirmwareVersion = new System.Windows.Forms.TextBox();
            this.lbAppFirmwareVersion = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbRlt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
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
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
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
            this.btn_read.Location = new System.Drawing.Point(400, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // gbRlt
            // 
            this.gbRlt.Controls.Add(this.tbModuleSimCardNo);
            this.gbRlt.Controls.Add(this.lbModuleSimCardNo);
            this.gbRlt.Controls.Add(this.tbmodFirmwareVersion);
            this.gbRlt.Controls.Add(this.lbmodFirmwareVersion);
            this.gbRlt.Controls.Add(this.tbAppFirmwareVersion);
            this.gbRlt.Controls.Add(this.lbAppFirmwareVersion);
            this.gbRlt.Controls.Add(this.tbModuleSerialNo);
            this.gbRlt.Controls.Add(this.lbModuleSerialNo);
            this.gbRlt.Controls.Add(this.tbMeterSerialNo);
            this.gbRlt.Controls.Add(this.lbMeterSerialNo);
            this.gbRlt.Controls.Add(this.tbModuleType);
            this.gbRlt.Controls.Add(this.lbModuleType);
            this.gbRlt.Controls.Add(this.tbMeterType);
            this.gbRlt.Controls.Add(this.lbMeterType);
            this.gbRlt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRlt.Location = new System.Drawing.Point(0, 0);
            this.gbRlt.Name = "gbRlt";
            this.gbRlt.Size = new System.Drawing.Size(642, 485);
            this.gbRlt.TabIndex = 16;
            this.gbRlt.TabStop = false;
            // 
            // lbMeterType
            // 
            this.lbMeterType.AutoSize = true;
            this.lbMeterType.Location = new System.Drawing.Point(60, 50);
            this.lbMeterType.Name = "lbMeterType";
            this.lbMeterType.Size = new System.Drawing.Size(68, 16);
            this.lbMeterType.TabIndex = 0;
            this.lbMeterType.Text = "MeterType";
            // 
            // tbMeterType
            // 
            this.tbMeterType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMeterType.Location = new System.Drawing.Point(192, 47);
            this.tbMeterType.Name = "tbMeterType";
            this.tbMeterType.ReadOnly = true;
            this.tbMeterType.Size = new System.Drawing.Size(288, 22);
            this.tbMeterType.TabIndex = 1;
            // 
            // tbModuleType
            // 
            this.tbModuleType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbModuleType.Location = new System.Drawing.Point(192, 87);
            this.tbModuleType.Name = "tbModuleType";
            this.tbModuleType.ReadOnly = true;
            this.tbModuleType.Size = new System.Drawing.Size(288, 22);
            this.tbModuleType.TabIndex = 3;
            // 
            // lbModuleType
            // 
            this.lbModuleType.AutoSize = true;
            this.lbModuleType.Location = new System.Drawing.Point(60, 90);
            this.lbModuleType.Name = "lbModuleType";
            this.lbModuleType.Size = new System.Drawing.Size(77, 16);
            this.lbModuleType.TabIndex = 2;
            this.lbModuleType.Text = "ModuleType";
            // 
            // tbModuleSerialNo
            // 
            this.tbModuleSerialNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbModuleSerialNo.Location = new System.Drawing.Point(192, 167);
            this.tbModuleSerialNo.Name = "tbModuleSerialNo";
            this.tbModuleSerialNo.ReadOnly = true;
            this.tbModuleSerialNo.Size = new System.Drawing.Size(288, 22);
            this.tbModuleSerialNo.TabIndex = 7;
            // 
            // lbModuleSerialNo
            // 
            this.lbModuleSerialNo.AutoSize = true;
            this.lbModuleSerialNo.Location = new System.Drawing.Point(60, 170);
            this.lbModuleSerialNo.Name = "lbModuleSerialNo";
            this.lbModuleSerialNo.Size = new System.Drawing.Size(99, 16);
            this.lbModuleSerialNo.TabIndex = 6;
            this.lbModuleSerialNo.Text = "ModuleSerialNo";
            // 
            // tbMeterSerialNo
            // 
            this.tbMeterSerialNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMeterSerialNo.Location = new System.Drawing.Point(192, 127);
            this.tbMeterSerialNo.Name = "tbMeterSerialNo";
            this.tbMeterSerialNo.ReadOnly = true;
            this.tbMeterSerialNo.Size = new System.Drawing.Size(288, 22);
            this.tbMeterSerialNo.TabIndex = 5;
            // 
            // lbMeterSerialNo
            // 
            this.lbMeterSerialNo.AutoSize = true;
            this.lbMeterSerialNo.Location = new System.Drawing.Point(60, 130);
            this.lbMeterSerialNo.Name = "lbMeterSerialNo";
            this.lbMeterSerialNo.Size = new System.Drawing.Size(90, 16);
            this.lbMeterSerialNo.TabIndex = 4;
            this.lbMeterSerialNo.Text = "MeterSerialNo";
            // 
            // tbModuleSimCardNo
            // 
            this.tbModuleSimCardNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbModuleSimCardNo.Location = new System.Drawing.Point(192, 287);
            this.tbModuleSimCardNo.Name = "tbModuleSimCardNo";
            this.tbModuleSimCardNo.ReadOnly = true;
            this.tbModuleSimCardNo.Size = new System.Drawing.Size(288, 22);
            this.tbModuleSimCardNo.TabIndex = 13;
            // 
            // lbModuleSimCardNo
            // 
            this.lbModuleSimCardNo.AutoSize = true;
            this.lbModuleSimCardNo.Location = new System.Drawing.Point(60, 290);
            this.lbModuleSimCardNo.Name = "lbModuleSimCardNo";
            this.lbModuleSimCardNo.Size = new System.Drawing.Size(116, 16);
            this.lbModuleSimCardNo.TabIndex = 12;
            this.lbModuleSimCardNo.Text = "ModuleSimCardNo";
            // 
            // tbmodFirmwareVersion
            // 
            this.tbmodFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbmodFirmwareVersion.Location = new System.Drawing.Point(192, 247);
            this.tbmodFirmwareVersion.Name = "tbmodFirmwareVersion";
            this.tbmodFirmwareVersion.ReadOnly = true;
            this.tbmodFirmwareVersion.Size = new System.Drawing.Size(288, 22);
            this.tbmodFirmwareVersion.TabIndex = 11;
            // 
            // lbmodFirmwareVersion
            // 
            this.lbmodFirmwareVersion.AutoSize = true;
            this.lbmodFirmwareVersion.Location = new System.Drawing.Point(60, 250);
            this.lbmodFirmwareVersion.Name = "lbmodFirmwareVersion";
            this.lbmodFirmwareVersion.Size = new System.Drawing.Size(129, 16);
            this.lbmodFirmwareVersion.TabIndex = 10;
            this.lbmodFirmwareVersion.Text = "ModFirmwareVersion";
            // 
            // tbAppFirmwareVersion
            // 
            this.tbAppFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAppFirmwareVersion.Location = new System.Drawing.Point(192, 207);
            this.tbAppFirmwareVersion.Name = "tbAppFirmwareVersion";
            this.tbAppFirmwareVersion.ReadOnly = true;
            this.tbAppFirmwareVersion.Size = new System.Drawing.Size(288, 22);
            this.tbAppFirmwareVersion.TabIndex = 9;
            // 
            // lbAppFirmwareVersion
            // 
            this.lbAppFirmwareVersion.AutoSize = true;
            this.lbAppFirmwareVersion.Location = new System.Drawing.Point(60, 210);
            this.lbAppFirmwareVersion.Name = "lbAppFirmwareVersion";
            this.lbAppFirmwareVersion.Size = new System.Drawing.Size(127, 16);
            this.lbAppFirmwareVersion.TabIndex = 8;
            this.lbAppFirmwareVersion.Text = "AppFirmwareVersion";
            // 
            // IvyGprsInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbRlt);
            this.Controls.Add(this.panel1);
            this.Name = "IvyGprsInfoForm";
            this.Text = "DeerArrayDatetimeForm";
            this.Load += new System.EventHandler(this.DeerArrayClass1Form_Load);
            this.panel1.ResumeLayout(false);
            this.gbRlt.ResumeLayout(false);
            this.gbRlt.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
