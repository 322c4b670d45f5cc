/*
 * A form and its data class read and write four PHY randomization settings over a DLMS connection.
 * The read handler calls the class's Read, which parses a four-element XML structure into public
 * fields that the form then copies into text boxes and radio buttons. The Set button copies
 * control values back into those fields and then either sends them straight away or, when
 * IsShowSaveToBinFile is true, opens a context menu. From that menu the user chooses between
 * sending to the meter and keeping only the set PDU for a bin file. Both paths end in the class's
 * Set, which builds the matching XML structure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02PHYRandomizationForm : BasicForm
    {
        /// <summary>
        /// Both fields are assigned only by the two-argument constructor, so the read and set
        /// handlers depend on that constructor having been used.
        /// </summary>
        DLMSOperator dlmsOper;
        Cetus02PHYRandomizationClass myClass;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txrandomisation_start_window;
        private System.Windows.Forms.Label lb_randomization_start_window;
        private System.Windows.Forms.RadioButton rbFlag0Disable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txmultiplication_factor;
        private System.Windows.Forms.Label lb_multiplication_factor;
        private System.Windows.Forms.RadioButton rbFlag1Enable;
        private System.Windows.Forms.TextBox txnumber_of_retries;
        private System.Windows.Forms.Label lb_number_of_retries;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// These menu objects exist from construction but get items and handlers only in
        /// InitSetOption, and only when saving to a bin file is offered.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsSetOption = new System.Windows.Forms.ContextMenuStrip();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SetToMeter = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem tsSetOption_SaveToBinFile = new System.Windows.Forms.ToolStripMenuItem();

        public Cetus02PHYRandomizationForm()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// InitSetOption runs after myClass is assigned because it reads
        /// myClass.IsShowSaveToBinFile.
        /// </summary>
        public Cetus02PHYRandomizationForm(DLMSOperator DlmsOper, Cetus02PHYRandomizationClass _class)
        {
            this.InitializeComponent();
            this.dlmsOper = DlmsOper;
            this.myClass = _class;
            this.InitSetOption();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Controls are cleared before the read, so a failed or throwing read leaves them
                // blank rather than showing earlier values.
                this.txrandomisation_start_window.Clear();
                this.txmultiplication_factor.Clear();
                this.txnumber_of_retries.Clear();
                this.rbFlag0Disable.Checked = false;
                this.rbFlag1Enable.Checked = false;

                if (this.myClass.Read(dlmsOper))
                {
                    // A flag value other than 0 or 1 leaves both radio buttons unchecked.
                    this.rbFlag0Disable.Checked = this.myClass.direct_attach_at_power_on_flag == 0;
                    this.rbFlag1Enable.Checked = this.myClass.direct_attach_at_power_on_flag == 1;
                    this.txrandomisation_start_window.Text = this.myClass.randomisation_start_window.ToString();
                    this.txmultiplication_factor.Text = this.myClass.multiplication_factor.ToString();
                    this.txnumber_of_retries.Text = this.myClass.number_of_retries.ToString();
                    
                    this.ShowStatusText("Read PHY Randomization " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText("Read PHY Randomization " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText("Read PHY Randomization " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Closing is delegated to whatever onDelagateClose holds; if nothing is attached, the
        /// click does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
        /// <summary>
        /// The fields are checked in screen order and only the first empty one is reported and
        /// focused.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (this.txrandomisation_start_window.Text == "")
            {
                this.ShowStatusText(this.lb_randomization_start_window.Text + " is null!", en_state.en_warning);
                this.txrandomisation_start_window.Focus();
                return;
            }
            else if (this.txmultiplication_factor.Text == "")
            {
                this.ShowStatusText(this.lb_multiplication_factor.Text + " is null!", en_state.en_warning);
                this.txmultiplication_factor.Focus();
                return;
            }
            else if (this.txnumber_of_retries.Text == "")
            {
                this.ShowStatusText(this.lb_number_of_retries.Text + " is null!", en_state.en_warning);
                this.txnumber_of_retries.Focus();
                return;
            }
            // The empty checks above do not bound the values. Text outside the UInt32 or UInt16
            // range makes Convert throw, and the error is shown as a status message.
            try
            {
                this.myClass.randomisation_start_window = Convert.ToUInt32(this.txrandomisation_start_window.Text);
                this.myClass.multiplication_factor = Convert.ToUInt16(this.txmultiplication_factor.Text);
                this.myClass.number_of_retries = Convert.ToUInt16(this.txnumber_of_retries.Text);
            }
            catch (Exception ex)
            {
                this.ShowStatusText("Set PHY Randomization " + Const.S_Fail + ":" + ex.Message, en_state.en_warning);
                return;
            }
            // The flag becomes 1 only when Enable is checked, so having neither button checked
            // (for example after a failed read) writes 0.
            this.myClass.direct_attach_at_power_on_flag = (byte)(this.rbFlag1Enable.Checked ? 1 : 0);

            // The values are already stored in myClass at this point, so whichever menu item is
            // picked later sends these same values. The menu opens at the button's right edge, 5
            // pixels down.
            if (myClass.IsShowSaveToBinFile)
            {
                cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }

            this.SetPHYRandomization();
        }
        /// <summary>
        /// Set is called with false, so the request goes to the meter rather than being kept for a
        /// bin file. Global.Start and Global.End bracket btn_Set even when the call comes from the
        /// context menu.
        /// </summary>
        private void SetPHYRandomization()
        {
            Global.Start(this.btn_Set, this);
            try
            {
                if (this.myClass.Set(dlmsOper, false))
                {
                    this.ShowStatusText("Set PHY Randomization " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText("Set PHY Randomization " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
            catch (Exception ex)
            {
                this.ShowStatusText("Set PHY Randomization " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
        /// <summary>
        /// This one handler filters key presses for all three numeric text boxes.
        /// </summary>
        private void txStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }     
        /// <summary>
        /// The menu is populated only when saving to a bin file is offered; otherwise btn_Set_Click
        /// never shows it.
        /// </summary>
        private void InitSetOption()
        {
            if (myClass.IsShowSaveToBinFile)
            {
                this.cmsSetOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsSetOption_SetToMeter, tsSetOption_SaveToBinFile });
                cmsSetOption.Name = "cmsSetOption";
                cmsSetOption.Size = new System.Drawing.Size(423, 48);

                tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                tsSetOption_SetToMeter.Size = new System.Drawing.Size(422, 22);
                tsSetOption_SetToMeter.Text = "Set to Meter";
                tsSetOption_SetToMeter.Click += new System.EventHandler(this.tsSetOption_SetToMeter_Click);

                tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                tsSetOption_SaveToBinFile.Size = new System.Drawing.Size(422, 22);
                tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                tsSetOption_SaveToBinFile.Click += new System.EventHandler(this.tsSetOption_SaveToBinFile_Click);
            }
        }
        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            this.SetPHYRandomization();
        }
        /// <summary>
        /// The action is refused while btn_Set is hidden, which the Load handler does for show
        /// types other than ST_All and ST_Set. The button stays disabled and the wait cursor stays
        /// on until ReturnSetPdu finishes, even if it throws.
        /// </summary>
        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            if (!this.btn_Set.Visible)
            {
                return;
            }
            this.btn_Set.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.ReturnSetPdu();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.btn_Set.Enabled = true;
            }
        }
        /// <summary>
        /// Set is called with true, so when IsShowSaveToBinFile is also true the PDU goes into the
        /// bin file instead of being reported as a meter write.
        /// </summary>
        private void ReturnSetPdu()
        {
            Global.Start(this.btn_Set, this);

            try
            {
                if (this.myClass.Set(dlmsOper, true))
                {
                    this.ShowStatusText(Const.S_SaveToBinFile + "PHY Randomization " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText(Const.S_SaveToBinFile + "PHY Randomization " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(Const.S_SaveToBinFile + "PHY Randomization " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(this.btn_Set, this);
            }
        }
        /// <summary>
        /// The DesignMode check keeps the designer from evaluating showType.
        /// </summary>
        private void Cetus02PHYRandomizationForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.btn_Set.Visible = showType == EN_ShowType.ST_All || showType == EN_ShowType.ST_Set;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txnumber_of_retries = new System.Windows.Forms.TextBox();
            this.lb_number_of_retries = new System.Windows.Forms.Label();
            this.rbFlag1Enable = new System.Windows.Forms.RadioButton();
            this.rbFlag0Disable = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txmultiplication_factor = new System.Windows.Forms.TextBox();
            this.lb_multiplication_factor = new System.Windows.Forms.Label();
            this.txrandomisation_start_window = new System.Windows.Forms.TextBox();
            this.lb_randomization_start_window = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(523, 3);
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
            this.btn_read.Location = new System.Drawing.Point(275, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(399, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txnumber_of_retries);
            this.groupBox1.Controls.Add(this.lb_number_of_retries);
            this.groupBox1.Controls.Add(this.rbFlag1Enable);
            this.groupBox1.Controls.Add(this.rbFlag0Disable);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txmultiplication_factor);
            this.groupBox1.Controls.Add(this.lb_multiplication_factor);
            this.groupBox1.Controls.Add(this.txrandomisation_start_window);
            this.groupBox1.Controls.Add(this.lb_randomization_start_window);
            this.groupBox1.Location = new System.Drawing.Point(35, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(577, 322);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PHY Randomization";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(395, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 16);
            this.label7.TabIndex = 19;
            this.label7.Text = "(Min:1, Max:7)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(395, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "(Min:1, Max:7)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(395, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "(Min:0, Max:65535)";
            // 
            // txnumber_of_retries
            // 
            this.txnumber_of_retries.Location = new System.Drawing.Point(265, 158);
            this.txnumber_of_retries.Name = "txnumber_of_retries";
            this.txnumber_of_retries.Size = new System.Drawing.Size(124, 22);
            this.txnumber_of_retries.TabIndex = 16;
            this.txnumber_of_retries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // lb_number_of_retries
            // 
            this.lb_number_of_retries.Location = new System.Drawing.Point(6, 161);
            this.lb_number_of_retries.Name = "lb_number_of_retries";
            this.lb_number_of_retries.Size = new System.Drawing.Size(252, 16);
            this.lb_number_of_retries.TabIndex = 15;
            this.lb_number_of_retries.Text = "number_of_retries:";
            this.lb_number_of_retries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbFlag1Enable
            // 
            this.rbFlag1Enable.AutoSize = true;
            this.rbFlag1Enable.Location = new System.Drawing.Point(265, 221);
            this.rbFlag1Enable.Name = "rbFlag1Enable";
            this.rbFlag1Enable.Size = new System.Drawing.Size(77, 20);
            this.rbFlag1Enable.TabIndex = 14;
            this.rbFlag1Enable.TabStop = true;
            this.rbFlag1Enable.Text = "1:Enable";
            this.rbFlag1Enable.UseVisualStyleBackColor = true;
            // 
            // rbFlag0Disable
            // 
            this.rbFlag0Disable.AutoSize = true;
            this.rbFlag0Disable.Location = new System.Drawing.Point(265, 195);
            this.rbFlag0Disable.Name = "rbFlag0Disable";
            this.rbFlag0Disable.Size = new System.Drawing.Size(80, 20);
            this.rbFlag0Disable.TabIndex = 13;
            this.rbFlag0Disable.TabStop = true;
            this.rbFlag0Disable.Text = "0:Disable";
            this.rbFlag0Disable.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 195);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(252, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "direct_attach_at_power_on_flag:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txmultiplication_factor
            // 
            this.txmultiplication_factor.Location = new System.Drawing.Point(265, 121);
            this.txmultiplication_factor.Name = "txmultiplication_factor";
            this.txmultiplication_factor.Size = new System.Drawing.Size(124, 22);
            this.txmultiplication_factor.TabIndex = 11;
            this.txmultiplication_factor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // lb_multiplication_factor
            // 
            this.lb_multiplication_factor.Location = new System.Drawing.Point(6, 124);
            this.lb_multiplication_factor.Name = "lb_multiplication_factor";
            this.lb_multiplication_factor.Size = new System.Drawing.Size(252, 16);
            this.lb_multiplication_factor.TabIndex = 10;
            this.lb_multiplication_factor.Text = "multiplication_factor:";
            this.lb_multiplication_factor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txrandomisation_start_window
            // 
            this.txrandomisation_start_window.Location = new System.Drawing.Point(265, 84);
            this.txrandomisation_start_window.Name = "txrandomisation_start_window";
            this.txrandomisation_start_window.Size = new System.Drawing.Size(124, 22);
            this.txrandomisation_start_window.TabIndex = 9;
            this.txrandomisation_start_window.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // lb_randomization_start_window
            // 
            this.lb_randomization_start_window.Location = new System.Drawing.Point(6, 87);
            this.lb_randomization_start_window.Name = "lb_randomization_start_window";
            this.lb_randomization_start_window.Size = new System.Drawing.Size(252, 16);
            this.lb_randomization_start_window.TabIndex = 8;
            this.lb_randomization_start_window.Text = "randomization_start_window:";
            this.lb_randomization_start_window.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Cetus02PHYRandomizationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 531);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02PHYRandomizationForm";
            this.Text = "Beryl06FriendlyPeriodForm";
            this.Load += new System.EventHandler(this.Cetus02PHYRandomizationForm_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// The class holds one structure value exchanged as attribute 2 of class 1 at the OBIS code in
    /// oBis. Its four public fields are filled by Read or by the form before Set.
    /// </summary>
    public class Cetus02PHYRandomizationClass : BaseClass
    {
        private MeterClass meterClass;
        public UInt32 randomisation_start_window;
        public UInt16 multiplication_factor;
        public UInt16 number_of_retries;
        public byte direct_attach_at_power_on_flag;
        /// <summary>
        /// Read and Set both reassign these two values before each request, so every exchange
        /// addresses class 1, attribute 2.
        /// </summary>
        private UInt16 Classid = 1;
        private byte AttrIndex = 2;
        public Cetus02PHYRandomizationClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;
        }
        public Cetus02PHYRandomizationClass()
        {
            this.Classid = 1;
            this.AttrIndex = 2;
        }
        /// <summary>
        /// The method returns true on success. Any failure, including a response whose element
        /// count is not 4, is rethrown to the caller as an exception.
        /// </summary>
        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool bRes = true;
            try
            {
                Classid = 1;
                AttrIndex = 2;
                XmlNode xmlNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];

                // Qty is parsed as hexadecimal, so "0004" and "4" both pass; any other count is
                // rejected before any field changes.
                if (Convert.ToUInt32(xmlNode.Attributes["Qty"].Value, 16) == 4)
                {
                    XmlNode xNode = xmlNode.FirstChild;
                    // Elements are taken by position, not by name, in the order start window,
                    // factor, retries, flag. Each value is hex text, so "0000003C" gives 60.
                    this.randomisation_start_window = Convert.ToUInt32(xNode.Attributes["Value"].Value, 16);
                    xNode = xNode.NextSibling;
                    this.multiplication_factor = Convert.ToUInt16(xNode.Attributes["Value"].Value, 16);
                    xNode = xNode.NextSibling;
                    this.number_of_retries = Convert.ToUInt16(xNode.Attributes["Value"].Value, 16);
                    xNode = xNode.NextSibling;
                    this.direct_attach_at_power_on_flag = Convert.ToByte(xNode.Attributes["Value"].Value, 16);
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
                
            }
            catch (Exception ex)
            {
                bRes = false;
                throw ex;
            }
            return bRes;
        }
        /// <summary>
        /// The method returns true when the send succeeds and false when
        /// Global.Set_DirectlySendAndRecvXml reports failure. Exceptions are rethrown.
        /// </summary>
        public bool Set(BLL.DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            bool bRes = false;
            Classid = 1;
            AttrIndex = 2;
            try
            {
               XmlDocument xmlDoc = new XmlDocument();
               XmlElement root = xmlDoc.CreateElement("Structure");
               // Qty is written in hex as in Read, and the four children follow the same order
               // Read expects, so a value that is read and then set round-trips.
               root.SetAttribute("Qty", "0004");

               XmlElement node1 = xmlDoc.CreateElement("DoubleLongUnsigned");
               // Values are written as zero-padded hex sized to each type. For example, a start
               // window of 60 becomes "0000003C" and a factor of 3 becomes "0003".
               node1.SetAttribute("Value", randomisation_start_window.ToString("X8"));
               root.AppendChild(node1);

               XmlElement node2 = xmlDoc.CreateElement("LongUnsigned");
               node2.SetAttribute("Value", multiplication_factor.ToString("X4"));
               root.AppendChild(node2);

               XmlElement node3 = xmlDoc.CreateElement("LongUnsigned");
               node3.SetAttribute("Value", number_of_retries.ToString("X4"));
               root.AppendChild(node3);

               XmlElement node4 = xmlDoc.CreateElement("Enum");
               node4.SetAttribute("Value", direct_attach_at_power_on_flag.ToString("X2"));
               root.AppendChild(node4);

               // The DLMS layer is told to return the set PDU instead of sending it only when the
               // class offers bin-file saving and the caller asked for it.
               dlmsOper.GetClassDLMS.IsJustReturnSetPdu = this.IsShowSaveToBinFile && IsDoSaveToBinFile;

               if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, oBis, Classid, AttrIndex, root))
               {
                   if (this.IsShowSaveToBinFile && IsDoSaveToBinFile)
                   {
                       // The returned PDU is handed to the bin file, and the flag is cleared so
                       // later sets go to the meter again.
                       BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                       dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                   }

                   return true;
               }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bRes;
        }
    }
}
