namespace SmartSet.Forms.ConnByRF
{
    partial class OptionDiscoverMeterParamForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionDiscoverMeterParamForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbUnregister = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbUnRegisterIntervalTime = new System.Windows.Forms.Label();
            this.txUnRegisterIntervalTime = new System.Windows.Forms.TextBox();
            this.txUnRegisterRetryTimes = new System.Windows.Forms.TextBox();
            this.lbUnRegisterRetryTimes = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txInPduOfResponseProbability = new System.Windows.Forms.TextBox();
            this.txDiscoverMeterResponseTimeout = new System.Windows.Forms.TextBox();
            this.lbDiscoverMeterResponseTimeout = new System.Windows.Forms.Label();
            this.txDiscoverMeterRetryTimes = new System.Windows.Forms.TextBox();
            this.lbDiscoverMeterRetryTimes = new System.Windows.Forms.Label();
            this.lbInPduOfResponseProbability = new System.Windows.Forms.Label();
            this.txInPduOfAllowedTimeSlots = new System.Windows.Forms.TextBox();
            this.lbInPduOfAllowedTimeSlots = new System.Windows.Forms.Label();
            this.ckAutoUnRegisterBeforeDiscover = new System.Windows.Forms.CheckBox();
            this.lbHdlcServerAddressSize = new System.Windows.Forms.Label();
            this.txDiscoverMeter_HdlcServerAddressSize = new System.Windows.Forms.TextBox();
            this.txDiscoverMeter_HdlcServerUpperMACAddress = new System.Windows.Forms.TextBox();
            this.lbHdlcServerUpperMACAddress = new System.Windows.Forms.Label();
            this.txDiscoverMeter_HdlcServerLowerMACAddress = new System.Windows.Forms.TextBox();
            this.lbHdlcServerLowerMACAddress = new System.Windows.Forms.Label();
            this.txDiscoverMeter_HdlcClientMACAddress = new System.Windows.Forms.TextBox();
            this.lbHdlcClientMACAddress = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txUnRegisterMeter_HdlcServerAddressSize = new System.Windows.Forms.TextBox();
            this.txUnRegisterMeter_HdlcServerUpperMACAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txUnRegisterMeter_HdlcServerLowerMACAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txUnRegisterMeter_HdlcClientMACAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbUnregister.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 272);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 46);
            this.panel1.TabIndex = 24;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Close.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.Location = new System.Drawing.Point(403, 4);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(111, 38);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Exit";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(280, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 2;
            this.btn_Set.Text = "OK";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbUnregister
            // 
            this.gbUnregister.Controls.Add(this.groupBox3);
            this.gbUnregister.Controls.Add(this.groupBox2);
            this.gbUnregister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUnregister.Location = new System.Drawing.Point(0, 0);
            this.gbUnregister.Name = "gbUnregister";
            this.gbUnregister.Size = new System.Drawing.Size(524, 272);
            this.gbUnregister.TabIndex = 25;
            this.gbUnregister.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txUnRegisterMeter_HdlcServerAddressSize);
            this.groupBox3.Controls.Add(this.txUnRegisterMeter_HdlcServerUpperMACAddress);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txUnRegisterMeter_HdlcServerLowerMACAddress);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txUnRegisterMeter_HdlcClientMACAddress);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.lbUnRegisterIntervalTime);
            this.groupBox3.Controls.Add(this.txUnRegisterIntervalTime);
            this.groupBox3.Controls.Add(this.txUnRegisterRetryTimes);
            this.groupBox3.Controls.Add(this.lbUnRegisterRetryTimes);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(3, 166);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(518, 105);
            this.groupBox3.TabIndex = 45;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "UnRegister Meter By Repeater Parameters";
            // 
            // lbUnRegisterIntervalTime
            // 
            this.lbUnRegisterIntervalTime.AutoSize = true;
            this.lbUnRegisterIntervalTime.Location = new System.Drawing.Point(82, 75);
            this.lbUnRegisterIntervalTime.Name = "lbUnRegisterIntervalTime";
            this.lbUnRegisterIntervalTime.Size = new System.Drawing.Size(107, 12);
            this.lbUnRegisterIntervalTime.TabIndex = 38;
            this.lbUnRegisterIntervalTime.Text = "Interval Time(ms)";
            // 
            // txUnRegisterIntervalTime
            // 
            this.txUnRegisterIntervalTime.Location = new System.Drawing.Point(192, 71);
            this.txUnRegisterIntervalTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterIntervalTime.MaxLength = 5;
            this.txUnRegisterIntervalTime.Name = "txUnRegisterIntervalTime";
            this.txUnRegisterIntervalTime.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterIntervalTime.TabIndex = 39;
            this.txUnRegisterIntervalTime.Text = "2000";
            this.txUnRegisterIntervalTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // txUnRegisterRetryTimes
            // 
            this.txUnRegisterRetryTimes.Location = new System.Drawing.Point(437, 71);
            this.txUnRegisterRetryTimes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterRetryTimes.MaxLength = 5;
            this.txUnRegisterRetryTimes.Name = "txUnRegisterRetryTimes";
            this.txUnRegisterRetryTimes.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterRetryTimes.TabIndex = 41;
            this.txUnRegisterRetryTimes.Text = "3";
            this.txUnRegisterRetryTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // lbUnRegisterRetryTimes
            // 
            this.lbUnRegisterRetryTimes.AutoSize = true;
            this.lbUnRegisterRetryTimes.Location = new System.Drawing.Point(350, 75);
            this.lbUnRegisterRetryTimes.Name = "lbUnRegisterRetryTimes";
            this.lbUnRegisterRetryTimes.Size = new System.Drawing.Size(83, 12);
            this.lbUnRegisterRetryTimes.TabIndex = 40;
            this.lbUnRegisterRetryTimes.Text = "Execute Times";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbHdlcServerAddressSize);
            this.groupBox2.Controls.Add(this.txDiscoverMeter_HdlcServerAddressSize);
            this.groupBox2.Controls.Add(this.txDiscoverMeter_HdlcServerUpperMACAddress);
            this.groupBox2.Controls.Add(this.lbHdlcServerUpperMACAddress);
            this.groupBox2.Controls.Add(this.txDiscoverMeter_HdlcServerLowerMACAddress);
            this.groupBox2.Controls.Add(this.lbHdlcServerLowerMACAddress);
            this.groupBox2.Controls.Add(this.txDiscoverMeter_HdlcClientMACAddress);
            this.groupBox2.Controls.Add(this.lbHdlcClientMACAddress);
            this.groupBox2.Controls.Add(this.txInPduOfResponseProbability);
            this.groupBox2.Controls.Add(this.txDiscoverMeterResponseTimeout);
            this.groupBox2.Controls.Add(this.lbDiscoverMeterResponseTimeout);
            this.groupBox2.Controls.Add(this.txDiscoverMeterRetryTimes);
            this.groupBox2.Controls.Add(this.lbDiscoverMeterRetryTimes);
            this.groupBox2.Controls.Add(this.lbInPduOfResponseProbability);
            this.groupBox2.Controls.Add(this.txInPduOfAllowedTimeSlots);
            this.groupBox2.Controls.Add(this.lbInPduOfAllowedTimeSlots);
            this.groupBox2.Controls.Add(this.ckAutoUnRegisterBeforeDiscover);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(3, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(518, 149);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Discover Meter By Repeater Parameters";
            // 
            // txInPduOfResponseProbability
            // 
            this.txInPduOfResponseProbability.Location = new System.Drawing.Point(192, 71);
            this.txInPduOfResponseProbability.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txInPduOfResponseProbability.MaxLength = 5;
            this.txInPduOfResponseProbability.Name = "txInPduOfResponseProbability";
            this.txInPduOfResponseProbability.Size = new System.Drawing.Size(67, 21);
            this.txInPduOfResponseProbability.TabIndex = 32;
            this.txInPduOfResponseProbability.Text = "100";
            this.txInPduOfResponseProbability.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // txDiscoverMeterResponseTimeout
            // 
            this.txDiscoverMeterResponseTimeout.Location = new System.Drawing.Point(192, 98);
            this.txDiscoverMeterResponseTimeout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txDiscoverMeterResponseTimeout.MaxLength = 5;
            this.txDiscoverMeterResponseTimeout.Name = "txDiscoverMeterResponseTimeout";
            this.txDiscoverMeterResponseTimeout.Size = new System.Drawing.Size(67, 21);
            this.txDiscoverMeterResponseTimeout.TabIndex = 20;
            this.txDiscoverMeterResponseTimeout.Text = "6000";
            this.txDiscoverMeterResponseTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // lbDiscoverMeterResponseTimeout
            // 
            this.lbDiscoverMeterResponseTimeout.AutoSize = true;
            this.lbDiscoverMeterResponseTimeout.Location = new System.Drawing.Point(4, 102);
            this.lbDiscoverMeterResponseTimeout.Name = "lbDiscoverMeterResponseTimeout";
            this.lbDiscoverMeterResponseTimeout.Size = new System.Drawing.Size(185, 12);
            this.lbDiscoverMeterResponseTimeout.TabIndex = 19;
            this.lbDiscoverMeterResponseTimeout.Text = "Response Timeout Per Times(ms)";
            // 
            // txDiscoverMeterRetryTimes
            // 
            this.txDiscoverMeterRetryTimes.Location = new System.Drawing.Point(437, 98);
            this.txDiscoverMeterRetryTimes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txDiscoverMeterRetryTimes.MaxLength = 5;
            this.txDiscoverMeterRetryTimes.Name = "txDiscoverMeterRetryTimes";
            this.txDiscoverMeterRetryTimes.Size = new System.Drawing.Size(67, 21);
            this.txDiscoverMeterRetryTimes.TabIndex = 22;
            this.txDiscoverMeterRetryTimes.Text = "5";
            this.txDiscoverMeterRetryTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // lbDiscoverMeterRetryTimes
            // 
            this.lbDiscoverMeterRetryTimes.AutoSize = true;
            this.lbDiscoverMeterRetryTimes.Location = new System.Drawing.Point(362, 102);
            this.lbDiscoverMeterRetryTimes.Name = "lbDiscoverMeterRetryTimes";
            this.lbDiscoverMeterRetryTimes.Size = new System.Drawing.Size(71, 12);
            this.lbDiscoverMeterRetryTimes.TabIndex = 21;
            this.lbDiscoverMeterRetryTimes.Text = "Retry Times";
            // 
            // lbInPduOfResponseProbability
            // 
            this.lbInPduOfResponseProbability.AutoSize = true;
            this.lbInPduOfResponseProbability.Location = new System.Drawing.Point(64, 75);
            this.lbInPduOfResponseProbability.Name = "lbInPduOfResponseProbability";
            this.lbInPduOfResponseProbability.Size = new System.Drawing.Size(125, 12);
            this.lbInPduOfResponseProbability.TabIndex = 31;
            this.lbInPduOfResponseProbability.Text = "Response Probability";
            // 
            // txInPduOfAllowedTimeSlots
            // 
            this.txInPduOfAllowedTimeSlots.Location = new System.Drawing.Point(437, 71);
            this.txInPduOfAllowedTimeSlots.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txInPduOfAllowedTimeSlots.MaxLength = 5;
            this.txInPduOfAllowedTimeSlots.Name = "txInPduOfAllowedTimeSlots";
            this.txInPduOfAllowedTimeSlots.Size = new System.Drawing.Size(67, 21);
            this.txInPduOfAllowedTimeSlots.TabIndex = 34;
            this.txInPduOfAllowedTimeSlots.Text = "20";
            this.txInPduOfAllowedTimeSlots.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // lbInPduOfAllowedTimeSlots
            // 
            this.lbInPduOfAllowedTimeSlots.AutoSize = true;
            this.lbInPduOfAllowedTimeSlots.Location = new System.Drawing.Point(320, 75);
            this.lbInPduOfAllowedTimeSlots.Name = "lbInPduOfAllowedTimeSlots";
            this.lbInPduOfAllowedTimeSlots.Size = new System.Drawing.Size(113, 12);
            this.lbInPduOfAllowedTimeSlots.TabIndex = 33;
            this.lbInPduOfAllowedTimeSlots.Text = "Allowed Time Slots";
            // 
            // ckAutoUnRegisterBeforeDiscover
            // 
            this.ckAutoUnRegisterBeforeDiscover.AutoSize = true;
            this.ckAutoUnRegisterBeforeDiscover.Location = new System.Drawing.Point(46, 125);
            this.ckAutoUnRegisterBeforeDiscover.Name = "ckAutoUnRegisterBeforeDiscover";
            this.ckAutoUnRegisterBeforeDiscover.Size = new System.Drawing.Size(210, 16);
            this.ckAutoUnRegisterBeforeDiscover.TabIndex = 35;
            this.ckAutoUnRegisterBeforeDiscover.Text = "Auto UnRegister Before Discover";
            this.ckAutoUnRegisterBeforeDiscover.UseVisualStyleBackColor = true;
            // 
            // lbHdlcServerAddressSize
            // 
            this.lbHdlcServerAddressSize.AutoSize = true;
            this.lbHdlcServerAddressSize.Location = new System.Drawing.Point(52, 22);
            this.lbHdlcServerAddressSize.Name = "lbHdlcServerAddressSize";
            this.lbHdlcServerAddressSize.Size = new System.Drawing.Size(137, 12);
            this.lbHdlcServerAddressSize.TabIndex = 36;
            this.lbHdlcServerAddressSize.Text = "HDLC ServerAddressSize";
            // 
            // txDiscoverMeter_HdlcServerAddressSize
            // 
            this.txDiscoverMeter_HdlcServerAddressSize.Location = new System.Drawing.Point(192, 18);
            this.txDiscoverMeter_HdlcServerAddressSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txDiscoverMeter_HdlcServerAddressSize.MaxLength = 5;
            this.txDiscoverMeter_HdlcServerAddressSize.Name = "txDiscoverMeter_HdlcServerAddressSize";
            this.txDiscoverMeter_HdlcServerAddressSize.Size = new System.Drawing.Size(67, 21);
            this.txDiscoverMeter_HdlcServerAddressSize.TabIndex = 37;
            this.txDiscoverMeter_HdlcServerAddressSize.Text = "2";
            this.txDiscoverMeter_HdlcServerAddressSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // txDiscoverMeter_HdlcServerUpperMACAddress
            // 
            this.txDiscoverMeter_HdlcServerUpperMACAddress.Location = new System.Drawing.Point(192, 45);
            this.txDiscoverMeter_HdlcServerUpperMACAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txDiscoverMeter_HdlcServerUpperMACAddress.MaxLength = 5;
            this.txDiscoverMeter_HdlcServerUpperMACAddress.Name = "txDiscoverMeter_HdlcServerUpperMACAddress";
            this.txDiscoverMeter_HdlcServerUpperMACAddress.Size = new System.Drawing.Size(67, 21);
            this.txDiscoverMeter_HdlcServerUpperMACAddress.TabIndex = 39;
            this.txDiscoverMeter_HdlcServerUpperMACAddress.Text = "1";
            this.txDiscoverMeter_HdlcServerUpperMACAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // lbHdlcServerUpperMACAddress
            // 
            this.lbHdlcServerUpperMACAddress.AutoSize = true;
            this.lbHdlcServerUpperMACAddress.Location = new System.Drawing.Point(22, 49);
            this.lbHdlcServerUpperMACAddress.Name = "lbHdlcServerUpperMACAddress";
            this.lbHdlcServerUpperMACAddress.Size = new System.Drawing.Size(167, 12);
            this.lbHdlcServerUpperMACAddress.TabIndex = 38;
            this.lbHdlcServerUpperMACAddress.Text = "HDLC Server UpperMACAddress";
            // 
            // txDiscoverMeter_HdlcServerLowerMACAddress
            // 
            this.txDiscoverMeter_HdlcServerLowerMACAddress.Location = new System.Drawing.Point(437, 45);
            this.txDiscoverMeter_HdlcServerLowerMACAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txDiscoverMeter_HdlcServerLowerMACAddress.MaxLength = 5;
            this.txDiscoverMeter_HdlcServerLowerMACAddress.Name = "txDiscoverMeter_HdlcServerLowerMACAddress";
            this.txDiscoverMeter_HdlcServerLowerMACAddress.Size = new System.Drawing.Size(67, 21);
            this.txDiscoverMeter_HdlcServerLowerMACAddress.TabIndex = 41;
            this.txDiscoverMeter_HdlcServerLowerMACAddress.Text = "16";
            this.txDiscoverMeter_HdlcServerLowerMACAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // lbHdlcServerLowerMACAddress
            // 
            this.lbHdlcServerLowerMACAddress.AutoSize = true;
            this.lbHdlcServerLowerMACAddress.Location = new System.Drawing.Point(266, 49);
            this.lbHdlcServerLowerMACAddress.Name = "lbHdlcServerLowerMACAddress";
            this.lbHdlcServerLowerMACAddress.Size = new System.Drawing.Size(167, 12);
            this.lbHdlcServerLowerMACAddress.TabIndex = 40;
            this.lbHdlcServerLowerMACAddress.Text = "HDLC Server LowerMACAddress";
            // 
            // txDiscoverMeter_HdlcClientMACAddress
            // 
            this.txDiscoverMeter_HdlcClientMACAddress.Location = new System.Drawing.Point(437, 18);
            this.txDiscoverMeter_HdlcClientMACAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txDiscoverMeter_HdlcClientMACAddress.MaxLength = 5;
            this.txDiscoverMeter_HdlcClientMACAddress.Name = "txDiscoverMeter_HdlcClientMACAddress";
            this.txDiscoverMeter_HdlcClientMACAddress.Size = new System.Drawing.Size(67, 21);
            this.txDiscoverMeter_HdlcClientMACAddress.TabIndex = 43;
            this.txDiscoverMeter_HdlcClientMACAddress.Text = "102";
            this.txDiscoverMeter_HdlcClientMACAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // lbHdlcClientMACAddress
            // 
            this.lbHdlcClientMACAddress.AutoSize = true;
            this.lbHdlcClientMACAddress.Location = new System.Drawing.Point(302, 22);
            this.lbHdlcClientMACAddress.Name = "lbHdlcClientMACAddress";
            this.lbHdlcClientMACAddress.Size = new System.Drawing.Size(131, 12);
            this.lbHdlcClientMACAddress.TabIndex = 42;
            this.lbHdlcClientMACAddress.Text = "HDLC ClientMACAddress";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 44;
            this.label1.Text = "HDLC ServerAddressSize";
            // 
            // txUnRegisterMeter_HdlcServerAddressSize
            // 
            this.txUnRegisterMeter_HdlcServerAddressSize.Location = new System.Drawing.Point(192, 17);
            this.txUnRegisterMeter_HdlcServerAddressSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterMeter_HdlcServerAddressSize.MaxLength = 5;
            this.txUnRegisterMeter_HdlcServerAddressSize.Name = "txUnRegisterMeter_HdlcServerAddressSize";
            this.txUnRegisterMeter_HdlcServerAddressSize.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterMeter_HdlcServerAddressSize.TabIndex = 45;
            this.txUnRegisterMeter_HdlcServerAddressSize.Text = "2";
            this.txUnRegisterMeter_HdlcServerAddressSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // txUnRegisterMeter_HdlcServerUpperMACAddress
            // 
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.Location = new System.Drawing.Point(192, 44);
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.MaxLength = 5;
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.Name = "txUnRegisterMeter_HdlcServerUpperMACAddress";
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.TabIndex = 47;
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.Text = "1";
            this.txUnRegisterMeter_HdlcServerUpperMACAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "HDLC Server UpperMACAddress";
            // 
            // txUnRegisterMeter_HdlcServerLowerMACAddress
            // 
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.Location = new System.Drawing.Point(437, 44);
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.MaxLength = 5;
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.Name = "txUnRegisterMeter_HdlcServerLowerMACAddress";
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.TabIndex = 49;
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.Text = "16";
            this.txUnRegisterMeter_HdlcServerLowerMACAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(266, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(167, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "HDLC Server LowerMACAddress";
            // 
            // txUnRegisterMeter_HdlcClientMACAddress
            // 
            this.txUnRegisterMeter_HdlcClientMACAddress.Location = new System.Drawing.Point(437, 17);
            this.txUnRegisterMeter_HdlcClientMACAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txUnRegisterMeter_HdlcClientMACAddress.MaxLength = 5;
            this.txUnRegisterMeter_HdlcClientMACAddress.Name = "txUnRegisterMeter_HdlcClientMACAddress";
            this.txUnRegisterMeter_HdlcClientMACAddress.Size = new System.Drawing.Size(67, 21);
            this.txUnRegisterMeter_HdlcClientMACAddress.TabIndex = 51;
            this.txUnRegisterMeter_HdlcClientMACAddress.Text = "102";
            this.txUnRegisterMeter_HdlcClientMACAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txDiscoverMeterResponseTimeout_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(302, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "HDLC ClientMACAddress";
            // 
            // OptionDiscoverMeterParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 318);
            this.Controls.Add(this.gbUnregister);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionDiscoverMeterParamForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Discover | UnRegister Meter Parameters";
            this.Load += new System.EventHandler(this.OptionDiscoverMeterParamForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbUnregister.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_Close;
        protected System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbUnregister;
        protected System.Windows.Forms.Label lbDiscoverMeterResponseTimeout;
        protected System.Windows.Forms.TextBox txDiscoverMeterResponseTimeout;
        protected System.Windows.Forms.Label lbDiscoverMeterRetryTimes;
        protected System.Windows.Forms.TextBox txDiscoverMeterRetryTimes;
        protected System.Windows.Forms.Label lbInPduOfAllowedTimeSlots;
        protected System.Windows.Forms.TextBox txInPduOfAllowedTimeSlots;
        protected System.Windows.Forms.Label lbInPduOfResponseProbability;
        protected System.Windows.Forms.TextBox txInPduOfResponseProbability;
        private System.Windows.Forms.CheckBox ckAutoUnRegisterBeforeDiscover;
        protected System.Windows.Forms.Label lbUnRegisterRetryTimes;
        protected System.Windows.Forms.TextBox txUnRegisterRetryTimes;
        protected System.Windows.Forms.Label lbUnRegisterIntervalTime;
        protected System.Windows.Forms.TextBox txUnRegisterIntervalTime;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox txUnRegisterMeter_HdlcServerAddressSize;
        protected System.Windows.Forms.TextBox txUnRegisterMeter_HdlcServerUpperMACAddress;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.TextBox txUnRegisterMeter_HdlcServerLowerMACAddress;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.TextBox txUnRegisterMeter_HdlcClientMACAddress;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label lbHdlcServerAddressSize;
        protected System.Windows.Forms.TextBox txDiscoverMeter_HdlcServerAddressSize;
        protected System.Windows.Forms.TextBox txDiscoverMeter_HdlcServerUpperMACAddress;
        protected System.Windows.Forms.Label lbHdlcServerUpperMACAddress;
        protected System.Windows.Forms.TextBox txDiscoverMeter_HdlcServerLowerMACAddress;
        protected System.Windows.Forms.Label lbHdlcServerLowerMACAddress;
        protected System.Windows.Forms.TextBox txDiscoverMeter_HdlcClientMACAddress;
        protected System.Windows.Forms.Label lbHdlcClientMACAddress;
    }
}
