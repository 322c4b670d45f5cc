/*
 * Shows eight event counters and last-event timestamps read from a meter over DLMS on a single
 * tab. The constructor builds the controls and puts the eight DataItem fields into dataList.
 * Pressing the read button reads every item in list order through the DLMSOperator passed in, then
 * copies each Result into its value label. Timestamps are formatted through GetDateTimeOf, while
 * counters are shown as returned. Errors go to the status text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Melsazo.DLMS;
using BLL;

namespace SmartSet.Forms.Read
{
    public class PakistanSecurityInfoForm : TabPageForm
    {
        /// <summary>
        /// Set by the constructor and used by every DataItem.Read call. It is assigned after
        /// FillDataList, which does not use it.
        /// </summary>
        private DLMSOperator dlmsOper;

        /// <summary>
        /// The date items and the count items use Undefined, and "--" stays as the
        /// result until a read replaces it, which is why GetDateTimeOf checks for it.
        /// </summary>
        private DataItem opToComDt = new DataItem("Last OPTCOM communications date and time", "0.0.0.1.5.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem opToComNo = new DataItem("No. of OPTOCOM communications", "0.0.96.3.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem lastDemandResetDt = new DataItem("Last demand reset date and time", "0.0.0.1.2.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem lastDemandResetNo = new DataItem("No. of demand reset", "0.0.0.1.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem lastProgDt = new DataItem("Last programming date and time", "0.0.0.1.3.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem lastProgNo = new DataItem("No. of programming", "0.0.96.2.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem lastPowerOutageDt = new DataItem("Last power outage date and time", "0.0.0.1.4.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem lastPowerOutageNo = new DataItem("No. of power outages", "0.0.96.7.0.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Holds the eight items in the order they are read. ShowDataList uses the fields directly,
        /// so this list only controls reading.
        /// </summary>
        private List<DataItem> dataList = new List<DataItem>();

        /// <summary>
        /// Each lab_ value label sits beside a caption label on the same row, and only the value
        /// labels are written after a read.
        /// </summary>
        private System.Windows.Forms.Label lab_OpToComDt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab_LastPowerOutageNo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lab_LastPowerOutageDt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lab_LastProgNo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lab_LastProgDt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lab_LastDemandResetNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label Lab_LastDemandResetDt;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Label lab_OpToComNo;
        private System.Windows.Forms.Label label2;

        public PakistanSecurityInfoForm(DLMSOperator dlmsoper)
            : base()
        {
            InitializeComponent();

            this.FillDataList();
            this.dlmsOper = dlmsoper;
        }
        /// <summary>
        /// Called once from the constructor. Calling it again would add each item a second time,
        /// and each would then be read twice.
        /// </summary>
        private void FillDataList()
        {

            if (dataList != null)
            {
                dataList.Add(opToComDt);
                dataList.Add(opToComNo);
                dataList.Add(lastDemandResetDt);
                dataList.Add(lastDemandResetNo);
                dataList.Add(lastProgDt);
                dataList.Add(lastProgNo);
                dataList.Add(lastPowerOutageDt);
                dataList.Add(lastPowerOutageNo);
            }
        }
        /// <summary>
        /// Global.Start and Global.End bracket the work for this button and form. The finally block
        /// runs End and resets progress even when a read throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            Global.Start(btn, this);
            try
            {
                ReadDataList();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                UpdateProgress(0);
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Items are read one at a time, with UpdateProgress(15) after each. If any read throws,
        /// the loop stops and ShowDataList is skipped, so the labels keep their earlier text.
        /// </summary>
        private void ReadDataList()
        {
            if (dataList != null)
            {
                foreach (DataItem data in dataList)
                {
                    data.Read(dlmsOper,true);
                    UpdateProgress(15);
                }
                ShowDataList();
            }
        }

        private void ShowDataList()
        {
            lab_OpToComDt.Text = GetDateTimeOf(opToComDt.Result);
            lab_OpToComNo.Text = opToComNo.Result;
            Lab_LastDemandResetDt.Text = GetDateTimeOf(lastDemandResetDt.Result);
            lab_LastDemandResetNo.Text = lastDemandResetNo.Result;
            lab_LastProgDt.Text = GetDateTimeOf(lastProgDt.Result);
            lab_LastProgNo.Text = lastProgNo.Result;
            lab_LastPowerOutageDt.Text = GetDateTimeOf(lastPowerOutageDt.Result);
            lab_LastPowerOutageNo.Text = lastPowerOutageNo.Result;
        }

        /// <summary>
        /// Passes "--" (never read) and Const.S_ReadNullValue through unchanged. Any other text is
        /// parsed as a CustomDateTime and reformatted by Global.CustomDateTimeToString.
        /// </summary>
        private string GetDateTimeOf(string p)
        {
            if (p != "--" && p != Const.S_ReadNullValue)
            {
                CustomDateTime cdt = CustomDateTime.Parse(p);

                return Global.CustomDateTimeToString(true, cdt, 0);
            }
            else
            {
                return p;
            }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container only when disposing, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Builds the labels on tabPage1, wires btn_read to btn_read_Click and hides btn_Set.
        /// panel1, tabControl1, tabPage1 and the buttons are not declared in this class and come
        /// from TabPageForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_OpToComDt = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_OpToComNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Lab_LastDemandResetDt = new System.Windows.Forms.Label();
            this.lab = new System.Windows.Forms.Label();
            this.lab_LastDemandResetNo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_LastProgDt = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_LastProgNo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lab_LastPowerOutageDt = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lab_LastPowerOutageNo = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Size = new System.Drawing.Size(625, 46);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(505, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(356, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(381, 4);
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lab_LastPowerOutageNo);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.lab_LastPowerOutageDt);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.lab_LastProgNo);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.lab_LastProgDt);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.lab_LastDemandResetNo);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.Lab_LastDemandResetDt);
            this.tabPage1.Controls.Add(this.lab);
            this.tabPage1.Controls.Add(this.lab_OpToComNo);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lab_OpToComDt);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Size = new System.Drawing.Size(617, 456);
            this.tabPage1.Text = "Security Data";
            // 
            // lab_OpToComDt
            // 
            this.lab_OpToComDt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_OpToComDt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_OpToComDt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_OpToComDt.Location = new System.Drawing.Point(325, 26);
            this.lab_OpToComDt.Name = "lab_OpToComDt";
            this.lab_OpToComDt.Size = new System.Drawing.Size(218, 18);
            this.lab_OpToComDt.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(22, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 18);
            this.label4.TabIndex = 12;
            this.label4.Text = "Last OPTCOM communications date and time:";
            // 
            // lab_OpToComNo
            // 
            this.lab_OpToComNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_OpToComNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_OpToComNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_OpToComNo.Location = new System.Drawing.Point(325, 75);
            this.lab_OpToComNo.Name = "lab_OpToComNo";
            this.lab_OpToComNo.Size = new System.Drawing.Size(218, 18);
            this.lab_OpToComNo.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 18);
            this.label2.TabIndex = 14;
            this.label2.Text = "No. of OPTOCOM communications:";
            // 
            // Lab_LastDemandResetDt
            // 
            this.Lab_LastDemandResetDt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lab_LastDemandResetDt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Lab_LastDemandResetDt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab_LastDemandResetDt.Location = new System.Drawing.Point(325, 124);
            this.Lab_LastDemandResetDt.Name = "Lab_LastDemandResetDt";
            this.Lab_LastDemandResetDt.Size = new System.Drawing.Size(218, 18);
            this.Lab_LastDemandResetDt.TabIndex = 17;
            // 
            // lab
            // 
            this.lab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab.Location = new System.Drawing.Point(22, 124);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(300, 18);
            this.lab.TabIndex = 16;
            this.lab.Text = "Last demand reset date and time:";
            // 
            // lab_LastDemandResetNo
            // 
            this.lab_LastDemandResetNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_LastDemandResetNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_LastDemandResetNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LastDemandResetNo.Location = new System.Drawing.Point(325, 173);
            this.lab_LastDemandResetNo.Name = "lab_LastDemandResetNo";
            this.lab_LastDemandResetNo.Size = new System.Drawing.Size(218, 18);
            this.lab_LastDemandResetNo.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(22, 173);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(300, 18);
            this.label7.TabIndex = 18;
            this.label7.Text = "No. of demand reset:";
            // 
            // lab_LastProgDt
            // 
            this.lab_LastProgDt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_LastProgDt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_LastProgDt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LastProgDt.Location = new System.Drawing.Point(325, 222);
            this.lab_LastProgDt.Name = "lab_LastProgDt";
            this.lab_LastProgDt.Size = new System.Drawing.Size(218, 18);
            this.lab_LastProgDt.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(22, 222);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(300, 18);
            this.label9.TabIndex = 20;
            this.label9.Text = "Last programming date and time:";
            // 
            // lab_LastProgNo
            // 
            this.lab_LastProgNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_LastProgNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_LastProgNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LastProgNo.Location = new System.Drawing.Point(325, 271);
            this.lab_LastProgNo.Name = "lab_LastProgNo";
            this.lab_LastProgNo.Size = new System.Drawing.Size(218, 18);
            this.lab_LastProgNo.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(22, 271);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(300, 18);
            this.label11.TabIndex = 22;
            this.label11.Text = "No. of programming:";
            // 
            // lab_LastPowerOutageDt
            // 
            this.lab_LastPowerOutageDt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_LastPowerOutageDt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_LastPowerOutageDt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LastPowerOutageDt.Location = new System.Drawing.Point(325, 320);
            this.lab_LastPowerOutageDt.Name = "lab_LastPowerOutageDt";
            this.lab_LastPowerOutageDt.Size = new System.Drawing.Size(218, 18);
            this.lab_LastPowerOutageDt.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(22, 320);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(300, 18);
            this.label13.TabIndex = 24;
            this.label13.Text = "Last power outage date and time:";
            // 
            // lab_LastPowerOutageNo
            // 
            this.lab_LastPowerOutageNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_LastPowerOutageNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_LastPowerOutageNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_LastPowerOutageNo.Location = new System.Drawing.Point(325, 369);
            this.lab_LastPowerOutageNo.Name = "lab_LastPowerOutageNo";
            this.lab_LastPowerOutageNo.Size = new System.Drawing.Size(218, 18);
            this.lab_LastPowerOutageNo.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(22, 369);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(300, 18);
            this.label15.TabIndex = 26;
            this.label15.Text = "No. of power outages:";
            // 
            // PakistanSecurityInfoForm
            // 
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Name = "PakistanSecurityInfoForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
