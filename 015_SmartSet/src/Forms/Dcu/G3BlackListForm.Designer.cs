namespace SmartSet.Forms.Dcu
{
    partial class G3BlackListForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txgain_powerTxpower = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txgain_powerPregain = new System.Windows.Forms.TextBox();
            this.btnSetgain_power = new System.Windows.Forms.Button();
            this.btnReadgain_power = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSetlimit_list_type = new System.Windows.Forms.Button();
            this.btnReadlimit_list_type = new System.Windows.Forms.Button();
            this.cblimit_list_type = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lvBlacklist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnModify_black_list_NodeOption = new System.Windows.Forms.Button();
            this.cbblack_listNodeOption = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txblack_listNodeDeviceName = new System.Windows.Forms.TextBox();
            this.btnDel_black_list = new System.Windows.Forms.Button();
            this.btnModify_black_list = new System.Windows.Forms.Button();
            this.btnAdd_black_list = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnRead_black_list = new System.Windows.Forms.Button();
            this.btnSet_black_list = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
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
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Text = "G3 Black List";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 114);
            this.panel2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txgain_powerTxpower);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txgain_powerPregain);
            this.groupBox3.Controls.Add(this.btnSetgain_power);
            this.groupBox3.Controls.Add(this.btnReadgain_power);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 54);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(634, 54);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Gain Power";
            // 
            // txgain_powerTxpower
            // 
            this.txgain_powerTxpower.Location = new System.Drawing.Point(356, 22);
            this.txgain_powerTxpower.MaxLength = 2;
            this.txgain_powerTxpower.Name = "txgain_powerTxpower";
            this.txgain_powerTxpower.Size = new System.Drawing.Size(85, 22);
            this.txgain_powerTxpower.TabIndex = 102;
            this.txgain_powerTxpower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txgain_powerPregain_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(257, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 16);
            this.label5.TabIndex = 101;
            this.label5.Text = "tx_power(0-32)";
            // 
            // txgain_powerPregain
            // 
            this.txgain_powerPregain.Location = new System.Drawing.Point(138, 22);
            this.txgain_powerPregain.MaxLength = 2;
            this.txgain_powerPregain.Name = "txgain_powerPregain";
            this.txgain_powerPregain.Size = new System.Drawing.Size(85, 22);
            this.txgain_powerPregain.TabIndex = 99;
            this.txgain_powerPregain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txgain_powerPregain_KeyPress);
            // 
            // btnSetgain_power
            // 
            this.btnSetgain_power.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetgain_power.Location = new System.Drawing.Point(544, 18);
            this.btnSetgain_power.Name = "btnSetgain_power";
            this.btnSetgain_power.Size = new System.Drawing.Size(77, 30);
            this.btnSetgain_power.TabIndex = 98;
            this.btnSetgain_power.Text = "Set";
            this.btnSetgain_power.UseVisualStyleBackColor = true;
            this.btnSetgain_power.Click += new System.EventHandler(this.btnSetgain_power_Click);
            // 
            // btnReadgain_power
            // 
            this.btnReadgain_power.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadgain_power.Location = new System.Drawing.Point(463, 17);
            this.btnReadgain_power.Name = "btnReadgain_power";
            this.btnReadgain_power.Size = new System.Drawing.Size(75, 32);
            this.btnReadgain_power.TabIndex = 97;
            this.btnReadgain_power.Text = "Read";
            this.btnReadgain_power.UseVisualStyleBackColor = true;
            this.btnReadgain_power.Click += new System.EventHandler(this.btnReadgain_power_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.TabIndex = 95;
            this.label2.Text = "pre_gain(0-15)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSetlimit_list_type);
            this.groupBox2.Controls.Add(this.btnReadlimit_list_type);
            this.groupBox2.Controls.Add(this.cblimit_list_type);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(634, 54);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Limit List Type";
            // 
            // btnSetlimit_list_type
            // 
            this.btnSetlimit_list_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetlimit_list_type.Location = new System.Drawing.Point(541, 18);
            this.btnSetlimit_list_type.Name = "btnSetlimit_list_type";
            this.btnSetlimit_list_type.Size = new System.Drawing.Size(77, 30);
            this.btnSetlimit_list_type.TabIndex = 98;
            this.btnSetlimit_list_type.Text = "Set";
            this.btnSetlimit_list_type.UseVisualStyleBackColor = true;
            this.btnSetlimit_list_type.Click += new System.EventHandler(this.btnSetlimit_list_type_Click);
            // 
            // btnReadlimit_list_type
            // 
            this.btnReadlimit_list_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadlimit_list_type.Location = new System.Drawing.Point(460, 17);
            this.btnReadlimit_list_type.Name = "btnReadlimit_list_type";
            this.btnReadlimit_list_type.Size = new System.Drawing.Size(75, 32);
            this.btnReadlimit_list_type.TabIndex = 97;
            this.btnReadlimit_list_type.Text = "Read";
            this.btnReadlimit_list_type.UseVisualStyleBackColor = true;
            this.btnReadlimit_list_type.Click += new System.EventHandler(this.btnReadlimit_list_type_Click);
            // 
            // cblimit_list_type
            // 
            this.cblimit_list_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblimit_list_type.FormattingEnabled = true;
            this.cblimit_list_type.Items.AddRange(new object[] {
            "0:no list",
            "1:g3 white list",
            "2:g3 black list"});
            this.cblimit_list_type.Location = new System.Drawing.Point(138, 21);
            this.cblimit_list_type.Name = "cblimit_list_type";
            this.cblimit_list_type.Size = new System.Drawing.Size(121, 24);
            this.cblimit_list_type.TabIndex = 96;
            this.cblimit_list_type.SelectedIndexChanged += new System.EventHandler(this.cblimit_list_type_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 95;
            this.label1.Text = "Node Option";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 370);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "G3 Black List (Read Limit list type first.You can set if node option is 2:g3 black list)";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lvBlacklist);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(539, 349);
            this.panel3.TabIndex = 4;
            // 
            // lvBlacklist
            // 
            this.lvBlacklist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvBlacklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBlacklist.FullRowSelect = true;
            this.lvBlacklist.GridLines = true;
            this.lvBlacklist.Location = new System.Drawing.Point(0, 0);
            this.lvBlacklist.Name = "lvBlacklist";
            this.lvBlacklist.Size = new System.Drawing.Size(537, 266);
            this.lvBlacklist.TabIndex = 5;
            this.lvBlacklist.UseCompatibleStateImageBehavior = false;
            this.lvBlacklist.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Node Option";
            this.columnHeader2.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Node Device Name";
            this.columnHeader3.Width = 160;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnDelAll);
            this.panel4.Controls.Add(this.btnExport);
            this.panel4.Controls.Add(this.btnImport);
            this.panel4.Controls.Add(this.btnModify_black_list_NodeOption);
            this.panel4.Controls.Add(this.cbblack_listNodeOption);
            this.panel4.Controls.Add(this.label52);
            this.panel4.Controls.Add(this.txblack_listNodeDeviceName);
            this.panel4.Controls.Add(this.btnDel_black_list);
            this.panel4.Controls.Add(this.btnModify_black_list);
            this.panel4.Controls.Add(this.btnAdd_black_list);
            this.panel4.Controls.Add(this.label36);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 266);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(537, 81);
            this.panel4.TabIndex = 4;
            // 
            // btnDelAll
            // 
            this.btnDelAll.Location = new System.Drawing.Point(345, 40);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(55, 32);
            this.btnDelAll.TabIndex = 98;
            this.btnDelAll.Text = "DelAll";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(461, 40);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(55, 32);
            this.btnExport.TabIndex = 97;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(403, 40);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(55, 32);
            this.btnImport.TabIndex = 96;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnModify_black_list_NodeOption
            // 
            this.btnModify_black_list_NodeOption.Location = new System.Drawing.Point(16, 40);
            this.btnModify_black_list_NodeOption.Name = "btnModify_black_list_NodeOption";
            this.btnModify_black_list_NodeOption.Size = new System.Drawing.Size(135, 32);
            this.btnModify_black_list_NodeOption.TabIndex = 95;
            this.btnModify_black_list_NodeOption.Text = "Modify Node Option";
            this.btnModify_black_list_NodeOption.UseVisualStyleBackColor = true;
            this.btnModify_black_list_NodeOption.Click += new System.EventHandler(this.btnModify_black_list_NodeOption_Click);
            // 
            // cbblack_listNodeOption
            // 
            this.cbblack_listNodeOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbblack_listNodeOption.FormattingEnabled = true;
            this.cbblack_listNodeOption.Items.AddRange(new object[] {
            "1:add",
            "2:delete"});
            this.cbblack_listNodeOption.Location = new System.Drawing.Point(98, 9);
            this.cbblack_listNodeOption.Name = "cbblack_listNodeOption";
            this.cbblack_listNodeOption.Size = new System.Drawing.Size(133, 24);
            this.cbblack_listNodeOption.TabIndex = 94;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(11, 13);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 16);
            this.label52.TabIndex = 93;
            this.label52.Text = "Node Option";
            // 
            // txblack_listNodeDeviceName
            // 
            this.txblack_listNodeDeviceName.Location = new System.Drawing.Point(359, 9);
            this.txblack_listNodeDeviceName.MaxLength = 12;
            this.txblack_listNodeDeviceName.Name = "txblack_listNodeDeviceName";
            this.txblack_listNodeDeviceName.Size = new System.Drawing.Size(154, 22);
            this.txblack_listNodeDeviceName.TabIndex = 88;
            this.txblack_listNodeDeviceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txgain_powerPregain_KeyPress);
            // 
            // btnDel_black_list
            // 
            this.btnDel_black_list.Location = new System.Drawing.Point(287, 40);
            this.btnDel_black_list.Name = "btnDel_black_list";
            this.btnDel_black_list.Size = new System.Drawing.Size(55, 32);
            this.btnDel_black_list.TabIndex = 87;
            this.btnDel_black_list.Text = "Del";
            this.btnDel_black_list.UseVisualStyleBackColor = true;
            this.btnDel_black_list.Click += new System.EventHandler(this.btnDel_black_list_Click);
            // 
            // btnModify_black_list
            // 
            this.btnModify_black_list.Location = new System.Drawing.Point(229, 40);
            this.btnModify_black_list.Name = "btnModify_black_list";
            this.btnModify_black_list.Size = new System.Drawing.Size(55, 32);
            this.btnModify_black_list.TabIndex = 86;
            this.btnModify_black_list.Text = "Modify";
            this.btnModify_black_list.UseVisualStyleBackColor = true;
            this.btnModify_black_list.Click += new System.EventHandler(this.btnModify_black_list_Click);
            // 
            // btnAdd_black_list
            // 
            this.btnAdd_black_list.Location = new System.Drawing.Point(171, 40);
            this.btnAdd_black_list.Name = "btnAdd_black_list";
            this.btnAdd_black_list.Size = new System.Drawing.Size(55, 32);
            this.btnAdd_black_list.TabIndex = 85;
            this.btnAdd_black_list.Text = "Add";
            this.btnAdd_black_list.UseVisualStyleBackColor = true;
            this.btnAdd_black_list.Click += new System.EventHandler(this.btnAdd_black_list_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(237, 12);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(118, 16);
            this.label36.TabIndex = 84;
            this.label36.Text = "Node Device Name";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnRead_black_list);
            this.panel5.Controls.Add(this.btnSet_black_list);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(542, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(91, 349);
            this.panel5.TabIndex = 5;
            // 
            // btnRead_black_list
            // 
            this.btnRead_black_list.Location = new System.Drawing.Point(7, 45);
            this.btnRead_black_list.Name = "btnRead_black_list";
            this.btnRead_black_list.Size = new System.Drawing.Size(75, 32);
            this.btnRead_black_list.TabIndex = 93;
            this.btnRead_black_list.Text = "Read";
            this.btnRead_black_list.UseVisualStyleBackColor = true;
            this.btnRead_black_list.Click += new System.EventHandler(this.btnRead_black_list_Click);
            // 
            // btnSet_black_list
            // 
            this.btnSet_black_list.Location = new System.Drawing.Point(7, 83);
            this.btnSet_black_list.Name = "btnSet_black_list";
            this.btnSet_black_list.Size = new System.Drawing.Size(77, 30);
            this.btnSet_black_list.TabIndex = 92;
            this.btnSet_black_list.Text = "Set";
            this.btnSet_black_list.UseVisualStyleBackColor = true;
            this.btnSet_black_list.Click += new System.EventHandler(this.btnSet_black_list_Click);
            // 
            // G3BlackListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "G3BlackListForm";
            this.Text = "G3BlackListForm";
            this.Load += new System.EventHandler(this.G3BlackListForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView lvBlacklist;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cbblack_listNodeOption;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txblack_listNodeDeviceName;
        private System.Windows.Forms.Button btnDel_black_list;
        private System.Windows.Forms.Button btnModify_black_list;
        private System.Windows.Forms.Button btnAdd_black_list;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnRead_black_list;
        private System.Windows.Forms.Button btnSet_black_list;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txgain_powerTxpower;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txgain_powerPregain;
        private System.Windows.Forms.Button btnSetgain_power;
        private System.Windows.Forms.Button btnReadgain_power;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSetlimit_list_type;
        private System.Windows.Forms.Button btnReadlimit_list_type;
        private System.Windows.Forms.ComboBox cblimit_list_type;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnModify_black_list_NodeOption;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnDelAll;
    }
}
