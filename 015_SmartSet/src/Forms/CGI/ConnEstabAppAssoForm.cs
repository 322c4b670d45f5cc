/*
 * A Windows Forms page with four independent Read buttons, each reading one DLMS data item from
 * the device and showing its result text in the matching text box. Each click handler calls
 * Global.Start, runs its read, sends any exception's message to the status bar as an error, and
 * calls Global.End in a finally block so the ending step runs even after a failure. The four items
 * are fixed fields built once per form instance and shared by every later click. The labels
 * describe the values as frame counters for four client types.
 */
using System;
using System.Windows.Forms;

using Melsazo;
using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure;

using Melsazo.DLMS;

namespace SmartSet.Forms.CGI {
    /// <summary>
    /// Adds its controls to tabPage1, and sizes the cb_LogicalDevice and cb_Client combo boxes,
    /// which are inherited from GGIForm along with the layout containers.
    /// </summary>
    public class ConnEstabAppAssoForm : GGIForm {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_ReadforExtDataCollection;
        private System.Windows.Forms.TextBox tb_forExtDataCollection;
        private System.Windows.Forms.Label lab_forExtDataCollection;
        private System.Windows.Forms.Button btn_ReadforDataCollection;
        private System.Windows.Forms.TextBox tb_forDataCollection;
        private System.Windows.Forms.Label lab_forDataCollection;
        private System.Windows.Forms.Button btn_ReadforFirmware;
        private System.Windows.Forms.TextBox tb_forFirmware;
        private System.Windows.Forms.Label lab_forFirmware;
        private System.Windows.Forms.Button btn_ReadforManagement;
        private System.Windows.Forms.TextBox tb_forManagement;
        private System.Windows.Forms.Label lab_forManagement;

        /// <summary>
        /// Every item uses the same arguments apart from its name and OBIS code, so a new counter
        /// row can follow this pattern with a new text box and handler.
        /// </summary>
        private DataItem dataCollectionClient  = new DataItem("Data Collection Client", Common.Common.Hex2OBISCode("00002B0102FF"), 1, 2, RegisterType.Long64Unsigned, "--");
        private DataItem extendedDataCollectionClient = new DataItem("Extended Data Collection Client", Common.Common.Hex2OBISCode("00002B0103FF"), 1, 2, RegisterType.Long64Unsigned, "--");
        private DataItem managementClient = new DataItem("Management Client", Common.Common.Hex2OBISCode("00002B0104FF"), 1, 2, RegisterType.Long64Unsigned, "--");
        private DataItem firmwareClient = new DataItem("Firmware Client", Common.Common.Hex2OBISCode("00002B0105FF"), 1, 2, RegisterType.Long64Unsigned, "--");

        public ConnEstabAppAssoForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operator and device to GGIForm; the parameterless constructor above skips
        /// this and runs the base's parameterless constructor instead.
        /// </summary>
        public ConnEstabAppAssoForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device) {
            InitializeComponent();
        }

