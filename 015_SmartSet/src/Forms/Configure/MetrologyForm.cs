/*
 * Lets the user pick which metrology settings to read from or write to a meter, and shows or
 * collects their values. Each check box marks one setting. FillMetrology copies the check states
 * and control values into the shared MetrologyConfigure object, and LoadMetrologyValue copies that
 * object back into the controls. Read sets the object's flags, calls GetAllConfigure and reloads
 * the controls; Set fills the object and calls SetAllConfigure. On a single-phase DiB meter only
 * the LED1 row is shown, and its list shrinks to two entries that map to the codes 3 and 6.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using Utils;

#endregion

namespace SmartSet.Forms.Configure
{
    public class MetrologyForm : BasicForm
    {
        #region PRIVATE FIELDS

        /// <summary>
        /// Connection handed to GetAllConfigure and SetAllConfigure; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        protected DLMSOperator dlmsoper = null;
        /// <summary>
        /// Shared object holding both the b-prefixed selection flags and the values. Every handler
        /// checks it for null and does nothing with it when it is absent.
        /// </summary>
        protected MetrologyConfigure metrology = null;

        private IContainer components = null;
        private Panel panel1;
        private Button btn_exit;
        private Button btn_read;
        private Button btn_Set;
        private NumericUpDown numericConstantTimeOut;
        private ComboBox cbLEDConfigure;
        private ComboBox cbElecConfigure;
        private ToolTip toolTip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox gb_Metrology;
        private CheckBox ck_ConstantTimeOut;
        private CheckBox ck_ActiveAacMode;
        private CheckBox ck_MeterConstant;
        private CheckBox ck_ElectricalOutputEnergyType;
        private CheckBox ck_Led1OutputEnergyType;
        public ComboBox cbActiveMode;
        public ComboBox cbConstant;

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// With this constructor metrology stays null, so loading shows the controls and Read and
        /// Set do nothing.
        /// </summary>
        public MetrologyForm()
        {
            InitializeComponent();
        }

        public MetrologyForm(DLMSOperator _dlmsoper,MetrologyConfigure _metrology)
        {
            InitializeComponent();
            dlmsoper = _dlmsoper;
            metrology = _metrology;

            // Code 0 is neither 3 nor 6, so LoadMetrologyValue shows it as index 0, "A", in the
            // short list.
            if (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.MeterSubType_Single)
            {
                //single phase meter default value
                metrology.Led1OutputEnergyType = 0;
            }

        }

        #endregion

        #region PRIVATE METHODS

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End sits in the finally block, so it is paired with this call even when the
            // meter call throws.
            Global.Start((Button)sender,this);

            try
            {
                if (metrology != null)
                {
                    // Only the check states are copied, not the values. The object carrying these
                    // flags is what GetAllConfigure receives.
                    metrology.bLed1OutputEnergyType = ck_Led1OutputEnergyType.Checked;
                    metrology.bElectricalOutputEnergyType = ck_ElectricalOutputEnergyType.Checked;
                    metrology.bMeterConstant = ck_MeterConstant.Checked;
                    metrology.bActiveAacMode = ck_ActiveAacMode.Checked;
                    metrology.bConstantTimeOut = ck_ConstantTimeOut.Checked;

                    // With no box checked, nothing is requested and no status is shown.
                    if (ck_Led1OutputEnergyType.Checked || ck_ElectricalOutputEnergyType.Checked || ck_MeterConstant.Checked || ck_ActiveAacMode.Checked
                        || ck_ConstantTimeOut.Checked)
                    {
                        // A false result leaves the controls unchanged and shows no message.
                        if (metrology.GetAllConfigure(dlmsoper))
                        {
                            LoadMetrologyValue();
                            ShowStatusText(Const.S_Read + this.gb_Metrology.Text.ToLower() + " " + Const.S_Succ,
                                           en_state.en_normal);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported in the status text and are not rethrown.
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        private void MetrologyForm_Load(object sender, EventArgs e)
        {
            // The single-phase DiB layout hides four rows and keeps only LED1. That row moves down
            // 120 px, from y 53 to 173 for the box and from 51 to 171 for the list.
            if (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.MeterSubType_Single)
            {
                this.ck_ElectricalOutputEnergyType.Visible = false;
                this.cbElecConfigure.Visible = false;

                this.ck_MeterConstant.Visible = false;
                this.cbConstant.Visible = false;

                this.ck_ActiveAacMode.Visible = false;
                this.cbActiveMode.Visible = false;

                this.ck_ConstantTimeOut.Visible = false;
                this.numericConstantTimeOut.Visible = false;

                this.ck_Led1OutputEnergyType.Location = new Point(this.ck_Led1OutputEnergyType.Location.X,
                    this.ck_Led1OutputEnergyType.Location.Y + 120);

                this.cbLEDConfigure.Location = new Point(this.cbLEDConfigure.Location.X,
                    this.cbLEDConfigure.Location.Y + 120);

                // The short list has index 0 "A" and index 1 "R". Load and Fill translate these to
                // the codes 3 and 6, the positions "A" and "R" hold in the full 13-item list.
                this.cbLEDConfigure.Items.Clear();
                this.cbLEDConfigure.Items.Add("A");
                this.cbLEDConfigure.Items.Add("R");

                // Clearing the flags keeps the hidden rows unchecked, so they are neither read nor
                // sent.
                if (metrology != null)
                {
                    metrology.bElectricalOutputEnergyType = false;
                    metrology.bElectricalOutputEnergyType = false;
                    metrology.bMeterConstant = false;
                    metrology.bActiveAacMode = false;
                    metrology.bConstantTimeOut = false;
                }


            }

            // This runs for every meter type, after the list is replaced, so the indices refer to
            // the list now shown.
            LoadMetrologyValue();
        }

        /// <summary>
        /// Values are written only for checked rows; unchecked rows keep whatever their controls
        /// already show.
        /// </summary>
        private void LoadMetrologyValue()
        {
            try
            {
                if (metrology != null)
                {
                    this.ck_Led1OutputEnergyType.Checked = metrology.bLed1OutputEnergyType;
                    this.ck_ElectricalOutputEnergyType.Checked = metrology.bElectricalOutputEnergyType;
                    this.ck_MeterConstant.Checked = metrology.bMeterConstant;
                    this.ck_ActiveAacMode.Checked = metrology.bActiveAacMode;
                    this.ck_ConstantTimeOut.Checked = metrology.bConstantTimeOut;
                   
                    if (ck_Led1OutputEnergyType.Checked)
                    {
                        if (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.MeterSubType_Single)
                        {

                            // Example: code 6 selects index 1, "R". Any other code, including the
                            // default 0, falls back to index 0.
                            if (metrology.Led1OutputEnergyType == 3)
                            {
                                cbLEDConfigure.SelectedIndex = 0;
                            }
                            else if (metrology.Led1OutputEnergyType == 6)
                            {
                                cbLEDConfigure.SelectedIndex = 1;
                            }
                            else
                            {
                                cbLEDConfigure.SelectedIndex = 0;
                            }

                        }
                        else {
                            // The code is used directly as the list index, so codes 0 to 12 cover
                            // the 13 entries. A larger code makes SelectedIndex throw
                            // ArgumentOutOfRangeException, which is caught below.
                            cbLEDConfigure.SelectedIndex = metrology.Led1OutputEnergyType;
                         }


                      
                    }

                    if (ck_ElectricalOutputEnergyType.Checked)
                    {
                        cbElecConfigure.SelectedIndex = metrology.ElectricalOutputEnergyType;
                    }

                    if (ck_MeterConstant.Checked)
                    {
                        // The number is set through Text, which selects the matching entry; for
                        // example, 1000 selects the second item.
                        cbConstant.Text = metrology.MeterConstant.ToString();
                    }

                    if (ck_ActiveAacMode.Checked)
                    {
                        cbActiveMode.SelectedIndex = metrology.ActiveAacMode;
                    }

                    if (ck_ConstantTimeOut.Checked)
                    {
                        // The control accepts 1 to 2880. A value outside that range throws and is
                        // reported below.
                        numericConstantTimeOut.Value = metrology.ConstantTimeOut;
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception stops the rows after it from loading.
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Exit does not close the form itself. It calls the onDelagateClose delegate from the base
        /// form, if one is set.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if(this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// FillMetrology runs before the check test, so the object's flags are updated even when
        /// nothing is sent.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                if (metrology != null)
                {
                    FillMetrology();

                    if (ck_Led1OutputEnergyType.Checked || ck_ElectricalOutputEnergyType.Checked || ck_MeterConstant.Checked || ck_ActiveAacMode.Checked
                        || ck_ConstantTimeOut.Checked)
                    {
                        if (metrology.SetAllConfigure(dlmsoper))
                        {
                            ShowStatusText(Const.S_Set + this.gb_Metrology.Text.ToLower() + " " + Const.S_Succ,en_state.en_normal);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

        /// <summary>
        /// Reverse of LoadMetrologyValue. Each value is stored only when its row is checked;
        /// otherwise the object keeps its previous value.
        /// </summary>
        private void FillMetrology()
        {
            if (metrology != null)
            {
                metrology.bLed1OutputEnergyType = ck_Led1OutputEnergyType.Checked;
                metrology.bElectricalOutputEnergyType = ck_ElectricalOutputEnergyType.Checked;
                metrology.bMeterConstant = ck_MeterConstant.Checked;
                metrology.bActiveAacMode = ck_ActiveAacMode.Checked;
                metrology.bConstantTimeOut = ck_ConstantTimeOut.Checked;


                if (ck_Led1OutputEnergyType.Checked)
                {
                    if (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.MeterSubType_Single)
                    {
                        // Example: index 0 stores 3 and index 1 stores 6. With no selection, -1
                        // cast to byte is 255, which matches neither, so the code is unchanged.
                        if ((byte)cbLEDConfigure.SelectedIndex == 0)
                        {
                            metrology.Led1OutputEnergyType = 3;
                        }
                        else if ((byte)cbLEDConfigure.SelectedIndex == 1)
                        {
                            metrology.Led1OutputEnergyType = 6;
                        }
                    }
                    else if (cbLEDConfigure.SelectedIndex >= 0)
                    {
                        metrology.Led1OutputEnergyType = (byte)(cbLEDConfigure.SelectedIndex);
                    }
                }

                if (ck_ElectricalOutputEnergyType.Checked)
                {
                    metrology.ElectricalOutputEnergyType = (byte)cbElecConfigure.SelectedIndex;
                }

                if (ck_MeterConstant.Checked)
                {
                    // The list entries 500 to 4000 fit in UInt16. Empty text makes
                    // Convert.ToUInt16 throw FormatException, which the Set or Leave handler
                    // reports.
                    metrology.MeterConstant = Convert.ToUInt16(cbConstant.Text);
                }

                if (ck_ActiveAacMode.Checked && cbActiveMode.SelectedIndex >= 0)
                {
                    metrology.ActiveAacMode = (byte)cbActiveMode.SelectedIndex;
                }

                if (ck_ConstantTimeOut.Checked)
                {
                    // The decimal is cast to UInt16; the control's range of 1 to 2880 always fits.
                    metrology.ConstantTimeOut = (UInt16)numericConstantTimeOut.Value;
                }
            }
        }

        /// <summary>
        /// Storing the selections when focus leaves keeps them in the shared object after the form
        /// is left.
        /// </summary>
        private void MetrologyForm_Leave(object sender, EventArgs e)
        {
            try
            {
                FillMetrology();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        #endregion

        #region DESIGNER

        /// <summary>
        /// components owns toolTip1, so it is disposed here along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 13-entry lists set here define the meaning of the stored codes by position. The
        /// electrical-output row starts hidden for all meter types, and the timeout box is
        /// read-only, so its value changes only through the spinner.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.btn_exit = new Button();
            this.btn_read = new Button();
            this.btn_Set = new Button();
            this.numericConstantTimeOut = new NumericUpDown();
            this.cbActiveMode = new ComboBox();
            this.cbConstant = new ComboBox();
            this.cbLEDConfigure = new ComboBox();
            this.cbElecConfigure = new ComboBox();
            this.toolTip1 = new ToolTip(this.components);
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.gb_Metrology = new GroupBox();
            this.ck_ConstantTimeOut = new CheckBox();
            this.ck_ActiveAacMode = new CheckBox();
            this.ck_MeterConstant = new CheckBox();
            this.ck_ElectricalOutputEnergyType = new CheckBox();
            this.ck_Led1OutputEnergyType = new CheckBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.numericConstantTimeOut)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_Metrology.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(633, 46);
            this.panel1.TabIndex = 0;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new Point(513, 4);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(111, 38);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = AnchorStyles.Right;
            this.btn_read.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new Point(265, 4);
            this.btn_read.Margin = new Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new Size(111, 38);
            this.btn_read.TabIndex = 3;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = AnchorStyles.Right;
            this.btn_Set.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new Point(389, 4);
            this.btn_Set.Margin = new Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new Size(111, 38);
            this.btn_Set.TabIndex = 4;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            // 
            // numericConstantTimeOut
            // 
            this.numericConstantTimeOut.BackColor = SystemColors.Window;
            this.numericConstantTimeOut.Location = new Point(267, 267);
            this.numericConstantTimeOut.Margin = new Padding(3, 4, 3, 4);
            this.numericConstantTimeOut.Maximum = 2880;
            this.numericConstantTimeOut.Minimum = 1;
            this.numericConstantTimeOut.Name = "numericConstantTimeOut";
            this.numericConstantTimeOut.ReadOnly = true;
            this.numericConstantTimeOut.Size = new Size(210, 22);
            this.numericConstantTimeOut.TabIndex = 30;
            this.toolTip1.SetToolTip(this.numericConstantTimeOut, "If the meter constant is changed and after this timeout, the constant will return to default value.");
            this.numericConstantTimeOut.Value = 1;
            // 
            // cbActiveMode
            // 
            this.cbActiveMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbActiveMode.FormattingEnabled = true;
            this.cbActiveMode.Items.AddRange(new object[] {
            "A = |+A| + |-A|",
            "A = |+A| - |-A|"});
            this.cbActiveMode.Location = new Point(267, 195);
            this.cbActiveMode.Margin = new Padding(3, 4, 3, 4);
            this.cbActiveMode.Name = "cbActiveMode";
            this.cbActiveMode.Size = new Size(209, 24);
            this.cbActiveMode.TabIndex = 26;
            // 
            // cbConstant
            // 
            this.cbConstant.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbConstant.FormattingEnabled = true;
            this.cbConstant.Items.AddRange(new object[] {
            "500",
            "1000",
            "2000",
            "4000"});
            this.cbConstant.Location = new Point(267, 123);
            this.cbConstant.Margin = new Padding(3, 4, 3, 4);
            this.cbConstant.Name = "cbConstant";
            this.cbConstant.Size = new Size(209, 24);
            this.cbConstant.TabIndex = 23;
            // 
            // cbLEDConfigure
            // 
            this.cbLEDConfigure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLEDConfigure.FormattingEnabled = true;
            this.cbLEDConfigure.Items.AddRange(new object[] {
            "S",
            "+S",
            "-S",
            "A",
            "+A",
            "-A",
            "R",
            "+R",
            "-R",
            "R1",
            "R2",
            "R3",
            "R4"});
            this.cbLEDConfigure.Location = new Point(267, 51);
            this.cbLEDConfigure.Margin = new Padding(3, 4, 3, 4);
            this.cbLEDConfigure.Name = "cbLEDConfigure";
            this.cbLEDConfigure.Size = new Size(209, 24);
            this.cbLEDConfigure.TabIndex = 21;
            // 
            // cbElecConfigure
            // 
            this.cbElecConfigure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbElecConfigure.FormattingEnabled = true;
            this.cbElecConfigure.Items.AddRange(new object[] {
            "S",
            "+S",
            "-S",
            "A",
            "+A",
            "-A",
            "R",
            "+R",
            "-R",
            "R1",
            "R2",
            "R3",
            "R4"});
            this.cbElecConfigure.Location = new Point(267, 105);
            this.cbElecConfigure.Margin = new Padding(3, 4, 3, 4);
            this.cbElecConfigure.Name = "cbElecConfigure";
            this.cbElecConfigure.Size = new Size(209, 24);
            this.cbElecConfigure.TabIndex = 24;
            this.cbElecConfigure.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(633, 519);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.gb_Metrology);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(625, 490);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Metrology Parameter";
            // 
            // gb_Metrology
            // 
            this.gb_Metrology.Anchor = AnchorStyles.None;
            this.gb_Metrology.Controls.Add(this.ck_ConstantTimeOut);
            this.gb_Metrology.Controls.Add(this.ck_ActiveAacMode);
            this.gb_Metrology.Controls.Add(this.ck_MeterConstant);
            this.gb_Metrology.Controls.Add(this.ck_ElectricalOutputEnergyType);
            this.gb_Metrology.Controls.Add(this.ck_Led1OutputEnergyType);
            this.gb_Metrology.Controls.Add(this.numericConstantTimeOut);
            this.gb_Metrology.Controls.Add(this.cbElecConfigure);
            this.gb_Metrology.Controls.Add(this.cbLEDConfigure);
            this.gb_Metrology.Controls.Add(this.cbActiveMode);
            this.gb_Metrology.Controls.Add(this.cbConstant);
            this.gb_Metrology.Location = new Point(48, 64);
            this.gb_Metrology.Name = "gb_Metrology";
            this.gb_Metrology.Size = new Size(517, 337);
            this.gb_Metrology.TabIndex = 31;
            this.gb_Metrology.TabStop = false;
            this.gb_Metrology.Text = "Metrology parameter";
            // 
            // ck_ConstantTimeOut
            // 
            this.ck_ConstantTimeOut.AutoSize = true;
            this.ck_ConstantTimeOut.Location = new Point(40, 269);
            this.ck_ConstantTimeOut.Name = "ck_ConstantTimeOut";
            this.ck_ConstantTimeOut.Size = new Size(215, 20);
            this.ck_ConstantTimeOut.TabIndex = 35;
            this.ck_ConstantTimeOut.Text = "Constant configure timeout(min):";
            this.ck_ConstantTimeOut.UseVisualStyleBackColor = true;
            // 
            // ck_ActiveAacMode
            // 
            this.ck_ActiveAacMode.AutoSize = true;
            this.ck_ActiveAacMode.Location = new Point(40, 197);
            this.ck_ActiveAacMode.Name = "ck_ActiveAacMode";
            this.ck_ActiveAacMode.Size = new Size(226, 20);
            this.ck_ActiveAacMode.TabIndex = 34;
            this.ck_ActiveAacMode.Text = "Active energy accumulation mode:";
            this.ck_ActiveAacMode.UseVisualStyleBackColor = true;
            // 
            // ck_MeterConstant
            // 
            this.ck_MeterConstant.AutoSize = true;
            this.ck_MeterConstant.Location = new Point(40, 125);
            this.ck_MeterConstant.Name = "ck_MeterConstant";
            this.ck_MeterConstant.Size = new Size(118, 20);
            this.ck_MeterConstant.TabIndex = 33;
            this.ck_MeterConstant.Text = "Meter constant:";
            this.ck_MeterConstant.UseVisualStyleBackColor = true;
            // 
            // ck_ElectricalOutputEnergyType
            // 
            this.ck_ElectricalOutputEnergyType.AutoSize = true;
            this.ck_ElectricalOutputEnergyType.Location = new Point(40, 107);
            this.ck_ElectricalOutputEnergyType.Name = "ck_ElectricalOutputEnergyType";
            this.ck_ElectricalOutputEnergyType.Size = new Size(197, 20);
            this.ck_ElectricalOutputEnergyType.TabIndex = 32;
            this.ck_ElectricalOutputEnergyType.Text = "Electrical output energy type:";
            this.ck_ElectricalOutputEnergyType.UseVisualStyleBackColor = true;
            this.ck_ElectricalOutputEnergyType.Visible = false;
            // 
            // ck_Led1OutputEnergyType
            // 
            this.ck_Led1OutputEnergyType.AutoSize = true;
            this.ck_Led1OutputEnergyType.Location = new Point(40, 53);
            this.ck_Led1OutputEnergyType.Name = "ck_Led1OutputEnergyType";
            this.ck_Led1OutputEnergyType.Size = new Size(175, 20);
            this.ck_Led1OutputEnergyType.TabIndex = 31;
            this.ck_Led1OutputEnergyType.Text = "LED1 output energy type:";
            this.ck_Led1OutputEnergyType.UseVisualStyleBackColor = true;
            // 
            // MetrologyForm
            // 
            this.ClientSize = new Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MetrologyForm";
            this.Load += new EventHandler(this.MetrologyForm_Load);
            this.Leave += new EventHandler(this.MetrologyForm_Leave);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.numericConstantTimeOut)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_Metrology.ResumeLayout(false);
            this.gb_Metrology.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
