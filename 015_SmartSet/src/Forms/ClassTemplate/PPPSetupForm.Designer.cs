namespace SmartSet.Forms.ClassTemplate
{
    partial class PPPSetupForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pagPHY_referencePPP_authentication = new System.Windows.Forms.TabPage();
            this.gb_PPPauthentication = new System.Windows.Forms.GroupBox();
            this.rb_PAPlogin = new System.Windows.Forms.RadioButton();
            this.rb_CHAPalgorithm = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_ReadPPPauthentication = new System.Windows.Forms.Button();
            this.btn_SetPPPauthentication = new System.Windows.Forms.Button();
            this.gb_CHAPalgorithm = new System.Windows.Forms.GroupBox();
            this.cb_AlgorithmId = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_AlgorithmId = new System.Windows.Forms.Label();
            this.tb_ChapAlgorithmUserName = new System.Windows.Forms.TextBox();
            this.gb_PAPlogin = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_ReadPhyReference = new System.Windows.Forms.Button();
            this.btn_SetPhyReference = new System.Windows.Forms.Button();
            this.lab_PhyReference = new System.Windows.Forms.Label();
            this.tb_PHYReference = new System.Windows.Forms.TextBox();
            this.pagLCP_options = new System.Windows.Forms.TabPage();
            this.gbLCP_options = new System.Windows.Forms.GroupBox();
            this.lvLCP_options = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.pnlLCP_options_SetDetail = new System.Windows.Forms.Panel();
            this.tabCtrLCP_options = new System.Windows.Forms.TabControl();
            this.pagLCP_Option_1 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.lbLCP_Option_Data_1 = new System.Windows.Forms.Label();
            this.txLCP_Option_Data_1 = new System.Windows.Forms.TextBox();
            this.pagLCP_Option_2 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.lbLCP_Option_Data_2 = new System.Windows.Forms.Label();
            this.txLCP_Option_Data_2 = new System.Windows.Forms.TextBox();
            this.pagLCP_Option_3 = new System.Windows.Forms.TabPage();
            this.lbLCP_Option_Data_3 = new System.Windows.Forms.Label();
            this.cbLCP_Option_Data_3 = new System.Windows.Forms.ComboBox();
            this.pagLCP_Option_5 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.lbLCP_Option_Data_5 = new System.Windows.Forms.Label();
            this.txLCP_Option_Data_5 = new System.Windows.Forms.TextBox();
            this.pagLCP_Option_7 = new System.Windows.Forms.TabPage();
            this.rbLCP_Option_Data_7_true = new System.Windows.Forms.RadioButton();
            this.rbLCP_Option_Data_7_false = new System.Windows.Forms.RadioButton();
            this.lbLCP_Option_Data_7 = new System.Windows.Forms.Label();
            this.pagLCP_Option_8 = new System.Windows.Forms.TabPage();
            this.rbLCP_Option_Data_8_true = new System.Windows.Forms.RadioButton();
            this.rbLCP_Option_Data_8_false = new System.Windows.Forms.RadioButton();
            this.lbLCP_Option_Data_8 = new System.Windows.Forms.Label();
            this.pagLCP_Option_9 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.ckLCP_Option_Data_9_bit4 = new System.Windows.Forms.CheckBox();
            this.ckLCP_Option_Data_9_bit2 = new System.Windows.Forms.CheckBox();
            this.ckLCP_Option_Data_9_bit1 = new System.Windows.Forms.CheckBox();
            this.lbLCP_Option_Data_9 = new System.Windows.Forms.Label();
            this.txLCP_Option_Data_9 = new System.Windows.Forms.TextBox();
            this.pagLCP_Option_13 = new System.Windows.Forms.TabPage();
            this.lbLCP_Option_Data_13_message = new System.Windows.Forms.Label();
            this.txLCP_Option_Data_13_message = new System.Windows.Forms.TextBox();
            this.lbLCP_Option_Data_13_operation = new System.Windows.Forms.Label();
            this.cbLCP_Option_Data_13_operation = new System.Windows.Forms.ComboBox();
            this.lbLCP_Option_Data_13_data_length = new System.Windows.Forms.Label();
            this.txLCP_Option_Data_13_data_length = new System.Windows.Forms.TextBox();
            this.ckLCP_Option_Data_13_callback_active = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbLCP_Option_Type = new System.Windows.Forms.Label();
            this.cbLCP_Option_Type = new System.Windows.Forms.ComboBox();
            this.lbLCP_Option_Length = new System.Windows.Forms.Label();
            this.txLCP_Option_Length = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnLCP_Option_Modify = new System.Windows.Forms.Button();
            this.btnLCP_Option_Add = new System.Windows.Forms.Button();
            this.btnLCP_Option_Del = new System.Windows.Forms.Button();
            this.pagIPCP_options = new System.Windows.Forms.TabPage();
            this.gbIPCP_options = new System.Windows.Forms.GroupBox();
            this.lvIPCP_options = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.pnlIPCP_options_SetDetail = new System.Windows.Forms.Panel();
            this.tabCtrIPCP_options = new System.Windows.Forms.TabControl();
            this.pagIPCP_options_2 = new System.Windows.Forms.TabPage();
            this.cbIPCP_Option_Data_2 = new System.Windows.Forms.ComboBox();
            this.lbIPCP_Option_Data_2 = new System.Windows.Forms.Label();
            this.pagIPCP_options_3 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.lbIPCP_Option_Data_3 = new System.Windows.Forms.Label();
            this.txIPCP_Option_Data_3 = new System.Windows.Forms.TextBox();
            this.pagIPCP_options_20 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.lbIPCP_Option_Data_20 = new System.Windows.Forms.Label();
            this.txIPCP_Option_Data_20 = new System.Windows.Forms.TextBox();
            this.pagIPCP_options_21 = new System.Windows.Forms.TabPage();
            this.rbIPCP_Option_Data_21_True = new System.Windows.Forms.RadioButton();
            this.rbIPCP_Option_Data_21_False = new System.Windows.Forms.RadioButton();
            this.lbIPCP_Option_Data_21 = new System.Windows.Forms.Label();
            this.pagIPCP_options_22 = new System.Windows.Forms.TabPage();
            this.rbIPCP_Option_Data_22_True = new System.Windows.Forms.RadioButton();
            this.rbIPCP_Option_Data_22_False = new System.Windows.Forms.RadioButton();
            this.lbIPCP_Option_Data_22 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lbIPCP_Option_Type = new System.Windows.Forms.Label();
            this.cbIPCP_Option_Type = new System.Windows.Forms.ComboBox();
            this.lbIPCP_Option_Length = new System.Windows.Forms.Label();
            this.txIPCP_Option_Length = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnIPCP_options_Modify = new System.Windows.Forms.Button();
            this.btnIPCP_options_Add = new System.Windows.Forms.Button();
            this.btnIPCP_options_Del = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pagPHY_referencePPP_authentication.SuspendLayout();
            this.gb_PPPauthentication.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_CHAPalgorithm.SuspendLayout();
            this.gb_PAPlogin.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pagLCP_options.SuspendLayout();
            this.gbLCP_options.SuspendLayout();
            this.pnlLCP_options_SetDetail.SuspendLayout();
            this.tabCtrLCP_options.SuspendLayout();
            this.pagLCP_Option_1.SuspendLayout();
            this.pagLCP_Option_2.SuspendLayout();
            this.pagLCP_Option_3.SuspendLayout();
            this.pagLCP_Option_5.SuspendLayout();
            this.pagLCP_Option_7.SuspendLayout();
            this.pagLCP_Option_8.SuspendLayout();
            this.pagLCP_Option_9.SuspendLayout();
            this.pagLCP_Option_13.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pagIPCP_options.SuspendLayout();
            this.gbIPCP_options.SuspendLayout();
            this.pnlIPCP_options_SetDetail.SuspendLayout();
            this.tabCtrIPCP_options.SuspendLayout();
            this.pagIPCP_options_2.SuspendLayout();
            this.pagIPCP_options_3.SuspendLayout();
            this.pagIPCP_options_20.SuspendLayout();
            this.pagIPCP_options_21.SuspendLayout();
            this.pagIPCP_options_22.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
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
            this.panel1.TabIndex = 12;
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
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 13;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pagPHY_referencePPP_authentication);
            this.tabControl1.Controls.Add(this.pagLCP_options);
            this.tabControl1.Controls.Add(this.pagIPCP_options);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(638, 481);
            this.tabControl1.TabIndex = 74;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // pagPHY_referencePPP_authentication
            // 
            this.pagPHY_referencePPP_authentication.BackColor = System.Drawing.SystemColors.Control;
            this.pagPHY_referencePPP_authentication.Controls.Add(this.gb_PPPauthentication);
            this.pagPHY_referencePPP_authentication.Controls.Add(this.panel4);
            this.pagPHY_referencePPP_authentication.Location = new System.Drawing.Point(4, 25);
            this.pagPHY_referencePPP_authentication.Name = "pagPHY_referencePPP_authentication";
            this.pagPHY_referencePPP_authentication.Padding = new System.Windows.Forms.Padding(3);
            this.pagPHY_referencePPP_authentication.Size = new System.Drawing.Size(630, 452);
            this.pagPHY_referencePPP_authentication.TabIndex = 0;
            this.pagPHY_referencePPP_authentication.Text = "PHY_reference\\PPP_authentication";
            // 
            // gb_PPPauthentication
            // 
            this.gb_PPPauthentication.Controls.Add(this.rb_PAPlogin);
            this.gb_PPPauthentication.Controls.Add(this.rb_CHAPalgorithm);
            this.gb_PPPauthentication.Controls.Add(this.panel3);
            this.gb_PPPauthentication.Controls.Add(this.gb_CHAPalgorithm);
            this.gb_PPPauthentication.Controls.Add(this.gb_PAPlogin);
            this.gb_PPPauthentication.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_PPPauthentication.Location = new System.Drawing.Point(3, 58);
            this.gb_PPPauthentication.Name = "gb_PPPauthentication";
            this.gb_PPPauthentication.Size = new System.Drawing.Size(624, 311);
            this.gb_PPPauthentication.TabIndex = 3;
            this.gb_PPPauthentication.TabStop = false;
            this.gb_PPPauthentication.Text = "PPP authentication";
            // 
            // rb_PAPlogin
            // 
            this.rb_PAPlogin.AutoSize = true;
            this.rb_PAPlogin.Checked = true;
            this.rb_PAPlogin.Location = new System.Drawing.Point(10, 18);
            this.rb_PAPlogin.Name = "rb_PAPlogin";
            this.rb_PAPlogin.Size = new System.Drawing.Size(83, 20);
            this.rb_PAPlogin.TabIndex = 22;
            this.rb_PAPlogin.TabStop = true;
            this.rb_PAPlogin.Text = "PAP login";
            this.rb_PAPlogin.UseVisualStyleBackColor = true;
            this.rb_PAPlogin.CheckedChanged += new System.EventHandler(this.rb_PAPlogin_CheckedChanged);
            // 
            // rb_CHAPalgorithm
            // 
            this.rb_CHAPalgorithm.AutoSize = true;
            this.rb_CHAPalgorithm.Location = new System.Drawing.Point(10, 138);
            this.rb_CHAPalgorithm.Name = "rb_CHAPalgorithm";
            this.rb_CHAPalgorithm.Size = new System.Drawing.Size(119, 20);
            this.rb_CHAPalgorithm.TabIndex = 21;
            this.rb_CHAPalgorithm.Text = "CHAP algorithm";
            this.rb_CHAPalgorithm.UseVisualStyleBackColor = true;
            this.rb_CHAPalgorithm.CheckedChanged += new System.EventHandler(this.rb_PAPlogin_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_ReadPPPauthentication);
            this.panel3.Controls.Add(this.btn_SetPPPauthentication);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 258);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(618, 42);
            this.panel3.TabIndex = 20;
            // 
            // btn_ReadPPPauthentication
            // 
            this.btn_ReadPPPauthentication.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPPPauthentication.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPPPauthentication.Location = new System.Drawing.Point(398, 5);
            this.btn_ReadPPPauthentication.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPPPauthentication.Name = "btn_ReadPPPauthentication";
            this.btn_ReadPPPauthentication.Size = new System.Drawing.Size(85, 26);
            this.btn_ReadPPPauthentication.TabIndex = 10;
            this.btn_ReadPPPauthentication.Text = "Read";
            this.btn_ReadPPPauthentication.UseVisualStyleBackColor = true;
            this.btn_ReadPPPauthentication.Click += new System.EventHandler(this.btn_ReadPPPauthentication_Click);
            // 
            // btn_SetPPPauthentication
            // 
            this.btn_SetPPPauthentication.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPPPauthentication.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPPPauthentication.Location = new System.Drawing.Point(489, 5);
            this.btn_SetPPPauthentication.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPPPauthentication.Name = "btn_SetPPPauthentication";
            this.btn_SetPPPauthentication.Size = new System.Drawing.Size(85, 26);
            this.btn_SetPPPauthentication.TabIndex = 11;
            this.btn_SetPPPauthentication.Text = "Set";
            this.btn_SetPPPauthentication.UseVisualStyleBackColor = true;
            this.btn_SetPPPauthentication.Click += new System.EventHandler(this.btn_SetPPPauthentication_Click);
            // 
            // gb_CHAPalgorithm
            // 
            this.gb_CHAPalgorithm.Controls.Add(this.cb_AlgorithmId);
            this.gb_CHAPalgorithm.Controls.Add(this.label1);
            this.gb_CHAPalgorithm.Controls.Add(this.lab_AlgorithmId);
            this.gb_CHAPalgorithm.Controls.Add(this.tb_ChapAlgorithmUserName);
            this.gb_CHAPalgorithm.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_CHAPalgorithm.Enabled = false;
            this.gb_CHAPalgorithm.Location = new System.Drawing.Point(3, 138);
            this.gb_CHAPalgorithm.Margin = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.gb_CHAPalgorithm.Name = "gb_CHAPalgorithm";
            this.gb_CHAPalgorithm.Size = new System.Drawing.Size(618, 120);
            this.gb_CHAPalgorithm.TabIndex = 19;
            this.gb_CHAPalgorithm.TabStop = false;
            // 
            // cb_AlgorithmId
            // 
            this.cb_AlgorithmId.FormattingEnabled = true;
            this.cb_AlgorithmId.Location = new System.Drawing.Point(202, 70);
            this.cb_AlgorithmId.Name = "cb_AlgorithmId";
            this.cb_AlgorithmId.Size = new System.Drawing.Size(190, 24);
            this.cb_AlgorithmId.TabIndex = 17;
            this.cb_AlgorithmId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_AlgorithmId_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(70, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "User name";
            // 
            // lab_AlgorithmId
            // 
            this.lab_AlgorithmId.AutoSize = true;
            this.lab_AlgorithmId.Location = new System.Drawing.Point(64, 73);
            this.lab_AlgorithmId.Name = "lab_AlgorithmId";
            this.lab_AlgorithmId.Size = new System.Drawing.Size(77, 16);
            this.lab_AlgorithmId.TabIndex = 15;
            this.lab_AlgorithmId.Text = "Algorithm id";
            // 
            // tb_ChapAlgorithmUserName
            // 
            this.tb_ChapAlgorithmUserName.Location = new System.Drawing.Point(202, 30);
            this.tb_ChapAlgorithmUserName.Name = "tb_ChapAlgorithmUserName";
            this.tb_ChapAlgorithmUserName.Size = new System.Drawing.Size(190, 22);
            this.tb_ChapAlgorithmUserName.TabIndex = 14;
            // 
            // gb_PAPlogin
            // 
            this.gb_PAPlogin.Controls.Add(this.label2);
            this.gb_PAPlogin.Controls.Add(this.tb_Password);
            this.gb_PAPlogin.Controls.Add(this.label3);
            this.gb_PAPlogin.Controls.Add(this.tb_UserName);
            this.gb_PAPlogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_PAPlogin.Location = new System.Drawing.Point(3, 18);
            this.gb_PAPlogin.Margin = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.gb_PAPlogin.Name = "gb_PAPlogin";
            this.gb_PAPlogin.Size = new System.Drawing.Size(618, 120);
            this.gb_PAPlogin.TabIndex = 17;
            this.gb_PAPlogin.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(70, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "User name";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(202, 80);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(190, 22);
            this.tb_Password.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Password";
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(203, 41);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(190, 22);
            this.tb_UserName.TabIndex = 14;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_ReadPhyReference);
            this.panel4.Controls.Add(this.btn_SetPhyReference);
            this.panel4.Controls.Add(this.lab_PhyReference);
            this.panel4.Controls.Add(this.tb_PHYReference);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(624, 55);
            this.panel4.TabIndex = 0;
            // 
            // btn_ReadPhyReference
            // 
            this.btn_ReadPhyReference.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPhyReference.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPhyReference.Location = new System.Drawing.Point(401, 15);
            this.btn_ReadPhyReference.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPhyReference.Name = "btn_ReadPhyReference";
            this.btn_ReadPhyReference.Size = new System.Drawing.Size(85, 26);
            this.btn_ReadPhyReference.TabIndex = 6;
            this.btn_ReadPhyReference.Text = "Read";
            this.btn_ReadPhyReference.UseVisualStyleBackColor = true;
            this.btn_ReadPhyReference.Click += new System.EventHandler(this.btn_ReadPhyReference_Click);
            // 
            // btn_SetPhyReference
            // 
            this.btn_SetPhyReference.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPhyReference.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPhyReference.Location = new System.Drawing.Point(492, 15);
            this.btn_SetPhyReference.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPhyReference.Name = "btn_SetPhyReference";
            this.btn_SetPhyReference.Size = new System.Drawing.Size(85, 26);
            this.btn_SetPhyReference.TabIndex = 7;
            this.btn_SetPhyReference.Text = "Set";
            this.btn_SetPhyReference.UseVisualStyleBackColor = true;
            this.btn_SetPhyReference.Click += new System.EventHandler(this.btn_SetPhyReference_Click);
            // 
            // lab_PhyReference
            // 
            this.lab_PhyReference.AutoSize = true;
            this.lab_PhyReference.Location = new System.Drawing.Point(52, 20);
            this.lab_PhyReference.Name = "lab_PhyReference";
            this.lab_PhyReference.Size = new System.Drawing.Size(92, 16);
            this.lab_PhyReference.TabIndex = 0;
            this.lab_PhyReference.Text = "PHY reference";
            // 
            // tb_PHYReference
            // 
            this.tb_PHYReference.Location = new System.Drawing.Point(206, 17);
            this.tb_PHYReference.Name = "tb_PHYReference";
            this.tb_PHYReference.Size = new System.Drawing.Size(189, 22);
            this.tb_PHYReference.TabIndex = 5;
            // 
            // pagLCP_options
            // 
            this.pagLCP_options.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_options.Controls.Add(this.gbLCP_options);
            this.pagLCP_options.Location = new System.Drawing.Point(4, 25);
            this.pagLCP_options.Name = "pagLCP_options";
            this.pagLCP_options.Padding = new System.Windows.Forms.Padding(3);
            this.pagLCP_options.Size = new System.Drawing.Size(630, 452);
            this.pagLCP_options.TabIndex = 1;
            this.pagLCP_options.Text = "LCP_options";
            // 
            // gbLCP_options
            // 
            this.gbLCP_options.Controls.Add(this.lvLCP_options);
            this.gbLCP_options.Controls.Add(this.pnlLCP_options_SetDetail);
            this.gbLCP_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLCP_options.Location = new System.Drawing.Point(3, 3);
            this.gbLCP_options.Name = "gbLCP_options";
            this.gbLCP_options.Size = new System.Drawing.Size(624, 446);
            this.gbLCP_options.TabIndex = 15;
            this.gbLCP_options.TabStop = false;
            this.gbLCP_options.Text = "LCP_options";
            // 
            // lvLCP_options
            // 
            this.lvLCP_options.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvLCP_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLCP_options.FullRowSelect = true;
            this.lvLCP_options.GridLines = true;
            this.lvLCP_options.HideSelection = false;
            this.lvLCP_options.Location = new System.Drawing.Point(3, 18);
            this.lvLCP_options.Name = "lvLCP_options";
            this.lvLCP_options.Size = new System.Drawing.Size(618, 238);
            this.lvLCP_options.TabIndex = 6;
            this.lvLCP_options.UseCompatibleStateImageBehavior = false;
            this.lvLCP_options.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 38;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "LCP_Option_Type";
            this.columnHeader2.Width = 197;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "LCP_Option_Length";
            this.columnHeader3.Width = 130;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "LCP_Option_Data";
            this.columnHeader4.Width = 300;
            // 
            // pnlLCP_options_SetDetail
            // 
            this.pnlLCP_options_SetDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLCP_options_SetDetail.Controls.Add(this.tabCtrLCP_options);
            this.pnlLCP_options_SetDetail.Controls.Add(this.panel5);
            this.pnlLCP_options_SetDetail.Controls.Add(this.panel6);
            this.pnlLCP_options_SetDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLCP_options_SetDetail.Location = new System.Drawing.Point(3, 256);
            this.pnlLCP_options_SetDetail.Name = "pnlLCP_options_SetDetail";
            this.pnlLCP_options_SetDetail.Size = new System.Drawing.Size(618, 187);
            this.pnlLCP_options_SetDetail.TabIndex = 5;
            // 
            // tabCtrLCP_options
            // 
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_1);
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_2);
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_3);
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_5);
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_7);
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_8);
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_9);
            this.tabCtrLCP_options.Controls.Add(this.pagLCP_Option_13);
            this.tabCtrLCP_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrLCP_options.Location = new System.Drawing.Point(0, 38);
            this.tabCtrLCP_options.Name = "tabCtrLCP_options";
            this.tabCtrLCP_options.SelectedIndex = 0;
            this.tabCtrLCP_options.Size = new System.Drawing.Size(616, 109);
            this.tabCtrLCP_options.TabIndex = 22;
            // 
            // pagLCP_Option_1
            // 
            this.pagLCP_Option_1.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_1.Controls.Add(this.label4);
            this.pagLCP_Option_1.Controls.Add(this.lbLCP_Option_Data_1);
            this.pagLCP_Option_1.Controls.Add(this.txLCP_Option_Data_1);
            this.pagLCP_Option_1.Location = new System.Drawing.Point(4, 25);
            this.pagLCP_Option_1.Name = "pagLCP_Option_1";
            this.pagLCP_Option_1.Padding = new System.Windows.Forms.Padding(3);
            this.pagLCP_Option_1.Size = new System.Drawing.Size(608, 80);
            this.pagLCP_Option_1.TabIndex = 0;
            this.pagLCP_Option_1.Text = "1: Maximum-Receive-Unit (MRU)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "(DataType: long-unsigned)";
            // 
            // lbLCP_Option_Data_1
            // 
            this.lbLCP_Option_Data_1.AutoSize = true;
            this.lbLCP_Option_Data_1.Location = new System.Drawing.Point(10, 18);
            this.lbLCP_Option_Data_1.Name = "lbLCP_Option_Data_1";
            this.lbLCP_Option_Data_1.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Data_1.TabIndex = 22;
            this.lbLCP_Option_Data_1.Text = "LCP_Option_Data:";
            // 
            // txLCP_Option_Data_1
            // 
            this.txLCP_Option_Data_1.Location = new System.Drawing.Point(132, 15);
            this.txLCP_Option_Data_1.Name = "txLCP_Option_Data_1";
            this.txLCP_Option_Data_1.Size = new System.Drawing.Size(101, 22);
            this.txLCP_Option_Data_1.TabIndex = 23;
            // 
            // pagLCP_Option_2
            // 
            this.pagLCP_Option_2.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_2.Controls.Add(this.label5);
            this.pagLCP_Option_2.Controls.Add(this.lbLCP_Option_Data_2);
            this.pagLCP_Option_2.Controls.Add(this.txLCP_Option_Data_2);
            this.pagLCP_Option_2.Location = new System.Drawing.Point(4, 22);
            this.pagLCP_Option_2.Name = "pagLCP_Option_2";
            this.pagLCP_Option_2.Padding = new System.Windows.Forms.Padding(3);
            this.pagLCP_Option_2.Size = new System.Drawing.Size(608, 83);
            this.pagLCP_Option_2.TabIndex = 1;
            this.pagLCP_Option_2.Text = "2: Async-Control-Character-Map (ACCM)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(239, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 16);
            this.label5.TabIndex = 26;
            this.label5.Text = "(DataType: double-long-unsigned)";
            // 
            // lbLCP_Option_Data_2
            // 
            this.lbLCP_Option_Data_2.AutoSize = true;
            this.lbLCP_Option_Data_2.Location = new System.Drawing.Point(10, 21);
            this.lbLCP_Option_Data_2.Name = "lbLCP_Option_Data_2";
            this.lbLCP_Option_Data_2.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Data_2.TabIndex = 24;
            this.lbLCP_Option_Data_2.Text = "LCP_Option_Data:";
            // 
            // txLCP_Option_Data_2
            // 
            this.txLCP_Option_Data_2.Location = new System.Drawing.Point(132, 18);
            this.txLCP_Option_Data_2.Name = "txLCP_Option_Data_2";
            this.txLCP_Option_Data_2.Size = new System.Drawing.Size(101, 22);
            this.txLCP_Option_Data_2.TabIndex = 25;
            // 
            // pagLCP_Option_3
            // 
            this.pagLCP_Option_3.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_3.Controls.Add(this.lbLCP_Option_Data_3);
            this.pagLCP_Option_3.Controls.Add(this.cbLCP_Option_Data_3);
            this.pagLCP_Option_3.Location = new System.Drawing.Point(4, 22);
            this.pagLCP_Option_3.Name = "pagLCP_Option_3";
            this.pagLCP_Option_3.Size = new System.Drawing.Size(608, 83);
            this.pagLCP_Option_3.TabIndex = 2;
            this.pagLCP_Option_3.Text = "3: Authentication-Protocol";
            // 
            // lbLCP_Option_Data_3
            // 
            this.lbLCP_Option_Data_3.AutoSize = true;
            this.lbLCP_Option_Data_3.Location = new System.Drawing.Point(10, 18);
            this.lbLCP_Option_Data_3.Name = "lbLCP_Option_Data_3";
            this.lbLCP_Option_Data_3.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Data_3.TabIndex = 20;
            this.lbLCP_Option_Data_3.Text = "LCP_Option_Data:";
            // 
            // cbLCP_Option_Data_3
            // 
            this.cbLCP_Option_Data_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLCP_Option_Data_3.DropDownWidth = 260;
            this.cbLCP_Option_Data_3.FormattingEnabled = true;
            this.cbLCP_Option_Data_3.Items.AddRange(new object[] {
            "0x0000 – No authentication protocol is used",
            "0xc023 – The PAP protocol is used",
            "0xc223 – The CHAP protocol is used",
            "0xc227 – The EAP protocol is used"});
            this.cbLCP_Option_Data_3.Location = new System.Drawing.Point(132, 14);
            this.cbLCP_Option_Data_3.Name = "cbLCP_Option_Data_3";
            this.cbLCP_Option_Data_3.Size = new System.Drawing.Size(190, 24);
            this.cbLCP_Option_Data_3.TabIndex = 21;
            // 
            // pagLCP_Option_5
            // 
            this.pagLCP_Option_5.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_5.Controls.Add(this.label6);
            this.pagLCP_Option_5.Controls.Add(this.lbLCP_Option_Data_5);
            this.pagLCP_Option_5.Controls.Add(this.txLCP_Option_Data_5);
            this.pagLCP_Option_5.Location = new System.Drawing.Point(4, 22);
            this.pagLCP_Option_5.Name = "pagLCP_Option_5";
            this.pagLCP_Option_5.Size = new System.Drawing.Size(608, 83);
            this.pagLCP_Option_5.TabIndex = 3;
            this.pagLCP_Option_5.Text = "5: Magic-Number";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(239, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 16);
            this.label6.TabIndex = 28;
            this.label6.Text = "(DataType: double-long-unsigned)";
            // 
            // lbLCP_Option_Data_5
            // 
            this.lbLCP_Option_Data_5.AutoSize = true;
            this.lbLCP_Option_Data_5.Location = new System.Drawing.Point(10, 17);
            this.lbLCP_Option_Data_5.Name = "lbLCP_Option_Data_5";
            this.lbLCP_Option_Data_5.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Data_5.TabIndex = 26;
            this.lbLCP_Option_Data_5.Text = "LCP_Option_Data:";
            // 
            // txLCP_Option_Data_5
            // 
            this.txLCP_Option_Data_5.Location = new System.Drawing.Point(132, 14);
            this.txLCP_Option_Data_5.Name = "txLCP_Option_Data_5";
            this.txLCP_Option_Data_5.Size = new System.Drawing.Size(101, 22);
            this.txLCP_Option_Data_5.TabIndex = 27;
            // 
            // pagLCP_Option_7
            // 
            this.pagLCP_Option_7.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_7.Controls.Add(this.rbLCP_Option_Data_7_true);
            this.pagLCP_Option_7.Controls.Add(this.rbLCP_Option_Data_7_false);
            this.pagLCP_Option_7.Controls.Add(this.lbLCP_Option_Data_7);
            this.pagLCP_Option_7.Location = new System.Drawing.Point(4, 22);
            this.pagLCP_Option_7.Name = "pagLCP_Option_7";
            this.pagLCP_Option_7.Size = new System.Drawing.Size(608, 83);
            this.pagLCP_Option_7.TabIndex = 4;
            this.pagLCP_Option_7.Text = "7: Protocol-Field-Compression (PFC)";
            // 
            // rbLCP_Option_Data_7_true
            // 
            this.rbLCP_Option_Data_7_true.AutoSize = true;
            this.rbLCP_Option_Data_7_true.Location = new System.Drawing.Point(196, 16);
            this.rbLCP_Option_Data_7_true.Name = "rbLCP_Option_Data_7_true";
            this.rbLCP_Option_Data_7_true.Size = new System.Drawing.Size(51, 20);
            this.rbLCP_Option_Data_7_true.TabIndex = 29;
            this.rbLCP_Option_Data_7_true.TabStop = true;
            this.rbLCP_Option_Data_7_true.Text = "True";
            this.rbLCP_Option_Data_7_true.UseVisualStyleBackColor = true;
            // 
            // rbLCP_Option_Data_7_false
            // 
            this.rbLCP_Option_Data_7_false.AutoSize = true;
            this.rbLCP_Option_Data_7_false.Location = new System.Drawing.Point(132, 16);
            this.rbLCP_Option_Data_7_false.Name = "rbLCP_Option_Data_7_false";
            this.rbLCP_Option_Data_7_false.Size = new System.Drawing.Size(58, 20);
            this.rbLCP_Option_Data_7_false.TabIndex = 28;
            this.rbLCP_Option_Data_7_false.TabStop = true;
            this.rbLCP_Option_Data_7_false.Text = "False";
            this.rbLCP_Option_Data_7_false.UseVisualStyleBackColor = true;
            // 
            // lbLCP_Option_Data_7
            // 
            this.lbLCP_Option_Data_7.AutoSize = true;
            this.lbLCP_Option_Data_7.Location = new System.Drawing.Point(10, 18);
            this.lbLCP_Option_Data_7.Name = "lbLCP_Option_Data_7";
            this.lbLCP_Option_Data_7.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Data_7.TabIndex = 27;
            this.lbLCP_Option_Data_7.Text = "LCP_Option_Data:";
            // 
            // pagLCP_Option_8
            // 
            this.pagLCP_Option_8.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_8.Controls.Add(this.rbLCP_Option_Data_8_true);
            this.pagLCP_Option_8.Controls.Add(this.rbLCP_Option_Data_8_false);
            this.pagLCP_Option_8.Controls.Add(this.lbLCP_Option_Data_8);
            this.pagLCP_Option_8.Location = new System.Drawing.Point(4, 22);
            this.pagLCP_Option_8.Name = "pagLCP_Option_8";
            this.pagLCP_Option_8.Size = new System.Drawing.Size(608, 83);
            this.pagLCP_Option_8.TabIndex = 5;
            this.pagLCP_Option_8.Text = "8: Address-and-Control-Field-Compression (ACFC)";
            // 
            // rbLCP_Option_Data_8_true
            // 
            this.rbLCP_Option_Data_8_true.AutoSize = true;
            this.rbLCP_Option_Data_8_true.Location = new System.Drawing.Point(196, 15);
            this.rbLCP_Option_Data_8_true.Name = "rbLCP_Option_Data_8_true";
            this.rbLCP_Option_Data_8_true.Size = new System.Drawing.Size(51, 20);
            this.rbLCP_Option_Data_8_true.TabIndex = 32;
            this.rbLCP_Option_Data_8_true.TabStop = true;
            this.rbLCP_Option_Data_8_true.Text = "True";
            this.rbLCP_Option_Data_8_true.UseVisualStyleBackColor = true;
            // 
            // rbLCP_Option_Data_8_false
            // 
            this.rbLCP_Option_Data_8_false.AutoSize = true;
            this.rbLCP_Option_Data_8_false.Location = new System.Drawing.Point(132, 15);
            this.rbLCP_Option_Data_8_false.Name = "rbLCP_Option_Data_8_false";
            this.rbLCP_Option_Data_8_false.Size = new System.Drawing.Size(58, 20);
            this.rbLCP_Option_Data_8_false.TabIndex = 31;
            this.rbLCP_Option_Data_8_false.TabStop = true;
            this.rbLCP_Option_Data_8_false.Text = "False";
            this.rbLCP_Option_Data_8_false.UseVisualStyleBackColor = true;
            // 
            // lbLCP_Option_Data_8
            // 
            this.lbLCP_Option_Data_8.AutoSize = true;
            this.lbLCP_Option_Data_8.Location = new System.Drawing.Point(10, 17);
            this.lbLCP_Option_Data_8.Name = "lbLCP_Option_Data_8";
            this.lbLCP_Option_Data_8.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Data_8.TabIndex = 30;
            this.lbLCP_Option_Data_8.Text = "LCP_Option_Data:";
            // 
            // pagLCP_Option_9
            // 
            this.pagLCP_Option_9.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_9.Controls.Add(this.label7);
            this.pagLCP_Option_9.Controls.Add(this.ckLCP_Option_Data_9_bit4);
            this.pagLCP_Option_9.Controls.Add(this.ckLCP_Option_Data_9_bit2);
            this.pagLCP_Option_9.Controls.Add(this.ckLCP_Option_Data_9_bit1);
            this.pagLCP_Option_9.Controls.Add(this.lbLCP_Option_Data_9);
            this.pagLCP_Option_9.Controls.Add(this.txLCP_Option_Data_9);
            this.pagLCP_Option_9.Location = new System.Drawing.Point(4, 22);
            this.pagLCP_Option_9.Name = "pagLCP_Option_9";
            this.pagLCP_Option_9.Size = new System.Drawing.Size(608, 83);
            this.pagLCP_Option_9.TabIndex = 6;
            this.pagLCP_Option_9.Text = "9: FCS-Alternatives";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(239, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 16);
            this.label7.TabIndex = 33;
            this.label7.Text = "(DataType: unsigned)";
            // 
            // ckLCP_Option_Data_9_bit4
            // 
            this.ckLCP_Option_Data_9_bit4.AutoSize = true;
            this.ckLCP_Option_Data_9_bit4.Location = new System.Drawing.Point(368, 42);
            this.ckLCP_Option_Data_9_bit4.Name = "ckLCP_Option_Data_9_bit4";
            this.ckLCP_Option_Data_9_bit4.Size = new System.Drawing.Size(157, 20);
            this.ckLCP_Option_Data_9_bit4.TabIndex = 32;
            this.ckLCP_Option_Data_9_bit4.Text = "bit 4 CCITT 32-bit FCS";
            this.ckLCP_Option_Data_9_bit4.UseVisualStyleBackColor = true;
            this.ckLCP_Option_Data_9_bit4.Visible = false;
            // 
            // ckLCP_Option_Data_9_bit2
            // 
            this.ckLCP_Option_Data_9_bit2.AutoSize = true;
            this.ckLCP_Option_Data_9_bit2.Location = new System.Drawing.Point(205, 42);
            this.ckLCP_Option_Data_9_bit2.Name = "ckLCP_Option_Data_9_bit2";
            this.ckLCP_Option_Data_9_bit2.Size = new System.Drawing.Size(157, 20);
            this.ckLCP_Option_Data_9_bit2.TabIndex = 31;
            this.ckLCP_Option_Data_9_bit2.Text = "bit 2 CCITT 16-bit FCS";
            this.ckLCP_Option_Data_9_bit2.UseVisualStyleBackColor = true;
            this.ckLCP_Option_Data_9_bit2.Visible = false;
            // 
            // ckLCP_Option_Data_9_bit1
            // 
            this.ckLCP_Option_Data_9_bit1.AutoSize = true;
            this.ckLCP_Option_Data_9_bit1.Location = new System.Drawing.Point(91, 42);
            this.ckLCP_Option_Data_9_bit1.Name = "ckLCP_Option_Data_9_bit1";
            this.ckLCP_Option_Data_9_bit1.Size = new System.Drawing.Size(108, 20);
            this.ckLCP_Option_Data_9_bit1.TabIndex = 30;
            this.ckLCP_Option_Data_9_bit1.Text = "bit 1 Null FCS";
            this.ckLCP_Option_Data_9_bit1.UseVisualStyleBackColor = true;
            this.ckLCP_Option_Data_9_bit1.Visible = false;
            // 
            // lbLCP_Option_Data_9
            // 
            this.lbLCP_Option_Data_9.AutoSize = true;
            this.lbLCP_Option_Data_9.Location = new System.Drawing.Point(10, 15);
            this.lbLCP_Option_Data_9.Name = "lbLCP_Option_Data_9";
            this.lbLCP_Option_Data_9.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Data_9.TabIndex = 28;
            this.lbLCP_Option_Data_9.Text = "LCP_Option_Data:";
            // 
            // txLCP_Option_Data_9
            // 
            this.txLCP_Option_Data_9.Location = new System.Drawing.Point(132, 12);
            this.txLCP_Option_Data_9.Name = "txLCP_Option_Data_9";
            this.txLCP_Option_Data_9.Size = new System.Drawing.Size(101, 22);
            this.txLCP_Option_Data_9.TabIndex = 29;
            this.txLCP_Option_Data_9.Text = "0";
            // 
            // pagLCP_Option_13
            // 
            this.pagLCP_Option_13.BackColor = System.Drawing.SystemColors.Control;
            this.pagLCP_Option_13.Controls.Add(this.lbLCP_Option_Data_13_message);
            this.pagLCP_Option_13.Controls.Add(this.txLCP_Option_Data_13_message);
            this.pagLCP_Option_13.Controls.Add(this.lbLCP_Option_Data_13_operation);
            this.pagLCP_Option_13.Controls.Add(this.cbLCP_Option_Data_13_operation);
            this.pagLCP_Option_13.Controls.Add(this.lbLCP_Option_Data_13_data_length);
            this.pagLCP_Option_13.Controls.Add(this.txLCP_Option_Data_13_data_length);
            this.pagLCP_Option_13.Controls.Add(this.ckLCP_Option_Data_13_callback_active);
            this.pagLCP_Option_13.Location = new System.Drawing.Point(4, 22);
            this.pagLCP_Option_13.Name = "pagLCP_Option_13";
            this.pagLCP_Option_13.Size = new System.Drawing.Size(608, 83);
            this.pagLCP_Option_13.TabIndex = 7;
            this.pagLCP_Option_13.Text = "13: Callback";
            // 
            // lbLCP_Option_Data_13_message
            // 
            this.lbLCP_Option_Data_13_message.AutoSize = true;
            this.lbLCP_Option_Data_13_message.Location = new System.Drawing.Point(29, 58);
            this.lbLCP_Option_Data_13_message.Name = "lbLCP_Option_Data_13_message";
            this.lbLCP_Option_Data_13_message.Size = new System.Drawing.Size(120, 16);
            this.lbLCP_Option_Data_13_message.TabIndex = 36;
            this.lbLCP_Option_Data_13_message.Text = "callback_message:";
            // 
            // txLCP_Option_Data_13_message
            // 
            this.txLCP_Option_Data_13_message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txLCP_Option_Data_13_message.Location = new System.Drawing.Point(163, 55);
            this.txLCP_Option_Data_13_message.Name = "txLCP_Option_Data_13_message";
            this.txLCP_Option_Data_13_message.Size = new System.Drawing.Size(415, 22);
            this.txLCP_Option_Data_13_message.TabIndex = 37;
            // 
            // lbLCP_Option_Data_13_operation
            // 
            this.lbLCP_Option_Data_13_operation.AutoSize = true;
            this.lbLCP_Option_Data_13_operation.Location = new System.Drawing.Point(29, 33);
            this.lbLCP_Option_Data_13_operation.Name = "lbLCP_Option_Data_13_operation";
            this.lbLCP_Option_Data_13_operation.Size = new System.Drawing.Size(120, 16);
            this.lbLCP_Option_Data_13_operation.TabIndex = 34;
            this.lbLCP_Option_Data_13_operation.Text = "callback_operation:";
            // 
            // cbLCP_Option_Data_13_operation
            // 
            this.cbLCP_Option_Data_13_operation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLCP_Option_Data_13_operation.DropDownWidth = 260;
            this.cbLCP_Option_Data_13_operation.FormattingEnabled = true;
            this.cbLCP_Option_Data_13_operation.Items.AddRange(new object[] {
            "(0) Location determined by user authentication",
            "(1) Dialling string",
            "(2) Location identifier",
            "(3) E.164 number",
            "(4) X.500 distinguished name",
            "(5) Unassigned",
            "(6) Location is determined during CBCP negotiation"});
            this.cbLCP_Option_Data_13_operation.Location = new System.Drawing.Point(163, 29);
            this.cbLCP_Option_Data_13_operation.Name = "cbLCP_Option_Data_13_operation";
            this.cbLCP_Option_Data_13_operation.Size = new System.Drawing.Size(324, 24);
            this.cbLCP_Option_Data_13_operation.TabIndex = 35;
            // 
            // lbLCP_Option_Data_13_data_length
            // 
            this.lbLCP_Option_Data_13_data_length.AutoSize = true;
            this.lbLCP_Option_Data_13_data_length.Location = new System.Drawing.Point(15, 8);
            this.lbLCP_Option_Data_13_data_length.Name = "lbLCP_Option_Data_13_data_length";
            this.lbLCP_Option_Data_13_data_length.Size = new System.Drawing.Size(134, 16);
            this.lbLCP_Option_Data_13_data_length.TabIndex = 32;
            this.lbLCP_Option_Data_13_data_length.Text = "callback_data_length:";
            // 
            // txLCP_Option_Data_13_data_length
            // 
            this.txLCP_Option_Data_13_data_length.Location = new System.Drawing.Point(163, 5);
            this.txLCP_Option_Data_13_data_length.Name = "txLCP_Option_Data_13_data_length";
            this.txLCP_Option_Data_13_data_length.Size = new System.Drawing.Size(100, 22);
            this.txLCP_Option_Data_13_data_length.TabIndex = 33;
            // 
            // ckLCP_Option_Data_13_callback_active
            // 
            this.ckLCP_Option_Data_13_callback_active.AutoSize = true;
            this.ckLCP_Option_Data_13_callback_active.Location = new System.Drawing.Point(306, 4);
            this.ckLCP_Option_Data_13_callback_active.Name = "ckLCP_Option_Data_13_callback_active";
            this.ckLCP_Option_Data_13_callback_active.Size = new System.Drawing.Size(115, 20);
            this.ckLCP_Option_Data_13_callback_active.TabIndex = 31;
            this.ckLCP_Option_Data_13_callback_active.Text = "callback_active";
            this.ckLCP_Option_Data_13_callback_active.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbLCP_Option_Type);
            this.panel5.Controls.Add(this.cbLCP_Option_Type);
            this.panel5.Controls.Add(this.lbLCP_Option_Length);
            this.panel5.Controls.Add(this.txLCP_Option_Length);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(616, 38);
            this.panel5.TabIndex = 23;
            // 
            // lbLCP_Option_Type
            // 
            this.lbLCP_Option_Type.AutoSize = true;
            this.lbLCP_Option_Type.Location = new System.Drawing.Point(14, 11);
            this.lbLCP_Option_Type.Name = "lbLCP_Option_Type";
            this.lbLCP_Option_Type.Size = new System.Drawing.Size(116, 16);
            this.lbLCP_Option_Type.TabIndex = 18;
            this.lbLCP_Option_Type.Text = "LCP_Option_Type:";
            // 
            // cbLCP_Option_Type
            // 
            this.cbLCP_Option_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLCP_Option_Type.DropDownWidth = 360;
            this.cbLCP_Option_Type.FormattingEnabled = true;
            this.cbLCP_Option_Type.Items.AddRange(new object[] {
            "1: Maximum-Receive-Unit (MRU)",
            "2: Async-Control-Character-Map (ACCM)",
            "3: Authentication-Protocol",
            "5: Magic-Number",
            "7: Protocol-Field-Compression (PFC)",
            "8: Address-and-Control-Field-Compression (ACFC)",
            "9: FCS-Alternatives",
            "13: Callback"});
            this.cbLCP_Option_Type.Location = new System.Drawing.Point(150, 8);
            this.cbLCP_Option_Type.Name = "cbLCP_Option_Type";
            this.cbLCP_Option_Type.Size = new System.Drawing.Size(230, 24);
            this.cbLCP_Option_Type.TabIndex = 19;
            this.cbLCP_Option_Type.SelectedIndexChanged += new System.EventHandler(this.cbLCP_Option_Type_SelectedIndexChanged);
            // 
            // lbLCP_Option_Length
            // 
            this.lbLCP_Option_Length.AutoSize = true;
            this.lbLCP_Option_Length.Location = new System.Drawing.Point(386, 11);
            this.lbLCP_Option_Length.Name = "lbLCP_Option_Length";
            this.lbLCP_Option_Length.Size = new System.Drawing.Size(128, 16);
            this.lbLCP_Option_Length.TabIndex = 20;
            this.lbLCP_Option_Length.Text = "LCP_Option_Length:";
            // 
            // txLCP_Option_Length
            // 
            this.txLCP_Option_Length.Location = new System.Drawing.Point(534, 8);
            this.txLCP_Option_Length.Name = "txLCP_Option_Length";
            this.txLCP_Option_Length.Size = new System.Drawing.Size(75, 22);
            this.txLCP_Option_Length.TabIndex = 21;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnLCP_Option_Modify);
            this.panel6.Controls.Add(this.btnLCP_Option_Add);
            this.panel6.Controls.Add(this.btnLCP_Option_Del);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 147);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(616, 38);
            this.panel6.TabIndex = 24;
            // 
            // btnLCP_Option_Modify
            // 
            this.btnLCP_Option_Modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLCP_Option_Modify.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLCP_Option_Modify.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLCP_Option_Modify.Location = new System.Drawing.Point(448, 4);
            this.btnLCP_Option_Modify.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLCP_Option_Modify.Name = "btnLCP_Option_Modify";
            this.btnLCP_Option_Modify.Size = new System.Drawing.Size(80, 28);
            this.btnLCP_Option_Modify.TabIndex = 14;
            this.btnLCP_Option_Modify.Text = "Modify";
            this.btnLCP_Option_Modify.UseVisualStyleBackColor = true;
            this.btnLCP_Option_Modify.Click += new System.EventHandler(this.btnLCP_Option_Modify_Click);
            // 
            // btnLCP_Option_Add
            // 
            this.btnLCP_Option_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLCP_Option_Add.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLCP_Option_Add.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLCP_Option_Add.Location = new System.Drawing.Point(358, 4);
            this.btnLCP_Option_Add.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLCP_Option_Add.Name = "btnLCP_Option_Add";
            this.btnLCP_Option_Add.Size = new System.Drawing.Size(80, 28);
            this.btnLCP_Option_Add.TabIndex = 12;
            this.btnLCP_Option_Add.Text = "Add";
            this.btnLCP_Option_Add.UseVisualStyleBackColor = true;
            this.btnLCP_Option_Add.Click += new System.EventHandler(this.btnLCP_Option_Add_Click);
            // 
            // btnLCP_Option_Del
            // 
            this.btnLCP_Option_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLCP_Option_Del.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLCP_Option_Del.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLCP_Option_Del.Location = new System.Drawing.Point(534, 4);
            this.btnLCP_Option_Del.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLCP_Option_Del.Name = "btnLCP_Option_Del";
            this.btnLCP_Option_Del.Size = new System.Drawing.Size(80, 28);
            this.btnLCP_Option_Del.TabIndex = 13;
            this.btnLCP_Option_Del.Text = "Del";
            this.btnLCP_Option_Del.UseVisualStyleBackColor = true;
            this.btnLCP_Option_Del.Click += new System.EventHandler(this.btnLCP_Option_Del_Click);
            // 
            // pagIPCP_options
            // 
            this.pagIPCP_options.BackColor = System.Drawing.SystemColors.Control;
            this.pagIPCP_options.Controls.Add(this.gbIPCP_options);
            this.pagIPCP_options.Location = new System.Drawing.Point(4, 25);
            this.pagIPCP_options.Name = "pagIPCP_options";
            this.pagIPCP_options.Size = new System.Drawing.Size(630, 452);
            this.pagIPCP_options.TabIndex = 2;
            this.pagIPCP_options.Text = "IPCP_options";
            // 
            // gbIPCP_options
            // 
            this.gbIPCP_options.Controls.Add(this.lvIPCP_options);
            this.gbIPCP_options.Controls.Add(this.pnlIPCP_options_SetDetail);
            this.gbIPCP_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbIPCP_options.Location = new System.Drawing.Point(0, 0);
            this.gbIPCP_options.Name = "gbIPCP_options";
            this.gbIPCP_options.Size = new System.Drawing.Size(630, 452);
            this.gbIPCP_options.TabIndex = 16;
            this.gbIPCP_options.TabStop = false;
            this.gbIPCP_options.Text = "IPCP_options";
            // 
            // lvIPCP_options
            // 
            this.lvIPCP_options.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvIPCP_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvIPCP_options.FullRowSelect = true;
            this.lvIPCP_options.GridLines = true;
            this.lvIPCP_options.HideSelection = false;
            this.lvIPCP_options.Location = new System.Drawing.Point(3, 18);
            this.lvIPCP_options.Name = "lvIPCP_options";
            this.lvIPCP_options.Size = new System.Drawing.Size(624, 266);
            this.lvIPCP_options.TabIndex = 6;
            this.lvIPCP_options.UseCompatibleStateImageBehavior = false;
            this.lvIPCP_options.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "No.";
            this.columnHeader5.Width = 38;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "IPCP_Option_Type";
            this.columnHeader6.Width = 197;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "IPCP_Option_Length";
            this.columnHeader7.Width = 137;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "IPCP_Option_Data";
            this.columnHeader8.Width = 300;
            // 
            // pnlIPCP_options_SetDetail
            // 
            this.pnlIPCP_options_SetDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIPCP_options_SetDetail.Controls.Add(this.tabCtrIPCP_options);
            this.pnlIPCP_options_SetDetail.Controls.Add(this.panel8);
            this.pnlIPCP_options_SetDetail.Controls.Add(this.panel9);
            this.pnlIPCP_options_SetDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlIPCP_options_SetDetail.Location = new System.Drawing.Point(3, 284);
            this.pnlIPCP_options_SetDetail.Name = "pnlIPCP_options_SetDetail";
            this.pnlIPCP_options_SetDetail.Size = new System.Drawing.Size(624, 165);
            this.pnlIPCP_options_SetDetail.TabIndex = 5;
            // 
            // tabCtrIPCP_options
            // 
            this.tabCtrIPCP_options.Controls.Add(this.pagIPCP_options_2);
            this.tabCtrIPCP_options.Controls.Add(this.pagIPCP_options_3);
            this.tabCtrIPCP_options.Controls.Add(this.pagIPCP_options_20);
            this.tabCtrIPCP_options.Controls.Add(this.pagIPCP_options_21);
            this.tabCtrIPCP_options.Controls.Add(this.pagIPCP_options_22);
            this.tabCtrIPCP_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrIPCP_options.Location = new System.Drawing.Point(0, 38);
            this.tabCtrIPCP_options.Name = "tabCtrIPCP_options";
            this.tabCtrIPCP_options.SelectedIndex = 0;
            this.tabCtrIPCP_options.Size = new System.Drawing.Size(622, 87);
            this.tabCtrIPCP_options.TabIndex = 22;
            // 
            // pagIPCP_options_2
            // 
            this.pagIPCP_options_2.BackColor = System.Drawing.SystemColors.Control;
            this.pagIPCP_options_2.Controls.Add(this.cbIPCP_Option_Data_2);
            this.pagIPCP_options_2.Controls.Add(this.lbIPCP_Option_Data_2);
            this.pagIPCP_options_2.Location = new System.Drawing.Point(4, 25);
            this.pagIPCP_options_2.Name = "pagIPCP_options_2";
            this.pagIPCP_options_2.Padding = new System.Windows.Forms.Padding(3);
            this.pagIPCP_options_2.Size = new System.Drawing.Size(614, 58);
            this.pagIPCP_options_2.TabIndex = 0;
            this.pagIPCP_options_2.Text = "2: IP-Compression-Protocol (IP-Comp-Prot)";
            // 
            // cbIPCP_Option_Data_2
            // 
            this.cbIPCP_Option_Data_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPCP_Option_Data_2.DropDownWidth = 260;
            this.cbIPCP_Option_Data_2.FormattingEnabled = true;
            this.cbIPCP_Option_Data_2.Items.AddRange(new object[] {
            "0x0000 – No IP Compression is used (default)",
            "0x002d – Van Jacobson Compressed TCP/IP (RFC 1332)",
            "0x0003 – Robust Header Compression (ROHC) (RFC 3241)",
            "0x0061 – IP Header Compression (RFC 2507, RFC 3544)"});
            this.cbIPCP_Option_Data_2.Location = new System.Drawing.Point(137, 15);
            this.cbIPCP_Option_Data_2.Name = "cbIPCP_Option_Data_2";
            this.cbIPCP_Option_Data_2.Size = new System.Drawing.Size(190, 24);
            this.cbIPCP_Option_Data_2.TabIndex = 25;
            // 
            // lbIPCP_Option_Data_2
            // 
            this.lbIPCP_Option_Data_2.AutoSize = true;
            this.lbIPCP_Option_Data_2.Location = new System.Drawing.Point(10, 18);
            this.lbIPCP_Option_Data_2.Name = "lbIPCP_Option_Data_2";
            this.lbIPCP_Option_Data_2.Size = new System.Drawing.Size(121, 16);
            this.lbIPCP_Option_Data_2.TabIndex = 22;
            this.lbIPCP_Option_Data_2.Text = "IPCP_Option_Data:";
            // 
            // pagIPCP_options_3
            // 
            this.pagIPCP_options_3.BackColor = System.Drawing.SystemColors.Control;
            this.pagIPCP_options_3.Controls.Add(this.label10);
            this.pagIPCP_options_3.Controls.Add(this.lbIPCP_Option_Data_3);
            this.pagIPCP_options_3.Controls.Add(this.txIPCP_Option_Data_3);
            this.pagIPCP_options_3.Location = new System.Drawing.Point(4, 22);
            this.pagIPCP_options_3.Name = "pagIPCP_options_3";
            this.pagIPCP_options_3.Padding = new System.Windows.Forms.Padding(3);
            this.pagIPCP_options_3.Size = new System.Drawing.Size(614, 61);
            this.pagIPCP_options_3.TabIndex = 1;
            this.pagIPCP_options_3.Text = "3: Preferred-Local-IP-Address (Pref-Local-I)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(239, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 16);
            this.label10.TabIndex = 26;
            this.label10.Text = "(DataType: double-long-unsigned)";
            // 
            // lbIPCP_Option_Data_3
            // 
            this.lbIPCP_Option_Data_3.AutoSize = true;
            this.lbIPCP_Option_Data_3.Location = new System.Drawing.Point(10, 16);
            this.lbIPCP_Option_Data_3.Name = "lbIPCP_Option_Data_3";
            this.lbIPCP_Option_Data_3.Size = new System.Drawing.Size(121, 16);
            this.lbIPCP_Option_Data_3.TabIndex = 24;
            this.lbIPCP_Option_Data_3.Text = "IPCP_Option_Data:";
            // 
            // txIPCP_Option_Data_3
            // 
            this.txIPCP_Option_Data_3.Location = new System.Drawing.Point(132, 13);
            this.txIPCP_Option_Data_3.Name = "txIPCP_Option_Data_3";
            this.txIPCP_Option_Data_3.Size = new System.Drawing.Size(101, 22);
            this.txIPCP_Option_Data_3.TabIndex = 25;
            // 
            // pagIPCP_options_20
            // 
            this.pagIPCP_options_20.BackColor = System.Drawing.SystemColors.Control;
            this.pagIPCP_options_20.Controls.Add(this.label8);
            this.pagIPCP_options_20.Controls.Add(this.lbIPCP_Option_Data_20);
            this.pagIPCP_options_20.Controls.Add(this.txIPCP_Option_Data_20);
            this.pagIPCP_options_20.Location = new System.Drawing.Point(4, 22);
            this.pagIPCP_options_20.Name = "pagIPCP_options_20";
            this.pagIPCP_options_20.Size = new System.Drawing.Size(614, 61);
            this.pagIPCP_options_20.TabIndex = 2;
            this.pagIPCP_options_20.Text = "20: Preferred-Peer-IP-Addresses (Pref-Peer-IP)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(570, 16);
            this.label8.TabIndex = 29;
            this.label8.Text = "(DataType: array, -- each IP address is of type double-long-unsigned, divide by \"" +
    ",\", eg.: 1111,2222)";
            // 
            // lbIPCP_Option_Data_20
            // 
            this.lbIPCP_Option_Data_20.AutoSize = true;
            this.lbIPCP_Option_Data_20.Location = new System.Drawing.Point(15, 13);
            this.lbIPCP_Option_Data_20.Name = "lbIPCP_Option_Data_20";
            this.lbIPCP_Option_Data_20.Size = new System.Drawing.Size(121, 16);
            this.lbIPCP_Option_Data_20.TabIndex = 27;
            this.lbIPCP_Option_Data_20.Text = "IPCP_Option_Data:";
            // 
            // txIPCP_Option_Data_20
            // 
            this.txIPCP_Option_Data_20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txIPCP_Option_Data_20.Location = new System.Drawing.Point(137, 10);
            this.txIPCP_Option_Data_20.Name = "txIPCP_Option_Data_20";
            this.txIPCP_Option_Data_20.Size = new System.Drawing.Size(454, 22);
            this.txIPCP_Option_Data_20.TabIndex = 28;
            // 
            // pagIPCP_options_21
            // 
            this.pagIPCP_options_21.BackColor = System.Drawing.SystemColors.Control;
            this.pagIPCP_options_21.Controls.Add(this.rbIPCP_Option_Data_21_True);
            this.pagIPCP_options_21.Controls.Add(this.rbIPCP_Option_Data_21_False);
            this.pagIPCP_options_21.Controls.Add(this.lbIPCP_Option_Data_21);
            this.pagIPCP_options_21.Location = new System.Drawing.Point(4, 22);
            this.pagIPCP_options_21.Name = "pagIPCP_options_21";
            this.pagIPCP_options_21.Size = new System.Drawing.Size(614, 61);
            this.pagIPCP_options_21.TabIndex = 3;
            this.pagIPCP_options_21.Text = "21: Grant-Access-Only-to-Pref-Peer-on-List (GAO)";
            // 
            // rbIPCP_Option_Data_21_True
            // 
            this.rbIPCP_Option_Data_21_True.AutoSize = true;
            this.rbIPCP_Option_Data_21_True.Location = new System.Drawing.Point(196, 10);
            this.rbIPCP_Option_Data_21_True.Name = "rbIPCP_Option_Data_21_True";
            this.rbIPCP_Option_Data_21_True.Size = new System.Drawing.Size(51, 20);
            this.rbIPCP_Option_Data_21_True.TabIndex = 32;
            this.rbIPCP_Option_Data_21_True.TabStop = true;
            this.rbIPCP_Option_Data_21_True.Text = "True";
            this.rbIPCP_Option_Data_21_True.UseVisualStyleBackColor = true;
            // 
            // rbIPCP_Option_Data_21_False
            // 
            this.rbIPCP_Option_Data_21_False.AutoSize = true;
            this.rbIPCP_Option_Data_21_False.Location = new System.Drawing.Point(132, 10);
            this.rbIPCP_Option_Data_21_False.Name = "rbIPCP_Option_Data_21_False";
            this.rbIPCP_Option_Data_21_False.Size = new System.Drawing.Size(58, 20);
            this.rbIPCP_Option_Data_21_False.TabIndex = 31;
            this.rbIPCP_Option_Data_21_False.TabStop = true;
            this.rbIPCP_Option_Data_21_False.Text = "False";
            this.rbIPCP_Option_Data_21_False.UseVisualStyleBackColor = true;
            // 
            // lbIPCP_Option_Data_21
            // 
            this.lbIPCP_Option_Data_21.AutoSize = true;
            this.lbIPCP_Option_Data_21.Location = new System.Drawing.Point(10, 12);
            this.lbIPCP_Option_Data_21.Name = "lbIPCP_Option_Data_21";
            this.lbIPCP_Option_Data_21.Size = new System.Drawing.Size(121, 16);
            this.lbIPCP_Option_Data_21.TabIndex = 30;
            this.lbIPCP_Option_Data_21.Text = "IPCP_Option_Data:";
            // 
            // pagIPCP_options_22
            // 
            this.pagIPCP_options_22.BackColor = System.Drawing.SystemColors.Control;
            this.pagIPCP_options_22.Controls.Add(this.rbIPCP_Option_Data_22_True);
            this.pagIPCP_options_22.Controls.Add(this.rbIPCP_Option_Data_22_False);
            this.pagIPCP_options_22.Controls.Add(this.lbIPCP_Option_Data_22);
            this.pagIPCP_options_22.Location = new System.Drawing.Point(4, 22);
            this.pagIPCP_options_22.Name = "pagIPCP_options_22";
            this.pagIPCP_options_22.Size = new System.Drawing.Size(614, 61);
            this.pagIPCP_options_22.TabIndex = 4;
            this.pagIPCP_options_22.Text = "22: Use-Static-IP-Pool (USIP)";
            // 
            // rbIPCP_Option_Data_22_True
            // 
            this.rbIPCP_Option_Data_22_True.AutoSize = true;
            this.rbIPCP_Option_Data_22_True.Location = new System.Drawing.Point(196, 16);
            this.rbIPCP_Option_Data_22_True.Name = "rbIPCP_Option_Data_22_True";
            this.rbIPCP_Option_Data_22_True.Size = new System.Drawing.Size(51, 20);
            this.rbIPCP_Option_Data_22_True.TabIndex = 29;
            this.rbIPCP_Option_Data_22_True.TabStop = true;
            this.rbIPCP_Option_Data_22_True.Text = "True";
            this.rbIPCP_Option_Data_22_True.UseVisualStyleBackColor = true;
            // 
            // rbIPCP_Option_Data_22_False
            // 
            this.rbIPCP_Option_Data_22_False.AutoSize = true;
            this.rbIPCP_Option_Data_22_False.Location = new System.Drawing.Point(132, 16);
            this.rbIPCP_Option_Data_22_False.Name = "rbIPCP_Option_Data_22_False";
            this.rbIPCP_Option_Data_22_False.Size = new System.Drawing.Size(58, 20);
            this.rbIPCP_Option_Data_22_False.TabIndex = 28;
            this.rbIPCP_Option_Data_22_False.TabStop = true;
            this.rbIPCP_Option_Data_22_False.Text = "False";
            this.rbIPCP_Option_Data_22_False.UseVisualStyleBackColor = true;
            // 
            // lbIPCP_Option_Data_22
            // 
            this.lbIPCP_Option_Data_22.AutoSize = true;
            this.lbIPCP_Option_Data_22.Location = new System.Drawing.Point(10, 18);
            this.lbIPCP_Option_Data_22.Name = "lbIPCP_Option_Data_22";
            this.lbIPCP_Option_Data_22.Size = new System.Drawing.Size(121, 16);
            this.lbIPCP_Option_Data_22.TabIndex = 27;
            this.lbIPCP_Option_Data_22.Text = "IPCP_Option_Data:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lbIPCP_Option_Type);
            this.panel8.Controls.Add(this.cbIPCP_Option_Type);
            this.panel8.Controls.Add(this.lbIPCP_Option_Length);
            this.panel8.Controls.Add(this.txIPCP_Option_Length);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(622, 38);
            this.panel8.TabIndex = 23;
            // 
            // lbIPCP_Option_Type
            // 
            this.lbIPCP_Option_Type.AutoSize = true;
            this.lbIPCP_Option_Type.Location = new System.Drawing.Point(14, 11);
            this.lbIPCP_Option_Type.Name = "lbIPCP_Option_Type";
            this.lbIPCP_Option_Type.Size = new System.Drawing.Size(121, 16);
            this.lbIPCP_Option_Type.TabIndex = 18;
            this.lbIPCP_Option_Type.Text = "IPCP_Option_Type:";
            // 
            // cbIPCP_Option_Type
            // 
            this.cbIPCP_Option_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPCP_Option_Type.DropDownWidth = 360;
            this.cbIPCP_Option_Type.FormattingEnabled = true;
            this.cbIPCP_Option_Type.Items.AddRange(new object[] {
            "2: IP-Compression-Protocol (IP-Comp-Prot)",
            "3: Preferred-Local-IP-Address (Pref-Local-I)",
            "20: Preferred-Peer-IP-Addresses (Pref-Peer-IP)",
            "21: Grant-Access-Only-to-Pref-Peer-on-List (GAO)",
            "22: Use-Static-IP-Pool (USIP)"});
            this.cbIPCP_Option_Type.Location = new System.Drawing.Point(150, 8);
            this.cbIPCP_Option_Type.Name = "cbIPCP_Option_Type";
            this.cbIPCP_Option_Type.Size = new System.Drawing.Size(230, 24);
            this.cbIPCP_Option_Type.TabIndex = 19;
            this.cbIPCP_Option_Type.SelectedIndexChanged += new System.EventHandler(this.cbIPCP_Option_Type_SelectedIndexChanged);
            // 
            // lbIPCP_Option_Length
            // 
            this.lbIPCP_Option_Length.AutoSize = true;
            this.lbIPCP_Option_Length.Location = new System.Drawing.Point(386, 11);
            this.lbIPCP_Option_Length.Name = "lbIPCP_Option_Length";
            this.lbIPCP_Option_Length.Size = new System.Drawing.Size(133, 16);
            this.lbIPCP_Option_Length.TabIndex = 20;
            this.lbIPCP_Option_Length.Text = "IPCP_Option_Length:";
            // 
            // txIPCP_Option_Length
            // 
            this.txIPCP_Option_Length.Location = new System.Drawing.Point(545, 8);
            this.txIPCP_Option_Length.Name = "txIPCP_Option_Length";
            this.txIPCP_Option_Length.Size = new System.Drawing.Size(75, 22);
            this.txIPCP_Option_Length.TabIndex = 21;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnIPCP_options_Modify);
            this.panel9.Controls.Add(this.btnIPCP_options_Add);
            this.panel9.Controls.Add(this.btnIPCP_options_Del);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 125);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(622, 38);
            this.panel9.TabIndex = 24;
            // 
            // btnIPCP_options_Modify
            // 
            this.btnIPCP_options_Modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIPCP_options_Modify.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIPCP_options_Modify.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnIPCP_options_Modify.Location = new System.Drawing.Point(453, 4);
            this.btnIPCP_options_Modify.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnIPCP_options_Modify.Name = "btnIPCP_options_Modify";
            this.btnIPCP_options_Modify.Size = new System.Drawing.Size(80, 28);
            this.btnIPCP_options_Modify.TabIndex = 14;
            this.btnIPCP_options_Modify.Text = "Modify";
            this.btnIPCP_options_Modify.UseVisualStyleBackColor = true;
            this.btnIPCP_options_Modify.Click += new System.EventHandler(this.btnIPCP_options_Modify_Click);
            // 
            // btnIPCP_options_Add
            // 
            this.btnIPCP_options_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIPCP_options_Add.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIPCP_options_Add.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnIPCP_options_Add.Location = new System.Drawing.Point(366, 4);
            this.btnIPCP_options_Add.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnIPCP_options_Add.Name = "btnIPCP_options_Add";
            this.btnIPCP_options_Add.Size = new System.Drawing.Size(80, 28);
            this.btnIPCP_options_Add.TabIndex = 12;
            this.btnIPCP_options_Add.Text = "Add";
            this.btnIPCP_options_Add.UseVisualStyleBackColor = true;
            this.btnIPCP_options_Add.Click += new System.EventHandler(this.btnIPCP_options_Add_Click);
            // 
            // btnIPCP_options_Del
            // 
            this.btnIPCP_options_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIPCP_options_Del.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIPCP_options_Del.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnIPCP_options_Del.Location = new System.Drawing.Point(540, 4);
            this.btnIPCP_options_Del.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnIPCP_options_Del.Name = "btnIPCP_options_Del";
            this.btnIPCP_options_Del.Size = new System.Drawing.Size(80, 28);
            this.btnIPCP_options_Del.TabIndex = 13;
            this.btnIPCP_options_Del.Text = "Del";
            this.btnIPCP_options_Del.UseVisualStyleBackColor = true;
            this.btnIPCP_options_Del.Click += new System.EventHandler(this.btnIPCP_options_Del_Click);
            // 
            // PPPSetupForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "PPPSetupForm";
            this.Load += new System.EventHandler(this.PPPSetupForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pagPHY_referencePPP_authentication.ResumeLayout(false);
            this.gb_PPPauthentication.ResumeLayout(false);
            this.gb_PPPauthentication.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gb_CHAPalgorithm.ResumeLayout(false);
            this.gb_CHAPalgorithm.PerformLayout();
            this.gb_PAPlogin.ResumeLayout(false);
            this.gb_PAPlogin.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pagLCP_options.ResumeLayout(false);
            this.gbLCP_options.ResumeLayout(false);
            this.pnlLCP_options_SetDetail.ResumeLayout(false);
            this.tabCtrLCP_options.ResumeLayout(false);
            this.pagLCP_Option_1.ResumeLayout(false);
            this.pagLCP_Option_1.PerformLayout();
            this.pagLCP_Option_2.ResumeLayout(false);
            this.pagLCP_Option_2.PerformLayout();
            this.pagLCP_Option_3.ResumeLayout(false);
            this.pagLCP_Option_3.PerformLayout();
            this.pagLCP_Option_5.ResumeLayout(false);
            this.pagLCP_Option_5.PerformLayout();
            this.pagLCP_Option_7.ResumeLayout(false);
            this.pagLCP_Option_7.PerformLayout();
            this.pagLCP_Option_8.ResumeLayout(false);
            this.pagLCP_Option_8.PerformLayout();
            this.pagLCP_Option_9.ResumeLayout(false);
            this.pagLCP_Option_9.PerformLayout();
            this.pagLCP_Option_13.ResumeLayout(false);
            this.pagLCP_Option_13.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.pagIPCP_options.ResumeLayout(false);
            this.gbIPCP_options.ResumeLayout(false);
            this.pnlIPCP_options_SetDetail.ResumeLayout(false);
            this.tabCtrIPCP_options.ResumeLayout(false);
            this.pagIPCP_options_2.ResumeLayout(false);
            this.pagIPCP_options_2.PerformLayout();
            this.pagIPCP_options_3.ResumeLayout(false);
            this.pagIPCP_options_3.PerformLayout();
            this.pagIPCP_options_20.ResumeLayout(false);
            this.pagIPCP_options_20.PerformLayout();
            this.pagIPCP_options_21.ResumeLayout(false);
            this.pagIPCP_options_21.PerformLayout();
            this.pagIPCP_options_22.ResumeLayout(false);
            this.pagIPCP_options_22.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_ReadPhyReference;
        private System.Windows.Forms.Button btn_SetPhyReference;
        private System.Windows.Forms.TextBox tb_PHYReference;
        private System.Windows.Forms.GroupBox gb_PPPauthentication;
        private System.Windows.Forms.GroupBox gb_PAPlogin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Button btn_SetPPPauthentication;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_ReadPPPauthentication;
        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.Label lab_PhyReference;
        private System.Windows.Forms.GroupBox gb_CHAPalgorithm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_AlgorithmId;
        private System.Windows.Forms.TextBox tb_ChapAlgorithmUserName;
        private System.Windows.Forms.ComboBox cb_AlgorithmId;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rb_PAPlogin;
        private System.Windows.Forms.RadioButton rb_CHAPalgorithm;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage pagPHY_referencePPP_authentication;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TabPage pagLCP_options;
        private System.Windows.Forms.TabPage pagIPCP_options;
        private System.Windows.Forms.GroupBox gbLCP_options;
        private System.Windows.Forms.ListView lvLCP_options;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel pnlLCP_options_SetDetail;
        private System.Windows.Forms.TabControl tabCtrLCP_options;
        private System.Windows.Forms.TabPage pagLCP_Option_1;
        private System.Windows.Forms.TabPage pagLCP_Option_2;
        private System.Windows.Forms.TabPage pagLCP_Option_3;
        private System.Windows.Forms.TabPage pagLCP_Option_5;
        private System.Windows.Forms.TabPage pagLCP_Option_7;
        private System.Windows.Forms.TabPage pagLCP_Option_8;
        private System.Windows.Forms.TabPage pagLCP_Option_9;
        private System.Windows.Forms.TabPage pagLCP_Option_13;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lbLCP_Option_Type;
        private System.Windows.Forms.ComboBox cbLCP_Option_Type;
        private System.Windows.Forms.Label lbLCP_Option_Length;
        private System.Windows.Forms.TextBox txLCP_Option_Length;
        private System.Windows.Forms.Label lbLCP_Option_Data_1;
        private System.Windows.Forms.TextBox txLCP_Option_Data_1;
        private System.Windows.Forms.Label lbLCP_Option_Data_2;
        private System.Windows.Forms.TextBox txLCP_Option_Data_2;
        private System.Windows.Forms.Label lbLCP_Option_Data_3;
        private System.Windows.Forms.ComboBox cbLCP_Option_Data_3;
        private System.Windows.Forms.Label lbLCP_Option_Data_5;
        private System.Windows.Forms.TextBox txLCP_Option_Data_5;
        private System.Windows.Forms.RadioButton rbLCP_Option_Data_7_true;
        private System.Windows.Forms.RadioButton rbLCP_Option_Data_7_false;
        private System.Windows.Forms.Label lbLCP_Option_Data_7;
        private System.Windows.Forms.RadioButton rbLCP_Option_Data_8_true;
        private System.Windows.Forms.RadioButton rbLCP_Option_Data_8_false;
        private System.Windows.Forms.Label lbLCP_Option_Data_8;
        private System.Windows.Forms.CheckBox ckLCP_Option_Data_9_bit4;
        private System.Windows.Forms.CheckBox ckLCP_Option_Data_9_bit2;
        private System.Windows.Forms.CheckBox ckLCP_Option_Data_9_bit1;
        private System.Windows.Forms.Label lbLCP_Option_Data_9;
        private System.Windows.Forms.TextBox txLCP_Option_Data_9;
        private System.Windows.Forms.Label lbLCP_Option_Data_13_message;
        private System.Windows.Forms.TextBox txLCP_Option_Data_13_message;
        private System.Windows.Forms.Label lbLCP_Option_Data_13_operation;
        private System.Windows.Forms.ComboBox cbLCP_Option_Data_13_operation;
        private System.Windows.Forms.Label lbLCP_Option_Data_13_data_length;
        private System.Windows.Forms.TextBox txLCP_Option_Data_13_data_length;
        private System.Windows.Forms.CheckBox ckLCP_Option_Data_13_callback_active;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnLCP_Option_Modify;
        private System.Windows.Forms.Button btnLCP_Option_Add;
        private System.Windows.Forms.Button btnLCP_Option_Del;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbIPCP_options;
        private System.Windows.Forms.ListView lvIPCP_options;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Panel pnlIPCP_options_SetDetail;
        private System.Windows.Forms.TabControl tabCtrIPCP_options;
        private System.Windows.Forms.TabPage pagIPCP_options_2;
        private System.Windows.Forms.ComboBox cbIPCP_Option_Data_2;
        private System.Windows.Forms.Label lbIPCP_Option_Data_2;
        private System.Windows.Forms.TabPage pagIPCP_options_3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbIPCP_Option_Data_3;
        private System.Windows.Forms.TextBox txIPCP_Option_Data_3;
        private System.Windows.Forms.TabPage pagIPCP_options_20;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbIPCP_Option_Data_20;
        private System.Windows.Forms.TextBox txIPCP_Option_Data_20;
        private System.Windows.Forms.TabPage pagIPCP_options_21;
        private System.Windows.Forms.RadioButton rbIPCP_Option_Data_21_True;
        private System.Windows.Forms.RadioButton rbIPCP_Option_Data_21_False;
        private System.Windows.Forms.Label lbIPCP_Option_Data_21;
        private System.Windows.Forms.TabPage pagIPCP_options_22;
        private System.Windows.Forms.RadioButton rbIPCP_Option_Data_22_True;
        private System.Windows.Forms.RadioButton rbIPCP_Option_Data_22_False;
        private System.Windows.Forms.Label lbIPCP_Option_Data_22;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lbIPCP_Option_Type;
        private System.Windows.Forms.ComboBox cbIPCP_Option_Type;
        private System.Windows.Forms.Label lbIPCP_Option_Length;
        private System.Windows.Forms.TextBox txIPCP_Option_Length;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button btnIPCP_options_Modify;
        private System.Windows.Forms.Button btnIPCP_options_Add;
        private System.Windows.Forms.Button btnIPCP_options_Del;
    }
}
