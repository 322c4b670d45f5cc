/*
 * Reads two bit-string status words from a meter over DLMS and shows each bit as a check box. Each
 * Read button runs its read between Global.Start and Global.End and reports any exception through
 * ShowStatusText. The read method builds a DataItem for a class 1 object, attribute 2, reads it
 * through the shared dlmsOper and passes the result text to a display method. That method maps
 * character i to the box whose Tag is i (error word) or i + 100 (running word), found by
 * GetCheckBox inside the matching group box. The Tag values set in InitializeComponent are
 * therefore the bit-to-box mapping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Meter's status word
    /// </summary>
    public class MeterStatusWordForm : TabPageForm
    {
        /// <summary>
        /// Connection used by both reads; assigned once in the constructor and never replaced.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel3;
        private GroupBox gb_MeterErrorStatus;
        private Button btn_ReadMeterErrorStatus;
        private CheckBox ckb_CreditStatus7;
        private CheckBox ckb_CreditStatus6;
        private CheckBox ckb_CreditStatus5;
        private CheckBox ckb_CreditStatus4;
        private CheckBox ckb_CreditStatus3;
        private CheckBox ckb_CreditStatus2;
        private CheckBox ckb_CreditStatus1;
        private CheckBox ckb_CreditStatus0;
        private GroupBox gb_MeterRunningStatus;
        private CheckBox checkBox18;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private CheckBox checkBox14;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private Button btn_ReadMeterRunningStatus;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox26;
        private CheckBox ckb_CreditStatus9;
        private CheckBox ckb_CreditStatus8;
        private CheckBox checkBox32;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private CheckBox checkBox17;
        private CheckBox checkBox25;
        private CheckBox checkBox33;
        private CheckBox checkBox34;

        public MeterStatusWordForm(BLL.DLMSOperator DlmsOper)
        {
            // Controls must exist before any click can reach the read methods that use them.
            InitializeComponent();

            dlmsOper = DlmsOper;
        }

        #region Meter Error Status

        /// <summary>
        /// Read Meter's Error Status
        /// </summary>
        private void btn_ReadMeterErrorStatus_Click(object sender, EventArgs e)
        {
            // Start and End are paired around the read with the same button and form.
            Global.Start((Button)sender, this);

            try
            {
                ReadMeterErrorStatus();
            }
            catch (Exception exp)
            {
                // Any failure from the read or display ends up here as a status message instead of
                // propagating out of the click handler.
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                // Runs even when the read throws, so End always follows Start.
                Global.End((Button)sender, this);
            }
        }

        private void ReadMeterErrorStatus()
        {
            DataItem dataItem = new DataItem();
            dataItem.Name      = "Meter Error Status";
            dataItem.OBIS      = "0.0.97.97.0.255";
            dataItem.Attribute = 2;
            dataItem.ClassID   = 1;
            // Requests a bit string, whose text form ShowMeterStatusWord turns into check states.
            dataItem.RegisterType = RegisterType.BitString;

            // Throws on failure, so ShowMeterStatusWord is reached only after a successful read.
            dataItem.Read(dlmsOper, false);

            ShowMeterStatusWord(dataItem.ResultNoUnit);
        }

        /// <summary>
        /// Show Meter's error status word
        /// </summary>
        /// <param name="statusWordPara">meter's error status word</param>
        private void ShowMeterStatusWord(string statusWordPara)
        {
            // Spaces are removed so that each remaining character is one bit and its index lines
            // up with a Tag.
            string statusWord = statusWordPara.Replace(" ", "");

            for (int i = 0; i < statusWord.Length; i++)
            {
                char charValue = statusWord[i];

                // Character index is the Tag to look for; for "1001", index 0 and index 3 check
                // the boxes tagged "0" and "3", and the others are cleared.
                CheckBox ckb = GetCheckBox(i, gb_MeterErrorStatus);

                // Indices with no matching Tag, such as 16 and above in this group, are skipped.
                if (ckb != null)
                {
                    // Only '1' checks a box; any other character clears it. Hidden, disabled boxes
                    // are still updated.
                    ckb.Checked = charValue == '1' ? true : false;
                }
            }
        }

        /// <summary>
        /// Find the checkbox using Tag
        /// </summary>
        /// <param name="tag">checkbox tag</param>
        /// <param name="ctr">control</param>
        private CheckBox GetCheckBox(int tag, Control ctr)
        {
            CheckBox ckb = null;

            // Searches only the direct children of ctr, so boxes in nested containers are not
            // found.
            foreach (object obj in ctr.Controls)
            {
                // The Read button in the same group is skipped here.
                if (obj is CheckBox)
                {
                    CheckBox checkBox = (CheckBox)obj;

                    // Matches by comparing strings, so the Tag "7" matches tag 7.
                    if (checkBox.Tag.ToString().CompareTo(tag.ToString()) == 0)
                    {
                        ckb = checkBox;
                        // The first matching box wins if two share a Tag.
                        break;
                    }
                }
            }

            // Null when no direct child box carries the Tag.
            return ckb;
        }

        #endregion

        #region Meter Running Status

        private void btn_ReadMeterRunningStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ReadMeterRunningStatus();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadMeterRunningStatus()
        {
            DataItem dataItem = new DataItem();
            dataItem.Name = "Meter Running Status";
            dataItem.OBIS = "0.0.97.97.1.255";
            dataItem.Attribute = 2;
            dataItem.ClassID = 1;
            dataItem.RegisterType = RegisterType.BitString;

            // Throws on failure, so ShowMeterRunningStatus only sees a completed read.
            dataItem.Read(dlmsOper, false);

            ShowMeterRunningStatus(dataItem.ResultNoUnit);
        }

        /// <summary>
        /// Show Meter's Running status word
        /// </summary>
        /// <param name="statusWordPara">meter's running status word</param>
        private void ShowMeterRunningStatus(string statusWordPara)
        {
            string statusWord = statusWordPara.Replace(" ", "");

            // Running-status boxes carry Tags from 100 to 127, so bit 0 maps to Tag "100".
            int tagAdd = 100;

            for (int i = 0; i < statusWord.Length; i++)
            {
                char charValue = statusWord[i];

                // For index 2 this looks up Tag "102" in the running group only.
                CheckBox ckb = GetCheckBox(i + tagAdd, gb_MeterRunningStatus);

                if (ckb != null)
                {
                    // Only '1' checks a box; other characters clear it.
                    ckb.Checked = charValue == '1' ? true : false;
                }
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only released on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called so the base form releases its own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.gb_MeterRunningStatus = new System.Windows.Forms.GroupBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.btn_ReadMeterRunningStatus = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.gb_MeterErrorStatus = new System.Windows.Forms.GroupBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus9 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus8 = new System.Windows.Forms.CheckBox();
            this.btn_ReadMeterErrorStatus = new System.Windows.Forms.Button();
            this.ckb_CreditStatus7 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus6 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus5 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus4 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus3 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus2 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus1 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus0 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_MeterRunningStatus.SuspendLayout();
            this.gb_MeterErrorStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(516, 5);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(258, 5);
            this.btn_read.Visible = false;
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(387, 5);
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(13, 50);
            this.tabControl1.Size = new System.Drawing.Size(12, 10);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Size = new System.Drawing.Size(4, 0);
            this.tabPage1.Text = "Account";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.gb_MeterRunningStatus);
            this.panel3.Controls.Add(this.gb_MeterErrorStatus);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(650, 519);
            this.panel3.TabIndex = 5;
            // 
            // gb_MeterRunningStatus
            // 
            this.gb_MeterRunningStatus.BackColor = System.Drawing.SystemColors.Control;
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox17);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox25);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox33);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox34);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox26);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox18);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox19);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox20);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox21);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox22);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox23);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox24);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox14);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox9);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox10);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox11);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox12);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox13);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox15);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox16);
            this.gb_MeterRunningStatus.Controls.Add(this.btn_ReadMeterRunningStatus);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox1);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox2);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox3);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox4);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox5);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox6);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox7);
            this.gb_MeterRunningStatus.Controls.Add(this.checkBox8);
            this.gb_MeterRunningStatus.Location = new System.Drawing.Point(258, 19);
            this.gb_MeterRunningStatus.Name = "gb_MeterRunningStatus";
            this.gb_MeterRunningStatus.Size = new System.Drawing.Size(334, 473);
            this.gb_MeterRunningStatus.TabIndex = 22;
            this.gb_MeterRunningStatus.TabStop = false;
            this.gb_MeterRunningStatus.Text = "Meter Running Status";
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.Location = new System.Drawing.Point(203, 257);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(87, 20);
            this.checkBox17.TabIndex = 31;
            this.checkBox17.Tag = "126";
            this.checkBox17.Text = "ct_open_2";
            this.checkBox17.UseVisualStyleBackColor = true;
            // 
            // checkBox25
            // 
            this.checkBox25.AutoSize = true;
            this.checkBox25.Location = new System.Drawing.Point(203, 280);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(87, 20);
            this.checkBox25.TabIndex = 30;
            this.checkBox25.Tag = "127";
            this.checkBox25.Text = "ct_open_3";
            this.checkBox25.UseVisualStyleBackColor = true;
            // 
            // checkBox33
            // 
            this.checkBox33.AutoSize = true;
            this.checkBox33.Location = new System.Drawing.Point(203, 234);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new System.Drawing.Size(87, 20);
            this.checkBox33.TabIndex = 29;
            this.checkBox33.Tag = "125";
            this.checkBox33.Text = "ct_open_1";
            this.checkBox33.UseVisualStyleBackColor = true;
            // 
            // checkBox34
            // 
            this.checkBox34.AutoSize = true;
            this.checkBox34.Location = new System.Drawing.Point(203, 211);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new System.Drawing.Size(91, 20);
            this.checkBox34.TabIndex = 28;
            this.checkBox34.Tag = "124";
            this.checkBox34.Text = "neutral_cut";
            this.checkBox34.UseVisualStyleBackColor = true;
            // 
            // checkBox26
            // 
            this.checkBox26.AutoSize = true;
            this.checkBox26.Location = new System.Drawing.Point(203, 73);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(85, 20);
            this.checkBox26.TabIndex = 27;
            this.checkBox26.Tag = "118";
            this.checkBox26.Text = "cur_rev_l2";
            this.checkBox26.UseVisualStyleBackColor = true;
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(203, 188);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(112, 20);
            this.checkBox18.TabIndex = 24;
            this.checkBox18.Tag = "123";
            this.checkBox18.Text = "neutral_disturb";
            this.checkBox18.UseVisualStyleBackColor = true;
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.Location = new System.Drawing.Point(203, 165);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(94, 20);
            this.checkBox19.TabIndex = 23;
            this.checkBox19.Tag = "122";
            this.checkBox19.Text = "cur_bypass";
            this.checkBox19.UseVisualStyleBackColor = true;
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(203, 142);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(104, 20);
            this.checkBox20.TabIndex = 22;
            this.checkBox20.Tag = "121";
            this.checkBox20.Text = "cur_unblance";
            this.checkBox20.UseVisualStyleBackColor = true;
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.Location = new System.Drawing.Point(203, 119);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(92, 20);
            this.checkBox21.TabIndex = 21;
            this.checkBox21.Tag = "120";
            this.checkBox21.Text = "vol_seq_err";
            this.checkBox21.UseVisualStyleBackColor = true;
            // 
            // checkBox22
            // 
            this.checkBox22.AutoSize = true;
            this.checkBox22.Location = new System.Drawing.Point(203, 96);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(85, 20);
            this.checkBox22.TabIndex = 20;
            this.checkBox22.Tag = "119";
            this.checkBox22.Text = "cur_rev_l3";
            this.checkBox22.UseVisualStyleBackColor = true;
            // 
            // checkBox23
            // 
            this.checkBox23.AutoSize = true;
            this.checkBox23.Location = new System.Drawing.Point(203, 50);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(85, 20);
            this.checkBox23.TabIndex = 19;
            this.checkBox23.Tag = "117";
            this.checkBox23.Text = "cur_rev_l1";
            this.checkBox23.UseVisualStyleBackColor = true;
            // 
            // checkBox24
            // 
            this.checkBox24.AutoSize = true;
            this.checkBox24.Location = new System.Drawing.Point(203, 27);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(101, 20);
            this.checkBox24.TabIndex = 18;
            this.checkBox24.Tag = "116";
            this.checkBox24.Text = "vol_unblance";
            this.checkBox24.UseVisualStyleBackColor = true;
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(14, 372);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(87, 20);
            this.checkBox14.TabIndex = 17;
            this.checkBox14.Tag = "115";
            this.checkBox14.Text = "vol_sag_l3";
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(14, 349);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(87, 20);
            this.checkBox9.TabIndex = 16;
            this.checkBox9.Tag = "114";
            this.checkBox9.Text = "vol_sag_l2";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(14, 326);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(87, 20);
            this.checkBox10.TabIndex = 15;
            this.checkBox10.Tag = "113";
            this.checkBox10.Text = "vol_sag_l1";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(14, 303);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(95, 20);
            this.checkBox11.TabIndex = 14;
            this.checkBox11.Tag = "112";
            this.checkBox11.Text = "vol_swell_l3";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(14, 280);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(95, 20);
            this.checkBox12.TabIndex = 13;
            this.checkBox12.Tag = "111";
            this.checkBox12.Text = "vol_swell_l2";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(14, 257);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(95, 20);
            this.checkBox13.TabIndex = 12;
            this.checkBox13.Tag = "110";
            this.checkBox13.Text = "vol_swell_l1";
            this.checkBox13.UseVisualStyleBackColor = true;
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(14, 234);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(94, 20);
            this.checkBox15.TabIndex = 10;
            this.checkBox15.Tag = "109";
            this.checkBox15.Text = "vol_l3_miss";
            this.checkBox15.UseVisualStyleBackColor = true;
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(14, 211);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(94, 20);
            this.checkBox16.TabIndex = 9;
            this.checkBox16.Tag = "108";
            this.checkBox16.Text = "vol_l2_miss";
            this.checkBox16.UseVisualStyleBackColor = true;
            // 
            // btn_ReadMeterRunningStatus
            // 
            this.btn_ReadMeterRunningStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMeterRunningStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMeterRunningStatus.Location = new System.Drawing.Point(236, 426);
            this.btn_ReadMeterRunningStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMeterRunningStatus.Name = "btn_ReadMeterRunningStatus";
            this.btn_ReadMeterRunningStatus.Size = new System.Drawing.Size(77, 39);
            this.btn_ReadMeterRunningStatus.TabIndex = 8;
            this.btn_ReadMeterRunningStatus.Text = "Read";
            this.btn_ReadMeterRunningStatus.UseVisualStyleBackColor = true;
            this.btn_ReadMeterRunningStatus.Click += new System.EventHandler(this.btn_ReadMeterRunningStatus_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(14, 188);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 20);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Tag = "107";
            this.checkBox1.Text = "vol_l1_miss";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(14, 165);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(75, 20);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Tag = "106";
            this.checkBox2.Text = "def_tariff";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(14, 142);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(65, 20);
            this.checkBox3.TabIndex = 5;
            this.checkBox3.Tag = "105";
            this.checkBox3.Text = "ir_lock";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(14, 119);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(64, 20);
            this.checkBox4.TabIndex = 4;
            this.checkBox4.Tag = "104";
            this.checkBox4.Text = "rtc_err";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(14, 96);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(90, 20);
            this.checkBox5.TabIndex = 3;
            this.checkBox5.Tag = "103";
            this.checkBox5.Text = "relay_open";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(14, 73);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(98, 20);
            this.checkBox6.TabIndex = 2;
            this.checkBox6.Tag = "102";
            this.checkBox6.Text = "mag_disturb";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(14, 50);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(108, 20);
            this.checkBox7.TabIndex = 1;
            this.checkBox7.Tag = "101";
            this.checkBox7.Text = "terminal_open";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(14, 27);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(92, 20);
            this.checkBox8.TabIndex = 0;
            this.checkBox8.Tag = "100";
            this.checkBox8.Text = "cover_open";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // gb_MeterErrorStatus
            // 
            this.gb_MeterErrorStatus.Controls.Add(this.checkBox32);
            this.gb_MeterErrorStatus.Controls.Add(this.checkBox27);
            this.gb_MeterErrorStatus.Controls.Add(this.checkBox28);
            this.gb_MeterErrorStatus.Controls.Add(this.checkBox29);
            this.gb_MeterErrorStatus.Controls.Add(this.checkBox30);
            this.gb_MeterErrorStatus.Controls.Add(this.checkBox31);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus9);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus8);
            this.gb_MeterErrorStatus.Controls.Add(this.btn_ReadMeterErrorStatus);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus7);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus6);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus5);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus4);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus3);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus2);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus1);
            this.gb_MeterErrorStatus.Controls.Add(this.ckb_CreditStatus0);
            this.gb_MeterErrorStatus.Location = new System.Drawing.Point(18, 19);
            this.gb_MeterErrorStatus.Name = "gb_MeterErrorStatus";
            this.gb_MeterErrorStatus.Size = new System.Drawing.Size(188, 473);
            this.gb_MeterErrorStatus.TabIndex = 21;
            this.gb_MeterErrorStatus.TabStop = false;
            this.gb_MeterErrorStatus.Text = "Meter Error Status";
            // 
            // checkBox32
            // 
            this.checkBox32.AutoSize = true;
            this.checkBox32.Location = new System.Drawing.Point(11, 203);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new System.Drawing.Size(68, 20);
            this.checkBox32.TabIndex = 15;
            this.checkBox32.Tag = "15";
            this.checkBox32.Text = "uncalib";
            this.checkBox32.UseVisualStyleBackColor = true;
            // 
            // checkBox27
            // 
            this.checkBox27.AutoSize = true;
            this.checkBox27.Location = new System.Drawing.Point(11, 181);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.Size = new System.Drawing.Size(65, 20);
            this.checkBox27.TabIndex = 14;
            this.checkBox27.Tag = "14";
            this.checkBox27.Text = "unlock";
            this.checkBox27.UseVisualStyleBackColor = true;
            // 
            // checkBox28
            // 
            this.checkBox28.AutoSize = true;
            this.checkBox28.Enabled = false;
            this.checkBox28.Location = new System.Drawing.Point(107, 326);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.Size = new System.Drawing.Size(75, 20);
            this.checkBox28.TabIndex = 13;
            this.checkBox28.Tag = "13";
            this.checkBox28.Text = "reserved";
            this.checkBox28.UseVisualStyleBackColor = true;
            this.checkBox28.Visible = false;
            // 
            // checkBox29
            // 
            this.checkBox29.AutoSize = true;
            this.checkBox29.Enabled = false;
            this.checkBox29.Location = new System.Drawing.Point(107, 303);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new System.Drawing.Size(75, 20);
            this.checkBox29.TabIndex = 12;
            this.checkBox29.Tag = "12";
            this.checkBox29.Text = "reserved";
            this.checkBox29.UseVisualStyleBackColor = true;
            this.checkBox29.Visible = false;
            // 
            // checkBox30
            // 
            this.checkBox30.AutoSize = true;
            this.checkBox30.Enabled = false;
            this.checkBox30.Location = new System.Drawing.Point(107, 280);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.Size = new System.Drawing.Size(75, 20);
            this.checkBox30.TabIndex = 11;
            this.checkBox30.Tag = "11";
            this.checkBox30.Text = "reserved";
            this.checkBox30.UseVisualStyleBackColor = true;
            this.checkBox30.Visible = false;
            // 
            // checkBox31
            // 
            this.checkBox31.AutoSize = true;
            this.checkBox31.Enabled = false;
            this.checkBox31.Location = new System.Drawing.Point(107, 257);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new System.Drawing.Size(75, 20);
            this.checkBox31.TabIndex = 10;
            this.checkBox31.Tag = "10";
            this.checkBox31.Text = "reserved";
            this.checkBox31.UseVisualStyleBackColor = true;
            this.checkBox31.Visible = false;
            // 
            // ckb_CreditStatus9
            // 
            this.ckb_CreditStatus9.AutoSize = true;
            this.ckb_CreditStatus9.Enabled = false;
            this.ckb_CreditStatus9.Location = new System.Drawing.Point(107, 234);
            this.ckb_CreditStatus9.Name = "ckb_CreditStatus9";
            this.ckb_CreditStatus9.Size = new System.Drawing.Size(75, 20);
            this.ckb_CreditStatus9.TabIndex = 9;
            this.ckb_CreditStatus9.Tag = "9";
            this.ckb_CreditStatus9.Text = "reserved";
            this.ckb_CreditStatus9.UseVisualStyleBackColor = true;
            this.ckb_CreditStatus9.Visible = false;
            // 
            // ckb_CreditStatus8
            // 
            this.ckb_CreditStatus8.AutoSize = true;
            this.ckb_CreditStatus8.Enabled = false;
            this.ckb_CreditStatus8.Location = new System.Drawing.Point(107, 211);
            this.ckb_CreditStatus8.Name = "ckb_CreditStatus8";
            this.ckb_CreditStatus8.Size = new System.Drawing.Size(75, 20);
            this.ckb_CreditStatus8.TabIndex = 8;
            this.ckb_CreditStatus8.Tag = "8";
            this.ckb_CreditStatus8.Text = "reserved";
            this.ckb_CreditStatus8.UseVisualStyleBackColor = true;
            this.ckb_CreditStatus8.Visible = false;
            // 
            // btn_ReadMeterErrorStatus
            // 
            this.btn_ReadMeterErrorStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMeterErrorStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMeterErrorStatus.Location = new System.Drawing.Point(89, 426);
            this.btn_ReadMeterErrorStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMeterErrorStatus.Name = "btn_ReadMeterErrorStatus";
            this.btn_ReadMeterErrorStatus.Size = new System.Drawing.Size(77, 39);
            this.btn_ReadMeterErrorStatus.TabIndex = 8;
            this.btn_ReadMeterErrorStatus.Text = "Read";
            this.btn_ReadMeterErrorStatus.UseVisualStyleBackColor = true;
            this.btn_ReadMeterErrorStatus.Click += new System.EventHandler(this.btn_ReadMeterErrorStatus_Click);
            // 
            // ckb_CreditStatus7
            // 
            this.ckb_CreditStatus7.AutoSize = true;
            this.ckb_CreditStatus7.Enabled = false;
            this.ckb_CreditStatus7.Location = new System.Drawing.Point(107, 188);
            this.ckb_CreditStatus7.Name = "ckb_CreditStatus7";
            this.ckb_CreditStatus7.Size = new System.Drawing.Size(75, 20);
            this.ckb_CreditStatus7.TabIndex = 7;
            this.ckb_CreditStatus7.Tag = "7";
            this.ckb_CreditStatus7.Text = "reserved";
            this.ckb_CreditStatus7.UseVisualStyleBackColor = true;
            this.ckb_CreditStatus7.Visible = false;
            // 
            // ckb_CreditStatus6
            // 
            this.ckb_CreditStatus6.AutoSize = true;
            this.ckb_CreditStatus6.Location = new System.Drawing.Point(11, 159);
            this.ckb_CreditStatus6.Name = "ckb_CreditStatus6";
            this.ckb_CreditStatus6.Size = new System.Drawing.Size(93, 20);
            this.ckb_CreditStatus6.TabIndex = 6;
            this.ckb_CreditStatus6.Tag = "6";
            this.ckb_CreditStatus6.Text = "low_battery";
            this.ckb_CreditStatus6.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus5
            // 
            this.ckb_CreditStatus5.AutoSize = true;
            this.ckb_CreditStatus5.Location = new System.Drawing.Point(11, 137);
            this.ckb_CreditStatus5.Name = "ckb_CreditStatus5";
            this.ckb_CreditStatus5.Size = new System.Drawing.Size(88, 20);
            this.ckb_CreditStatus5.TabIndex = 5;
            this.ckb_CreditStatus5.Tag = "5";
            this.ckb_CreditStatus5.Text = "relay_error";
            this.ckb_CreditStatus5.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus4
            // 
            this.ckb_CreditStatus4.AutoSize = true;
            this.ckb_CreditStatus4.Location = new System.Drawing.Point(11, 115);
            this.ckb_CreditStatus4.Name = "ckb_CreditStatus4";
            this.ckb_CreditStatus4.Size = new System.Drawing.Size(100, 20);
            this.ckb_CreditStatus4.TabIndex = 4;
            this.ckb_CreditStatus4.Tag = "4";
            this.ckb_CreditStatus4.Text = "clock_invalid";
            this.ckb_CreditStatus4.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus3
            // 
            this.ckb_CreditStatus3.AutoSize = true;
            this.ckb_CreditStatus3.Location = new System.Drawing.Point(11, 93);
            this.ckb_CreditStatus3.Name = "ckb_CreditStatus3";
            this.ckb_CreditStatus3.Size = new System.Drawing.Size(110, 20);
            this.ckb_CreditStatus3.TabIndex = 3;
            this.ckb_CreditStatus3.Tag = "3";
            this.ckb_CreditStatus3.Text = "measure_error";
            this.ckb_CreditStatus3.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus2
            // 
            this.ckb_CreditStatus2.AutoSize = true;
            this.ckb_CreditStatus2.Location = new System.Drawing.Point(11, 71);
            this.ckb_CreditStatus2.Name = "ckb_CreditStatus2";
            this.ckb_CreditStatus2.Size = new System.Drawing.Size(107, 20);
            this.ckb_CreditStatus2.TabIndex = 2;
            this.ckb_CreditStatus2.Tag = "2";
            this.ckb_CreditStatus2.Text = "program_error";
            this.ckb_CreditStatus2.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus1
            // 
            this.ckb_CreditStatus1.AutoSize = true;
            this.ckb_CreditStatus1.Location = new System.Drawing.Point(11, 49);
            this.ckb_CreditStatus1.Name = "ckb_CreditStatus1";
            this.ckb_CreditStatus1.Size = new System.Drawing.Size(83, 20);
            this.ckb_CreditStatus1.TabIndex = 1;
            this.ckb_CreditStatus1.Tag = "1";
            this.ckb_CreditStatus1.Text = "nvm_error";
            this.ckb_CreditStatus1.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus0
            // 
            this.ckb_CreditStatus0.AutoSize = true;
            this.ckb_CreditStatus0.Location = new System.Drawing.Point(11, 27);
            this.ckb_CreditStatus0.Name = "ckb_CreditStatus0";
            this.ckb_CreditStatus0.Size = new System.Drawing.Size(82, 20);
            this.ckb_CreditStatus0.TabIndex = 0;
            this.ckb_CreditStatus0.Tag = "0";
            this.ckb_CreditStatus0.Text = "ram_error";
            this.ckb_CreditStatus0.UseVisualStyleBackColor = true;
            // 
            // MeterStatusWordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Controls.Add(this.panel3);
            this.Name = "MeterStatusWordForm";
            this.Text = "AccountForm";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gb_MeterRunningStatus.ResumeLayout(false);
            this.gb_MeterRunningStatus.PerformLayout();
            this.gb_MeterErrorStatus.ResumeLayout(false);
            this.gb_MeterErrorStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
