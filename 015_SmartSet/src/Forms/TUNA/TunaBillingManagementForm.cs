/*
 * Builds a Windows Forms tab on top of the simple demand reset form with three groups for a meter
 * reached through the DLMSOperator that the base form holds: billing day read and set, a command
 * billing control flag shown as Disable or Enable, and a one-shot capture of monthly billing data.
 * Each button handler wraps its work in Global.Start and Global.End and turns any exception into
 * an error status, so the end call runs on both success and failure. The inherited btn_read and
 * btn_Set buttons are rewired to the command billing control actions. Each result goes to
 * ShowStatusText, and a failure has the DLMS layer's ErrorMessage appended.
 */
namespace SmartSet.Forms.TUNA
{
    using BLL;
    using Common;
    using System;
    using System.Windows.Forms;
    using Melsazo.DLMS;
    using SmartSet.Forms.Configure;
    using SmartSet.Forms.Read;
    
    public class TunaBillingManagementForm : SimpleDemandResetForm
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Button btn_SetBillingDay;
        protected System.Windows.Forms.Button btn_ReadBillingDay;
        private System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Label lab_CommandBillingControl;
        protected System.Windows.Forms.Button btn_SetCommandBillingControl;
        protected System.Windows.Forms.ComboBox cb_CommandBillingControl;
        protected System.Windows.Forms.Button btn_ReadCommandBillingControl;
        private System.Windows.Forms.GroupBox gb_CaptureMonthlyBillingData;
        protected System.Windows.Forms.Button btn_CaptureMonthlyBillingData;

        /// <summary>
        /// Describes the attribute read and written by the command billing control group. It is
        /// stored as an Undefined-type register with "--" as its unit. The same instance is reused for every
        /// read and set, so Result holds the most recent read.
        /// </summary>
        DataItem commondBillingControlClass = new DataItem("Commad billing control","1.0.94.98.49.255",1,2,RegisterType.Undefined,"--");

        /// <summary>
        /// constructor
        /// </summary>
        public TunaBillingManagementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operator and demand reset schedule to the base form; dlmsoper, used by every
        /// read, set and capture here, is not declared in this class and comes from there.
        /// </summary>
        public TunaBillingManagementForm(DLMSOperator _dlmsoper, SingleActionSchedule _demandreset)
            :base(_dlmsoper,_demandreset)
        {
            InitializeComponent();
        }


        #region ui events

