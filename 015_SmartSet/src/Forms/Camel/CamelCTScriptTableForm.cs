/*
 * Lets the user tick script actions from twenty fixed check boxes and runs each ticked one on the
 * meter through the inherited script table and DLMS operator. Action reads the script id from each
 * box's text, and the button click asks for confirmation before the run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using BLL;
using SmartSet.Forms.Commands;
using DAL;
using Utils;

namespace SmartSet.Forms.Camel
{
    public class CamelCTScriptTableForm : SmartSet.Forms.ClassTemplate.ScriptTableForm
    {
        public CamelCTScriptTableForm()
            : base()
        {
            this.InitializeComponent();
        }

        public CamelCTScriptTableForm(ScriptTableClass ScriptTable, DLMSOperator DlmsOper)
            : base(ScriptTable, DlmsOper)
        {
            InitializeComponent();
            // InitializeComponent has already attached this form's click handler, so removing the
            // base handler here leaves only the derived one.
            this.btn_Action.Click -= new EventHandler(base.btn_Action_Click);
        }


        /// <summary>
        /// Every child of pnl_check is cast to CheckBox, so the panel must hold only check boxes.
        /// Hidden boxes are ticked too, but Action skips them.
        /// </summary>
        private void cb_Checkall_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Object c in this.pnl_check.Controls)
            {
                ((CheckBox)c).Checked = this.cb_Checkall.Checked;
            }
        }

        private void btn_Action_Click(object sender, EventArgs e)
        {
            // End is in finally, so it runs even if Action throws. An exception stops any actions
            // not yet run.
            Global.Start((Button)sender, this);
            try
            {
                if (Global.GetAnswered("Warning", "Are you sure to execute those select actions?", "Yes", "No"))
                {
                    Action();
                }
            }
            catch (System.Exception e1)
            {
                ShowStatusText(e1.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Actions run in the order the boxes were added in InitializeComponent, cb_20 first and
        /// cb_1 last. A false result from Execute is reported and the loop goes on.
        /// </summary>
        private void Action()
        {
            if (this.scriptTableClass != null)
            {
                foreach (Control c in this.pnl_check.Controls)
                {
                    if (((CheckBox)c).Checked && ((CheckBox)c).Visible)
                    {
                        // "18_CT Open detection is disabled" splits to "18", so script id 18 is
                        // executed. Text without a numeric prefix makes Convert throw.
                        string[] str = ((CheckBox)c).Text.Split(new char[] { '_' },
                                                                StringSplitOptions.RemoveEmptyEntries);
                        if (this.scriptTableClass.Execute(this.dlmsOper, Convert.ToUInt16(str[0]), false))
                        {
                            ShowStatusText("Execute action " + str[0] + " :" + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            ShowStatusText("Execute action " + str[0] + " :" + Const.S_Fail + ":"
                                + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                }
            }
        }

        #region 自动生成代码
        private IContainer components;
        private CheckBox cb_Checkall;
        private Panel pnl_check;
        private CheckBox cb_20;
        private CheckBox cb_19;
        private CheckBox cb_18;
        private CheckBox cb_17;
        private CheckBox cb_16;
        private CheckBox cb_15;
        private CheckBox cb_14;
        private CheckBox cb_13;
        private CheckBox cb_12;
        private CheckBox cb_11;
        private CheckBox cb_10;
        private CheckBox cb_9;
        private CheckBox cb_8;
        private CheckBox cb_7;
        private CheckBox cb_6;
        private CheckBox cb_5;
        private CheckBox cb_4;
        private CheckBox cb_3;
        private CheckBox cb_2;
        private CheckBox cb_1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cb_Checkall = new System.Windows.Forms.CheckBox();
            this.pnl_check = new System.Windows.Forms.Panel();
            this.cb_20 = new System.Windows.Forms.CheckBox();
            this.cb_19 = new System.Windows.Forms.CheckBox();
            this.cb_18 = new System.Windows.Forms.CheckBox();
            this.cb_17 = new System.Windows.Forms.CheckBox();
            this.cb_16 = new System.Windows.Forms.CheckBox();
            this.cb_15 = new System.Windows.Forms.CheckBox();
            this.cb_14 = new System.Windows.Forms.CheckBox();
            this.cb_13 = new System.Windows.Forms.CheckBox();
            this.cb_12 = new System.Windows.Forms.CheckBox();
            this.cb_11 = new System.Windows.Forms.CheckBox();
            this.cb_10 = new System.Windows.Forms.CheckBox();
            this.cb_9 = new System.Windows.Forms.CheckBox();
            this.cb_8 = new System.Windows.Forms.CheckBox();
            this.cb_7 = new System.Windows.Forms.CheckBox();
            this.cb_6 = new System.Windows.Forms.CheckBox();
            this.cb_5 = new System.Windows.Forms.CheckBox();
            this.cb_4 = new System.Windows.Forms.CheckBox();
            this.cb_3 = new System.Windows.Forms.CheckBox();
            this.cb_2 = new System.Windows.Forms.CheckBox();
            this.cb_1 = new System.Windows.Forms.CheckBox();
            this.pnlAction.SuspendLayout();
            this.pnl_Output.SuspendLayout();
            this.pnl_check.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.cb_Checkall);
            this.pnlAction.Location = new System.Drawing.Point(272, 422);
            this.pnlAction.Size = new System.Drawing.Size(364, 26);
            this.pnlAction.Controls.SetChildIndex(this.cb_ScriptId, 0);
            this.pnlAction.Controls.SetChildIndex(this.btn_Action, 0);
            this.pnlAction.Controls.SetChildIndex(this.cb_Checkall, 0);
            // 
            // cb_ScriptId
            // 
            this.cb_ScriptId.Location = new System.Drawing.Point(526, 3);
            this.cb_ScriptId.Size = new System.Drawing.Size(101, 24);
            this.cb_ScriptId.Visible = false;
            // 
            // btn_Action
            // 
            this.btn_Action.Location = new System.Drawing.Point(201, 0);
            this.btn_Action.Click += new System.EventHandler(this.btn_Action_Click);
            // 
            // gb_Output
            // 
            this.gb_Output.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_Output.Size = new System.Drawing.Size(272, 448);
            // 
            // pnl_Output
            // 
            this.pnl_Output.Controls.Add(this.pnl_check);
            this.pnl_Output.Size = new System.Drawing.Size(636, 448);
            this.pnl_Output.Controls.SetChildIndex(this.gb_Output, 0);
            this.pnl_Output.Controls.SetChildIndex(this.pnlAction, 0);
            this.pnl_Output.Controls.SetChildIndex(this.pnl_check, 0);
            // 
            // cb_Checkall
            // 
            this.cb_Checkall.AutoSize = true;
            this.cb_Checkall.Location = new System.Drawing.Point(102, 4);
            this.cb_Checkall.Name = "cb_Checkall";
            this.cb_Checkall.Size = new System.Drawing.Size(82, 20);
            this.cb_Checkall.TabIndex = 51;
            this.cb_Checkall.Text = "Check All";
            this.cb_Checkall.UseVisualStyleBackColor = true;
            this.cb_Checkall.CheckedChanged += new System.EventHandler(this.cb_Checkall_CheckedChanged);
            // 
            // pnl_check
            // 
            this.pnl_check.Controls.Add(this.cb_20);
            this.pnl_check.Controls.Add(this.cb_19);
            this.pnl_check.Controls.Add(this.cb_18);
            this.pnl_check.Controls.Add(this.cb_17);
            this.pnl_check.Controls.Add(this.cb_16);
            this.pnl_check.Controls.Add(this.cb_15);
            this.pnl_check.Controls.Add(this.cb_14);
            this.pnl_check.Controls.Add(this.cb_13);
            this.pnl_check.Controls.Add(this.cb_12);
            this.pnl_check.Controls.Add(this.cb_11);
            this.pnl_check.Controls.Add(this.cb_10);
            this.pnl_check.Controls.Add(this.cb_9);
            this.pnl_check.Controls.Add(this.cb_8);
            this.pnl_check.Controls.Add(this.cb_7);
            this.pnl_check.Controls.Add(this.cb_6);
            this.pnl_check.Controls.Add(this.cb_5);
            this.pnl_check.Controls.Add(this.cb_4);
            this.pnl_check.Controls.Add(this.cb_3);
            this.pnl_check.Controls.Add(this.cb_2);
            this.pnl_check.Controls.Add(this.cb_1);
            this.pnl_check.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_check.Location = new System.Drawing.Point(272, 0);
            this.pnl_check.Name = "pnl_check";
            this.pnl_check.Size = new System.Drawing.Size(364, 422);
            this.pnl_check.TabIndex = 14;
            // 
            // cb_20
            // 
            this.cb_20.AutoSize = true;
            this.cb_20.Location = new System.Drawing.Point(0, 380);
            this.cb_20.Name = "cb_20";
            this.cb_20.Size = new System.Drawing.Size(435, 20);
            this.cb_20.TabIndex = 19;
            this.cb_20.Text = "20_Average, maximum and THD values (currents, voltages) are cleared";
            this.cb_20.UseVisualStyleBackColor = true;
            // 
            // cb_19
            // 
            this.cb_19.AutoSize = true;
            this.cb_19.Location = new System.Drawing.Point(0, 360);
            this.cb_19.Name = "cb_19";
            this.cb_19.Size = new System.Drawing.Size(298, 20);
            this.cb_19.TabIndex = 18;
            this.cb_19.Text = "19_All relay parameters are set to their default.";
            this.cb_19.UseVisualStyleBackColor = true;
            // 
            // cb_18
            // 
            this.cb_18.AutoSize = true;
            this.cb_18.Location = new System.Drawing.Point(0, 340);
            this.cb_18.Name = "cb_18";
            this.cb_18.Size = new System.Drawing.Size(222, 20);
            this.cb_18.TabIndex = 17;
            this.cb_18.Text = "18_CT Open detection is disabled";
            this.cb_18.UseVisualStyleBackColor = true;
            // 
            // cb_17
            // 
            this.cb_17.AutoSize = true;
            this.cb_17.Location = new System.Drawing.Point(0, 320);
            this.cb_17.Name = "cb_17";
            this.cb_17.Size = new System.Drawing.Size(70, 20);
            this.cb_17.TabIndex = 16;
            this.cb_17.Text = "17_Null";
            this.cb_17.UseVisualStyleBackColor = true;
            // 
            // cb_16
            // 
            this.cb_16.AutoSize = true;
            this.cb_16.Location = new System.Drawing.Point(0, 300);
            this.cb_16.Name = "cb_16";
            this.cb_16.Size = new System.Drawing.Size(468, 20);
            this.cb_16.TabIndex = 15;
            this.cb_16.Text = "16_All HDLC and Optical Communication parameters are set to their default.";
            this.cb_16.UseVisualStyleBackColor = true;
            // 
            // cb_15
            // 
            this.cb_15.AutoSize = true;
            this.cb_15.Location = new System.Drawing.Point(0, 280);
            this.cb_15.Name = "cb_15";
            this.cb_15.Size = new System.Drawing.Size(355, 20);
            this.cb_15.TabIndex = 14;
            this.cb_15.Text = "15_Normal and Test Display Lists are set to their default.";
            this.cb_15.UseVisualStyleBackColor = true;
            // 
            // cb_14
            // 
            this.cb_14.AutoSize = true;
            this.cb_14.Location = new System.Drawing.Point(0, 260);
            this.cb_14.Name = "cb_14";
            this.cb_14.Size = new System.Drawing.Size(308, 20);
            this.cb_14.TabIndex = 13;
            this.cb_14.Text = "14_All threshold registers are set to their default.";
            this.cb_14.UseVisualStyleBackColor = true;
            // 
            // cb_13
            // 
            this.cb_13.AutoSize = true;
            this.cb_13.Location = new System.Drawing.Point(0, 240);
            this.cb_13.Name = "cb_13";
            this.cb_13.Size = new System.Drawing.Size(330, 20);
            this.cb_13.TabIndex = 12;
            this.cb_13.Text = "13_Meter reading parameters are set to their default.";
            this.cb_13.UseVisualStyleBackColor = true;
            // 
            // cb_12
            // 
            this.cb_12.AutoSize = true;
            this.cb_12.Location = new System.Drawing.Point(0, 220);
            this.cb_12.Name = "cb_12";
            this.cb_12.Size = new System.Drawing.Size(353, 20);
            this.cb_12.TabIndex = 11;
            this.cb_12.Text = "12_Demand registers parameters are set to their default.";
            this.cb_12.UseVisualStyleBackColor = true;
            // 
            // cb_11
            // 
            this.cb_11.AutoSize = true;
            this.cb_11.Location = new System.Drawing.Point(0, 200);
            this.cb_11.Name = "cb_11";
            this.cb_11.Size = new System.Drawing.Size(372, 20);
            this.cb_11.TabIndex = 10;
            this.cb_11.Text = "11_Daily and Monthly Single Actions are set to their default.";
            this.cb_11.UseVisualStyleBackColor = true;
            // 
            // cb_10
            // 
            this.cb_10.AutoSize = true;
            this.cb_10.Location = new System.Drawing.Point(0, 180);
            this.cb_10.Name = "cb_10";
            this.cb_10.Size = new System.Drawing.Size(321, 20);
            this.cb_10.TabIndex = 9;
            this.cb_10.Text = "10_Meter Configuration files are set to their default.";
            this.cb_10.UseVisualStyleBackColor = true;
            // 
            // cb_9
            // 
            this.cb_9.AutoSize = true;
            this.cb_9.Location = new System.Drawing.Point(0, 160);
            this.cb_9.Name = "cb_9";
            this.cb_9.Size = new System.Drawing.Size(276, 20);
            this.cb_9.TabIndex = 8;
            this.cb_9.Text = "9_All Maximum RMS registers are cleared.";
            this.cb_9.UseVisualStyleBackColor = true;
            // 
            // cb_8
            // 
            this.cb_8.AutoSize = true;
            this.cb_8.Location = new System.Drawing.Point(0, 140);
            this.cb_8.Name = "cb_8";
            this.cb_8.Size = new System.Drawing.Size(205, 20);
            this.cb_8.TabIndex = 7;
            this.cb_8.Text = "8_All Special Days are cleared";
            this.cb_8.UseVisualStyleBackColor = true;
            // 
            // cb_7
            // 
            this.cb_7.AutoSize = true;
            this.cb_7.Location = new System.Drawing.Point(0, 120);
            this.cb_7.Name = "cb_7";
            this.cb_7.Size = new System.Drawing.Size(196, 20);
            this.cb_7.TabIndex = 6;
            this.cb_7.Text = "7_All Event Logs are cleared.";
            this.cb_7.UseVisualStyleBackColor = true;
            // 
            // cb_6
            // 
            this.cb_6.AutoSize = true;
            this.cb_6.Location = new System.Drawing.Point(0, 100);
            this.cb_6.Name = "cb_6";
            this.cb_6.Size = new System.Drawing.Size(210, 20);
            this.cb_6.TabIndex = 5;
            this.cb_6.Text = "6_Load Profile data are cleared.";
            this.cb_6.UseVisualStyleBackColor = true;
            // 
            // cb_5
            // 
            this.cb_5.AutoSize = true;
            this.cb_5.Location = new System.Drawing.Point(0, 80);
            this.cb_5.Name = "cb_5";
            this.cb_5.Size = new System.Drawing.Size(208, 20);
            this.cb_5.TabIndex = 4;
            this.cb_5.Text = "5_EOB profile data are cleared.";
            this.cb_5.UseVisualStyleBackColor = true;
            // 
            // cb_4
            // 
            this.cb_4.AutoSize = true;
            this.cb_4.Location = new System.Drawing.Point(0, 60);
            this.cb_4.Name = "cb_4";
            this.cb_4.Size = new System.Drawing.Size(287, 20);
            this.cb_4.TabIndex = 3;
            this.cb_4.Text = "4_Maximum demand profile data are cleared.";
            this.cb_4.UseVisualStyleBackColor = true;
            // 
            // cb_3
            // 
            this.cb_3.AutoSize = true;
            this.cb_3.Location = new System.Drawing.Point(0, 40);
            this.cb_3.Name = "cb_3";
            this.cb_3.Size = new System.Drawing.Size(217, 20);
            this.cb_3.TabIndex = 2;
            this.cb_3.Text = "3_Energy profile data are cleared";
            this.cb_3.UseVisualStyleBackColor = true;
            // 
            // cb_2
            // 
            this.cb_2.AutoSize = true;
            this.cb_2.Location = new System.Drawing.Point(0, 20);
            this.cb_2.Name = "cb_2";
            this.cb_2.Size = new System.Drawing.Size(204, 20);
            this.cb_2.TabIndex = 1;
            this.cb_2.Text = "2_Energy registers are cleared";
            this.cb_2.UseVisualStyleBackColor = true;
            // 
            // cb_1
            // 
            this.cb_1.AutoSize = true;
            this.cb_1.Location = new System.Drawing.Point(0, 0);
            this.cb_1.Name = "cb_1";
            this.cb_1.Size = new System.Drawing.Size(56, 20);
            this.cb_1.TabIndex = 0;
            this.cb_1.Text = "1_All";
            this.cb_1.UseVisualStyleBackColor = true;
            // 
            // CamelCTScriptTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 533);
            this.Name = "CamelCTScriptTableForm";
            this.Text = "CamelScriptTableForm";
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            this.pnl_Output.ResumeLayout(false);
            this.pnl_check.ResumeLayout(false);
            this.pnl_check.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
