/*
 * Restores a device's HAN from user-entered backup data, or creates a new one, through a
 * ZigBeeSETCControlClass. The inherited read button is relabelled Restore HAN and sends a
 * RestoreDevice built from the Extended Pan ID text and one DeviceBackup per grid row. The
 * inherited set button is relabelled Create HAN and sends a create command with no input. Both
 * paths report the result in the status bar using the button's own text, adding the DLMS layer's
 * error message on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate.ZigBee;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Restore HAN
    /// </summary>
    public class RestoreHANForm : GGIForm
    {
        /// <summary>
        /// Only set by the two-argument constructor. When it is null, both buttons do nothing and
        /// return false.
        /// </summary>
        private ZigBeeSETCControlClass zigBeeSETCControlClass;
        #region UIDefine
        private GroupBox groupBox2;
        private Panel panel6;
        private TextBox tb_ExtendedPanID;
        private Label lab_ExtendedPanID;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridView gv_BackupDevices;
        #endregion UIDefine
        
        public RestoreHANForm()
        {
            InitializeComponent();
        }

        public RestoreHANForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            zigBeeSETCControlClass = new ZigBeeSETCControlClass(device, "0000230200FF");
        }

        private void RestoreHANForm_Load(object sender, EventArgs e)
        {
            cb_Client.SelectedIndex = 3;
            cb_LogicalDevice.SelectedIndex = 2;
        }

        #region UIEvents
        private void btn_read_Click(object sender, EventArgs e)
        {
            Button button1 = (Button)sender;
            Global.Start(button1, this);
            try
            {
                RestoreHAN();
            }
            catch (Exception except)
            {
                ShowStatusText(except.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button1, this);
            }
        }

        #region RestoreHAN
        /// <summary>
        /// RestoreHAN
        /// </summary>
        private bool RestoreHAN()
        {
            if (null != zigBeeSETCControlClass)
            {
                RestoreDevice value = new RestoreDevice();

                // Neither the grid nor the Extended Pan ID is validated. An empty grid sends an
                // empty list and an empty text box sends an empty string.
                value.DevicesBackup = this.GetDeviceBackupList();
                value.ExtendedPanId = tb_ExtendedPanID.Text;
                if (zigBeeSETCControlClass.RestoreHan(value, dlmsOper))
                {
                    ShowStatusText(btn_read.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_read.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private List<DeviceBackup> GetDeviceBackupList()
        {
            List<DeviceBackup> list = new List<DeviceBackup>();
            // Skips the grid's placeholder row for new entries. Column 0 is read as the MAC
            // address and column 1 as the hashed link key, matching the column order set in
            // InitializeComponent.
            foreach (DataGridViewRow row in gv_BackupDevices.Rows)
            {
                if (!row.IsNewRow)
                {
                    DeviceBackup device = new DeviceBackup();
                    // A cell left blank has a null Value, so ToString throws here. The click
                    // handler then shows the exception text in the status bar and nothing is sent.
                    device.MacAddress = row.Cells[0].Value.ToString();
                    device.HashedTCLinkKey = row.Cells[1].Value.ToString();
                    list.Add(device);
                }
            }
            return list;
        }
        #endregion RestoreHAN
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Button button1 = (Button)sender;
            Global.Start(button1, this);
            try
            {
                CreateHan();
            }
            catch (Exception except)
            {
                ShowStatusText(except.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button1, this);
            }
        }

        #region CreateHan
        /// <summary>
        /// CreateHan
        /// </summary>
        private bool CreateHan()
        {
            if (null != zigBeeSETCControlClass)
            {
                // Creates a HAN with no input taken from the form.
                if (zigBeeSETCControlClass.CreateHan(dlmsOper))
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion CreateHan
        #endregion UIEvents

        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Relabels and shows the inherited read and set buttons and routes them to restore and
        /// create. The grid fills the group box below the Extended Pan ID panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gv_BackupDevices = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tb_ExtendedPanID = new System.Windows.Forms.TextBox();
            this.lab_ExtendedPanID = new System.Windows.Forms.Label();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_BackupDevices)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(22, 88);
            // 
            // btn_read
            // 
            this.btn_read.Text = "Restore HAN";
            this.btn_read.Visible = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Text = "Create HAN";
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Text = "Restore HAN";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.groupBox2, 0);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.gv_BackupDevices);
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Location = new System.Drawing.Point(13, 111);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(616, 360);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // gv_BackupDevices
            // 
            this.gv_BackupDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_BackupDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_BackupDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column15,
            this.Column16});
            this.gv_BackupDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_BackupDevices.Location = new System.Drawing.Point(3, 70);
            this.gv_BackupDevices.Name = "gv_BackupDevices";
            this.gv_BackupDevices.RowTemplate.Height = 23;
            this.gv_BackupDevices.Size = new System.Drawing.Size(610, 287);
            this.gv_BackupDevices.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tb_ExtendedPanID);
            this.panel6.Controls.Add(this.lab_ExtendedPanID);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(610, 52);
            this.panel6.TabIndex = 0;
            // 
            // tb_ExtendedPanID
            // 
            this.tb_ExtendedPanID.Location = new System.Drawing.Point(142, 14);
            this.tb_ExtendedPanID.Name = "tb_ExtendedPanID";
            this.tb_ExtendedPanID.Size = new System.Drawing.Size(204, 22);
            this.tb_ExtendedPanID.TabIndex = 5;
            // 
            // lab_ExtendedPanID
            // 
            this.lab_ExtendedPanID.AutoSize = true;
            this.lab_ExtendedPanID.Location = new System.Drawing.Point(7, 17);
            this.lab_ExtendedPanID.Name = "lab_ExtendedPanID";
            this.lab_ExtendedPanID.Size = new System.Drawing.Size(106, 16);
            this.lab_ExtendedPanID.TabIndex = 2;
            this.lab_ExtendedPanID.Text = "Extended Pan ID";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Mac Address";
            this.Column15.Name = "Column15";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Hashed TC Link Key";
            this.Column16.Name = "Column16";
            // 
            // RestoreHANForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "RestoreHANForm";
            this.Load += new System.EventHandler(this.RestoreHANForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_BackupDevices)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
    }
}
