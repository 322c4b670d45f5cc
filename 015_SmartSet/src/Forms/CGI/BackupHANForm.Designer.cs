using System.Windows.Forms;
namespace SmartSet.Forms.CGI
{
    partial class BackupHANForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gv_BackupDevices = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tb_ExtendedPanID = new System.Windows.Forms.TextBox();
            this.lab_ExtendedPanID = new System.Windows.Forms.Label();
            this.lab_DateTime = new System.Windows.Forms.Label();
            this.cdt_DateTime = new CustomDateTimeCtrl.CustomDateTimeControl();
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
            this.label3.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.label3.Location = new System.Drawing.Point( 22, 92 );
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point( 406, 4 );
            this.btn_read.Text = "Backup HAN";
            this.btn_read.Visible = true;
            this.btn_read.Click += new System.EventHandler( this.btn_read_Click );
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add( this.groupBox2 );
            this.tabPage1.Text = "Backup HAN";
            this.tabPage1.Controls.SetChildIndex( this.label3, 0 );
            this.tabPage1.Controls.SetChildIndex( this.groupBox2, 0 );
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.groupBox2.Controls.Add( this.gv_BackupDevices );
            this.groupBox2.Controls.Add( this.panel6 );
            this.groupBox2.Location = new System.Drawing.Point( 14, 116 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size( 616, 360 );
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // gv_BackupDevices
            // 
            this.gv_BackupDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_BackupDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_BackupDevices.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column15,
            this.Column16} );
            this.gv_BackupDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_BackupDevices.Location = new System.Drawing.Point( 3, 107 );
            this.gv_BackupDevices.Name = "gv_BackupDevices";
            this.gv_BackupDevices.RowTemplate.Height = 23;
            this.gv_BackupDevices.Size = new System.Drawing.Size( 610, 250 );
            this.gv_BackupDevices.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add( this.tb_ExtendedPanID );
            this.panel6.Controls.Add( this.lab_ExtendedPanID );
            this.panel6.Controls.Add( this.lab_DateTime );
            this.panel6.Controls.Add( this.cdt_DateTime );
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point( 3, 18 );
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size( 610, 89 );
            this.panel6.TabIndex = 0;
            // 
            // tb_ExtendedPanID
            // 
            this.tb_ExtendedPanID.Location = new System.Drawing.Point( 142, 52 );
            this.tb_ExtendedPanID.Name = "tb_ExtendedPanID";
            this.tb_ExtendedPanID.Size = new System.Drawing.Size( 308, 22 );
            this.tb_ExtendedPanID.TabIndex = 5;
            // 
            // lab_ExtendedPanID
            // 
            this.lab_ExtendedPanID.AutoSize = true;
            this.lab_ExtendedPanID.Location = new System.Drawing.Point( 7, 57 );
            this.lab_ExtendedPanID.Name = "lab_ExtendedPanID";
            this.lab_ExtendedPanID.Size = new System.Drawing.Size( 106, 16 );
            this.lab_ExtendedPanID.TabIndex = 2;
            this.lab_ExtendedPanID.Text = "Extended Pan ID";
            // 
            // lab_DateTime
            // 
            this.lab_DateTime.AutoSize = true;
            this.lab_DateTime.Location = new System.Drawing.Point( 7, 24 );
            this.lab_DateTime.Name = "lab_DateTime";
            this.lab_DateTime.Size = new System.Drawing.Size( 67, 16 );
            this.lab_DateTime.TabIndex = 0;
            this.lab_DateTime.Text = "Date Time";
            // 
            // cdt_DateTime
            // 
            this.cdt_DateTime.AutoSize = true;
            this.cdt_DateTime.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.cdt_DateTime.IsPersian = false;
            this.cdt_DateTime.Location = new System.Drawing.Point( 127, 5 );
            this.cdt_DateTime.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.cdt_DateTime.MaxDay = 31;
            this.cdt_DateTime.Name = "cdt_DateTime";
            this.cdt_DateTime.ShowDay = true;
            this.cdt_DateTime.ShowMonth = true;
            this.cdt_DateTime.ShowWeek = true;
            this.cdt_DateTime.ShowYear = true;
            this.cdt_DateTime.Size = new System.Drawing.Size( 325, 38 );
            this.cdt_DateTime.TabIndex = 1;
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
            // BackupHANForm
            // 
            this.ClientSize = new System.Drawing.Size( 650, 565 );
            this.Name = "BackupHANForm";
            this.Load += new System.EventHandler( this.BackupHANForm_Load );
            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout( false );
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.tabControl1.ResumeLayout( false );
            this.tabPage1.ResumeLayout( false );
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.gv_BackupDevices)).EndInit();
            this.panel6.ResumeLayout( false );
            this.panel6.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView gv_BackupDevices;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox tb_ExtendedPanID;
        private System.Windows.Forms.Label lab_ExtendedPanID;
        private System.Windows.Forms.Label lab_DateTime;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_DateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
    }
}
