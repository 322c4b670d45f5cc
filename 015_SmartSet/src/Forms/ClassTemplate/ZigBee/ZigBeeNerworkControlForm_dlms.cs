using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    /// <summary>
    /// The ZigBee network control object: joining enabled and join timeout (read and set), and the
    /// network methods that need no more than a device's IEEE address.
    /// </summary>
    public class ZigBeeNerworkControlForm_dlms : ReadFormBase
    {
        private ZigBeeNetworkControlClass_dlms networkControl;
        private CheckBox ck_EnableDisableJoining;
        private TextBox tb_JoinTimeout;
        private TextBox tb_IeeeAddress;

        public ZigBeeNerworkControlForm_dlms(ZigBeeNetworkControlClass_dlms networkControlClass, DLMSOperator dlms)
        {
            InitializeComponent();
            this.networkControl = networkControlClass;
            this.dlmsOper = dlms;
        }

        private void Run(Button sender, string what, Func<bool> action)
        {
            if (networkControl == null || dlmsOper == null)
                return;
            RunAction(sender, what, action);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Read, delegate
            {
                bool ok = networkControl.ReadEnableDisableJoining(dlmsOper);
                if (ok) ck_EnableDisableJoining.Checked = networkControl.EnableDisableJoining;
                bool ok2 = networkControl.ReadJoinTimeout(dlmsOper);
                if (ok2) tb_JoinTimeout.Text = networkControl.JoinTimeout.ToString();
                return ok && ok2;
            });
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Set, delegate
            {
                networkControl.EnableDisableJoining = ck_EnableDisableJoining.Checked;
                networkControl.JoinTimeout = Convert.ToUInt16(tb_JoinTimeout.Text.Trim());
                return networkControl.SetEnableDisableJoining(dlmsOper) && networkControl.SetJoinTimeout(dlmsOper);
            });
        }

        private void AddButton(string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, y, 140, 28);
            button.Click += click;
            this.Controls.Add(button);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            ck_EnableDisableJoining = new CheckBox();
            ck_EnableDisableJoining.Text = "Enable joining";
            ck_EnableDisableJoining.SetBounds(12, 12, 200, 24);
            Label lab_JoinTimeout = new Label();
            lab_JoinTimeout.Text = "Join timeout";
            lab_JoinTimeout.SetBounds(12, 47, 120, 22);
            tb_JoinTimeout = new TextBox();
            tb_JoinTimeout.SetBounds(140, 44, 150, 24);
            Label lab_IeeeAddress = new Label();
            lab_IeeeAddress.Text = "IEEE address";
            lab_IeeeAddress.SetBounds(12, 121, 120, 22);
            tb_IeeeAddress = new TextBox();
            tb_IeeeAddress.SetBounds(140, 118, 300, 24);
            this.Controls.AddRange(new Control[] { ck_EnableDisableJoining, lab_JoinTimeout, tb_JoinTimeout, lab_IeeeAddress, tb_IeeeAddress });
            AddButton("Read", 310, 10, new EventHandler(btn_read_Click));
            AddButton("Set to meter", 310, 42, new EventHandler(btn_Set_Click));
            AddButton("Identify device", 12, 152, (s, e) => Run((Button)s, "Identify device", () => networkControl.IdentifyDevice(tb_IeeeAddress.Text.Trim(), dlmsOper)));
            AddButton("Unregister device", 162, 152, (s, e) => Run((Button)s, "Unregister device", () => networkControl.UnregisterDevice(tb_IeeeAddress.Text.Trim(), dlmsOper)));
            AddButton("Update link key", 312, 152, (s, e) => Run((Button)s, "Update link key", () => networkControl.UpdateLinkKey(tb_IeeeAddress.Text.Trim(), dlmsOper)));
            AddButton("Create HAN", 12, 200, (s, e) => Run((Button)s, "Create HAN", () => networkControl.CreateHan(dlmsOper)));
            AddButton("Remove HAN", 162, 200, (s, e) => Run((Button)s, "Remove HAN", () => networkControl.RemoveHan(dlmsOper)));
            AddButton("Unregister all", 312, 200, (s, e) => Run((Button)s, "Unregister all devices", () => networkControl.UnregisterAllDevices(dlmsOper)));
            AddButton("Update network key", 12, 236, (s, e) => Run((Button)s, "Update network key", () => networkControl.UpdateNetworkKey(dlmsOper)));
            AddButton("Exit", 312, 236, new EventHandler(btn_exit_Click));
            this.ClientSize = new System.Drawing.Size(465, 278);
            this.Name = "ZigBeeNerworkControlForm_dlms";
            this.Text = "ZigBee network control";
            this.ResumeLayout(false);
        }
    }
}
