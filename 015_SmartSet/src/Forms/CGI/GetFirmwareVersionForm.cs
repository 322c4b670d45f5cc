/*
 * Reads two firmware version strings from a device over DLMS and shows each in its own text box.
 * Each Read button handler brackets a read method with Global.Start and Global.End and reports any
 * exception through ShowStatusText. The read method picks an OBIS code from the index selected in
 * cb_LogicalDevice, assigns it to a DataItem kept on the form, reads it through the inherited
 * dlmsOper and copies Result into the text box. The code is chosen again on every click, so
 * changing the logical device between reads takes effect at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI

{
    public class GetFirmwareVersionForm : GGIForm
    {
        private System.ComponentModel.IContainer components;
        private Label lab_FirmVerMonolithic;
        private TextBox tb_FirmwVerBootLoader;
        private Label lab_FirmwVerBootLoader;
        private TextBox tb_FirmVerMonolithic;

        /// <summary>
        /// Each item lives as long as the form and is reused; its OBIS is overwritten just before
        /// every Read, so it always follows the current logical device selection.
        /// </summary>
        DataItem firmVerMonolithic = new DataItem("Firmwar Version(Monolithic)", "", 1, 2, RegisterType.Undefined, "--");
        DataItem firmVerBootLoader = new DataItem("Firmwar Version(Boot Loader)", "", 1, 2, RegisterType.Undefined, "--");

        public GetFirmwareVersionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the DLMS operator and device to the base form, which supplies the dlmsOper field
        /// that both reads use.
        /// </summary>
        public GetFirmwareVersionForm(DLMSOperator dlms, DeviceClass device)
            :base(dlms, device)
        {
            InitializeComponent();
        }

        private void GetFirmwareVersionForm_Load(object sender, EventArgs e)
        {
            // Starting at index 0 means a first read without touching the combo box uses the case
            // 0 codes.
            cb_LogicalDevice.SelectedIndex = 0;
            cb_Client.SelectedIndex = 1;
        }

        private void btn_ReadFirmVerMonolithic_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ReadFirmVerMonolithic();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs even when the read throws, so every Global.Start is matched by a Global.End
                // for the same button.
                Global.End((Button)sender, this);
            }
        }

        private void ReadFirmVerMonolithic()
        {
            if (firmVerMonolithic != null)
            {
                firmVerMonolithic.OBIS = GetFirmVerMonolithicOBISCode();

                firmVerMonolithic.Read(dlmsOper, false);

                if ((firmVerMonolithic.Result.CompareTo(Const.S_ReadNullValue) == 0) ||
                    (firmVerMonolithic.Result.CompareTo("--") == 0))
                {
                    tb_FirmVerMonolithic.Text = firmVerMonolithic.Result;
                }
                else
                {
                    tb_FirmVerMonolithic.Text = firmVerMonolithic.Result;
                }
            }
        }

        private string GetFirmVerMonolithicOBISCode()
        {
            // Indexes 0, 1 and 2 give codes that differ only in the first group, e.g. index 2
            // gives 0.0.0.2.0.255; any other index, including -1 when nothing is selected, returns
            // an empty string.
            switch (cb_LogicalDevice.SelectedIndex)
            {
                case 0:
                    return "1.0.0.2.0.255";

                case 1:
                    return "7.0.0.2.0.255";

                case 2:
                    return "0.0.0.2.0.255";

                default:
                    return "";
            }
        }

        private void btn_ReadFirmwVerBootLoader_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                ReadFirmwVerBootLoader();
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadFirmwVerBootLoader()
        {
            if (firmVerBootLoader != null)
            {
                firmVerBootLoader.OBIS = GetFirmVerBootLoaderOBISCode();
                firmVerBootLoader.Read(dlmsOper, false);

                tb_FirmwVerBootLoader.Text = firmVerBootLoader.Result;
            }
        }

        private string GetFirmVerBootLoaderOBISCode()
        {
            // Same mapping as the monolithic codes but with 3 in the second group, e.g. index 1
            // gives 7.3.0.2.0.255.
            switch (cb_LogicalDevice.SelectedIndex)
            {
                case 0:
                    return "1.3.0.2.0.255";

                case 1:
                    return "7.3.0.2.0.255";

                case 2:
                    return "0.3.0.2.0.255";

                default:
                    return "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer;
            // the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        protected Button btn_ReadFirmwVerBootLoader;
        protected Button btn_ReadFirmVerMonolithic;

        /// <summary>
        /// Places the two label, text box and button rows on the inherited tabPage1 and wires the
        /// Read buttons and the Load handler; each SetChildIndex(…, 0) brings that control to the
        /// front of the tab's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_FirmVerMonolithic = new System.Windows.Forms.Label();
            this.tb_FirmVerMonolithic = new System.Windows.Forms.TextBox();
            this.tb_FirmwVerBootLoader = new System.Windows.Forms.TextBox();
            this.lab_FirmwVerBootLoader = new System.Windows.Forms.Label();
            this.btn_ReadFirmVerMonolithic = new System.Windows.Forms.Button();
            this.btn_ReadFirmwVerBootLoader = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(22, 145);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_ReadFirmwVerBootLoader);
            this.tabPage1.Controls.Add(this.btn_ReadFirmVerMonolithic);
            this.tabPage1.Controls.Add(this.tb_FirmwVerBootLoader);
            this.tabPage1.Controls.Add(this.lab_FirmwVerBootLoader);
            this.tabPage1.Controls.Add(this.tb_FirmVerMonolithic);
            this.tabPage1.Controls.Add(this.lab_FirmVerMonolithic);
            this.tabPage1.Text = "Get Firmware Version";
            this.tabPage1.Controls.SetChildIndex(this.lab_FirmVerMonolithic, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_FirmVerMonolithic, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_FirmwVerBootLoader, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_FirmwVerBootLoader, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadFirmVerMonolithic, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadFirmwVerBootLoader, 0);
            // 
            // lab_FirmVerMonolithic
            // 
            this.lab_FirmVerMonolithic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_FirmVerMonolithic.AutoSize = true;
            this.lab_FirmVerMonolithic.Location = new System.Drawing.Point(98, 202);
            this.lab_FirmVerMonolithic.Name = "lab_FirmVerMonolithic";
            this.lab_FirmVerMonolithic.Size = new System.Drawing.Size(109, 32);
            this.lab_FirmVerMonolithic.TabIndex = 3;
            this.lab_FirmVerMonolithic.Text = "Firmware Version\r\n(Monolithic)";
            // 
            // tb_FirmVerMonolithic
            // 
            this.tb_FirmVerMonolithic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_FirmVerMonolithic.Location = new System.Drawing.Point(233, 202);
            this.tb_FirmVerMonolithic.Name = "tb_FirmVerMonolithic";
            this.tb_FirmVerMonolithic.Size = new System.Drawing.Size(212, 22);
            this.tb_FirmVerMonolithic.TabIndex = 4;
            // 
            // tb_FirmwVerBootLoader
            // 
            this.tb_FirmwVerBootLoader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_FirmwVerBootLoader.Location = new System.Drawing.Point(233, 288);
            this.tb_FirmwVerBootLoader.Name = "tb_FirmwVerBootLoader";
            this.tb_FirmwVerBootLoader.Size = new System.Drawing.Size(212, 22);
            this.tb_FirmwVerBootLoader.TabIndex = 6;
            // 
            // lab_FirmwVerBootLoader
            // 
            this.lab_FirmwVerBootLoader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_FirmwVerBootLoader.AutoSize = true;
            this.lab_FirmwVerBootLoader.Location = new System.Drawing.Point(98, 288);
            this.lab_FirmwVerBootLoader.Name = "lab_FirmwVerBootLoader";
            this.lab_FirmwVerBootLoader.Size = new System.Drawing.Size(109, 32);
            this.lab_FirmwVerBootLoader.TabIndex = 5;
            this.lab_FirmwVerBootLoader.Text = "Firmware Version\r\n(Boot Loader)";
            // 
            // btn_ReadFirmVerMonolithic
            // 
            this.btn_ReadFirmVerMonolithic.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadFirmVerMonolithic.Location = new System.Drawing.Point(470, 199);
            this.btn_ReadFirmVerMonolithic.Name = "btn_ReadFirmVerMonolithic";
            this.btn_ReadFirmVerMonolithic.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadFirmVerMonolithic.TabIndex = 31;
            this.btn_ReadFirmVerMonolithic.Text = "Read";
            this.btn_ReadFirmVerMonolithic.UseVisualStyleBackColor = true;
            this.btn_ReadFirmVerMonolithic.Click += new System.EventHandler(this.btn_ReadFirmVerMonolithic_Click);
            // 
            // btn_ReadFirmwVerBootLoader
            // 
            this.btn_ReadFirmwVerBootLoader.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadFirmwVerBootLoader.Location = new System.Drawing.Point(470, 285);
            this.btn_ReadFirmwVerBootLoader.Name = "btn_ReadFirmwVerBootLoader";
            this.btn_ReadFirmwVerBootLoader.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadFirmwVerBootLoader.TabIndex = 32;
            this.btn_ReadFirmwVerBootLoader.Text = "Read";
            this.btn_ReadFirmwVerBootLoader.UseVisualStyleBackColor = true;
            this.btn_ReadFirmwVerBootLoader.Click += new System.EventHandler(this.btn_ReadFirmwVerBootLoader_Click);
            // 
            // GetFirmwareVersionForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "GetFirmwareVersionForm";
            this.Load += new System.EventHandler(this.GetFirmwareVersionForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
