/*
 * A Windows Forms tab page that reads and writes a meter's GPRS modem settings through a
 * DLMSOperator: the access point name, the PPP PAP login and the IPv4 address. Each button handler
 * wraps a Read or Set helper between Global.Start and Global.End and turns any exception into
 * error status text. The helpers copy values between the text boxes and the setup objects passed
 * to the constructor. On a failed call they append the operator's DLMS error message to the status
 * text. The tab's shared Read and Set buttons call the three per-group handlers in order: APN, PAP
 * login, then IP address.
 */
namespace SmartSet.Forms.Mars.Config {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BLL;
    using Melsazo.DLMS;
    using SmartSet.Forms.Configure;
    using SmartSet.Forms.Read;

    public class MarsGprsModemSetupForm : TabPageForm {
        /// <summary>
        /// Setup objects supplied by the constructors; the form writes their properties before each
        /// Set call and reads them back after each successful Read call.
        /// </summary>
        GPRSModernSetupClass gPRSModernSetup;
        PPPSetupClass pPPSetup;
        private IPv4SetupClass iPv4Setup;
        /// <summary>
        /// Connection passed to every Read and Set call, and the source of the error message shown
        /// when a call returns false.
        /// </summary>
        DLMSOperator dlmsOper;
        private IContainer components;
        private GroupBox groupBox1;
        private Label label9;
        private Button btn_ReadAPN;
        private TextBox tb_APN;
        private Button btn_SetAPN;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Label label2;
        private TextBox tb_Password;
        private Button btn_SetPAPLogin;
        private Label label3;
        private Button btn_ReadPAPLogin;
        private TextBox tb_UserName;
        private GroupBox gb_ipV4Setup;
        private Label lb_IPAddress;
        private Button btn_ReadipAddress;
        private TextBox tb_ipAddress;
        private Button btn_setIPAddress;

        /// <summary>
        /// This constructor leaves iPv4Setup null, so ReadIpAddress and SetIpAddress do nothing on
        /// forms built with it.
        /// </summary>
        public MarsGprsModemSetupForm(GPRSModernSetupClass gprsmodernsetup,PPPSetupClass pppsetup,DLMSOperator dlmsoper) {
            InitializeComponent();
            gPRSModernSetup = gprsmodernsetup;
            pPPSetup = pppsetup;
            dlmsOper = dlmsoper;
        }
        public MarsGprsModemSetupForm(GPRSModernSetupClass gprsmodernsetup, PPPSetupClass pppsetup, IPv4SetupClass iPv4setup, DLMSOperator dlmsoper)
        {
            InitializeComponent();
            gPRSModernSetup = gprsmodernsetup;
            pPPSetup = pppsetup;
            iPv4Setup = iPv4setup;
            dlmsOper = dlmsoper;
        }
        #region 参数读取