        /// <summary>
        /// The three other click handlers repeat this shape, changing only which read they call.
        /// </summary>
        private void btn_ReadforDataCollection_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                ReadforDataCollection();
            } catch (Exception ex) {
                // A failure leaves the text box holding whatever it showed before the click.
                ShowStatusText(ex.Message, en_state.en_error);
            } finally {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Read has to finish before Result is copied, since Result is only taken after that call
        /// returns.
        /// </summary>
        private void ReadforDataCollection() {
            if (dataCollectionClient != null) {
                dataCollectionClient.Read(dlmsOper, true);
                tb_forDataCollection.Text = dataCollectionClient.Result;
            }
        }

        private void btn_ReadforExtDataCollection_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                ReadforExtDataCollection();
            } catch (Exception ex) {
                ShowStatusText(ex.Message, en_state.en_error);
            } finally {
                Global.End(sender as Button, this);
            }
        }

        private void ReadforExtDataCollection() {
            if (extendedDataCollectionClient != null) {
                extendedDataCollectionClient.Read(dlmsOper, true);
                tb_forExtDataCollection.Text = extendedDataCollectionClient.Result;
            }
        }

        private void btn_ReadforManagement_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                ReadforManagement();
            } catch (Exception ex) {
                ShowStatusText(ex.Message, en_state.en_error);
            } finally {
                Global.End(sender as Button, this);
            }
        }

        private void ReadforManagement() {
            if (managementClient != null) {
                managementClient.Read(dlmsOper, true);
                tb_forManagement.Text = managementClient.Result;
            }
        }

        private void btn_ReadforFirmware_Click(object sender, EventArgs e) {
            Global.Start(sender as Button, this);
            try {
                ReadforFirmware();
            } catch (Exception ex) {
                ShowStatusText(ex.Message, en_state.en_error);
            } finally {
                Global.End(sender as Button, this);
            }
        }

        private void ReadforFirmware() {
            if (firmwareClient != null) {
                firmwareClient.Read(dlmsOper, true);
                tb_forFirmware.Text = firmwareClient.Result;
            }
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises ArgumentOutOfRangeException in WinForms if either
        /// inherited combo box has no items at load time.
        /// </summary>
        private void ConnEstabAppAssoForm_Load(object sender, EventArgs e) {
            cb_LogicalDevice.SelectedIndex = 0;
            cb_Client.SelectedIndex = 0;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call with 0 moves that control to the front, so the last one listed
        /// ends up on top; layout is suspended during setup and resumed at the end so the changes
        /// apply as one batch.
        /// </summary>
        private void InitializeComponent() {
            this.btn_ReadforDataCollection = new System.Windows.Forms.Button();
            this.tb_forDataCollection = new System.Windows.Forms.TextBox();
            this.lab_forDataCollection = new System.Windows.Forms.Label();
            this.btn_ReadforExtDataCollection = new System.Windows.Forms.Button();
            this.tb_forExtDataCollection = new System.Windows.Forms.TextBox();
            this.lab_forExtDataCollection = new System.Windows.Forms.Label();
            this.btn_ReadforManagement = new System.Windows.Forms.Button();
            this.tb_forManagement = new System.Windows.Forms.TextBox();
            this.lab_forManagement = new System.Windows.Forms.Label();
            this.btn_ReadforFirmware = new System.Windows.Forms.Button();
            this.tb_forFirmware = new System.Windows.Forms.TextBox();
            this.lab_forFirmware = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_ReadforFirmware);
            this.tabPage1.Controls.Add(this.tb_forFirmware);
            this.tabPage1.Controls.Add(this.lab_forFirmware);
            this.tabPage1.Controls.Add(this.btn_ReadforManagement);
            this.tabPage1.Controls.Add(this.tb_forManagement);
            this.tabPage1.Controls.Add(this.lab_forManagement);
            this.tabPage1.Controls.Add(this.btn_ReadforExtDataCollection);
            this.tabPage1.Controls.Add(this.tb_forExtDataCollection);
            this.tabPage1.Controls.Add(this.lab_forExtDataCollection);
            this.tabPage1.Controls.Add(this.btn_ReadforDataCollection);
            this.tabPage1.Controls.Add(this.tb_forDataCollection);
            this.tabPage1.Controls.Add(this.lab_forDataCollection);
            this.tabPage1.Text = "Connection Establishment and Application Association";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_forDataCollection, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_forDataCollection, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadforDataCollection, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_forExtDataCollection, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_forExtDataCollection, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadforExtDataCollection, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_forManagement, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_forManagement, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadforManagement, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_forFirmware, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_forFirmware, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadforFirmware, 0);
            // 
            // btn_ReadforDataCollection
            // 
            this.btn_ReadforDataCollection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadforDataCollection.Location = new System.Drawing.Point(447, 184);
            this.btn_ReadforDataCollection.Name = "btn_ReadforDataCollection";
            this.btn_ReadforDataCollection.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadforDataCollection.TabIndex = 8;
            this.btn_ReadforDataCollection.Text = "Read";
            this.btn_ReadforDataCollection.UseVisualStyleBackColor = true;
            this.btn_ReadforDataCollection.Click += new System.EventHandler(this.btn_ReadforDataCollection_Click);
            // 
            // tb_forDataCollection
            // 
            this.tb_forDataCollection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_forDataCollection.Location = new System.Drawing.Point(120, 187);
            this.tb_forDataCollection.Name = "tb_forDataCollection";
            this.tb_forDataCollection.Size = new System.Drawing.Size(300, 22);
            this.tb_forDataCollection.TabIndex = 7;
            // 
            // lab_forDataCollection
            // 
            this.lab_forDataCollection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_forDataCollection.AutoSize = true;
            this.lab_forDataCollection.Location = new System.Drawing.Point(120, 162);
            this.lab_forDataCollection.Name = "lab_forDataCollection";
            this.lab_forDataCollection.Size = new System.Drawing.Size(241, 16);
            this.lab_forDataCollection.TabIndex = 6;
            this.lab_forDataCollection.Text = "Frame Counter for Data Collection Client";
            // 
            // btn_ReadforExtDataCollection
            // 
            this.btn_ReadforExtDataCollection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadforExtDataCollection.Location = new System.Drawing.Point(447, 261);
            this.btn_ReadforExtDataCollection.Name = "btn_ReadforExtDataCollection";
            this.btn_ReadforExtDataCollection.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadforExtDataCollection.TabIndex = 11;
            this.btn_ReadforExtDataCollection.Text = "Read";
            this.btn_ReadforExtDataCollection.UseVisualStyleBackColor = true;
            this.btn_ReadforExtDataCollection.Click += new System.EventHandler(this.btn_ReadforExtDataCollection_Click);
            // 
            // tb_forExtDataCollection
            // 
            this.tb_forExtDataCollection.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_forExtDataCollection.Location = new System.Drawing.Point(120, 264);
            this.tb_forExtDataCollection.Name = "tb_forExtDataCollection";
            this.tb_forExtDataCollection.Size = new System.Drawing.Size(300, 22);
            this.tb_forExtDataCollection.TabIndex = 10;
            // 
            // lab_forExtDataCollection
            // 
            this.lab_forExtDataCollection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_forExtDataCollection.AutoSize = true;
            this.lab_forExtDataCollection.Location = new System.Drawing.Point(120, 239);
            this.lab_forExtDataCollection.Name = "lab_forExtDataCollection";
            this.lab_forExtDataCollection.Size = new System.Drawing.Size(300, 16);
            this.lab_forExtDataCollection.TabIndex = 9;
            this.lab_forExtDataCollection.Text = "Frame Counter for Extended Data Collection Client";
            // 
            // btn_ReadforManagement
            // 
            this.btn_ReadforManagement.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadforManagement.Location = new System.Drawing.Point(447, 338);
            this.btn_ReadforManagement.Name = "btn_ReadforManagement";
            this.btn_ReadforManagement.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadforManagement.TabIndex = 14;
            this.btn_ReadforManagement.Text = "Read";
            this.btn_ReadforManagement.UseVisualStyleBackColor = true;
            this.btn_ReadforManagement.Click += new System.EventHandler(this.btn_ReadforManagement_Click);
            // 
            // tb_forManagement
            // 
            this.tb_forManagement.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_forManagement.Location = new System.Drawing.Point(120, 341);
            this.tb_forManagement.Name = "tb_forManagement";
            this.tb_forManagement.Size = new System.Drawing.Size(300, 22);
            this.tb_forManagement.TabIndex = 13;
            // 
            // lab_forManagement
            // 
            this.lab_forManagement.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_forManagement.AutoSize = true;
            this.lab_forManagement.Location = new System.Drawing.Point(120, 316);
            this.lab_forManagement.Name = "lab_forManagement";
            this.lab_forManagement.Size = new System.Drawing.Size(228, 16);
            this.lab_forManagement.TabIndex = 12;
            this.lab_forManagement.Text = "Frame Counter for Management Client";
            // 
            // btn_ReadforFirmware
            // 
            this.btn_ReadforFirmware.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadforFirmware.Location = new System.Drawing.Point(447, 415);
            this.btn_ReadforFirmware.Name = "btn_ReadforFirmware";
            this.btn_ReadforFirmware.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadforFirmware.TabIndex = 17;
            this.btn_ReadforFirmware.Text = "Read";
            this.btn_ReadforFirmware.UseVisualStyleBackColor = true;
            this.btn_ReadforFirmware.Click += new System.EventHandler(this.btn_ReadforFirmware_Click);
            // 
            // tb_forFirmware
            // 
            this.tb_forFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_forFirmware.Location = new System.Drawing.Point(120, 418);
            this.tb_forFirmware.Name = "tb_forFirmware";
            this.tb_forFirmware.Size = new System.Drawing.Size(300, 22);
            this.tb_forFirmware.TabIndex = 16;
            // 
            // lab_forFirmware
            // 
            this.lab_forFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_forFirmware.AutoSize = true;
            this.lab_forFirmware.Location = new System.Drawing.Point(120, 393);
            this.lab_forFirmware.Name = "lab_forFirmware";
            this.lab_forFirmware.Size = new System.Drawing.Size(206, 16);
            this.lab_forFirmware.TabIndex = 15;
            this.lab_forFirmware.Text = "Frame Counter for Firmware Client";
            // 
            // ConnEstabAppAssoForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ConnEstabAppAssoForm";
            this.Load += new System.EventHandler(this.ConnEstabAppAssoForm_Load);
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
    }
}
