namespace SmartSet.Forms.ClassTemplate
{
    partial class DemandManagementPeriodDefinitionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.pnl_GPRSCoordindates = new System.Windows.Forms.Panel();
            this.gb_DemandManagementPeriodDefinition = new System.Windows.Forms.GroupBox();
            this.gv_DemandManagementPeriodDefinition = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.lab_Format = new System.Windows.Forms.Label();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.btn_SetI = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.pnl_Body.SuspendLayout();
            this.pnl_GPRSCoordindates.SuspendLayout();
            this.gb_DemandManagementPeriodDefinition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_DemandManagementPeriodDefinition)).BeginInit();
            this.pnl_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).BeginInit();
            this.pnl_Button.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Body
            // 
            this.pnl_Body.AutoScroll = true;
            this.pnl_Body.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Body.Controls.Add(this.pnl_GPRSCoordindates);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(0, 0);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(642, 486);
            this.pnl_Body.TabIndex = 10;
            // 
            // pnl_GPRSCoordindates
            // 
            this.pnl_GPRSCoordindates.Controls.Add(this.gb_DemandManagementPeriodDefinition);
            this.pnl_GPRSCoordindates.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_GPRSCoordindates.Location = new System.Drawing.Point(0, 0);
            this.pnl_GPRSCoordindates.Name = "pnl_GPRSCoordindates";
            this.pnl_GPRSCoordindates.Size = new System.Drawing.Size(638, 161);
            this.pnl_GPRSCoordindates.TabIndex = 1;
            this.pnl_GPRSCoordindates.Visible = false;
            // 
            // gb_DemandManagementPeriodDefinition
            // 
            this.gb_DemandManagementPeriodDefinition.Controls.Add(this.gv_DemandManagementPeriodDefinition);
            this.gb_DemandManagementPeriodDefinition.Controls.Add(this.pnl_Bottom);
            this.gb_DemandManagementPeriodDefinition.Controls.Add(this.pnl_Button);
            this.gb_DemandManagementPeriodDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DemandManagementPeriodDefinition.Location = new System.Drawing.Point(0, 0);
            this.gb_DemandManagementPeriodDefinition.Name = "gb_DemandManagementPeriodDefinition";
            this.gb_DemandManagementPeriodDefinition.Size = new System.Drawing.Size(638, 161);
            this.gb_DemandManagementPeriodDefinition.TabIndex = 1;
            this.gb_DemandManagementPeriodDefinition.TabStop = false;
            // 
            // gv_DemandManagementPeriodDefinition
            // 
            this.gv_DemandManagementPeriodDefinition.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_DemandManagementPeriodDefinition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_DemandManagementPeriodDefinition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gv_DemandManagementPeriodDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_DemandManagementPeriodDefinition.Location = new System.Drawing.Point(3, 18);
            this.gv_DemandManagementPeriodDefinition.Name = "gv_DemandManagementPeriodDefinition";
            this.gv_DemandManagementPeriodDefinition.RowTemplate.Height = 23;
            this.gv_DemandManagementPeriodDefinition.Size = new System.Drawing.Size(558, 116);
            this.gv_DemandManagementPeriodDefinition.TabIndex = 26;
            this.gv_DemandManagementPeriodDefinition.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_DemandManagementPeriodDefinition_CellValidated);
            this.gv_DemandManagementPeriodDefinition.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gv_DemandManagementPeriodDefinition_CellValidating);
            this.gv_DemandManagementPeriodDefinition.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gv_DemandManagementPeriodDefinition_EditingControlShowing);
            this.gv_DemandManagementPeriodDefinition.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gv_DemandManagementPeriodDefinition_DataError);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Type of period";
            this.Column1.Items.AddRange(new object[] {
            "(1)non-critical",
            "(2)critical"});
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Start datetime";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "End datetime";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Decrease percentage";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Absolute power value";
            this.Column5.Name = "Column5";
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.pb_Fail);
            this.pnl_Bottom.Controls.Add(this.pb_Pass);
            this.pnl_Bottom.Controls.Add(this.lab_Format);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(3, 134);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(558, 24);
            this.pnl_Bottom.TabIndex = 27;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Location = new System.Drawing.Point(8, 4);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 25;
            this.pb_Fail.TabStop = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(8, 4);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 24;
            this.pb_Pass.TabStop = false;
            // 
            // lab_Format
            // 
            this.lab_Format.AutoSize = true;
            this.lab_Format.Font = new System.Drawing.Font("Arial", 9F);
            this.lab_Format.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lab_Format.Location = new System.Drawing.Point(41, 3);
            this.lab_Format.Name = "lab_Format";
            this.lab_Format.Size = new System.Drawing.Size(245, 15);
            this.lab_Format.TabIndex = 8;
            this.lab_Format.Text = "(Datetime format: yyyy-mm-dd ww hh:nn:ss)";
            // 
            // pnl_Button
            // 
            this.pnl_Button.Controls.Add(this.btn_ReadI);
            this.pnl_Button.Controls.Add(this.btn_SetI);
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Button.Location = new System.Drawing.Point(561, 18);
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(74, 140);
            this.pnl_Button.TabIndex = 25;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(4, 28);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);
            // 
            // btn_SetI
            // 
            this.btn_SetI.Location = new System.Drawing.Point(4, 70);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(66, 27);
            this.btn_SetI.TabIndex = 22;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(274, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 486);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 9;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(398, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // DemandManagementPeriodDefinitionForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 532);
            this.Controls.Add(this.pnl_Body);
            this.Controls.Add(this.panel1);
            this.Name = "DemandManagementPeriodDefinitionForm";
            this.Load += new System.EventHandler(this.DemandManagementPeriodDefinitionForm_Load);
            this.pnl_Body.ResumeLayout(false);
            this.pnl_GPRSCoordindates.ResumeLayout(false);
            this.gb_DemandManagementPeriodDefinition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_DemandManagementPeriodDefinition)).EndInit();
            this.pnl_Bottom.ResumeLayout(false);
            this.pnl_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).EndInit();
            this.pnl_Button.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl_Body;
        private System.Windows.Forms.Panel pnl_GPRSCoordindates;
        private System.Windows.Forms.GroupBox gb_DemandManagementPeriodDefinition;
        private System.Windows.Forms.Panel pnl_Button;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.Button btn_SetI;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Label lab_Format;
        private System.Windows.Forms.DataGridView gv_DemandManagementPeriodDefinition;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.PictureBox pb_Pass;
        private System.Windows.Forms.PictureBox pb_Fail;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
