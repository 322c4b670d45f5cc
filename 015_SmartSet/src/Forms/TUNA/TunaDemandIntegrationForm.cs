/*
 * A tab-page form that reads and writes two meter values through a DLMSOperator: the demand
 * period, picked from a list of minute values, and command billing control, shown as
 * Disable/Enable. Each Read or Set click handler wraps its work in SmartSet.Global.Start and End,
 * with End in a finally so it runs even after an exception, which is shown as error status text.
 * The inherited btn_read and btn_Set buttons forward to the demand-period handlers. A read counts
 * only when its result is neither Const.S_ReadNullValue nor "--"; otherwise the status shows the
 * DLMS error message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BLL;
using Utils;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.TUNA
{
    public class TunaDemandIntegrationForm : Forms.Read.TabPageForm
    {
        /// <summary>
        /// Shared by both data items for every read and set; it is assigned only by the constructor
        /// that takes a DLMSOperator.
        /// </summary>
        protected DLMSOperator dlmsOper;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label lab_DemandIntegration;
        protected System.Windows.Forms.ComboBox cb_demandperiod;
        protected System.Windows.Forms.Label lab_CommandBillingControl;
        protected System.Windows.Forms.ComboBox cb_CommandBillingControl;
        protected System.Windows.Forms.Button btn_SetDemandIntegration;
        protected System.Windows.Forms.Button btn_ReadDemandIntegration;
        protected System.Windows.Forms.Button btn_SetCommandBillingControl;
        protected System.Windows.Forms.Button btn_ReadCommandBillingControl;
        /// <summary>
        /// Demand-period item: on read its Result string is copied into cb_demandperiod, and on set
        /// the combo box text is sent as the value.
        /// </summary>
        Read.DataItem dataItem = new Read.DataItem("Demand integration", "1.0.0.8.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        /// <summary>
        /// Billing-control item: on set it receives a bool built from the combo index, and on read
        /// its Result is mapped back to an index.
        /// </summary>
        Read.DataItem commondBillingControlClass = new Read.DataItem("Command billing control", "1.0.94.98.49.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        /// <summary>
        /// Leaves dlmsOper null, so the read and set paths have no operator to pass.
        /// </summary>
        public TunaDemandIntegrationForm()
        {
            InitializeComponent();
        }

        public TunaDemandIntegrationForm(DLMSOperator dlms)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            dlmsOper = dlms;
        }

        /// <summary>
        /// Forwards the same sender, so Start and End act on btn_read itself.
        /// </summary>
        private void btn_read_Click(object sender, System.EventArgs e)
        {
            btn_ReadDemandIntegration_Click(sender, e);
        }

        #region methods of read
        private void ReadDemandIntegration()
        {
            if (dataItem != null)
            {
                dataItem.Read(dlmsOper, true);
                // Both the null-value constant and the "--" placeholder are treated as a failed
                // read, not as data to display.
                if (dataItem.Result.CompareTo(Const.S_ReadNullValue) != 0 && dataItem.Result.CompareTo("--") != 0)
                {
                    // Assigning Text rather than SelectedIndex means a value outside the list,
                    // such as "8", still appears in the box.
                    cb_demandperiod.Text = dataItem.Result;

                    ShowStatusText(Const.S_Read + lab_DemandIntegration.Text + " " + Const.S_Succ);
                }
                else
                {
                    // The failure text appends the DLMS layer's last error message to the label
                    // text.
                    ShowStatusText(Const.S_Read + lab_DemandIntegration.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region methods of set
        private void btn_Set_Click(object sender, System.EventArgs e)
        {
            btn_SetDemandIntegration_Click(sender, e);
        }

        /// <summary>
        /// Nothing in the list selected counts as invalid. The method shows a prompt, moves focus
        /// to the box and returns false.
        /// </summary>
        private bool CheckDemandIntegrationValid()
        {
            if (cb_demandperiod.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_DemandIntegration.Text);
                cb_demandperiod.Focus();
                return false;
            }

            return true;
        }

        private void SetDemandIntegration()
        {
            if (dataItem != null)
            {
                // The combo box text is sent as it stands. This method does not check it against
                // the list.
                if (dataItem.Set(dlmsOper, cb_demandperiod.Text, false))
                {
                    ShowStatusText(Const.S_Set + lab_DemandIntegration.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_DemandIntegration.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion

        #region events
        private void btn_ReadDemandIntegration_Click(object sender, System.EventArgs e)
        {
            // Start and End are paired. End sits in finally, so it runs whether the read succeeds,
            // fails or throws.
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                ReadDemandIntegration();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }

        private void btn_SetDemandIntegration_Click(object sender, System.EventArgs e)
        {
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                SetDemandIntegration();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }

        protected void btn_ReadCommandBillingControl_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                ReadCommandBillingControl();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }

        protected void ReadCommandBillingControl()
        {
            if (commondBillingControlClass != null)
            {
                commondBillingControlClass.Read(dlmsOper, true);
                if (commondBillingControlClass.Result.CompareTo(Const.S_ReadNullValue) != 0 && commondBillingControlClass.Result.CompareTo("--") != 0)
                {
                    // ToUpper lets "True" and "true" match alike. "1"/TRUE selects index 1
                    // ("Enable") and "0"/FALSE selects index 0 ("Disable").
                    switch (commondBillingControlClass.Result.ToUpper())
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
                            // Any other result, for example "2", is shown as raw text, and no list
                            // item is selected.
                            cb_CommandBillingControl.Text = commondBillingControlClass.Result;
                            break;                    
                    }

                    ShowStatusText(Const.S_Read + lab_CommandBillingControl.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_CommandBillingControl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        protected void btn_SetCommandBillingControl_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                SetCommandBillingControl();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }

        protected void SetCommandBillingControl()
        {
            // Without this check, an index of -1 would be sent as false, the same as "Disable".
            if (cb_CommandBillingControl.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_CommandBillingControl.Text);
                cb_CommandBillingControl.Focus();
                return;
            }

            if (commondBillingControlClass != null)
            {
                // Index 1 ("Enable") is sent as true and index 0 as false, mirroring the read
                // mapping.
                if (commondBillingControlClass.Set(dlmsOper, cb_CommandBillingControl.SelectedIndex==1?true:false, false))
                {
                    ShowStatusText(Const.S_Set + lab_CommandBillingControl.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_CommandBillingControl.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        #endregion

        #region 窗体设计器生成代码
        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// panel1, tabControl1, tabPage1, btn_read and btn_Set come from the base form. The four
        /// per-row buttons and the billing-control label and combo start with Visible false, and
        /// the demand period box starts showing "15".
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_DemandIntegration = new System.Windows.Forms.Label();
            this.cb_demandperiod = new System.Windows.Forms.ComboBox();
            this.lab_CommandBillingControl = new System.Windows.Forms.Label();
            this.cb_CommandBillingControl = new System.Windows.Forms.ComboBox();
            this.btn_SetCommandBillingControl = new System.Windows.Forms.Button();
            this.btn_ReadCommandBillingControl = new System.Windows.Forms.Button();
            this.btn_SetDemandIntegration = new System.Windows.Forms.Button();
            this.btn_ReadDemandIntegration = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_SetDemandIntegration);
            this.tabPage1.Controls.Add(this.btn_ReadDemandIntegration);
            this.tabPage1.Controls.Add(this.btn_SetCommandBillingControl);
            this.tabPage1.Controls.Add(this.btn_ReadCommandBillingControl);
            this.tabPage1.Controls.Add(this.lab_CommandBillingControl);
            this.tabPage1.Controls.Add(this.cb_CommandBillingControl);
            this.tabPage1.Controls.Add(this.lab_DemandIntegration);
            this.tabPage1.Controls.Add(this.cb_demandperiod);
            this.tabPage1.Text = "Demand Period";
            // 
            // lab_DemandIntegration
            // 
            this.lab_DemandIntegration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_DemandIntegration.AutoSize = true;
            this.lab_DemandIntegration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_DemandIntegration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_DemandIntegration.Location = new System.Drawing.Point(109, 193);
            this.lab_DemandIntegration.Name = "lab_DemandIntegration";
            this.lab_DemandIntegration.Size = new System.Drawing.Size(142, 16);
            this.lab_DemandIntegration.TabIndex = 34;
            this.lab_DemandIntegration.Text = "Demand period (min)";
            // 
            // cb_demandperiod
            // 
            this.cb_demandperiod.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_demandperiod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_demandperiod.FormattingEnabled = true;
            this.cb_demandperiod.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "10",
            "12",
            "15",
            "20",
            "30",
            "60"});
            this.cb_demandperiod.Location = new System.Drawing.Point(293, 189);
            this.cb_demandperiod.Name = "cb_demandperiod";
            this.cb_demandperiod.Size = new System.Drawing.Size(113, 24);
            this.cb_demandperiod.TabIndex = 35;
            this.cb_demandperiod.Text = "15";
            // 
            // lab_CommandBillingControl
            // 
            this.lab_CommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_CommandBillingControl.AutoSize = true;
            this.lab_CommandBillingControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CommandBillingControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_CommandBillingControl.Location = new System.Drawing.Point(109, 281);
            this.lab_CommandBillingControl.Name = "lab_CommandBillingControl";
            this.lab_CommandBillingControl.Size = new System.Drawing.Size(165, 16);
            this.lab_CommandBillingControl.TabIndex = 36;
            this.lab_CommandBillingControl.Text = "Command billing control";
            this.lab_CommandBillingControl.Visible = false;
            // 
            // cb_CommandBillingControl
            // 
            this.cb_CommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_CommandBillingControl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_CommandBillingControl.FormattingEnabled = true;
            this.cb_CommandBillingControl.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cb_CommandBillingControl.Location = new System.Drawing.Point(293, 277);
            this.cb_CommandBillingControl.Name = "cb_CommandBillingControl";
            this.cb_CommandBillingControl.Size = new System.Drawing.Size(113, 24);
            this.cb_CommandBillingControl.TabIndex = 37;
            this.cb_CommandBillingControl.Visible = false;
            // 
            // btn_SetCommandBillingControl
            // 
            this.btn_SetCommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_SetCommandBillingControl.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetCommandBillingControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCommandBillingControl.Location = new System.Drawing.Point(480, 276);
            this.btn_SetCommandBillingControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCommandBillingControl.Name = "btn_SetCommandBillingControl";
            this.btn_SetCommandBillingControl.Size = new System.Drawing.Size(53, 26);
            this.btn_SetCommandBillingControl.TabIndex = 39;
            this.btn_SetCommandBillingControl.Text = "Set";
            this.btn_SetCommandBillingControl.UseVisualStyleBackColor = true;
            this.btn_SetCommandBillingControl.Visible = false;
            this.btn_SetCommandBillingControl.Click += new System.EventHandler(this.btn_SetCommandBillingControl_Click);
            // 
            // btn_ReadCommandBillingControl
            // 
            this.btn_ReadCommandBillingControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadCommandBillingControl.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadCommandBillingControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCommandBillingControl.Location = new System.Drawing.Point(421, 276);
            this.btn_ReadCommandBillingControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCommandBillingControl.Name = "btn_ReadCommandBillingControl";
            this.btn_ReadCommandBillingControl.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadCommandBillingControl.TabIndex = 38;
            this.btn_ReadCommandBillingControl.Text = "Read";
            this.btn_ReadCommandBillingControl.UseVisualStyleBackColor = true;
            this.btn_ReadCommandBillingControl.Visible = false;
            this.btn_ReadCommandBillingControl.Click += new System.EventHandler(this.btn_ReadCommandBillingControl_Click);
            // 
            // btn_SetDemandIntegration
            // 
            this.btn_SetDemandIntegration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_SetDemandIntegration.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetDemandIntegration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetDemandIntegration.Location = new System.Drawing.Point(480, 188);
            this.btn_SetDemandIntegration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetDemandIntegration.Name = "btn_SetDemandIntegration";
            this.btn_SetDemandIntegration.Size = new System.Drawing.Size(53, 26);
            this.btn_SetDemandIntegration.TabIndex = 41;
            this.btn_SetDemandIntegration.Text = "Set";
            this.btn_SetDemandIntegration.UseVisualStyleBackColor = true;
            this.btn_SetDemandIntegration.Visible = false;
            this.btn_SetDemandIntegration.Click += new System.EventHandler(this.btn_SetDemandIntegration_Click);
            // 
            // btn_ReadDemandIntegration
            // 
            this.btn_ReadDemandIntegration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadDemandIntegration.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadDemandIntegration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDemandIntegration.Location = new System.Drawing.Point(421, 188);
            this.btn_ReadDemandIntegration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDemandIntegration.Name = "btn_ReadDemandIntegration";
            this.btn_ReadDemandIntegration.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDemandIntegration.TabIndex = 40;
            this.btn_ReadDemandIntegration.Text = "Read";
            this.btn_ReadDemandIntegration.UseVisualStyleBackColor = true;
            this.btn_ReadDemandIntegration.Visible = false;
            this.btn_ReadDemandIntegration.Click += new System.EventHandler(this.btn_ReadDemandIntegration_Click);
            // 
            // TunaDemandIntegrationForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TunaDemandIntegrationForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
