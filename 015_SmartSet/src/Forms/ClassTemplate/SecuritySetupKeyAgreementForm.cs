using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Key agreement (method 3) of a security setup object: for each chosen key (unicast
    /// encryption, broadcast encryption when offered, authentication, master) an ephemeral key
    /// pair is agreed under the signing keys; the keys the meter agreed become the session's keys
    /// of their kind.
    /// </summary>
    public class SecuritySetupKeyAgreementForm : BasicForm
    {
        private DLMSOperator dlmsOper;
        private SecuritySetupClass securitySetupClass;
        private CheckedListBox clb_KeyId;
        private TextBox tb_PrivateSigningKeyClient;
        private TextBox tb_PublicSigningKeyServer;
        private TextBox tb_OtherInput;
        private ListView lv_Keys;

        public SecuritySetupKeyAgreementForm(SecuritySetupClass securitySetup, DLMSOperator dlms, bool bShowBKey)
        {
            InitializeComponent();
            this.securitySetupClass = securitySetup;
            this.dlmsOper = dlms;
            clb_KeyId.Items.Add("(0) global unicast encryption key (EKey)");
            if (bShowBKey)
                clb_KeyId.Items.Add("(1) global broadcast encryption key (BKey)");
            clb_KeyId.Items.Add("(2) authentication key (AKey)");
            clb_KeyId.Items.Add("(3) master key (Key)");
            if (dlms != null)
            {
                tb_PrivateSigningKeyClient.Text = dlms.GetClassDLMS.KeyPair_Signing.PrivateKeyClient;
                tb_PublicSigningKeyServer.Text = dlms.GetClassDLMS.KeyPair_Signing.PublicKeyServer;
            }
        }

        private void btn_Execute_Click(object sender, EventArgs e)
        {
            if (securitySetupClass == null || dlmsOper == null || clb_KeyId.CheckedItems.Count == 0)
                return;
            Global.Start((Button)sender, this);
            try
            {
                List<byte> keyIds = new List<byte>();
                foreach (object item in clb_KeyId.CheckedItems)
                    keyIds.Add(Convert.ToByte(item.ToString().Substring(1, item.ToString().IndexOf(')') - 1)));
                Melsazo.DLMS.ClassSecuritySetup security = dlmsOper.GetClassDLMS._classDLMS.ClassSecuritySetup;
                security.OBISCode = securitySetupClass.oBis;
                security.MethodID = 3;
                List<KeyData> keys = new List<KeyData>();
                if (security.Key_Agreement(keyIds, tb_PrivateSigningKeyClient.Text.Trim(), tb_PublicSigningKeyServer.Text.Trim(), tb_OtherInput.Text.Trim(), ref keys))
                {
                    lv_Keys.Items.Clear();
                    foreach (KeyData key in keys)
                    {
                        lv_Keys.Items.Add(new ListViewItem(new string[] { key.KeyType.ToString(), key.KeyValue }));
                        if (key.KeyType == 0) dlmsOper.GetClassDLMS.DefaultEKey = key.KeyValue;
                        else if (key.KeyType == 2) dlmsOper.GetClassDLMS.DefaultAKey = key.KeyValue;
                        else if (key.KeyType == 3) dlmsOper.GetClassDLMS.DefaultMasterKey = key.KeyValue;
                    }
                    ShowStatusText("Key agreement " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Key agreement " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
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

        private TextBox AddBox(string caption, int y)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, y + 3, 170, 22);
            TextBox box = new TextBox();
            box.SetBounds(190, y, 450, 24);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            clb_KeyId = new CheckedListBox();
            clb_KeyId.CheckOnClick = true;
            clb_KeyId.SetBounds(12, 12, 628, 80);
            this.Controls.Add(clb_KeyId);
            tb_PrivateSigningKeyClient = AddBox("Client private signing key", 100);
            tb_PublicSigningKeyServer = AddBox("Server public signing key", 130);
            tb_OtherInput = AddBox("Other input", 160);
            lv_Keys = new ListView();
            lv_Keys.View = View.Details;
            lv_Keys.Columns.Add("Key id", 80);
            lv_Keys.Columns.Add("Agreed key", 520);
            lv_Keys.SetBounds(12, 194, 628, 120);
            Button btn_Execute = new Button();
            btn_Execute.Text = "Execute";
            btn_Execute.SetBounds(430, 324, 100, 28);
            btn_Execute.Click += new EventHandler(btn_Execute_Click);
            Button btn_exit = new Button();
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(540, 324, 100, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { lv_Keys, btn_Execute, btn_exit });
            this.ClientSize = new System.Drawing.Size(655, 365);
            this.Name = "SecuritySetupKeyAgreementForm";
            this.Text = "Security setup key agreement";
            this.ResumeLayout(false);
        }
    }
}
