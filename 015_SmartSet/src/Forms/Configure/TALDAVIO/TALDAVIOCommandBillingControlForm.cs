/*
 * Reworks the inherited demand-integration form into a billing-control screen. It hides the
 * demand-integration row and the base Read/Set buttons, shows the command billing control row, and
 * adds a Button billing control row with a Disable/Enable combo box and its own Read and Set
 * buttons. The Button billing control value travels through the boolean DataItem
 * btnBillingControlClass over the inherited dlmsOper. The bottom Read and Set to meter buttons run
 * the inherited command billing control operation first and then this one. Every handler brackets
 * its work with Global.Start and Global.End and turns exceptions into an error status.
 */
namespace SmartSet.Forms.Configure.TALDAVIO
{
    using BLL;
    using Melsazo.DLMS;
    using SmartSet;
    using SmartSet.Common;
    using SmartSet.Common.Forms;
    using SmartSet.Forms.Read;
    using SmartSet.Forms.TUNA;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TALDAVIOCommandBillingControlForm : TunaDemandIntegrationForm
    {
        private IContainer components;
        /// <summary>
        /// Boolean register behind the added row. A Result equal to Const.S_ReadNullValue or "--"
        /// counts as a failed read.
        /// </summary>
        private DataItem btnBillingControlClass = new DataItem("Button billing control", "1.0.94.98.50.255", 1, 2, RegisterType.Bool, "--");
        public Button button1;
        public Button button2;
        protected ComboBox cb_BtnBillingControl;
        protected Button btn_ReadBtnBillingControl;
        protected Button btn_SetBtnBillingControl;
        protected Label lab_BtnBillingControl;

        public TALDAVIOCommandBillingControlForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the DLMS operator used for all reads and writes. The
        /// parameterless constructor leaves it to the base, and both read and set skip the meter
        /// when dlmsOper is null.
        /// </summary>
        public TALDAVIOCommandBillingControlForm(DLMSOperator dlms) : base(dlms)
        {
            this.InitializeComponent();
        }

        private void btn_ReadBtnBillingControl_Click(object sender, EventArgs e)
        {
            // Global.End runs in finally, so whatever Global.Start changed is undone even after an
            // exception.
            Global.Start((Button) sender, this);
            try
            {
                this.ReadBtnBillingControl();
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        private void btn_SetBtnBillingControl_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetBtnBillingControl();
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// The reads run in sequence, so an exception from the command billing control read skips
        /// the button billing control read.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadCommandBillingControl();
                this.ReadBtnBillingControl();
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes the command billing control first. If it throws, the button billing control write
        /// is not attempted.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.SetCommandBillingControl();
                this.SetBtnBillingControl();
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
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
            this.button1 = new Button();
            this.button2 = new Button();
            this.lab_BtnBillingControl = new Label();
            this.cb_BtnBillingControl = new ComboBox();
            this.btn_ReadBtnBillingControl = new Button();
            this.btn_SetBtnBillingControl = new Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            base.SuspendLayout();
            this.lab_DemandIntegration.Location = new Point(0x6f, 0x93);
            this.lab_DemandIntegration.Visible = false;
            this.cb_demandperiod.Location = new Point(0x127, 0x8f);
            this.cb_demandperiod.Visible = false;
            this.lab_CommandBillingControl.Location = new Point(0x75, 0xbf);
            this.lab_CommandBillingControl.Visible = true;
            this.cb_CommandBillingControl.Location = new Point(0x127, 0xbb);
            this.cb_CommandBillingControl.Visible = true;
            this.btn_SetDemandIntegration.Location = new Point(0x1e2, 0x8e);
            this.btn_ReadDemandIntegration.Location = new Point(0x1a7, 0x8e);
            this.btn_SetCommandBillingControl.Location = new Point(0x1d9, 0xba);
            this.btn_SetCommandBillingControl.Visible = true;
            this.btn_ReadCommandBillingControl.Location = new Point(0x19e, 0xba);
            this.btn_ReadCommandBillingControl.Visible = true;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.button2, 0);
            this.panel1.Controls.SetChildIndex(this.button1, 0);
            this.btn_read.Visible = false;
            this.btn_Set.Visible = false;
            this.tabPage1.Controls.Add(this.btn_SetBtnBillingControl);
            this.tabPage1.Controls.Add(this.btn_ReadBtnBillingControl);
            this.tabPage1.Controls.Add(this.cb_BtnBillingControl);
            this.tabPage1.Controls.Add(this.lab_BtnBillingControl);
            this.tabPage1.Text = "Billing Control";
            this.tabPage1.Controls.SetChildIndex(this.cb_demandperiod, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_DemandIntegration, 0);
            this.tabPage1.Controls.SetChildIndex(this.cb_CommandBillingControl, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_CommandBillingControl, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadCommandBillingControl, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_SetCommandBillingControl, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadDemandIntegration, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_SetDemandIntegration, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_BtnBillingControl, 0);
            this.tabPage1.Controls.SetChildIndex(this.cb_BtnBillingControl, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadBtnBillingControl, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_SetBtnBillingControl, 0);
            this.button1.Anchor = AnchorStyles.Right;
            this.button1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.Location = new Point(0x11a, 4);
            this.button1.Margin = new Padding(3, 5, 3, 5);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x6f, 0x26);
            this.button1.TabIndex = 3;
            this.button1.Text = "Read";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Anchor = AnchorStyles.Right;
            this.button2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button2.Location = new Point(0x196, 4);
            this.button2.Margin = new Padding(3, 5, 3, 5);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x6f, 0x26);
            this.button2.TabIndex = 4;
            this.button2.Tag = "2";
            this.button2.Text = "Set to meter";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.lab_BtnBillingControl.Anchor = AnchorStyles.None;
            this.lab_BtnBillingControl.AutoSize = true;
            this.lab_BtnBillingControl.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lab_BtnBillingControl.ForeColor = SystemColors.ControlText;
            this.lab_BtnBillingControl.Location = new Point(0x75, 0x113);
            this.lab_BtnBillingControl.Name = "lab_BtnBillingControl";
            this.lab_BtnBillingControl.Size = new Size(0x8d, 0x10);
            this.lab_BtnBillingControl.TabIndex = 0x2b;
            this.lab_BtnBillingControl.Text = "Button billing control";
            this.cb_BtnBillingControl.Anchor = AnchorStyles.None;
            this.cb_BtnBillingControl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb_BtnBillingControl.FormattingEnabled = true;
            this.cb_BtnBillingControl.Items.AddRange(new object[] { "Disable", "Enable" });
            this.cb_BtnBillingControl.Location = new Point(0x127, 0x10f);
            this.cb_BtnBillingControl.Name = "cb_BtnBillingControl";
            this.cb_BtnBillingControl.Size = new Size(0x71, 0x18);
            this.cb_BtnBillingControl.TabIndex = 0x2c;
            this.btn_ReadBtnBillingControl.Anchor = AnchorStyles.None;
            this.btn_ReadBtnBillingControl.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadBtnBillingControl.ForeColor = SystemColors.ControlText;
            this.btn_ReadBtnBillingControl.Location = new Point(0x19e, 270);
            this.btn_ReadBtnBillingControl.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadBtnBillingControl.Name = "btn_ReadBtnBillingControl";
            this.btn_ReadBtnBillingControl.Size = new Size(0x35, 0x1a);
            this.btn_ReadBtnBillingControl.TabIndex = 0x2d;
            this.btn_ReadBtnBillingControl.Text = "Read";
            this.btn_ReadBtnBillingControl.UseVisualStyleBackColor = true;
            this.btn_ReadBtnBillingControl.Click += new EventHandler(this.btn_ReadBtnBillingControl_Click);
            this.btn_SetBtnBillingControl.Anchor = AnchorStyles.None;
            this.btn_SetBtnBillingControl.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetBtnBillingControl.ForeColor = SystemColors.ControlText;
            this.btn_SetBtnBillingControl.Location = new Point(0x1d9, 270);
            this.btn_SetBtnBillingControl.Margin = new Padding(3, 5, 3, 5);
            this.btn_SetBtnBillingControl.Name = "btn_SetBtnBillingControl";
            this.btn_SetBtnBillingControl.Size = new Size(0x35, 0x1a);
            this.btn_SetBtnBillingControl.TabIndex = 0x2e;
            this.btn_SetBtnBillingControl.Text = "Set";
            this.btn_SetBtnBillingControl.UseVisualStyleBackColor = true;
            this.btn_SetBtnBillingControl.Click += new EventHandler(this.btn_SetBtnBillingControl_Click);
            base.ClientSize = new Size(650, 0x235);
            base.Name = "TALDAVIOCommandBillingControlForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Upper-cases the result, so "true" or "1" selects Enable (index 1) and "false" or "0"
        /// selects Disable (index 0). Any other text is placed in the combo box text unchanged.
        /// Nothing happens when dlmsOper is null.
        /// </summary>
        private void ReadBtnBillingControl()
        {
            if ((this.btnBillingControlClass != null) && (this.dlmsOper != null))
            {
                this.btnBillingControlClass.Read(this.dlmsOper, true);
                if ((this.btnBillingControlClass.Result.CompareTo(Const.S_ReadNullValue) != 0) && (this.btnBillingControlClass.Result.CompareTo("--") != 0))
                {
                    switch (this.btnBillingControlClass.Result.ToUpper())
                    {
                        case "TRUE":
                        case "1":
                            this.cb_BtnBillingControl.SelectedIndex = 1;
                            break;

                        case "FALSE":
                        case "0":
                            this.cb_BtnBillingControl.SelectedIndex = 0;
                            break;

                        default:
                            this.cb_BtnBillingControl.Text = this.btnBillingControlClass.Result;
                            break;
                    }
                    this.ShowStatusText(Const.S_Read + this.lab_BtnBillingControl.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(string.Concat(new object[] { Const.S_Read, this.lab_BtnBillingControl.Text, " ", Const.S_Fail, ":", this.dlmsOper.GetClassDLMS.ErrorMessage }), en_state.en_error);
                }
            }
        }

        private void SetBtnBillingControl()
        {
            // Index -1 means nothing is selected, so the user is prompted and focus is moved to
            // the combo box without writing to the meter.
            if (this.cb_BtnBillingControl.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_BtnBillingControl.Text);
                this.cb_BtnBillingControl.Focus();
            }
            else if ((this.btnBillingControlClass != null) && (this.dlmsOper != null))
            {
                // The selection is sent as a boolean: Enable (index 1) becomes true and Disable
                // (index 0) becomes false.
                if (this.btnBillingControlClass.Set(this.dlmsOper, this.cb_BtnBillingControl.SelectedIndex == 1, false))
                {
                    this.ShowStatusText(Const.S_Set + this.lab_BtnBillingControl.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(string.Concat(new object[] { Const.S_Set, this.lab_BtnBillingControl.Text, " ", Const.S_Fail, ":", this.dlmsOper.GetClassDLMS.ErrorMessage }), en_state.en_error);
                }
            }
        }
    }
}
