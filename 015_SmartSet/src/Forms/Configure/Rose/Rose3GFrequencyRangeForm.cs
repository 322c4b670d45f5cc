/*
 * Shows a meter setting that holds a code from 1 to 5 as five radio buttons, and lets the user
 * read it from the meter or write it to the meter. The constructor stores the data item and the
 * DLMS operator, and both button handlers use them. Read calls dataItem.Read and maps the text
 * result to the matching button. Set maps the checked button back to a byte and passes it to
 * dataItem.Set. Each handler reports its outcome through ShowStatusText, and Exit hands closing
 * over to the onDelagateClose delegate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Configure.Rose
{
    public class Rose3GFrequencyRangeForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Supplies the name, the OBIS text, the Read and Set calls and the ResultNoUnit text; only
        /// the constructor assigns it.
        /// </summary>
        private SmartSet.Forms.Read.DataItem dataItem = null;
        private BLL.DLMSOperator dlmsOperator = null;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;

        public Rose3GFrequencyRangeForm(SmartSet.Forms.Read.DataItem data, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dataItem = data;
            dlmsOperator = dlms;
            // Replaces the designer caption with the item's name followed by its OBIS code in
            // brackets, so the group shows which object is being edited.
            gb1.Text = dataItem.Name + "(" + dataItem.OBIS + ")";
        }

        /// <summary>
        /// 读取表计数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the operation for the pressed button; the early
            // return on an out-of-range value calls Global.End first.
            Global.Start(((System.Windows.Forms.Button)sender), this);

            // Every button is cleared first, so a failed, empty or out-of-range read leaves
            // nothing selected instead of showing the previous value.
            rb1.Checked = rb2.Checked = rb3.Checked = rb4.Checked = rb5.Checked = false;
            try
            {
                if (dataItem != null && dlmsOperator != null)
                {
                    dataItem.Read(dlmsOperator, true);

                    // Both "--" and the empty string count as no value and are reported as a
                    // failed read.
                    if (dataItem.ResultNoUnit != "--" && dataItem.ResultNoUnit != "")
                    {
                        // Text that is not a whole number makes Convert.ToInt32 throw, and the
                        // catch below reports that as a failed read; for example "3" gives 3 and
                        // checks rb3.
                        int num = Convert.ToInt32(dataItem.ResultNoUnit);
                        // Only codes 1 to 5 have a button; a value such as 7 is reported as a
                        // warning and, because of the clearing above, leaves no button checked.
                        if (num != 1 && num != 2 && num != 3 && num != 4 && num != 5)
                        {
                            ShowStatusText("Read " + dataItem.Name + " Ok(" + dataItem.ResultNoUnit + "),but it's out of range.", en_state.en_warning);
                            Global.End(((System.Windows.Forms.Button)sender), this);
                            return;
                        }
                        switch (num)
                        {
                            case 1:
                                rb1.Checked = true;
                                break;
                            case 2:
                                rb2.Checked = true;
                                break;
                            case 3:
                                rb3.Checked = true;
                                break;
                            case 4:
                                rb4.Checked = true;
                                break;
                            case 5:
                                rb5.Checked = true;
                                break;
                        }
                        ShowStatusText("Read " + dataItem.Name + " Ok.", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Read " + dataItem.Name + " failed ", en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {

                // Adds the DLMS layer's error message to the exception text so both show in the
                // status bar.
                ShowStatusText("Read " + dataItem.Name + " failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            // Runs after a success, a failed read and a caught exception alike.
            Global.End(((System.Windows.Forms.Button)sender), this);
        }

        /// <summary>
        /// 下发参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(((System.Windows.Forms.Button)sender), this);
            try
            {
                // Nothing is sent unless a button is checked; Global.End must be called here
                // because the return skips the call at the end.
                if (!rb1.Checked && !rb2.Checked && !rb3.Checked && !rb4.Checked && !rb5.Checked)
                {
                    ShowStatusText("Please check frequency range!", en_state.en_error);
                    Global.End(((System.Windows.Forms.Button)sender), this);
                    return;
                }

                // Maps rbN to code N, the inverse of the read mapping, so a read followed by a set
                // writes back the same code; whichever branch matches overwrites the starting 1.
                byte value = 1;
                if (rb1.Checked)
                {
                    value = 1;
                }
                else if (rb2.Checked)
                {
                    value = 2;
                }
                else if (rb3.Checked)
                {
                    value = 3;
                }
                else if (rb4.Checked)
                {
                    value = 4;
                }
                else if (rb5.Checked)
                {
                    value = 5;
                }


                // If the data item or the operator is missing, nothing is sent and no status is
                // shown.
                if (dataItem != null && dlmsOperator != null)
                {
                    // A false result gives a failed status; an exception from the write goes to
                    // the catch below along with the DLMS error message.
                    if (dataItem.Set(dlmsOperator, value, false))
                    {
                        ShowStatusText("Set " + dataItem.Name + " Ok.", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Set " + dataItem.Name + " failed ", en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Set " + dataItem.Name + " failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            Global.End(((System.Windows.Forms.Button)sender), this);
        }

        /// <summary>
        /// 退出窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // The form does not close itself; it closes only if a host has assigned
            // onDelagateClose.
            if (this.onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Radio button N is labelled with the prefix "N:", which matches the code the read handler
        /// selects and the set handler sends, so a new option needs a label, a read case and a set
        /// branch.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 4;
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
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(274, 4);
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
            // gb1
            // 
            this.gb1.Controls.Add(this.rb5);
            this.gb1.Controls.Add(this.rb4);
            this.gb1.Controls.Add(this.rb3);
            this.gb1.Controls.Add(this.rb2);
            this.gb1.Controls.Add(this.rb1);
            this.gb1.Location = new System.Drawing.Point(46, 23);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(402, 233);
            this.gb1.TabIndex = 5;
            this.gb1.TabStop = false;
            this.gb1.Text = "Frequency Range";
            // 
            // rb5
            // 
            this.rb5.AutoSize = true;
            this.rb5.Location = new System.Drawing.Point(27, 187);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(346, 20);
            this.rb5.TabIndex = 4;
            this.rb5.TabStop = true;
            this.rb5.Text = "5: GSM 850/900/1800/1900 and WCDMA 800/850/2100";
            this.rb5.UseVisualStyleBackColor = true;
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(27, 148);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(173, 20);
            this.rb4.TabIndex = 3;
            this.rb4.TabStop = true;
            this.rb4.Text = "4: WCDMA 800/850/2100";
            this.rb4.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(27, 109);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(123, 20);
            this.rb3.TabIndex = 2;
            this.rb3.TabStop = true;
            this.rb3.Text = "3: WCDMA 2100";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(27, 70);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(141, 20);
            this.rb2.TabIndex = 1;
            this.rb2.TabStop = true;
            this.rb2.Text = "2: WCDMA 800/850";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(27, 31);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(185, 20);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "1: GSM 850/900/1800/1900";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // Rose3GFrequencyRangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.panel1);
            this.Name = "Rose3GFrequencyRangeForm";
            this.Text = "Rose3GFrequencyRangeForm";
            this.panel1.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
