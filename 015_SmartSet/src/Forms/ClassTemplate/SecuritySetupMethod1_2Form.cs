using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Security setup object (class 64): reads its security policy, suite and system titles,
    /// activates a security policy (method 1, version 0 value or version 1 bits) and transfers a
    /// new global key under the master key (method 2). The key id list gives each key's id in
    /// brackets at the start of its text.
    /// </summary>
    public class SecuritySetupMethod1_2Form : BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected SecuritySetupClass securitySetupClass;
        /// <summary>
        /// The keys Execute transfers: key id text (as in cbKeyid) to the new key in hex.
        /// </summary>
        protected Dictionary<string, string> KeyDataDic = new Dictionary<string, string>();

        protected GroupBox groupBox1;
        protected Panel panel2;
        protected GroupBox gbSecurity_policy;
        protected RadioButton rb_Version0;
        protected RadioButton rb_Version1;
        protected Panel pl_Version0;
        protected ComboBox cb_SecurityPolicyV0;
        protected Panel pl_Version1;
        protected CheckBox[] ck_SecurityPolicyV1;
        protected GroupBox gb_SecuritySuite;
        protected TextBox tb_SecuritySuite;
        protected GroupBox gb_ClientSystemTitle;
        protected TextBox tb_ClientSystemTitle;
        protected GroupBox gb_ServerSystemTitle;
        protected TextBox tb_ServerSystemTitle;
        protected GroupBox gbkey_transfer;
        protected Label label4;
        protected ComboBox cbKeyid;
        protected Label label1;
        protected TextBox tb_oldps;
        protected Label label2;
        protected TextBox tb_ps;
        protected Label lb_ClientMacAddress;
        protected Button btnExecute;
        protected Button button1;
        protected Button button2;
        protected Button btn_exit;

        public SecuritySetupMethod1_2Form()
        {
            InitializeComponent();
        }

        public SecuritySetupMethod1_2Form(SecuritySetupClass securitySetup, DLMSOperator dlms)
        {
            InitializeComponent();
            this.securitySetupClass = securitySetup;
            this.dlmsOper = dlms;
            if (dlms != null)
            {
                lb_ClientMacAddress.Text = "Client: " + dlms.GetClassDLMS.CommunicationParam.HDLCParam.ClientMACAddress;
                tb_oldps.Text = dlms.GetClassDLMS.DefaultMasterKey;
            }
        }

        /// <summary>
        /// A new key must be 32 hex digits (16 bytes).
        /// </summary>
        protected virtual bool CheckNewKeyValid()
        {
            if (!Regex.IsMatch(tb_ps.Text.Trim(), "^[0-9a-fA-F]{32}$"))
            {
                ShowStatusText(label2.Text + ": 32 hex digits", en_state.en_error);
                tb_ps.Focus();
                return false;
            }
            return true;
        }

        private static byte KeyIdOf(string text)
        {
            Match m = Regex.Match(text, @"^\((\d+)\)");
            return Convert.ToByte(m.Groups[1].Value);
        }

        /// <summary>
        /// Transfers the keys in KeyDataDic (method 2) wrapped with the master key in tb_oldps.
        /// </summary>
        protected bool Execute()
        {
            if (securitySetupClass == null || dlmsOper == null || KeyDataDic.Count == 0)
                return false;
            List<KeyData> keys = new List<KeyData>();
            foreach (KeyValuePair<string, string> pair in KeyDataDic)
            {
                KeyData key = new KeyData();
                key.KeyType = KeyIdOf(pair.Key);
                key.KeyValue = pair.Value.Trim();
                keys.Add(key);
            }
            if (tb_oldps.Text.Trim().Length > 0)
                dlmsOper.GetClassDLMS.DefaultMasterKey = tb_oldps.Text.Trim();
            return dlmsOper.GetClassDLMS.ChangeGlobalKey(keys, "", securitySetupClass.oBis);
        }

        protected virtual void btnExecute_Click(object sender, EventArgs e)
        {
            if (cbKeyid.SelectedIndex < 0 || !CheckNewKeyValid())
                return;
            Global.Start((Button)sender, this);
            try
            {
                KeyDataDic = new Dictionary<string, string>();
                KeyDataDic.Add(cbKeyid.SelectedItem.ToString(), tb_ps.Text.Trim());
                if (Execute())
                    ShowStatusText("Execute key transfer success", en_state.en_normal);
                else
                    ShowStatusText("Execute key transfer fail:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private byte PolicyToSet()
        {
            if (rb_Version0.Checked)
                return (byte)Math.Max(0, cb_SecurityPolicyV0.SelectedIndex);
            byte value = 0;
            for (int i = 0; i < ck_SecurityPolicyV1.Length; i++)
            {
                if (ck_SecurityPolicyV1[i].Checked)
                    value |= (byte)(1 << (i + 2));
            }
            return value;
        }

        private void ShowPolicy(byte policy)
        {
            if (rb_Version0.Checked && policy < cb_SecurityPolicyV0.Items.Count)
                cb_SecurityPolicyV0.SelectedIndex = policy;
            for (int i = 0; i < ck_SecurityPolicyV1.Length; i++)
                ck_SecurityPolicyV1[i].Checked = (policy & (1 << (i + 2))) != 0;
        }

        // Reads the attributes this form shows.
        private void button1_Click(object sender, EventArgs e)
        {
            if (securitySetupClass == null || dlmsOper == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                string failed = "";
                if (securitySetupClass.ReadSecurityPolicy(dlmsOper)) ShowPolicy(securitySetupClass.SecurityPolicy); else failed += " " + gbSecurity_policy.Text;
                if (securitySetupClass.ReadSecuritySuite(dlmsOper)) tb_SecuritySuite.Text = securitySetupClass.SecuritySuite.ToString(); else failed += " " + gb_SecuritySuite.Text;
                if (securitySetupClass.ReadClientSystemTitle(dlmsOper)) tb_ClientSystemTitle.Text = securitySetupClass.ClientSystemTitle; else failed += " " + gb_ClientSystemTitle.Text;
                if (securitySetupClass.ReadServerSystemTitle(dlmsOper)) tb_ServerSystemTitle.Text = securitySetupClass.ServerSystemTitle; else failed += " " + gb_ServerSystemTitle.Text;
                if (failed.Length == 0)
                    ShowStatusText(Const.S_Read + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(Const.S_Read + failed + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        // Method 1: activates the chosen security policy.
        private void button2_Click(object sender, EventArgs e)
        {
            if (securitySetupClass == null || dlmsOper == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                Melsazo.DLMS.ClassSecuritySetup security = dlmsOper.GetClassDLMS._classDLMS.ClassSecuritySetup;
                security.OBISCode = securitySetupClass.oBis;
                security.MethodID = 1;
                if (security.SecurityActivate(PolicyToSet()))
                    ShowStatusText("Security activate " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText("Security activate " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private static GroupBox Group(string text, int x, int y, int w, int h)
        {
            GroupBox g = new GroupBox();
            g.Text = text;
            g.SetBounds(x, y, w, h);
            return g;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            groupBox1 = Group("Attributes", 8, 8, 620, 250);
            groupBox1.Name = "groupBox1";
            panel2 = new Panel();
            panel2.Name = "panel2";
            panel2.SetBounds(4, 18, 610, 226);
            gbSecurity_policy = Group("Security policy", 0, 0, 300, 220);
            gbSecurity_policy.Name = "gbSecurity_policy";
            rb_Version0 = new RadioButton();
            rb_Version0.Text = "Version 0";
            rb_Version0.Checked = true;
            rb_Version0.SetBounds(8, 18, 90, 22);
            rb_Version1 = new RadioButton();
            rb_Version1.Text = "Version 1";
            rb_Version1.SetBounds(110, 18, 90, 22);
            pl_Version0 = new Panel();
            pl_Version0.Name = "pl_Version0";
            pl_Version0.SetBounds(8, 42, 285, 30);
            cb_SecurityPolicyV0 = new ComboBox();
            cb_SecurityPolicyV0.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_SecurityPolicyV0.Items.AddRange(new object[] { "(0) nothing", "(1) all messages authenticated", "(2) all messages encrypted", "(3) all messages authenticated and encrypted" });
            cb_SecurityPolicyV0.SetBounds(0, 2, 280, 24);
            pl_Version0.Controls.Add(cb_SecurityPolicyV0);
            pl_Version1 = new Panel();
            pl_Version1.Name = "pl_Version1";
            pl_Version1.SetBounds(8, 76, 285, 140);
            string[] bits = { "authenticated request", "encrypted request", "digitally signed request", "authenticated response", "encrypted response", "digitally signed response" };
            ck_SecurityPolicyV1 = new CheckBox[bits.Length];
            for (int i = 0; i < bits.Length; i++)
            {
                ck_SecurityPolicyV1[i] = new CheckBox();
                ck_SecurityPolicyV1[i].Text = "bit " + (i + 2) + ": " + bits[i];
                ck_SecurityPolicyV1[i].SetBounds(0, i * 22, 280, 22);
                pl_Version1.Controls.Add(ck_SecurityPolicyV1[i]);
            }
            gbSecurity_policy.Controls.AddRange(new Control[] { rb_Version0, rb_Version1, pl_Version0, pl_Version1 });
            gb_SecuritySuite = Group("Security suite", 306, 0, 300, 50);
            gb_SecuritySuite.Name = "gb_SecuritySuite";
            tb_SecuritySuite = new TextBox();
            tb_SecuritySuite.ReadOnly = true;
            tb_SecuritySuite.SetBounds(8, 20, 284, 24);
            gb_SecuritySuite.Controls.Add(tb_SecuritySuite);
            gb_ClientSystemTitle = Group("Client system title", 306, 56, 300, 50);
            gb_ClientSystemTitle.Name = "gb_ClientSystemTitle";
            tb_ClientSystemTitle = new TextBox();
            tb_ClientSystemTitle.ReadOnly = true;
            tb_ClientSystemTitle.SetBounds(8, 20, 284, 24);
            gb_ClientSystemTitle.Controls.Add(tb_ClientSystemTitle);
            gb_ServerSystemTitle = Group("Server system title", 306, 112, 300, 50);
            gb_ServerSystemTitle.Name = "gb_ServerSystemTitle";
            tb_ServerSystemTitle = new TextBox();
            tb_ServerSystemTitle.ReadOnly = true;
            tb_ServerSystemTitle.SetBounds(8, 20, 284, 24);
            gb_ServerSystemTitle.Controls.Add(tb_ServerSystemTitle);
            button1 = new Button();
            button1.Name = "button1";
            button1.Text = "Read";
            button1.SetBounds(461, 62, 112, 31);
            button1.Click += new EventHandler(button1_Click);
            button2 = new Button();
            button2.Name = "button2";
            button2.Text = "Security activate";
            button2.SetBounds(461, 98, 112, 31);
            button2.Click += new EventHandler(button2_Click);
            panel2.Controls.AddRange(new Control[] { gbSecurity_policy, gb_SecuritySuite, gb_ClientSystemTitle, gb_ServerSystemTitle });
            groupBox1.Controls.Add(panel2);

            gbkey_transfer = Group("Key transfer", 8, 264, 620, 180);
            gbkey_transfer.Name = "gbkey_transfer";
            label4 = new Label();
            label4.Text = "Key id";
            label4.SetBounds(10, 30, 120, 22);
            cbKeyid = new ComboBox();
            cbKeyid.Name = "cbKeyid";
            cbKeyid.DropDownStyle = ComboBoxStyle.DropDownList;
            cbKeyid.Items.AddRange(new object[] { "(0) global unicast encryption key (EKey)", "(1) global broadcast encryption key (BKey)", "(2) authentication key (AKey)", "(3) master key (Key)" });
            cbKeyid.SetBounds(140, 28, 300, 24);
            label1 = new Label();
            label1.Text = "Master key";
            label1.SetBounds(10, 64, 120, 22);
            tb_oldps = new TextBox();
            tb_oldps.Name = "tb_oldps";
            tb_oldps.SetBounds(140, 62, 300, 24);
            label2 = new Label();
            label2.Text = "New key";
            label2.SetBounds(10, 98, 120, 22);
            tb_ps = new TextBox();
            tb_ps.Name = "tb_ps";
            tb_ps.MaxLength = 32;
            tb_ps.SetBounds(140, 96, 300, 24);
            lb_ClientMacAddress = new Label();
            lb_ClientMacAddress.Name = "lb_ClientMacAddress";
            lb_ClientMacAddress.SetBounds(10, 134, 300, 22);
            btnExecute = new Button();
            btnExecute.Name = "btnExecute";
            btnExecute.Text = "Execute";
            btnExecute.SetBounds(461, 26, 112, 31);
            btnExecute.Click += new EventHandler(btnExecute_Click);
            gbkey_transfer.Controls.AddRange(new Control[] { button1, button2, label4, cbKeyid, label1, tb_oldps, label2, tb_ps, lb_ClientMacAddress, btnExecute });

            btn_exit = new Button();
            btn_exit.Name = "btn_exit";
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(528, 452, 100, 30);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { groupBox1, gbkey_transfer, btn_exit });
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "SecuritySetupMethod1_2Form";
            this.Text = "Security setup";
            this.ResumeLayout(false);
        }
    }
}
