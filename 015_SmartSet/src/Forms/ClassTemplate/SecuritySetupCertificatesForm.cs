using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and lists the certificates of a security setup object (attribute 6).
    /// </summary>
    public class SecuritySetupCertificatesForm : ReadFormBase
    {
        private SecuritySetupClass securitySetupClass;
        private ListView lv_Certificates;

        public SecuritySetupCertificatesForm(SecuritySetupClass securitySetup, DLMSOperator dlms)
        {
            InitializeComponent();
            this.securitySetupClass = securitySetup;
            this.dlmsOper = dlms;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (securitySetupClass == null || dlmsOper == null)
                return;
            lv_Certificates.Items.Clear();
            RunRead(sender, () => securitySetupClass.ReadCertificates(dlmsOper), () =>
            {
                foreach (certificate_info info in securitySetupClass.Certificates)
                {
                    ListViewItem row = new ListViewItem(info.certificate_entity.ToString());
                    row.SubItems.AddRange(new string[] { info.certificate_type.ToString(), info.serial_number, info.issuer, info.subject, info.subject_alt_name });
                    lv_Certificates.Items.Add(row);
                }
            });
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_Certificates = NewListView(12, 12, 620, 300);
            foreach (string column in new string[] { "Entity", "Type", "Serial number", "Issuer", "Subject", "Subject alt name" })
                lv_Certificates.Columns.Add(column, 100);
            AddWithButtons(lv_Certificates, NewButton("Read", new EventHandler(btn_read_Click)));
            this.ClientSize = new System.Drawing.Size(645, 365);
            this.Name = "SecuritySetupCertificatesForm";
            this.Text = "Security setup certificates";
            this.ResumeLayout(false);
        }
    }
}
