namespace SmartSet.Forms.ClassTemplate
{
    partial class AbeleTariffForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtariff_name_active = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lvActiveDGUnitCharges = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnActiveDGUnitChargesDel = new System.Windows.Forms.Button();
            this.btnActiveDGUnitChargesModify = new System.Windows.Forms.Button();
            this.btnActiveDGUnitChargesAdd = new System.Windows.Forms.Button();
            this.txActiveDGUnitChargesRange = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txActiveDGUnitChargesPrice = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvActiveMainsUnitCharges = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnActiveMainsUnitChargesDel = new System.Windows.Forms.Button();
            this.btnActiveMainsUnitChargesModify = new System.Windows.Forms.Button();
            this.btnActiveMainsUnitChargesAdd = new System.Windows.Forms.Button();
            this.txActiveMainsUnitChargesRange = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txActiveMainsUnitChargesPrice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvActivePenalty = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnActivePenaltyDel = new System.Windows.Forms.Button();
            this.btnActivePenaltyModify = new System.Windows.Forms.Button();
            this.btnActivePenaltyAdd = new System.Windows.Forms.Button();
            this.txActivePenaltyDaysCount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txActivePenaltyNegativeBalance = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txActiveDG_free_total = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txActiveMains_free_total = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cdt_ActiveFixed_charges_total_Deduction = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.label4 = new System.Windows.Forms.Label();
            this.txActiveFixed_charges_total = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbActiveChargeMode1kVAh = new System.Windows.Forms.RadioButton();
            this.rbActiveChargeMode0kWh = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txlogical_name = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pagPassive = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbTimeStatus = new System.Windows.Forms.RadioButton();
            this.cdt_PassiveActivateTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lvPassiveDGUnitCharges = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnPassiveDGUnitChargesDel = new System.Windows.Forms.Button();
            this.btnPassiveDGUnitChargesModify = new System.Windows.Forms.Button();
            this.btnPassiveDGUnitChargesAdd = new System.Windows.Forms.Button();
            this.txPassiveDGUnitChargesRange = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txPassiveDGUnitChargesPrice = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lvPassiveMainsUnitCharges = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnPassiveMainsUnitChargesDel = new System.Windows.Forms.Button();
            this.btnPassiveMainsUnitChargesModify = new System.Windows.Forms.Button();
            this.btnPassiveMainsUnitChargesAdd = new System.Windows.Forms.Button();
            this.txPassiveMainsUnitChargesRange = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txPassiveMainsUnitChargesPrice = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lvPassivePenalty = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnPassivePenaltyDel = new System.Windows.Forms.Button();
            this.btnPassivePenaltyModify = new System.Windows.Forms.Button();
            this.btnPassivePenaltyAdd = new System.Windows.Forms.Button();
            this.txPassivePenaltyDaysCount = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txPassivePenaltyNegativeBalance = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txPassiveDG_free_total = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txPassiveMains_free_total = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cdt_PassiveFixed_charges_total_Deduction = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.label25 = new System.Windows.Forms.Label();
            this.txPassiveFixed_charges_total = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rbPassiveChargeMode1kVAh = new System.Windows.Forms.RadioButton();
            this.rbPassiveChargeMode0kWh = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.txtariff_name_passive = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.pagKPay = new System.Windows.Forms.TabPage();
            this.panel14 = new System.Windows.Forms.Panel();
            this.cbKpayTariffName = new System.Windows.Forms.ComboBox();
            this.cdtKpay_PassiveActivateTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.label43 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lvKpayDGUnitCharges = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lvKpayMainsUnitCharges = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.lvKpayPenalty = new System.Windows.Forms.ListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.txKpayDG_free_total = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txKpayMains_free_total = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cdtKpayFixed_charges_total_Deduction = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.label40 = new System.Windows.Forms.Label();
            this.txKpayFixed_charges_total = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.rbKpayChargeMode1kVAh = new System.Windows.Forms.RadioButton();
            this.rbKpayChargeMode0kWh = new System.Windows.Forms.RadioButton();
            this.label42 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pagPassive.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pagKPay.SuspendLayout();
            this.panel14.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel18.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pagPassive);
            this.tabControl1.Controls.Add(this.pagKPay);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Controls.SetChildIndex(this.pagKPay, 0);
            this.tabControl1.Controls.SetChildIndex(this.pagPassive, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Text = "Abele Active Tariff";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.txtariff_name_active);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.txlogical_name);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 484);
            this.panel2.TabIndex = 3;
            // 
            // txtariff_name_active
            // 
            this.txtariff_name_active.Location = new System.Drawing.Point(131, 44);
            this.txtariff_name_active.Name = "txtariff_name_active";
            this.txtariff_name_active.Size = new System.Drawing.Size(471, 22);
            this.txtariff_name_active.TabIndex = 8;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(115, 16);
            this.label14.TabIndex = 7;
            this.label14.Text = "Active Tariff Name:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txActiveDG_free_total);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txActiveMains_free_total);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cdt_ActiveFixed_charges_total_Deduction);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txActiveFixed_charges_total);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(11, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(615, 404);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Active Tariff Parameter";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(65, 114);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 16);
            this.label13.TabIndex = 31;
            this.label13.Text = "Deduction:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lvActiveDGUnitCharges);
            this.groupBox4.Controls.Add(this.panel6);
            this.groupBox4.Location = new System.Drawing.Point(320, 208);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(274, 186);
            this.groupBox4.TabIndex = 30;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "DG Unit Charges";
            // 
            // lvActiveDGUnitCharges
            // 
            this.lvActiveDGUnitCharges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lvActiveDGUnitCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvActiveDGUnitCharges.FullRowSelect = true;
            this.lvActiveDGUnitCharges.GridLines = true;
            this.lvActiveDGUnitCharges.HideSelection = false;
            this.lvActiveDGUnitCharges.Location = new System.Drawing.Point(3, 23);
            this.lvActiveDGUnitCharges.Name = "lvActiveDGUnitCharges";
            this.lvActiveDGUnitCharges.Size = new System.Drawing.Size(268, 160);
            this.lvActiveDGUnitCharges.TabIndex = 48;
            this.lvActiveDGUnitCharges.UseCompatibleStateImageBehavior = false;
            this.lvActiveDGUnitCharges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Range";
            this.columnHeader5.Width = 118;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Price";
            this.columnHeader6.Width = 124;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnActiveDGUnitChargesDel);
            this.panel6.Controls.Add(this.btnActiveDGUnitChargesModify);
            this.panel6.Controls.Add(this.btnActiveDGUnitChargesAdd);
            this.panel6.Controls.Add(this.txActiveDGUnitChargesRange);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.txActiveDGUnitChargesPrice);
            this.panel6.Controls.Add(this.label12);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(268, 5);
            this.panel6.TabIndex = 0;
            this.panel6.Visible = false;
            // 
            // btnActiveDGUnitChargesDel
            // 
            this.btnActiveDGUnitChargesDel.Location = new System.Drawing.Point(165, 33);
            this.btnActiveDGUnitChargesDel.Name = "btnActiveDGUnitChargesDel";
            this.btnActiveDGUnitChargesDel.Size = new System.Drawing.Size(60, 25);
            this.btnActiveDGUnitChargesDel.TabIndex = 51;
            this.btnActiveDGUnitChargesDel.Text = "Del";
            this.btnActiveDGUnitChargesDel.UseVisualStyleBackColor = true;
            this.btnActiveDGUnitChargesDel.Click += new System.EventHandler(this.btnActiveDGUnitChargesDel_Click);
            // 
            // btnActiveDGUnitChargesModify
            // 
            this.btnActiveDGUnitChargesModify.Location = new System.Drawing.Point(98, 33);
            this.btnActiveDGUnitChargesModify.Name = "btnActiveDGUnitChargesModify";
            this.btnActiveDGUnitChargesModify.Size = new System.Drawing.Size(60, 25);
            this.btnActiveDGUnitChargesModify.TabIndex = 50;
            this.btnActiveDGUnitChargesModify.Text = "Modify";
            this.btnActiveDGUnitChargesModify.UseVisualStyleBackColor = true;
            this.btnActiveDGUnitChargesModify.Click += new System.EventHandler(this.btnActiveDGUnitChargesModify_Click);
            // 
            // btnActiveDGUnitChargesAdd
            // 
            this.btnActiveDGUnitChargesAdd.Location = new System.Drawing.Point(31, 33);
            this.btnActiveDGUnitChargesAdd.Name = "btnActiveDGUnitChargesAdd";
            this.btnActiveDGUnitChargesAdd.Size = new System.Drawing.Size(60, 25);
            this.btnActiveDGUnitChargesAdd.TabIndex = 49;
            this.btnActiveDGUnitChargesAdd.Text = "Add";
            this.btnActiveDGUnitChargesAdd.UseVisualStyleBackColor = true;
            this.btnActiveDGUnitChargesAdd.Click += new System.EventHandler(this.btnActiveDGUnitChargesAdd_Click);
            // 
            // txActiveDGUnitChargesRange
            // 
            this.txActiveDGUnitChargesRange.Location = new System.Drawing.Point(53, 5);
            this.txActiveDGUnitChargesRange.Name = "txActiveDGUnitChargesRange";
            this.txActiveDGUnitChargesRange.Size = new System.Drawing.Size(75, 22);
            this.txActiveDGUnitChargesRange.TabIndex = 31;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 16);
            this.label11.TabIndex = 30;
            this.label11.Text = "Range:";
            // 
            // txActiveDGUnitChargesPrice
            // 
            this.txActiveDGUnitChargesPrice.Location = new System.Drawing.Point(183, 5);
            this.txActiveDGUnitChargesPrice.Name = "txActiveDGUnitChargesPrice";
            this.txActiveDGUnitChargesPrice.Size = new System.Drawing.Size(75, 22);
            this.txActiveDGUnitChargesPrice.TabIndex = 29;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(138, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 16);
            this.label12.TabIndex = 28;
            this.label12.Text = "Price:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvActiveMainsUnitCharges);
            this.groupBox3.Controls.Add(this.panel5);
            this.groupBox3.Location = new System.Drawing.Point(18, 208);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(274, 186);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Mains Unit Charges";
            // 
            // lvActiveMainsUnitCharges
            // 
            this.lvActiveMainsUnitCharges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader4});
            this.lvActiveMainsUnitCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvActiveMainsUnitCharges.FullRowSelect = true;
            this.lvActiveMainsUnitCharges.GridLines = true;
            this.lvActiveMainsUnitCharges.HideSelection = false;
            this.lvActiveMainsUnitCharges.Location = new System.Drawing.Point(3, 23);
            this.lvActiveMainsUnitCharges.Name = "lvActiveMainsUnitCharges";
            this.lvActiveMainsUnitCharges.Size = new System.Drawing.Size(268, 160);
            this.lvActiveMainsUnitCharges.TabIndex = 48;
            this.lvActiveMainsUnitCharges.UseCompatibleStateImageBehavior = false;
            this.lvActiveMainsUnitCharges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Range";
            this.columnHeader2.Width = 118;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Price";
            this.columnHeader4.Width = 124;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnActiveMainsUnitChargesDel);
            this.panel5.Controls.Add(this.btnActiveMainsUnitChargesModify);
            this.panel5.Controls.Add(this.btnActiveMainsUnitChargesAdd);
            this.panel5.Controls.Add(this.txActiveMainsUnitChargesRange);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.txActiveMainsUnitChargesPrice);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(268, 5);
            this.panel5.TabIndex = 0;
            this.panel5.Visible = false;
            // 
            // btnActiveMainsUnitChargesDel
            // 
            this.btnActiveMainsUnitChargesDel.Location = new System.Drawing.Point(165, 33);
            this.btnActiveMainsUnitChargesDel.Name = "btnActiveMainsUnitChargesDel";
            this.btnActiveMainsUnitChargesDel.Size = new System.Drawing.Size(60, 25);
            this.btnActiveMainsUnitChargesDel.TabIndex = 51;
            this.btnActiveMainsUnitChargesDel.Text = "Del";
            this.btnActiveMainsUnitChargesDel.UseVisualStyleBackColor = true;
            this.btnActiveMainsUnitChargesDel.Click += new System.EventHandler(this.btnActiveMainsUnitChargesDel_Click);
            // 
            // btnActiveMainsUnitChargesModify
            // 
            this.btnActiveMainsUnitChargesModify.Location = new System.Drawing.Point(98, 33);
            this.btnActiveMainsUnitChargesModify.Name = "btnActiveMainsUnitChargesModify";
            this.btnActiveMainsUnitChargesModify.Size = new System.Drawing.Size(60, 25);
            this.btnActiveMainsUnitChargesModify.TabIndex = 50;
            this.btnActiveMainsUnitChargesModify.Text = "Modify";
            this.btnActiveMainsUnitChargesModify.UseVisualStyleBackColor = true;
            this.btnActiveMainsUnitChargesModify.Click += new System.EventHandler(this.btnActiveMainsUnitChargesModify_Click);
            // 
            // btnActiveMainsUnitChargesAdd
            // 
            this.btnActiveMainsUnitChargesAdd.Location = new System.Drawing.Point(31, 33);
            this.btnActiveMainsUnitChargesAdd.Name = "btnActiveMainsUnitChargesAdd";
            this.btnActiveMainsUnitChargesAdd.Size = new System.Drawing.Size(60, 25);
            this.btnActiveMainsUnitChargesAdd.TabIndex = 49;
            this.btnActiveMainsUnitChargesAdd.Text = "Add";
            this.btnActiveMainsUnitChargesAdd.UseVisualStyleBackColor = true;
            this.btnActiveMainsUnitChargesAdd.Click += new System.EventHandler(this.btnActiveMainsUnitChargesAdd_Click);
            // 
            // txActiveMainsUnitChargesRange
            // 
            this.txActiveMainsUnitChargesRange.Location = new System.Drawing.Point(53, 5);
            this.txActiveMainsUnitChargesRange.Name = "txActiveMainsUnitChargesRange";
            this.txActiveMainsUnitChargesRange.Size = new System.Drawing.Size(75, 22);
            this.txActiveMainsUnitChargesRange.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 16);
            this.label9.TabIndex = 30;
            this.label9.Text = "Range:";
            // 
            // txActiveMainsUnitChargesPrice
            // 
            this.txActiveMainsUnitChargesPrice.Location = new System.Drawing.Point(183, 5);
            this.txActiveMainsUnitChargesPrice.Name = "txActiveMainsUnitChargesPrice";
            this.txActiveMainsUnitChargesPrice.Size = new System.Drawing.Size(75, 22);
            this.txActiveMainsUnitChargesPrice.TabIndex = 29;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(138, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 16);
            this.label10.TabIndex = 28;
            this.label10.Text = "Price:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvActivePenalty);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Location = new System.Drawing.Point(320, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(274, 186);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Penalty";
            // 
            // lvActivePenalty
            // 
            this.lvActivePenalty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3});
            this.lvActivePenalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvActivePenalty.FullRowSelect = true;
            this.lvActivePenalty.GridLines = true;
            this.lvActivePenalty.HideSelection = false;
            this.lvActivePenalty.Location = new System.Drawing.Point(3, 23);
            this.lvActivePenalty.Name = "lvActivePenalty";
            this.lvActivePenalty.Size = new System.Drawing.Size(268, 160);
            this.lvActivePenalty.TabIndex = 48;
            this.lvActivePenalty.UseCompatibleStateImageBehavior = false;
            this.lvActivePenalty.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Days Count";
            this.columnHeader1.Width = 91;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Negative Balance";
            this.columnHeader3.Width = 149;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnActivePenaltyDel);
            this.panel4.Controls.Add(this.btnActivePenaltyModify);
            this.panel4.Controls.Add(this.btnActivePenaltyAdd);
            this.panel4.Controls.Add(this.txActivePenaltyDaysCount);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.txActivePenaltyNegativeBalance);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(268, 5);
            this.panel4.TabIndex = 0;
            this.panel4.Visible = false;
            // 
            // btnActivePenaltyDel
            // 
            this.btnActivePenaltyDel.Location = new System.Drawing.Point(168, 58);
            this.btnActivePenaltyDel.Name = "btnActivePenaltyDel";
            this.btnActivePenaltyDel.Size = new System.Drawing.Size(60, 25);
            this.btnActivePenaltyDel.TabIndex = 51;
            this.btnActivePenaltyDel.Text = "Del";
            this.btnActivePenaltyDel.UseVisualStyleBackColor = true;
            this.btnActivePenaltyDel.Click += new System.EventHandler(this.btnActivePenaltyDel_Click);
            // 
            // btnActivePenaltyModify
            // 
            this.btnActivePenaltyModify.Location = new System.Drawing.Point(101, 58);
            this.btnActivePenaltyModify.Name = "btnActivePenaltyModify";
            this.btnActivePenaltyModify.Size = new System.Drawing.Size(60, 25);
            this.btnActivePenaltyModify.TabIndex = 50;
            this.btnActivePenaltyModify.Text = "Modify";
            this.btnActivePenaltyModify.UseVisualStyleBackColor = true;
            this.btnActivePenaltyModify.Click += new System.EventHandler(this.btnActivePenaltyModify_Click);
            // 
            // btnActivePenaltyAdd
            // 
            this.btnActivePenaltyAdd.Location = new System.Drawing.Point(34, 58);
            this.btnActivePenaltyAdd.Name = "btnActivePenaltyAdd";
            this.btnActivePenaltyAdd.Size = new System.Drawing.Size(60, 25);
            this.btnActivePenaltyAdd.TabIndex = 49;
            this.btnActivePenaltyAdd.Text = "Add";
            this.btnActivePenaltyAdd.UseVisualStyleBackColor = true;
            this.btnActivePenaltyAdd.Click += new System.EventHandler(this.btnActivePenaltyAdd_Click);
            // 
            // txActivePenaltyDaysCount
            // 
            this.txActivePenaltyDaysCount.Location = new System.Drawing.Point(143, 5);
            this.txActivePenaltyDaysCount.Name = "txActivePenaltyDaysCount";
            this.txActivePenaltyDaysCount.Size = new System.Drawing.Size(88, 22);
            this.txActivePenaltyDaysCount.TabIndex = 31;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(61, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 30;
            this.label7.Text = "Days Count:";
            // 
            // txActivePenaltyNegativeBalance
            // 
            this.txActivePenaltyNegativeBalance.Location = new System.Drawing.Point(143, 32);
            this.txActivePenaltyNegativeBalance.Name = "txActivePenaltyNegativeBalance";
            this.txActivePenaltyNegativeBalance.Size = new System.Drawing.Size(88, 22);
            this.txActivePenaltyNegativeBalance.TabIndex = 29;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 28;
            this.label8.Text = "Negative Balance:";
            // 
            // txActiveDG_free_total
            // 
            this.txActiveDG_free_total.Location = new System.Drawing.Point(139, 175);
            this.txActiveDG_free_total.Name = "txActiveDG_free_total";
            this.txActiveDG_free_total.Size = new System.Drawing.Size(148, 22);
            this.txActiveDG_free_total.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "DG Free Total:";
            // 
            // txActiveMains_free_total
            // 
            this.txActiveMains_free_total.Location = new System.Drawing.Point(139, 145);
            this.txActiveMains_free_total.Name = "txActiveMains_free_total";
            this.txActiveMains_free_total.Size = new System.Drawing.Size(148, 22);
            this.txActiveMains_free_total.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 16);
            this.label5.TabIndex = 24;
            this.label5.Text = "Mains Free Total:";
            // 
            // cdt_ActiveFixed_charges_total_Deduction
            // 
            this.cdt_ActiveFixed_charges_total_Deduction.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_ActiveFixed_charges_total_Deduction.IsPersian = false;
            this.cdt_ActiveFixed_charges_total_Deduction.Location = new System.Drawing.Point(139, 92);
            this.cdt_ActiveFixed_charges_total_Deduction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_ActiveFixed_charges_total_Deduction.MaxDay = 31;
            this.cdt_ActiveFixed_charges_total_Deduction.Name = "cdt_ActiveFixed_charges_total_Deduction";
            this.cdt_ActiveFixed_charges_total_Deduction.ShowDay = false;
            this.cdt_ActiveFixed_charges_total_Deduction.ShowMonth = false;
            this.cdt_ActiveFixed_charges_total_Deduction.ShowWeek = false;
            this.cdt_ActiveFixed_charges_total_Deduction.ShowYear = false;
            this.cdt_ActiveFixed_charges_total_Deduction.Size = new System.Drawing.Size(103, 43);
            this.cdt_ActiveFixed_charges_total_Deduction.TabIndex = 23;
            this.cdt_ActiveFixed_charges_total_Deduction.YearCount = 20;
            this.cdt_ActiveFixed_charges_total_Deduction.YearStart = 2018;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Fixed Charges Total";
            // 
            // txActiveFixed_charges_total
            // 
            this.txActiveFixed_charges_total.Location = new System.Drawing.Point(139, 61);
            this.txActiveFixed_charges_total.Name = "txActiveFixed_charges_total";
            this.txActiveFixed_charges_total.Size = new System.Drawing.Size(148, 22);
            this.txActiveFixed_charges_total.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Fixed Charges Total:";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.rbActiveChargeMode1kVAh);
            this.panel3.Controls.Add(this.rbActiveChargeMode0kWh);
            this.panel3.Location = new System.Drawing.Point(139, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(148, 28);
            this.panel3.TabIndex = 7;
            // 
            // rbActiveChargeMode1kVAh
            // 
            this.rbActiveChargeMode1kVAh.AutoSize = true;
            this.rbActiveChargeMode1kVAh.Location = new System.Drawing.Point(75, 3);
            this.rbActiveChargeMode1kVAh.Name = "rbActiveChargeMode1kVAh";
            this.rbActiveChargeMode1kVAh.Size = new System.Drawing.Size(68, 20);
            this.rbActiveChargeMode1kVAh.TabIndex = 1;
            this.rbActiveChargeMode1kVAh.TabStop = true;
            this.rbActiveChargeMode1kVAh.Text = "1:kVAh";
            this.rbActiveChargeMode1kVAh.UseVisualStyleBackColor = true;
            // 
            // rbActiveChargeMode0kWh
            // 
            this.rbActiveChargeMode0kWh.AutoSize = true;
            this.rbActiveChargeMode0kWh.Location = new System.Drawing.Point(5, 3);
            this.rbActiveChargeMode0kWh.Name = "rbActiveChargeMode0kWh";
            this.rbActiveChargeMode0kWh.Size = new System.Drawing.Size(64, 20);
            this.rbActiveChargeMode0kWh.TabIndex = 0;
            this.rbActiveChargeMode0kWh.TabStop = true;
            this.rbActiveChargeMode0kWh.Text = "0:kWh";
            this.rbActiveChargeMode0kWh.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Charges Mode:";
            // 
            // txlogical_name
            // 
            this.txlogical_name.Location = new System.Drawing.Point(131, 16);
            this.txlogical_name.Name = "txlogical_name";
            this.txlogical_name.Size = new System.Drawing.Size(471, 22);
            this.txlogical_name.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Logical Name:";
            // 
            // pagPassive
            // 
            this.pagPassive.BackColor = System.Drawing.SystemColors.Control;
            this.pagPassive.Controls.Add(this.panel7);
            this.pagPassive.Location = new System.Drawing.Point(4, 25);
            this.pagPassive.Name = "pagPassive";
            this.pagPassive.Size = new System.Drawing.Size(642, 490);
            this.pagPassive.TabIndex = 1;
            this.pagPassive.Text = "Abele Passive Tariff";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbTimeStatus);
            this.panel7.Controls.Add(this.cdt_PassiveActivateTime);
            this.panel7.Controls.Add(this.label15);
            this.panel7.Controls.Add(this.groupBox5);
            this.panel7.Controls.Add(this.txtariff_name_passive);
            this.panel7.Controls.Add(this.label28);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(642, 490);
            this.panel7.TabIndex = 4;
            // 
            // rbTimeStatus
            // 
            this.rbTimeStatus.AutoSize = true;
            this.rbTimeStatus.Location = new System.Drawing.Point(485, 457);
            this.rbTimeStatus.Name = "rbTimeStatus";
            this.rbTimeStatus.Size = new System.Drawing.Size(128, 20);
            this.rbTimeStatus.TabIndex = 26;
            this.rbTimeStatus.TabStop = true;
            this.rbTimeStatus.Text = "Time Status:Valid";
            this.rbTimeStatus.UseVisualStyleBackColor = true;
            this.rbTimeStatus.CheckedChanged += new System.EventHandler(this.rbTimeStatus_CheckedChanged);
            // 
            // cdt_PassiveActivateTime
            // 
            this.cdt_PassiveActivateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cdt_PassiveActivateTime.Enabled = false;
            this.cdt_PassiveActivateTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_PassiveActivateTime.IsPersian = false;
            this.cdt_PassiveActivateTime.Location = new System.Drawing.Point(185, 446);
            this.cdt_PassiveActivateTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_PassiveActivateTime.MaxDay = 31;
            this.cdt_PassiveActivateTime.Name = "cdt_PassiveActivateTime";
            this.cdt_PassiveActivateTime.ShowDay = true;
            this.cdt_PassiveActivateTime.ShowMonth = true;
            this.cdt_PassiveActivateTime.ShowWeek = false;
            this.cdt_PassiveActivateTime.ShowYear = true;
            this.cdt_PassiveActivateTime.Size = new System.Drawing.Size(294, 42);
            this.cdt_PassiveActivateTime.TabIndex = 25;
            this.cdt_PassiveActivateTime.YearCount = 90;
            this.cdt_PassiveActivateTime.YearStart = 2010;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 459);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(168, 16);
            this.label15.TabIndex = 24;
            this.label15.Text = "Passive Tariff Activate Time:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Controls.Add(this.groupBox8);
            this.groupBox5.Controls.Add(this.txPassiveDG_free_total);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.txPassiveMains_free_total);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.cdt_PassiveFixed_charges_total_Deduction);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.txPassiveFixed_charges_total);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.panel11);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Location = new System.Drawing.Point(11, 39);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(615, 404);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Active Tariff Parameter";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(65, 114);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 16);
            this.label16.TabIndex = 31;
            this.label16.Text = "Deduction:";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lvPassiveDGUnitCharges);
            this.groupBox6.Controls.Add(this.panel8);
            this.groupBox6.Location = new System.Drawing.Point(320, 208);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(274, 186);
            this.groupBox6.TabIndex = 30;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "DG Unit Charges";
            // 
            // lvPassiveDGUnitCharges
            // 
            this.lvPassiveDGUnitCharges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
            this.lvPassiveDGUnitCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPassiveDGUnitCharges.FullRowSelect = true;
            this.lvPassiveDGUnitCharges.GridLines = true;
            this.lvPassiveDGUnitCharges.HideSelection = false;
            this.lvPassiveDGUnitCharges.Location = new System.Drawing.Point(3, 82);
            this.lvPassiveDGUnitCharges.Name = "lvPassiveDGUnitCharges";
            this.lvPassiveDGUnitCharges.Size = new System.Drawing.Size(268, 101);
            this.lvPassiveDGUnitCharges.TabIndex = 48;
            this.lvPassiveDGUnitCharges.UseCompatibleStateImageBehavior = false;
            this.lvPassiveDGUnitCharges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Range";
            this.columnHeader7.Width = 118;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Price";
            this.columnHeader8.Width = 124;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.btnPassiveDGUnitChargesDel);
            this.panel8.Controls.Add(this.btnPassiveDGUnitChargesModify);
            this.panel8.Controls.Add(this.btnPassiveDGUnitChargesAdd);
            this.panel8.Controls.Add(this.txPassiveDGUnitChargesRange);
            this.panel8.Controls.Add(this.label17);
            this.panel8.Controls.Add(this.txPassiveDGUnitChargesPrice);
            this.panel8.Controls.Add(this.label18);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 18);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(268, 64);
            this.panel8.TabIndex = 0;
            // 
            // btnPassiveDGUnitChargesDel
            // 
            this.btnPassiveDGUnitChargesDel.Location = new System.Drawing.Point(165, 33);
            this.btnPassiveDGUnitChargesDel.Name = "btnPassiveDGUnitChargesDel";
            this.btnPassiveDGUnitChargesDel.Size = new System.Drawing.Size(60, 25);
            this.btnPassiveDGUnitChargesDel.TabIndex = 51;
            this.btnPassiveDGUnitChargesDel.Text = "Del";
            this.btnPassiveDGUnitChargesDel.UseVisualStyleBackColor = true;
            this.btnPassiveDGUnitChargesDel.Click += new System.EventHandler(this.btnPassiveDGUnitChargesDel_Click);
            // 
            // btnPassiveDGUnitChargesModify
            // 
            this.btnPassiveDGUnitChargesModify.Location = new System.Drawing.Point(98, 33);
            this.btnPassiveDGUnitChargesModify.Name = "btnPassiveDGUnitChargesModify";
            this.btnPassiveDGUnitChargesModify.Size = new System.Drawing.Size(60, 25);
            this.btnPassiveDGUnitChargesModify.TabIndex = 50;
            this.btnPassiveDGUnitChargesModify.Text = "Modify";
            this.btnPassiveDGUnitChargesModify.UseVisualStyleBackColor = true;
            this.btnPassiveDGUnitChargesModify.Click += new System.EventHandler(this.btnPassiveDGUnitChargesModify_Click);
            // 
            // btnPassiveDGUnitChargesAdd
            // 
            this.btnPassiveDGUnitChargesAdd.Location = new System.Drawing.Point(31, 33);
            this.btnPassiveDGUnitChargesAdd.Name = "btnPassiveDGUnitChargesAdd";
            this.btnPassiveDGUnitChargesAdd.Size = new System.Drawing.Size(60, 25);
            this.btnPassiveDGUnitChargesAdd.TabIndex = 49;
            this.btnPassiveDGUnitChargesAdd.Text = "Add";
            this.btnPassiveDGUnitChargesAdd.UseVisualStyleBackColor = true;
            this.btnPassiveDGUnitChargesAdd.Click += new System.EventHandler(this.btnPassiveDGUnitChargesAdd_Click);
            // 
            // txPassiveDGUnitChargesRange
            // 
            this.txPassiveDGUnitChargesRange.Location = new System.Drawing.Point(53, 5);
            this.txPassiveDGUnitChargesRange.Name = "txPassiveDGUnitChargesRange";
            this.txPassiveDGUnitChargesRange.Size = new System.Drawing.Size(75, 22);
            this.txPassiveDGUnitChargesRange.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 16);
            this.label17.TabIndex = 30;
            this.label17.Text = "Range:";
            // 
            // txPassiveDGUnitChargesPrice
            // 
            this.txPassiveDGUnitChargesPrice.Location = new System.Drawing.Point(183, 5);
            this.txPassiveDGUnitChargesPrice.Name = "txPassiveDGUnitChargesPrice";
            this.txPassiveDGUnitChargesPrice.Size = new System.Drawing.Size(75, 22);
            this.txPassiveDGUnitChargesPrice.TabIndex = 29;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(138, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 16);
            this.label18.TabIndex = 28;
            this.label18.Text = "Price:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lvPassiveMainsUnitCharges);
            this.groupBox7.Controls.Add(this.panel9);
            this.groupBox7.Location = new System.Drawing.Point(18, 208);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(274, 186);
            this.groupBox7.TabIndex = 29;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Mains Unit Charges";
            // 
            // lvPassiveMainsUnitCharges
            // 
            this.lvPassiveMainsUnitCharges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10});
            this.lvPassiveMainsUnitCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPassiveMainsUnitCharges.FullRowSelect = true;
            this.lvPassiveMainsUnitCharges.GridLines = true;
            this.lvPassiveMainsUnitCharges.HideSelection = false;
            this.lvPassiveMainsUnitCharges.Location = new System.Drawing.Point(3, 82);
            this.lvPassiveMainsUnitCharges.Name = "lvPassiveMainsUnitCharges";
            this.lvPassiveMainsUnitCharges.Size = new System.Drawing.Size(268, 101);
            this.lvPassiveMainsUnitCharges.TabIndex = 48;
            this.lvPassiveMainsUnitCharges.UseCompatibleStateImageBehavior = false;
            this.lvPassiveMainsUnitCharges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Range";
            this.columnHeader9.Width = 118;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Price";
            this.columnHeader10.Width = 124;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.btnPassiveMainsUnitChargesDel);
            this.panel9.Controls.Add(this.btnPassiveMainsUnitChargesModify);
            this.panel9.Controls.Add(this.btnPassiveMainsUnitChargesAdd);
            this.panel9.Controls.Add(this.txPassiveMainsUnitChargesRange);
            this.panel9.Controls.Add(this.label19);
            this.panel9.Controls.Add(this.txPassiveMainsUnitChargesPrice);
            this.panel9.Controls.Add(this.label20);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 18);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(268, 64);
            this.panel9.TabIndex = 0;
            // 
            // btnPassiveMainsUnitChargesDel
            // 
            this.btnPassiveMainsUnitChargesDel.Location = new System.Drawing.Point(165, 33);
            this.btnPassiveMainsUnitChargesDel.Name = "btnPassiveMainsUnitChargesDel";
            this.btnPassiveMainsUnitChargesDel.Size = new System.Drawing.Size(60, 25);
            this.btnPassiveMainsUnitChargesDel.TabIndex = 51;
            this.btnPassiveMainsUnitChargesDel.Text = "Del";
            this.btnPassiveMainsUnitChargesDel.UseVisualStyleBackColor = true;
            this.btnPassiveMainsUnitChargesDel.Click += new System.EventHandler(this.btnPassiveMainsUnitChargesDel_Click);
            // 
            // btnPassiveMainsUnitChargesModify
            // 
            this.btnPassiveMainsUnitChargesModify.Location = new System.Drawing.Point(98, 33);
            this.btnPassiveMainsUnitChargesModify.Name = "btnPassiveMainsUnitChargesModify";
            this.btnPassiveMainsUnitChargesModify.Size = new System.Drawing.Size(60, 25);
            this.btnPassiveMainsUnitChargesModify.TabIndex = 50;
            this.btnPassiveMainsUnitChargesModify.Text = "Modify";
            this.btnPassiveMainsUnitChargesModify.UseVisualStyleBackColor = true;
            this.btnPassiveMainsUnitChargesModify.Click += new System.EventHandler(this.btnPassiveMainsUnitChargesModify_Click);
            // 
            // btnPassiveMainsUnitChargesAdd
            // 
            this.btnPassiveMainsUnitChargesAdd.Location = new System.Drawing.Point(31, 33);
            this.btnPassiveMainsUnitChargesAdd.Name = "btnPassiveMainsUnitChargesAdd";
            this.btnPassiveMainsUnitChargesAdd.Size = new System.Drawing.Size(60, 25);
            this.btnPassiveMainsUnitChargesAdd.TabIndex = 49;
            this.btnPassiveMainsUnitChargesAdd.Text = "Add";
            this.btnPassiveMainsUnitChargesAdd.UseVisualStyleBackColor = true;
            this.btnPassiveMainsUnitChargesAdd.Click += new System.EventHandler(this.btnPassiveMainsUnitChargesAdd_Click);
            // 
            // txPassiveMainsUnitChargesRange
            // 
            this.txPassiveMainsUnitChargesRange.Location = new System.Drawing.Point(53, 5);
            this.txPassiveMainsUnitChargesRange.Name = "txPassiveMainsUnitChargesRange";
            this.txPassiveMainsUnitChargesRange.Size = new System.Drawing.Size(75, 22);
            this.txPassiveMainsUnitChargesRange.TabIndex = 31;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(4, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 16);
            this.label19.TabIndex = 30;
            this.label19.Text = "Range:";
            // 
            // txPassiveMainsUnitChargesPrice
            // 
            this.txPassiveMainsUnitChargesPrice.Location = new System.Drawing.Point(183, 5);
            this.txPassiveMainsUnitChargesPrice.Name = "txPassiveMainsUnitChargesPrice";
            this.txPassiveMainsUnitChargesPrice.Size = new System.Drawing.Size(75, 22);
            this.txPassiveMainsUnitChargesPrice.TabIndex = 29;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(138, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 16);
            this.label20.TabIndex = 28;
            this.label20.Text = "Price:";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lvPassivePenalty);
            this.groupBox8.Controls.Add(this.panel10);
            this.groupBox8.Location = new System.Drawing.Point(320, 13);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(274, 186);
            this.groupBox8.TabIndex = 28;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Penalty";
            // 
            // lvPassivePenalty
            // 
            this.lvPassivePenalty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12});
            this.lvPassivePenalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPassivePenalty.FullRowSelect = true;
            this.lvPassivePenalty.GridLines = true;
            this.lvPassivePenalty.HideSelection = false;
            this.lvPassivePenalty.Location = new System.Drawing.Point(3, 106);
            this.lvPassivePenalty.Name = "lvPassivePenalty";
            this.lvPassivePenalty.Size = new System.Drawing.Size(268, 77);
            this.lvPassivePenalty.TabIndex = 48;
            this.lvPassivePenalty.UseCompatibleStateImageBehavior = false;
            this.lvPassivePenalty.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Days Count";
            this.columnHeader11.Width = 91;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Negative Balance";
            this.columnHeader12.Width = 149;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.btnPassivePenaltyDel);
            this.panel10.Controls.Add(this.btnPassivePenaltyModify);
            this.panel10.Controls.Add(this.btnPassivePenaltyAdd);
            this.panel10.Controls.Add(this.txPassivePenaltyDaysCount);
            this.panel10.Controls.Add(this.label21);
            this.panel10.Controls.Add(this.txPassivePenaltyNegativeBalance);
            this.panel10.Controls.Add(this.label22);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 18);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(268, 88);
            this.panel10.TabIndex = 0;
            // 
            // btnPassivePenaltyDel
            // 
            this.btnPassivePenaltyDel.Location = new System.Drawing.Point(168, 58);
            this.btnPassivePenaltyDel.Name = "btnPassivePenaltyDel";
            this.btnPassivePenaltyDel.Size = new System.Drawing.Size(60, 25);
            this.btnPassivePenaltyDel.TabIndex = 51;
            this.btnPassivePenaltyDel.Text = "Del";
            this.btnPassivePenaltyDel.UseVisualStyleBackColor = true;
            this.btnPassivePenaltyDel.Click += new System.EventHandler(this.btnPassivePenaltyDel_Click);
            // 
            // btnPassivePenaltyModify
            // 
            this.btnPassivePenaltyModify.Location = new System.Drawing.Point(101, 58);
            this.btnPassivePenaltyModify.Name = "btnPassivePenaltyModify";
            this.btnPassivePenaltyModify.Size = new System.Drawing.Size(60, 25);
            this.btnPassivePenaltyModify.TabIndex = 50;
            this.btnPassivePenaltyModify.Text = "Modify";
            this.btnPassivePenaltyModify.UseVisualStyleBackColor = true;
            this.btnPassivePenaltyModify.Click += new System.EventHandler(this.btnPassivePenaltyModify_Click);
            // 
            // btnPassivePenaltyAdd
            // 
            this.btnPassivePenaltyAdd.Location = new System.Drawing.Point(34, 58);
            this.btnPassivePenaltyAdd.Name = "btnPassivePenaltyAdd";
            this.btnPassivePenaltyAdd.Size = new System.Drawing.Size(60, 25);
            this.btnPassivePenaltyAdd.TabIndex = 49;
            this.btnPassivePenaltyAdd.Text = "Add";
            this.btnPassivePenaltyAdd.UseVisualStyleBackColor = true;
            this.btnPassivePenaltyAdd.Click += new System.EventHandler(this.btnPassivePenaltyAdd_Click);
            // 
            // txPassivePenaltyDaysCount
            // 
            this.txPassivePenaltyDaysCount.Location = new System.Drawing.Point(143, 5);
            this.txPassivePenaltyDaysCount.Name = "txPassivePenaltyDaysCount";
            this.txPassivePenaltyDaysCount.Size = new System.Drawing.Size(88, 22);
            this.txPassivePenaltyDaysCount.TabIndex = 31;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(61, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 16);
            this.label21.TabIndex = 30;
            this.label21.Text = "Days Count:";
            // 
            // txPassivePenaltyNegativeBalance
            // 
            this.txPassivePenaltyNegativeBalance.Location = new System.Drawing.Point(143, 32);
            this.txPassivePenaltyNegativeBalance.Name = "txPassivePenaltyNegativeBalance";
            this.txPassivePenaltyNegativeBalance.Size = new System.Drawing.Size(88, 22);
            this.txPassivePenaltyNegativeBalance.TabIndex = 29;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(29, 35);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(112, 16);
            this.label22.TabIndex = 28;
            this.label22.Text = "Negative Balance:";
            // 
            // txPassiveDG_free_total
            // 
            this.txPassiveDG_free_total.Location = new System.Drawing.Point(139, 174);
            this.txPassiveDG_free_total.Name = "txPassiveDG_free_total";
            this.txPassiveDG_free_total.Size = new System.Drawing.Size(148, 22);
            this.txPassiveDG_free_total.TabIndex = 27;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(43, 177);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(92, 16);
            this.label23.TabIndex = 26;
            this.label23.Text = "DG Free Total:";
            // 
            // txPassiveMains_free_total
            // 
            this.txPassiveMains_free_total.Location = new System.Drawing.Point(139, 144);
            this.txPassiveMains_free_total.Name = "txPassiveMains_free_total";
            this.txPassiveMains_free_total.Size = new System.Drawing.Size(148, 22);
            this.txPassiveMains_free_total.TabIndex = 25;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(27, 147);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(108, 16);
            this.label24.TabIndex = 24;
            this.label24.Text = "Mains Free Total:";
            // 
            // cdt_PassiveFixed_charges_total_Deduction
            // 
            this.cdt_PassiveFixed_charges_total_Deduction.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_PassiveFixed_charges_total_Deduction.IsPersian = false;
            this.cdt_PassiveFixed_charges_total_Deduction.Location = new System.Drawing.Point(139, 92);
            this.cdt_PassiveFixed_charges_total_Deduction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_PassiveFixed_charges_total_Deduction.MaxDay = 31;
            this.cdt_PassiveFixed_charges_total_Deduction.Name = "cdt_PassiveFixed_charges_total_Deduction";
            this.cdt_PassiveFixed_charges_total_Deduction.ShowDay = false;
            this.cdt_PassiveFixed_charges_total_Deduction.ShowMonth = false;
            this.cdt_PassiveFixed_charges_total_Deduction.ShowWeek = false;
            this.cdt_PassiveFixed_charges_total_Deduction.ShowYear = false;
            this.cdt_PassiveFixed_charges_total_Deduction.Size = new System.Drawing.Size(103, 43);
            this.cdt_PassiveFixed_charges_total_Deduction.TabIndex = 23;
            this.cdt_PassiveFixed_charges_total_Deduction.YearCount = 20;
            this.cdt_PassiveFixed_charges_total_Deduction.YearStart = 2018;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 96);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(123, 16);
            this.label25.TabIndex = 10;
            this.label25.Text = "Fixed Charges Total";
            // 
            // txPassiveFixed_charges_total
            // 
            this.txPassiveFixed_charges_total.Location = new System.Drawing.Point(139, 61);
            this.txPassiveFixed_charges_total.Name = "txPassiveFixed_charges_total";
            this.txPassiveFixed_charges_total.Size = new System.Drawing.Size(148, 22);
            this.txPassiveFixed_charges_total.TabIndex = 9;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 64);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(127, 16);
            this.label26.TabIndex = 8;
            this.label26.Text = "Fixed Charges Total:";
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.rbPassiveChargeMode1kVAh);
            this.panel11.Controls.Add(this.rbPassiveChargeMode0kWh);
            this.panel11.Location = new System.Drawing.Point(139, 24);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(148, 28);
            this.panel11.TabIndex = 7;
            // 
            // rbPassiveChargeMode1kVAh
            // 
            this.rbPassiveChargeMode1kVAh.AutoSize = true;
            this.rbPassiveChargeMode1kVAh.Location = new System.Drawing.Point(75, 3);
            this.rbPassiveChargeMode1kVAh.Name = "rbPassiveChargeMode1kVAh";
            this.rbPassiveChargeMode1kVAh.Size = new System.Drawing.Size(68, 20);
            this.rbPassiveChargeMode1kVAh.TabIndex = 1;
            this.rbPassiveChargeMode1kVAh.TabStop = true;
            this.rbPassiveChargeMode1kVAh.Text = "1:kVAh";
            this.rbPassiveChargeMode1kVAh.UseVisualStyleBackColor = true;
            // 
            // rbPassiveChargeMode0kWh
            // 
            this.rbPassiveChargeMode0kWh.AutoSize = true;
            this.rbPassiveChargeMode0kWh.Location = new System.Drawing.Point(5, 3);
            this.rbPassiveChargeMode0kWh.Name = "rbPassiveChargeMode0kWh";
            this.rbPassiveChargeMode0kWh.Size = new System.Drawing.Size(64, 20);
            this.rbPassiveChargeMode0kWh.TabIndex = 0;
            this.rbPassiveChargeMode0kWh.TabStop = true;
            this.rbPassiveChargeMode0kWh.Text = "0:kWh";
            this.rbPassiveChargeMode0kWh.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(39, 30);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(96, 16);
            this.label27.TabIndex = 6;
            this.label27.Text = "Charges Mode:";
            // 
            // txtariff_name_passive
            // 
            this.txtariff_name_passive.Location = new System.Drawing.Point(145, 11);
            this.txtariff_name_passive.Name = "txtariff_name_passive";
            this.txtariff_name_passive.Size = new System.Drawing.Size(457, 22);
            this.txtariff_name_passive.TabIndex = 5;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(18, 14);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(125, 16);
            this.label28.TabIndex = 4;
            this.label28.Text = "Passive Tariff Name:";
            // 
            // pagKPay
            // 
            this.pagKPay.AutoScroll = true;
            this.pagKPay.BackColor = System.Drawing.SystemColors.Control;
            this.pagKPay.Controls.Add(this.panel14);
            this.pagKPay.Controls.Add(this.panel13);
            this.pagKPay.Location = new System.Drawing.Point(4, 25);
            this.pagKPay.Name = "pagKPay";
            this.pagKPay.Size = new System.Drawing.Size(642, 490);
            this.pagKPay.TabIndex = 2;
            this.pagKPay.Text = "Tariff from K-PAY";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.cbKpayTariffName);
            this.panel14.Controls.Add(this.cdtKpay_PassiveActivateTime);
            this.panel14.Controls.Add(this.label43);
            this.panel14.Controls.Add(this.label30);
            this.panel14.Controls.Add(this.groupBox9);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(0, 5);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(642, 485);
            this.panel14.TabIndex = 4;
            // 
            // cbKpayTariffName
            // 
            this.cbKpayTariffName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKpayTariffName.FormattingEnabled = true;
            this.cbKpayTariffName.Location = new System.Drawing.Point(154, 10);
            this.cbKpayTariffName.Name = "cbKpayTariffName";
            this.cbKpayTariffName.Size = new System.Drawing.Size(447, 24);
            this.cbKpayTariffName.TabIndex = 28;
            this.cbKpayTariffName.SelectedIndexChanged += new System.EventHandler(this.cbKpayTariffName_SelectedIndexChanged);
            // 
            // cdtKpay_PassiveActivateTime
            // 
            this.cdtKpay_PassiveActivateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cdtKpay_PassiveActivateTime.Enabled = false;
            this.cdtKpay_PassiveActivateTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdtKpay_PassiveActivateTime.IsPersian = false;
            this.cdtKpay_PassiveActivateTime.Location = new System.Drawing.Point(154, 408);
            this.cdtKpay_PassiveActivateTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdtKpay_PassiveActivateTime.MaxDay = 31;
            this.cdtKpay_PassiveActivateTime.Name = "cdtKpay_PassiveActivateTime";
            this.cdtKpay_PassiveActivateTime.ShowDay = true;
            this.cdtKpay_PassiveActivateTime.ShowMonth = true;
            this.cdtKpay_PassiveActivateTime.ShowWeek = false;
            this.cdtKpay_PassiveActivateTime.ShowYear = true;
            this.cdtKpay_PassiveActivateTime.Size = new System.Drawing.Size(294, 42);
            this.cdtKpay_PassiveActivateTime.TabIndex = 27;
            this.cdtKpay_PassiveActivateTime.YearCount = 20;
            this.cdtKpay_PassiveActivateTime.YearStart = 2018;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(31, 417);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(119, 16);
            this.label43.TabIndex = 26;
            this.label43.Text = "Tariff Activate Time:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(72, 13);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(76, 16);
            this.label30.TabIndex = 10;
            this.label30.Text = "Tariff Name:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label31);
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Controls.Add(this.groupBox12);
            this.groupBox9.Controls.Add(this.txKpayDG_free_total);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.txKpayMains_free_total);
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Controls.Add(this.cdtKpayFixed_charges_total_Deduction);
            this.groupBox9.Controls.Add(this.label40);
            this.groupBox9.Controls.Add(this.txKpayFixed_charges_total);
            this.groupBox9.Controls.Add(this.label41);
            this.groupBox9.Controls.Add(this.panel18);
            this.groupBox9.Controls.Add(this.label42);
            this.groupBox9.Location = new System.Drawing.Point(14, 36);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(603, 354);
            this.groupBox9.TabIndex = 9;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Tariff Parameter";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(66, 109);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(70, 16);
            this.label31.TabIndex = 31;
            this.label31.Text = "Deduction:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lvKpayDGUnitCharges);
            this.groupBox10.Location = new System.Drawing.Point(316, 200);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(274, 141);
            this.groupBox10.TabIndex = 30;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "DG Unit Charges";
            // 
            // lvKpayDGUnitCharges
            // 
            this.lvKpayDGUnitCharges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16});
            this.lvKpayDGUnitCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKpayDGUnitCharges.FullRowSelect = true;
            this.lvKpayDGUnitCharges.GridLines = true;
            this.lvKpayDGUnitCharges.HideSelection = false;
            this.lvKpayDGUnitCharges.Location = new System.Drawing.Point(3, 18);
            this.lvKpayDGUnitCharges.Name = "lvKpayDGUnitCharges";
            this.lvKpayDGUnitCharges.Size = new System.Drawing.Size(268, 120);
            this.lvKpayDGUnitCharges.TabIndex = 48;
            this.lvKpayDGUnitCharges.UseCompatibleStateImageBehavior = false;
            this.lvKpayDGUnitCharges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Range";
            this.columnHeader15.Width = 118;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Price";
            this.columnHeader16.Width = 124;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lvKpayMainsUnitCharges);
            this.groupBox11.Location = new System.Drawing.Point(14, 200);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(274, 141);
            this.groupBox11.TabIndex = 29;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Mains Unit Charges";
            // 
            // lvKpayMainsUnitCharges
            // 
            this.lvKpayMainsUnitCharges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18});
            this.lvKpayMainsUnitCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKpayMainsUnitCharges.FullRowSelect = true;
            this.lvKpayMainsUnitCharges.GridLines = true;
            this.lvKpayMainsUnitCharges.HideSelection = false;
            this.lvKpayMainsUnitCharges.Location = new System.Drawing.Point(3, 18);
            this.lvKpayMainsUnitCharges.Name = "lvKpayMainsUnitCharges";
            this.lvKpayMainsUnitCharges.Size = new System.Drawing.Size(268, 120);
            this.lvKpayMainsUnitCharges.TabIndex = 48;
            this.lvKpayMainsUnitCharges.UseCompatibleStateImageBehavior = false;
            this.lvKpayMainsUnitCharges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Range";
            this.columnHeader17.Width = 118;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Price";
            this.columnHeader18.Width = 124;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.lvKpayPenalty);
            this.groupBox12.Location = new System.Drawing.Point(316, 13);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(274, 172);
            this.groupBox12.TabIndex = 28;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Penalty";
            // 
            // lvKpayPenalty
            // 
            this.lvKpayPenalty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader19,
            this.columnHeader20});
            this.lvKpayPenalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKpayPenalty.FullRowSelect = true;
            this.lvKpayPenalty.GridLines = true;
            this.lvKpayPenalty.HideSelection = false;
            this.lvKpayPenalty.Location = new System.Drawing.Point(3, 18);
            this.lvKpayPenalty.Name = "lvKpayPenalty";
            this.lvKpayPenalty.Size = new System.Drawing.Size(268, 151);
            this.lvKpayPenalty.TabIndex = 48;
            this.lvKpayPenalty.UseCompatibleStateImageBehavior = false;
            this.lvKpayPenalty.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Days Count";
            this.columnHeader19.Width = 91;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Negative Balance";
            this.columnHeader20.Width = 149;
            // 
            // txKpayDG_free_total
            // 
            this.txKpayDG_free_total.Location = new System.Drawing.Point(140, 166);
            this.txKpayDG_free_total.Name = "txKpayDG_free_total";
            this.txKpayDG_free_total.ReadOnly = true;
            this.txKpayDG_free_total.Size = new System.Drawing.Size(148, 22);
            this.txKpayDG_free_total.TabIndex = 27;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(44, 169);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(92, 16);
            this.label38.TabIndex = 26;
            this.label38.Text = "DG Free Total:";
            // 
            // txKpayMains_free_total
            // 
            this.txKpayMains_free_total.Location = new System.Drawing.Point(140, 137);
            this.txKpayMains_free_total.Name = "txKpayMains_free_total";
            this.txKpayMains_free_total.ReadOnly = true;
            this.txKpayMains_free_total.Size = new System.Drawing.Size(148, 22);
            this.txKpayMains_free_total.TabIndex = 25;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(28, 140);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(108, 16);
            this.label39.TabIndex = 24;
            this.label39.Text = "Mains Free Total:";
            // 
            // cdtKpayFixed_charges_total_Deduction
            // 
            this.cdtKpayFixed_charges_total_Deduction.Enabled = false;
            this.cdtKpayFixed_charges_total_Deduction.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdtKpayFixed_charges_total_Deduction.IsPersian = false;
            this.cdtKpayFixed_charges_total_Deduction.Location = new System.Drawing.Point(140, 87);
            this.cdtKpayFixed_charges_total_Deduction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdtKpayFixed_charges_total_Deduction.MaxDay = 31;
            this.cdtKpayFixed_charges_total_Deduction.Name = "cdtKpayFixed_charges_total_Deduction";
            this.cdtKpayFixed_charges_total_Deduction.ShowDay = false;
            this.cdtKpayFixed_charges_total_Deduction.ShowMonth = false;
            this.cdtKpayFixed_charges_total_Deduction.ShowWeek = false;
            this.cdtKpayFixed_charges_total_Deduction.ShowYear = false;
            this.cdtKpayFixed_charges_total_Deduction.Size = new System.Drawing.Size(100, 43);
            this.cdtKpayFixed_charges_total_Deduction.TabIndex = 23;
            this.cdtKpayFixed_charges_total_Deduction.YearCount = 20;
            this.cdtKpayFixed_charges_total_Deduction.YearStart = 2018;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(13, 91);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(123, 16);
            this.label40.TabIndex = 10;
            this.label40.Text = "Fixed Charges Total";
            // 
            // txKpayFixed_charges_total
            // 
            this.txKpayFixed_charges_total.Location = new System.Drawing.Point(140, 59);
            this.txKpayFixed_charges_total.Name = "txKpayFixed_charges_total";
            this.txKpayFixed_charges_total.ReadOnly = true;
            this.txKpayFixed_charges_total.Size = new System.Drawing.Size(148, 22);
            this.txKpayFixed_charges_total.TabIndex = 9;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(9, 62);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(127, 16);
            this.label41.TabIndex = 8;
            this.label41.Text = "Fixed Charges Total:";
            // 
            // panel18
            // 
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Controls.Add(this.rbKpayChargeMode1kVAh);
            this.panel18.Controls.Add(this.rbKpayChargeMode0kWh);
            this.panel18.Enabled = false;
            this.panel18.Location = new System.Drawing.Point(140, 24);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(148, 28);
            this.panel18.TabIndex = 7;
            // 
            // rbKpayChargeMode1kVAh
            // 
            this.rbKpayChargeMode1kVAh.AutoSize = true;
            this.rbKpayChargeMode1kVAh.Location = new System.Drawing.Point(75, 3);
            this.rbKpayChargeMode1kVAh.Name = "rbKpayChargeMode1kVAh";
            this.rbKpayChargeMode1kVAh.Size = new System.Drawing.Size(68, 20);
            this.rbKpayChargeMode1kVAh.TabIndex = 1;
            this.rbKpayChargeMode1kVAh.TabStop = true;
            this.rbKpayChargeMode1kVAh.Text = "1:kVAh";
            this.rbKpayChargeMode1kVAh.UseVisualStyleBackColor = true;
            // 
            // rbKpayChargeMode0kWh
            // 
            this.rbKpayChargeMode0kWh.AutoSize = true;
            this.rbKpayChargeMode0kWh.Location = new System.Drawing.Point(5, 3);
            this.rbKpayChargeMode0kWh.Name = "rbKpayChargeMode0kWh";
            this.rbKpayChargeMode0kWh.Size = new System.Drawing.Size(64, 20);
            this.rbKpayChargeMode0kWh.TabIndex = 0;
            this.rbKpayChargeMode0kWh.TabStop = true;
            this.rbKpayChargeMode0kWh.Text = "0:kWh";
            this.rbKpayChargeMode0kWh.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(40, 30);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(96, 16);
            this.label42.TabIndex = 6;
            this.label42.Text = "Charges Mode:";
            // 
            // panel13
            // 
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(642, 5);
            this.panel13.TabIndex = 1;
            // 
            // AbeleTariffForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "AbeleTariffForm";
            this.Text = "AbeleTariffForm";
            this.Load += new System.EventHandler(this.AbeleTariffForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pagPassive.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pagKPay.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txActiveFixed_charges_total;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbActiveChargeMode1kVAh;
        private System.Windows.Forms.RadioButton rbActiveChargeMode0kWh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_ActiveFixed_charges_total_Deduction;
        private System.Windows.Forms.TextBox txActiveMains_free_total;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txActiveDG_free_total;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView lvActivePenalty;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox txActivePenaltyDaysCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txActivePenaltyNegativeBalance;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnActivePenaltyDel;
        private System.Windows.Forms.Button btnActivePenaltyModify;
        private System.Windows.Forms.Button btnActivePenaltyAdd;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView lvActiveDGUnitCharges;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnActiveDGUnitChargesDel;
        private System.Windows.Forms.Button btnActiveDGUnitChargesModify;
        private System.Windows.Forms.Button btnActiveDGUnitChargesAdd;
        private System.Windows.Forms.TextBox txActiveDGUnitChargesRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txActiveDGUnitChargesPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lvActiveMainsUnitCharges;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnActiveMainsUnitChargesDel;
        private System.Windows.Forms.Button btnActiveMainsUnitChargesModify;
        private System.Windows.Forms.Button btnActiveMainsUnitChargesAdd;
        private System.Windows.Forms.TextBox txActiveMainsUnitChargesRange;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txActiveMainsUnitChargesPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtariff_name_active;
        private System.Windows.Forms.TabPage pagPassive;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListView lvPassiveDGUnitCharges;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnPassiveDGUnitChargesDel;
        private System.Windows.Forms.Button btnPassiveDGUnitChargesModify;
        private System.Windows.Forms.Button btnPassiveDGUnitChargesAdd;
        private System.Windows.Forms.TextBox txPassiveDGUnitChargesRange;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txPassiveDGUnitChargesPrice;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ListView lvPassiveMainsUnitCharges;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button btnPassiveMainsUnitChargesDel;
        private System.Windows.Forms.Button btnPassiveMainsUnitChargesModify;
        private System.Windows.Forms.Button btnPassiveMainsUnitChargesAdd;
        private System.Windows.Forms.TextBox txPassiveMainsUnitChargesRange;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txPassiveMainsUnitChargesPrice;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ListView lvPassivePenalty;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button btnPassivePenaltyDel;
        private System.Windows.Forms.Button btnPassivePenaltyModify;
        private System.Windows.Forms.Button btnPassivePenaltyAdd;
        private System.Windows.Forms.TextBox txPassivePenaltyDaysCount;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txPassivePenaltyNegativeBalance;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txPassiveDG_free_total;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txPassiveMains_free_total;
        private System.Windows.Forms.Label label24;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_PassiveFixed_charges_total_Deduction;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txPassiveFixed_charges_total;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rbPassiveChargeMode1kVAh;
        private System.Windows.Forms.RadioButton rbPassiveChargeMode0kWh;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtariff_name_passive;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txlogical_name;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_PassiveActivateTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton rbTimeStatus;
        private System.Windows.Forms.TabPage pagKPay;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdtKpay_PassiveActivateTime;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ListView lvKpayDGUnitCharges;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ListView lvKpayMainsUnitCharges;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ListView lvKpayPenalty;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.TextBox txKpayDG_free_total;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txKpayMains_free_total;
        private System.Windows.Forms.Label label39;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdtKpayFixed_charges_total_Deduction;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txKpayFixed_charges_total;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.RadioButton rbKpayChargeMode1kVAh;
        private System.Windows.Forms.RadioButton rbKpayChargeMode0kWh;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbKpayTariffName;
    }
}
