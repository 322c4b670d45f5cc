namespace SmartSet.Forms.ClassTemplate
{
    partial class ExtendedRegisterSetScalerUnitForm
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
            this.components = new System.ComponentModel.Container();
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.gb_CommonInfo = new System.Windows.Forms.GroupBox();
            this.tabPnl_CommonInfo = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.tb_CaptureTime = new System.Windows.Forms.TextBox();
            this.lab_CaptureTime = new System.Windows.Forms.Label();
            this.tb_Status = new System.Windows.Forms.TextBox();
            this.lab_Status = new System.Windows.Forms.Label();
            this.btn_SetScalerUnit = new System.Windows.Forms.Button();
            this.cb_Unit = new System.Windows.Forms.ComboBox();
            this.lab_Unit = new System.Windows.Forms.Label();
            this.tb_Scaler = new System.Windows.Forms.TextBox();
            this.lab_Scaler = new System.Windows.Forms.Label();
            this.tb_Value = new System.Windows.Forms.TextBox();
            this.lab_Value = new System.Windows.Forms.Label();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.lab_Title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.menuSetToMeter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setAllByEveryoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllByFirstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Body.SuspendLayout();
            this.gb_CommonInfo.SuspendLayout();
            this.tabPnl_CommonInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.menuSetToMeter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Body
            // 
            this.pnl_Body.AutoScroll = true;
            this.pnl_Body.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Body.Controls.Add(this.gb_CommonInfo);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(0, 0);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(642, 485);
            this.pnl_Body.TabIndex = 6;
            // 
            // gb_CommonInfo
            // 
            this.gb_CommonInfo.Controls.Add(this.tabPnl_CommonInfo);
            this.gb_CommonInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_CommonInfo.Location = new System.Drawing.Point(0, 0);
            this.gb_CommonInfo.Name = "gb_CommonInfo";
            this.gb_CommonInfo.Size = new System.Drawing.Size(638, 110);
            this.gb_CommonInfo.TabIndex = 0;
            this.gb_CommonInfo.TabStop = false;
            this.gb_CommonInfo.Visible = false;
            // 
            // tabPnl_CommonInfo
            // 
            this.tabPnl_CommonInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabPnl_CommonInfo.ColumnCount = 8;
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPnl_CommonInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tabPnl_CommonInfo.Controls.Add(this.btn_Reset, 7, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_CaptureTime, 5, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_CaptureTime, 3, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_Status, 2, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Status, 1, 2);
            this.tabPnl_CommonInfo.Controls.Add(this.btn_SetScalerUnit, 7, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.cb_Unit, 6, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Unit, 5, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_Scaler, 4, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Scaler, 3, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.tb_Value, 2, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Value, 1, 1);
            this.tabPnl_CommonInfo.Controls.Add(this.btn_ReadI, 7, 0);
            this.tabPnl_CommonInfo.Controls.Add(this.lab_Title, 1, 0);
            this.tabPnl_CommonInfo.Controls.Add(this.pictureBox1, 0, 0);
            this.tabPnl_CommonInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnl_CommonInfo.Location = new System.Drawing.Point(3, 18);
            this.tabPnl_CommonInfo.Name = "tabPnl_CommonInfo";
            this.tabPnl_CommonInfo.RowCount = 3;
            this.tabPnl_CommonInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabPnl_CommonInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabPnl_CommonInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tabPnl_CommonInfo.Size = new System.Drawing.Size(632, 89);
            this.tabPnl_CommonInfo.TabIndex = 24;
            // 
            // btn_Reset
            // 
            this.btn_Reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Reset.Location = new System.Drawing.Point(542, 60);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(1);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(88, 27);
            this.btn_Reset.TabIndex = 38;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            // 
            // tb_CaptureTime
            // 
            this.tabPnl_CommonInfo.SetColumnSpan(this.tb_CaptureTime, 2);
            this.tb_CaptureTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_CaptureTime.Location = new System.Drawing.Point(359, 62);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.ReadOnly = true;
            this.tb_CaptureTime.Size = new System.Drawing.Size(178, 22);
            this.tb_CaptureTime.TabIndex = 37;
            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.tabPnl_CommonInfo.SetColumnSpan(this.lab_CaptureTime, 2);
            this.lab_CaptureTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_CaptureTime.Location = new System.Drawing.Point(197, 59);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new System.Drawing.Size(155, 29);
            this.lab_CaptureTime.TabIndex = 36;
            this.lab_CaptureTime.Text = "Capture Time:";
            this.lab_CaptureTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Status
            // 
            this.tb_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Status.Location = new System.Drawing.Point(96, 62);
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.ReadOnly = true;
            this.tb_Status.Size = new System.Drawing.Size(94, 22);
            this.tb_Status.TabIndex = 35;
            // 
            // lab_Status
            // 
            this.lab_Status.AutoSize = true;
            this.lab_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Status.Location = new System.Drawing.Point(35, 59);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(54, 29);
            this.lab_Status.TabIndex = 34;
            this.lab_Status.Text = "Status:";
            this.lab_Status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetScalerUnit
            // 
            this.btn_SetScalerUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_SetScalerUnit.Location = new System.Drawing.Point(542, 31);
            this.btn_SetScalerUnit.Margin = new System.Windows.Forms.Padding(1);
            this.btn_SetScalerUnit.Name = "btn_SetScalerUnit";
            this.btn_SetScalerUnit.Size = new System.Drawing.Size(88, 26);
            this.btn_SetScalerUnit.TabIndex = 33;
            this.btn_SetScalerUnit.Text = "Set";
            this.btn_SetScalerUnit.UseVisualStyleBackColor = true;
            // 
            // cb_Unit
            // 
            this.cb_Unit.DropDownWidth = 160;
            this.cb_Unit.FormattingEnabled = true;
            this.cb_Unit.Location = new System.Drawing.Point(420, 33);
            this.cb_Unit.Name = "cb_Unit";
            this.cb_Unit.Size = new System.Drawing.Size(117, 24);
            this.cb_Unit.TabIndex = 32;
            // 
            // lab_Unit
            // 
            this.lab_Unit.AutoSize = true;
            this.lab_Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Unit.Location = new System.Drawing.Point(359, 30);
            this.lab_Unit.Name = "lab_Unit";
            this.lab_Unit.Size = new System.Drawing.Size(54, 28);
            this.lab_Unit.TabIndex = 31;
            this.lab_Unit.Text = "Unit:";
            this.lab_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Scaler
            // 
            this.tb_Scaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Scaler.Location = new System.Drawing.Point(258, 33);
            this.tb_Scaler.Name = "tb_Scaler";
            this.tb_Scaler.Size = new System.Drawing.Size(94, 22);
            this.tb_Scaler.TabIndex = 30;
            // 
            // lab_Scaler
            // 
            this.lab_Scaler.AutoSize = true;
            this.lab_Scaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Scaler.Location = new System.Drawing.Point(197, 30);
            this.lab_Scaler.Name = "lab_Scaler";
            this.lab_Scaler.Size = new System.Drawing.Size(54, 28);
            this.lab_Scaler.TabIndex = 29;
            this.lab_Scaler.Text = "Scaler:";
            this.lab_Scaler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Value
            // 
            this.tb_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Value.Location = new System.Drawing.Point(96, 33);
            this.tb_Value.Name = "tb_Value";
            this.tb_Value.ReadOnly = true;
            this.tb_Value.Size = new System.Drawing.Size(94, 22);
            this.tb_Value.TabIndex = 28;
            // 
            // lab_Value
            // 
            this.lab_Value.AutoSize = true;
            this.lab_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Value.Location = new System.Drawing.Point(35, 30);
            this.lab_Value.Name = "lab_Value";
            this.lab_Value.Size = new System.Drawing.Size(54, 28);
            this.lab_Value.TabIndex = 27;
            this.lab_Value.Text = "Value:";
            this.lab_Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ReadI.Location = new System.Drawing.Point(542, 2);
            this.btn_ReadI.Margin = new System.Windows.Forms.Padding(1);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(88, 26);
            this.btn_ReadI.TabIndex = 26;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.tabPnl_CommonInfo.SetColumnSpan(this.lab_Title, 6);
            this.lab_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new System.Drawing.Point(35, 1);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(502, 28);
            this.lab_Title.TabIndex = 25;
            this.lab_Title.Text = "Title";
            this.lab_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 17);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btn_exit);
            this.pnlBottom.Controls.Add(this.btn_read);
            this.pnlBottom.Controls.Add(this.btn_Set);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 485);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(642, 46);
            this.pnlBottom.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(521, 4);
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
            this.btn_read.Location = new System.Drawing.Point(273, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(397, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // menuSetToMeter
            // 
            this.menuSetToMeter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAllByEveryoneToolStripMenuItem,
            this.setAllByFirstToolStripMenuItem});
            this.menuSetToMeter.Name = "menuSetToMeter";
            this.menuSetToMeter.Size = new System.Drawing.Size(188, 48);
            // 
            // setAllByEveryoneToolStripMenuItem
            // 
            this.setAllByEveryoneToolStripMenuItem.Name = "setAllByEveryoneToolStripMenuItem";
            this.setAllByEveryoneToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.setAllByEveryoneToolStripMenuItem.Text = "Set All by Everyone";
            this.setAllByEveryoneToolStripMenuItem.Click += new System.EventHandler(this.setAllByEveryoneToolStripMenuItem_Click);
            // 
            // setAllByFirstToolStripMenuItem
            // 
            this.setAllByFirstToolStripMenuItem.Name = "setAllByFirstToolStripMenuItem";
            this.setAllByFirstToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.setAllByFirstToolStripMenuItem.Text = "Set All by First";
            this.setAllByFirstToolStripMenuItem.Click += new System.EventHandler(this.setAllByFirstToolStripMenuItem_Click);
            // 
            // ExtendedRegisterSetScalerUnitForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.pnl_Body);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ExtendedRegisterSetScalerUnitForm";
            this.Load += new System.EventHandler(this.ReadCommonListSetScalerUnitForm_Load);
            this.pnl_Body.ResumeLayout(false);
            this.gb_CommonInfo.ResumeLayout(false);
            this.tabPnl_CommonInfo.ResumeLayout(false);
            this.tabPnl_CommonInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.menuSetToMeter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel pnl_Body;
        protected System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gb_CommonInfo;
        private System.Windows.Forms.TableLayoutPanel tabPnl_CommonInfo;
        private System.Windows.Forms.Button btn_SetScalerUnit;
        private System.Windows.Forms.ComboBox cb_Unit;
        private System.Windows.Forms.Label lab_Unit;
        private System.Windows.Forms.TextBox tb_Scaler;
        private System.Windows.Forms.Label lab_Scaler;
        private System.Windows.Forms.TextBox tb_Value;
        private System.Windows.Forms.Label lab_Value;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip menuSetToMeter;
        private System.Windows.Forms.ToolStripMenuItem setAllByEveryoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAllByFirstToolStripMenuItem;
        private System.Windows.Forms.TextBox tb_Status;
        private System.Windows.Forms.Label lab_Status;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.TextBox tb_CaptureTime;
        private System.Windows.Forms.Label lab_CaptureTime;
    }
}
