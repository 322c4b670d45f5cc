/*
 * A Windows Forms subclass of MBusClientForm that shows and edits the manufacturer id, device type
 * and version of an M-Bus client setup object as hex. Each Show method formats a value from
 * mbusClientSetupClass into its text box, and the matching Fill method parses the box back in base
 * 16. Both are skipped when the setup object is null. Apart from these overrides and the hex
 * keystroke filter, only layout and label texts change.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using BLL;
using DAL;
using Utils;
using Const = SmartSet.Const;
using Global = SmartSet.Global;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// MBusClient Hex对象界面类
    /// </summary>
    public class MBusClientHexForm : MBusClientForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// MBusClient Hex对象界面类构造函数
        /// </summary>
        public MBusClientHexForm() 
        {
            InitializeComponent();
        }
        /// <summary>
        /// MBusClient Hex对象界面类构造函数
        /// </summary>
        public MBusClientHexForm(MBusClientSetupClass mbusclientsetupclass,DLMSOperator dlmsoper)
            :base(mbusclientsetupclass,dlmsoper)
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }

        protected override void ShowManufacturerId()
        {
            if (mbusClientSetupClass != null)
            {
                // The id is formatted as four uppercase hex digits, so 0x0401 shows as "0401".
                tb_ManufacturerId.Text = mbusClientSetupClass.ManufacturerId.ToString("X4");
            }
        }

        protected override void FillManufacturerId()
        {
            if (mbusClientSetupClass != null)
            {
                // The text is parsed as base 16 into 16 bits, so "0401" becomes 1025. Non-hex text
                // or a value above FFFF throws.
                mbusClientSetupClass.ManufacturerId =
                    Convert.ToUInt16(tb_ManufacturerId.Text.Trim(), 16);
            }
        }

        protected override void ShowDeviceType()
        {
            if (mbusClientSetupClass != null)
            {
                // The device type is formatted as two hex digits, so 3 shows as "03".
                tb_DeviceType.Text = mbusClientSetupClass.DeviceType.ToString("X2");
            }
        }

        protected override void FillDeviceType()
        {
            if (mbusClientSetupClass != null)
            {
                // The value must fit in one byte, so "1A" becomes 26 and "100" throws.
                mbusClientSetupClass.DeviceType =
                    Convert.ToByte(tb_DeviceType.Text.Trim(), 16);
            }
        }

        protected override void ShowVersion()
        {
            if (mbusClientSetupClass != null)
            {
                // The version uses the same two-digit hex form as the device type.
                tb_Version.Text = mbusClientSetupClass.Version.ToString("X2");
            }
        }

        protected override void FillVersion()
        {
            if (mbusClientSetupClass != null)
            {
                // The version is parsed like the device type, one byte in base 16.
                mbusClientSetupClass.Version =
                    Convert.ToByte(tb_Version.Text.Trim(), 16);
            }
        }

        protected override void tb_IdentificationNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystrokes in the identification number box are limited to hex input.
            Global.CheckHexNumber(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, before the base form
            // disposes its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tc_Channel.SuspendLayout();
            this.tab_Channel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_Channel2.SuspendLayout();
            this.gb_CaptureDefinition.SuspendLayout();
            this.gbMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_Channel
            // 
            this.tc_Channel.Size = new System.Drawing.Size(622, 508);
            // 
            // tab_Channel2
            // 
            this.tab_Channel2.Size = new System.Drawing.Size(611, 452);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(1, 20);
            // 
            // lab_DeviceType
            // 
            this.lab_DeviceType.Size = new System.Drawing.Size(106, 16);
            this.lab_DeviceType.Text = "Device type(Hex)";
            // 
            // lab_Version
            // 
            this.lab_Version.Size = new System.Drawing.Size(82, 16);
            this.lab_Version.Text = "Version(Hex)";
            // 
            // lab_ManufacturerId
            // 
            this.lab_ManufacturerId.Size = new System.Drawing.Size(128, 16);
            this.lab_ManufacturerId.Text = "Manufacturer Id(Hex)";
            // 
            // MBusClientHexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 565);
            this.Name = "MBusClientHexForm";
            this.Text = "MBusClientHexForm";
            this.tc_Channel.ResumeLayout(false);
            this.tab_Channel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_Channel2.ResumeLayout(false);
            this.gb_CaptureDefinition.ResumeLayout(false);
            this.gb_CaptureDefinition.PerformLayout();
            this.gbMethod.ResumeLayout(false);
            this.gbMethod.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
