using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms
{
    partial class DCUSelfParamterForm : Common.Forms.BasicForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gb_MeterConnectInfo = new System.Windows.Forms.GroupBox();
            this.lv_MeterConnectInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.btn_ReadMeterConnectInfo = new System.Windows.Forms.Button();
            this.cb_Selector = new System.Windows.Forms.ComboBox();
            this.gb_GprsCommunicationParameter = new System.Windows.Forms.GroupBox();
            this.btn_SetGprsCommunicationParameter = new System.Windows.Forms.Button();
            this.btn_ReadGprsCommunicationParameter = new System.Windows.Forms.Button();
            this.tb_HeartBeatTime = new System.Windows.Forms.TextBox();
            this.lab_HeartBeatTime = new System.Windows.Forms.Label();
            this.tb_MasterPort = new System.Windows.Forms.TextBox();
            this.lab_MasterPort = new System.Windows.Forms.Label();
            this.tb_MasterIPAddress = new System.Windows.Forms.TextBox();
            this.lab_MasterIpAddress = new System.Windows.Forms.Label();
            this.tb_Channel = new System.Windows.Forms.TextBox();
            this.lab_Channel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_SetUnreachableTime = new System.Windows.Forms.Button();
            this.tb_GprsCommunicationStatics = new System.Windows.Forms.TextBox();
            this.btn_ReadUnreachableTime = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_UnrearchableTime = new System.Windows.Forms.TextBox();
            this.tb_BroadcastContextId = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_GprsSignal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_ReadRootPassword = new System.Windows.Forms.Button();
            this.tb_PlcMacAddress = new System.Windows.Forms.TextBox();
            this.btn_ReadWebUserPassword = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_ReadPlcMacAddress = new System.Windows.Forms.Button();
            this.tb_WebUserPassword = new System.Windows.Forms.TextBox();
            this.btn_ReadGprsSignal = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_ReadBroadcastContextId = new System.Windows.Forms.Button();
            this.tb_RootPassword = new System.Windows.Forms.TextBox();
            this.btn_ReadGPRSCommunicationStatics = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gb_MeterConnectInfo.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_GprsCommunicationParameter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gb_MeterConnectInfo);
            this.groupBox1.Controls.Add(this.gb_GprsCommunicationParameter);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(811, 447);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Self parameter";
            // 
            // gb_MeterConnectInfo
            // 
            this.gb_MeterConnectInfo.Controls.Add(this.lv_MeterConnectInfo);
            this.gb_MeterConnectInfo.Controls.Add(this.panel3);
            this.gb_MeterConnectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_MeterConnectInfo.Location = new System.Drawing.Point(3, 18);
            this.gb_MeterConnectInfo.Name = "gb_MeterConnectInfo";
            this.gb_MeterConnectInfo.Size = new System.Drawing.Size(805, 224);
            this.gb_MeterConnectInfo.TabIndex = 23;
            this.gb_MeterConnectInfo.TabStop = false;
            this.gb_MeterConnectInfo.Text = "Meter connect info";
            // 
            // lv_MeterConnectInfo
            // 
            this.lv_MeterConnectInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lv_MeterConnectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MeterConnectInfo.FullRowSelect = true;
            this.lv_MeterConnectInfo.GridLines = true;
            this.lv_MeterConnectInfo.Location = new System.Drawing.Point(3, 49);
            this.lv_MeterConnectInfo.Name = "lv_MeterConnectInfo";
            this.lv_MeterConnectInfo.Size = new System.Drawing.Size(799, 172);
            this.lv_MeterConnectInfo.TabIndex = 27;
            this.lv_MeterConnectInfo.UseCompatibleStateImageBehavior = false;
            this.lv_MeterConnectInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Logical device name";
            this.columnHeader4.Width = 137;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Mast success";
            this.columnHeader2.Width = 98;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Mast all";
            this.columnHeader3.Width = 66;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Lvc success";
            this.columnHeader5.Width = 88;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Lvc all";
            this.columnHeader6.Width = 53;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Last communication time";
            this.columnHeader7.Width = 171;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Last communication success time";
            this.columnHeader8.Width = 133;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Meter status";
            this.columnHeader9.Width = 72;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.btn_ReadMeterConnectInfo);
            this.panel3.Controls.Add(this.cb_Selector);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(799, 31);
            this.panel3.TabIndex = 28;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 16);
            this.label21.TabIndex = 25;
            this.label21.Text = "Selector:";
            // 
            // btn_ReadMeterConnectInfo
            // 
            this.btn_ReadMeterConnectInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMeterConnectInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMeterConnectInfo.Location = new System.Drawing.Point(215, 2);
            this.btn_ReadMeterConnectInfo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMeterConnectInfo.Name = "btn_ReadMeterConnectInfo";
            this.btn_ReadMeterConnectInfo.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMeterConnectInfo.TabIndex = 24;
            this.btn_ReadMeterConnectInfo.Text = "Read";
            this.btn_ReadMeterConnectInfo.UseVisualStyleBackColor = true;
            this.btn_ReadMeterConnectInfo.Click += new System.EventHandler(this.btn_ReadMeterConnectInfo_Click);
            // 
            // cb_Selector
            // 
            this.cb_Selector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Selector.FormattingEnabled = true;
            this.cb_Selector.Items.AddRange(new object[] {
            "Last day",
            "Current day"});
            this.cb_Selector.Location = new System.Drawing.Point(73, 3);
            this.cb_Selector.Name = "cb_Selector";
            this.cb_Selector.Size = new System.Drawing.Size(135, 24);
            this.cb_Selector.TabIndex = 26;
            this.cb_Selector.Tag = "";
            // 
            // gb_GprsCommunicationParameter
            // 
            this.gb_GprsCommunicationParameter.Controls.Add(this.btn_SetGprsCommunicationParameter);
            this.gb_GprsCommunicationParameter.Controls.Add(this.btn_ReadGprsCommunicationParameter);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_HeartBeatTime);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_HeartBeatTime);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_MasterPort);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_MasterPort);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_MasterIPAddress);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_MasterIpAddress);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_Channel);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_Channel);
            this.gb_GprsCommunicationParameter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_GprsCommunicationParameter.Location = new System.Drawing.Point(3, 242);
            this.gb_GprsCommunicationParameter.Name = "gb_GprsCommunicationParameter";
            this.gb_GprsCommunicationParameter.Size = new System.Drawing.Size(805, 70);
            this.gb_GprsCommunicationParameter.TabIndex = 4;
            this.gb_GprsCommunicationParameter.TabStop = false;
            this.gb_GprsCommunicationParameter.Text = "GPRS communication parameter ";
            // 
            // btn_SetGprsCommunicationParameter
            // 
            this.btn_SetGprsCommunicationParameter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetGprsCommunicationParameter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetGprsCommunicationParameter.Location = new System.Drawing.Point(740, 25);
            this.btn_SetGprsCommunicationParameter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetGprsCommunicationParameter.Name = "btn_SetGprsCommunicationParameter";
            this.btn_SetGprsCommunicationParameter.Size = new System.Drawing.Size(53, 26);
            this.btn_SetGprsCommunicationParameter.TabIndex = 22;
            this.btn_SetGprsCommunicationParameter.Text = "Set";
            this.btn_SetGprsCommunicationParameter.UseVisualStyleBackColor = true;
            this.btn_SetGprsCommunicationParameter.Click += new System.EventHandler(this.btn_SetGprsCommunicationParameter_Click);
            // 
            // btn_ReadGprsCommunicationParameter
            // 
            this.btn_ReadGprsCommunicationParameter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadGprsCommunicationParameter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadGprsCommunicationParameter.Location = new System.Drawing.Point(681, 25);
            this.btn_ReadGprsCommunicationParameter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadGprsCommunicationParameter.Name = "btn_ReadGprsCommunicationParameter";
            this.btn_ReadGprsCommunicationParameter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadGprsCommunicationParameter.TabIndex = 21;
            this.btn_ReadGprsCommunicationParameter.Text = "Read";
            this.btn_ReadGprsCommunicationParameter.UseVisualStyleBackColor = true;
            this.btn_ReadGprsCommunicationParameter.Click += new System.EventHandler(this.btn_ReadGprsCommunicationParameter_Click);
            // 
            // tb_HeartBeatTime
            // 
            this.tb_HeartBeatTime.Location = new System.Drawing.Point(531, 40);
            this.tb_HeartBeatTime.Name = "tb_HeartBeatTime";
            this.tb_HeartBeatTime.Size = new System.Drawing.Size(108, 22);
            this.tb_HeartBeatTime.TabIndex = 10;
            this.tb_HeartBeatTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnrearchableTime_KeyPress);
            // 
            // lab_HeartBeatTime
            // 
            this.lab_HeartBeatTime.AutoSize = true;
            this.lab_HeartBeatTime.Location = new System.Drawing.Point(528, 19);
            this.lab_HeartBeatTime.Name = "lab_HeartBeatTime";
            this.lab_HeartBeatTime.Size = new System.Drawing.Size(97, 16);
            this.lab_HeartBeatTime.TabIndex = 9;
            this.lab_HeartBeatTime.Text = "Heart beat time";
            // 
            // tb_MasterPort
            // 
            this.tb_MasterPort.Location = new System.Drawing.Point(345, 40);
            this.tb_MasterPort.Name = "tb_MasterPort";
            this.tb_MasterPort.Size = new System.Drawing.Size(132, 22);
            this.tb_MasterPort.TabIndex = 8;
            this.tb_MasterPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnrearchableTime_KeyPress);
            // 
            // lab_MasterPort
            // 
            this.lab_MasterPort.AutoSize = true;
            this.lab_MasterPort.Location = new System.Drawing.Point(342, 19);
            this.lab_MasterPort.Name = "lab_MasterPort";
            this.lab_MasterPort.Size = new System.Drawing.Size(117, 16);
            this.lab_MasterPort.TabIndex = 7;
            this.lab_MasterPort.Text = "Master station port";
            // 
            // tb_MasterIPAddress
            // 
            this.tb_MasterIPAddress.Location = new System.Drawing.Point(130, 40);
            this.tb_MasterIPAddress.Name = "tb_MasterIPAddress";
            this.tb_MasterIPAddress.Size = new System.Drawing.Size(170, 22);
            this.tb_MasterIPAddress.TabIndex = 6;
            // 
            // lab_MasterIpAddress
            // 
            this.lab_MasterIpAddress.AutoSize = true;
            this.lab_MasterIpAddress.Location = new System.Drawing.Point(129, 19);
            this.lab_MasterIpAddress.Name = "lab_MasterIpAddress";
            this.lab_MasterIpAddress.Size = new System.Drawing.Size(157, 16);
            this.lab_MasterIpAddress.TabIndex = 5;
            this.lab_MasterIpAddress.Text = "Master station IP address";
            // 
            // tb_Channel
            // 
            this.tb_Channel.Location = new System.Drawing.Point(9, 40);
            this.tb_Channel.Name = "tb_Channel";
            this.tb_Channel.Size = new System.Drawing.Size(75, 22);
            this.tb_Channel.TabIndex = 4;
            this.tb_Channel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnrearchableTime_KeyPress);
            // 
            // lab_Channel
            // 
            this.lab_Channel.AutoSize = true;
            this.lab_Channel.Location = new System.Drawing.Point(9, 19);
            this.lab_Channel.Name = "lab_Channel";
            this.lab_Channel.Size = new System.Drawing.Size(55, 16);
            this.lab_Channel.TabIndex = 0;
            this.lab_Channel.Text = "Channel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btn_SetUnreachableTime);
            this.panel2.Controls.Add(this.tb_GprsCommunicationStatics);
            this.panel2.Controls.Add(this.btn_ReadUnreachableTime);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tb_UnrearchableTime);
            this.panel2.Controls.Add(this.tb_BroadcastContextId);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.tb_GprsSignal);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.btn_ReadRootPassword);
            this.panel2.Controls.Add(this.tb_PlcMacAddress);
            this.panel2.Controls.Add(this.btn_ReadWebUserPassword);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.btn_ReadPlcMacAddress);
            this.panel2.Controls.Add(this.tb_WebUserPassword);
            this.panel2.Controls.Add(this.btn_ReadGprsSignal);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.btn_ReadBroadcastContextId);
            this.panel2.Controls.Add(this.tb_RootPassword);
            this.panel2.Controls.Add(this.btn_ReadGPRSCommunicationStatics);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 312);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(805, 132);
            this.panel2.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "GPRS communication statistics";
            // 
            // btn_SetUnreachableTime
            // 
            this.btn_SetUnreachableTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetUnreachableTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetUnreachableTime.Location = new System.Drawing.Point(572, 85);
            this.btn_SetUnreachableTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetUnreachableTime.Name = "btn_SetUnreachableTime";
            this.btn_SetUnreachableTime.Size = new System.Drawing.Size(53, 26);
            this.btn_SetUnreachableTime.TabIndex = 27;
            this.btn_SetUnreachableTime.Text = "Set";
            this.btn_SetUnreachableTime.UseVisualStyleBackColor = true;
            this.btn_SetUnreachableTime.Click += new System.EventHandler(this.btn_SetUnreachableTime_Click);
            // 
            // tb_GprsCommunicationStatics
            // 
            this.tb_GprsCommunicationStatics.Location = new System.Drawing.Point(9, 36);
            this.tb_GprsCommunicationStatics.Name = "tb_GprsCommunicationStatics";
            this.tb_GprsCommunicationStatics.Size = new System.Drawing.Size(118, 22);
            this.tb_GprsCommunicationStatics.TabIndex = 1;
            // 
            // btn_ReadUnreachableTime
            // 
            this.btn_ReadUnreachableTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadUnreachableTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadUnreachableTime.Location = new System.Drawing.Point(517, 85);
            this.btn_ReadUnreachableTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadUnreachableTime.Name = "btn_ReadUnreachableTime";
            this.btn_ReadUnreachableTime.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadUnreachableTime.TabIndex = 26;
            this.btn_ReadUnreachableTime.Text = "Read";
            this.btn_ReadUnreachableTime.UseVisualStyleBackColor = true;
            this.btn_ReadUnreachableTime.Click += new System.EventHandler(this.btn_ReadUnreachableTime_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(229, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Broadcast context id";
            // 
            // tb_UnrearchableTime
            // 
            this.tb_UnrearchableTime.Location = new System.Drawing.Point(417, 87);
            this.tb_UnrearchableTime.Name = "tb_UnrearchableTime";
            this.tb_UnrearchableTime.Size = new System.Drawing.Size(96, 22);
            this.tb_UnrearchableTime.TabIndex = 25;
            this.tb_UnrearchableTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnrearchableTime_KeyPress);
            // 
            // tb_BroadcastContextId
            // 
            this.tb_BroadcastContextId.Location = new System.Drawing.Point(229, 36);
            this.tb_BroadcastContextId.Name = "tb_BroadcastContextId";
            this.tb_BroadcastContextId.Size = new System.Drawing.Size(96, 22);
            this.tb_BroadcastContextId.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(417, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 16);
            this.label7.TabIndex = 5;
            this.label7.Text = "GPRS signal";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(417, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(138, 16);
            this.label20.TabIndex = 24;
            this.label20.Text = "Unreachable time(sec)";
            // 
            // tb_GprsSignal
            // 
            this.tb_GprsSignal.Location = new System.Drawing.Point(417, 36);
            this.tb_GprsSignal.Name = "tb_GprsSignal";
            this.tb_GprsSignal.Size = new System.Drawing.Size(96, 22);
            this.tb_GprsSignal.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(618, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 16);
            this.label8.TabIndex = 12;
            this.label8.Text = "PLC MAC address";
            // 
            // btn_ReadRootPassword
            // 
            this.btn_ReadRootPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadRootPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadRootPassword.Location = new System.Drawing.Point(330, 85);
            this.btn_ReadRootPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRootPassword.Name = "btn_ReadRootPassword";
            this.btn_ReadRootPassword.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadRootPassword.TabIndex = 23;
            this.btn_ReadRootPassword.Text = "Read";
            this.btn_ReadRootPassword.UseVisualStyleBackColor = true;
            this.btn_ReadRootPassword.Click += new System.EventHandler(this.btn_ReadRootPassword_Click);
            // 
            // tb_PlcMacAddress
            // 
            this.tb_PlcMacAddress.Location = new System.Drawing.Point(618, 36);
            this.tb_PlcMacAddress.Name = "tb_PlcMacAddress";
            this.tb_PlcMacAddress.Size = new System.Drawing.Size(118, 22);
            this.tb_PlcMacAddress.TabIndex = 13;
            // 
            // btn_ReadWebUserPassword
            // 
            this.btn_ReadWebUserPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadWebUserPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadWebUserPassword.Location = new System.Drawing.Point(131, 85);
            this.btn_ReadWebUserPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadWebUserPassword.Name = "btn_ReadWebUserPassword";
            this.btn_ReadWebUserPassword.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadWebUserPassword.TabIndex = 22;
            this.btn_ReadWebUserPassword.Text = "Read";
            this.btn_ReadWebUserPassword.UseVisualStyleBackColor = true;
            this.btn_ReadWebUserPassword.Click += new System.EventHandler(this.btn_ReadWebUserPassword_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 16);
            this.label9.TabIndex = 14;
            this.label9.Text = "Web user password";
            // 
            // btn_ReadPlcMacAddress
            // 
            this.btn_ReadPlcMacAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPlcMacAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPlcMacAddress.Location = new System.Drawing.Point(740, 34);
            this.btn_ReadPlcMacAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPlcMacAddress.Name = "btn_ReadPlcMacAddress";
            this.btn_ReadPlcMacAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPlcMacAddress.TabIndex = 21;
            this.btn_ReadPlcMacAddress.Text = "Read";
            this.btn_ReadPlcMacAddress.UseVisualStyleBackColor = true;
            this.btn_ReadPlcMacAddress.Click += new System.EventHandler(this.btn_ReadPlcMacAddress_Click);
            // 
            // tb_WebUserPassword
            // 
            this.tb_WebUserPassword.Location = new System.Drawing.Point(9, 87);
            this.tb_WebUserPassword.Name = "tb_WebUserPassword";
            this.tb_WebUserPassword.Size = new System.Drawing.Size(116, 22);
            this.tb_WebUserPassword.TabIndex = 15;
            // 
            // btn_ReadGprsSignal
            // 
            this.btn_ReadGprsSignal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadGprsSignal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadGprsSignal.Location = new System.Drawing.Point(517, 34);
            this.btn_ReadGprsSignal.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadGprsSignal.Name = "btn_ReadGprsSignal";
            this.btn_ReadGprsSignal.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadGprsSignal.TabIndex = 20;
            this.btn_ReadGprsSignal.Text = "Read";
            this.btn_ReadGprsSignal.UseVisualStyleBackColor = true;
            this.btn_ReadGprsSignal.Click += new System.EventHandler(this.btn_ReadGprsSignal_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(229, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 16);
            this.label10.TabIndex = 16;
            this.label10.Text = "Root password";
            // 
            // btn_ReadBroadcastContextId
            // 
            this.btn_ReadBroadcastContextId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadBroadcastContextId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadBroadcastContextId.Location = new System.Drawing.Point(330, 34);
            this.btn_ReadBroadcastContextId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadBroadcastContextId.Name = "btn_ReadBroadcastContextId";
            this.btn_ReadBroadcastContextId.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadBroadcastContextId.TabIndex = 19;
            this.btn_ReadBroadcastContextId.Text = "Read";
            this.btn_ReadBroadcastContextId.UseVisualStyleBackColor = true;
            this.btn_ReadBroadcastContextId.Click += new System.EventHandler(this.btn_ReadBroadcastContextId_Click);
            // 
            // tb_RootPassword
            // 
            this.tb_RootPassword.Location = new System.Drawing.Point(229, 87);
            this.tb_RootPassword.Name = "tb_RootPassword";
            this.tb_RootPassword.Size = new System.Drawing.Size(96, 22);
            this.tb_RootPassword.TabIndex = 17;
            // 
            // btn_ReadGPRSCommunicationStatics
            // 
            this.btn_ReadGPRSCommunicationStatics.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadGPRSCommunicationStatics.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadGPRSCommunicationStatics.Location = new System.Drawing.Point(131, 34);
            this.btn_ReadGPRSCommunicationStatics.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadGPRSCommunicationStatics.Name = "btn_ReadGPRSCommunicationStatics";
            this.btn_ReadGPRSCommunicationStatics.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadGPRSCommunicationStatics.TabIndex = 18;
            this.btn_ReadGPRSCommunicationStatics.Text = "Read";
            this.btn_ReadGPRSCommunicationStatics.UseVisualStyleBackColor = true;
            this.btn_ReadGPRSCommunicationStatics.Click += new System.EventHandler(this.btn_ReadGPRSCommunicationStatics_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 447);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(811, 41);
            this.panel1.TabIndex = 5;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(691, 1);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(701, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(691, 1);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Visible = false;
            // 
            // DCUSelfParamterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(811, 488);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DCUSelfParamterForm";
            this.Load += new System.EventHandler(this.DCUSelfParamterForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.gb_MeterConnectInfo.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gb_GprsCommunicationParameter.ResumeLayout(false);
            this.gb_GprsCommunicationParameter.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gb_GprsCommunicationParameter;
        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_Channel;
        private System.Windows.Forms.Label lab_MasterIpAddress;
        private System.Windows.Forms.Label lab_MasterPort;
        private System.Windows.Forms.Label lab_HeartBeatTime;

        private System.Windows.Forms.TextBox tb_GprsCommunicationStatics;
        private System.Windows.Forms.TextBox tb_BroadcastContextId;
        private System.Windows.Forms.TextBox tb_Channel;
        private System.Windows.Forms.TextBox tb_MasterIPAddress;
        private System.Windows.Forms.TextBox tb_MasterPort;
        private System.Windows.Forms.TextBox tb_HeartBeatTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;    
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_GprsSignal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_PlcMacAddress;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_WebUserPassword;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_RootPassword;
        private System.Windows.Forms.GroupBox gb_MeterConnectInfo;
        private DataItem gPRSCommunicationStatistics = new DataItem("GPRS communication statistics", "0.1.96.55.25.255", 1, 2);
        private System.Windows.Forms.Button btn_ReadRootPassword;
        private System.Windows.Forms.Button btn_ReadWebUserPassword;
        private System.Windows.Forms.Button btn_ReadPlcMacAddress;
        private System.Windows.Forms.Button btn_ReadGprsSignal;
        private System.Windows.Forms.Button btn_ReadBroadcastContextId;
        private System.Windows.Forms.Button btn_ReadGPRSCommunicationStatics;
        private System.Windows.Forms.Button btn_SetGprsCommunicationParameter;
        private System.Windows.Forms.Button btn_ReadGprsCommunicationParameter;
        private System.Windows.Forms.Button btn_ReadMeterConnectInfo;
        private System.Windows.Forms.Button btn_SetUnreachableTime;
        private System.Windows.Forms.Button btn_ReadUnreachableTime;
        private System.Windows.Forms.TextBox tb_UnrearchableTime;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cb_Selector;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ListView lv_MeterConnectInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private DataItem broadcastContextId = new DataItem("Broadcast context Id", "0.0.96.50.1.255", 1, 2);
        private DataItem gPRSSignal = new DataItem("GPRS signal", "0.0.96.12.5.255", 1, 2, RegisterType.Integer, "--");
        private DataItem pLCMACAddress = new DataItem("PLC MAC address", "0.0.96.50.9.255", 1, 2, RegisterType.VisibleString, "--");
        private DataItem webUserPassword = new DataItem("Web user password", "0.0.96.50.2.255", 1, 2, RegisterType.VisibleString, "--");
        private DataItem rootPassword = new DataItem("Root password", "0.0.96.50.3.255", 1, 2);
        private DataItem unreachableTime = new DataItem("Unreachable time", "0.0.96.50.7.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
        private MeterConnectInfoClass meterConnectInfoClass = new MeterConnectInfoClass("0.0.96.50.4.255");
        private GPRSCommunicationParameterClass gPRSCommunicationParameterClass = new GPRSCommunicationParameterClass("0.0.96.50.8.255");
    }
}
