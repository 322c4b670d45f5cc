namespace SmartSet.Forms.Configure
{
    partial class AmberThresholdForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.TextBox tb_ThresholdNormal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Exit;
        protected System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_Title;
        private System.Windows.Forms.GroupBox gbMonitoredValue;
        private System.Windows.Forms.TextBox tb_Attr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_LogicalName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_ClassID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.Button btn_ThresholdNormal_Set;
        private System.Windows.Forms.TextBox tb_ThresholdActive;
        private System.Windows.Forms.Label lb_ThresholdActive;
        private System.Windows.Forms.Label lb_ThresholdNormal;
        private System.Windows.Forms.TextBox tb_MinUnderThresholdDur;
        protected System.Windows.Forms.Label lb_MinUnderThresholdDur;
        private System.Windows.Forms.TextBox tb_MinOverThresholdDur;
        protected System.Windows.Forms.Label lb_MinOverThresholdDur;
        private System.Windows.Forms.TextBox tb_ThresholdEmergency;
        protected System.Windows.Forms.Label lb_ThresholdEmergency;
        private System.Windows.Forms.Button btn_EmergencyProfile_Read;
        private System.Windows.Forms.TextBox tb_Dur;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox btn_ProfileID;
        protected System.Windows.Forms.GroupBox gbEmergencyProfile;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_MonValue_Read;
        private System.Windows.Forms.Button btn_ThresholdNormal_Read;
        private System.Windows.Forms.Button btn_ThresholdActive_Read;
        private System.Windows.Forms.Button btn_MinOverThresholdDur_Read;
        protected System.Windows.Forms.Button btn_MinOverThresholdDur_Set;
        private System.Windows.Forms.Button btn_MonValue_Set;
        private System.Windows.Forms.Button btn_EmergencyProfile_Set;
        private System.Windows.Forms.Button btn_ThresholdEmergency_Read;
        protected System.Windows.Forms.Button btn_ThresholdEmergency_Set;
        private System.Windows.Forms.Button btn_MinUnderThresholdDur_Read;
        private System.Windows.Forms.Button btn_MinUnderThresholdDur_Set;
        private Usercontrol.CustomDatePicker cdp_ActiveTime;
        private System.Windows.Forms.CheckBox ck_EmergencyProfileActive;
        private System.Windows.Forms.GroupBox gbEmergencyProfileGroupidList;
        protected System.Windows.Forms.Button btn_Del;
        protected System.Windows.Forms.Button btn_Add;
        protected System.Windows.Forms.Button btn_GroupID_Set;
        protected System.Windows.Forms.Button btn_GroupID_Read;
        protected System.Windows.Forms.Label lb_ID;
        protected System.Windows.Forms.TextBox tb_ID;
        private System.Windows.Forms.ListBox lb_GroupID;
        private System.Windows.Forms.GroupBox gbActions;
        private System.Windows.Forms.GroupBox gbEmergencyProfileActive;
        private System.Windows.Forms.Button btn_EmergencyProfileActive_Read;
        private System.Windows.Forms.TextBox tb_ActOverSelector;
        private System.Windows.Forms.TextBox tb_ActOverLogicalName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        protected System.Windows.Forms.Button btn_Action_Set;
        private System.Windows.Forms.Button btn_Action_Read;
        private System.Windows.Forms.TextBox tb_ActUnderSelector;
        private System.Windows.Forms.TextBox tb_ActUnderLogicalName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;/// <summary>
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Title = new System.Windows.Forms.TabPage();
            this.gbActions = new System.Windows.Forms.GroupBox();
            this.tb_ActUnderSelector = new System.Windows.Forms.TextBox();
            this.tb_ActOverSelector = new System.Windows.Forms.TextBox();
            this.tb_ActUnderLogicalName = new System.Windows.Forms.TextBox();
            this.tb_ActOverLogicalName = new System.Windows.Forms.TextBox();
            this.btn_Action_Set = new System.Windows.Forms.Button();
            this.btn_Action_Read = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.gbEmergencyProfileActive = new System.Windows.Forms.GroupBox();
            this.ck_EmergencyProfileActive = new System.Windows.Forms.CheckBox();
            this.btn_EmergencyProfileActive_Read = new System.Windows.Forms.Button();
            this.gbEmergencyProfileGroupidList = new System.Windows.Forms.GroupBox();
            this.lb_ID = new System.Windows.Forms.Label();
            this.tb_ID = new System.Windows.Forms.TextBox();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_GroupID_Set = new System.Windows.Forms.Button();
            this.btn_GroupID_Read = new System.Windows.Forms.Button();
            this.lb_GroupID = new System.Windows.Forms.ListBox();
            this.gbEmergencyProfile = new System.Windows.Forms.GroupBox();
            this.btn_EmergencyProfile_Set = new System.Windows.Forms.Button();
            this.btn_EmergencyProfile_Read = new System.Windows.Forms.Button();
            this.tb_Dur = new System.Windows.Forms.TextBox();
            this.btn_ProfileID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cdp_ActiveTime = new Usercontrol.CustomDatePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_MinUnderThresholdDur_Read = new System.Windows.Forms.Button();
            this.btn_MinUnderThresholdDur_Set = new System.Windows.Forms.Button();
            this.btn_ThresholdEmergency_Read = new System.Windows.Forms.Button();
            this.btn_ThresholdEmergency_Set = new System.Windows.Forms.Button();
            this.btn_ThresholdNormal_Read = new System.Windows.Forms.Button();
            this.btn_ThresholdNormal_Set = new System.Windows.Forms.Button();
            this.btn_ThresholdActive_Read = new System.Windows.Forms.Button();
            this.btn_MinOverThresholdDur_Read = new System.Windows.Forms.Button();
            this.btn_MinOverThresholdDur_Set = new System.Windows.Forms.Button();
            this.tb_MinUnderThresholdDur = new System.Windows.Forms.TextBox();
            this.lb_MinUnderThresholdDur = new System.Windows.Forms.Label();
            this.tb_MinOverThresholdDur = new System.Windows.Forms.TextBox();
            this.lb_MinOverThresholdDur = new System.Windows.Forms.Label();
            this.tb_ThresholdEmergency = new System.Windows.Forms.TextBox();
            this.lb_ThresholdEmergency = new System.Windows.Forms.Label();
            this.tb_ThresholdActive = new System.Windows.Forms.TextBox();
            this.tb_ThresholdNormal = new System.Windows.Forms.TextBox();
            this.lb_ThresholdActive = new System.Windows.Forms.Label();
            this.lb_ThresholdNormal = new System.Windows.Forms.Label();
            this.gbMonitoredValue = new System.Windows.Forms.GroupBox();
            this.btn_MonValue_Set = new System.Windows.Forms.Button();
            this.btn_MonValue_Read = new System.Windows.Forms.Button();
            this.tb_Attr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_LogicalName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_ClassID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tab_Title.SuspendLayout();
            this.gbActions.SuspendLayout();
            this.gbEmergencyProfileActive.SuspendLayout();
            this.gbEmergencyProfileGroupidList.SuspendLayout();
            this.gbEmergencyProfile.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbMonitoredValue.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Title);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 519);
            this.tabControl1.TabIndex = 0;
            // 
            // tab_Title
            // 
            this.tab_Title.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Title.Controls.Add(this.gbActions);
            this.tab_Title.Controls.Add(this.gbEmergencyProfileActive);
            this.tab_Title.Controls.Add(this.gbEmergencyProfileGroupidList);
            this.tab_Title.Controls.Add(this.gbEmergencyProfile);
            this.tab_Title.Controls.Add(this.groupBox3);
            this.tab_Title.Controls.Add(this.gbMonitoredValue);
            this.tab_Title.Location = new System.Drawing.Point(4, 25);
            this.tab_Title.Name = "tab_Title";
            this.tab_Title.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Title.Size = new System.Drawing.Size(625, 490);
            this.tab_Title.TabIndex = 0;
            this.tab_Title.Text = "Overload Threshold";
            // 
            // gbActions
            // 
            this.gbActions.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbActions.Controls.Add(this.tb_ActUnderSelector);
            this.gbActions.Controls.Add(this.tb_ActOverSelector);
            this.gbActions.Controls.Add(this.tb_ActUnderLogicalName);
            this.gbActions.Controls.Add(this.tb_ActOverLogicalName);
            this.gbActions.Controls.Add(this.btn_Action_Set);
            this.gbActions.Controls.Add(this.btn_Action_Read);
            this.gbActions.Controls.Add(this.label17);
            this.gbActions.Controls.Add(this.label18);
            this.gbActions.Controls.Add(this.label16);
            this.gbActions.Controls.Add(this.label15);
            this.gbActions.Controls.Add(this.label14);
            this.gbActions.Controls.Add(this.label13);
            this.gbActions.Location = new System.Drawing.Point(219, 343);
            this.gbActions.Name = "gbActions";
            this.gbActions.Size = new System.Drawing.Size(406, 141);
            this.gbActions.TabIndex = 5;
            this.gbActions.TabStop = false;
            this.gbActions.Text = "Actions";
            // 
            // tb_ActUnderSelector
            // 
            this.tb_ActUnderSelector.Location = new System.Drawing.Point(361, 89);
            this.tb_ActUnderSelector.Name = "tb_ActUnderSelector";
            this.tb_ActUnderSelector.Size = new System.Drawing.Size(39, 22);
            this.tb_ActUnderSelector.TabIndex = 4;
            this.tb_ActUnderSelector.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // tb_ActOverSelector
            // 
            this.tb_ActOverSelector.Location = new System.Drawing.Point(361, 45);
            this.tb_ActOverSelector.Name = "tb_ActOverSelector";
            this.tb_ActOverSelector.Size = new System.Drawing.Size(39, 22);
            this.tb_ActOverSelector.TabIndex = 2;
            this.tb_ActOverSelector.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // tb_ActUnderLogicalName
            // 
            this.tb_ActUnderLogicalName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ActUnderLogicalName.Location = new System.Drawing.Point(153, 89);
            this.tb_ActUnderLogicalName.Name = "tb_ActUnderLogicalName";
            this.tb_ActUnderLogicalName.Size = new System.Drawing.Size(101, 21);
            this.tb_ActUnderLogicalName.TabIndex = 3;
            // 
            // tb_ActOverLogicalName
            // 
            this.tb_ActOverLogicalName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ActOverLogicalName.Location = new System.Drawing.Point(153, 45);
            this.tb_ActOverLogicalName.Name = "tb_ActOverLogicalName";
            this.tb_ActOverLogicalName.Size = new System.Drawing.Size(101, 21);
            this.tb_ActOverLogicalName.TabIndex = 1;
            // 
            // btn_Action_Set
            // 
            this.btn_Action_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Action_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Action_Set.Location = new System.Drawing.Point(324, 13);
            this.btn_Action_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Action_Set.Name = "btn_Action_Set";
            this.btn_Action_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_Action_Set.TabIndex = 5;
            this.btn_Action_Set.Text = "Set";
            this.btn_Action_Set.UseVisualStyleBackColor = true;
            this.btn_Action_Set.Click += new System.EventHandler(this.btn_Action_Set_Click);
            // 
            // btn_Action_Read
            // 
            this.btn_Action_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Action_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Action_Read.Location = new System.Drawing.Point(258, 13);
            this.btn_Action_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Action_Read.Name = "btn_Action_Read";
            this.btn_Action_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_Action_Read.TabIndex = 0;
            this.btn_Action_Read.Text = "Read";
            this.btn_Action_Read.UseVisualStyleBackColor = true;
            this.btn_Action_Read.Click += new System.EventHandler(this.btn_Action_Read_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9F);
            this.label17.Location = new System.Drawing.Point(257, 93);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 15);
            this.label17.TabIndex = 45;
            this.label17.Text = "Script selector:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9F);
            this.label18.Location = new System.Drawing.Point(-3, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(115, 15);
            this.label18.TabIndex = 44;
            this.label18.Text = "Script logical name:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9F);
            this.label16.Location = new System.Drawing.Point(257, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 15);
            this.label16.TabIndex = 39;
            this.label16.Text = "Script selector:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9F);
            this.label15.Location = new System.Drawing.Point(-3, 49);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(115, 15);
            this.label15.TabIndex = 38;
            this.label15.Text = "Script logical name:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label14.Location = new System.Drawing.Point(-3, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(142, 16);
            this.label14.TabIndex = 1;
            this.label14.Text = "Action under threshold:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label13.Location = new System.Drawing.Point(-3, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(133, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Action over threshold:";
            // 
            // gbEmergencyProfileActive
            // 
            this.gbEmergencyProfileActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbEmergencyProfileActive.Controls.Add(this.ck_EmergencyProfileActive);
            this.gbEmergencyProfileActive.Controls.Add(this.btn_EmergencyProfileActive_Read);
            this.gbEmergencyProfileActive.Location = new System.Drawing.Point(219, 292);
            this.gbEmergencyProfileActive.Name = "gbEmergencyProfileActive";
            this.gbEmergencyProfileActive.Size = new System.Drawing.Size(397, 49);
            this.gbEmergencyProfileActive.TabIndex = 4;
            this.gbEmergencyProfileActive.TabStop = false;
            this.gbEmergencyProfileActive.Text = "Emergency profile active";
            // 
            // ck_EmergencyProfileActive
            // 
            this.ck_EmergencyProfileActive.AutoSize = true;
            this.ck_EmergencyProfileActive.Location = new System.Drawing.Point(18, 21);
            this.ck_EmergencyProfileActive.Name = "ck_EmergencyProfileActive";
            this.ck_EmergencyProfileActive.Size = new System.Drawing.Size(168, 20);
            this.ck_EmergencyProfileActive.TabIndex = 1;
            this.ck_EmergencyProfileActive.Text = "Emergency profile active";
            this.ck_EmergencyProfileActive.UseVisualStyleBackColor = true;
            // 
            // btn_EmergencyProfileActive_Read
            // 
            this.btn_EmergencyProfileActive_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EmergencyProfileActive_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_EmergencyProfileActive_Read.Location = new System.Drawing.Point(328, 17);
            this.btn_EmergencyProfileActive_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_EmergencyProfileActive_Read.Name = "btn_EmergencyProfileActive_Read";
            this.btn_EmergencyProfileActive_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_EmergencyProfileActive_Read.TabIndex = 0;
            this.btn_EmergencyProfileActive_Read.Text = "Read";
            this.btn_EmergencyProfileActive_Read.UseVisualStyleBackColor = true;
            this.btn_EmergencyProfileActive_Read.Click += new System.EventHandler(this.btn_EmergencyProfileActive_Read_Click);
            // 
            // gbEmergencyProfileGroupidList
            // 
            this.gbEmergencyProfileGroupidList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbEmergencyProfileGroupidList.Controls.Add(this.lb_ID);
            this.gbEmergencyProfileGroupidList.Controls.Add(this.tb_ID);
            this.gbEmergencyProfileGroupidList.Controls.Add(this.btn_Del);
            this.gbEmergencyProfileGroupidList.Controls.Add(this.btn_Add);
            this.gbEmergencyProfileGroupidList.Controls.Add(this.btn_GroupID_Set);
            this.gbEmergencyProfileGroupidList.Controls.Add(this.btn_GroupID_Read);
            this.gbEmergencyProfileGroupidList.Controls.Add(this.lb_GroupID);
            this.gbEmergencyProfileGroupidList.Location = new System.Drawing.Point(8, 294);
            this.gbEmergencyProfileGroupidList.Name = "gbEmergencyProfileGroupidList";
            this.gbEmergencyProfileGroupidList.Size = new System.Drawing.Size(205, 193);
            this.gbEmergencyProfileGroupidList.TabIndex = 3;
            this.gbEmergencyProfileGroupidList.TabStop = false;
            this.gbEmergencyProfileGroupidList.Text = "Emergency profile group id list";
            // 
            // lb_ID
            // 
            this.lb_ID.AutoSize = true;
            this.lb_ID.Location = new System.Drawing.Point(100, 41);
            this.lb_ID.Name = "lb_ID";
            this.lb_ID.Size = new System.Drawing.Size(24, 16);
            this.lb_ID.TabIndex = 0;
            this.lb_ID.Text = "ID:";
            // 
            // tb_ID
            // 
            this.tb_ID.Location = new System.Drawing.Point(126, 39);
            this.tb_ID.Name = "tb_ID";
            this.tb_ID.Size = new System.Drawing.Size(69, 22);
            this.tb_ID.TabIndex = 45;
            this.tb_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // btn_Del
            // 
            this.btn_Del.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Del.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Del.Location = new System.Drawing.Point(110, 96);
            this.btn_Del.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(80, 26);
            this.btn_Del.TabIndex = 4;
            this.btn_Del.Text = "Del";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Add.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Add.Location = new System.Drawing.Point(110, 66);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(80, 26);
            this.btn_Add.TabIndex = 3;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_GroupID_Set
            // 
            this.btn_GroupID_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GroupID_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_GroupID_Set.Location = new System.Drawing.Point(110, 156);
            this.btn_GroupID_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_GroupID_Set.Name = "btn_GroupID_Set";
            this.btn_GroupID_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_GroupID_Set.TabIndex = 2;
            this.btn_GroupID_Set.Text = "Set";
            this.btn_GroupID_Set.UseVisualStyleBackColor = true;
            this.btn_GroupID_Set.Click += new System.EventHandler(this.btn_GroupID_Set_Click);
            // 
            // btn_GroupID_Read
            // 
            this.btn_GroupID_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GroupID_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_GroupID_Read.Location = new System.Drawing.Point(110, 126);
            this.btn_GroupID_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_GroupID_Read.Name = "btn_GroupID_Read";
            this.btn_GroupID_Read.Size = new System.Drawing.Size(80, 26);
            this.btn_GroupID_Read.TabIndex = 0;
            this.btn_GroupID_Read.Text = "Read";
            this.btn_GroupID_Read.UseVisualStyleBackColor = true;
            this.btn_GroupID_Read.Click += new System.EventHandler(this.btn_GroupID_Read_Click);
            // 
            // lb_GroupID
            // 
            this.lb_GroupID.FormattingEnabled = true;
            this.lb_GroupID.ItemHeight = 16;
            this.lb_GroupID.Location = new System.Drawing.Point(10, 38);
            this.lb_GroupID.Name = "lb_GroupID";
            this.lb_GroupID.Size = new System.Drawing.Size(86, 148);
            this.lb_GroupID.TabIndex = 1;
            // 
            // gbEmergencyProfile
            // 
            this.gbEmergencyProfile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbEmergencyProfile.Controls.Add(this.btn_EmergencyProfile_Set);
            this.gbEmergencyProfile.Controls.Add(this.btn_EmergencyProfile_Read);
            this.gbEmergencyProfile.Controls.Add(this.tb_Dur);
            this.gbEmergencyProfile.Controls.Add(this.btn_ProfileID);
            this.gbEmergencyProfile.Controls.Add(this.label9);
            this.gbEmergencyProfile.Controls.Add(this.cdp_ActiveTime);
            this.gbEmergencyProfile.Controls.Add(this.label8);
            this.gbEmergencyProfile.Controls.Add(this.label10);
            this.gbEmergencyProfile.Location = new System.Drawing.Point(8, 183);
            this.gbEmergencyProfile.Name = "gbEmergencyProfile";
            this.gbEmergencyProfile.Size = new System.Drawing.Size(621, 101);
            this.gbEmergencyProfile.TabIndex = 2;
            this.gbEmergencyProfile.TabStop = false;
            this.gbEmergencyProfile.Text = "Emergency profile";
            // 
            // btn_EmergencyProfile_Set
            // 
            this.btn_EmergencyProfile_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EmergencyProfile_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_EmergencyProfile_Set.Location = new System.Drawing.Point(535, 20);
            this.btn_EmergencyProfile_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_EmergencyProfile_Set.Name = "btn_EmergencyProfile_Set";
            this.btn_EmergencyProfile_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_EmergencyProfile_Set.TabIndex = 4;
            this.btn_EmergencyProfile_Set.Text = "Set";
            this.btn_EmergencyProfile_Set.UseVisualStyleBackColor = true;
            this.btn_EmergencyProfile_Set.Click += new System.EventHandler(this.btn_EmergencyProfile_Set_Click);
            // 
            // btn_EmergencyProfile_Read
            // 
            this.btn_EmergencyProfile_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EmergencyProfile_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_EmergencyProfile_Read.Location = new System.Drawing.Point(469, 20);
            this.btn_EmergencyProfile_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_EmergencyProfile_Read.Name = "btn_EmergencyProfile_Read";
            this.btn_EmergencyProfile_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_EmergencyProfile_Read.TabIndex = 0;
            this.btn_EmergencyProfile_Read.Text = "Read";
            this.btn_EmergencyProfile_Read.UseVisualStyleBackColor = true;
            this.btn_EmergencyProfile_Read.Click += new System.EventHandler(this.btn_EmergencyProfile_Read_Click);
            // 
            // tb_Dur
            // 
            this.tb_Dur.Location = new System.Drawing.Point(392, 22);
            this.tb_Dur.Name = "tb_Dur";
            this.tb_Dur.Size = new System.Drawing.Size(72, 22);
            this.tb_Dur.TabIndex = 2;
            this.tb_Dur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // btn_ProfileID
            // 
            this.btn_ProfileID.Location = new System.Drawing.Point(110, 22);
            this.btn_ProfileID.Name = "btn_ProfileID";
            this.btn_ProfileID.Size = new System.Drawing.Size(70, 22);
            this.btn_ProfileID.TabIndex = 1;
            this.btn_ProfileID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 16);
            this.label9.TabIndex = 39;
            this.label9.Text = "Activation time:";
            // 
            // cdp_ActiveTime
            // 
            this.cdp_ActiveTime.DayWildCard = true;
            this.cdp_ActiveTime.HourWildCard = true;
            this.cdp_ActiveTime.ispersion = false;
            this.cdp_ActiveTime.Location = new System.Drawing.Point(146, 49);
            this.cdp_ActiveTime.MaxDay = 31;
            this.cdp_ActiveTime.MinWildCard = true;
            this.cdp_ActiveTime.Name = "cdp_ActiveTime";
            this.cdp_ActiveTime.ShowDay = true;
            this.cdp_ActiveTime.ShowMonth = true;
            this.cdp_ActiveTime.ShowMonthFD = false;
            this.cdp_ActiveTime.ShowMonthFE = false;
            this.cdp_ActiveTime.ShowTime = true;
            this.cdp_ActiveTime.ShowWeek = false;
            this.cdp_ActiveTime.ShowYear = true;
            this.cdp_ActiveTime.Size = new System.Drawing.Size(475, 48);
            this.cdp_ActiveTime.TabIndex = 3;
            this.cdp_ActiveTime.YearNumber = ((byte)(20));
            this.cdp_ActiveTime.YearStart = ((ushort)(2012));
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(239, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 16);
            this.label8.TabIndex = 41;
            this.label8.Text = "Duration(sec):";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 16);
            this.label10.TabIndex = 37;
            this.label10.Text = "Profile id:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.btn_MinUnderThresholdDur_Read);
            this.groupBox3.Controls.Add(this.btn_MinUnderThresholdDur_Set);
            this.groupBox3.Controls.Add(this.btn_ThresholdEmergency_Read);
            this.groupBox3.Controls.Add(this.btn_ThresholdEmergency_Set);
            this.groupBox3.Controls.Add(this.btn_ThresholdNormal_Read);
            this.groupBox3.Controls.Add(this.btn_ThresholdNormal_Set);
            this.groupBox3.Controls.Add(this.btn_ThresholdActive_Read);
            this.groupBox3.Controls.Add(this.btn_MinOverThresholdDur_Read);
            this.groupBox3.Controls.Add(this.btn_MinOverThresholdDur_Set);
            this.groupBox3.Controls.Add(this.tb_MinUnderThresholdDur);
            this.groupBox3.Controls.Add(this.lb_MinUnderThresholdDur);
            this.groupBox3.Controls.Add(this.tb_MinOverThresholdDur);
            this.groupBox3.Controls.Add(this.lb_MinOverThresholdDur);
            this.groupBox3.Controls.Add(this.tb_ThresholdEmergency);
            this.groupBox3.Controls.Add(this.lb_ThresholdEmergency);
            this.groupBox3.Controls.Add(this.tb_ThresholdActive);
            this.groupBox3.Controls.Add(this.tb_ThresholdNormal);
            this.groupBox3.Controls.Add(this.lb_ThresholdActive);
            this.groupBox3.Controls.Add(this.lb_ThresholdNormal);
            this.groupBox3.Location = new System.Drawing.Point(206, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(419, 183);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Threshold";
            // 
            // btn_MinUnderThresholdDur_Read
            // 
            this.btn_MinUnderThresholdDur_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MinUnderThresholdDur_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MinUnderThresholdDur_Read.Location = new System.Drawing.Point(271, 145);
            this.btn_MinUnderThresholdDur_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MinUnderThresholdDur_Read.Name = "btn_MinUnderThresholdDur_Read";
            this.btn_MinUnderThresholdDur_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_MinUnderThresholdDur_Read.TabIndex = 11;
            this.btn_MinUnderThresholdDur_Read.Text = "Read";
            this.btn_MinUnderThresholdDur_Read.UseVisualStyleBackColor = true;
            this.btn_MinUnderThresholdDur_Read.Click += new System.EventHandler(this.btn_MinUnderThresholdDur_Read_Click);
            // 
            // btn_MinUnderThresholdDur_Set
            // 
            this.btn_MinUnderThresholdDur_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MinUnderThresholdDur_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MinUnderThresholdDur_Set.Location = new System.Drawing.Point(337, 145);
            this.btn_MinUnderThresholdDur_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MinUnderThresholdDur_Set.Name = "btn_MinUnderThresholdDur_Set";
            this.btn_MinUnderThresholdDur_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_MinUnderThresholdDur_Set.TabIndex = 13;
            this.btn_MinUnderThresholdDur_Set.Text = "Set";
            this.btn_MinUnderThresholdDur_Set.UseVisualStyleBackColor = true;
            this.btn_MinUnderThresholdDur_Set.Click += new System.EventHandler(this.btn_MinUnderThresholdDur_Set_Click);
            // 
            // btn_ThresholdEmergency_Read
            // 
            this.btn_ThresholdEmergency_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ThresholdEmergency_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ThresholdEmergency_Read.Location = new System.Drawing.Point(271, 65);
            this.btn_ThresholdEmergency_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ThresholdEmergency_Read.Name = "btn_ThresholdEmergency_Read";
            this.btn_ThresholdEmergency_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_ThresholdEmergency_Read.TabIndex = 5;
            this.btn_ThresholdEmergency_Read.Text = "Read";
            this.btn_ThresholdEmergency_Read.UseVisualStyleBackColor = true;
            this.btn_ThresholdEmergency_Read.Click += new System.EventHandler(this.btn_ThresholdEmergency_Read_Click);
            // 
            // btn_ThresholdEmergency_Set
            // 
            this.btn_ThresholdEmergency_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ThresholdEmergency_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ThresholdEmergency_Set.Location = new System.Drawing.Point(337, 65);
            this.btn_ThresholdEmergency_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ThresholdEmergency_Set.Name = "btn_ThresholdEmergency_Set";
            this.btn_ThresholdEmergency_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_ThresholdEmergency_Set.TabIndex = 7;
            this.btn_ThresholdEmergency_Set.Text = "Set";
            this.btn_ThresholdEmergency_Set.UseVisualStyleBackColor = true;
            this.btn_ThresholdEmergency_Set.Click += new System.EventHandler(this.btn_ThresholdEmergency_Set_Click);
            // 
            // btn_ThresholdNormal_Read
            // 
            this.btn_ThresholdNormal_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ThresholdNormal_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ThresholdNormal_Read.Location = new System.Drawing.Point(271, 39);
            this.btn_ThresholdNormal_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ThresholdNormal_Read.Name = "btn_ThresholdNormal_Read";
            this.btn_ThresholdNormal_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_ThresholdNormal_Read.TabIndex = 2;
            this.btn_ThresholdNormal_Read.Text = "Read";
            this.btn_ThresholdNormal_Read.UseVisualStyleBackColor = true;
            this.btn_ThresholdNormal_Read.Click += new System.EventHandler(this.btn_ThresholdNormal_Read_Click);
            // 
            // btn_ThresholdNormal_Set
            // 
            this.btn_ThresholdNormal_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ThresholdNormal_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ThresholdNormal_Set.Location = new System.Drawing.Point(337, 39);
            this.btn_ThresholdNormal_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ThresholdNormal_Set.Name = "btn_ThresholdNormal_Set";
            this.btn_ThresholdNormal_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_ThresholdNormal_Set.TabIndex = 4;
            this.btn_ThresholdNormal_Set.Text = "Set";
            this.btn_ThresholdNormal_Set.UseVisualStyleBackColor = true;
            this.btn_ThresholdNormal_Set.Click += new System.EventHandler(this.btn_ThresholdNormal_Set_Click);
            // 
            // btn_ThresholdActive_Read
            // 
            this.btn_ThresholdActive_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ThresholdActive_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ThresholdActive_Read.Location = new System.Drawing.Point(271, 13);
            this.btn_ThresholdActive_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ThresholdActive_Read.Name = "btn_ThresholdActive_Read";
            this.btn_ThresholdActive_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_ThresholdActive_Read.TabIndex = 0;
            this.btn_ThresholdActive_Read.Text = "Read";
            this.btn_ThresholdActive_Read.UseVisualStyleBackColor = true;
            this.btn_ThresholdActive_Read.Click += new System.EventHandler(this.btn_ThresholdActive_Read_Click);
            // 
            // btn_MinOverThresholdDur_Read
            // 
            this.btn_MinOverThresholdDur_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MinOverThresholdDur_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MinOverThresholdDur_Read.Location = new System.Drawing.Point(271, 107);
            this.btn_MinOverThresholdDur_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MinOverThresholdDur_Read.Name = "btn_MinOverThresholdDur_Read";
            this.btn_MinOverThresholdDur_Read.Size = new System.Drawing.Size(64, 26);
            this.btn_MinOverThresholdDur_Read.TabIndex = 8;
            this.btn_MinOverThresholdDur_Read.Text = "Read";
            this.btn_MinOverThresholdDur_Read.UseVisualStyleBackColor = true;
            this.btn_MinOverThresholdDur_Read.Click += new System.EventHandler(this.btn_MinOverThresholdDur_Read_Click);
            // 
            // btn_MinOverThresholdDur_Set
            // 
            this.btn_MinOverThresholdDur_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MinOverThresholdDur_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MinOverThresholdDur_Set.Location = new System.Drawing.Point(337, 107);
            this.btn_MinOverThresholdDur_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MinOverThresholdDur_Set.Name = "btn_MinOverThresholdDur_Set";
            this.btn_MinOverThresholdDur_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_MinOverThresholdDur_Set.TabIndex = 10;
            this.btn_MinOverThresholdDur_Set.Text = "Set";
            this.btn_MinOverThresholdDur_Set.UseVisualStyleBackColor = true;
            this.btn_MinOverThresholdDur_Set.Click += new System.EventHandler(this.btn_MinOverThresholdDur_Set_Click);
            // 
            // tb_MinUnderThresholdDur
            // 
            this.tb_MinUnderThresholdDur.Location = new System.Drawing.Point(16, 147);
            this.tb_MinUnderThresholdDur.Name = "tb_MinUnderThresholdDur";
            this.tb_MinUnderThresholdDur.Size = new System.Drawing.Size(250, 22);
            this.tb_MinUnderThresholdDur.TabIndex = 12;
            this.tb_MinUnderThresholdDur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // lb_MinUnderThresholdDur
            // 
            this.lb_MinUnderThresholdDur.AutoSize = true;
            this.lb_MinUnderThresholdDur.Location = new System.Drawing.Point(13, 132);
            this.lb_MinUnderThresholdDur.Name = "lb_MinUnderThresholdDur";
            this.lb_MinUnderThresholdDur.Size = new System.Drawing.Size(176, 16);
            this.lb_MinUnderThresholdDur.TabIndex = 11;
            this.lb_MinUnderThresholdDur.Text = "Min under threshold duration:";
            // 
            // tb_MinOverThresholdDur
            // 
            this.tb_MinOverThresholdDur.Location = new System.Drawing.Point(16, 109);
            this.tb_MinOverThresholdDur.Name = "tb_MinOverThresholdDur";
            this.tb_MinOverThresholdDur.Size = new System.Drawing.Size(250, 22);
            this.tb_MinOverThresholdDur.TabIndex = 9;
            this.tb_MinOverThresholdDur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // lb_MinOverThresholdDur
            // 
            this.lb_MinOverThresholdDur.AutoSize = true;
            this.lb_MinOverThresholdDur.Location = new System.Drawing.Point(13, 91);
            this.lb_MinOverThresholdDur.Name = "lb_MinOverThresholdDur";
            this.lb_MinOverThresholdDur.Size = new System.Drawing.Size(167, 16);
            this.lb_MinOverThresholdDur.TabIndex = 9;
            this.lb_MinOverThresholdDur.Text = "Min over threshold duration:";
            // 
            // tb_ThresholdEmergency
            // 
            this.tb_ThresholdEmergency.Location = new System.Drawing.Point(198, 67);
            this.tb_ThresholdEmergency.Name = "tb_ThresholdEmergency";
            this.tb_ThresholdEmergency.Size = new System.Drawing.Size(68, 22);
            this.tb_ThresholdEmergency.TabIndex = 6;
            this.tb_ThresholdEmergency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // lb_ThresholdEmergency
            // 
            this.lb_ThresholdEmergency.AutoSize = true;
            this.lb_ThresholdEmergency.Location = new System.Drawing.Point(13, 70);
            this.lb_ThresholdEmergency.Name = "lb_ThresholdEmergency";
            this.lb_ThresholdEmergency.Size = new System.Drawing.Size(136, 16);
            this.lb_ThresholdEmergency.TabIndex = 0;
            this.lb_ThresholdEmergency.Text = "Threshold emergency:";
            // 
            // tb_ThresholdActive
            // 
            this.tb_ThresholdActive.BackColor = System.Drawing.SystemColors.Window;
            this.tb_ThresholdActive.Location = new System.Drawing.Point(198, 15);
            this.tb_ThresholdActive.Name = "tb_ThresholdActive";
            this.tb_ThresholdActive.ReadOnly = true;
            this.tb_ThresholdActive.Size = new System.Drawing.Size(68, 22);
            this.tb_ThresholdActive.TabIndex = 1;
            // 
            // tb_ThresholdNormal
            // 
            this.tb_ThresholdNormal.Location = new System.Drawing.Point(198, 41);
            this.tb_ThresholdNormal.Name = "tb_ThresholdNormal";
            this.tb_ThresholdNormal.Size = new System.Drawing.Size(68, 22);
            this.tb_ThresholdNormal.TabIndex = 3;
            this.tb_ThresholdNormal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // lb_ThresholdActive
            // 
            this.lb_ThresholdActive.AutoSize = true;
            this.lb_ThresholdActive.Location = new System.Drawing.Point(13, 18);
            this.lb_ThresholdActive.Name = "lb_ThresholdActive";
            this.lb_ThresholdActive.Size = new System.Drawing.Size(105, 16);
            this.lb_ThresholdActive.TabIndex = 0;
            this.lb_ThresholdActive.Text = "Threshold active:";
            // 
            // lb_ThresholdNormal
            // 
            this.lb_ThresholdNormal.AutoSize = true;
            this.lb_ThresholdNormal.Location = new System.Drawing.Point(13, 44);
            this.lb_ThresholdNormal.Name = "lb_ThresholdNormal";
            this.lb_ThresholdNormal.Size = new System.Drawing.Size(111, 16);
            this.lb_ThresholdNormal.TabIndex = 0;
            this.lb_ThresholdNormal.Text = "Threshold normal:";
            // 
            // gbMonitoredValue
            // 
            this.gbMonitoredValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbMonitoredValue.Controls.Add(this.btn_MonValue_Set);
            this.gbMonitoredValue.Controls.Add(this.btn_MonValue_Read);
            this.gbMonitoredValue.Controls.Add(this.tb_Attr);
            this.gbMonitoredValue.Controls.Add(this.label5);
            this.gbMonitoredValue.Controls.Add(this.tb_LogicalName);
            this.gbMonitoredValue.Controls.Add(this.label4);
            this.gbMonitoredValue.Controls.Add(this.tb_ClassID);
            this.gbMonitoredValue.Controls.Add(this.label1);
            this.gbMonitoredValue.Location = new System.Drawing.Point(8, 6);
            this.gbMonitoredValue.Name = "gbMonitoredValue";
            this.gbMonitoredValue.Size = new System.Drawing.Size(195, 183);
            this.gbMonitoredValue.TabIndex = 0;
            this.gbMonitoredValue.TabStop = false;
            this.gbMonitoredValue.Text = "Monitored value";
            // 
            // btn_MonValue_Set
            // 
            this.btn_MonValue_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MonValue_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MonValue_Set.Location = new System.Drawing.Point(110, 114);
            this.btn_MonValue_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MonValue_Set.Name = "btn_MonValue_Set";
            this.btn_MonValue_Set.Size = new System.Drawing.Size(80, 26);
            this.btn_MonValue_Set.TabIndex = 5;
            this.btn_MonValue_Set.Text = "Set";
            this.btn_MonValue_Set.UseVisualStyleBackColor = true;
            this.btn_MonValue_Set.Click += new System.EventHandler(this.btn_MonValue_Set_Click);
            // 
            // btn_MonValue_Read
            // 
            this.btn_MonValue_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MonValue_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MonValue_Read.Location = new System.Drawing.Point(16, 114);
            this.btn_MonValue_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MonValue_Read.Name = "btn_MonValue_Read";
            this.btn_MonValue_Read.Size = new System.Drawing.Size(80, 26);
            this.btn_MonValue_Read.TabIndex = 0;
            this.btn_MonValue_Read.Text = "Read";
            this.btn_MonValue_Read.UseVisualStyleBackColor = true;
            this.btn_MonValue_Read.Click += new System.EventHandler(this.btn_MonValue_Read_Click);
            // 
            // tb_Attr
            // 
            this.tb_Attr.BackColor = System.Drawing.SystemColors.Window;
            this.tb_Attr.Location = new System.Drawing.Point(104, 84);
            this.tb_Attr.Name = "tb_Attr";
            this.tb_Attr.Size = new System.Drawing.Size(88, 22);
            this.tb_Attr.TabIndex = 3;
            this.tb_Attr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Attribute:";
            // 
            // tb_LogicalName
            // 
            this.tb_LogicalName.BackColor = System.Drawing.SystemColors.Window;
            this.tb_LogicalName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_LogicalName.Location = new System.Drawing.Point(104, 53);
            this.tb_LogicalName.Name = "tb_LogicalName";
            this.tb_LogicalName.Size = new System.Drawing.Size(88, 21);
            this.tb_LogicalName.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Logical name:";
            // 
            // tb_ClassID
            // 
            this.tb_ClassID.BackColor = System.Drawing.SystemColors.Window;
            this.tb_ClassID.Location = new System.Drawing.Point(104, 22);
            this.tb_ClassID.Name = "tb_ClassID";
            this.tb_ClassID.Size = new System.Drawing.Size(88, 22);
            this.tb_ClassID.TabIndex = 1;
            this.tb_ClassID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ID_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Class ID:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 46);
            this.panel1.TabIndex = 1;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(389, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(112, 38);
            this.btn_Set.TabIndex = 3;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(265, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(112, 38);
            this.btn_read.TabIndex = 2;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(512, 4);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(111, 38);
            this.btn_Exit.TabIndex = 0;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // AmberThresholdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmberThresholdForm";
            this.Text = "AmberThresholdForm";
            this.Load += new System.EventHandler(this.AmberThresholdForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_Title.ResumeLayout(false);
            this.gbActions.ResumeLayout(false);
            this.gbActions.PerformLayout();
            this.gbEmergencyProfileActive.ResumeLayout(false);
            this.gbEmergencyProfileActive.PerformLayout();
            this.gbEmergencyProfileGroupidList.ResumeLayout(false);
            this.gbEmergencyProfileGroupidList.PerformLayout();
            this.gbEmergencyProfile.ResumeLayout(false);
            this.gbEmergencyProfile.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbMonitoredValue.ResumeLayout(false);
            this.gbMonitoredValue.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
