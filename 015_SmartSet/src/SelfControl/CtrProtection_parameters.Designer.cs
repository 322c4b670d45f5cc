namespace SmartSet.SelfControl
{
    partial class CtrProtection_parameters
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtp_from;
        private System.Windows.Forms.DateTimePicker dtp_to;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbprotection_parameters_element = new System.Windows.Forms.GroupBox();
            this.lvList = new System.Windows.Forms.ListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colprotection_type = new System.Windows.Forms.ColumnHeader();
            this.coltransaction_id = new System.Windows.Forms.ColumnHeader();
            this.coloriginator_system_title = new System.Windows.Forms.ColumnHeader();
            this.colrecipient_system_title = new System.Windows.Forms.ColumnHeader();
            this.colother_information = new System.Windows.Forms.ColumnHeader();
            this.colkey_info_type = new System.Windows.Forms.ColumnHeader();
            this.colkey_info_options = new System.Windows.Forms.ColumnHeader();
            this.pnlSetDetail = new System.Windows.Forms.Panel();
            this.tbPnl_OperateBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.tbPnl_Info = new System.Windows.Forms.TableLayoutPanel();
            this.cbidentified_key_info_options = new System.Windows.Forms.ComboBox();
            this.cbkey_info_type = new System.Windows.Forms.ComboBox();
            this.txrecipient_system_title = new System.Windows.Forms.TextBox();
            this.txtransaction_id = new System.Windows.Forms.TextBox();
            this.cbprotection_type = new System.Windows.Forms.ComboBox();
            this.txother_information = new System.Windows.Forms.TextBox();
            this.lbkey_info_type = new System.Windows.Forms.Label();
            this.lbother_information = new System.Windows.Forms.Label();
            this.lbidentified_key_info_options = new System.Windows.Forms.Label();
            this.lbrecipient_system_title = new System.Windows.Forms.Label();
            this.txoriginator_system_title = new System.Windows.Forms.TextBox();
            this.lboriginator_system_title = new System.Windows.Forms.Label();
            this.lbtransaction_id = new System.Windows.Forms.Label();
            this.lbprotection_type = new System.Windows.Forms.Label();
            this.gbprotection_parameters_element.SuspendLayout();
            this.pnlSetDetail.SuspendLayout();
            this.tbPnl_OperateBtn.SuspendLayout();
            this.tbPnl_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbprotection_parameters_element
            // 
            this.gbprotection_parameters_element.Controls.Add(this.lvList);
            this.gbprotection_parameters_element.Controls.Add(this.pnlSetDetail);
            this.gbprotection_parameters_element.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbprotection_parameters_element.Location = new System.Drawing.Point(0, 0);
            this.gbprotection_parameters_element.Name = "gbprotection_parameters_element";
            this.gbprotection_parameters_element.Size = new System.Drawing.Size(600, 500);
            this.gbprotection_parameters_element.TabIndex = 16;
            this.gbprotection_parameters_element.TabStop = false;
            this.gbprotection_parameters_element.Text = "protection_parameters_element List";
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colprotection_type,
            this.coltransaction_id,
            this.coloriginator_system_title,
            this.colrecipient_system_title,
            this.colother_information,
            this.colkey_info_type,
            this.colkey_info_options});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.Location = new System.Drawing.Point(3, 17);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(594, 324);
            this.lvList.TabIndex = 6;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            this.colNo.Text = "No.";
            this.colNo.Width = 32;
            // 
            // colprotection_type
            // 
            this.colprotection_type.Text = "protection_type";
            this.colprotection_type.Width = 117;
            // 
            // coltransaction_id
            // 
            this.coltransaction_id.Text = "transaction_id";
            this.coltransaction_id.Width = 122;
            // 
            // coloriginator_system_title
            // 
            this.coloriginator_system_title.Text = "originator_system_title";
            this.coloriginator_system_title.Width = 156;
            // 
            // colrecipient_system_title
            // 
            this.colrecipient_system_title.Text = "recipient_system_title";
            this.colrecipient_system_title.Width = 153;
            // 
            // colother_information
            // 
            this.colother_information.Text = "other_information";
            this.colother_information.Width = 120;
            // 
            // colkey_info_type
            // 
            this.colkey_info_type.Text = "key_info_type";
            this.colkey_info_type.Width = 120;
            // 
            // colkey_info_options
            // 
            this.colkey_info_options.Text = "key_info_options";
            this.colkey_info_options.Width = 120;
            // 
            // pnlSetDetail
            // 
            this.pnlSetDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetDetail.Controls.Add(this.tbPnl_OperateBtn);
            this.pnlSetDetail.Controls.Add(this.tbPnl_Info);
            this.pnlSetDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSetDetail.Location = new System.Drawing.Point(3, 341);
            this.pnlSetDetail.Name = "pnlSetDetail";
            this.pnlSetDetail.Size = new System.Drawing.Size(594, 156);
            this.pnlSetDetail.TabIndex = 5;
            // 
            // tbPnl_OperateBtn
            // 
            this.tbPnl_OperateBtn.ColumnCount = 3;
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.Controls.Add(this.btnDel, 2, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnAdd, 0, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnModify, 1, 0);
            this.tbPnl_OperateBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPnl_OperateBtn.Location = new System.Drawing.Point(0, 124);
            this.tbPnl_OperateBtn.Name = "tbPnl_OperateBtn";
            this.tbPnl_OperateBtn.RowCount = 1;
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPnl_OperateBtn.Size = new System.Drawing.Size(592, 30);
            this.tbPnl_OperateBtn.TabIndex = 103;
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.Location = new System.Drawing.Point(424, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(138, 30);
            this.btnDel.TabIndex = 88;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(30, 0);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(137, 30);
            this.btnAdd.TabIndex = 87;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnModify.Location = new System.Drawing.Point(227, 0);
            this.btnModify.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(137, 30);
            this.btnModify.TabIndex = 86;
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // tbPnl_Info
            // 
            this.tbPnl_Info.ColumnCount = 4;
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.Controls.Add(this.cbidentified_key_info_options, 1, 4);
            this.tbPnl_Info.Controls.Add(this.cbkey_info_type, 1, 3);
            this.tbPnl_Info.Controls.Add(this.txrecipient_system_title, 1, 2);
            this.tbPnl_Info.Controls.Add(this.txtransaction_id, 1, 1);
            this.tbPnl_Info.Controls.Add(this.cbprotection_type, 1, 0);
            this.tbPnl_Info.Controls.Add(this.txother_information, 3, 2);
            this.tbPnl_Info.Controls.Add(this.lbkey_info_type, 0, 3);
            this.tbPnl_Info.Controls.Add(this.lbother_information, 2, 2);
            this.tbPnl_Info.Controls.Add(this.lbidentified_key_info_options, 0, 4);
            this.tbPnl_Info.Controls.Add(this.lbrecipient_system_title, 0, 2);
            this.tbPnl_Info.Controls.Add(this.txoriginator_system_title, 3, 1);
            this.tbPnl_Info.Controls.Add(this.lboriginator_system_title, 2, 1);
            this.tbPnl_Info.Controls.Add(this.lbtransaction_id, 0, 1);
            this.tbPnl_Info.Controls.Add(this.lbprotection_type, 0, 0);
            this.tbPnl_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPnl_Info.Location = new System.Drawing.Point(0, 0);
            this.tbPnl_Info.Name = "tbPnl_Info";
            this.tbPnl_Info.RowCount = 5;
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.Size = new System.Drawing.Size(592, 124);
            this.tbPnl_Info.TabIndex = 102;
            // 
            // cbidentified_key_info_options
            // 
            this.tbPnl_Info.SetColumnSpan(this.cbidentified_key_info_options, 3);
            this.cbidentified_key_info_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbidentified_key_info_options.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbidentified_key_info_options.FormattingEnabled = true;
            this.cbidentified_key_info_options.Items.AddRange(new object[] {
            "(0) global_unicast_encryption_key",
            "(1) global_broadcast_encryption_key"});
            this.cbidentified_key_info_options.Location = new System.Drawing.Point(178, 101);
            this.cbidentified_key_info_options.Name = "cbidentified_key_info_options";
            this.cbidentified_key_info_options.Size = new System.Drawing.Size(411, 20);
            this.cbidentified_key_info_options.TabIndex = 124;
            // 
            // cbkey_info_type
            // 
            this.tbPnl_Info.SetColumnSpan(this.cbkey_info_type, 3);
            this.cbkey_info_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbkey_info_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkey_info_type.FormattingEnabled = true;
            this.cbkey_info_type.Items.AddRange(new object[] {
            "(0) identified_key"});
            this.cbkey_info_type.Location = new System.Drawing.Point(178, 77);
            this.cbkey_info_type.Name = "cbkey_info_type";
            this.cbkey_info_type.Size = new System.Drawing.Size(411, 20);
            this.cbkey_info_type.TabIndex = 123;
            // 
            // txrecipient_system_title
            // 
            this.txrecipient_system_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txrecipient_system_title.Location = new System.Drawing.Point(178, 51);
            this.txrecipient_system_title.Name = "txrecipient_system_title";
            this.txrecipient_system_title.Size = new System.Drawing.Size(125, 21);
            this.txrecipient_system_title.TabIndex = 122;
            // 
            // txtransaction_id
            // 
            this.txtransaction_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtransaction_id.Location = new System.Drawing.Point(178, 27);
            this.txtransaction_id.Name = "txtransaction_id";
            this.txtransaction_id.Size = new System.Drawing.Size(125, 21);
            this.txtransaction_id.TabIndex = 121;
            // 
            // cbprotection_type
            // 
            this.tbPnl_Info.SetColumnSpan(this.cbprotection_type, 3);
            this.cbprotection_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbprotection_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbprotection_type.FormattingEnabled = true;
            this.cbprotection_type.Items.AddRange(new object[] {
            "(0) authentication",
            "(1) encryption",
            "(2) authentication and encryption",
            "(3) digital signature"});
            this.cbprotection_type.Location = new System.Drawing.Point(178, 3);
            this.cbprotection_type.Name = "cbprotection_type";
            this.cbprotection_type.Size = new System.Drawing.Size(411, 20);
            this.cbprotection_type.TabIndex = 120;
            // 
            // txother_information
            // 
            this.txother_information.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txother_information.Location = new System.Drawing.Point(464, 51);
            this.txother_information.Name = "txother_information";
            this.txother_information.Size = new System.Drawing.Size(125, 21);
            this.txother_information.TabIndex = 117;
            // 
            // lbkey_info_type
            // 
            this.lbkey_info_type.AutoSize = true;
            this.lbkey_info_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbkey_info_type.Location = new System.Drawing.Point(3, 74);
            this.lbkey_info_type.Name = "lbkey_info_type";
            this.lbkey_info_type.Size = new System.Drawing.Size(169, 24);
            this.lbkey_info_type.TabIndex = 115;
            this.lbkey_info_type.Text = "key_info_type";
            this.lbkey_info_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbother_information
            // 
            this.lbother_information.AutoSize = true;
            this.lbother_information.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbother_information.Location = new System.Drawing.Point(309, 48);
            this.lbother_information.Name = "lbother_information";
            this.lbother_information.Size = new System.Drawing.Size(149, 26);
            this.lbother_information.TabIndex = 112;
            this.lbother_information.Text = "other_information";
            this.lbother_information.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbidentified_key_info_options
            // 
            this.lbidentified_key_info_options.AutoSize = true;
            this.lbidentified_key_info_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbidentified_key_info_options.Location = new System.Drawing.Point(3, 98);
            this.lbidentified_key_info_options.Name = "lbidentified_key_info_options";
            this.lbidentified_key_info_options.Size = new System.Drawing.Size(169, 26);
            this.lbidentified_key_info_options.TabIndex = 111;
            this.lbidentified_key_info_options.Text = "identified_key_info_options";
            this.lbidentified_key_info_options.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbrecipient_system_title
            // 
            this.lbrecipient_system_title.AutoSize = true;
            this.lbrecipient_system_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbrecipient_system_title.Location = new System.Drawing.Point(3, 48);
            this.lbrecipient_system_title.Name = "lbrecipient_system_title";
            this.lbrecipient_system_title.Size = new System.Drawing.Size(169, 26);
            this.lbrecipient_system_title.TabIndex = 109;
            this.lbrecipient_system_title.Text = "recipient_system_title";
            this.lbrecipient_system_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txoriginator_system_title
            // 
            this.txoriginator_system_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txoriginator_system_title.Location = new System.Drawing.Point(464, 27);
            this.txoriginator_system_title.Name = "txoriginator_system_title";
            this.txoriginator_system_title.Size = new System.Drawing.Size(125, 21);
            this.txoriginator_system_title.TabIndex = 108;
            // 
            // lboriginator_system_title
            // 
            this.lboriginator_system_title.AutoSize = true;
            this.lboriginator_system_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lboriginator_system_title.Location = new System.Drawing.Point(309, 24);
            this.lboriginator_system_title.Name = "lboriginator_system_title";
            this.lboriginator_system_title.Size = new System.Drawing.Size(149, 24);
            this.lboriginator_system_title.TabIndex = 103;
            this.lboriginator_system_title.Text = "originator_system_title";
            this.lboriginator_system_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbtransaction_id
            // 
            this.lbtransaction_id.AutoSize = true;
            this.lbtransaction_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbtransaction_id.Location = new System.Drawing.Point(3, 24);
            this.lbtransaction_id.Name = "lbtransaction_id";
            this.lbtransaction_id.Size = new System.Drawing.Size(169, 24);
            this.lbtransaction_id.TabIndex = 101;
            this.lbtransaction_id.Text = "transaction_id";
            this.lbtransaction_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbprotection_type
            // 
            this.lbprotection_type.AutoSize = true;
            this.lbprotection_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbprotection_type.Location = new System.Drawing.Point(3, 0);
            this.lbprotection_type.Name = "lbprotection_type";
            this.lbprotection_type.Size = new System.Drawing.Size(169, 24);
            this.lbprotection_type.TabIndex = 94;
            this.lbprotection_type.Text = "protection_type";
            this.lbprotection_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CtrProtection_parameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbprotection_parameters_element);
            this.Name = "CtrProtection_parameters";
            this.Size = new System.Drawing.Size(600, 500);
            this.gbprotection_parameters_element.ResumeLayout(false);
            this.pnlSetDetail.ResumeLayout(false);
            this.tbPnl_OperateBtn.ResumeLayout(false);
            this.tbPnl_Info.ResumeLayout(false);
            this.tbPnl_Info.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbprotection_parameters_element;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.Panel pnlSetDetail;
        private System.Windows.Forms.TableLayoutPanel tbPnl_OperateBtn;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.TableLayoutPanel tbPnl_Info;
        private System.Windows.Forms.TextBox txother_information;
        private System.Windows.Forms.Label lbkey_info_type;
        private System.Windows.Forms.Label lbother_information;
        private System.Windows.Forms.Label lbidentified_key_info_options;
        private System.Windows.Forms.Label lbrecipient_system_title;
        private System.Windows.Forms.TextBox txoriginator_system_title;
        private System.Windows.Forms.Label lboriginator_system_title;
        private System.Windows.Forms.Label lbtransaction_id;
        private System.Windows.Forms.Label lbprotection_type;
        public System.Windows.Forms.ListView lvList;
        private System.Windows.Forms.ColumnHeader colprotection_type;
        private System.Windows.Forms.ColumnHeader coltransaction_id;
        private System.Windows.Forms.ColumnHeader coloriginator_system_title;
        private System.Windows.Forms.ColumnHeader colrecipient_system_title;
        private System.Windows.Forms.ColumnHeader colother_information;
        private System.Windows.Forms.ColumnHeader colkey_info_type;
        private System.Windows.Forms.ColumnHeader colkey_info_options;
        private System.Windows.Forms.ComboBox cbprotection_type;
        private System.Windows.Forms.TextBox txtransaction_id;
        private System.Windows.Forms.TextBox txrecipient_system_title;
        private System.Windows.Forms.ComboBox cbidentified_key_info_options;
        private System.Windows.Forms.ComboBox cbkey_info_type;
    }
}