        /// <summary>
        /// Global.End sits in finally so it runs even when ReadAPN throws; the exception is shown
        /// as error status text and does not propagate.
        /// </summary>
        private void btn_ReadAPN_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                ReadAPN();
            }
            catch (Exception ex) {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// A null setup object makes this a no-op with no status message. The text box is
        /// overwritten only on success; on failure its previous text stays.
        /// </summary>
        private void ReadAPN() {
            if (gPRSModernSetup != null) {
                if (gPRSModernSetup.ReadAPN(dlmsOper)) {
                    tb_APN.Text = gPRSModernSetup.APNName;
                    ShowStatusText(Const.S_ReadAPNSucc, en_state.en_normal);
                }
                else ShowStatusText(Const.S_ReadAPNFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
            }
        }

        private void btn_SetAPN_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                SetAPN();
            }
            catch (Exception ex) {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// The text box value is stored in the setup object before the write, so the object holds
        /// it even when SetAPN returns false.
        /// </summary>
        private void SetAPN() {
            if (gPRSModernSetup != null) {
                gPRSModernSetup.APNName = tb_APN.Text;
                if (gPRSModernSetup.SetAPN(dlmsOper, false)) {
                    ShowStatusText(Const.S_SetAPNSucc, en_state.en_normal);
                }
                else ShowStatusText(Const.S_SetAPNFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
            }
        }

        private void btn_ReadPAPLogin_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                ReadPAPLogin();
            }
            catch (Exception ex) {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally {
                Global.End(sender as Button, this);

            }

        }

        private void ReadPAPLogin() {
            if (pPPSetup != null) {
                if (pPPSetup.ReadPAPLogin(dlmsOper)) {
                    FillPAPLogin();
                    ShowStatusText(Const.S_ReadPAPLoginSucc, en_state.en_normal);
                }
                else ShowStatusText(Const.S_ReadPAPLoginFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Copies both values read by ReadPAPLogin into the text boxes; it assumes pPPSetup is not
        /// null, which ReadPAPLogin checks first.
        /// </summary>
        private void FillPAPLogin() {
            tb_UserName.Text = pPPSetup.UserName;
            tb_Password.Text = pPPSetup.PapPassword;
        }

        private void btn_SetPAPLogin_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                SetPAPLogin();
            }
            catch (Exception ex) {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// The user name and password are sent untrimmed; the text boxes' MaxLength limits typed
        /// input to 20 and 16 characters.
        /// </summary>
        private void SetPAPLogin() {
            if (pPPSetup != null) {
                // The authentication type is set to PapLogin on every write, whatever the meter
                // held before.
                pPPSetup.AuthenticationType = PppAuthenticationType.PapLogin;
                pPPSetup.UserName = tb_UserName.Text;
                pPPSetup.PapPassword = tb_Password.Text;
                if (pPPSetup.SetPAPLogin(dlmsOper, false)) {
                    ShowStatusText(Const.S_SetPAPLoginSucc, en_state.en_normal);
                }
                else ShowStatusText(Const.S_SetPAPLoginFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
            }
        }

        /// <summary>
        /// The shared button is passed as sender, so each nested handler calls Global.Start and
        /// Global.End on it again, inside this outer pair. Each nested handler catches its own
        /// exceptions, so a failed APN read does not stop the PAP and IP reads.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                btn_ReadAPN_Click(sender, e);
                btn_ReadPAPLogin_Click(sender, e);
                btn_ReadipAddress_Click(sender, e);
            }
            catch (Exception ex) {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes APN, then PAP login, then IP address. As with btn_read_Click, a failure in one
        /// group is caught inside that group's handler and the next group still runs.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                btn_SetAPN_Click(sender, e);
                btn_SetPAPLogin_Click(sender, e);
                btn_setIPAddress_Click(sender, e);
            }
            catch (Exception ex) {
                ShowStatusText(ex.Message);
            }
            finally {
                Global.End(sender as Button, this);
            }
        }

        private void btn_ReadipAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadIpAddress();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Unlike the APN and PAP helpers, this uses literal status strings instead of Const
        /// entries.
        /// </summary>
        private void ReadIpAddress()
        {
            if (iPv4Setup != null)
            {
                if (iPv4Setup.ReadIPAddress(dlmsOper))
                {
                    tb_ipAddress.Text = iPv4Setup.IpAddress;
                    ShowStatusText("Read IPAddress ", en_state.en_normal);
                }
                else ShowStatusText("Read IPAddress :" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// The group's own Set button is created hidden in InitializeComponent, so in this class
        /// the handler runs through btn_Set_Click.
        /// </summary>
        private void btn_setIPAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetIpAddress();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }

        }

        /// <summary>
        /// Returns with no status when the setup object or operator is null or the box is empty. A
        /// box holding only spaces passes the check and is trimmed to an empty string before the
        /// write.
        /// </summary>
        private void SetIpAddress()
        {
            if (iPv4Setup != null && dlmsOper != null && !string.IsNullOrEmpty(tb_ipAddress.Text))
            {
                iPv4Setup.IpAddress = tb_ipAddress.Text.Trim();
                if (iPv4Setup.SetIPAddress(dlmsOper, false))
                {
                    ShowStatusText("Set IPAddress ", en_state.en_normal);
                }
                else ShowStatusText("Set IPAddress:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion

        #region 界面设置
        /// <summary>
        /// components is not assigned anywhere in this class, so the null check skips its disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Hooks up the inherited btn_read and btn_Set buttons and adds the three group boxes to
        /// the inherited tabPage1. Layout of the inherited panel1, tabControl1 and tabPage1 is
        /// suspended and resumed around these changes.
        /// </summary>
        private void InitializeComponent() {
            this.btn_ReadAPN = new System.Windows.Forms.Button();
            this.btn_SetAPN = new System.Windows.Forms.Button();
            this.tb_APN = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.btn_SetPAPLogin = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_ReadPAPLogin = new System.Windows.Forms.Button();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.gb_ipV4Setup = new System.Windows.Forms.GroupBox();
            this.lb_IPAddress = new System.Windows.Forms.Label();
            this.btn_ReadipAddress = new System.Windows.Forms.Button();
            this.tb_ipAddress = new System.Windows.Forms.TextBox();
            this.btn_setIPAddress = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gb_ipV4Setup.SuspendLayout();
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
            this.tabPage1.Controls.Add(this.gb_ipV4Setup);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Gprs modem setup";
            // 
            // btn_ReadAPN
            // 
            this.btn_ReadAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAPN.Location = new System.Drawing.Point(393, 44);
            this.btn_ReadAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAPN.Name = "btn_ReadAPN";
            this.btn_ReadAPN.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadAPN.TabIndex = 10;
            this.btn_ReadAPN.Text = "Read";
            this.btn_ReadAPN.UseVisualStyleBackColor = true;
            this.btn_ReadAPN.Click += new System.EventHandler(this.btn_ReadAPN_Click);
            // 
            // btn_SetAPN
            // 
            this.btn_SetAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetAPN.Location = new System.Drawing.Point(447, 44);
            this.btn_SetAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetAPN.Name = "btn_SetAPN";
            this.btn_SetAPN.Size = new System.Drawing.Size(53, 26);
            this.btn_SetAPN.TabIndex = 11;
            this.btn_SetAPN.Text = "Set";
            this.btn_SetAPN.UseVisualStyleBackColor = true;
            this.btn_SetAPN.Click += new System.EventHandler(this.btn_SetAPN_Click);
            // 
            // tb_APN
            // 
            this.tb_APN.Location = new System.Drawing.Point(102, 46);
            this.tb_APN.Name = "tb_APN";
            this.tb_APN.Size = new System.Drawing.Size(237, 22);
            this.tb_APN.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 16);
            this.label9.TabIndex = 8;
            this.label9.Text = "APN";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btn_ReadAPN);
            this.groupBox1.Controls.Add(this.tb_APN);
            this.groupBox1.Controls.Add(this.btn_SetAPN);
            this.groupBox1.Location = new System.Drawing.Point(53, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 95);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "APN";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Location = new System.Drawing.Point(53, 132);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(514, 196);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "PPP authentication";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.tb_Password);
            this.groupBox5.Controls.Add(this.btn_SetPAPLogin);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.btn_ReadPAPLogin);
            this.groupBox5.Controls.Add(this.tb_UserName);
            this.groupBox5.Location = new System.Drawing.Point(25, 30);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(459, 130);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "PAP login";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "User name";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(111, 80);
            this.tb_Password.MaxLength = 16;
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(190, 22);
            this.tb_Password.TabIndex = 16;
            // 
            // btn_SetPAPLogin
            // 
            this.btn_SetPAPLogin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPAPLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPAPLogin.Location = new System.Drawing.Point(385, 55);
            this.btn_SetPAPLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPAPLogin.Name = "btn_SetPAPLogin";
            this.btn_SetPAPLogin.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPAPLogin.TabIndex = 11;
            this.btn_SetPAPLogin.Text = "Set";
            this.btn_SetPAPLogin.UseVisualStyleBackColor = true;
            this.btn_SetPAPLogin.Click += new System.EventHandler(this.btn_SetPAPLogin_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Password";
            // 
            // btn_ReadPAPLogin
            // 
            this.btn_ReadPAPLogin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPAPLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPAPLogin.Location = new System.Drawing.Point(326, 55);
            this.btn_ReadPAPLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPAPLogin.Name = "btn_ReadPAPLogin";
            this.btn_ReadPAPLogin.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPAPLogin.TabIndex = 10;
            this.btn_ReadPAPLogin.Text = "Read";
            this.btn_ReadPAPLogin.UseVisualStyleBackColor = true;
            this.btn_ReadPAPLogin.Click += new System.EventHandler(this.btn_ReadPAPLogin_Click);
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(111, 41);
            this.tb_UserName.MaxLength = 20;
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(190, 22);
            this.tb_UserName.TabIndex = 14;
            // 
            // gb_ipV4Setup
            // 
            this.gb_ipV4Setup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ipV4Setup.Controls.Add(this.lb_IPAddress);
            this.gb_ipV4Setup.Controls.Add(this.btn_ReadipAddress);
            this.gb_ipV4Setup.Controls.Add(this.tb_ipAddress);
            this.gb_ipV4Setup.Controls.Add(this.btn_setIPAddress);
            this.gb_ipV4Setup.Location = new System.Drawing.Point(53, 334);
            this.gb_ipV4Setup.Name = "gb_ipV4Setup";
            this.gb_ipV4Setup.Size = new System.Drawing.Size(514, 95);
            this.gb_ipV4Setup.TabIndex = 14;
            this.gb_ipV4Setup.TabStop = false;
            this.gb_ipV4Setup.Text = "Ipv4";
            // 
            // lb_IPAddress
            // 
            this.lb_IPAddress.AutoSize = true;
            this.lb_IPAddress.Location = new System.Drawing.Point(22, 46);
            this.lb_IPAddress.Name = "lb_IPAddress";
            this.lb_IPAddress.Size = new System.Drawing.Size(72, 16);
            this.lb_IPAddress.TabIndex = 8;
            this.lb_IPAddress.Text = "IP Address";
            // 
            // btn_ReadipAddress
            // 
            this.btn_ReadipAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadipAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadipAddress.Location = new System.Drawing.Point(447, 46);
            this.btn_ReadipAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadipAddress.Name = "btn_ReadipAddress";
            this.btn_ReadipAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadipAddress.TabIndex = 10;
            this.btn_ReadipAddress.Text = "Read";
            this.btn_ReadipAddress.UseVisualStyleBackColor = true;
            this.btn_ReadipAddress.Click += new System.EventHandler(this.btn_ReadipAddress_Click);
            // 
            // tb_ipAddress
            // 
            this.tb_ipAddress.Location = new System.Drawing.Point(102, 46);
            this.tb_ipAddress.Name = "tb_ipAddress";
            this.tb_ipAddress.Size = new System.Drawing.Size(237, 22);
            this.tb_ipAddress.TabIndex = 9;
            // 
            // btn_setIPAddress
            // 
            this.btn_setIPAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setIPAddress.Location = new System.Drawing.Point(379, 46);
            this.btn_setIPAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setIPAddress.Name = "btn_setIPAddress";
            this.btn_setIPAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_setIPAddress.TabIndex = 11;
            this.btn_setIPAddress.Text = "Set";
            this.btn_setIPAddress.UseVisualStyleBackColor = true;
            this.btn_setIPAddress.Visible = false;
            this.btn_setIPAddress.Click += new System.EventHandler(this.btn_setIPAddress_Click);
            // 
            // MarsGprsModemSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsGprsModemSetupForm";
            this.Text = "MarsGprsModemSetupForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gb_ipV4Setup.ResumeLayout(false);
            this.gb_ipV4Setup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
