using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Changes the meter's passwords and keys. The hooks give the key tree, global key selector and client address a model uses.
    /// </summary>
    public class MeterPsForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterClass meter;
        protected EN_DeviceType deviceType = EN_DeviceType.dt_Meter;
        protected TreeView tv_key;
        protected TabControl tab_key;
        protected TabPage tab_changekey;
        protected Panel pnl_changekey;
        protected Panel pnl_OldKey;
        protected Panel panel3;
        protected Label lab_key;
        protected Label lab_password;
        protected Label lab_confirmps;
        protected TextBox tb_ps;
        protected TextBox tb_confirmps;
        protected Button btn_save;
        protected Button btn_exit;

        public MeterPsForm()
        {
            // The key page: the key tree on the left; the selected key's new value, typed twice,
            // and Save on the right.
            tv_key = new TreeView { Name = "tv_key", Dock = DockStyle.Left, Width = 167, HideSelection = false };
            tab_key = new TabControl { Dock = DockStyle.Fill };
            tab_changekey = new TabPage("Change key");
            pnl_changekey = new Panel { Location = new System.Drawing.Point(12, 24), Size = new System.Drawing.Size(417, 141) };
            pnl_OldKey = new Panel { Dock = DockStyle.Top, Height = 42 };
            panel3 = new Panel { Dock = DockStyle.Fill };
            lab_key = new Label { Location = new System.Drawing.Point(14, 12), AutoSize = true };
            lab_password = new Label { Text = "New key", Location = new System.Drawing.Point(14, 26), AutoSize = true };
            lab_confirmps = new Label { Text = "Confirm key", Location = new System.Drawing.Point(14, 69), AutoSize = true };
            tb_ps = new TextBox { Location = new System.Drawing.Point(123, 23), Width = 260, UseSystemPasswordChar = true };
            tb_confirmps = new TextBox { Location = new System.Drawing.Point(123, 66), Width = 260, UseSystemPasswordChar = true };
            btn_save = new Button { Name = "btn_save", Text = "Save", Location = new System.Drawing.Point(309, 4) };
            btn_exit = new Button { Name = "btn_exit", Text = "Exit", Dock = DockStyle.Bottom };
            pnl_OldKey.Controls.Add(lab_key);
            panel3.Controls.AddRange(new Control[] { lab_password, tb_ps, lab_confirmps, tb_confirmps });
            pnl_changekey.Controls.Add(panel3);
            pnl_changekey.Controls.Add(pnl_OldKey);
            tab_changekey.Controls.Add(pnl_changekey);
            tab_changekey.Controls.Add(btn_save);
            tab_key.TabPages.Add(tab_changekey);
            Controls.Add(tab_key);
            Controls.Add(tv_key);
            Controls.Add(btn_exit);
            ClientSize = new System.Drawing.Size(535, 350);
            tv_key.AfterSelect += (s, e) => lab_key.Text = e.Node == null ? "" : e.Node.Text;
            btn_save.Click += btn_save_Click;
            btn_exit.Click += (s, e) => Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            EnableCompontent_Beryl06();
        }

        /// <summary>
        /// Writes the selected key to the meter: the LLS secret on the current association
        /// (attribute 7), the HLS secret by its change method under the master key, and the global
        /// keys by the security setup's key transfer; a key the meter took is kept in the database
        /// when the user asks for it.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (tv_key.SelectedNode == null || tv_key.SelectedNode.Tag == null)
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please select a key");
                return;
            }
            string key = tb_ps.Text.Trim();
            if (key.Length == 0 || key != tb_confirmps.Text.Trim())
            {
                SmartSet.Common.Forms.DialogForm.Msg("The two keys entered differ");
                tb_ps.Focus();
                return;
            }
            Enum_AuthType type = (Enum_AuthType)Convert.ToInt32(tv_key.SelectedNode.Tag);
            string meterNo = meter == null ? "" : meter.SerialInMeter;
            bool ok;
            if (type == Enum_AuthType.LLS || type == Enum_AuthType.HLS)
            {
                SmartSet.Forms.ClassTemplate.AssociationLNClass association = new SmartSet.Forms.ClassTemplate.AssociationLNClass(meter, "0.0.40.0.0.255");
                association.LlsKey = key;
                ok = type == Enum_AuthType.LLS ? association.SetSecret(dlmsOper)
                    : association.ChangeHLSSecret(dlmsOper, key, dlmsOper.GetClassDLMS.DefaultMasterKey);
            }
            else
            {
                // DLMS key ids: 0 global unicast encryption key, 2 authentication key, 3 master key.
                KeyData keyData = new KeyData();
                keyData.KeyType = (byte)(type == Enum_AuthType.EKey ? 0 : type == Enum_AuthType.AKey ? 2 : 3);
                keyData.KeyValue = key;
                string ivy = GetChangeGlobalKey_IVY();
                ok = dlmsOper != null && dlmsOper.GetClassDLMS.ChangeGlobalKey(new List<KeyData> { keyData }, meterNo, "00002B0000FF", ivy == "" ? null : ivy);
            }
            if (!ok)
            {
                SmartSet.Common.Forms.DialogForm.Msg(Const.S_Set + tv_key.SelectedNode.Text + " " + Const.S_Fail + ":" + (dlmsOper == null ? "" : dlmsOper.GetClassDLMS.ErrorMessage));
                return;
            }
            if (Global.IsNeedSaveToDBWhenSetKeyToMeter)
            {
                MeterKey keys = MeterKey.GetInstance(Global.dbaccess);
                if (type == Enum_AuthType.LLS) keys.SaveLLSKey(meterNo, key, GetClientMacAddress());
                else if (type == Enum_AuthType.HLS) keys.SaveHLSKey(meterNo, key, GetClientMacAddress());
                else if (type == Enum_AuthType.KEK) keys.SaveMasterKey(meterNo, key);
            }
            SmartSet.Common.Forms.DialogForm.Msg(Const.S_Set + tv_key.SelectedNode.Text + " " + Const.S_Succ);
        }

        public MeterPsForm(DLMSOperator _dlmsoper, MeterClass _meter)
            : this()
        {
            dlmsOper = _dlmsoper;
            meter = _meter;
            FillTreeView();
        }

        public MeterPsForm(DLMSOperator _dlmsoper, MeterClass _meter, EN_DeviceType _deviceType)
            : this()
        {
            dlmsOper = _dlmsoper;
            meter = _meter;
            deviceType = _deviceType;
            FillTreeView();
        }

        protected virtual void FillTreeView()
        {
            tv_key.Nodes.Clear();
            tv_key.Nodes.Add(new TreeNode("LLS Key") { Tag = (int)Enum_AuthType.LLS });
            tv_key.Nodes.Add(new TreeNode("HLS Key") { Tag = (int)Enum_AuthType.HLS });
            tv_key.Nodes.Add(new TreeNode("EKey") { Tag = (int)Enum_AuthType.EKey });
            tv_key.Nodes.Add(new TreeNode("AKey") { Tag = (int)Enum_AuthType.AKey });
            tv_key.Nodes.Add(new TreeNode("KEK") { Tag = (int)Enum_AuthType.KEK });
        }

        protected virtual string GetChangeGlobalKey_IVY()
        {
            return "";
        }

        protected virtual string GetClientMacAddress()
        {
            return "";
        }

        protected virtual void EnableCompontent_Beryl06()
        {
        }

        /// <summary>
        /// Hides the key page's exit button, for a window that embeds the page in one of its tabs
        /// (closing it would leave the tab empty).
        /// </summary>
        public void HideExitButton()
        {
            foreach (Control c in Controls.Find("btn_exit", true))
                c.Visible = false;
        }
    }
}
