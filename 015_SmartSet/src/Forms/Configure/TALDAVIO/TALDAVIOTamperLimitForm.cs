/*
 * Reads and writes one meter data item holding two one-byte tamper limits, exchanged with the
 * meter as a four-character hex string. The Read button fills the two up-down controls from it,
 * and the Set button packs them back into the same string. Both buttons wrap their work in
 * Global.Start/End and show any exception as error status text. Load shows or hides the buttons by
 * show type and replaces the second label's text.
 */
using BLL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure.TALDAVIO
{
    public class TALDAVIOTamperLimitForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Read and set both use this one item, each doing nothing if it or the DLMS operator is
        /// null.
        /// </summary>
        private SmartSet.Forms.Read.DataItem dataItem = new SmartSet.Forms.Read.DataItem("Tamper limit", "1.0.94.98.38.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");

        private System.Windows.Forms.GroupBox gb_TamperLimit;

        private Label lab_HighNeutralLimitValue;
        private Label lab_CTShortLimitValue;

        private NumericUpDown ud_HighNeutralLimitValue;
        private NumericUpDown ud_CTShortLimitValue;

        private IContainer components;
        /// <summary>
        /// Only the parameterised constructor sets this; with the parameterless one, Read and Set
        /// do nothing and show no status.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;

        public TALDAVIOTamperLimitForm()
        {
            this.InitializeComponent();
        }

        public TALDAVIOTamperLimitForm(BLL.DLMSOperator dlms)
        {
            this.InitializeComponent();
            this.dlmsOper = dlms;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // End runs in finally, so the button and form are restored even when the read throws.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.ReadTamperLimit();
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ReadTamperLimit()
        {
            if (this.dataItem != null && this.dlmsOper != null)
            {
                this.dataItem.Read(dlmsOper, true);
                // A result of "--" or the null-read marker counts as failure, and the DLMS layer's
                // error message is shown instead of the data.
                if (this.dataItem.Result.CompareTo("--") != 0 && this.dataItem.Result.CompareTo(Const.S_ReadNullValue) != 0)
                {
                    string result = this.dataItem.Result;
                    // Short results get leading zeros, for example "A05" becomes "0A05"; a result
                    // longer than four characters fails and the raw result is shown.
                    if (result.Length < 4)
                    {
                        result = result.PadLeft(4, '0');
                    }
                    if (result.Length == 4)
                    {
                        // The first byte goes to CT short and the second to high neutral, so
                        // "0A05" gives 10 and 5; non-hex characters throw, and the click handler
                        // reports the exception.
                        this.ud_CTShortLimitValue.Value = Convert.ToByte(result.Substring(0, 2), 16);
                        this.ud_HighNeutralLimitValue.Value = Convert.ToByte(result.Substring(2, 2), 16);
                        base.ShowStatusText(Const.S_Read + this.gb_TamperLimit.Text + " " + Const.S_Succ);
                        return;
                    }
                    base.ShowStatusText(Const.S_Read + this.gb_TamperLimit.Text + " " + Const.S_Fail + ":" + this.dataItem.Result, en_state.en_error);
                    return;
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.gb_TamperLimit.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                this.SetTamperLimit();
            }
            catch (Exception ex)
            {
                base.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetTamperLimit()
        {
            if (this.dataItem != null && this.dlmsOper != null)
            {
                // Does the reverse of the read: 10 and 5 become "0A05"; both controls have a
                // maximum of 255, so each value fits in two hex characters.
                string value = Convert.ToByte(this.ud_CTShortLimitValue.Value).ToString("X2") + Convert.ToByte(this.ud_HighNeutralLimitValue.Value).ToString("X2");
                if (this.dataItem.Set(this.dlmsOper, value, false))
                {
                    base.ShowStatusText(Const.S_Set + this.gb_TamperLimit.Text + " " + Const.S_Succ);
                    return;
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.gb_TamperLimit.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void TALDAVIOTamperLimitForm_Load(object sender, EventArgs e)
        {
            if (this.showType == EN_ShowType.ST_All)
            {
                this.btn_Set.Visible = true;
                // With all actions shown, Read sits 118 pixels left of Set; in read-only mode Read
                // takes Set's place, and in view mode both buttons are hidden.
                this.btn_read.Location = new System.Drawing.Point(this.btn_Set.Location.X - 118, this.btn_Set.Location.Y);
            }
            else if (this.showType == EN_ShowType.ST_Read)
            {
                this.btn_Set.Visible = false;
                this.btn_read.Location = this.btn_Set.Location;
            }
            else if (this.showType == EN_ShowType.ST_View)
            {
                this.btn_Set.Visible = false;
                this.btn_read.Visible = false;
            }
            // Load runs after InitializeComponent, so in every show type this text replaces the
            // label text the designer code set.
            this.lab_HighNeutralLimitValue.Text = "Missing voltage limit value";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gb_TamperLimit = new System.Windows.Forms.GroupBox();
            this.ud_HighNeutralLimitValue = new System.Windows.Forms.NumericUpDown();
            this.ud_CTShortLimitValue = new System.Windows.Forms.NumericUpDown();
            this.lab_HighNeutralLimitValue = new System.Windows.Forms.Label();
            this.lab_CTShortLimitValue = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_TamperLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_HighNeutralLimitValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_CTShortLimitValue)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(296, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(413, 4);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb_TamperLimit);
            this.tabPage1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tabPage1.Text = "Tamper Limit";
            // 
            // gb_TamperLimit
            // 
            this.gb_TamperLimit.Controls.Add(this.ud_HighNeutralLimitValue);
            this.gb_TamperLimit.Controls.Add(this.ud_CTShortLimitValue);
            this.gb_TamperLimit.Controls.Add(this.lab_HighNeutralLimitValue);
            this.gb_TamperLimit.Controls.Add(this.lab_CTShortLimitValue);
            this.gb_TamperLimit.Location = new System.Drawing.Point(88, 86);
            this.gb_TamperLimit.Name = "gb_TamperLimit";
            this.gb_TamperLimit.Size = new System.Drawing.Size(467, 268);
            this.gb_TamperLimit.TabIndex = 0;
            this.gb_TamperLimit.TabStop = false;
            this.gb_TamperLimit.Text = "Tamper limit";
            // 
            // ud_HighNeutralLimitValue
            // 
            this.ud_HighNeutralLimitValue.Location = new System.Drawing.Point(280, 174);
            this.ud_HighNeutralLimitValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ud_HighNeutralLimitValue.Name = "ud_HighNeutralLimitValue";
            this.ud_HighNeutralLimitValue.Size = new System.Drawing.Size(81, 22);
            this.ud_HighNeutralLimitValue.TabIndex = 3;
            // 
            // ud_CTShortLimitValue
            // 
            this.ud_CTShortLimitValue.Location = new System.Drawing.Point(280, 73);
            this.ud_CTShortLimitValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ud_CTShortLimitValue.Name = "ud_CTShortLimitValue";
            this.ud_CTShortLimitValue.Size = new System.Drawing.Size(81, 22);
            this.ud_CTShortLimitValue.TabIndex = 2;
            // 
            // lab_HighNeutralLimitValue
            // 
            this.lab_HighNeutralLimitValue.AutoSize = true;
            this.lab_HighNeutralLimitValue.Location = new System.Drawing.Point(106, 177);
            this.lab_HighNeutralLimitValue.Name = "lab_HighNeutralLimitValue";
            this.lab_HighNeutralLimitValue.Size = new System.Drawing.Size(138, 16);
            this.lab_HighNeutralLimitValue.TabIndex = 1;
            this.lab_HighNeutralLimitValue.Text = "High neutral limit value";
            // 
            // lab_CTShortLimitValue
            // 
            this.lab_CTShortLimitValue.AutoSize = true;
            this.lab_CTShortLimitValue.Location = new System.Drawing.Point(106, 76);
            this.lab_CTShortLimitValue.Name = "lab_CTShortLimitValue";
            this.lab_CTShortLimitValue.Size = new System.Drawing.Size(120, 16);
            this.lab_CTShortLimitValue.TabIndex = 0;
            this.lab_CTShortLimitValue.Text = "CT Short limit value";
            // 
            // TALDAVIOTamperLimitForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TALDAVIOTamperLimitForm";
            this.Load += new System.EventHandler(this.TALDAVIOTamperLimitForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_TamperLimit.ResumeLayout(false);
            this.gb_TamperLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_HighNeutralLimitValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_CTShortLimitValue)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
