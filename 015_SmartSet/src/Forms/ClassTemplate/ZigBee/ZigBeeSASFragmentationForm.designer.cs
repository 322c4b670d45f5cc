namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    partial class ZigBeeSASFragmentationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_ReadApsMaxWindowSize = new System.Windows.Forms.Button();
            this.gb_ZigBeeSASFragmentationObject = new System.Windows.Forms.GroupBox();
            this.btn_SetApsMaxWindowSize = new System.Windows.Forms.Button();
            this.tb_ApsMaxWindowSize = new System.Windows.Forms.TextBox();
            this.lab_ApsMaxWindowSize = new System.Windows.Forms.Label();
            this.btn_ReadApsInterframeDelay = new System.Windows.Forms.Button();
            this.btn_SetApsInterframeDelay = new System.Windows.Forms.Button();
            this.tb_ApsInterframeDelay = new System.Windows.Forms.TextBox();
            this.lab_ApsInterframeDelay = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb_ZigBeeSASFragmentationObject.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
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
            this.btn_read.Location = new System.Drawing.Point(293, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_ReadApsMaxWindowSize
            // 
            this.btn_ReadApsMaxWindowSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadApsMaxWindowSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadApsMaxWindowSize.Location = new System.Drawing.Point(293, 116);
            this.btn_ReadApsMaxWindowSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadApsMaxWindowSize.Name = "btn_ReadApsMaxWindowSize";
            this.btn_ReadApsMaxWindowSize.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadApsMaxWindowSize.TabIndex = 23;
            this.btn_ReadApsMaxWindowSize.Tag = "1";
            this.btn_ReadApsMaxWindowSize.Text = "Read";
            this.btn_ReadApsMaxWindowSize.UseVisualStyleBackColor = true;
            this.btn_ReadApsMaxWindowSize.Click += new System.EventHandler(this.btn_ReadApsMaxWindowSize_Click);
            // 
            // gb_ZigBeeSASFragmentationObject
            // 
            this.gb_ZigBeeSASFragmentationObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_ReadApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_SetApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.tb_ApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.lab_ApsMaxWindowSize);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_ReadApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.btn_SetApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.tb_ApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Controls.Add(this.lab_ApsInterframeDelay);
            this.gb_ZigBeeSASFragmentationObject.Location = new System.Drawing.Point(97, 144);
            this.gb_ZigBeeSASFragmentationObject.Name = "gb_ZigBeeSASFragmentationObject";
            this.gb_ZigBeeSASFragmentationObject.Size = new System.Drawing.Size(444, 192);
            this.gb_ZigBeeSASFragmentationObject.TabIndex = 13;
            this.gb_ZigBeeSASFragmentationObject.TabStop = false;
            this.gb_ZigBeeSASFragmentationObject.Text = "ZigBee SAS fragmentation object";
            // 
            // btn_SetApsMaxWindowSize
            // 
            this.btn_SetApsMaxWindowSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetApsMaxWindowSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetApsMaxWindowSize.Location = new System.Drawing.Point(352, 116);
            this.btn_SetApsMaxWindowSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetApsMaxWindowSize.Name = "btn_SetApsMaxWindowSize";
            this.btn_SetApsMaxWindowSize.Size = new System.Drawing.Size(53, 26);
            this.btn_SetApsMaxWindowSize.TabIndex = 24;
            this.btn_SetApsMaxWindowSize.Tag = "2";
            this.btn_SetApsMaxWindowSize.Text = "Set";
            this.btn_SetApsMaxWindowSize.UseVisualStyleBackColor = true;
            this.btn_SetApsMaxWindowSize.Click += new System.EventHandler(this.btn_SetApsMaxWindowSize_Click);
            // 
            // tb_ApsMaxWindowSize
            // 
            this.tb_ApsMaxWindowSize.Location = new System.Drawing.Point(227, 118);
            this.tb_ApsMaxWindowSize.Name = "tb_ApsMaxWindowSize";
            this.tb_ApsMaxWindowSize.Size = new System.Drawing.Size(61, 22);
            this.tb_ApsMaxWindowSize.TabIndex = 22;
            this.tb_ApsMaxWindowSize.Text = "1";
            this.tb_ApsMaxWindowSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ApsInterframeDelay_KeyPress);
            // 
            // lab_ApsMaxWindowSize
            // 
            this.lab_ApsMaxWindowSize.AutoSize = true;
            this.lab_ApsMaxWindowSize.Location = new System.Drawing.Point(40, 121);
            this.lab_ApsMaxWindowSize.Name = "lab_ApsMaxWindowSize";
            this.lab_ApsMaxWindowSize.Size = new System.Drawing.Size(141, 16);
            this.lab_ApsMaxWindowSize.TabIndex = 21;
            this.lab_ApsMaxWindowSize.Text = "aps_max_window_size";
            // 
            // btn_ReadApsInterframeDelay
            // 
            this.btn_ReadApsInterframeDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadApsInterframeDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadApsInterframeDelay.Location = new System.Drawing.Point(293, 50);
            this.btn_ReadApsInterframeDelay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadApsInterframeDelay.Name = "btn_ReadApsInterframeDelay";
            this.btn_ReadApsInterframeDelay.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadApsInterframeDelay.TabIndex = 19;
            this.btn_ReadApsInterframeDelay.Tag = "1";
            this.btn_ReadApsInterframeDelay.Text = "Read";
            this.btn_ReadApsInterframeDelay.UseVisualStyleBackColor = true;
            this.btn_ReadApsInterframeDelay.Click += new System.EventHandler(this.btn_ReadApsInterframeDelay_Click);
            // 
            // btn_SetApsInterframeDelay
            // 
            this.btn_SetApsInterframeDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetApsInterframeDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetApsInterframeDelay.Location = new System.Drawing.Point(352, 50);
            this.btn_SetApsInterframeDelay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetApsInterframeDelay.Name = "btn_SetApsInterframeDelay";
            this.btn_SetApsInterframeDelay.Size = new System.Drawing.Size(53, 26);
            this.btn_SetApsInterframeDelay.TabIndex = 20;
            this.btn_SetApsInterframeDelay.Tag = "2";
            this.btn_SetApsInterframeDelay.Text = "Set";
            this.btn_SetApsInterframeDelay.UseVisualStyleBackColor = true;
            this.btn_SetApsInterframeDelay.Click += new System.EventHandler(this.btn_SetApsInterframeDelay_Click);
            // 
            // tb_ApsInterframeDelay
            // 
            this.tb_ApsInterframeDelay.Location = new System.Drawing.Point(227, 52);
            this.tb_ApsInterframeDelay.Name = "tb_ApsInterframeDelay";
            this.tb_ApsInterframeDelay.Size = new System.Drawing.Size(61, 22);
            this.tb_ApsInterframeDelay.TabIndex = 1;
            this.tb_ApsInterframeDelay.Text = "50";
            this.tb_ApsInterframeDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ApsInterframeDelay_KeyPress);
            // 
            // lab_ApsInterframeDelay
            // 
            this.lab_ApsInterframeDelay.AutoSize = true;
            this.lab_ApsInterframeDelay.Location = new System.Drawing.Point(40, 55);
            this.lab_ApsInterframeDelay.Name = "lab_ApsInterframeDelay";
            this.lab_ApsInterframeDelay.Size = new System.Drawing.Size(183, 16);
            this.lab_ApsInterframeDelay.TabIndex = 0;
            this.lab_ApsInterframeDelay.Text = "aps_interframe_delay(millisec)";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ZigBeeSASFragmentationObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 20;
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
            this.panel1.TabIndex = 19;
            // 
            // ZigBeeSASFragmentationForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ZigBeeSASFragmentationForm";
            this.gb_ZigBeeSASFragmentationObject.ResumeLayout(false);
            this.gb_ZigBeeSASFragmentationObject.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_ReadApsMaxWindowSize;
        private System.Windows.Forms.GroupBox gb_ZigBeeSASFragmentationObject;
        protected System.Windows.Forms.Button btn_SetApsMaxWindowSize;
        private System.Windows.Forms.TextBox tb_ApsMaxWindowSize;
        private System.Windows.Forms.Label lab_ApsMaxWindowSize;
        protected System.Windows.Forms.Button btn_ReadApsInterframeDelay;
        protected System.Windows.Forms.Button btn_SetApsInterframeDelay;
        private System.Windows.Forms.TextBox tb_ApsInterframeDelay;
        private System.Windows.Forms.Label lab_ApsInterframeDelay;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
    }
}
