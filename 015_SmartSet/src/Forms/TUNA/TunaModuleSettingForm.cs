/*
 * Reads and writes four settings of a communication module over a DLMS connection: a meter ID, a
 * data update interval, an RF power level and an RF RSSI level. Each setting has a DataItem field
 * holding its logical name, and each Read or Set button has a click handler that brackets the work
 * with Global.Start and Global.End and turns any exception into an error status line. The handlers
 * call a worker method that uses the shared dlmsOper and reports the outcome through
 * ShowStatusText. The base form's Read and Set buttons run the single-setting handlers one after
 * another. Without a DLMSOperator, every worker method returns without touching the device.
 */
namespace SmartSet.Forms.TUNA
{
    using Melsazo.DLMS;
    using SmartSet.Common.Forms;
    using SmartSet.Forms.Read;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Places its controls into the base form's tabPage1 and hooks the base btn_read and btn_Set
    /// buttons, so it depends on TabPageForm supplying those members.
    /// </summary>
    public class TunaModuleSettingForm : TabPageForm
    {
        /// <summary>
        /// Serves both ReadRFPower and SetRFPower; the value exchanged is the item's position in
        /// cb_RFPower, not the dBm figure in the item text.
        /// </summary>
        private DataItem rFPower = new DataItem("RF power", "0.0.96.50.7.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// Works like rFPower, but against the positions in cb_RFRssi.
        /// </summary>
        private DataItem rFRssi = new DataItem("RF rssi", "0.0.96.50.8.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// This form only writes this item, sending the raw text of tb_SetMeterIDtoihd.
        /// </summary>
        private DataItem setMeterIDtoihd = new DataItem("SetMeterIDtoihd", "1.0.96.1.0.255", 3, 2, RegisterType.VisibleString, "--");
        /// <summary>
        /// Despite its name, this item also backs ReadTimeInterval.
        /// </summary>
        private DataItem setTimeInterval = new DataItem("Set time interval of updating data to ihd", "0.0.96.50.6.255", 3, 2, RegisterType.Undefined, "--");
        private IContainer components = null;
        /// <summary>
        /// The parameterless constructor leaves this null; each worker method then does nothing,
        /// and shows no status message either.
        /// </summary>
        private BLL.DLMSOperator dlmsOper = null;
        private System.Windows.Forms.GroupBox gb_CommModuleSettings;
        private System.Windows.Forms.TextBox tb_SetMeterIDtoihd;
        private System.Windows.Forms.Label lab_SetMeterIDtoihd;
        protected System.Windows.Forms.Button btn_SetMeterIDtoihd;
        private System.Windows.Forms.ComboBox cb_RFRssi;
        protected System.Windows.Forms.Button btn_ReadRFRssi;
        protected System.Windows.Forms.Button btn_SetRFRssi;
        private System.Windows.Forms.Label lab_RFRssi;
        private System.Windows.Forms.ComboBox cb_RFPower;
        protected System.Windows.Forms.Button btn_ReadRFPower;
        protected System.Windows.Forms.Button btn_SetRFPower;
        private System.Windows.Forms.Label lab_RFPower;
        protected System.Windows.Forms.Button btn_SetTimeInterval;
        private System.Windows.Forms.TextBox tb_SetTimeInterval;
        private System.Windows.Forms.Label lab_SetTimeInterval;
        protected System.Windows.Forms.Button btn_ReadTimeInterval;

        /// <summary>
        /// With this constructor no device call is made, because dlmsOper stays null.
        /// </summary>
        public TunaModuleSettingForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The given operator carries every read and write made from this page.
        /// </summary>
        public TunaModuleSettingForm(BLL.DLMSOperator dlms)
        {
            this.InitializeComponent();
            this.dlmsOper = dlms;
        }

        /// <summary>
        /// An empty meter ID gets a dialog and focus on the box instead of a write. Global.End sits
        /// in finally so it always pairs with Global.Start, even when the write throws.
        /// </summary>
        private void btn_SetMeterIDtoihd_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (string.IsNullOrEmpty(this.tb_SetMeterIDtoihd.Text))
                {
                    DialogForm.Msg("Please enter Meter ID to ihd");
                    this.tb_SetMeterIDtoihd.Focus();
                }
                else
                {
                    this.SetMeterIDtoihd();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Sends the text as typed, and the label text names the setting in the status message.
        /// </summary>
        private void SetMeterIDtoihd()
        {
            if (this.dlmsOper != null)
            {
                if (this.setMeterIDtoihd.Set(this.dlmsOper, this.tb_SetMeterIDtoihd.Text, false))
                {
                    base.ShowStatusText(this.lab_SetMeterIDtoihd.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(this.lab_SetMeterIDtoihd.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same guard as the meter ID: empty text shows a dialog naming the field from its label
        /// and sends nothing.
        /// </summary>
        private void btn_SetTimeInterval_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (string.IsNullOrEmpty(this.tb_SetTimeInterval.Text))
                {
                    DialogForm.Msg("Please enter " + this.lab_SetTimeInterval.Text);
                    this.tb_SetTimeInterval.Focus();
                }
                else
                {
                    this.SetTimeInterval();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// The interval goes out as the raw text-box string, and no range check or number parsing
        /// happens here.
        /// </summary>
        private void SetTimeInterval()
        {
            if (this.dlmsOper != null)
            {
                if (this.setTimeInterval.Set(this.dlmsOper, this.tb_SetTimeInterval.Text, false))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_SetTimeInterval.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_SetTimeInterval.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        private void btn_ReadRFPower_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadRFPower();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Maps the device value to a list position. Result "2" passes the first-digit test,
        /// converts to byte 2 and selects "(2)10dBm". Result "9" converts but lies past the five
        /// items, so the selection is cleared and "9" shows as free text, still reported as a
        /// success. "3.5" or "300" pass the first-character test but make Convert.ToByte throw,
        /// which the click handler reports as an error. An empty result, or one not starting with a
        /// digit, is copied into the box and reported as a failed read.
        /// </summary>
        private void ReadRFPower()
        {
            if (this.dlmsOper != null)
            {
                this.rFPower.Read(this.dlmsOper, true);
                if (!string.IsNullOrEmpty(this.rFPower.Result) && char.IsDigit(this.rFPower.Result, 0))
                {
                    byte index = Convert.ToByte(this.rFPower.Result);
                    if (index < this.cb_RFPower.Items.Count)
                    {
                        this.cb_RFPower.SelectedIndex = index;
                    }
                    else
                    {
                        this.cb_RFPower.SelectedIndex = -1;
                        this.cb_RFPower.Text = this.rFPower.Result;
                    }
                    base.ShowStatusText(Const.S_Read + this.lab_RFPower.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.cb_RFPower.SelectedIndex = -1;
                    this.cb_RFPower.Text = this.rFPower.Result;
                    base.ShowStatusText(Const.S_Read + this.lab_RFPower.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        private void btn_SetRFPower_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckRFPowerValid())
                {
                    this.SetRFPower();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Sends SelectedIndex as the value; CheckRFPowerValid has already ruled out -1.
        /// </summary>
        private void SetRFPower()
        {
            if (this.dlmsOper != null)
            {
                if (this.rFPower.Set(this.dlmsOper, this.cb_RFPower.SelectedIndex, false))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_RFPower.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_RFPower.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Text typed into the combo without picking an item leaves SelectedIndex at -1, so it is
        /// refused here.
        /// </summary>
        private bool CheckRFPowerValid()
        {
            if (this.cb_RFPower.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_RFPower.Text);
                this.cb_RFPower.Focus();
                return false;
            }
            return true;
        }

        private void btn_ReadRFRssi_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadRFRssi();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same mapping as ReadRFPower, against the RSSI list: "1" selects "(1)-90dBm", a number
        /// past the list shows as plain text, and a result not starting with a digit is shown and
        /// reported as failed.
        /// </summary>
        private void ReadRFRssi()
        {
            if (this.dlmsOper != null)
            {
                this.rFRssi.Read(this.dlmsOper, true);
                if (!string.IsNullOrEmpty(this.rFRssi.Result) && char.IsDigit(this.rFRssi.Result, 0))
                {
                    byte index = Convert.ToByte(this.rFRssi.Result);
                    if (index < this.cb_RFRssi.Items.Count)
                    {
                        this.cb_RFRssi.SelectedIndex = index;
                    }
                    else
                    {
                        this.cb_RFRssi.SelectedIndex = -1;
                        this.cb_RFRssi.Text = this.rFRssi.Result;
                    }
                    base.ShowStatusText(Const.S_Read + this.lab_RFRssi.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.cb_RFRssi.SelectedIndex = -1;
                    this.cb_RFRssi.Text = this.rFRssi.Result;
                    base.ShowStatusText(Const.S_Read + this.lab_RFRssi.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        private void btn_SetRFRssi_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (this.CheckRFRssiValid())
                {
                    this.SetRFRssi();
                }
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// The chosen position in cb_RFRssi, from 0 to 4, is the value written.
        /// </summary>
        private void SetRFRssi()
        {
            if (this.dlmsOper != null)
            {
                if (this.rFRssi.Set(this.dlmsOper, this.cb_RFRssi.SelectedIndex, false))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_RFRssi.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_RFRssi.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Blocks the write until an item from the list is selected.
        /// </summary>
        private bool CheckRFRssiValid()
        {
            if (this.cb_RFRssi.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_RFRssi.Text);
                this.cb_RFRssi.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both text boxes are wired to this handler in InitializeComponent, so interval and meter
        /// ID keystrokes go through the same Global.CheckNumber call.
        /// </summary>
        private void tb_SetMeterIDtoihd_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Sets the starting choices to power index 4 ("(4)17dBm") and RSSI index 1 ("(1)-90dBm").
        /// The count checks avoid an out-of-range index if the item lists get shorter.
        /// </summary>
        private void TunaModuleSettingForm_Load(object sender, EventArgs e)
        {
            if (this.cb_RFPower.Items.Count > 4)
            {
                this.cb_RFPower.SelectedIndex = 4;
            }
            if (this.cb_RFRssi.Items.Count > 1)
            {
                this.cb_RFRssi.SelectedIndex = 1;
            }
        }

        private void btn_ReadTimeInterval_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                this.ReadTimeInterval();
            }
            catch (Exception exception)
            {
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Accepts any result that starts with a digit and copies the whole string into the text
        /// box. On failure the box keeps its previous content, unlike the RF reads, which overwrite
        /// their combo text.
        /// </summary>
        private void ReadTimeInterval()
        {
            if (this.dlmsOper != null)
            {
                this.setTimeInterval.Read(this.dlmsOper, false);
                if (!string.IsNullOrEmpty(this.setTimeInterval.Result) && char.IsDigit(this.setTimeInterval.Result, 0))
                {
                    base.ShowStatusText(Const.S_Read + this.lab_SetTimeInterval.Text + " " + Const.S_Succ);
                    this.tb_SetTimeInterval.Text = this.setTimeInterval.Result;
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_SetTimeInterval.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Passes the base Read button on as sender, so each handler's cast to Button still holds
        /// and each runs its own Start and End pair. Every handler catches its own exceptions, so a
        /// failed read does not stop the later ones, and each reports its status in turn.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            this.btn_ReadTimeInterval_Click(sender, e);
            this.btn_ReadRFPower_Click(sender, e);
            this.btn_ReadRFRssi_Click(sender, e);
        }

        /// <summary>
        /// Writes in this order: meter ID, interval, power, RSSI. The meter ID box is hidden and
        /// starts as "0", so that value passes the empty check and is sent. An empty or unselected
        /// field raises its own dialog, and only that write is skipped.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            this.btn_SetMeterIDtoihd_Click(sender, e);
            this.btn_SetTimeInterval_Click(sender, e);
            this.btn_SetRFPower_Click(sender, e);
            this.btn_SetRFRssi_Click(sender, e);
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base form release
        /// everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box of labels, inputs and buttons inside the base tabPage1, attaches
        /// each button's click handler, hooks the base Read and Set buttons and the Load event, and
        /// fills both combo lists in the order that the index mapping above depends on. Layout is
        /// suspended on the base panel, tab control, tab page and group box while controls are
        /// added, then resumed in the same set so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_CommModuleSettings = new GroupBox();
            this.btn_SetRFRssi = new Button();
            this.btn_SetRFPower = new Button();
            this.btn_SetTimeInterval = new Button();
            this.btn_ReadTimeInterval = new Button();
            this.btn_ReadRFRssi = new Button();
            this.btn_ReadRFPower = new Button();
            this.btn_SetMeterIDtoihd = new Button();
            this.cb_RFRssi = new ComboBox();
            this.cb_RFPower = new ComboBox();
            this.tb_SetTimeInterval = new TextBox();
            this.tb_SetMeterIDtoihd = new TextBox();
            this.lab_RFRssi = new Label();
            this.lab_RFPower = new Label();
            this.lab_SetTimeInterval = new Label();
            this.lab_SetMeterIDtoihd = new Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_CommModuleSettings.SuspendLayout();
            base.SuspendLayout();
            base.btn_read.Click += new EventHandler(this.btn_read_Click);
            base.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.tabPage1.Controls.Add(this.gb_CommModuleSettings);
            this.tabPage1.Text = "Communication Module Settings";
            this.gb_CommModuleSettings.Anchor = AnchorStyles.None;
            this.gb_CommModuleSettings.Controls.Add(this.btn_SetRFRssi);
            this.gb_CommModuleSettings.Controls.Add(this.btn_SetRFPower);
            this.gb_CommModuleSettings.Controls.Add(this.btn_SetTimeInterval);
            this.gb_CommModuleSettings.Controls.Add(this.btn_ReadTimeInterval);
            this.gb_CommModuleSettings.Controls.Add(this.btn_ReadRFRssi);
            this.gb_CommModuleSettings.Controls.Add(this.btn_ReadRFPower);
            this.gb_CommModuleSettings.Controls.Add(this.btn_SetMeterIDtoihd);
            this.gb_CommModuleSettings.Controls.Add(this.cb_RFRssi);
            this.gb_CommModuleSettings.Controls.Add(this.cb_RFPower);
            this.gb_CommModuleSettings.Controls.Add(this.tb_SetTimeInterval);
            this.gb_CommModuleSettings.Controls.Add(this.tb_SetMeterIDtoihd);
            this.gb_CommModuleSettings.Controls.Add(this.lab_RFRssi);
            this.gb_CommModuleSettings.Controls.Add(this.lab_RFPower);
            this.gb_CommModuleSettings.Controls.Add(this.lab_SetTimeInterval);
            this.gb_CommModuleSettings.Controls.Add(this.lab_SetMeterIDtoihd);
            this.gb_CommModuleSettings.Location = new Point(0x31, 0x4f);
            this.gb_CommModuleSettings.Name = "gb_CommModuleSettings";
            this.gb_CommModuleSettings.Size = new Size(0x220, 0x148);
            this.gb_CommModuleSettings.TabIndex = 0;
            this.gb_CommModuleSettings.TabStop = false;
            this.gb_CommModuleSettings.Text = "Communication module settings";
            this.btn_SetRFRssi.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetRFRssi.ForeColor = SystemColors.ControlText;
            this.btn_SetRFRssi.Location = new Point(460, 0x103);
            this.btn_SetRFRssi.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetRFRssi.Name = "btn_SetRFRssi";
            this.btn_SetRFRssi.Size = new Size(0x35, 0x1a);
            this.btn_SetRFRssi.TabIndex = 0x22;
            this.btn_SetRFRssi.Text = "Set";
            this.btn_SetRFRssi.UseVisualStyleBackColor = true;
            this.btn_SetRFRssi.Click += new EventHandler(this.btn_SetRFRssi_Click);
            this.btn_SetRFPower.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetRFPower.ForeColor = SystemColors.ControlText;
            this.btn_SetRFPower.Location = new Point(460, 0xbc);
            this.btn_SetRFPower.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetRFPower.Name = "btn_SetRFPower";
            this.btn_SetRFPower.Size = new Size(0x35, 0x1a);
            this.btn_SetRFPower.TabIndex = 30;
            this.btn_SetRFPower.Text = "Set";
            this.btn_SetRFPower.UseVisualStyleBackColor = true;
            this.btn_SetRFPower.Click += new EventHandler(this.btn_SetRFPower_Click);
            this.btn_SetTimeInterval.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetTimeInterval.ForeColor = SystemColors.ControlText;
            this.btn_SetTimeInterval.Location = new Point(460, 0x76);
            this.btn_SetTimeInterval.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTimeInterval.Name = "btn_SetTimeInterval";
            this.btn_SetTimeInterval.Size = new Size(0x35, 0x1a);
            this.btn_SetTimeInterval.TabIndex = 0x1a;
            this.btn_SetTimeInterval.Text = "Set";
            this.btn_SetTimeInterval.UseVisualStyleBackColor = true;
            this.btn_SetTimeInterval.Click += new EventHandler(this.btn_SetTimeInterval_Click);
            this.btn_ReadTimeInterval.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadTimeInterval.ForeColor = SystemColors.ControlText;
            this.btn_ReadTimeInterval.Location = new Point(0x191, 0x76);
            this.btn_ReadTimeInterval.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTimeInterval.Name = "btn_ReadTimeInterval";
            this.btn_ReadTimeInterval.Size = new Size(0x35, 0x1a);
            this.btn_ReadTimeInterval.TabIndex = 0x24;
            this.btn_ReadTimeInterval.Text = "Read";
            this.btn_ReadTimeInterval.UseVisualStyleBackColor = true;
            this.btn_ReadTimeInterval.Click += new EventHandler(this.btn_ReadTimeInterval_Click);
            this.btn_ReadRFRssi.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadRFRssi.ForeColor = SystemColors.ControlText;
            this.btn_ReadRFRssi.Location = new Point(0x191, 0x103);
            this.btn_ReadRFRssi.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRFRssi.Name = "btn_ReadRFRssi";
            this.btn_ReadRFRssi.Size = new Size(0x35, 0x1a);
            this.btn_ReadRFRssi.TabIndex = 0x21;
            this.btn_ReadRFRssi.Text = "Read";
            this.btn_ReadRFRssi.UseVisualStyleBackColor = true;
            this.btn_ReadRFRssi.Click += new EventHandler(this.btn_ReadRFRssi_Click);
            this.btn_ReadRFPower.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadRFPower.ForeColor = SystemColors.ControlText;
            this.btn_ReadRFPower.Location = new Point(0x191, 0xbc);
            this.btn_ReadRFPower.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRFPower.Name = "btn_ReadRFPower";
            this.btn_ReadRFPower.Size = new Size(0x35, 0x1a);
            this.btn_ReadRFPower.TabIndex = 0x1d;
            this.btn_ReadRFPower.Text = "Read";
            this.btn_ReadRFPower.UseVisualStyleBackColor = true;
            this.btn_ReadRFPower.Click += new EventHandler(this.btn_ReadRFPower_Click);
            this.btn_SetMeterIDtoihd.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_SetMeterIDtoihd.ForeColor = SystemColors.ControlText;
            this.btn_SetMeterIDtoihd.Location = new Point(0x191, 0x31);
            this.btn_SetMeterIDtoihd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMeterIDtoihd.Name = "btn_SetMeterIDtoihd";
            this.btn_SetMeterIDtoihd.Size = new Size(0x35, 0x1a);
            this.btn_SetMeterIDtoihd.TabIndex = 0x16;
            this.btn_SetMeterIDtoihd.Text = "Set";
            this.btn_SetMeterIDtoihd.UseVisualStyleBackColor = true;
            this.btn_SetMeterIDtoihd.Click += new EventHandler(this.btn_SetMeterIDtoihd_Click);
            this.cb_RFRssi.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb_RFRssi.Items.AddRange(new object[] { "(0)-100dBm", "(1)-90dBm", "(2)-80dBm", "(3)-70dBm", "(4)-60dBm" });
            this.cb_RFRssi.Location = new Point(0x11f, 260);
            this.cb_RFRssi.Name = "cb_RFRssi";
            this.cb_RFRssi.Size = new Size(0x67, 0x18);
            this.cb_RFRssi.TabIndex = 0x23;
            this.cb_RFPower.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb_RFPower.Items.AddRange(new object[] { "(0)-1dBm", "(1)5dBm", "(2)10dBm", "(3)14dBm", "(4)17dBm" });
            this.cb_RFPower.Location = new Point(0x11f, 0xbd);
            this.cb_RFPower.Name = "cb_RFPower";
            this.cb_RFPower.Size = new Size(0x67, 0x18);
            this.cb_RFPower.TabIndex = 0x1f;
            this.tb_SetTimeInterval.Location = new Point(0x11f, 120);
            this.tb_SetTimeInterval.Name = "tb_SetTimeInterval";
            this.tb_SetTimeInterval.Size = new Size(0x67, 0x16);
            this.tb_SetTimeInterval.TabIndex = 0x18;
            this.tb_SetTimeInterval.KeyPress += new KeyPressEventHandler(this.tb_SetMeterIDtoihd_KeyPress);
            this.tb_SetMeterIDtoihd.Location = new Point(0x11f, 0x33);
            this.tb_SetMeterIDtoihd.Name = "tb_SetMeterIDtoihd";
            this.tb_SetMeterIDtoihd.Size = new Size(0x67, 0x16);
            this.tb_SetMeterIDtoihd.TabIndex = 1;
            this.tb_SetMeterIDtoihd.Text = "0";
            this.tb_SetMeterIDtoihd.Visible = false;
            this.tb_SetMeterIDtoihd.KeyPress += new KeyPressEventHandler(this.tb_SetMeterIDtoihd_KeyPress);
            this.lab_RFRssi.AutoSize = true;
            this.lab_RFRssi.Location = new Point(0x1f, 0x105);
            this.lab_RFRssi.Name = "lab_RFRssi";
            this.lab_RFRssi.Size = new Size(0x55, 0x10);
            this.lab_RFRssi.TabIndex = 0x20;
            this.lab_RFRssi.Text = "RF rssi(dBm)";
            this.lab_RFPower.AutoSize = true;
            this.lab_RFPower.Location = new Point(0x1f, 190);
            this.lab_RFPower.Name = "lab_RFPower";
            this.lab_RFPower.Size = new Size(0x62, 0x10);
            this.lab_RFPower.TabIndex = 0x1b;
            this.lab_RFPower.Text = "RF power(dBm)";
            this.lab_SetTimeInterval.AutoSize = true;
            this.lab_SetTimeInterval.Location = new Point(0x1f, 0x7b);
            this.lab_SetTimeInterval.Name = "lab_SetTimeInterval";
            this.lab_SetTimeInterval.Size = new Size(0xf5, 0x10);
            this.lab_SetTimeInterval.TabIndex = 0x17;
            this.lab_SetTimeInterval.Text = "Time interval of updating data to ihd (sec)";
            this.lab_SetMeterIDtoihd.AutoSize = true;
            this.lab_SetMeterIDtoihd.Location = new Point(0x1f, 0x33);
            this.lab_SetMeterIDtoihd.Name = "lab_SetMeterIDtoihd";
            this.lab_SetMeterIDtoihd.Size = new Size(0x75, 0x10);
            this.lab_SetMeterIDtoihd.TabIndex = 0;
            this.lab_SetMeterIDtoihd.Text = "Set meter ID to ihd";
            base.ClientSize = new Size(0x28a, 0x235);
            base.Name = "TunaModuleSettingForm";
            base.Load += new EventHandler(this.TunaModuleSettingForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_CommModuleSettings.ResumeLayout(false);
            this.gb_CommModuleSettings.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
