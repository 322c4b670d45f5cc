namespace SmartSet.Forms.Read
{
    partial class BillingForm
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tc_Energy = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lv_active = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader87 = new System.Windows.Forms.ColumnHeader();
            this.colActiveT0 = new System.Windows.Forms.ColumnHeader();
            this.colActiveT1 = new System.Windows.Forms.ColumnHeader();
            this.colActiveT2 = new System.Windows.Forms.ColumnHeader();
            this.colActiveT3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.lv_reactive = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader88 = new System.Windows.Forms.ColumnHeader();
            this.colReactiveT0 = new System.Windows.Forms.ColumnHeader();
            this.colReactiveT1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader60 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader65 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader66 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader67 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader68 = new System.Windows.Forms.ColumnHeader();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.lv_reactiven = new System.Windows.Forms.ListView();
            this.columnHeader73 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader89 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader74 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader75 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader76 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader77 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader78 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader79 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader80 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader81 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader82 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader83 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader84 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader85 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader86 = new System.Windows.Forms.ColumnHeader();
            this.tab_Apparent = new System.Windows.Forms.TabPage();
            this.lv_app = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader90 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader69 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader70 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader71 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader72 = new System.Windows.Forms.ColumnHeader();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.lv_mdch1 = new System.Windows.Forms.ListView();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader91 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.lv_mdch2 = new System.Windows.Forms.ListView();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader92 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lv_devi = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader93 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_read = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_Energy.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(4, 3);
            this.tc_SelectAccess.Size = new System.Drawing.Size(512, 146);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(504, 117);
            this.tab_ByTime.Text = "Access by Time";
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(402, 83);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(28, 4);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(287, 83);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Size = new System.Drawing.Size(253, 106);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(184, 49);
            this.btn_Save.Size = new System.Drawing.Size(56, 26);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 54);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 28);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(67, 25);
            this.fdp_from.Size = new System.Drawing.Size(106, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(67, 52);
            this.fdp_to.Size = new System.Drawing.Size(106, 20);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(402, 48);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(287, 48);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(402, 13);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(287, 13);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(504, 117);
            this.tab_ByEntry.Text = "Access by Entry";
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(253, -35);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(15, 6);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(167, 5);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(15, 33);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(308, 88);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(15, 87);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(167, 88);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(15, 60);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(167, 61);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(278, 91);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(167, 33);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(62, 77);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 415);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.tc_Energy);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(625, 386);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Energy";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tc_Energy
            // 
            this.tc_Energy.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_Energy.Controls.Add(this.tabPage3);
            this.tc_Energy.Controls.Add(this.tabPage4);
            this.tc_Energy.Controls.Add(this.tab_Apparent);
            this.tc_Energy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Energy.Location = new System.Drawing.Point(3, 3);
            this.tc_Energy.Name = "tc_Energy";
            this.tc_Energy.SelectedIndex = 0;
            this.tc_Energy.Size = new System.Drawing.Size(619, 380);
            this.tc_Energy.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.lv_active);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(611, 349);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Active";
            // 
            // lv_active
            // 
            this.lv_active.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv_active.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader87,
            this.colActiveT0,
            this.colActiveT1,
            this.colActiveT2,
            this.colActiveT3,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader54,
            this.columnHeader55,
            this.columnHeader56,
            this.columnHeader57});
            this.lv_active.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_active.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_active.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_active.FullRowSelect = true;
            this.lv_active.GridLines = true;
            this.lv_active.Location = new System.Drawing.Point(3, 3);
            this.lv_active.Name = "lv_active";
            this.lv_active.ShowItemToolTips = true;
            this.lv_active.Size = new System.Drawing.Size(605, 343);
            this.lv_active.TabIndex = 1;
            this.lv_active.UseCompatibleStateImageBehavior = false;
            this.lv_active.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Period";
            this.columnHeader1.Width = 74;
            // 
            // columnHeader87
            // 
            this.columnHeader87.Text = "Billing Datetime";
            this.columnHeader87.Width = 131;
            // 
            // colActiveT0
            // 
            this.colActiveT0.Text = "T0";
            this.colActiveT0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colActiveT0.Width = 57;
            // 
            // colActiveT1
            // 
            this.colActiveT1.Text = "T1";
            this.colActiveT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colActiveT1.Width = 58;
            // 
            // colActiveT2
            // 
            this.colActiveT2.Text = "T2";
            this.colActiveT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colActiveT2.Width = 57;
            // 
            // colActiveT3
            // 
            this.colActiveT3.Text = "T3";
            this.colActiveT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colActiveT3.Width = 56;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "T4";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader26.Width = 57;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "T5";
            this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "T6";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "T7";
            this.columnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "T8";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "T9";
            this.columnHeader54.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "T10";
            this.columnHeader55.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "T11";
            this.columnHeader56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "T12";
            this.columnHeader57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_ExportExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(160, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.tabControl4);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(611, 349);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Reactive";
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage9);
            this.tabControl4.Controls.Add(this.tabPage10);
            this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl4.Location = new System.Drawing.Point(3, 3);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(605, 343);
            this.tabControl4.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.lv_reactive);
            this.tabPage9.Location = new System.Drawing.Point(4, 24);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(597, 315);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "R";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // lv_reactive
            // 
            this.lv_reactive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader88,
            this.colReactiveT0,
            this.colReactiveT1,
            this.columnHeader58,
            this.columnHeader59,
            this.columnHeader60,
            this.columnHeader61,
            this.columnHeader62,
            this.columnHeader63,
            this.columnHeader64,
            this.columnHeader65,
            this.columnHeader66,
            this.columnHeader67,
            this.columnHeader68});
            this.lv_reactive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_reactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_reactive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_reactive.FullRowSelect = true;
            this.lv_reactive.GridLines = true;
            this.lv_reactive.Location = new System.Drawing.Point(3, 3);
            this.lv_reactive.Name = "lv_reactive";
            this.lv_reactive.ShowItemToolTips = true;
            this.lv_reactive.Size = new System.Drawing.Size(591, 309);
            this.lv_reactive.TabIndex = 3;
            this.lv_reactive.UseCompatibleStateImageBehavior = false;
            this.lv_reactive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Period";
            this.columnHeader6.Width = 76;
            // 
            // columnHeader88
            // 
            this.columnHeader88.Text = "Billing Datetime";
            this.columnHeader88.Width = 131;
            // 
            // colReactiveT0
            // 
            this.colReactiveT0.Text = "T0";
            this.colReactiveT0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colReactiveT0.Width = 57;
            // 
            // colReactiveT1
            // 
            this.colReactiveT1.Text = "T1";
            this.colReactiveT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colReactiveT1.Width = 58;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "T2";
            this.columnHeader58.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader58.Width = 57;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "T3";
            this.columnHeader59.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader59.Width = 56;
            // 
            // columnHeader60
            // 
            this.columnHeader60.Text = "T4";
            this.columnHeader60.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader60.Width = 57;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "T5";
            this.columnHeader61.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "T6";
            this.columnHeader62.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "T7";
            this.columnHeader63.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader64
            // 
            this.columnHeader64.Text = "T8";
            this.columnHeader64.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader65
            // 
            this.columnHeader65.Text = "T9";
            this.columnHeader65.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader66
            // 
            this.columnHeader66.Text = "T10";
            this.columnHeader66.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader67
            // 
            this.columnHeader67.Text = "T11";
            this.columnHeader67.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader68
            // 
            this.columnHeader68.Text = "T12";
            this.columnHeader68.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.lv_reactiven);
            this.tabPage10.Location = new System.Drawing.Point(4, 24);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(597, 315);
            this.tabPage10.TabIndex = 1;
            this.tabPage10.Text = "Rn";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // lv_reactiven
            // 
            this.lv_reactiven.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader73,
            this.columnHeader89,
            this.columnHeader74,
            this.columnHeader75,
            this.columnHeader76,
            this.columnHeader77,
            this.columnHeader78,
            this.columnHeader79,
            this.columnHeader80,
            this.columnHeader81,
            this.columnHeader82,
            this.columnHeader83,
            this.columnHeader84,
            this.columnHeader85,
            this.columnHeader86});
            this.lv_reactiven.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_reactiven.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_reactiven.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_reactiven.FullRowSelect = true;
            this.lv_reactiven.GridLines = true;
            this.lv_reactiven.Location = new System.Drawing.Point(3, 3);
            this.lv_reactiven.Name = "lv_reactiven";
            this.lv_reactiven.ShowItemToolTips = true;
            this.lv_reactiven.Size = new System.Drawing.Size(591, 309);
            this.lv_reactiven.TabIndex = 3;
            this.lv_reactiven.UseCompatibleStateImageBehavior = false;
            this.lv_reactiven.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader73
            // 
            this.columnHeader73.Text = "Period";
            this.columnHeader73.Width = 76;
            // 
            // columnHeader89
            // 
            this.columnHeader89.Text = "Billing Datetime";
            this.columnHeader89.Width = 131;
            // 
            // columnHeader74
            // 
            this.columnHeader74.Text = "T0";
            this.columnHeader74.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader74.Width = 57;
            // 
            // columnHeader75
            // 
            this.columnHeader75.Text = "T1";
            this.columnHeader75.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader75.Width = 58;
            // 
            // columnHeader76
            // 
            this.columnHeader76.Text = "T2";
            this.columnHeader76.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader76.Width = 57;
            // 
            // columnHeader77
            // 
            this.columnHeader77.Text = "T3";
            this.columnHeader77.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader77.Width = 56;
            // 
            // columnHeader78
            // 
            this.columnHeader78.Text = "T4";
            this.columnHeader78.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader78.Width = 57;
            // 
            // columnHeader79
            // 
            this.columnHeader79.Text = "T5";
            this.columnHeader79.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader80
            // 
            this.columnHeader80.Text = "T6";
            this.columnHeader80.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader81
            // 
            this.columnHeader81.Text = "T7";
            this.columnHeader81.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader82
            // 
            this.columnHeader82.Text = "T8";
            this.columnHeader82.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader83
            // 
            this.columnHeader83.Text = "T9";
            this.columnHeader83.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader84
            // 
            this.columnHeader84.Text = "T10";
            this.columnHeader84.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader85
            // 
            this.columnHeader85.Text = "T11";
            this.columnHeader85.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader86
            // 
            this.columnHeader86.Text = "T12";
            this.columnHeader86.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Apparent.Controls.Add(this.lv_app);
            this.tab_Apparent.Location = new System.Drawing.Point(4, 27);
            this.tab_Apparent.Name = "tab_Apparent";
            this.tab_Apparent.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Apparent.Size = new System.Drawing.Size(611, 349);
            this.tab_Apparent.TabIndex = 2;
            this.tab_Apparent.Text = "Apparent";
            // 
            // lv_app
            // 
            this.lv_app.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader90,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader69,
            this.columnHeader70,
            this.columnHeader71,
            this.columnHeader72});
            this.lv_app.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_app.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_app.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_app.FullRowSelect = true;
            this.lv_app.GridLines = true;
            this.lv_app.Location = new System.Drawing.Point(3, 3);
            this.lv_app.Name = "lv_app";
            this.lv_app.ShowItemToolTips = true;
            this.lv_app.Size = new System.Drawing.Size(605, 343);
            this.lv_app.TabIndex = 2;
            this.lv_app.UseCompatibleStateImageBehavior = false;
            this.lv_app.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Period";
            this.columnHeader11.Width = 76;
            // 
            // columnHeader90
            // 
            this.columnHeader90.Text = "Billing Datetime";
            this.columnHeader90.Width = 131;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "T0";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader12.Width = 57;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "T1";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader13.Width = 58;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "T2";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader14.Width = 57;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "T3";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader15.Width = 56;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "T4";
            this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader31.Width = 57;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "T5";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "T6";
            this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "T7";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "T8";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader69
            // 
            this.columnHeader69.Text = "T9";
            this.columnHeader69.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader70
            // 
            this.columnHeader70.Text = "T10";
            this.columnHeader70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader71
            // 
            this.columnHeader71.Text = "T11";
            this.columnHeader71.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader72
            // 
            this.columnHeader72.Text = "T12";
            this.columnHeader72.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.tabControl3);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(625, 386);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "Maximum Demand ";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl3.ContextMenuStrip = this.contextMenuStrip1;
            this.tabControl3.Controls.Add(this.tabPage6);
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl3.Location = new System.Drawing.Point(3, 3);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(619, 380);
            this.tabControl3.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lv_mdch1);
            this.tabPage6.Location = new System.Drawing.Point(4, 27);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(611, 349);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Channel 1";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // lv_mdch1
            // 
            this.lv_mdch1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader46,
            this.columnHeader91,
            this.columnHeader47,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader48,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader51,
            this.columnHeader52,
            this.columnHeader53});
            this.lv_mdch1.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_mdch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mdch1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_mdch1.FullRowSelect = true;
            this.lv_mdch1.GridLines = true;
            this.lv_mdch1.Location = new System.Drawing.Point(3, 3);
            this.lv_mdch1.Name = "lv_mdch1";
            this.lv_mdch1.ShowItemToolTips = true;
            this.lv_mdch1.Size = new System.Drawing.Size(605, 343);
            this.lv_mdch1.TabIndex = 3;
            this.lv_mdch1.UseCompatibleStateImageBehavior = false;
            this.lv_mdch1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "Tariff";
            this.columnHeader46.Width = 69;
            // 
            // columnHeader91
            // 
            this.columnHeader91.Text = "Billing Datetime";
            this.columnHeader91.Width = 131;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "M0";
            this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader47.Width = 62;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "M1";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "M2";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "M3";
            this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "M4";
            this.columnHeader49.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "M5";
            this.columnHeader50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "M6";
            this.columnHeader51.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "M7";
            this.columnHeader52.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "M8";
            this.columnHeader53.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.lv_mdch2);
            this.tabPage8.Location = new System.Drawing.Point(4, 27);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(611, 349);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "Channel 2";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // lv_mdch2
            // 
            this.lv_mdch2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader36,
            this.columnHeader92,
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45});
            this.lv_mdch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mdch2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_mdch2.FullRowSelect = true;
            this.lv_mdch2.GridLines = true;
            this.lv_mdch2.Location = new System.Drawing.Point(3, 3);
            this.lv_mdch2.Name = "lv_mdch2";
            this.lv_mdch2.ShowItemToolTips = true;
            this.lv_mdch2.Size = new System.Drawing.Size(605, 343);
            this.lv_mdch2.TabIndex = 3;
            this.lv_mdch2.UseCompatibleStateImageBehavior = false;
            this.lv_mdch2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Tariff";
            this.columnHeader36.Width = 69;
            // 
            // columnHeader92
            // 
            this.columnHeader92.Text = "Billing Datetime";
            this.columnHeader92.Width = 131;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "M0";
            this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader37.Width = 69;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "M1";
            this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "M2";
            this.columnHeader39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "M3";
            this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "M4";
            this.columnHeader41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "M5";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "M6";
            this.columnHeader43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "M7";
            this.columnHeader44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "M8";
            this.columnHeader45.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.lv_devi);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(625, 386);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Demand Deviation";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lv_devi
            // 
            this.lv_devi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader93,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25});
            this.lv_devi.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_devi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_devi.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_devi.FullRowSelect = true;
            this.lv_devi.GridLines = true;
            this.lv_devi.Location = new System.Drawing.Point(3, 3);
            this.lv_devi.Name = "lv_devi";
            this.lv_devi.ShowItemToolTips = true;
            this.lv_devi.Size = new System.Drawing.Size(619, 380);
            this.lv_devi.TabIndex = 3;
            this.lv_devi.UseCompatibleStateImageBehavior = false;
            this.lv_devi.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Tariff deviation";
            this.columnHeader16.Width = 111;
            // 
            // columnHeader93
            // 
            this.columnHeader93.Text = "Billing Datetime";
            this.columnHeader93.Width = 131;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "M0";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 63;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "M1";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Width = 52;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "M2";
            this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader19.Width = 54;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "M3";
            this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader20.Width = 55;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "M4";
            this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader21.Width = 53;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "M5";
            this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "M6";
            this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "M7";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader24.Width = 58;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "M8";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 415);
            this.panel1.TabIndex = 9;
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(532, 41);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(90, 36);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_exit);
            this.panel2.Controls.Add(this.btn_read);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(633, 150);
            this.panel2.TabIndex = 8;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(532, 89);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(90, 36);
            this.btn_exit.TabIndex = 1;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // BillingForm
            // 
            this.AcceptButton = this.btn_read;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BillingForm";
            this.Text = "BillingForm";
            this.Load += new System.EventHandler(this.BillingForm_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_Energy.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader73;
        private System.Windows.Forms.ColumnHeader columnHeader87;
        private System.Windows.Forms.ColumnHeader columnHeader88;
        private System.Windows.Forms.ColumnHeader columnHeader89;
        private System.Windows.Forms.ColumnHeader columnHeader90;
        private System.Windows.Forms.ColumnHeader columnHeader91;
        private System.Windows.Forms.ColumnHeader columnHeader92;
        private System.Windows.Forms.ColumnHeader columnHeader93;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabControl tc_Energy;
        protected System.Windows.Forms.TabPage tabPage4;
        protected System.Windows.Forms.TabPage tab_Apparent;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.TabPage tabPage7;
        protected System.Windows.Forms.ListView lv_active;
        protected System.Windows.Forms.TabControl tabControl4;
        protected System.Windows.Forms.TabControl tabControl3;
        protected System.Windows.Forms.TabPage tabPage6;
        protected System.Windows.Forms.TabPage tabPage8;
        protected System.Windows.Forms.TabPage tabPage10;
        protected System.Windows.Forms.ListView lv_mdch1;
        protected System.Windows.Forms.ListView lv_mdch2;
        protected System.Windows.Forms.ListView lv_app;
        protected System.Windows.Forms.ListView lv_reactive;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.ColumnHeader columnHeader47;
        protected System.Windows.Forms.ColumnHeader columnHeader9;
        protected System.Windows.Forms.ColumnHeader columnHeader10;
        protected System.Windows.Forms.ColumnHeader columnHeader48;
        protected System.Windows.Forms.ColumnHeader columnHeader49;
        protected System.Windows.Forms.ColumnHeader columnHeader50;
        protected System.Windows.Forms.ColumnHeader columnHeader51;
        protected System.Windows.Forms.ColumnHeader columnHeader52;
        protected System.Windows.Forms.ColumnHeader columnHeader53;
        protected System.Windows.Forms.ColumnHeader columnHeader37;
        protected System.Windows.Forms.ColumnHeader columnHeader38;
        protected System.Windows.Forms.ColumnHeader columnHeader39;
        protected System.Windows.Forms.ColumnHeader columnHeader40;
        protected System.Windows.Forms.ColumnHeader columnHeader41;
        protected System.Windows.Forms.ColumnHeader columnHeader42;
        protected System.Windows.Forms.ColumnHeader columnHeader43;
        protected System.Windows.Forms.ColumnHeader columnHeader44;
        protected System.Windows.Forms.ColumnHeader columnHeader45;
        protected System.Windows.Forms.ListView lv_devi;
        protected System.Windows.Forms.ListView lv_reactiven;
        protected System.Windows.Forms.ColumnHeader columnHeader32;
        protected System.Windows.Forms.ColumnHeader columnHeader33;
        protected System.Windows.Forms.ColumnHeader columnHeader34;
        protected System.Windows.Forms.ColumnHeader columnHeader35;
        protected System.Windows.Forms.ColumnHeader columnHeader69;
        protected System.Windows.Forms.ColumnHeader columnHeader70;
        protected System.Windows.Forms.ColumnHeader columnHeader71;
        protected System.Windows.Forms.ColumnHeader columnHeader72;
        protected System.Windows.Forms.ColumnHeader columnHeader79;
        protected System.Windows.Forms.ColumnHeader columnHeader80;
        protected System.Windows.Forms.ColumnHeader columnHeader81;
        protected System.Windows.Forms.ColumnHeader columnHeader82;
        protected System.Windows.Forms.ColumnHeader columnHeader83;
        protected System.Windows.Forms.ColumnHeader columnHeader84;
        protected System.Windows.Forms.ColumnHeader columnHeader85;
        protected System.Windows.Forms.ColumnHeader columnHeader86;
        protected System.Windows.Forms.ColumnHeader columnHeader27;
        protected System.Windows.Forms.ColumnHeader columnHeader28;
        protected System.Windows.Forms.ColumnHeader columnHeader29;
        protected System.Windows.Forms.ColumnHeader columnHeader30;
        protected System.Windows.Forms.ColumnHeader columnHeader54;
        protected System.Windows.Forms.ColumnHeader columnHeader55;
        protected System.Windows.Forms.ColumnHeader columnHeader56;
        protected System.Windows.Forms.ColumnHeader columnHeader57;
        protected System.Windows.Forms.ColumnHeader columnHeader61;
        protected System.Windows.Forms.ColumnHeader columnHeader62;
        protected System.Windows.Forms.ColumnHeader columnHeader63;
        protected System.Windows.Forms.ColumnHeader columnHeader64;
        protected System.Windows.Forms.ColumnHeader columnHeader65;
        protected System.Windows.Forms.ColumnHeader columnHeader66;
        protected System.Windows.Forms.ColumnHeader columnHeader67;
        protected System.Windows.Forms.ColumnHeader columnHeader68;
        protected System.Windows.Forms.ColumnHeader colActiveT1;
        protected System.Windows.Forms.ColumnHeader colActiveT2;
        protected System.Windows.Forms.ColumnHeader colActiveT3;
        protected System.Windows.Forms.ColumnHeader columnHeader26;
        protected System.Windows.Forms.ColumnHeader columnHeader12;
        protected System.Windows.Forms.ColumnHeader columnHeader13;
        protected System.Windows.Forms.ColumnHeader columnHeader14;
        protected System.Windows.Forms.ColumnHeader columnHeader15;
        protected System.Windows.Forms.ColumnHeader columnHeader31;
        protected System.Windows.Forms.ColumnHeader colActiveT0;
        protected System.Windows.Forms.ColumnHeader colReactiveT0;
        protected System.Windows.Forms.ColumnHeader colReactiveT1;
        protected System.Windows.Forms.ColumnHeader columnHeader58;
        protected System.Windows.Forms.ColumnHeader columnHeader59;
        protected System.Windows.Forms.ColumnHeader columnHeader60;
        protected System.Windows.Forms.ColumnHeader columnHeader74;
        protected System.Windows.Forms.ColumnHeader columnHeader75;
        protected System.Windows.Forms.ColumnHeader columnHeader76;
        protected System.Windows.Forms.ColumnHeader columnHeader77;
        protected System.Windows.Forms.ColumnHeader columnHeader78;
    }
}
