namespace SmartSet.Forms.CGI
{
    partial class SetIHDMessageForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_ValuePassive;
        private System.Windows.Forms.Label lab_MessageID;

        private System.Windows.Forms.TextBox tb_MessageIDPassive;
        private System.Windows.Forms.TextBox tb_MacAddrPassive;
        private System.Windows.Forms.Label lab_MacAddress;
        private System.Windows.Forms.TextBox tb_DurationPassive;
        private System.Windows.Forms.Label lab_Duration;
        private System.Windows.Forms.TextBox tb_MessageControlPassive;
        private System.Windows.Forms.Label lab_MessageControl;
        private System.Windows.Forms.GroupBox gb_ActivatePassiveValueTime;
        private System.Windows.Forms.TextBox tb_PassiveMessage;
        private System.Windows.Forms.Label lab_Message;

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
            this.gb_ValuePassive = new System.Windows.Forms.GroupBox();
            this.btn_ReadValuePassive = new System.Windows.Forms.Button();
            this.btn_SetValuePassive = new System.Windows.Forms.Button();
            this.tb_PassiveMessage = new System.Windows.Forms.TextBox();
            this.lab_Message = new System.Windows.Forms.Label();
            this.tb_MessageControlPassive = new System.Windows.Forms.TextBox();
            this.lab_MessageControl = new System.Windows.Forms.Label();
            this.tb_MacAddrPassive = new System.Windows.Forms.TextBox();
            this.lab_MacAddress = new System.Windows.Forms.Label();
            this.tb_DurationPassive = new System.Windows.Forms.TextBox();
            this.lab_Duration = new System.Windows.Forms.Label();
            this.tb_MessageIDPassive = new System.Windows.Forms.TextBox();
            this.lab_MessageID = new System.Windows.Forms.Label();
            this.gb_ActivatePassiveValueTime = new System.Windows.Forms.GroupBox();
            this.btn_ReadActivatePassiveValueTimeTI = new System.Windows.Forms.Button();
            this.btn_WriteActivatePassiveValueTimeTI = new System.Windows.Forms.Button();
            this.cdt_ActivatePassiveValueTimeTI = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_ValuePassive.SuspendLayout();
            this.gb_ActivatePassiveValueTime.SuspendLayout();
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
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 93);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gb_ActivatePassiveValueTime);
            this.tabPage1.Controls.Add(this.gb_ValuePassive);
            this.tabPage1.Text = "Set IHD Message";
            this.tabPage1.Controls.SetChildIndex(this.gb_ValuePassive, 0);
            this.tabPage1.Controls.SetChildIndex(this.gb_ActivatePassiveValueTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            // 
            // gb_ValuePassive
            // 
            this.gb_ValuePassive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ValuePassive.Controls.Add(this.btn_ReadValuePassive);
            this.gb_ValuePassive.Controls.Add(this.btn_SetValuePassive);
            this.gb_ValuePassive.Controls.Add(this.tb_PassiveMessage);
            this.gb_ValuePassive.Controls.Add(this.lab_Message);
            this.gb_ValuePassive.Controls.Add(this.tb_MessageControlPassive);
            this.gb_ValuePassive.Controls.Add(this.lab_MessageControl);
            this.gb_ValuePassive.Controls.Add(this.tb_MacAddrPassive);
            this.gb_ValuePassive.Controls.Add(this.lab_MacAddress);
            this.gb_ValuePassive.Controls.Add(this.tb_DurationPassive);
            this.gb_ValuePassive.Controls.Add(this.lab_Duration);
            this.gb_ValuePassive.Controls.Add(this.tb_MessageIDPassive);
            this.gb_ValuePassive.Controls.Add(this.lab_MessageID);
            this.gb_ValuePassive.Location = new System.Drawing.Point(53, 122);
            this.gb_ValuePassive.Name = "gb_ValuePassive";
            this.gb_ValuePassive.Size = new System.Drawing.Size(541, 250);
            this.gb_ValuePassive.TabIndex = 4;
            this.gb_ValuePassive.TabStop = false;
            this.gb_ValuePassive.Text = "Passive Value";
            // 
            // btn_ReadValuePassive
            // 
            this.btn_ReadValuePassive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadValuePassive.Location = new System.Drawing.Point(367, 212);
            this.btn_ReadValuePassive.Name = "btn_ReadValuePassive";
            this.btn_ReadValuePassive.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadValuePassive.TabIndex = 1;
            this.btn_ReadValuePassive.Text = "Read";
            this.btn_ReadValuePassive.UseVisualStyleBackColor = true;
            this.btn_ReadValuePassive.Click += new System.EventHandler(this.btn_ReadValuePassive_Click);
            // 
            // btn_SetValuePassive
            // 
            this.btn_SetValuePassive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetValuePassive.Location = new System.Drawing.Point(448, 212);
            this.btn_SetValuePassive.Name = "btn_SetValuePassive";
            this.btn_SetValuePassive.Size = new System.Drawing.Size(75, 29);
            this.btn_SetValuePassive.TabIndex = 7;
            this.btn_SetValuePassive.Text = "Write";
            this.btn_SetValuePassive.UseVisualStyleBackColor = true;
            this.btn_SetValuePassive.Click += new System.EventHandler(this.btn_SetValuePassive_Click);
            // 
            // tb_PassiveMessage
            // 
            this.tb_PassiveMessage.Location = new System.Drawing.Point(220, 70);
            this.tb_PassiveMessage.Name = "tb_PassiveMessage";
            this.tb_PassiveMessage.Size = new System.Drawing.Size(234, 22);
            this.tb_PassiveMessage.TabIndex = 3;
            // 
            // lab_Message
            // 
            this.lab_Message.AutoSize = true;
            this.lab_Message.Location = new System.Drawing.Point(80, 73);
            this.lab_Message.Name = "lab_Message";
            this.lab_Message.Size = new System.Drawing.Size(61, 16);
            this.lab_Message.TabIndex = 14;
            this.lab_Message.Text = "Message";
            // 
            // tb_MessageControlPassive
            // 
            this.tb_MessageControlPassive.Location = new System.Drawing.Point(220, 140);
            this.tb_MessageControlPassive.MaxLength = 8;
            this.tb_MessageControlPassive.Name = "tb_MessageControlPassive";
            this.tb_MessageControlPassive.Size = new System.Drawing.Size(234, 22);
            this.tb_MessageControlPassive.TabIndex = 5;
            this.tb_MessageControlPassive.Text = "00000000";
            // 
            // lab_MessageControl
            // 
            this.lab_MessageControl.AutoSize = true;
            this.lab_MessageControl.Location = new System.Drawing.Point(80, 143);
            this.lab_MessageControl.Name = "lab_MessageControl";
            this.lab_MessageControl.Size = new System.Drawing.Size(106, 16);
            this.lab_MessageControl.TabIndex = 12;
            this.lab_MessageControl.Text = "Message Control";
            // 
            // tb_MacAddrPassive
            // 
            this.tb_MacAddrPassive.Location = new System.Drawing.Point(220, 176);
            this.tb_MacAddrPassive.Name = "tb_MacAddrPassive";
            this.tb_MacAddrPassive.Size = new System.Drawing.Size(234, 22);
            this.tb_MacAddrPassive.TabIndex = 6;
            this.tb_MacAddrPassive.Text = "255.255.255.255.255.255.255.255";
            // 
            // lab_MacAddress
            // 
            this.lab_MacAddress.AutoSize = true;
            this.lab_MacAddress.Location = new System.Drawing.Point(80, 178);
            this.lab_MacAddress.Name = "lab_MacAddress";
            this.lab_MacAddress.Size = new System.Drawing.Size(85, 16);
            this.lab_MacAddress.TabIndex = 10;
            this.lab_MacAddress.Text = "Mac Address";
            // 
            // tb_DurationPassive
            // 
            this.tb_DurationPassive.Location = new System.Drawing.Point(220, 105);
            this.tb_DurationPassive.Name = "tb_DurationPassive";
            this.tb_DurationPassive.Size = new System.Drawing.Size(234, 22);
            this.tb_DurationPassive.TabIndex = 4;
            this.tb_DurationPassive.Text = "65535";
            // 
            // lab_Duration
            // 
            this.lab_Duration.AutoSize = true;
            this.lab_Duration.Location = new System.Drawing.Point(80, 108);
            this.lab_Duration.Name = "lab_Duration";
            this.lab_Duration.Size = new System.Drawing.Size(56, 16);
            this.lab_Duration.TabIndex = 8;
            this.lab_Duration.Text = "Duration";
            // 
            // tb_MessageIDPassive
            // 
            this.tb_MessageIDPassive.Location = new System.Drawing.Point(220, 35);
            this.tb_MessageIDPassive.Name = "tb_MessageIDPassive";
            this.tb_MessageIDPassive.Size = new System.Drawing.Size(234, 22);
            this.tb_MessageIDPassive.TabIndex = 2;
            // 
            // lab_MessageID
            // 
            this.lab_MessageID.AutoSize = true;
            this.lab_MessageID.Location = new System.Drawing.Point(80, 38);
            this.lab_MessageID.Name = "lab_MessageID";
            this.lab_MessageID.Size = new System.Drawing.Size(77, 16);
            this.lab_MessageID.TabIndex = 0;
            this.lab_MessageID.Text = "Message ID";
            // 
            // gb_ActivatePassiveValueTime
            // 
            this.gb_ActivatePassiveValueTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ActivatePassiveValueTime.Controls.Add(this.btn_ReadActivatePassiveValueTimeTI);
            this.gb_ActivatePassiveValueTime.Controls.Add(this.btn_WriteActivatePassiveValueTimeTI);
            this.gb_ActivatePassiveValueTime.Controls.Add(this.cdt_ActivatePassiveValueTimeTI);
            this.gb_ActivatePassiveValueTime.Location = new System.Drawing.Point(53, 380);
            this.gb_ActivatePassiveValueTime.Name = "gb_ActivatePassiveValueTime";
            this.gb_ActivatePassiveValueTime.Size = new System.Drawing.Size(541, 82);
            this.gb_ActivatePassiveValueTime.TabIndex = 5;
            this.gb_ActivatePassiveValueTime.TabStop = false;
            this.gb_ActivatePassiveValueTime.Text = "Activate Passive Value Time";
            // 
            // btn_ReadActivatePassiveValueTimeTI
            // 
            this.btn_ReadActivatePassiveValueTimeTI.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadActivatePassiveValueTimeTI.Location = new System.Drawing.Point(367, 33);
            this.btn_ReadActivatePassiveValueTimeTI.Name = "btn_ReadActivatePassiveValueTimeTI";
            this.btn_ReadActivatePassiveValueTimeTI.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadActivatePassiveValueTimeTI.TabIndex = 0;
            this.btn_ReadActivatePassiveValueTimeTI.Text = "Read";
            this.btn_ReadActivatePassiveValueTimeTI.UseVisualStyleBackColor = true;
            this.btn_ReadActivatePassiveValueTimeTI.Click += new System.EventHandler(this.btn_ReadActivatePassiveValueTimeTI_Click);
            // 
            // btn_WriteActivatePassiveValueTimeTI
            // 
            this.btn_WriteActivatePassiveValueTimeTI.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WriteActivatePassiveValueTimeTI.Location = new System.Drawing.Point(448, 33);
            this.btn_WriteActivatePassiveValueTimeTI.Name = "btn_WriteActivatePassiveValueTimeTI";
            this.btn_WriteActivatePassiveValueTimeTI.Size = new System.Drawing.Size(75, 29);
            this.btn_WriteActivatePassiveValueTimeTI.TabIndex = 1;
            this.btn_WriteActivatePassiveValueTimeTI.Text = "Write";
            this.btn_WriteActivatePassiveValueTimeTI.UseVisualStyleBackColor = true;
            this.btn_WriteActivatePassiveValueTimeTI.Click += new System.EventHandler(this.btn_WriteActivatePassiveValueTimeTI_Click);
            // 
            // cdt_ActivatePassiveValueTimeTI
            // 
            this.cdt_ActivatePassiveValueTimeTI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cdt_ActivatePassiveValueTimeTI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_ActivatePassiveValueTimeTI.IsPersian = false;
            this.cdt_ActivatePassiveValueTimeTI.Location = new System.Drawing.Point(18, 25);
            this.cdt_ActivatePassiveValueTimeTI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_ActivatePassiveValueTimeTI.MaxDay = 31;
            this.cdt_ActivatePassiveValueTimeTI.Name = "cdt_ActivatePassiveValueTimeTI";
            this.cdt_ActivatePassiveValueTimeTI.ShowDay = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowMonth = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowWeek = true;
            this.cdt_ActivatePassiveValueTimeTI.ShowYear = true;
            this.cdt_ActivatePassiveValueTimeTI.Size = new System.Drawing.Size(325, 38);
            this.cdt_ActivatePassiveValueTimeTI.TabIndex = 30;
            // 
            // SetIHDMessageForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "SetIHDMessageForm";
            this.Load += new System.EventHandler(this.SetIHDMessageForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gb_ValuePassive.ResumeLayout(false);
            this.gb_ValuePassive.PerformLayout();
            this.gb_ActivatePassiveValueTime.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Button btn_ReadActivatePassiveValueTimeTI;
        protected System.Windows.Forms.Button btn_WriteActivatePassiveValueTimeTI;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_ActivatePassiveValueTimeTI;
        protected System.Windows.Forms.Button btn_ReadValuePassive;
        protected System.Windows.Forms.Button btn_SetValuePassive;
    }
}
