/*
 * Writes two 32-character keys to a meter through the DLMSOperator given at construction, each
 * AES-wrapped under a locally held current PSK_KEK before it is sent. On load the meter number is
 * read first, because it is the key used to look up the current PSK_KEK in the database and then,
 * failing that, in the INI file. The fields MeterNo and currentPskKek carry this state between the
 * handlers. A successful write of a new PSK_KEK replaces currentPskKek and persists it to the INI
 * file and the database. Modify/Save lets the user edit the key by hand and persists it to the INI
 * file only.
 */
using BLL;
using Melsazo.DLMS;
using System;
using System.Windows.Forms;
using Utils;

namespace SmartSet.Forms.Cetus
{
    public class CetusPlcG3PskKekSetForm : Common.Forms.BasicForm
    {
        /// <summary>
        /// Targets of the two Set buttons; only their Set method and Name are used here, each built
        /// with its own name and address string.
        /// </summary>
        private SmartSet.Forms.Read.DataItem dataItem_PskKek = new SmartSet.Forms.Read.DataItem("PLCG3_PSK_KEK", "0.0.94.43.133.255", 1, 2, RegisterType.Undefined, "");
        private SmartSet.Forms.Read.DataItem dataItem_Psk = new SmartSet.Forms.Read.DataItem("PLCG3_PSK", "0.0.94.33.128.255", 1, 2, RegisterType.Undefined, "");

        private BLL.DLMSOperator dlmsOperator;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TextBox txtPLCG3_PSK_KEK;
        private System.Windows.Forms.Label lb_PLCG3_PSK_KEK;
        public System.Windows.Forms.Button btnPLCG3_PSK_KEK;
        public System.Windows.Forms.Button btnPLCG3_PSK;
        private System.Windows.Forms.Label labPLCG3_PSK;
        private System.Windows.Forms.TextBox txtPLCG3_PSK;
        public System.Windows.Forms.Button btnReadMeterNo;
        private System.Windows.Forms.Label lb_MeterNo;
        private System.Windows.Forms.TextBox txtMeterNo;
        /// <summary>
        /// Meter serial from the last successful read. It stays empty if no read succeeded, and it
        /// keys both the INI entry and the database lookup for the PSK_KEK.
        /// </summary>
        private string MeterNo = string.Empty;

        private System.Windows.Forms.Label lb_CurrentPSK_KEK;
        private System.Windows.Forms.TextBox txtCurrentPSK_KEK;
        public System.Windows.Forms.Button btnModify;
        public System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Wrapping key for every value sent to the meter; unless it is exactly 32 characters, both
        /// Set handlers refuse to send and switch to edit mode.
        /// </summary>
        private string currentPskKek = string.Empty;

        public CetusPlcG3PskKekSetForm(BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOperator = dlms;
            // Unless plaintext key display is enabled globally, the current PSK_KEK box masks its
            // characters.
            if (!Global.IsKeyPlaintext)
            {
                txtCurrentPSK_KEK.PasswordChar = '*';
            }
        }

