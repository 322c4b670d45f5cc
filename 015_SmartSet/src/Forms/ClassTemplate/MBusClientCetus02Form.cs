/*
 * Extends the M-Bus client setup form with KCC and ShortID inputs and a key transfer that sends
 * them through TransferKey_Cetus02, together with the master and encryption keys.
 * CheckTransferKeyValid checks the key fields and asks for confirmation. TransferKey rewrites the
 * KCC and ShortID in reversed byte order before the call and reports the result in the status bar.
 * The Show overrides write manufacturer id, device type and version as hex and rebuild the hidden
 * IV text, and the Fill overrides parse those boxes back as hex. Each override skips its own work
 * while mbusClientSetupClass is null.
 */
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    public class MBusClientCetus02Form : MBusClientForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These are protected so derived forms can read the KCC and ShortID inputs;
        /// InitializeComponent creates both boxes and places them in gbMethod.
        /// </summary>
        protected Label label55;
        protected TextBox txKCC;
        protected Label labShortID;
        protected TextBox txShortID;
        public MBusClientCetus02Form()
        {
            InitializeComponent();
        }

        public MBusClientCetus02Form(MBusClientSetupClass mbusclientsetupclass,
            DLMSOperator dlmsoper)
            : base(mbusclientsetupclass, dlmsoper)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Supplies "Transfer key" as the title shown in the confirmation box.
        /// </summary>
        protected override bool CheckTransferKeyValid()
        {
            return CheckTransferKeyValid("Transfer key");
        }
        /// <summary>
        /// Checks run in this order: encryption key, master key, ShortID, KCC. The first failure shows a
        /// message, focuses that field and returns false before any confirmation is asked.
        /// </summary>
        protected bool CheckTransferKeyValid(string title)
        {
            if (!CheckEncryptionKeyValid())
            {
                return false;
            }

            // Only the trimmed length is checked here, not whether the text is hex.
            if (tb_MasterKey.Text.Trim().Length != 32)
            {
                DialogForm.Msg("Master key length must be 32.");
                tb_MasterKey.Focus();
                return false;
            }
            // ShortID must be exactly 8 characters after trimming, and with MaxLength 8 that means
            // the box must be full.
            if (txShortID.Text.Trim().Length != 8)
            {
                DialogForm.Msg("ShortID length must be 8.");
                txShortID.Focus();
                return false;
            }

            // KCC is entered in decimal. Empty or unparsable text is rejected here.
            uint KCC;
            if (!uint.TryParse(txKCC.Text, out KCC))
            {
                DialogForm.Msg("KCC must be a decimal number.");
                txKCC.Focus();
                return false;
            }
            // Formatted as eight uppercase hex digits for display, e.g. 305419896 gives "12345678"
            // and 99999999 gives "05F5E0FF"; any uint fits in eight hex digits.
            string StandardVendingTransferKey = KCC.ToString("X8");

            if (MessageBox.Show("Are you sure to do [" + title + "]?\n"
                + "KCC= " + StandardVendingTransferKey.ToString() + "\n"
                + "ShortID= " + txShortID.Text + "\n"
                + "Key Info= " + tb_EncryptionKey.Text.Trim() + "\n"
                + "Default Key(Master key)= " + tb_MasterKey.Text.Trim(),
                "Confirm",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        protected override void TransferKey()
        {
            TransferKey(0);
        }
        private void TransferKey(byte keyId)
        {
            if (mbusClientSetupClass != null)
            {
                // Convert.ToUInt32 throws on empty or non-numeric text, which are the same inputs
                // CheckTransferKeyValid rejects.
                uint KCC = Convert.ToUInt32(txKCC.Text);
                string StandardVendingTransferKey = KCC.ToString("X8");
                // Swaps the four byte pairs, so "12345678" becomes "78563412" and the least
                // significant byte comes first.
                string sStandardVendingTransferKey = StandardVendingTransferKey.Substring(6, 2) + StandardVendingTransferKey.Substring(4, 2) +
                    StandardVendingTransferKey.Substring(2, 2) + StandardVendingTransferKey.Substring(0, 2);//反转KCC

                string ShortID = txShortID.Text;
                // The ShortID goes through the same byte-reversing helper that ShowIV uses, and
                // unlike the keys it is not trimmed.
                ShortID = Global.GetReverseStringByByte(ShortID);

                bool bSendUseRevese = true;

                if (mbusClientSetupClass.TransferKey_Cetus02(tb_MasterKey.Text.Trim(), tb_EncryptionKey.Text.Trim(),
                    sStandardVendingTransferKey, bSendUseRevese, ShortID, dlmsOper))
                {
                    ShowStatusText(btn_TransferKey.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_TransferKey.Text
                    + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Unlike TransferKey, this keeps the KCC hex in its natural order: it is appended to the
        /// IV text for the third argument and is also passed on its own, along with keyId.
        /// </summary>
        private void DataSend(byte keyId)
        {
            if (mbusClientSetupClass != null)
            {
                uint KCC = Convert.ToUInt32(txKCC.Text);
                string StandardVendingTransferKey = KCC.ToString("X8");
                string sStandardVendingTransferKey = StandardVendingTransferKey;

                if (mbusClientSetupClass.DataSend(tb_MasterKey.Text.Trim(), tb_EncryptionKey.Text.Trim(),
                    tb_IV.Text.Trim() + StandardVendingTransferKey, sStandardVendingTransferKey,
                    keyId,
                    dlmsOper))
                {
                    ShowStatusText(btn_TransferKey.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_TransferKey.Text
                    + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Filters key presses through Global.CheckNumber; with MaxLength 8 a typed value tops out
        /// at 99999999, which fits in a uint.
        /// </summary>
        private void txKCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        //=============================IV
        protected override void ShowIdentificationNumber()
        {
            // The base method shows the identification number first, and the IV is then rebuilt
            // from the current setup values.
            base.ShowIdentificationNumber();

            //IV
            if (mbusClientSetupClass != null)
            {
                ShowIV();
            }
        }

        protected override void ShowManufacturerId()
        {
            //IV
            if (mbusClientSetupClass != null)
            {
                tb_ManufacturerId.Text = mbusClientSetupClass.ManufacturerId.ToString("X4");
                ShowIV();
            }
        }
        protected override void FillManufacturerId()
        {
            if (mbusClientSetupClass != null)
            {
                // Parsed as hex, so text that is not hex or exceeds FFFF makes Convert throw.
                mbusClientSetupClass.ManufacturerId = Convert.ToUInt16(tb_ManufacturerId.Text.Trim(), 16);
            }

        }
        protected override void ShowDeviceType()
        {
            //IV
            if (mbusClientSetupClass != null)
            {
                tb_DeviceType.Text = mbusClientSetupClass.DeviceType.ToString("X2");
                ShowIV();
            }
        }
        protected override void FillDeviceType()
        {
            if (mbusClientSetupClass != null)
            {
                mbusClientSetupClass.DeviceType = Convert.ToByte(tb_DeviceType.Text.Trim(), 16);
            }
        }
        protected override void ShowVersion()
        {
            //IV
            if (mbusClientSetupClass != null)
            {
                tb_Version.Text = mbusClientSetupClass.Version.ToString("X2");
                ShowIV();
            }
        }
        protected override void FillVersion()
        {
            if (mbusClientSetupClass != null)
            {
                mbusClientSetupClass.Version = Convert.ToByte(tb_Version.Text.Trim(), 16);
            }
        }
        /// <summary>
        /// Builds the IV text from four parts in order. First the identification number, read as
        /// hex, written in decimal, padded to 8 digits and byte-reversed; e.g. "1234" becomes 4660,
        /// then "00004660". Then the manufacturer id as 4 hex digits, byte-reversed, followed by
        /// the version and the device type as 2 hex digits each. Callers must make sure
        /// mbusClientSetupClass is not null, and tb_IV keeps its old text when the identification
        /// number is empty.
        /// </summary>
        protected void ShowIV()
        {
            if (!string.IsNullOrEmpty(mbusClientSetupClass.IdentificationNumber))
            {
                tb_IV.Text = Global.GetReverseStringByByte(Convert.ToUInt32(mbusClientSetupClass.IdentificationNumber.ToString(), 16).ToString().PadLeft(8, '0')) +
                    Global.GetReverseStringByByte(mbusClientSetupClass.ManufacturerId.ToString("X4")) +
                    mbusClientSetupClass.Version.ToString("X2") +
                    mbusClientSetupClass.DeviceType.ToString("X2");
            }
        }

        /// <summary>
        /// This hex-only key filter is also attached to txShortID in InitializeComponent.
        /// </summary>
        protected override void tb_IdentificationNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckHexNumber(sender, e);
        }

        protected override void DoComponentRights()
        {
            if (mbusClientSetupClass.lstRight != null && mbusClientSetupClass.lstRight.Count > 0)
            {
                foreach (RightInfo lstRight in mbusClientSetupClass.lstRight)
                {
                    if (lstRight.Type == en_AttrMethod.en_Method)
                    {
                        switch (lstRight.Id)
                        {
                            case 6://Data send
                                EN_ShowType dataSend = lstRight.Right;
                                break;
                        }
                    }
                }
            }
            base.DoComponentRights();
        }

        #region Component Designer generated code   
        /// <summary>   
        /// Clean up any resources being used.   
        /// </summary>   
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>   
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves and resizes inherited controls, relabels the key and hex fields, hides tb_IV and
        /// label51, and adds the KCC and ShortID boxes to gbMethod. Each SetChildIndex call with 0
        /// brings that control to the front of the z-order, so the last one called ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.label55 = new System.Windows.Forms.Label();
            this.txKCC = new System.Windows.Forms.TextBox();
            this.labShortID = new System.Windows.Forms.Label();
            this.txShortID = new System.Windows.Forms.TextBox();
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
            this.tb_IV.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_IV.Location = new System.Drawing.Point(191, 161);
            this.tb_IV.Size = new System.Drawing.Size(27, 21);
            this.tb_IV.Visible = false;
            // 
            // gbMethod
            // 
            this.gbMethod.Controls.Add(this.labShortID);
            this.gbMethod.Controls.Add(this.txShortID);
            this.gbMethod.Controls.Add(this.label55);
            this.gbMethod.Controls.Add(this.txKCC);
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
            this.gbMethod.Controls.SetChildIndex(this.txKCC, 0);
            this.gbMethod.Controls.SetChildIndex(this.label55, 0);
            this.gbMethod.Controls.SetChildIndex(this.txShortID, 0);
            this.gbMethod.Controls.SetChildIndex(this.labShortID, 0);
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
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(9, 216);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(36, 15);
            this.label55.TabIndex = 58;
            this.label55.Text = "KCC:";
            // 
            // txKCC
            // 
            this.txKCC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txKCC.Location = new System.Drawing.Point(92, 210);
            this.txKCC.MaxLength = 8;
            this.txKCC.Name = "txKCC";
            this.txKCC.Size = new System.Drawing.Size(77, 21);
            this.txKCC.TabIndex = 57;
            this.txKCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txKCC_KeyPress);
            // 
            // labShortID
            // 
            this.labShortID.AutoSize = true;
            this.labShortID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labShortID.Location = new System.Drawing.Point(9, 239);
            this.labShortID.Name = "labShortID";
            this.labShortID.Size = new System.Drawing.Size(80, 15);
            this.labShortID.TabIndex = 64;
            this.labShortID.Text = "ShortID(Hex):";
            // 
            // txShortID
            // 
            this.txShortID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txShortID.Location = new System.Drawing.Point(92, 236);
            this.txShortID.MaxLength = 8;
            this.txShortID.Name = "txShortID";
            this.txShortID.Size = new System.Drawing.Size(77, 21);
            this.txShortID.TabIndex = 63;
            this.txShortID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_IdentificationNumber_KeyPress);
            // 
            // MBusClientCetus02Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 565);
            this.Name = "MBusClientCetus02Form";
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
