namespace TorveLor
{
    partial class Main3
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main3));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpg_fileinfo = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_create = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_model = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ckb_Model = new System.Windows.Forms.CheckBox();
            this.ckb_Vendor = new System.Windows.Forms.CheckBox();
            this.tb_Vendor = new System.Windows.Forms.TextBox();
            this.ckb_SourceFile = new System.Windows.Forms.CheckBox();
            this.ckb_Description = new System.Windows.Forms.CheckBox();
            this.ckb_FileId = new System.Windows.Forms.CheckBox();
            this.ckb_ProductId = new System.Windows.Forms.CheckBox();
            this.tb_productId = new System.Windows.Forms.TextBox();
            this.tb_sourceFile = new System.Windows.Forms.TextBox();
            this.tb_Description = new System.Windows.Forms.TextBox();
            this.tb_fileId = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_maxPduSize = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_programType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tpg_CompatibilityScript = new System.Windows.Forms.TabPage();
            this.uc_firmwareVersion = new TorveLor.CompatibilityScriptControl();
            this.uc_meterPhaseType = new TorveLor.CompatibilityScriptControl();
            this.uc_meterpaymenttype = new TorveLor.CompatibilityScriptControl();
            this.uc_MeterModel = new TorveLor.CompatibilityScriptControl();
            this.uc_SPPAserialno = new TorveLor.CompatibilityScriptControl();
            this.uc_manufacturerserial = new TorveLor.CompatibilityScriptControl();
            this.uc_meterserialno = new TorveLor.CompatibilityScriptControl();
            this.uc_logicalno = new TorveLor.CompatibilityScriptControl();
            this.tpg_programScript = new System.Windows.Forms.TabPage();
            this.programScriptControl1 = new TorveLor.ProgramScriptControl();
            this.label18 = new System.Windows.Forms.Label();
            this.tpg_auditScript = new System.Windows.Forms.TabPage();
            this.auditSptControl1 = new TorveLor.AuditSptControl();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpg_fileinfo.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpg_CompatibilityScript.SuspendLayout();
            this.tpg_programScript.SuspendLayout();
            this.tpg_auditScript.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 673);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 17, 0);
            this.statusStrip1.Size = new System.Drawing.Size(757, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(47, 17);
            this.toolStripStatusLabel1.Text = "Welcome";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpg_fileinfo);
            this.tabControl1.Controls.Add(this.tpg_CompatibilityScript);
            this.tabControl1.Controls.Add(this.tpg_programScript);
            this.tabControl1.Controls.Add(this.tpg_auditScript);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(757, 624);
            this.tabControl1.TabIndex = 2;
            // 
            // tpg_fileinfo
            // 
            this.tpg_fileinfo.BackColor = System.Drawing.SystemColors.Control;
            this.tpg_fileinfo.Controls.Add(this.groupBox2);
            this.tpg_fileinfo.Controls.Add(this.groupBox1);
            this.tpg_fileinfo.Location = new System.Drawing.Point(4, 25);
            this.tpg_fileinfo.Name = "tpg_fileinfo";
            this.tpg_fileinfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpg_fileinfo.Size = new System.Drawing.Size(749, 595);
            this.tpg_fileinfo.TabIndex = 0;
            this.tpg_fileinfo.Text = "File Info";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_create);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cb_model);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.ckb_Model);
            this.groupBox2.Controls.Add(this.ckb_Vendor);
            this.groupBox2.Controls.Add(this.tb_Vendor);
            this.groupBox2.Controls.Add(this.ckb_SourceFile);
            this.groupBox2.Controls.Add(this.ckb_Description);
            this.groupBox2.Controls.Add(this.ckb_FileId);
            this.groupBox2.Controls.Add(this.ckb_ProductId);
            this.groupBox2.Controls.Add(this.tb_productId);
            this.groupBox2.Controls.Add(this.tb_sourceFile);
            this.groupBox2.Controls.Add(this.tb_Description);
            this.groupBox2.Controls.Add(this.tb_fileId);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(743, 526);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Info";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // btn_create
            // 
            this.btn_create.Location = new System.Drawing.Point(656, 250);
            this.btn_create.Name = "btn_create";
            this.btn_create.Size = new System.Drawing.Size(58, 23);
            this.btn_create.TabIndex = 38;
            this.btn_create.Text = "Create";
            this.btn_create.UseVisualStyleBackColor = true;
            this.btn_create.Click += new System.EventHandler(this.btn_create_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(137, 196);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 16);
            this.label6.TabIndex = 37;
            this.label6.Text = "Product ID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(140, 251);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 16);
            this.label5.TabIndex = 36;
            this.label5.Text = "ID";
            // 
            // cb_model
            // 
            this.cb_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_model.FormattingEnabled = true;
            this.cb_model.Items.AddRange(new object[] {
            "MPA34LT",
            "MPA33HT",
            "MPA34D"});
            this.cb_model.Location = new System.Drawing.Point(257, 125);
            this.cb_model.Name = "cb_model";
            this.cb_model.Size = new System.Drawing.Size(373, 24);
            this.cb_model.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(137, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 16);
            this.label3.TabIndex = 33;
            this.label3.Text = "Model";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(137, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "Vendor";
            // 
            // ckb_Model
            // 
            this.ckb_Model.Checked = true;
            this.ckb_Model.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Model.Enabled = false;
            this.ckb_Model.Location = new System.Drawing.Point(48, 125);
            this.ckb_Model.Name = "ckb_Model";
            this.ckb_Model.Size = new System.Drawing.Size(62, 20);
            this.ckb_Model.TabIndex = 31;
            this.ckb_Model.Text = "Model";
            this.ckb_Model.UseVisualStyleBackColor = true;
            this.ckb_Model.Visible = false;
            // 
            // ckb_Vendor
            // 
            this.ckb_Vendor.Checked = true;
            this.ckb_Vendor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Vendor.Enabled = false;
            this.ckb_Vendor.Location = new System.Drawing.Point(48, 68);
            this.ckb_Vendor.Name = "ckb_Vendor";
            this.ckb_Vendor.Size = new System.Drawing.Size(68, 20);
            this.ckb_Vendor.TabIndex = 29;
            this.ckb_Vendor.Text = "Vendor";
            this.ckb_Vendor.UseVisualStyleBackColor = true;
            this.ckb_Vendor.Visible = false;
            // 
            // tb_Vendor
            // 
            this.tb_Vendor.Location = new System.Drawing.Point(257, 66);
            this.tb_Vendor.Name = "tb_Vendor";
            this.tb_Vendor.Size = new System.Drawing.Size(373, 22);
            this.tb_Vendor.TabIndex = 28;
            this.tb_Vendor.Text = "CONTOSO METERING CO";
            // 
            // ckb_SourceFile
            // 
            this.ckb_SourceFile.AutoSize = true;
            this.ckb_SourceFile.Location = new System.Drawing.Point(140, 363);
            this.ckb_SourceFile.Name = "ckb_SourceFile";
            this.ckb_SourceFile.Size = new System.Drawing.Size(93, 20);
            this.ckb_SourceFile.TabIndex = 27;
            this.ckb_SourceFile.Text = "Source File";
            this.ckb_SourceFile.UseVisualStyleBackColor = true;
            // 
            // ckb_Description
            // 
            this.ckb_Description.AutoSize = true;
            this.ckb_Description.Location = new System.Drawing.Point(140, 305);
            this.ckb_Description.Name = "ckb_Description";
            this.ckb_Description.Size = new System.Drawing.Size(92, 20);
            this.ckb_Description.TabIndex = 26;
            this.ckb_Description.Text = "Description";
            this.ckb_Description.UseVisualStyleBackColor = true;
            // 
            // ckb_FileId
            // 
            this.ckb_FileId.AutoSize = true;
            this.ckb_FileId.Checked = true;
            this.ckb_FileId.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_FileId.Enabled = false;
            this.ckb_FileId.Location = new System.Drawing.Point(48, 250);
            this.ckb_FileId.Name = "ckb_FileId";
            this.ckb_FileId.Size = new System.Drawing.Size(39, 20);
            this.ckb_FileId.TabIndex = 25;
            this.ckb_FileId.Text = "ID";
            this.ckb_FileId.UseVisualStyleBackColor = true;
            this.ckb_FileId.Visible = false;
            // 
            // ckb_ProductId
            // 
            this.ckb_ProductId.AutoSize = true;
            this.ckb_ProductId.Checked = true;
            this.ckb_ProductId.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_ProductId.Location = new System.Drawing.Point(48, 195);
            this.ckb_ProductId.Name = "ckb_ProductId";
            this.ckb_ProductId.Size = new System.Drawing.Size(88, 20);
            this.ckb_ProductId.TabIndex = 24;
            this.ckb_ProductId.Text = "Product ID";
            this.ckb_ProductId.UseVisualStyleBackColor = true;
            this.ckb_ProductId.Visible = false;
            // 
            // tb_productId
            // 
            this.tb_productId.Location = new System.Drawing.Point(257, 195);
            this.tb_productId.Name = "tb_productId";
            this.tb_productId.Size = new System.Drawing.Size(373, 22);
            this.tb_productId.TabIndex = 13;
            this.tb_productId.Text = "13A0013";
            // 
            // tb_sourceFile
            // 
            this.tb_sourceFile.Location = new System.Drawing.Point(257, 361);
            this.tb_sourceFile.Name = "tb_sourceFile";
            this.tb_sourceFile.Size = new System.Drawing.Size(373, 22);
            this.tb_sourceFile.TabIndex = 23;
            // 
            // tb_Description
            // 
            this.tb_Description.Location = new System.Drawing.Point(257, 303);
            this.tb_Description.Name = "tb_Description";
            this.tb_Description.Size = new System.Drawing.Size(373, 22);
            this.tb_Description.TabIndex = 21;
            // 
            // tb_fileId
            // 
            this.tb_fileId.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tb_fileId.Location = new System.Drawing.Point(257, 251);
            this.tb_fileId.Name = "tb_fileId";
            this.tb_fileId.ReadOnly = true;
            this.tb_fileId.Size = new System.Drawing.Size(373, 22);
            this.tb_fileId.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_maxPduSize);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cb_programType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(743, 66);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Program";
            // 
            // tb_maxPduSize
            // 
            this.tb_maxPduSize.Location = new System.Drawing.Point(511, 21);
            this.tb_maxPduSize.Name = "tb_maxPduSize";
            this.tb_maxPduSize.ReadOnly = true;
            this.tb_maxPduSize.Size = new System.Drawing.Size(143, 22);
            this.tb_maxPduSize.TabIndex = 24;
            this.tb_maxPduSize.Text = "512";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(402, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "MaxPduSize";
            // 
            // cb_programType
            // 
            this.cb_programType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_programType.FormattingEnabled = true;
            this.cb_programType.Items.AddRange(new object[] {
            "Full",
            "Partial"});
            this.cb_programType.Location = new System.Drawing.Point(185, 19);
            this.cb_programType.Name = "cb_programType";
            this.cb_programType.Size = new System.Drawing.Size(143, 24);
            this.cb_programType.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "Program Type";
            // 
            // tpg_CompatibilityScript
            // 
            this.tpg_CompatibilityScript.AutoScroll = true;
            this.tpg_CompatibilityScript.BackColor = System.Drawing.SystemColors.Control;
            this.tpg_CompatibilityScript.Controls.Add(this.uc_firmwareVersion);
            this.tpg_CompatibilityScript.Controls.Add(this.uc_meterPhaseType);
            this.tpg_CompatibilityScript.Controls.Add(this.uc_meterpaymenttype);
            this.tpg_CompatibilityScript.Controls.Add(this.uc_MeterModel);
            this.tpg_CompatibilityScript.Controls.Add(this.uc_SPPAserialno);
            this.tpg_CompatibilityScript.Controls.Add(this.uc_manufacturerserial);
            this.tpg_CompatibilityScript.Controls.Add(this.uc_meterserialno);
            this.tpg_CompatibilityScript.Controls.Add(this.uc_logicalno);
            this.tpg_CompatibilityScript.Location = new System.Drawing.Point(4, 25);
            this.tpg_CompatibilityScript.Name = "tpg_CompatibilityScript";
            this.tpg_CompatibilityScript.Size = new System.Drawing.Size(749, 595);
            this.tpg_CompatibilityScript.TabIndex = 5;
            this.tpg_CompatibilityScript.Text = "Compatibility Script";
            // 
            // uc_firmwareVersion
            // 
            this.uc_firmwareVersion.CheckBoxChecked = false;
            this.uc_firmwareVersion.CosemPdu = null;
            this.uc_firmwareVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_firmwareVersion.Enabled = false;
            this.uc_firmwareVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_firmwareVersion.InputValidateType = BLL.TallenorXml.DataType.Unsigned;
            this.uc_firmwareVersion.IsCheckBoxReadOnly = false;
            this.uc_firmwareVersion.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_firmwareVersion.ListData")));
            this.uc_firmwareVersion.Location = new System.Drawing.Point(0, 420);
            this.uc_firmwareVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_firmwareVersion.MatchData = "MPA34LT";
            this.uc_firmwareVersion.MaxData = "";
            this.uc_firmwareVersion.MinData = "";
            this.uc_firmwareVersion.Name = "uc_firmwareVersion";
            this.uc_firmwareVersion.ParamCheckBoxName = "Firmware Version";
            this.uc_firmwareVersion.Size = new System.Drawing.Size(749, 40);
            this.uc_firmwareVersion.TabIndex = 7;
            this.uc_firmwareVersion.Visible = false;
            // 
            // uc_meterPhaseType
            // 
            this.uc_meterPhaseType.CheckBoxChecked = false;
            this.uc_meterPhaseType.CosemPdu = null;
            this.uc_meterPhaseType.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_meterPhaseType.Enabled = false;
            this.uc_meterPhaseType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_meterPhaseType.InputValidateType = BLL.TallenorXml.DataType.Unsigned;
            this.uc_meterPhaseType.IsCheckBoxReadOnly = false;
            this.uc_meterPhaseType.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_meterPhaseType.ListData")));
            this.uc_meterPhaseType.Location = new System.Drawing.Point(0, 380);
            this.uc_meterPhaseType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_meterPhaseType.MatchData = "MPA34LT";
            this.uc_meterPhaseType.MaxData = "";
            this.uc_meterPhaseType.MinData = "";
            this.uc_meterPhaseType.Name = "uc_meterPhaseType";
            this.uc_meterPhaseType.ParamCheckBoxName = "Meter Phase Type";
            this.uc_meterPhaseType.Size = new System.Drawing.Size(749, 40);
            this.uc_meterPhaseType.TabIndex = 6;
            this.uc_meterPhaseType.Visible = false;
            // 
            // uc_meterpaymenttype
            // 
            this.uc_meterpaymenttype.CheckBoxChecked = false;
            this.uc_meterpaymenttype.CosemPdu = null;
            this.uc_meterpaymenttype.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_meterpaymenttype.Enabled = false;
            this.uc_meterpaymenttype.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_meterpaymenttype.InputValidateType = BLL.TallenorXml.DataType.Unsigned;
            this.uc_meterpaymenttype.IsCheckBoxReadOnly = false;
            this.uc_meterpaymenttype.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_meterpaymenttype.ListData")));
            this.uc_meterpaymenttype.Location = new System.Drawing.Point(0, 340);
            this.uc_meterpaymenttype.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_meterpaymenttype.MatchData = "MPA34LT";
            this.uc_meterpaymenttype.MaxData = "";
            this.uc_meterpaymenttype.MinData = "";
            this.uc_meterpaymenttype.Name = "uc_meterpaymenttype";
            this.uc_meterpaymenttype.ParamCheckBoxName = "Meter Payment Type";
            this.uc_meterpaymenttype.Size = new System.Drawing.Size(749, 40);
            this.uc_meterpaymenttype.TabIndex = 5;
            this.uc_meterpaymenttype.Visible = false;
            // 
            // uc_MeterModel
            // 
            this.uc_MeterModel.CheckBoxChecked = true;
            this.uc_MeterModel.CosemPdu = null;
            this.uc_MeterModel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_MeterModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_MeterModel.InputValidateType = BLL.TallenorXml.DataType.OctetString;
            this.uc_MeterModel.IsCheckBoxReadOnly = true;
            this.uc_MeterModel.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_MeterModel.ListData")));
            this.uc_MeterModel.Location = new System.Drawing.Point(0, 160);
            this.uc_MeterModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_MeterModel.MatchData = "MPA34LT";
            this.uc_MeterModel.MaxData = "";
            this.uc_MeterModel.MinData = "";
            this.uc_MeterModel.Name = "uc_MeterModel";
            this.uc_MeterModel.ParamCheckBoxName = "Meter Model";
            this.uc_MeterModel.Size = new System.Drawing.Size(749, 180);
            this.uc_MeterModel.TabIndex = 4;
            // 
            // uc_SPPAserialno
            // 
            this.uc_SPPAserialno.CheckBoxChecked = false;
            this.uc_SPPAserialno.CosemPdu = null;
            this.uc_SPPAserialno.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_SPPAserialno.Enabled = false;
            this.uc_SPPAserialno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_SPPAserialno.InputValidateType = BLL.TallenorXml.DataType.Unsigned;
            this.uc_SPPAserialno.IsCheckBoxReadOnly = false;
            this.uc_SPPAserialno.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_SPPAserialno.ListData")));
            this.uc_SPPAserialno.Location = new System.Drawing.Point(0, 120);
            this.uc_SPPAserialno.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_SPPAserialno.MatchData = "MPA34LT";
            this.uc_SPPAserialno.MaxData = "";
            this.uc_SPPAserialno.MinData = "";
            this.uc_SPPAserialno.Name = "uc_SPPAserialno";
            this.uc_SPPAserialno.ParamCheckBoxName = "SPPA serial number";
            this.uc_SPPAserialno.Size = new System.Drawing.Size(749, 40);
            this.uc_SPPAserialno.TabIndex = 3;
            this.uc_SPPAserialno.Visible = false;
            // 
            // uc_manufacturerserial
            // 
            this.uc_manufacturerserial.CheckBoxChecked = false;
            this.uc_manufacturerserial.CosemPdu = null;
            this.uc_manufacturerserial.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_manufacturerserial.Enabled = false;
            this.uc_manufacturerserial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_manufacturerserial.InputValidateType = BLL.TallenorXml.DataType.Unsigned;
            this.uc_manufacturerserial.IsCheckBoxReadOnly = false;
            this.uc_manufacturerserial.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_manufacturerserial.ListData")));
            this.uc_manufacturerserial.Location = new System.Drawing.Point(0, 80);
            this.uc_manufacturerserial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_manufacturerserial.MatchData = "MPA34LT";
            this.uc_manufacturerserial.MaxData = "";
            this.uc_manufacturerserial.MinData = "";
            this.uc_manufacturerserial.Name = "uc_manufacturerserial";
            this.uc_manufacturerserial.ParamCheckBoxName = "Manufacturer serial";
            this.uc_manufacturerserial.Size = new System.Drawing.Size(749, 40);
            this.uc_manufacturerserial.TabIndex = 2;
            this.uc_manufacturerserial.Visible = false;
            // 
            // uc_meterserialno
            // 
            this.uc_meterserialno.CheckBoxChecked = false;
            this.uc_meterserialno.CosemPdu = null;
            this.uc_meterserialno.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_meterserialno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_meterserialno.InputValidateType = BLL.TallenorXml.DataType.OctetString;
            this.uc_meterserialno.IsCheckBoxReadOnly = false;
            this.uc_meterserialno.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_meterserialno.ListData")));
            this.uc_meterserialno.Location = new System.Drawing.Point(0, 40);
            this.uc_meterserialno.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_meterserialno.MatchData = "MPA34LT";
            this.uc_meterserialno.MaxData = "";
            this.uc_meterserialno.MinData = "";
            this.uc_meterserialno.Name = "uc_meterserialno";
            this.uc_meterserialno.ParamCheckBoxName = "Meter Serial Number";
            this.uc_meterserialno.Size = new System.Drawing.Size(749, 40);
            this.uc_meterserialno.TabIndex = 1;
            // 
            // uc_logicalno
            // 
            this.uc_logicalno.CheckBoxChecked = false;
            this.uc_logicalno.CosemPdu = null;
            this.uc_logicalno.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_logicalno.Enabled = false;
            this.uc_logicalno.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_logicalno.InputValidateType = BLL.TallenorXml.DataType.Unsigned;
            this.uc_logicalno.IsCheckBoxReadOnly = false;
            this.uc_logicalno.ListData = ((System.Collections.Generic.List<string>)(resources.GetObject("uc_logicalno.ListData")));
            this.uc_logicalno.Location = new System.Drawing.Point(0, 0);
            this.uc_logicalno.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_logicalno.MatchData = "MPA34LT";
            this.uc_logicalno.MaxData = "";
            this.uc_logicalno.MinData = "";
            this.uc_logicalno.Name = "uc_logicalno";
            this.uc_logicalno.ParamCheckBoxName = "Logical Device Number";
            this.uc_logicalno.Size = new System.Drawing.Size(749, 40);
            this.uc_logicalno.TabIndex = 0;
            this.uc_logicalno.Visible = false;
            // 
            // tpg_programScript
            // 
            this.tpg_programScript.AutoScroll = true;
            this.tpg_programScript.BackColor = System.Drawing.SystemColors.Control;
            this.tpg_programScript.Controls.Add(this.programScriptControl1);
            this.tpg_programScript.Controls.Add(this.label18);
            this.tpg_programScript.Location = new System.Drawing.Point(4, 25);
            this.tpg_programScript.Name = "tpg_programScript";
            this.tpg_programScript.Size = new System.Drawing.Size(749, 595);
            this.tpg_programScript.TabIndex = 2;
            this.tpg_programScript.Text = "Program Script";
            // 
            // programScriptControl1
            // 
            this.programScriptControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programScriptControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.programScriptControl1.Location = new System.Drawing.Point(0, 0);
            this.programScriptControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.programScriptControl1.Name = "programScriptControl1";
            this.programScriptControl1.Size = new System.Drawing.Size(749, 595);
            this.programScriptControl1.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(-234, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 16);
            this.label18.TabIndex = 3;
            this.label18.Text = "Value";
            // 
            // tpg_auditScript
            // 
            this.tpg_auditScript.BackColor = System.Drawing.SystemColors.Control;
            this.tpg_auditScript.Controls.Add(this.auditSptControl1);
            this.tpg_auditScript.Location = new System.Drawing.Point(4, 25);
            this.tpg_auditScript.Name = "tpg_auditScript";
            this.tpg_auditScript.Size = new System.Drawing.Size(749, 595);
            this.tpg_auditScript.TabIndex = 3;
            this.tpg_auditScript.Text = "Audit Script";
            // 
            // auditSptControl1
            // 
            this.auditSptControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditSptControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.auditSptControl1.Location = new System.Drawing.Point(0, 0);
            this.auditSptControl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.auditSptControl1.Name = "auditSptControl1";
            this.auditSptControl1.Size = new System.Drawing.Size(749, 595);
            this.auditSptControl1.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(528, 6);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(103, 37);
            this.btn_Save.TabIndex = 3;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Location = new System.Drawing.Point(642, 6);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(103, 37);
            this.btn_Exit.TabIndex = 4;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btn_Save);
            this.panel5.Controls.Add(this.btn_Exit);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 624);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(757, 49);
            this.panel5.TabIndex = 7;
            // 
            // Main3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 695);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XmlConfigTool";
            this.Load += new System.EventHandler(this.Main3_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpg_fileinfo.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpg_CompatibilityScript.ResumeLayout(false);
            this.tpg_programScript.ResumeLayout(false);
            this.tpg_programScript.PerformLayout();
            this.tpg_auditScript.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpg_fileinfo;
        private System.Windows.Forms.TabPage tpg_programScript;
        private System.Windows.Forms.TabPage tpg_auditScript;
        private System.Windows.Forms.TextBox tb_sourceFile;
        private System.Windows.Forms.TextBox tb_Description;
        private System.Windows.Forms.TextBox tb_fileId;
        private System.Windows.Forms.TextBox tb_productId;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TabPage tpg_CompatibilityScript;
        private CompatibilityScriptControl uc_logicalno;
        private CompatibilityScriptControl uc_meterserialno;
        private CompatibilityScriptControl uc_manufacturerserial;
        private CompatibilityScriptControl uc_MeterModel;
        private CompatibilityScriptControl uc_SPPAserialno;
        private CompatibilityScriptControl uc_firmwareVersion;
        private CompatibilityScriptControl uc_meterPhaseType;
        private CompatibilityScriptControl uc_meterpaymenttype;
        private System.Windows.Forms.CheckBox ckb_ProductId;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_maxPduSize;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb_programType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckb_FileId;
        private System.Windows.Forms.CheckBox ckb_SourceFile;
        private System.Windows.Forms.CheckBox ckb_Description;
        private ProgramScriptControl programScriptControl1;
        private AuditSptControl auditSptControl1;
        private System.Windows.Forms.CheckBox ckb_Model;
        private System.Windows.Forms.CheckBox ckb_Vendor;
        private System.Windows.Forms.TextBox tb_Vendor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_model;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_create;
        private System.Windows.Forms.Label label6;
    }
}
