namespace SmartSet.Forms.Dcu
{
    partial class MeterStatusConfig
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
            this.tb_StatusClass = new System.Windows.Forms.TextBox();
            this.lb_StatusClass = new System.Windows.Forms.Label();
            this.tb_Periodicity = new System.Windows.Forms.TextBox();
            this.lb_Periodicity = new System.Windows.Forms.Label();
            this.tb_LastExecuteTime = new System.Windows.Forms.TextBox();
            this.lb_LastExecuteTime = new System.Windows.Forms.Label();
            this.tb_StartTime = new System.Windows.Forms.TextBox();
            this.lb_StartTime = new System.Windows.Forms.Label();
            this.tb_Priority = new System.Windows.Forms.TextBox();
            this.lb_Periority = new System.Windows.Forms.Label();
            this.tb_Enable = new System.Windows.Forms.TextBox();
            this.lb_Enable = new System.Windows.Forms.Label();
            this.tb_StatusMask = new System.Windows.Forms.TextBox();
            this.lb_StatusMask = new System.Windows.Forms.Label();
            this.tb_StatusAttribute = new System.Windows.Forms.TextBox();
            this.lb_StatusAttribute = new System.Windows.Forms.Label();
            this.tb_StatusObis = new System.Windows.Forms.TextBox();
            this.lb_StatusObis = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tb_StatusMask);
            this.tabPage1.Controls.Add(this.lb_StatusMask);
            this.tabPage1.Controls.Add(this.tb_StatusAttribute);
            this.tabPage1.Controls.Add(this.lb_StatusAttribute);
            this.tabPage1.Controls.Add(this.tb_StatusObis);
            this.tabPage1.Controls.Add(this.lb_StatusObis);
            this.tabPage1.Controls.Add(this.tb_StatusClass);
            this.tabPage1.Controls.Add(this.lb_StatusClass);
            this.tabPage1.Controls.Add(this.tb_Periodicity);
            this.tabPage1.Controls.Add(this.lb_Periodicity);
            this.tabPage1.Controls.Add(this.tb_LastExecuteTime);
            this.tabPage1.Controls.Add(this.lb_LastExecuteTime);
            this.tabPage1.Controls.Add(this.tb_StartTime);
            this.tabPage1.Controls.Add(this.lb_StartTime);
            this.tabPage1.Controls.Add(this.tb_Priority);
            this.tabPage1.Controls.Add(this.lb_Periority);
            this.tabPage1.Controls.Add(this.tb_Enable);
            this.tabPage1.Controls.Add(this.lb_Enable);
            this.tabPage1.Text = "Meter Status Config";
            // 
            // tb_StatusClass
            // 
            this.tb_StatusClass.Location = new System.Drawing.Point(331, 258);
            this.tb_StatusClass.Name = "tb_StatusClass";
            this.tb_StatusClass.Size = new System.Drawing.Size(182, 22);
            this.tb_StatusClass.TabIndex = 61;
            // 
            // lb_StatusClass
            // 
            this.lb_StatusClass.AutoSize = true;
            this.lb_StatusClass.Location = new System.Drawing.Point(152, 261);
            this.lb_StatusClass.Name = "lb_StatusClass";
            this.lb_StatusClass.Size = new System.Drawing.Size(97, 16);
            this.lb_StatusClass.TabIndex = 60;
            this.lb_StatusClass.Text = "Status Class Id";
            // 
            // tb_Periodicity
            // 
            this.tb_Periodicity.Location = new System.Drawing.Point(331, 231);
            this.tb_Periodicity.Name = "tb_Periodicity";
            this.tb_Periodicity.Size = new System.Drawing.Size(182, 22);
            this.tb_Periodicity.TabIndex = 57;
            // 
            // lb_Periodicity
            // 
            this.lb_Periodicity.AutoSize = true;
            this.lb_Periodicity.Location = new System.Drawing.Point(152, 233);
            this.lb_Periodicity.Name = "lb_Periodicity";
            this.lb_Periodicity.Size = new System.Drawing.Size(69, 16);
            this.lb_Periodicity.TabIndex = 56;
            this.lb_Periodicity.Text = "Periodicity";
            // 
            // tb_LastExecuteTime
            // 
            this.tb_LastExecuteTime.Location = new System.Drawing.Point(331, 204);
            this.tb_LastExecuteTime.Name = "tb_LastExecuteTime";
            this.tb_LastExecuteTime.Size = new System.Drawing.Size(182, 22);
            this.tb_LastExecuteTime.TabIndex = 53;
            // 
            // lb_LastExecuteTime
            // 
            this.lb_LastExecuteTime.AutoSize = true;
            this.lb_LastExecuteTime.Location = new System.Drawing.Point(152, 205);
            this.lb_LastExecuteTime.Name = "lb_LastExecuteTime";
            this.lb_LastExecuteTime.Size = new System.Drawing.Size(109, 16);
            this.lb_LastExecuteTime.TabIndex = 52;
            this.lb_LastExecuteTime.Text = "LastExecuteTime";
            // 
            // tb_StartTime
            // 
            this.tb_StartTime.Location = new System.Drawing.Point(331, 177);
            this.tb_StartTime.Name = "tb_StartTime";
            this.tb_StartTime.Size = new System.Drawing.Size(182, 22);
            this.tb_StartTime.TabIndex = 49;
            // 
            // lb_StartTime
            // 
            this.lb_StartTime.AutoSize = true;
            this.lb_StartTime.Location = new System.Drawing.Point(152, 177);
            this.lb_StartTime.Name = "lb_StartTime";
            this.lb_StartTime.Size = new System.Drawing.Size(64, 16);
            this.lb_StartTime.TabIndex = 48;
            this.lb_StartTime.Text = "StartTime";
            // 
            // tb_Priority
            // 
            this.tb_Priority.Location = new System.Drawing.Point(331, 150);
            this.tb_Priority.Name = "tb_Priority";
            this.tb_Priority.Size = new System.Drawing.Size(182, 22);
            this.tb_Priority.TabIndex = 45;
            // 
            // lb_Periority
            // 
            this.lb_Periority.AutoSize = true;
            this.lb_Periority.Location = new System.Drawing.Point(152, 152);
            this.lb_Periority.Name = "lb_Periority";
            this.lb_Periority.Size = new System.Drawing.Size(49, 16);
            this.lb_Periority.TabIndex = 44;
            this.lb_Periority.Text = "Priority";
            // 
            // tb_Enable
            // 
            this.tb_Enable.Location = new System.Drawing.Point(331, 123);
            this.tb_Enable.Name = "tb_Enable";
            this.tb_Enable.Size = new System.Drawing.Size(182, 22);
            this.tb_Enable.TabIndex = 41;
            // 
            // lb_Enable
            // 
            this.lb_Enable.AutoSize = true;
            this.lb_Enable.Location = new System.Drawing.Point(152, 126);
            this.lb_Enable.Name = "lb_Enable";
            this.lb_Enable.Size = new System.Drawing.Size(48, 16);
            this.lb_Enable.TabIndex = 40;
            this.lb_Enable.Text = "Enable";
            // 
            // tb_StatusMask
            // 
            this.tb_StatusMask.Location = new System.Drawing.Point(331, 339);
            this.tb_StatusMask.Name = "tb_StatusMask";
            this.tb_StatusMask.Size = new System.Drawing.Size(182, 22);
            this.tb_StatusMask.TabIndex = 67;
            // 
            // lb_StatusMask
            // 
            this.lb_StatusMask.AutoSize = true;
            this.lb_StatusMask.Location = new System.Drawing.Point(152, 340);
            this.lb_StatusMask.Name = "lb_StatusMask";
            this.lb_StatusMask.Size = new System.Drawing.Size(78, 16);
            this.lb_StatusMask.TabIndex = 66;
            this.lb_StatusMask.Text = "StatusMask";
            // 
            // tb_StatusAttribute
            // 
            this.tb_StatusAttribute.Location = new System.Drawing.Point(331, 312);
            this.tb_StatusAttribute.Name = "tb_StatusAttribute";
            this.tb_StatusAttribute.Size = new System.Drawing.Size(182, 22);
            this.tb_StatusAttribute.TabIndex = 65;
            // 
            // lb_StatusAttribute
            // 
            this.lb_StatusAttribute.AutoSize = true;
            this.lb_StatusAttribute.Location = new System.Drawing.Point(152, 315);
            this.lb_StatusAttribute.Name = "lb_StatusAttribute";
            this.lb_StatusAttribute.Size = new System.Drawing.Size(98, 16);
            this.lb_StatusAttribute.TabIndex = 64;
            this.lb_StatusAttribute.Text = "Status Attribute";
            // 
            // tb_StatusObis
            // 
            this.tb_StatusObis.Location = new System.Drawing.Point(331, 285);
            this.tb_StatusObis.Name = "tb_StatusObis";
            this.tb_StatusObis.Size = new System.Drawing.Size(182, 22);
            this.tb_StatusObis.TabIndex = 63;
            // 
            // lb_StatusObis
            // 
            this.lb_StatusObis.AutoSize = true;
            this.lb_StatusObis.Location = new System.Drawing.Point(152, 289);
            this.lb_StatusObis.Name = "lb_StatusObis";
            this.lb_StatusObis.Size = new System.Drawing.Size(77, 16);
            this.lb_StatusObis.TabIndex = 62;
            this.lb_StatusObis.Text = "Status Obis";
            // 
            // MeterStatusConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MeterStatusConfig";
            this.Text = "CamelGPRSCardInfo";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox tb_StatusClass;
        private System.Windows.Forms.Label lb_StatusClass;
        private System.Windows.Forms.TextBox tb_Periodicity;
        private System.Windows.Forms.Label lb_Periodicity;
        private System.Windows.Forms.TextBox tb_LastExecuteTime;
        private System.Windows.Forms.Label lb_LastExecuteTime;
        private System.Windows.Forms.TextBox tb_StartTime;
        private System.Windows.Forms.Label lb_StartTime;
        private System.Windows.Forms.TextBox tb_Priority;
        private System.Windows.Forms.Label lb_Periority;
        private System.Windows.Forms.TextBox tb_Enable;
        private System.Windows.Forms.Label lb_Enable;
        private System.Windows.Forms.TextBox tb_StatusMask;
        private System.Windows.Forms.Label lb_StatusMask;
        private System.Windows.Forms.TextBox tb_StatusAttribute;
        private System.Windows.Forms.Label lb_StatusAttribute;
        private System.Windows.Forms.TextBox tb_StatusObis;
        private System.Windows.Forms.Label lb_StatusObis;
    }
}
