namespace SmartSet.Forms.ClassTemplate
{
    partial class ImageTransferDetailForm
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_ImageVerify = new System.Windows.Forms.Button();
            this.btn_ImageActivate = new System.Windows.Forms.Button();
            this.btn_ResumeTransfer = new System.Windows.Forms.Button();
            this.btn_Transfer = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.gbTransferParameters = new System.Windows.Forms.GroupBox();
            this.ckSetImageTransferEnabled = new System.Windows.Forms.CheckBox();
            this.lab_ImageIdentifier = new System.Windows.Forms.Label();
            this.ckImageVerify = new System.Windows.Forms.CheckBox();
            this.tb_ImageIdentifier = new System.Windows.Forms.TextBox();
            this.ck_ActivateImage = new System.Windows.Forms.CheckBox();
            this.ckCheckImageIdentifier = new System.Windows.Forms.CheckBox();
            this.gbImageIdentifier = new System.Windows.Forms.GroupBox();
            this.rbImageIdentifier_NoOctet = new System.Windows.Forms.RadioButton();
            this.rbImageIdentifier_AllNoOctet = new System.Windows.Forms.RadioButton();
            this.rbImageIdentifier_Original = new System.Windows.Forms.RadioButton();
            this.lab_Path = new System.Windows.Forms.Label();
            this.btnPathProfile = new System.Windows.Forms.Button();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.gb_Read = new System.Windows.Forms.GroupBox();
            this.btn_Read = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_ReadItem = new System.Windows.Forms.ComboBox();
            this.rtb_Value = new System.Windows.Forms.RichTextBox();
            this.lv_Value = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.gb_Set = new System.Windows.Forms.GroupBox();
            this.btn_Set = new System.Windows.Forms.Button();
            this.cb_SetValue = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_SetItem = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.gbTransferParameters.SuspendLayout();
            this.gbImageIdentifier.SuspendLayout();
            this.gb_Read.SuspendLayout();
            this.gb_Set.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_ImageVerify);
            this.panel1.Controls.Add(this.btn_ImageActivate);
            this.panel1.Controls.Add(this.btn_ResumeTransfer);
            this.panel1.Controls.Add(this.btn_Transfer);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 2;
            // 
            // btn_ImageVerify
            // 
            this.btn_ImageVerify.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ImageVerify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ImageVerify.Location = new System.Drawing.Point(52, 4);
            this.btn_ImageVerify.Name = "btn_ImageVerify";
            this.btn_ImageVerify.Size = new System.Drawing.Size(111, 38);
            this.btn_ImageVerify.TabIndex = 19;
            this.btn_ImageVerify.Tag = "1";
            this.btn_ImageVerify.Text = "Image verify";
            this.btn_ImageVerify.UseVisualStyleBackColor = true;
            this.btn_ImageVerify.Visible = false;
            this.btn_ImageVerify.Click += new System.EventHandler(this.btn_ImageVerify_Click);
            // 
            // btn_ImageActivate
            // 
            this.btn_ImageActivate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ImageActivate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ImageActivate.Location = new System.Drawing.Point(169, 4);
            this.btn_ImageActivate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ImageActivate.Name = "btn_ImageActivate";
            this.btn_ImageActivate.Size = new System.Drawing.Size(111, 38);
            this.btn_ImageActivate.TabIndex = 18;
            this.btn_ImageActivate.Text = "Image activate";
            this.btn_ImageActivate.UseVisualStyleBackColor = true;
            this.btn_ImageActivate.Visible = false;
            this.btn_ImageActivate.Click += new System.EventHandler(this.btn_ImageActivate_Click);
            // 
            // btn_ResumeTransfer
            // 
            this.btn_ResumeTransfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ResumeTransfer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ResumeTransfer.Location = new System.Drawing.Point(288, 4);
            this.btn_ResumeTransfer.Name = "btn_ResumeTransfer";
            this.btn_ResumeTransfer.Size = new System.Drawing.Size(111, 38);
            this.btn_ResumeTransfer.TabIndex = 17;
            this.btn_ResumeTransfer.Tag = "1";
            this.btn_ResumeTransfer.Text = "Resume transfer";
            this.btn_ResumeTransfer.UseVisualStyleBackColor = true;
            this.btn_ResumeTransfer.Click += new System.EventHandler(this.btn_ResumeTransfer_Click);
            // 
            // btn_Transfer
            // 
            this.btn_Transfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Transfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Transfer.Location = new System.Drawing.Point(405, 4);
            this.btn_Transfer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Transfer.Name = "btn_Transfer";
            this.btn_Transfer.Size = new System.Drawing.Size(111, 38);
            this.btn_Transfer.TabIndex = 1;
            this.btn_Transfer.Text = "Transfer";
            this.btn_Transfer.UseVisualStyleBackColor = true;
            this.btn_Transfer.Click += new System.EventHandler(this.btn_Transfer_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 0;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // pnl_Body
            // 
            this.pnl_Body.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Body.Controls.Add(this.gbTransferParameters);
            this.pnl_Body.Controls.Add(this.gb_Read);
            this.pnl_Body.Controls.Add(this.gb_Set);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(0, 0);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(642, 485);
            this.pnl_Body.TabIndex = 3;
            // 
            // gbTransferParameters
            // 
            this.gbTransferParameters.Controls.Add(this.ckSetImageTransferEnabled);
            this.gbTransferParameters.Controls.Add(this.lab_ImageIdentifier);
            this.gbTransferParameters.Controls.Add(this.ckImageVerify);
            this.gbTransferParameters.Controls.Add(this.tb_ImageIdentifier);
            this.gbTransferParameters.Controls.Add(this.ck_ActivateImage);
            this.gbTransferParameters.Controls.Add(this.ckCheckImageIdentifier);
            this.gbTransferParameters.Controls.Add(this.gbImageIdentifier);
            this.gbTransferParameters.Controls.Add(this.lab_Path);
            this.gbTransferParameters.Controls.Add(this.btnPathProfile);
            this.gbTransferParameters.Controls.Add(this.tb_path);
            this.gbTransferParameters.Location = new System.Drawing.Point(25, 15);
            this.gbTransferParameters.Name = "gbTransferParameters";
            this.gbTransferParameters.Size = new System.Drawing.Size(588, 200);
            this.gbTransferParameters.TabIndex = 28;
            this.gbTransferParameters.TabStop = false;
            this.gbTransferParameters.Text = "Transfer Parameters";
            // 
            // ckSetImageTransferEnabled
            // 
            this.ckSetImageTransferEnabled.AutoSize = true;
            this.ckSetImageTransferEnabled.Checked = true;
            this.ckSetImageTransferEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSetImageTransferEnabled.Location = new System.Drawing.Point(9, 141);
            this.ckSetImageTransferEnabled.Name = "ckSetImageTransferEnabled";
            this.ckSetImageTransferEnabled.Size = new System.Drawing.Size(543, 20);
            this.ckSetImageTransferEnabled.TabIndex = 28;
            this.ckSetImageTransferEnabled.Text = "Set ImageTransferEnabled=True when ImageTransferEnabled=False before transfer block.";
            this.ckSetImageTransferEnabled.UseVisualStyleBackColor = true;
            // 
            // lab_ImageIdentifier
            // 
            this.lab_ImageIdentifier.AutoSize = true;
            this.lab_ImageIdentifier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ImageIdentifier.Location = new System.Drawing.Point(9, 32);
            this.lab_ImageIdentifier.Name = "lab_ImageIdentifier";
            this.lab_ImageIdentifier.Size = new System.Drawing.Size(172, 16);
            this.lab_ImageIdentifier.TabIndex = 19;
            this.lab_ImageIdentifier.Text = "Please enter image identifier";
            // 
            // ckImageVerify
            // 
            this.ckImageVerify.AutoSize = true;
            this.ckImageVerify.Location = new System.Drawing.Point(9, 171);
            this.ckImageVerify.Name = "ckImageVerify";
            this.ckImageVerify.Size = new System.Drawing.Size(186, 20);
            this.ckImageVerify.TabIndex = 27;
            this.ckImageVerify.Text = "Image Verify before Activate";
            this.ckImageVerify.UseVisualStyleBackColor = true;
            // 
            // tb_ImageIdentifier
            // 
            this.tb_ImageIdentifier.Location = new System.Drawing.Point(9, 55);
            this.tb_ImageIdentifier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_ImageIdentifier.Name = "tb_ImageIdentifier";
            this.tb_ImageIdentifier.Size = new System.Drawing.Size(403, 22);
            this.tb_ImageIdentifier.TabIndex = 20;
            // 
            // ck_ActivateImage
            // 
            this.ck_ActivateImage.AutoSize = true;
            this.ck_ActivateImage.Location = new System.Drawing.Point(223, 171);
            this.ck_ActivateImage.Name = "ck_ActivateImage";
            this.ck_ActivateImage.Size = new System.Drawing.Size(139, 20);
            this.ck_ActivateImage.TabIndex = 23;
            this.ck_ActivateImage.Text = "Activate image now";
            this.ck_ActivateImage.UseVisualStyleBackColor = true;
            // 
            // ckCheckImageIdentifier
            // 
            this.ckCheckImageIdentifier.AutoSize = true;
            this.ckCheckImageIdentifier.Checked = true;
            this.ckCheckImageIdentifier.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckCheckImageIdentifier.Location = new System.Drawing.Point(415, 55);
            this.ckCheckImageIdentifier.Name = "ckCheckImageIdentifier";
            this.ckCheckImageIdentifier.Size = new System.Drawing.Size(155, 20);
            this.ckCheckImageIdentifier.TabIndex = 26;
            this.ckCheckImageIdentifier.Text = "Check Image Identifier";
            this.ckCheckImageIdentifier.UseVisualStyleBackColor = true;
            // 
            // gbImageIdentifier
            // 
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_NoOctet);
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_AllNoOctet);
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_Original);
            this.gbImageIdentifier.Location = new System.Drawing.Point(184, 17);
            this.gbImageIdentifier.Name = "gbImageIdentifier";
            this.gbImageIdentifier.Size = new System.Drawing.Size(388, 33);
            this.gbImageIdentifier.TabIndex = 25;
            this.gbImageIdentifier.TabStop = false;
            // 
            // rbImageIdentifier_NoOctet
            // 
            this.rbImageIdentifier_NoOctet.AutoSize = true;
            this.rbImageIdentifier_NoOctet.Location = new System.Drawing.Point(244, 11);
            this.rbImageIdentifier_NoOctet.Name = "rbImageIdentifier_NoOctet";
            this.rbImageIdentifier_NoOctet.Size = new System.Drawing.Size(119, 20);
            this.rbImageIdentifier_NoOctet.TabIndex = 2;
            this.rbImageIdentifier_NoOctet.Text = "No Octet(part 2)";
            this.rbImageIdentifier_NoOctet.UseVisualStyleBackColor = true;
            // 
            // rbImageIdentifier_AllNoOctet
            // 
            this.rbImageIdentifier_AllNoOctet.AutoSize = true;
            this.rbImageIdentifier_AllNoOctet.Location = new System.Drawing.Point(113, 11);
            this.rbImageIdentifier_AllNoOctet.Name = "rbImageIdentifier_AllNoOctet";
            this.rbImageIdentifier_AllNoOctet.Size = new System.Drawing.Size(97, 20);
            this.rbImageIdentifier_AllNoOctet.TabIndex = 1;
            this.rbImageIdentifier_AllNoOctet.Text = "All No Octet";
            this.rbImageIdentifier_AllNoOctet.UseVisualStyleBackColor = true;
            // 
            // rbImageIdentifier_Original
            // 
            this.rbImageIdentifier_Original.AutoSize = true;
            this.rbImageIdentifier_Original.Checked = true;
            this.rbImageIdentifier_Original.Location = new System.Drawing.Point(9, 11);
            this.rbImageIdentifier_Original.Name = "rbImageIdentifier_Original";
            this.rbImageIdentifier_Original.Size = new System.Drawing.Size(70, 20);
            this.rbImageIdentifier_Original.TabIndex = 0;
            this.rbImageIdentifier_Original.TabStop = true;
            this.rbImageIdentifier_Original.Text = "Original";
            this.rbImageIdentifier_Original.UseVisualStyleBackColor = true;
            // 
            // lab_Path
            // 
            this.lab_Path.AutoSize = true;
            this.lab_Path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Path.Location = new System.Drawing.Point(9, 86);
            this.lab_Path.Name = "lab_Path";
            this.lab_Path.Size = new System.Drawing.Size(159, 16);
            this.lab_Path.TabIndex = 17;
            this.lab_Path.Text = "Please select firmware file";
            // 
            // btnPathProfile
            // 
            this.btnPathProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPathProfile.Location = new System.Drawing.Point(541, 106);
            this.btnPathProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPathProfile.Name = "btnPathProfile";
            this.btnPathProfile.Size = new System.Drawing.Size(27, 26);
            this.btnPathProfile.TabIndex = 16;
            this.btnPathProfile.Tag = "2";
            this.btnPathProfile.Text = "...";
            this.btnPathProfile.UseVisualStyleBackColor = true;
            this.btnPathProfile.Click += new System.EventHandler(this.btnPathProfile_Click);
            // 
            // tb_path
            // 
            this.tb_path.Location = new System.Drawing.Point(9, 108);
            this.tb_path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_path.Name = "tb_path";
            this.tb_path.ReadOnly = true;
            this.tb_path.Size = new System.Drawing.Size(524, 22);
            this.tb_path.TabIndex = 18;
            // 
            // gb_Read
            // 
            this.gb_Read.Controls.Add(this.btn_Read);
            this.gb_Read.Controls.Add(this.label5);
            this.gb_Read.Controls.Add(this.label4);
            this.gb_Read.Controls.Add(this.cb_ReadItem);
            this.gb_Read.Controls.Add(this.rtb_Value);
            this.gb_Read.Controls.Add(this.lv_Value);
            this.gb_Read.Location = new System.Drawing.Point(25, 304);
            this.gb_Read.Name = "gb_Read";
            this.gb_Read.Size = new System.Drawing.Size(588, 165);
            this.gb_Read.TabIndex = 22;
            this.gb_Read.TabStop = false;
            this.gb_Read.Text = "Image transfer read";
            // 
            // btn_Read
            // 
            this.btn_Read.Location = new System.Drawing.Point(506, 22);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(66, 27);
            this.btn_Read.TabIndex = 24;
            this.btn_Read.Text = "Read";
            this.btn_Read.UseVisualStyleBackColor = true;
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Read value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Read item";
            // 
            // cb_ReadItem
            // 
            this.cb_ReadItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ReadItem.FormattingEnabled = true;
            this.cb_ReadItem.Items.AddRange(new object[] {
            "Image first not transferred block number"});
            this.cb_ReadItem.Location = new System.Drawing.Point(92, 23);
            this.cb_ReadItem.Name = "cb_ReadItem";
            this.cb_ReadItem.Size = new System.Drawing.Size(398, 24);
            this.cb_ReadItem.TabIndex = 2;
            // 
            // rtb_Value
            // 
            this.rtb_Value.Location = new System.Drawing.Point(92, 59);
            this.rtb_Value.Name = "rtb_Value";
            this.rtb_Value.Size = new System.Drawing.Size(398, 93);
            this.rtb_Value.TabIndex = 5;
            this.rtb_Value.Text = "";
            // 
            // lv_Value
            // 
            this.lv_Value.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_Value.FullRowSelect = true;
            this.lv_Value.GridLines = true;
            this.lv_Value.Location = new System.Drawing.Point(92, 60);
            this.lv_Value.Name = "lv_Value";
            this.lv_Value.Size = new System.Drawing.Size(398, 93);
            this.lv_Value.TabIndex = 25;
            this.lv_Value.UseCompatibleStateImageBehavior = false;
            this.lv_Value.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Image size";
            this.columnHeader1.Width = 82;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Image identification";
            this.columnHeader2.Width = 168;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Image signature";
            this.columnHeader3.Width = 145;
            // 
            // gb_Set
            // 
            this.gb_Set.Controls.Add(this.btn_Set);
            this.gb_Set.Controls.Add(this.cb_SetValue);
            this.gb_Set.Controls.Add(this.label3);
            this.gb_Set.Controls.Add(this.label2);
            this.gb_Set.Controls.Add(this.cb_SetItem);
            this.gb_Set.Location = new System.Drawing.Point(25, 229);
            this.gb_Set.Name = "gb_Set";
            this.gb_Set.Size = new System.Drawing.Size(588, 61);
            this.gb_Set.TabIndex = 21;
            this.gb_Set.TabStop = false;
            this.gb_Set.Text = "Image transfer set";
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(506, 20);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(66, 27);
            this.btn_Set.TabIndex = 23;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // cb_SetValue
            // 
            this.cb_SetValue.FormattingEnabled = true;
            this.cb_SetValue.Location = new System.Drawing.Point(355, 21);
            this.cb_SetValue.Name = "cb_SetValue";
            this.cb_SetValue.Size = new System.Drawing.Size(134, 24);
            this.cb_SetValue.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(288, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Set value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Set item";
            // 
            // cb_SetItem
            // 
            this.cb_SetItem.FormattingEnabled = true;
            this.cb_SetItem.Location = new System.Drawing.Point(92, 21);
            this.cb_SetItem.Name = "cb_SetItem";
            this.cb_SetItem.Size = new System.Drawing.Size(153, 24);
            this.cb_SetItem.TabIndex = 0;
            this.cb_SetItem.SelectedIndexChanged += new System.EventHandler(this.cb_SetItem_SelectedIndexChanged);
            // 
            // ImageTransferDetailForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.pnl_Body);
            this.Controls.Add(this.panel1);
            this.Name = "ImageTransferDetailForm";
            this.Text = "Image transfer";
            this.Load += new System.EventHandler(this.ImageTransferDetailForm_Load);
            this.panel1.ResumeLayout(false);
            this.pnl_Body.ResumeLayout(false);
            this.gbTransferParameters.ResumeLayout(false);
            this.gbTransferParameters.PerformLayout();
            this.gbImageIdentifier.ResumeLayout(false);
            this.gbImageIdentifier.PerformLayout();
            this.gb_Read.ResumeLayout(false);
            this.gb_Read.PerformLayout();
            this.gb_Set.ResumeLayout(false);
            this.gb_Set.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_SetItem;
        private System.Windows.Forms.ComboBox cb_SetValue;
        private System.Windows.Forms.Button btn_Read;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_ReadItem;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.TextBox tb_ImageIdentifier;
        protected System.Windows.Forms.Label lab_ImageIdentifier;
        protected System.Windows.Forms.Button btnPathProfile;
        protected System.Windows.Forms.TextBox tb_path;
        protected System.Windows.Forms.Label lab_Path;
        protected System.Windows.Forms.GroupBox gb_Read;
        protected System.Windows.Forms.GroupBox gb_Set;
        protected System.Windows.Forms.CheckBox ck_ActivateImage;
        protected System.Windows.Forms.Panel pnl_Body;
        protected System.Windows.Forms.RichTextBox rtb_Value;
        protected System.Windows.Forms.ListView lv_Value;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_ImageVerify;
        protected System.Windows.Forms.Button btn_ImageActivate;
        protected System.Windows.Forms.Button btn_Transfer;
        protected System.Windows.Forms.Button btn_ResumeTransfer;
        protected System.Windows.Forms.GroupBox gbImageIdentifier;
        protected System.Windows.Forms.RadioButton rbImageIdentifier_NoOctet;
        protected System.Windows.Forms.RadioButton rbImageIdentifier_AllNoOctet;
        protected System.Windows.Forms.RadioButton rbImageIdentifier_Original;
        private System.Windows.Forms.CheckBox ckCheckImageIdentifier;
        private System.Windows.Forms.GroupBox gbTransferParameters;
        private System.Windows.Forms.CheckBox ckSetImageTransferEnabled;
        protected System.Windows.Forms.CheckBox ckImageVerify;
    }
}
