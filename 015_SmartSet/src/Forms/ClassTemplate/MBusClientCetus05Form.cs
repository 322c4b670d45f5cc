/*
 * A Windows Forms subclass of MBusClientForm that edits an M-Bus client setup object. Manufacturer
 * id, device type and version are shown and parsed as hex: four digits for the id and two each for
 * the other two. It adds Key ID and Key Version boxes for a key transfer. CheckTransferKeyValid
 * checks the key fields and asks the user to confirm. TransferKey then hands the trimmed texts and
 * the shared DLMS operator to the setup object and reports the result in the status text. Most
 * overrides do nothing when mbusClientSetupClass is null.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using BLL;
using DAL;
using Utils;
using Const = SmartSet.Const;
using Global = SmartSet.Global;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// MBusClient Cetus05对象界面类
    /// </summary>
    public class MBusClientCetus05Form : MBusClientForm
    {
        protected System.Windows.Forms.Label lbKeyID;
        /// <summary>
        /// The key ID is typed as two hex digits: MaxLength is 2, and keystrokes pass through the
        /// same hex filter as the identification number.
        /// </summary>
        protected System.Windows.Forms.TextBox txKeyID;
        protected System.Windows.Forms.Label lbKeyVersion;
        protected System.Windows.Forms.TextBox txKeyVersion;
        /// <summary>
        /// Holds designer-owned components, and Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// MBusClient Cetus05对象界面类构造函数
        /// </summary>
        public MBusClientCetus05Form()
        {
            InitializeComponent();
        }
        /// <summary>
        /// MBusClient Cetus05对象界面类构造函数
        /// </summary>
        public MBusClientCetus05Form(SmartSet.Forms.Configure.MBusClientSetupClass mbusclientsetupclass, DLMSOperator dlmsoper)
            : base(mbusclientsetupclass, dlmsoper)
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }

        protected override bool CheckTransferKeyValid()
        {
            // The parameterless check reuses the titled overload, so the confirmation dialog reads
            // "[Transfer key]".
            return CheckTransferKeyValid("Transfer key");
        }

        protected bool CheckTransferKeyValid(string title)
        {
            // The encryption key is checked first by the inherited method, and a failure there
            // returns false without any message from this method.
            if (!CheckEncryptionKeyValid())
            {
                return false;
            }
            // The master key must be exactly 32 characters after trimming, which is 16 bytes if
            // written as hex.
            if (tb_MasterKey.Text.Trim().Length != 32)
            {
                DialogForm.Msg("Master key length must be 32.");
                tb_MasterKey.Focus();
                return false;
            }
            // MaxLength already stops a third character, so this mainly rejects an empty box or a
            // single digit such as "5" where "05" is meant.
            if (txKeyID.Text.Trim().Length != 2)
            {
                DialogForm.Msg("KeyID length must be 2(1 byte).");
                txKeyID.Focus();
                return false;
            }
            if (txKeyVersion.Text.Trim().Length != 2)
            {
                DialogForm.Msg("KeyVersion length must be 2(1 byte).");
                txKeyVersion.Focus();
                return false;
            }
            // Only OK returns true, and Cancel or closing the box returns false. The key version
            // is shown here without trimming, unlike the other fields.
            if (MessageBox.Show("Are you sure to do [" + title + "]?\n" +
                "Key Info= " + tb_EncryptionKey.Text.Trim() + "\n" +
                "Default Key(Master key)= " + tb_MasterKey.Text.Trim() + "\n" +
                "KeyID= " + txKeyID.Text.Trim() + "\n" +
                "KeyVersion= " + txKeyVersion.Text,
                "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        protected override void TransferKey()
        {
            // With no setup object nothing is sent and no status is shown.
            if (mbusClientSetupClass != null)
            {
                // The arguments are master key, encryption key, key ID, key version and operator,
                // all as trimmed strings.
                if (mbusClientSetupClass.TransferKey_Cetus05(tb_MasterKey.Text.Trim(), tb_EncryptionKey.Text.Trim(),
                    txKeyID.Text.Trim(), txKeyVersion.Text.Trim(), dlmsOper))
                {
                    ShowStatusText(btn_TransferKey.Text + " " + Const.S_Succ);
                }
                else
                {
                    // A failed transfer appends the operator's last DLMS error message and shows
                    // the status in the error state.
                    ShowStatusText(btn_TransferKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        protected override void ShowIdentificationNumber()
        {
            base.ShowIdentificationNumber();
        }

        protected override void ShowManufacturerId()
        {
            if (mbusClientSetupClass != null)
            {
                // The id is shown as uppercase hex, zero-padded to four digits; for example 0x2C2D
                // shows as "2C2D".
                tb_ManufacturerId.Text = mbusClientSetupClass.ManufacturerId.ToString("X4");
            }
        }

        protected override void FillManufacturerId()
        {
            if (mbusClientSetupClass != null)
            {
                // The text is parsed as base 16, so "2C2D" becomes 11309. Text that is not hex or
                // is above FFFF throws, and nothing here catches it.
                mbusClientSetupClass.ManufacturerId =
                    Convert.ToUInt16(tb_ManufacturerId.Text.Trim(), 16);
            }
        }

        protected override void ShowDeviceType()
        {
            if (mbusClientSetupClass != null)
            {
                // The device type is shown as two digits, so 7 shows as "07".
                tb_DeviceType.Text = mbusClientSetupClass.DeviceType.ToString("X2");
            }
        }

        protected override void FillDeviceType()
        {
            if (mbusClientSetupClass != null)
            {
                // The text is parsed as one byte in base 16, so anything above FF throws.
                mbusClientSetupClass.DeviceType =
                    Convert.ToByte(tb_DeviceType.Text.Trim(), 16);
            }
        }

        protected override void ShowVersion()
        {
            if (mbusClientSetupClass != null)
            {
                tb_Version.Text = mbusClientSetupClass.Version.ToString("X2");
            }
        }

        protected override void FillVersion()
        {
            if (mbusClientSetupClass != null)
            {
                mbusClientSetupClass.Version =
                    Convert.ToByte(tb_Version.Text.Trim(), 16);
            }
        }

        protected override void tb_IdentificationNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This hex-only filter handles the identification number and is also wired to both key
            // boxes in InitializeComponent.
            Global.CheckHexNumber(sender, e);
        }

        protected override void DoComponentRights()
        {
            if (mbusClientSetupClass.lstRight != null && mbusClientSetupClass.lstRight.Count > 0)
            {
                foreach (RightInfo rif in mbusClientSetupClass.lstRight)
                {
                    if (rif.Type == en_AttrMethod.en_Method)
                    {
                        int index = rif.Id;
                        switch (index)
                        {
                            case 6:
                                EN_ShowType show = rif.Right;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // The inherited rights handling runs after the loop, whatever the list holds.
            base.DoComponentRights();
        }

        protected override void Dispose(bool disposing)
        {
            // Dispose follows the standard pattern: owned components are released only on an
            // explicit dispose, then the base form is disposed.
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
            this.lbKeyID = new System.Windows.Forms.Label();
            this.txKeyID = new System.Windows.Forms.TextBox();
            this.lbKeyVersion = new System.Windows.Forms.Label();
            this.txKeyVersion = new System.Windows.Forms.TextBox();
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
            // tb_SlaveInstall
            // 
            this.tb_SlaveInstall.Location = new System.Drawing.Point(135, 18);
            this.tb_SlaveInstall.Size = new System.Drawing.Size(114, 22);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(3, 38);
            // 
            // gb_CaptureDefinition
            // 
            this.gb_CaptureDefinition.Location = new System.Drawing.Point(286, 259);
            this.gb_CaptureDefinition.Size = new System.Drawing.Size(307, 205);
            // 
            // btn_ReadCaptureDefinition
            // 
            this.btn_ReadCaptureDefinition.Location = new System.Drawing.Point(172, 124);
            // 
            // btn_DelCaptureDefinition
            // 
            this.btn_DelCaptureDefinition.Location = new System.Drawing.Point(227, 166);
            // 
            // tb_ValueInformationBlock
            // 
            this.tb_ValueInformationBlock.Location = new System.Drawing.Point(16, 178);
            // 
            // lab_ValueInformationBlock
            // 
            this.lab_ValueInformationBlock.Location = new System.Drawing.Point(16, 160);
            // 
            // tb_DataInformationBlock
            // 
            this.tb_DataInformationBlock.Location = new System.Drawing.Point(16, 133);
            // 
            // lab_DataInformationBlock
            // 
            this.lab_DataInformationBlock.Location = new System.Drawing.Point(16, 115);
            // 
            // btn_AddCaptureDefinition
            // 
            this.btn_AddCaptureDefinition.Location = new System.Drawing.Point(172, 166);
            // 
            // btn_SetCaptureDefinition
            // 
            this.btn_SetCaptureDefinition.Location = new System.Drawing.Point(227, 124);
            // 
            // tb_MasterKey
            // 
            this.tb_MasterKey.Font = new System.Drawing.Font("Arial", 9F);
            this.tb_MasterKey.Location = new System.Drawing.Point(9, 182);
            this.tb_MasterKey.Size = new System.Drawing.Size(238, 21);
            // 
            // btn_TransferKey
            // 
            this.btn_TransferKey.Location = new System.Drawing.Point(132, 97);
            this.btn_TransferKey.Size = new System.Drawing.Size(114, 22);
            // 
            // tb_EncryptionKey
            // 
            this.tb_EncryptionKey.Font = new System.Drawing.Font("Arial", 9F);
            this.tb_EncryptionKey.Location = new System.Drawing.Point(9, 140);
            this.tb_EncryptionKey.Size = new System.Drawing.Size(238, 21);
            // 
            // btn_SetEncryptionKey
            // 
            this.btn_SetEncryptionKey.Size = new System.Drawing.Size(114, 22);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 123);
            this.label43.Size = new System.Drawing.Size(139, 15);
            this.label43.Text = "Key Info(Encryption key):";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 165);
            this.label44.Size = new System.Drawing.Size(138, 15);
            this.label44.Text = "Default Key(Master key):";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(169, 164);
            this.label51.Visible = false;
            // 
            // tb_IV
            // 
            this.tb_IV.Font = new System.Drawing.Font("Arial", 9F);
            this.tb_IV.Location = new System.Drawing.Point(191, 161);
            this.tb_IV.Size = new System.Drawing.Size(27, 21);
            this.tb_IV.Visible = false;
            // 
            // gbMethod
            // 
            this.gbMethod.Controls.Add(this.lbKeyVersion);
            this.gbMethod.Controls.Add(this.txKeyVersion);
            this.gbMethod.Controls.Add(this.lbKeyID);
            this.gbMethod.Controls.Add(this.txKeyID);
            this.gbMethod.Location = new System.Drawing.Point(11, 189);
            this.gbMethod.Size = new System.Drawing.Size(256, 275);
            this.gbMethod.Controls.SetChildIndex(this.btn_SlaveInstall, 0);
            this.gbMethod.Controls.SetChildIndex(this.btn_SlaveDeinstall, 0);
            this.gbMethod.Controls.SetChildIndex(this.btn_Capture, 0);
            this.gbMethod.Controls.SetChildIndex(this.btn_ResetAlarm, 0);
            this.gbMethod.Controls.SetChildIndex(this.btn_SynchronizeClock, 0);
            this.gbMethod.Controls.SetChildIndex(this.tb_SlaveInstall, 0);
            this.gbMethod.Controls.SetChildIndex(this.btn_SetEncryptionKey, 0);
            this.gbMethod.Controls.SetChildIndex(this.tb_EncryptionKey, 0);
            this.gbMethod.Controls.SetChildIndex(this.btn_TransferKey, 0);
            this.gbMethod.Controls.SetChildIndex(this.tb_MasterKey, 0);
            this.gbMethod.Controls.SetChildIndex(this.label43, 0);
            this.gbMethod.Controls.SetChildIndex(this.label44, 0);
            this.gbMethod.Controls.SetChildIndex(this.tb_IV, 0);
            this.gbMethod.Controls.SetChildIndex(this.label51, 0);
            this.gbMethod.Controls.SetChildIndex(this.txKeyID, 0);
            this.gbMethod.Controls.SetChildIndex(this.lbKeyID, 0);
            this.gbMethod.Controls.SetChildIndex(this.txKeyVersion, 0);
            this.gbMethod.Controls.SetChildIndex(this.lbKeyVersion, 0);
            // 
            // btn_SlaveInstall
            // 
            this.btn_SlaveInstall.Size = new System.Drawing.Size(114, 22);
            // 
            // btn_SynchronizeClock
            // 
            this.btn_SynchronizeClock.Size = new System.Drawing.Size(114, 22);
            // 
            // btn_ResetAlarm
            // 
            this.btn_ResetAlarm.Location = new System.Drawing.Point(132, 44);
            this.btn_ResetAlarm.Size = new System.Drawing.Size(114, 22);
            // 
            // btn_Capture
            // 
            this.btn_Capture.Location = new System.Drawing.Point(132, 71);
            this.btn_Capture.Size = new System.Drawing.Size(114, 22);
            // 
            // btn_SlaveDeinstall
            // 
            this.btn_SlaveDeinstall.Size = new System.Drawing.Size(114, 22);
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
            // lbKeyID
            // 
            this.lbKeyID.AutoSize = true;
            this.lbKeyID.Font = new System.Drawing.Font("Arial", 9F);
            this.lbKeyID.Location = new System.Drawing.Point(9, 213);
            this.lbKeyID.Name = "lbKeyID";
            this.lbKeyID.Size = new System.Drawing.Size(74, 15);
            this.lbKeyID.TabIndex = 58;
            this.lbKeyID.Text = "Key ID(Hex):";
            // 
            // txKeyID
            // 
            this.txKeyID.Font = new System.Drawing.Font("Arial", 9F);
            this.txKeyID.Location = new System.Drawing.Point(117, 210);
            this.txKeyID.MaxLength = 2;
            this.txKeyID.Name = "txKeyID";
            this.txKeyID.Size = new System.Drawing.Size(77, 21);
            this.txKeyID.TabIndex = 57;
            this.txKeyID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_IdentificationNumber_KeyPress);
            // 
            // lbKeyVersion
            // 
            this.lbKeyVersion.AutoSize = true;
            this.lbKeyVersion.Font = new System.Drawing.Font("Arial", 9F);
            this.lbKeyVersion.Location = new System.Drawing.Point(9, 239);
            this.lbKeyVersion.Name = "lbKeyVersion";
            this.lbKeyVersion.Size = new System.Drawing.Size(103, 15);
            this.lbKeyVersion.TabIndex = 64;
            this.lbKeyVersion.Text = "Key Version(Hex):";
            // 
            // txKeyVersion
            // 
            this.txKeyVersion.Font = new System.Drawing.Font("Arial", 9F);
            this.txKeyVersion.Location = new System.Drawing.Point(117, 236);
            this.txKeyVersion.MaxLength = 2;
            this.txKeyVersion.Name = "txKeyVersion";
            this.txKeyVersion.Size = new System.Drawing.Size(77, 21);
            this.txKeyVersion.TabIndex = 63;
            this.txKeyVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_IdentificationNumber_KeyPress);
            // 
            // MBusClientCetus05Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 565);
            this.Name = "MBusClientCetus05Form";
            this.Text = "MBusClientCetus02Form";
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
