namespace SmartSet.Forms.Class1SelfDefine
{
    partial class LWM2MForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbLWM2MParameters;
        private System.Windows.Forms.TextBox txEndPoint;
        private System.Windows.Forms.Label lbEndPoint;
        private System.Windows.Forms.TextBox txServerAddress;
        private System.Windows.Forms.Label lbServerAddress;
        private System.Windows.Forms.TextBox txServerPreSharedKey;
        private System.Windows.Forms.Label lbServerPreSharedKey;
        private System.Windows.Forms.TextBox txServerPreSharedKeyid;
        private System.Windows.Forms.Label lbServerPreSharedKeyid;
        private System.Windows.Forms.TextBox txLwm2mLifetime;
        private System.Windows.Forms.Label lbLwm2mLifetime;
        private System.Windows.Forms.TextBox txServerPort;
        private System.Windows.Forms.Label lbServerPort;


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbLWM2MParameters = new System.Windows.Forms.GroupBox();
            this.txServerPreSharedKey = new System.Windows.Forms.TextBox();
            this.lbServerPreSharedKey = new System.Windows.Forms.Label();
            this.txServerPreSharedKeyid = new System.Windows.Forms.TextBox();
            this.lbServerPreSharedKeyid = new System.Windows.Forms.Label();
            this.txLwm2mLifetime = new System.Windows.Forms.TextBox();
            this.lbLwm2mLifetime = new System.Windows.Forms.Label();
            this.txServerPort = new System.Windows.Forms.TextBox();
            this.lbServerPort = new System.Windows.Forms.Label();
            this.txServerAddress = new System.Windows.Forms.TextBox();
            this.lbServerAddress = new System.Windows.Forms.Label();
            this.txEndPoint = new System.Windows.Forms.TextBox();
            this.lbEndPoint = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbLWM2MParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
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
            this.btn_read.Location = new System.Drawing.Point(272, 3);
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
            this.btn_Set.Location = new System.Drawing.Point(396, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbLWM2MParameters
            // 
            this.gbLWM2MParameters.Controls.Add(this.txServerPreSharedKey);
            this.gbLWM2MParameters.Controls.Add(this.lbServerPreSharedKey);
            this.gbLWM2MParameters.Controls.Add(this.txServerPreSharedKeyid);
            this.gbLWM2MParameters.Controls.Add(this.lbServerPreSharedKeyid);
            this.gbLWM2MParameters.Controls.Add(this.txLwm2mLifetime);
            this.gbLWM2MParameters.Controls.Add(this.lbLwm2mLifetime);
            this.gbLWM2MParameters.Controls.Add(this.txServerPort);
            this.gbLWM2MParameters.Controls.Add(this.lbServerPort);
            this.gbLWM2MParameters.Controls.Add(this.txServerAddress);
            this.gbLWM2MParameters.Controls.Add(this.lbServerAddress);
            this.gbLWM2MParameters.Controls.Add(this.txEndPoint);
            this.gbLWM2MParameters.Controls.Add(this.lbEndPoint);
            this.gbLWM2MParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLWM2MParameters.Location = new System.Drawing.Point(0, 0);
            this.gbLWM2MParameters.Name = "gbLWM2MParameters";
            this.gbLWM2MParameters.Size = new System.Drawing.Size(642, 485);
            this.gbLWM2MParameters.TabIndex = 6;
            this.gbLWM2MParameters.TabStop = false;
            this.gbLWM2MParameters.Text = "LWM2M Parameters";
            // 
            // txServerPreSharedKey
            // 
            this.txServerPreSharedKey.Location = new System.Drawing.Point(247, 225);
            this.txServerPreSharedKey.Name = "txServerPreSharedKey";
            this.txServerPreSharedKey.Size = new System.Drawing.Size(187, 22);
            this.txServerPreSharedKey.TabIndex = 19;
            // 
            // lbServerPreSharedKey
            // 
            this.lbServerPreSharedKey.AutoSize = true;
            this.lbServerPreSharedKey.Location = new System.Drawing.Point(95, 228);
            this.lbServerPreSharedKey.Name = "lbServerPreSharedKey";
            this.lbServerPreSharedKey.Size = new System.Drawing.Size(140, 16);
            this.lbServerPreSharedKey.TabIndex = 18;
            this.lbServerPreSharedKey.Text = "server pre- shared key:";
            // 
            // txServerPreSharedKeyid
            // 
            this.txServerPreSharedKeyid.Location = new System.Drawing.Point(247, 188);
            this.txServerPreSharedKeyid.Name = "txServerPreSharedKeyid";
            this.txServerPreSharedKeyid.Size = new System.Drawing.Size(187, 22);
            this.txServerPreSharedKeyid.TabIndex = 17;
            // 
            // lbServerPreSharedKeyid
            // 
            this.lbServerPreSharedKeyid.AutoSize = true;
            this.lbServerPreSharedKeyid.Location = new System.Drawing.Point(95, 191);
            this.lbServerPreSharedKeyid.Name = "lbServerPreSharedKeyid";
            this.lbServerPreSharedKeyid.Size = new System.Drawing.Size(150, 16);
            this.lbServerPreSharedKeyid.TabIndex = 16;
            this.lbServerPreSharedKeyid.Text = "server pre-shared key id:";
            // 
            // txLwm2mLifetime
            // 
            this.txLwm2mLifetime.Location = new System.Drawing.Point(247, 151);
            this.txLwm2mLifetime.Name = "txLwm2mLifetime";
            this.txLwm2mLifetime.Size = new System.Drawing.Size(187, 22);
            this.txLwm2mLifetime.TabIndex = 15;
            // 
            // lbLwm2mLifetime
            // 
            this.lbLwm2mLifetime.AutoSize = true;
            this.lbLwm2mLifetime.Location = new System.Drawing.Point(95, 154);
            this.lbLwm2mLifetime.Name = "lbLwm2mLifetime";
            this.lbLwm2mLifetime.Size = new System.Drawing.Size(105, 16);
            this.lbLwm2mLifetime.TabIndex = 14;
            this.lbLwm2mLifetime.Text = "LWM2M lifetime:";
            // 
            // txServerPort
            // 
            this.txServerPort.Location = new System.Drawing.Point(247, 114);
            this.txServerPort.Name = "txServerPort";
            this.txServerPort.Size = new System.Drawing.Size(187, 22);
            this.txServerPort.TabIndex = 13;
            // 
            // lbServerPort
            // 
            this.lbServerPort.AutoSize = true;
            this.lbServerPort.Location = new System.Drawing.Point(95, 117);
            this.lbServerPort.Name = "lbServerPort";
            this.lbServerPort.Size = new System.Drawing.Size(74, 16);
            this.lbServerPort.TabIndex = 12;
            this.lbServerPort.Text = "Server port:";
            // 
            // txServerAddress
            // 
            this.txServerAddress.Location = new System.Drawing.Point(247, 77);
            this.txServerAddress.Name = "txServerAddress";
            this.txServerAddress.Size = new System.Drawing.Size(187, 22);
            this.txServerAddress.TabIndex = 11;
            // 
            // lbServerAddress
            // 
            this.lbServerAddress.AutoSize = true;
            this.lbServerAddress.Location = new System.Drawing.Point(95, 80);
            this.lbServerAddress.Name = "lbServerAddress";
            this.lbServerAddress.Size = new System.Drawing.Size(98, 16);
            this.lbServerAddress.TabIndex = 10;
            this.lbServerAddress.Text = "Server address:";
            // 
            // txEndPoint
            // 
            this.txEndPoint.Location = new System.Drawing.Point(247, 40);
            this.txEndPoint.Name = "txEndPoint";
            this.txEndPoint.Size = new System.Drawing.Size(187, 22);
            this.txEndPoint.TabIndex = 9;
            // 
            // lbEndPoint
            // 
            this.lbEndPoint.AutoSize = true;
            this.lbEndPoint.Location = new System.Drawing.Point(95, 43);
            this.lbEndPoint.Name = "lbEndPoint";
            this.lbEndPoint.Size = new System.Drawing.Size(67, 16);
            this.lbEndPoint.TabIndex = 8;
            this.lbEndPoint.Text = "End point:";
            // 
            // LWM2MForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbLWM2MParameters);
            this.Controls.Add(this.panel1);
            this.Name = "LWM2MForm";
            this.Text = "LWM2M Parameters";
            this.Load += new System.EventHandler(this.LWM2MForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbLWM2MParameters.ResumeLayout(false);
            this.gbLWM2MParameters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
