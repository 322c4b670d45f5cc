/*
 * Writes one 32-character value for the DataItem the caller passes in to a meter through the given
 * DLMSOperator, after AES-wrapping it under a KEK. The Set handler reads the meter serial into a
 * new MeterClass and asks Global.GetMeterKey for that meter's KEK, falling back to Global.sKEK
 * when the result is empty. On load the label shows the item's Name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using BLL;

namespace SmartSet.Forms.Cetus
{
    public class CetusPlcG3PskSetForm :  Common.Forms.BasicForm
    {
        private DataItem dataItem;

        private BLL.DLMSOperator dlmsOperator;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.TextBox txDataItem;
        private System.Windows.Forms.Label label1;

        public CetusPlcG3PskSetForm(DataItem data, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dataItem = data;
            dlmsOperator = dlms;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Global.End runs in the finally block, so it pairs with this call even on an early
            // return or an exception.
            Global.Start((Button)sender, this);
            try
            {
                // MaxLength is 32, so only shorter input reaches this error, and the check happens
                // before any meter traffic.
                if (this.txDataItem.Text.Length != 32)
                {
                    ShowStatusText(dataItem.Name + " length must be 32.", en_state.en_error);
                    return;
                }
               
                if (dataItem != null && dlmsOperator != null)
                {
                    string psk = this.txDataItem.Text;
                    //kek
                    MeterClass meterCs = new MeterClass();
                    string serial = string.Empty;
                    if (meterCs != null)
                    {
                        // The serial is read only when SerialInMeter is empty or "--". On success
                        // it is also copied into serialno on the same object, which is then passed
                        // to GetMeterKey.
                        if (string.IsNullOrEmpty(meterCs.SerialInMeter) || meterCs.SerialInMeter.CompareTo("--") == 0)
                        {
                            if (meterCs.ReadMeterNo(dlmsOperator, true))
                            {
                                serial = meterCs.SerialInMeter;
                                meterCs.serialno = meterCs.SerialInMeter;
                                ShowStatusText("Read MeterNo success.");
                            }
                            else
                            {
                                // A failed read only posts a status message; the key lookup and
                                // the write below still run.
                                ShowStatusText("Read MeterNo failed.Set " + dataItem.Name + " failed.", en_state.en_error);
                            }
                        }
                    }
                    string Key_KEK = "";
                    Key_KEK = Global.GetMeterKey(meterCs, EN_KeyType.kt_KEK);
                    // An empty result from GetMeterKey falls back to the global Global.sKEK.
                    if (string.IsNullOrEmpty(Key_KEK))
                    {
                        Key_KEK = Global.sKEK;
                    }
                    byte[] nwkKeyBytes = Global.OctetStringToByteArray(psk);
                    byte[] key = Global.OctetStringToByteArray(Key_KEK);
                    // The wrapped string, not the plain value, is what dataItem.Set sends. Unlike
                    // the PSK_KEK form, nothing is saved to the INI file or the database here.
                    string wrapKey = (new Melsazo.DLMS.EncryptAlgorithm()).AESWrapData(nwkKeyBytes, key, null);

                    bool succeeded = dataItem.Set(dlmsOperator, wrapKey, false);

                    if (succeeded == true)
                    {
                        ShowStatusText("Set " + dataItem.Name + " success.");
                    }
                    else
                    {
                        ShowStatusText("Set " + dataItem.Name + " failed.", en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + dataItem.Name + " failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void CetusPlcG3PskSetForm_Load(object sender, EventArgs e)
        {
            // The label takes the caller's item name, and the input box is cleared on each load.
            label1.Text = dataItem.Name;
            txDataItem.Text = "";
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        #region Windows Form Designer generated code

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.txDataItem = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 3;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(398, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // txDataItem
            // 
            this.txDataItem.Location = new System.Drawing.Point(76, 75);
            this.txDataItem.MaxLength = 32;
            this.txDataItem.Name = "txDataItem";
            this.txDataItem.Size = new System.Drawing.Size(375, 22);
            this.txDataItem.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            // 
            // CetusPlcG3PskSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txDataItem);
            this.Controls.Add(this.panel1);
            this.Name = "CetusPlcG3PskSetForm";
            this.Text = "CetusPlcG3PskSetForm";
            this.Load += new System.EventHandler(this.CetusPlcG3PskSetForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