        private void CetusPlcG3PskSetForm_Load(object sender, EventArgs e)
        {
            // The meter number must be read before the lookup, because GetCurrentPSK_KEK finds the
            // stored key by MeterNo.
            btnReadMeterNo.PerformClick();
            GetCurrentPSK_KEK();
        }
       
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private void btnReadMeterNo_Click(object sender, EventArgs e)
        {
            // Global.End runs in the finally block, so it pairs with this call on every exit path,
            // including exceptions.
            Global.Start((Button)sender, this);
            try
            {
                if (dlmsOperator != null)
                {
                    MeterClass meterCs = new MeterClass();
                    if (meterCs != null)
                    {
                        // A read is attempted only when SerialInMeter is empty or "--"; otherwise
                        // MeterNo keeps its earlier value.
                        if (string.IsNullOrEmpty(meterCs.SerialInMeter) || meterCs.SerialInMeter.CompareTo("--") == 0)
                        {
                            if (meterCs.ReadMeterNo(dlmsOperator, true))
                            {
                                MeterNo = meterCs.SerialInMeter;
                                ShowStatusText("Read MeterNo success.");
                            }
                            else
                            {
                                ShowStatusText("Read MeterNo failed.", en_state.en_error);
                            }
                        }
                    }
                    // Shown whether or not the read succeeded, so after a failed read the box
                    // shows the earlier or empty number.
                    txtMeterNo.Text = MeterNo;
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Read MeterNo failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The database value takes priority. Only an empty result falls back to INI section
        /// PLCG3_PSK_KEK under the key PskKek_ plus MeterNo, with an empty default; for meter 123
        /// the key is PskKek_123, and with no meter read it is just PskKek_.
        /// </summary>
        private void GetCurrentPSK_KEK()
        {
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                BLL.DBObjectLists instance = BLL.DBObjectLists.GetInstance();
                string _pskKek = "";
                instance.GetMeterKek(MeterNo, out _pskKek, "PSK");
                txtCurrentPSK_KEK.Text = _pskKek;
                currentPskKek = _pskKek;
                if (string.IsNullOrEmpty(_pskKek))
                {
                    currentPskKek = iniFile.ReadString("PLCG3_PSK_KEK", "PskKek_" + MeterNo, "");
                    txtCurrentPSK_KEK.Text = currentPskKek;
                }
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Always writes the value to the INI entry, the field and the text box. The database write
        /// and its status message happen only when savetodb is true, so the manual Save path stays
        /// INI-only.
        /// </summary>
        private void SaveCurrentPSK_KEK(string val,bool savetodb =true)
        {
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                currentPskKek = val;
                iniFile.WriteString("PLCG3_PSK_KEK", "PskKek_" + MeterNo, currentPskKek);
                txtCurrentPSK_KEK.Text = currentPskKek;
                if (savetodb)
                {
                    if (SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(MeterNo, currentPskKek, EN_KeyType.kt_KEK, "PSK"))
                        ShowStatusText("Save PSK_KEK Ok.");
                    else
                        ShowStatusText("Save PSK_KEK " + Const.S_Fail + ":Save To DB Fail", en_state.en_error);
                }
            }
            finally
            {
                iniFile = null;
            }
        }

        private void btnPLCG3_PSK_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The box's MaxLength is 32, so this check rejects only shorter input, for example
                // 30 characters, before any meter traffic.
                if (txtPLCG3_PSK.Text.Length != 32)
                {
                    ShowStatusText("PLCG3_PSK length must be 32.", en_state.en_error);
                    txtPLCG3_PSK.Focus();
                    return;
                }
                // Nothing can be wrapped without a 32-character current PSK_KEK, so the user is
                // moved into edit mode to supply one.
                if(currentPskKek.Length != 32)
                {
                    ShowStatusText("Current PSK_KEK is error.", en_state.en_error);
                    this.btnModify.PerformClick();
                    return;
                }

                if (dataItem_Psk != null && dlmsOperator != null)
                {
                    string psk = txtPLCG3_PSK.Text;
                    //kek
                    byte[] nwkKeyBytes = Global.OctetStringToByteArray(psk);
                    byte[] key = Global.OctetStringToByteArray(currentPskKek);
                    // The PSK bytes are AES-wrapped with the current PSK_KEK bytes, and the
                    // wrapped string, not the plain PSK, is what Set sends.
                    string wrapKey = (new EncryptAlgorithm()).AESWrapData(nwkKeyBytes, key, null);

                    bool succeeded = dataItem_Psk.Set(dlmsOperator, wrapKey, false);

                    if (succeeded == true)
                    {                       
                        // Runs only after the meter accepted the write. The plain PSK is stored as
                        // kt_EKey under the serial held by the DLMS class, not under MeterNo. Two
                        // status messages are then posted in turn.
                        bool succ2 = SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(dlmsOperator.GetClassDLMS.SerialNumberInMeter, psk, EN_KeyType.kt_EKey, "PSK");
                        ShowStatusText("Set " + dataItem_Psk.Name + " success.");
                        if (succ2)
                            ShowStatusText("Save PSK Ok.");
                        else
                            ShowStatusText("Save PSK " + Const.S_Fail + ":Save To DB Fail", en_state.en_error);
                        
                    }
                    else
                    {
                        ShowStatusText("Set " + dataItem_Psk.Name + " failed.", en_state.en_error);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + dataItem_Psk.Name + " failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // Enters edit mode: the current key becomes editable, and only Save is clickable until
            // a valid key is saved.
            btnModify.Enabled = false;
            btnSave.Enabled = true;

            txtCurrentPSK_KEK.ReadOnly = false;
            txtCurrentPSK_KEK.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An invalid length keeps the form in edit mode so the user can correct the key.
            if (txtCurrentPSK_KEK.Text.Length != 32)
            {
                ShowStatusText("PSK_KEK length must be 32.", en_state.en_error);
                txtCurrentPSK_KEK.Focus();
                return;
            }

            btnModify.Enabled = true;
            btnSave.Enabled = false;

            txtCurrentPSK_KEK.ReadOnly = true;
            // A manual edit goes to the INI file and the field only; the database is not touched.
            SaveCurrentPSK_KEK(txtCurrentPSK_KEK.Text,false);
        }

        private void btnPLCG3_PSK_KEK_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (txtPLCG3_PSK_KEK.Text.Length != 32)
                {
                    ShowStatusText("PLCG3_PSK_KEK length must be 32.", en_state.en_error);
                    txtPLCG3_PSK_KEK.Focus();
                    return;
                }
                if (currentPskKek.Length != 32)
                {
                    ShowStatusText("Current PSK_KEK is error.", en_state.en_error);
                    this.btnModify.PerformClick();
                    return;
                }

                if (dataItem_PskKek != null && dlmsOperator != null)
                {
                    string psk_kek = txtPLCG3_PSK_KEK.Text;
                    //kek
                    byte[] nwkKeyBytes = Global.OctetStringToByteArray(psk_kek);
                    byte[] key = Global.OctetStringToByteArray(currentPskKek);
                    // The new PSK_KEK is wrapped under the old key, which must still be in
                    // currentPskKek here. SaveCurrentPSK_KEK replaces it only after the meter
                    // accepts the write.
                    string wrapKey = (new EncryptAlgorithm()).AESWrapData(nwkKeyBytes, key, null);

                    bool succeeded = dataItem_PskKek.Set(dlmsOperator, wrapKey, false);

                    if (succeeded == true)
                    {
                        ShowStatusText("Set " + dataItem_PskKek.Name + " success.");
                        // From here the new value is the wrapping key for later writes, and it is
                        // saved to both the INI file and the database.
                        SaveCurrentPSK_KEK(psk_kek);
                    }
                    else
                    {
                        ShowStatusText("Set " + dataItem_PskKek.Name + " failed.", en_state.en_error);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + dataItem_PskKek.Name + " failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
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

        /// <summary>
        /// Designer layout. txtCurrentPSK_KEK starts read-only and btnSave starts disabled, which
        /// is the view-mode state that btnModify_Click and btnSave_Click toggle between.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.txtPLCG3_PSK_KEK = new System.Windows.Forms.TextBox();
            this.lb_PLCG3_PSK_KEK = new System.Windows.Forms.Label();
            this.btnPLCG3_PSK_KEK = new System.Windows.Forms.Button();
            this.btnPLCG3_PSK = new System.Windows.Forms.Button();
            this.labPLCG3_PSK = new System.Windows.Forms.Label();
            this.txtPLCG3_PSK = new System.Windows.Forms.TextBox();
            this.btnReadMeterNo = new System.Windows.Forms.Button();
            this.lb_MeterNo = new System.Windows.Forms.Label();
            this.txtMeterNo = new System.Windows.Forms.TextBox();
            this.lb_CurrentPSK_KEK = new System.Windows.Forms.Label();
            this.txtCurrentPSK_KEK = new System.Windows.Forms.TextBox();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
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
            // txtPLCG3_PSK_KEK
            // 
            this.txtPLCG3_PSK_KEK.Location = new System.Drawing.Point(191, 251);
            this.txtPLCG3_PSK_KEK.MaxLength = 32;
            this.txtPLCG3_PSK_KEK.Name = "txtPLCG3_PSK_KEK";
            this.txtPLCG3_PSK_KEK.Size = new System.Drawing.Size(332, 22);
            this.txtPLCG3_PSK_KEK.TabIndex = 5;
            // 
            // lb_PLCG3_PSK_KEK
            // 
            this.lb_PLCG3_PSK_KEK.AutoSize = true;
            this.lb_PLCG3_PSK_KEK.Location = new System.Drawing.Point(68, 254);
            this.lb_PLCG3_PSK_KEK.Name = "lb_PLCG3_PSK_KEK";
            this.lb_PLCG3_PSK_KEK.Size = new System.Drawing.Size(98, 16);
            this.lb_PLCG3_PSK_KEK.TabIndex = 6;
            this.lb_PLCG3_PSK_KEK.Text = "New PSK_KEK";
            // 
            // btnPLCG3_PSK_KEK
            // 
            this.btnPLCG3_PSK_KEK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPLCG3_PSK_KEK.Location = new System.Drawing.Point(322, 281);
            this.btnPLCG3_PSK_KEK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPLCG3_PSK_KEK.Name = "btnPLCG3_PSK_KEK";
            this.btnPLCG3_PSK_KEK.Size = new System.Drawing.Size(201, 34);
            this.btnPLCG3_PSK_KEK.TabIndex = 7;
            this.btnPLCG3_PSK_KEK.Tag = "2";
            this.btnPLCG3_PSK_KEK.Text = "Set PLCG3_PSK_KEK to meter";
            this.btnPLCG3_PSK_KEK.UseVisualStyleBackColor = true;
            this.btnPLCG3_PSK_KEK.Click += new System.EventHandler(this.btnPLCG3_PSK_KEK_Click);
            // 
            // btnPLCG3_PSK
            // 
            this.btnPLCG3_PSK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPLCG3_PSK.Location = new System.Drawing.Point(322, 385);
            this.btnPLCG3_PSK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPLCG3_PSK.Name = "btnPLCG3_PSK";
            this.btnPLCG3_PSK.Size = new System.Drawing.Size(201, 34);
            this.btnPLCG3_PSK.TabIndex = 10;
            this.btnPLCG3_PSK.Tag = "2";
            this.btnPLCG3_PSK.Text = "Set PLCG3_PSK to meter";
            this.btnPLCG3_PSK.UseVisualStyleBackColor = true;
            this.btnPLCG3_PSK.Click += new System.EventHandler(this.btnPLCG3_PSK_Click);
            // 
            // labPLCG3_PSK
            // 
            this.labPLCG3_PSK.AutoSize = true;
            this.labPLCG3_PSK.Location = new System.Drawing.Point(68, 358);
            this.labPLCG3_PSK.Name = "labPLCG3_PSK";
            this.labPLCG3_PSK.Size = new System.Drawing.Size(84, 16);
            this.labPLCG3_PSK.TabIndex = 9;
            this.labPLCG3_PSK.Text = "PLCG3_PSK";
            // 
            // txtPLCG3_PSK
            // 
            this.txtPLCG3_PSK.Location = new System.Drawing.Point(191, 355);
            this.txtPLCG3_PSK.MaxLength = 32;
            this.txtPLCG3_PSK.Name = "txtPLCG3_PSK";
            this.txtPLCG3_PSK.Size = new System.Drawing.Size(332, 22);
            this.txtPLCG3_PSK.TabIndex = 8;
            // 
            // btnReadMeterNo
            // 
            this.btnReadMeterNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadMeterNo.Location = new System.Drawing.Point(322, 69);
            this.btnReadMeterNo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnReadMeterNo.Name = "btnReadMeterNo";
            this.btnReadMeterNo.Size = new System.Drawing.Size(201, 34);
            this.btnReadMeterNo.TabIndex = 13;
            this.btnReadMeterNo.Tag = "2";
            this.btnReadMeterNo.Text = "Read Meter No.";
            this.btnReadMeterNo.UseVisualStyleBackColor = true;
            this.btnReadMeterNo.Click += new System.EventHandler(this.btnReadMeterNo_Click);
            // 
            // lb_MeterNo
            // 
            this.lb_MeterNo.AutoSize = true;
            this.lb_MeterNo.Location = new System.Drawing.Point(68, 42);
            this.lb_MeterNo.Name = "lb_MeterNo";
            this.lb_MeterNo.Size = new System.Drawing.Size(65, 16);
            this.lb_MeterNo.TabIndex = 12;
            this.lb_MeterNo.Text = "Meter No.";
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Location = new System.Drawing.Point(191, 39);
            this.txtMeterNo.MaxLength = 65535;
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.ReadOnly = true;
            this.txtMeterNo.Size = new System.Drawing.Size(332, 22);
            this.txtMeterNo.TabIndex = 11;
            // 
            // lb_CurrentPSK_KEK
            // 
            this.lb_CurrentPSK_KEK.AutoSize = true;
            this.lb_CurrentPSK_KEK.Location = new System.Drawing.Point(68, 142);
            this.lb_CurrentPSK_KEK.Name = "lb_CurrentPSK_KEK";
            this.lb_CurrentPSK_KEK.Size = new System.Drawing.Size(115, 16);
            this.lb_CurrentPSK_KEK.TabIndex = 15;
            this.lb_CurrentPSK_KEK.Text = "Current PSK_KEK";
            // 
            // txtCurrentPSK_KEK
            // 
            this.txtCurrentPSK_KEK.Location = new System.Drawing.Point(191, 139);
            this.txtCurrentPSK_KEK.MaxLength = 32;
            this.txtCurrentPSK_KEK.Name = "txtCurrentPSK_KEK";
            this.txtCurrentPSK_KEK.ReadOnly = true;
            this.txtCurrentPSK_KEK.Size = new System.Drawing.Size(332, 22);
            this.txtCurrentPSK_KEK.TabIndex = 14;
            // 
            // btnModify
            // 
            this.btnModify.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModify.Location = new System.Drawing.Point(322, 169);
            this.btnModify.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(91, 34);
            this.btnModify.TabIndex = 16;
            this.btnModify.Tag = "2";
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(432, 169);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 34);
            this.btnSave.TabIndex = 17;
            this.btnSave.Tag = "2";
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CetusPlcG3PskKekSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.lb_CurrentPSK_KEK);
            this.Controls.Add(this.txtCurrentPSK_KEK);
            this.Controls.Add(this.btnReadMeterNo);
            this.Controls.Add(this.lb_MeterNo);
            this.Controls.Add(this.txtMeterNo);
            this.Controls.Add(this.btnPLCG3_PSK);
            this.Controls.Add(this.labPLCG3_PSK);
            this.Controls.Add(this.txtPLCG3_PSK);
            this.Controls.Add(this.btnPLCG3_PSK_KEK);
            this.Controls.Add(this.lb_PLCG3_PSK_KEK);
            this.Controls.Add(this.txtPLCG3_PSK_KEK);
            this.Controls.Add(this.panel1);
            this.Name = "CetusPlcG3PskKekSetForm";
            this.Text = "CetusPlcG3PskKekSetForm";
            this.Load += new System.EventHandler(this.CetusPlcG3PskSetForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
