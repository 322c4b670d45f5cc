/*
 * Lets the user read and write five LTE quality-of-service values (T3402, T3412, RSRQ, RSRP,
 * qRxlevMin) through an LTEmonitoringClass object and a DLMS operator given to the constructor.
 * The Read button loads the values from that object into the text boxes. The Set button first
 * checks that no box is blank, then parses the boxes into a new LTE_qos_type and sends it. Both
 * button handlers bracket their work with Global.Start/Global.End and show any exception in the
 * status text. On load, the object's rights list decides which buttons are visible.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using SmartSet.Common.Forms;

#endregion

namespace SmartSet.Forms.Configure
{
    public class LTEmonitoringForm : BasicForm
    {
        /// <summary>
        /// Shared by Read, Fill, Set and DoComponentRights; Read, Fill and Set do nothing when it
        /// is null.
        /// </summary>
        private LTEmonitoringClass lTEmonitoringClass;
        private BLL.DLMSOperator dlmsOper;
        private IContainer components = null;
 

        private Panel panel1;
        private Button btn_Set;
        private Button btn_read;
        private Button btn_exit;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private TextBox txT3402;
        private Label lbT3402;
        private Label lbT3412;
        private TextBox txT3412;
        private TextBox txRSRP;
        private Label lbRSRP;
        private TextBox txRSRQ;
        private Label lbRSRQ;
        private TextBox txqRxlevMin;
        private Label lbqRxlevMin;
        protected TabControl tabControl1;


        /// <summary>
        /// Leaves dlmsOper and lTEmonitoringClass null, so Read and Set do nothing.
        /// </summary>
        public LTEmonitoringForm()
        {
            InitializeComponent();
        }

        public LTEmonitoringForm(BLL.DLMSOperator dlmsoper, LTEmonitoringClass _lTEmonitoringClass)
        {
            InitializeComponent();
            dlmsOper = dlmsoper;
            lTEmonitoringClass = _lTEmonitoringClass;
        }


        /// <summary>
        /// The tab caption is also used in the status messages that Read and Set build.
        /// </summary>
        public string FormText
        {
            set { tabPage1.Text = value; }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Raises the close callback only when one is attached.
            if (onDelagateClose != null) onDelagateClose();
        }


        private void Read()
        {
            if (lTEmonitoringClass != null)
            {
                string caption = Const.S_Read + tabPage1.Text + " ";
                ShowStatusText(caption + "......", en_state.en_tip);

                // On failure the text boxes keep their earlier contents, and the status line shows
                // the DLMS layer's ErrorMessage.
                if (lTEmonitoringClass.Read(dlmsOper))
                {
                    txT3402.Text = lTEmonitoringClass.lte_quality_of_service.T3402.ToString();
                    txT3412.Text = lTEmonitoringClass.lte_quality_of_service.T3412.ToString();
                    txRSRQ.Text = lTEmonitoringClass.lte_quality_of_service.RSRQ.ToString();
                    txRSRP.Text = lTEmonitoringClass.lte_quality_of_service.RSRP.ToString();
                    txqRxlevMin.Text = lTEmonitoringClass.lte_quality_of_service.qRxlevMin.ToString();
                    ShowStatusText(caption + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(caption + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Checks in display order and stops at the first blank box, naming it by its label and
        /// focusing it. It tests only for blank text, so bad numbers surface later as exceptions in
        /// Fill.
        /// </summary>
        private bool CheckValid()
        {
            if (string.IsNullOrEmpty(txT3402.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbT3402.Text);
                txT3402.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txT3412.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbT3412.Text);
                txT3412.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txRSRQ.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbRSRQ.Text);
                txRSRQ.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txRSRP.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbRSRP.Text);
                txRSRP.Focus();
                return false;
            }
            if ( string.IsNullOrEmpty(txqRxlevMin.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbqRxlevMin.Text);
                txqRxlevMin.Focus();
                return false;
            }
            return true;
        }

        private void Set()
        {
            if (lTEmonitoringClass != null)
            {
                string caption = Const.S_Set + tabPage1.Text + " ";
                ShowStatusText(caption + "......", en_state.en_tip);

                // Fill must run before Set so the object carries the typed values. If parsing
                // throws, nothing is sent and btn_Set_Click replaces the "......" status with the
                // exception message.
                Fill();

                if (lTEmonitoringClass.Set(dlmsOper))
                {
                    ShowStatusText(caption + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(caption + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                }
            }

        private void Fill()
        {
            if (lTEmonitoringClass != null)
            {
                // A new instance replaces whatever Read loaded, so each Set sends only what is in
                // the boxes.
                lTEmonitoringClass.lte_quality_of_service = new Melsazo.DLMS.LTE_qos_type();
                // Ranges follow the target types: T3402/T3412 are 0–65535, RSRQ/RSRP are 0–255 and
                // qRxlevMin is -128–127. For example, "-70" parses for qRxlevMin but throws
                // OverflowException for RSRP, and "abc" throws FormatException.
                lTEmonitoringClass.lte_quality_of_service.T3402 = Convert.ToUInt16( txT3402.Text.Trim());
                lTEmonitoringClass.lte_quality_of_service.T3412 = Convert.ToUInt16(txT3412.Text.Trim());
                lTEmonitoringClass.lte_quality_of_service.RSRQ = Convert.ToByte(txRSRQ.Text.Trim());
                lTEmonitoringClass.lte_quality_of_service.RSRP = Convert.ToByte(txRSRP.Text.Trim());
                lTEmonitoringClass.lte_quality_of_service.qRxlevMin = Convert.ToSByte(txqRxlevMin.Text.Trim());
            }
            }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // The finally block makes Global.End run even when Read throws.
            Global.Start((Button) sender, this);
            try
            {
                Read();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                // Set runs only when no field is blank.
                if (CheckValid()) Set();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        private void TcpUdpSetupForm_Load(object sender, EventArgs e)
        {
            // Skips the rights logic while the form is hosted in the designer.
            if (!DesignMode)
            {
                DoComponentRights();
            }
        }

        /// <summary>
        /// With a non-empty rights list, both buttons start hidden and only attribute entries with
        /// Id 2 turn them on. Entries add up, except that ST_No clears both: [ST_Set, ST_Read]
        /// shows both buttons, while [ST_All, ST_No] hides both.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            if (lTEmonitoringClass.lstRight != null && lTEmonitoringClass.lstRight.Count > 0)
            {
                bool b_Read = false;
                bool b_Set = false;
 

                foreach (RightInfo item in lTEmonitoringClass.lstRight)
                {
                    if (item.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (item.Id)
                        {
                            // Only attribute rights with Id 2 affect these buttons; all
                            // other entries are ignored.
                            case 2:
                                {
                                    switch (item.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            b_Read = true;
                                            b_Set = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            b_Read = true;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            b_Set = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            b_Read = false;
                                            b_Set = false;
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }

                btn_read.Visible = b_Read;
                btn_Set.Visible = b_Set;}
            else
            {
                // With no rights list, the Read button keeps its designed visibility, and Set is
                // hidden only when the inherited showType is ST_Read.
                btn_Set.Visible = (showType == EN_ShowType.ST_Read ? false : true);
            }
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a bottom-docked panel holding Read, Set and Exit, and a tab page filling the rest
        /// with label and text-box pairs. It also wires the Load event to the rights check. The
        /// label texts are reused by CheckValid's messages.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txqRxlevMin = new System.Windows.Forms.TextBox();
            this.lbqRxlevMin = new System.Windows.Forms.Label();
            this.txRSRP = new System.Windows.Forms.TextBox();
            this.lbRSRP = new System.Windows.Forms.Label();
            this.txRSRQ = new System.Windows.Forms.TextBox();
            this.lbRSRQ = new System.Windows.Forms.Label();
            this.txT3412 = new System.Windows.Forms.TextBox();
            this.lbT3412 = new System.Windows.Forms.Label();
            this.txT3402 = new System.Windows.Forms.TextBox();
            this.lbT3402 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 540);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 46);
            this.panel1.TabIndex = 4;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(389, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 4;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(267, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 3;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(511, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 540);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(624, 511);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "LTE monitoring";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txqRxlevMin);
            this.groupBox1.Controls.Add(this.lbqRxlevMin);
            this.groupBox1.Controls.Add(this.txRSRP);
            this.groupBox1.Controls.Add(this.lbRSRP);
            this.groupBox1.Controls.Add(this.txRSRQ);
            this.groupBox1.Controls.Add(this.lbRSRQ);
            this.groupBox1.Controls.Add(this.txT3412);
            this.groupBox1.Controls.Add(this.lbT3412);
            this.groupBox1.Controls.Add(this.txT3402);
            this.groupBox1.Controls.Add(this.lbT3402);

            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(618, 505);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txqRxlevMin
            // 
            this.txqRxlevMin.Location = new System.Drawing.Point(182, 291);
            this.txqRxlevMin.Name = "txqRxlevMin";
            this.txqRxlevMin.Size = new System.Drawing.Size(100, 22);
            this.txqRxlevMin.TabIndex = 23;
            // 
            // lbqRxlevMin
            // 
            this.lbqRxlevMin.AutoSize = true;
            this.lbqRxlevMin.Location = new System.Drawing.Point(54, 294);
            this.lbqRxlevMin.Name = "lbqRxlevMin";
            this.lbqRxlevMin.Size = new System.Drawing.Size(71, 16);
            this.lbqRxlevMin.TabIndex = 22;
            this.lbqRxlevMin.Text = "qRxlevMin:";
            // 
            // txRSRP
            // 
            this.txRSRP.Location = new System.Drawing.Point(182, 232);
            this.txRSRP.Name = "txRSRP";
            this.txRSRP.Size = new System.Drawing.Size(100, 22);
            this.txRSRP.TabIndex = 19;
            // 
            // lbRSRP
            // 
            this.lbRSRP.AutoSize = true;
            this.lbRSRP.Location = new System.Drawing.Point(54, 235);
            this.lbRSRP.Name = "lbRSRP";
            this.lbRSRP.Size = new System.Drawing.Size(48, 16);
            this.lbRSRP.TabIndex = 18;
            this.lbRSRP.Text = "RSRP:";
            // 
            // txRSRQ
            // 
            this.txRSRQ.Location = new System.Drawing.Point(182, 173);
            this.txRSRQ.Name = "txRSRQ";
            this.txRSRQ.Size = new System.Drawing.Size(100, 22);
            this.txRSRQ.TabIndex = 15;
            // 
            // lbRSRQ
            // 
            this.lbRSRQ.AutoSize = true;
            this.lbRSRQ.Location = new System.Drawing.Point(54, 176);
            this.lbRSRQ.Name = "lbRSRQ";
            this.lbRSRQ.Size = new System.Drawing.Size(49, 16);
            this.lbRSRQ.TabIndex = 14;
            this.lbRSRQ.Text = "RSRQ:";
            // 
            // txT3412
            // 
            this.txT3412.Location = new System.Drawing.Point(182, 114);
            this.txT3412.Name = "txT3412";
            this.txT3412.Size = new System.Drawing.Size(100, 22);
            this.txT3412.TabIndex = 11;
            // 
            // lbT3412
            // 
            this.lbT3412.AutoSize = true;
            this.lbT3412.Location = new System.Drawing.Point(54, 117);
            this.lbT3412.Name = "lbT3412";
            this.lbT3412.Size = new System.Drawing.Size(47, 16);
            this.lbT3412.TabIndex = 10;
            this.lbT3412.Text = "T3412:";
            // 
            // txT3402
            // 
            this.txT3402.Location = new System.Drawing.Point(182, 55);
            this.txT3402.Name = "txT3402";
            this.txT3402.Size = new System.Drawing.Size(100, 22);
            this.txT3402.TabIndex = 9;
            // 
            // lbT3402
            // 
            this.lbT3402.AutoSize = true;
            this.lbT3402.Location = new System.Drawing.Point(54, 58);
            this.lbT3402.Name = "lbT3402";
            this.lbT3402.Size = new System.Drawing.Size(47, 16);
            this.lbT3402.TabIndex = 8;
            this.lbT3402.Text = "T3402:";

            // 
            // LTEmonitoringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 586);      
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LTEmonitoringForm";
            this.Text = "TcpUdpSetupForm";
            this.Load += new System.EventHandler(this.TcpUdpSetupForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

    }

}
