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
    public class SecuritySetupCertificatesForm : BasicForm
    {
        private DLMSOperator dlmsOper;
        private SecuritySetupClass securitySetupClass;
        private ListView lv_Certificates;
        private Button btn_read;
        private Button btn_exit;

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
            Global.Start((Button)sender, this);
            try
            {
                lv_Certificates.Items.Clear();
                if (securitySetupClass.ReadCertificates(dlmsOper))
                {
                    foreach (certificate_info info in securitySetupClass.Certificates)
                    {
                        ListViewItem row = new ListViewItem(info.certificate_entity.ToString());
                        row.SubItems.AddRange(new string[] { info.certificate_type.ToString(), info.serial_number, info.issuer, info.subject, info.subject_alt_name });
                        lv_Certificates.Items.Add(row);
                    }
                    ShowStatusText(Const.S_Read + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_Certificates = new ListView();
            lv_Certificates.View = View.Details;
            lv_Certificates.FullRowSelect = true;
            foreach (string column in new string[] { "Entity", "Type", "Serial number", "Issuer", "Subject", "Subject alt name" })
                lv_Certificates.Columns.Add(column, 100);
            lv_Certificates.SetBounds(12, 12, 620, 300);
            btn_read = new Button();
            btn_read.Text = "Read";
            btn_read.SetBounds(422, 324, 100, 28);
            btn_read.Click += new EventHandler(btn_read_Click);
            btn_exit = new Button();
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(532, 324, 100, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { lv_Certificates, btn_read, btn_exit });
            this.ClientSize = new System.Drawing.Size(645, 365);
            this.Name = "SecuritySetupCertificatesForm";
            this.Text = "Security setup certificates";
            this.ResumeLayout(false);
        }
    }
}
