namespace SmartSet.Forms.Dcu
{
    partial class RFNodeParamsForm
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
            this.panel5 = new System.Windows.Forms.Panel();
            this.lv_rfparameter = new System.Windows.Forms.ListView();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ck_AllRfParameter = new System.Windows.Forms.CheckBox();
            this.txt_ID = new System.Windows.Forms.TextBox();
            this.lbNodeDeviceName = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.txNodeDeviceName = new System.Windows.Forms.TextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.txt_parameter2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_value2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btn_ReadRFParameters = new System.Windows.Forms.Button();
            this.btn_SetRFParameters = new System.Windows.Forms.Button();
            this.txt_value1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_parameter1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Visible = false;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.label47);
            this.tabPage1.Controls.Add(this.label48);
            this.tabPage1.Controls.Add(this.label49);
            this.tabPage1.Controls.Add(this.label50);
            this.tabPage1.Controls.Add(this.label51);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "RF Node Parameter";
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.lv_rfparameter);
            this.panel5.Controls.Add(this.groupBox6);
            this.panel5.Controls.Add(this.groupBox14);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(636, 484);
            this.panel5.TabIndex = 88;
            // 
            // lv_rfparameter
            // 
            this.lv_rfparameter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader34,
            this.columnHeader32,
            this.columnHeader33});
            this.lv_rfparameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_rfparameter.FullRowSelect = true;
            this.lv_rfparameter.GridLines = true;
            this.lv_rfparameter.HideSelection = false;
            this.lv_rfparameter.Location = new System.Drawing.Point(0, 0);
            this.lv_rfparameter.MultiSelect = false;
            this.lv_rfparameter.Name = "lv_rfparameter";
            this.lv_rfparameter.Size = new System.Drawing.Size(636, 300);
            this.lv_rfparameter.TabIndex = 92;
            this.lv_rfparameter.UseCompatibleStateImageBehavior = false;
            this.lv_rfparameter.View = System.Windows.Forms.View.Details;
            this.lv_rfparameter.SelectedIndexChanged += new System.EventHandler(this.lv_rfparameter_SelectedIndexChanged);
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "ID";
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "Parameter";
            this.columnHeader32.Width = 191;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Value";
            this.columnHeader33.Width = 269;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ck_AllRfParameter);
            this.groupBox6.Controls.Add(this.txt_ID);
            this.groupBox6.Controls.Add(this.lbNodeDeviceName);
            this.groupBox6.Controls.Add(this.lbID);
            this.groupBox6.Controls.Add(this.txNodeDeviceName);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox6.Location = new System.Drawing.Point(0, 300);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(636, 51);
            this.groupBox6.TabIndex = 87;
            this.groupBox6.TabStop = false;
            // 
            // ck_AllRfParameter
            // 
            this.ck_AllRfParameter.AutoSize = true;
            this.ck_AllRfParameter.Location = new System.Drawing.Point(6, 24);
            this.ck_AllRfParameter.Name = "ck_AllRfParameter";
            this.ck_AllRfParameter.Size = new System.Drawing.Size(75, 20);
            this.ck_AllRfParameter.TabIndex = 80;
            this.ck_AllRfParameter.Text = "Read All";
            this.ck_AllRfParameter.UseVisualStyleBackColor = true;
            // 
            // txt_ID
            // 
            this.txt_ID.Location = new System.Drawing.Point(447, 22);
            this.txt_ID.Name = "txt_ID";
            this.txt_ID.ReadOnly = true;
            this.txt_ID.Size = new System.Drawing.Size(96, 22);
            this.txt_ID.TabIndex = 77;
            // 
            // lbNodeDeviceName
            // 
            this.lbNodeDeviceName.AutoSize = true;
            this.lbNodeDeviceName.Location = new System.Drawing.Point(100, 25);
            this.lbNodeDeviceName.Name = "lbNodeDeviceName";
            this.lbNodeDeviceName.Size = new System.Drawing.Size(110, 16);
            this.lbNodeDeviceName.TabIndex = 37;
            this.lbNodeDeviceName.Text = "NodeDeviceName";
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Location = new System.Drawing.Point(399, 25);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(20, 16);
            this.lbID.TabIndex = 76;
            this.lbID.Text = "ID";
            // 
            // txNodeDeviceName
            // 
            this.txNodeDeviceName.Location = new System.Drawing.Point(216, 24);
            this.txNodeDeviceName.Name = "txNodeDeviceName";
            this.txNodeDeviceName.Size = new System.Drawing.Size(146, 22);
            this.txNodeDeviceName.TabIndex = 36;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.txt_parameter2);
            this.groupBox14.Controls.Add(this.label38);
            this.groupBox14.Controls.Add(this.txt_value2);
            this.groupBox14.Controls.Add(this.label20);
            this.groupBox14.Controls.Add(this.btn_ReadRFParameters);
            this.groupBox14.Controls.Add(this.btn_SetRFParameters);
            this.groupBox14.Controls.Add(this.txt_value1);
            this.groupBox14.Controls.Add(this.label14);
            this.groupBox14.Controls.Add(this.txt_parameter1);
            this.groupBox14.Controls.Add(this.label13);
            this.groupBox14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox14.Location = new System.Drawing.Point(0, 351);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(636, 133);
            this.groupBox14.TabIndex = 93;
            this.groupBox14.TabStop = false;
            // 
            // txt_parameter2
            // 
            this.txt_parameter2.Location = new System.Drawing.Point(103, 52);
            this.txt_parameter2.Name = "txt_parameter2";
            this.txt_parameter2.ReadOnly = true;
            this.txt_parameter2.Size = new System.Drawing.Size(259, 22);
            this.txt_parameter2.TabIndex = 79;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(13, 52);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(68, 16);
            this.label38.TabIndex = 78;
            this.label38.Text = "Parameter";
            // 
            // txt_value2
            // 
            this.txt_value2.Location = new System.Drawing.Point(427, 49);
            this.txt_value2.Name = "txt_value2";
            this.txt_value2.ReadOnly = true;
            this.txt_value2.Size = new System.Drawing.Size(202, 22);
            this.txt_value2.TabIndex = 77;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(370, 55);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 16);
            this.label20.TabIndex = 76;
            this.label20.Text = "Value";
            // 
            // btn_ReadRFParameters
            // 
            this.btn_ReadRFParameters.Location = new System.Drawing.Point(226, 87);
            this.btn_ReadRFParameters.Name = "btn_ReadRFParameters";
            this.btn_ReadRFParameters.Size = new System.Drawing.Size(77, 30);
            this.btn_ReadRFParameters.TabIndex = 75;
            this.btn_ReadRFParameters.Text = "Read";
            this.btn_ReadRFParameters.UseVisualStyleBackColor = true;
            this.btn_ReadRFParameters.Click += new System.EventHandler(this.btn_ReadOneParameter_Click);
            // 
            // btn_SetRFParameters
            // 
            this.btn_SetRFParameters.Location = new System.Drawing.Point(491, 87);
            this.btn_SetRFParameters.Name = "btn_SetRFParameters";
            this.btn_SetRFParameters.Size = new System.Drawing.Size(77, 30);
            this.btn_SetRFParameters.TabIndex = 74;
            this.btn_SetRFParameters.Text = "Set";
            this.btn_SetRFParameters.UseVisualStyleBackColor = true;
            this.btn_SetRFParameters.Click += new System.EventHandler(this.btn_SetOneParameter_Click);
            // 
            // txt_value1
            // 
            this.txt_value1.Location = new System.Drawing.Point(427, 18);
            this.txt_value1.Name = "txt_value1";
            this.txt_value1.Size = new System.Drawing.Size(201, 22);
            this.txt_value1.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(370, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 16);
            this.label14.TabIndex = 2;
            this.label14.Text = "Value";
            // 
            // txt_parameter1
            // 
            this.txt_parameter1.Location = new System.Drawing.Point(103, 18);
            this.txt_parameter1.Name = "txt_parameter1";
            this.txt_parameter1.ReadOnly = true;
            this.txt_parameter1.Size = new System.Drawing.Size(259, 22);
            this.txt_parameter1.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Parameter";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(452, 450);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(124, 13);
            this.label46.TabIndex = 84;
            this.label46.Text = "与车载通信发射功率";
            this.label46.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(452, 418);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(137, 13);
            this.label47.TabIndex = 83;
            this.label47.Text = "与集中器通信发射功率";
            this.label47.Visible = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(452, 386);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(59, 13);
            this.label48.TabIndex = 82;
            this.label48.Text = "前导长度";
            this.label48.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(452, 354);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(137, 13);
            this.label49.TabIndex = 81;
            this.label49.Text = "进入固定频点通信阀值";
            this.label49.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(452, 322);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(176, 13);
            this.label50.TabIndex = 80;
            this.label50.Text = "计算通信次数的分钟周期阀值";
            this.label50.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(452, 290);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(163, 13);
            this.label51.TabIndex = 79;
            this.label51.Text = "单位时间内的通信计数阀值";
            this.label51.Visible = false;
            // 
            // RFNodeParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "RFNodeParamsForm";
            this.Text = "GPRSListenPortForm";
            this.Load += new System.EventHandler(this.RFNodeParamsForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txNodeDeviceName;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListView lv_rfparameter;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Button btn_ReadRFParameters;
        private System.Windows.Forms.Button btn_SetRFParameters;
        private System.Windows.Forms.TextBox txt_value1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_parameter1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbNodeDeviceName;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.TextBox txt_ID;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.TextBox txt_value2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt_parameter2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.CheckBox ck_AllRfParameter;
    }
}
