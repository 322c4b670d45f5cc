using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Methods 4 to 8 of a security setup object: generate a key pair, generate a certificate
    /// request, import, export and remove a certificate. A certificate is named by entity, type
    /// and system title, or by serial number and issuer.
    /// </summary>
    public class SecuritySetup_Method45678Form : BasicForm
    {
        private DLMSOperator dlmsOper;
        private SecuritySetupClass securitySetupClass;
        private ComboBox cb_KeyPairType;
        private TextBox tb_Certificate;
        private RadioButton rb_ByEntity;
        private RadioButton rb_BySerial;
        private TextBox tb_Entity;
        private TextBox tb_CertificateType;
        private TextBox tb_SystemTitle;
        private TextBox tb_SerialNumber;
        private TextBox tb_Issuer;

        public SecuritySetup_Method45678Form(SecuritySetupClass securitySetup, DLMSOperator dlms)
        {
            InitializeComponent();
            this.securitySetupClass = securitySetup;
            this.dlmsOper = dlms;
        }

        private Melsazo.DLMS.ClassSecuritySetup Method(byte methodId)
        {
            Melsazo.DLMS.ClassSecuritySetup security = dlmsOper.GetClassDLMS._classDLMS.ClassSecuritySetup;
            security.OBISCode = securitySetupClass.oBis;
            security.MethodID = methodId;
            return security;
        }

        private certificate_identification Identification()
        {
            certificate_identification id = new certificate_identification();
            if (rb_ByEntity.Checked)
            {
                id.ertificate_identification_type = 0;
                id.certification_identification_options_byentity.certificate_entity = Convert.ToByte(tb_Entity.Text.Trim());
                id.certification_identification_options_byentity.certificate_type = Convert.ToByte(tb_CertificateType.Text.Trim());
                id.certification_identification_options_byentity.system_title = tb_SystemTitle.Text.Trim();
            }
            else
            {
                id.ertificate_identification_type = 1;
                id.certification_identification_options_byserial.serial_number = tb_SerialNumber.Text.Trim();
                id.certification_identification_options_byserial.issuer = tb_Issuer.Text.Trim();
            }
            return id;
        }

        private void Run(Button sender, string what, Func<bool> action)
        {
            if (securitySetupClass == null || dlmsOper == null)
                return;
            Global.Start(sender, this);
            try
            {
                if (action())
                    ShowStatusText(what + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(what + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender, this);
            }
        }

        private void btn_GenerateKeyPair_Click(object sender, EventArgs e)
        {
            Run((Button)sender, "Generate key pair", () => Method(4).GenerateKeyPair((byte)cb_KeyPairType.SelectedIndex));
        }

        private void btn_GenerateCertificateRequest_Click(object sender, EventArgs e)
        {
            Run((Button)sender, "Generate certificate request", delegate
            {
                string response = "";
                bool ok = Method(5).GenerateCertificateRequest((byte)cb_KeyPairType.SelectedIndex, ref response);
                if (ok)
                    tb_Certificate.Text = response;
                return ok;
            });
        }

        private void btn_ImportCertificate_Click(object sender, EventArgs e)
        {
            Run((Button)sender, "Import certificate", () => Method(6).ImportCertificate(tb_Certificate.Text.Trim()));
        }

        private void btn_ExportCertificate_Click(object sender, EventArgs e)
        {
            Run((Button)sender, "Export certificate", delegate
            {
                string response = "";
                bool ok = Method(7).ExportCertificate(Identification(), ref response);
                if (ok)
                    tb_Certificate.Text = response;
                return ok;
            });
        }

        private void btn_RemoveCertificate_Click(object sender, EventArgs e)
        {
            Run((Button)sender, "Remove certificate", () => Method(8).RemoveCertificate(Identification()));
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private TextBox AddBox(string caption, int x, int y, int width)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(x, y + 3, 110, 22);
            TextBox box = new TextBox();
            box.SetBounds(x + 115, y, width, 24);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void AddButton(string caption, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Text = caption;
            button.SetBounds(x, y, 150, 28);
            button.Click += click;
            this.Controls.Add(button);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lab_KeyPairType = new Label();
            lab_KeyPairType.Text = "Key pair type";
            lab_KeyPairType.SetBounds(12, 15, 110, 22);
            cb_KeyPairType = new ComboBox();
            cb_KeyPairType.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_KeyPairType.Items.AddRange(new object[] { "(0) digital signature", "(1) key agreement", "(2) TLS" });
            cb_KeyPairType.SelectedIndex = 0;
            cb_KeyPairType.SetBounds(127, 12, 200, 24);
            this.Controls.Add(lab_KeyPairType);
            this.Controls.Add(cb_KeyPairType);
            AddButton("Generate key pair", 340, 10, new EventHandler(btn_GenerateKeyPair_Click));
            AddButton("Certificate request", 500, 10, new EventHandler(btn_GenerateCertificateRequest_Click));
            tb_Certificate = new TextBox();
            tb_Certificate.Multiline = true;
            tb_Certificate.ScrollBars = ScrollBars.Vertical;
            tb_Certificate.SetBounds(12, 48, 638, 130);
            this.Controls.Add(tb_Certificate);
            AddButton("Import certificate", 12, 186, new EventHandler(btn_ImportCertificate_Click));
            rb_ByEntity = new RadioButton();
            rb_ByEntity.Text = "By entity";
            rb_ByEntity.Checked = true;
            rb_ByEntity.SetBounds(12, 226, 120, 22);
            rb_BySerial = new RadioButton();
            rb_BySerial.Text = "By serial";
            rb_BySerial.SetBounds(340, 226, 120, 22);
            this.Controls.Add(rb_ByEntity);
            this.Controls.Add(rb_BySerial);
            tb_Entity = AddBox("Entity", 12, 254, 180);
            tb_CertificateType = AddBox("Type", 12, 284, 180);
            tb_SystemTitle = AddBox("System title", 12, 314, 180);
            tb_SerialNumber = AddBox("Serial number", 340, 254, 180);
            tb_Issuer = AddBox("Issuer", 340, 284, 180);
            AddButton("Export certificate", 340, 350, new EventHandler(btn_ExportCertificate_Click));
            AddButton("Remove certificate", 500, 350, new EventHandler(btn_RemoveCertificate_Click));
            AddButton("Exit", 500, 390, new EventHandler(btn_exit_Click));
            this.ClientSize = new System.Drawing.Size(665, 430);
            this.Name = "SecuritySetup_Method45678Form";
            this.Text = "Security setup methods";
            this.ResumeLayout(false);
        }
    }
}
