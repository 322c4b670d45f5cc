namespace SmartSet.Forms.ClassTemplate
{
    partial class GPRSCoordindatesForm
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
            this.gb_GPRSCoordindates = new System.Windows.Forms.GroupBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lab_Latitude = new System.Windows.Forms.Label();
            this.tb_Latitude = new System.Windows.Forms.TextBox();
            this.lab_Longitude = new System.Windows.Forms.Label();
            this.tb_Longitude = new System.Windows.Forms.TextBox();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.btn_SetI = new System.Windows.Forms.Button();
            this.pnl_Img = new System.Windows.Forms.Panel();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.btn_exit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.pnl_Body.SuspendLayout();
            this.pnl_GPRSCoordindates.SuspendLayout();
            this.gb_GPRSCoordindates.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.pnl_Button.SuspendLayout();
            this.pnl_Img.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).BeginInit();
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
            this.pnl_Body.Size = new System.Drawing.Size(642, 485);
            this.pnl_Body.TabIndex = 8;
            // 
            // pnl_GPRSCoordindates
            // 
            this.pnl_GPRSCoordindates.Controls.Add(this.gb_GPRSCoordindates);
            this.pnl_GPRSCoordindates.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_GPRSCoordindates.Location = new System.Drawing.Point(0, 0);
            this.pnl_GPRSCoordindates.Name = "pnl_GPRSCoordindates";
            this.pnl_GPRSCoordindates.Size = new System.Drawing.Size(638, 68);
            this.pnl_GPRSCoordindates.TabIndex = 1;
            this.pnl_GPRSCoordindates.Visible = false;
            // 
            // gb_GPRSCoordindates
            // 
            this.gb_GPRSCoordindates.Controls.Add(this.splitContainer);
            this.gb_GPRSCoordindates.Controls.Add(this.pnl_Button);
            this.gb_GPRSCoordindates.Controls.Add(this.pnl_Img);
            this.gb_GPRSCoordindates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_GPRSCoordindates.Location = new System.Drawing.Point(0, 0);
            this.gb_GPRSCoordindates.Name = "gb_GPRSCoordindates";
            this.gb_GPRSCoordindates.Size = new System.Drawing.Size(638, 68);
            this.gb_GPRSCoordindates.TabIndex = 1;
            this.gb_GPRSCoordindates.TabStop = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(32, 18);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.lab_Latitude);
            this.splitContainer.Panel1.Controls.Add(this.tb_Latitude);
            this.splitContainer.Panel2.Controls.Add(this.lab_Longitude);
            this.splitContainer.Panel2.Controls.Add(this.tb_Longitude);
            this.splitContainer.Size = new System.Drawing.Size(445, 47);
            this.splitContainer.SplitterDistance = 219;
            this.splitContainer.TabIndex = 26;
            // 
            // lab_Latitude
            // 
            this.lab_Latitude.AutoSize = true;
            this.lab_Latitude.Location = new System.Drawing.Point(6, 15);
            this.lab_Latitude.Name = "lab_Latitude";
            this.lab_Latitude.Size = new System.Drawing.Size(54, 16);
            this.lab_Latitude.TabIndex = 1;
            this.lab_Latitude.Text = "Latitude";
            // 
            // tb_Latitude
            // 
            this.tb_Latitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Latitude.Location = new System.Drawing.Point(70, 12);
            this.tb_Latitude.Name = "tb_Latitude";
            this.tb_Latitude.Size = new System.Drawing.Size(132, 22);
            this.tb_Latitude.TabIndex = 2;
            this.tb_Latitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Latitude_KeyPress);
            // 
            // lab_Longitude
            // 
            this.lab_Longitude.AutoSize = true;
            this.lab_Longitude.Location = new System.Drawing.Point(10, 15);
            this.lab_Longitude.Name = "lab_Longitude";
            this.lab_Longitude.Size = new System.Drawing.Size(64, 16);
            this.lab_Longitude.TabIndex = 4;
            this.lab_Longitude.Text = "Longitude";
            // 
            // tb_Longitude
            // 
            this.tb_Longitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Longitude.Location = new System.Drawing.Point(84, 12);
            this.tb_Longitude.Name = "tb_Longitude";
            this.tb_Longitude.Size = new System.Drawing.Size(124, 22);
            this.tb_Longitude.TabIndex = 5;
            // 
            // pnl_Button
            // 
            this.pnl_Button.Controls.Add(this.btn_ReadI);
            this.pnl_Button.Controls.Add(this.btn_SetI);
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Button.Location = new System.Drawing.Point(477, 18);
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(158, 47);
            this.pnl_Button.TabIndex = 25;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(9, 10);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            // 
            // btn_SetI
            // 
            this.btn_SetI.Location = new System.Drawing.Point(84, 10);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(66, 27);
            this.btn_SetI.TabIndex = 22;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            // 
            // pnl_Img
            // 
            this.pnl_Img.Controls.Add(this.pb_Pass);
            this.pnl_Img.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Img.Location = new System.Drawing.Point(3, 18);
            this.pnl_Img.Name = "pnl_Img";
            this.pnl_Img.Size = new System.Drawing.Size(29, 47);
            this.pnl_Img.TabIndex = 24;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(7, 15);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 23;
            this.pb_Pass.TabStop = false;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 7;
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
            // GPRSCoordindatesForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.pnl_Body);
            this.Controls.Add(this.panel1);
            this.Name = "GPRSCoordindatesForm";
            this.Load += new System.EventHandler(this.GPRSCoordindatesForm_Load);
            this.pnl_Body.ResumeLayout(false);
            this.pnl_GPRSCoordindates.ResumeLayout(false);
            this.gb_GPRSCoordindates.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.pnl_Button.ResumeLayout(false);
            this.pnl_Img.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl_Body;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel pnl_GPRSCoordindates;
        private System.Windows.Forms.GroupBox gb_GPRSCoordindates;
        private System.Windows.Forms.Button btn_SetI;
        private System.Windows.Forms.PictureBox pb_Pass;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.TextBox tb_Longitude;
        private System.Windows.Forms.Label lab_Longitude;
        private System.Windows.Forms.TextBox tb_Latitude;
        private System.Windows.Forms.Label lab_Latitude;
        private System.Windows.Forms.Panel pnl_Img;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel pnl_Button;
    }
}