        /// <summary>
        /// Billing day reading is done by the base method ReadBillingDay; this handler only adds
        /// the Start/End bracket and turns an exception into an error status.
        /// </summary>
        private void btn_ReadBillingDay_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ReadBillingDay();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_SetBillingDay_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.SetBillingDay();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_ReadCommandBillingControl_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ReadCommandBillingControl();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }

        }

        /// <summary>
        /// Reads with the shared DataItem, then maps its Result string to the combo box, whose item
        /// 0 is Disable and item 1 is Enable. For example, a Result of "true" becomes "TRUE" after
        /// ToUpper and selects index 1.
        /// </summary>
        private void ReadCommandBillingControl()
        {
            if (this.commondBillingControlClass != null)
            {
                this.commondBillingControlClass.Read(dlmsoper, true);
                // A Result equal to Const.S_ReadNullValue or "--" counts as a failed read, and the
                // combo box is left untouched.
                if ((this.commondBillingControlClass.Result.CompareTo(Const.S_ReadNullValue) != 0 && this.commondBillingControlClass.Result.CompareTo("--") != 0))
                {
                    switch (this.commondBillingControlClass.Result.ToUpper())
                    {
                        case "TRUE":
                        case "1":
                            cb_CommandBillingControl.SelectedIndex = 1;
                            break;
                        case "FALSE":
                        case "0":
                            cb_CommandBillingControl.SelectedIndex = 0;
                            break;
                        default:
                            // Any other value is written as raw text so the user still sees what
                            // the meter returned.
                            cb_CommandBillingControl.Text = this.commondBillingControlClass.Result;
                            break;
                    }

                    ShowStatusText(Const.S_Read + this.lab_CommandBillingControl.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + this.lab_CommandBillingControl.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
            }
        }

        private void btn_SetCommandBillingControl_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.SetCommandBillingControl();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// A selection is required before anything is sent; with none, the user is prompted and
        /// focus moves to the combo box.
        /// </summary>
        private void SetCommandBillingControl()
        {
            if (cb_CommandBillingControl.SelectedIndex == -1)
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please select " + this.lab_CommandBillingControl.Text);
                cb_CommandBillingControl.Focus();
                return;
            }

            if (this.commondBillingControlClass != null)
            {
                // Index 1 (Enable) is sent as true and index 0 (Disable) as false, so the combo
                // box order must match this mapping.
                if (this.commondBillingControlClass.Set(dlmsoper, cb_CommandBillingControl.SelectedIndex == 1 ? true :false, false))
                    ShowStatusText(Const.S_Set + this.lab_CommandBillingControl.Text + " " + Const.S_Succ);
                else
                    ShowStatusText(Const.S_Set + this.lab_CommandBillingControl.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);

            }
        }

        /// <summary>
        /// The inherited Read button is wired in InitializeComponent to this handler, so it reads
        /// command billing control rather than whatever the base form did.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            this.btn_ReadCommandBillingControl_Click(sender, e);
        }

        /// <summary>
        /// The inherited Set button is likewise redirected to the command billing control set.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            this.btn_SetCommandBillingControl_Click(sender, e);
        }
        #endregion

       

        private void btn_CaptureMonthlyBillingData_Click(object sender, EventArgs e)
        {

            Global.Start(sender as Button, this);
            try
            {
                this.CaptureMonthlyBillingData();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }


        /// <summary>
        /// 捕获月度数据
        /// </summary>
        private void CaptureMonthlyBillingData()
        {
            // Nothing is sent unless the user confirms the prompt naming the button's action.
            if (Global.GetAnswered(Const.S_Warn, "Are you sure to perform:\r\n" + btn_CaptureMonthlyBillingData.Text, "", ""))
            {
                // With no operator, the capture is skipped without any status message.
                if (dlmsoper != null)
                {
                    ((BLL.ClassBase)this.dlmsoper.GetClassDLMS.classProfileGeneric).OBISCode = "0100620101FF";

                    // The DLMS layer's profile generic object is shared, so its OBIS code is
                    // overwritten just before CaptureOnceAgain and stays changed for later users
                    // of that object.
                    if (this.dlmsoper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
                        ShowStatusText(btn_CaptureMonthlyBillingData.Text + " " + Const.S_Succ);
                    else
                        ShowStatusText(btn_CaptureMonthlyBillingData.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
        }


       

      



        /// <summary>
        /// 垃圾回收
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form disposes its own
            // resources after it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_SetCommandBillingControl = new System.Windows.Forms.Button();
            this.btn_ReadCommandBillingControl = new System.Windows.Forms.Button();
            this.lab_CommandBillingControl = new System.Windows.Forms.Label();
            this.cb_CommandBillingControl = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_SetBillingDay = new System.Windows.Forms.Button();
            this.btn_ReadBillingDay = new System.Windows.Forms.Button();
            this.gb_CaptureMonthlyBillingData = new System.Windows.Forms.GroupBox();
            this.btn_CaptureMonthlyBillingData = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_CaptureMonthlyBillingData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_SetBillingDay);
            this.groupBox1.Controls.Add(this.btn_ReadBillingDay);
            this.groupBox1.Location = new System.Drawing.Point(65, 55);
            this.groupBox1.Size = new System.Drawing.Size(487, 95);
            this.groupBox1.Text = "Billing day";
            this.groupBox1.Controls.SetChildIndex(this.cdp, 0);
            this.groupBox1.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_ReadBillingDay, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_SetBillingDay, 0);
            this.groupBox1.Controls.SetChildIndex(this.cb_Day, 0);
            // 
            // cdp
            // 
            this.cdp.Location = new System.Drawing.Point(435, 66);
            this.cdp.Size = new System.Drawing.Size(119, 57);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb_CaptureMonthlyBillingData);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Text = "Billing Management";
            this.tabPage1.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPage1.Controls.SetChildIndex(this.groupBox2, 0);
            this.tabPage1.Controls.SetChildIndex(this.gb_CaptureMonthlyBillingData, 0);
            // 
            // cb_Day
            // 
            this.cb_Day.Location = new System.Drawing.Point(219, 44);
            this.cb_Day.Size = new System.Drawing.Size(103, 24);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(43, 48);
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.Text = "Billing day";
            // 
            // btn_SetCommandBillingControl
            // 
            this.btn_SetCommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_SetCommandBillingControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCommandBillingControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCommandBillingControl.Location = new System.Drawing.Point(406, 46);
            this.btn_SetCommandBillingControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCommandBillingControl.Name = "btn_SetCommandBillingControl";
            this.btn_SetCommandBillingControl.Size = new System.Drawing.Size(53, 26);
            this.btn_SetCommandBillingControl.TabIndex = 43;
            this.btn_SetCommandBillingControl.Text = "Set";
            this.btn_SetCommandBillingControl.UseVisualStyleBackColor = true;
            this.btn_SetCommandBillingControl.Click += new System.EventHandler(this.btn_SetCommandBillingControl_Click);
            // 
            // btn_ReadCommandBillingControl
            // 
            this.btn_ReadCommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadCommandBillingControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCommandBillingControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCommandBillingControl.Location = new System.Drawing.Point(347, 46);
            this.btn_ReadCommandBillingControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCommandBillingControl.Name = "btn_ReadCommandBillingControl";
            this.btn_ReadCommandBillingControl.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadCommandBillingControl.TabIndex = 42;
            this.btn_ReadCommandBillingControl.Text = "Read";
            this.btn_ReadCommandBillingControl.UseVisualStyleBackColor = true;
            this.btn_ReadCommandBillingControl.Click += new System.EventHandler(this.btn_ReadCommandBillingControl_Click);
            // 
            // lab_CommandBillingControl
            // 
            this.lab_CommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_CommandBillingControl.AutoSize = true;
            this.lab_CommandBillingControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CommandBillingControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_CommandBillingControl.Location = new System.Drawing.Point(43, 51);
            this.lab_CommandBillingControl.Name = "lab_CommandBillingControl";
            this.lab_CommandBillingControl.Size = new System.Drawing.Size(165, 16);
            this.lab_CommandBillingControl.TabIndex = 40;
            this.lab_CommandBillingControl.Text = "Command billing control";
            // 
            // cb_CommandBillingControl
            // 
            this.cb_CommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_CommandBillingControl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_CommandBillingControl.FormattingEnabled = true;
            this.cb_CommandBillingControl.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cb_CommandBillingControl.Location = new System.Drawing.Point(219, 48);
            this.cb_CommandBillingControl.Name = "cb_CommandBillingControl";
            this.cb_CommandBillingControl.Size = new System.Drawing.Size(103, 23);
            this.cb_CommandBillingControl.TabIndex = 41;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.cb_CommandBillingControl);
            this.groupBox2.Controls.Add(this.lab_CommandBillingControl);
            this.groupBox2.Controls.Add(this.btn_SetCommandBillingControl);
            this.groupBox2.Controls.Add(this.btn_ReadCommandBillingControl);
            this.groupBox2.Location = new System.Drawing.Point(65, 184);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(487, 100);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Command billing control";
            // 
            // btn_SetBillingDay
            // 
            this.btn_SetBillingDay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_SetBillingDay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetBillingDay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetBillingDay.Location = new System.Drawing.Point(406, 43);
            this.btn_SetBillingDay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetBillingDay.Name = "btn_SetBillingDay";
            this.btn_SetBillingDay.Size = new System.Drawing.Size(53, 26);
            this.btn_SetBillingDay.TabIndex = 45;
            this.btn_SetBillingDay.Text = "Set";
            this.btn_SetBillingDay.UseVisualStyleBackColor = true;
            this.btn_SetBillingDay.Click += new System.EventHandler(this.btn_SetBillingDay_Click);
            // 
            // btn_ReadBillingDay
            // 
            this.btn_ReadBillingDay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadBillingDay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadBillingDay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadBillingDay.Location = new System.Drawing.Point(347, 43);
            this.btn_ReadBillingDay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadBillingDay.Name = "btn_ReadBillingDay";
            this.btn_ReadBillingDay.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadBillingDay.TabIndex = 44;
            this.btn_ReadBillingDay.Text = "Read";
            this.btn_ReadBillingDay.UseVisualStyleBackColor = true;
            this.btn_ReadBillingDay.Click += new System.EventHandler(this.btn_ReadBillingDay_Click);
            // 
            // gb_CaptureMonthlyBillingData
            // 
            this.gb_CaptureMonthlyBillingData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_CaptureMonthlyBillingData.Controls.Add(this.btn_CaptureMonthlyBillingData);
            this.gb_CaptureMonthlyBillingData.Location = new System.Drawing.Point(65, 318);
            this.gb_CaptureMonthlyBillingData.Name = "gb_CaptureMonthlyBillingData";
            this.gb_CaptureMonthlyBillingData.Size = new System.Drawing.Size(487, 85);
            this.gb_CaptureMonthlyBillingData.TabIndex = 45;
            this.gb_CaptureMonthlyBillingData.TabStop = false;
            this.gb_CaptureMonthlyBillingData.Text = "Capture monthly billing data";
            // 
            // btn_CaptureMonthlyBillingData
            // 
            this.btn_CaptureMonthlyBillingData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_CaptureMonthlyBillingData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CaptureMonthlyBillingData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_CaptureMonthlyBillingData.Location = new System.Drawing.Point(131, 30);
            this.btn_CaptureMonthlyBillingData.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_CaptureMonthlyBillingData.Name = "btn_CaptureMonthlyBillingData";
            this.btn_CaptureMonthlyBillingData.Size = new System.Drawing.Size(225, 33);
            this.btn_CaptureMonthlyBillingData.TabIndex = 43;
            this.btn_CaptureMonthlyBillingData.Text = "Capture monthly billing data";
            this.btn_CaptureMonthlyBillingData.UseVisualStyleBackColor = true;
            this.btn_CaptureMonthlyBillingData.Click += new System.EventHandler(this.btn_CaptureMonthlyBillingData_Click);
            // 
            // TunaBillingManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(624, 532);
            this.Name = "TunaBillingManagementForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_CaptureMonthlyBillingData.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

    }
}
