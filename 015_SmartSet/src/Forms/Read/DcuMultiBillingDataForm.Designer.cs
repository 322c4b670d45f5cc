namespace SmartSet.Forms.Read
{
    partial class DcuMultiBillingDataForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.tc_All = new System.Windows.Forms.TabControl();
            this.tab_ActiveEnergy = new System.Windows.Forms.TabPage();
            this.tc_Active = new System.Windows.Forms.TabControl();
            this.tab_Active = new System.Windows.Forms.TabPage();
            this.lv_active = new System.Windows.Forms.ListView();
            this.columnHeader75 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader87 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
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
            this.tab_ImportActive = new System.Windows.Forms.TabPage();
            this.lv_ImportActive = new System.Windows.Forms.ListView();
            this.columnHeader76 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
            this.tab_ExportActive = new System.Windows.Forms.TabPage();
            this.lv_ExportActive = new System.Windows.Forms.ListView();
            this.columnHeader77 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader65 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader66 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader67 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader68 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader69 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader70 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader71 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader72 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader73 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader74 = new System.Windows.Forms.ColumnHeader();
            this.tab_ReactiveEnergy = new System.Windows.Forms.TabPage();
            this.tc_ReactiveEnergy = new System.Windows.Forms.TabControl();
            this.tab_ImportReactive = new System.Windows.Forms.TabPage();
            this.lv_ImportReactive = new System.Windows.Forms.ListView();
            this.columnHeader78 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader95 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader96 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader97 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader98 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader99 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader100 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader101 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader102 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader103 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader104 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader105 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader106 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader107 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader108 = new System.Windows.Forms.ColumnHeader();
            this.tab_ExportReactive = new System.Windows.Forms.TabPage();
            this.lv_ExportReactive = new System.Windows.Forms.ListView();
            this.columnHeader79 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader110 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader111 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader112 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader113 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader114 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader115 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader116 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader117 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader118 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader119 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader120 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader121 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader122 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader123 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive1 = new System.Windows.Forms.TabPage();
            this.lv_Reactive1 = new System.Windows.Forms.ListView();
            this.columnHeader80 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader125 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader126 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader127 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader128 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader129 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader130 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader131 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader132 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader133 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader134 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader135 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader136 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader137 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader138 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive2 = new System.Windows.Forms.TabPage();
            this.lv_Reactive2 = new System.Windows.Forms.ListView();
            this.columnHeader81 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader140 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader141 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader142 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader143 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader144 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader145 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader146 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader147 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader148 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader149 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader150 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader151 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader152 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader153 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive3 = new System.Windows.Forms.TabPage();
            this.lv_Reactive3 = new System.Windows.Forms.ListView();
            this.columnHeader214 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader155 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader156 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader157 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader158 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader159 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader160 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader161 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader162 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader163 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader164 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader165 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader166 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader167 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader168 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive4 = new System.Windows.Forms.TabPage();
            this.lv_Reactive4 = new System.Windows.Forms.ListView();
            this.columnHeader215 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader170 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader171 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader172 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader173 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader174 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader175 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader176 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader177 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader178 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader179 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader180 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader181 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader182 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader183 = new System.Windows.Forms.ColumnHeader();
            this.tab_Apparent = new System.Windows.Forms.TabPage();
            this.tc_Apparent = new System.Windows.Forms.TabControl();
            this.tab_ImportApp = new System.Windows.Forms.TabPage();
            this.lv_ImportApp = new System.Windows.Forms.ListView();
            this.columnHeader84 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader185 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader186 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader187 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader188 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader189 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader190 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader191 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader192 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader193 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader194 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader195 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader196 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader197 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader198 = new System.Windows.Forms.ColumnHeader();
            this.tab_ExportApp = new System.Windows.Forms.TabPage();
            this.lv_ExportApp = new System.Windows.Forms.ListView();
            this.columnHeader216 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader200 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader201 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader202 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader203 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader204 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader205 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader206 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader207 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader208 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader209 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader210 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader211 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader212 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader213 = new System.Windows.Forms.ColumnHeader();
            this.tab_MD = new System.Windows.Forms.TabPage();
            this.tc_Md = new System.Windows.Forms.TabControl();
            this.tab_MdCh1 = new System.Windows.Forms.TabPage();
            this.lv_mdch1 = new System.Windows.Forms.ListView();
            this.columnHeader88 = new System.Windows.Forms.ColumnHeader();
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
            this.tab_MdCh2 = new System.Windows.Forms.TabPage();
            this.lv_mdch2 = new System.Windows.Forms.ListView();
            this.columnHeader90 = new System.Windows.Forms.ColumnHeader();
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
            this.tab_DemandDevi = new System.Windows.Forms.TabPage();
            this.lv_devi = new System.Windows.Forms.ListView();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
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
            this.tab_AccessByTimeAndDevice = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.clb_LogicalDeviceNo = new System.Windows.Forms.CheckedListBox();
            this.cms_CheckAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_CheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fdp_FromTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_ToTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.cmsReadOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsReadOptions_OnlyRead = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsReadOptions_ReadAndUploadToFTP = new System.Windows.Forms.ToolStripMenuItem();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_All.SuspendLayout();
            this.tab_ActiveEnergy.SuspendLayout();
            this.tc_Active.SuspendLayout();
            this.tab_Active.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_ImportActive.SuspendLayout();
            this.tab_ExportActive.SuspendLayout();
            this.tab_ReactiveEnergy.SuspendLayout();
            this.tc_ReactiveEnergy.SuspendLayout();
            this.tab_ImportReactive.SuspendLayout();
            this.tab_ExportReactive.SuspendLayout();
            this.tab_Reactive1.SuspendLayout();
            this.tab_Reactive2.SuspendLayout();
            this.tab_Reactive3.SuspendLayout();
            this.tab_Reactive4.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tc_Apparent.SuspendLayout();
            this.tab_ImportApp.SuspendLayout();
            this.tab_ExportApp.SuspendLayout();
            this.tab_MD.SuspendLayout();
            this.tc_Md.SuspendLayout();
            this.tab_MdCh1.SuspendLayout();
            this.tab_MdCh2.SuspendLayout();
            this.tab_DemandDevi.SuspendLayout();
            this.tab_AccessByTimeAndDevice.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cms_CheckAll.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cmsReadOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Controls.Add(this.tab_AccessByTimeAndDevice);
            this.tc_SelectAccess.Location = new System.Drawing.Point(3, 0);
            this.tc_SelectAccess.Size = new System.Drawing.Size(490, 142);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_AccessByTimeAndDevice, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByEntry, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByTime, 0);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(482, 113);
            // 
            // rb_total
            // 
            this.rb_total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_total.Location = new System.Drawing.Point(393, 83);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_userdefine.Location = new System.Drawing.Point(22, 5);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_storevalue.Location = new System.Drawing.Point(276, 83);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Location = new System.Drawing.Point(11, 5);
            this.groupBox1.Size = new System.Drawing.Size(255, 104);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(182, 50);
            this.btn_Save.Size = new System.Drawing.Size(59, 26);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 55);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 25);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(66, 22);
            this.fdp_from.Size = new System.Drawing.Size(107, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(66, 53);
            this.fdp_to.Size = new System.Drawing.Size(107, 20);
            // 
            // rb_today
            // 
            this.rb_today.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_today.Location = new System.Drawing.Point(393, 49);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_lastweek.Location = new System.Drawing.Point(276, 49);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_yesterday.Location = new System.Drawing.Point(393, 15);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_lastmonth.Location = new System.Drawing.Point(276, 15);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(482, 113);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(272, 4);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(11, 7);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(163, 6);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(11, 32);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(319, 83);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(11, 82);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(163, 83);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(11, 57);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(163, 56);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(287, 86);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(163, 31);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(66, 78);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 141);
            this.panel1.TabIndex = 20;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(515, 76);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(90, 36);
            this.btn_exit.TabIndex = 3;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(515, 28);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(90, 36);
            this.btn_read.TabIndex = 2;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tc_All
            // 
            this.tc_All.Controls.Add(this.tab_ActiveEnergy);
            this.tc_All.Controls.Add(this.tab_ReactiveEnergy);
            this.tc_All.Controls.Add(this.tab_Apparent);
            this.tc_All.Controls.Add(this.tab_MD);
            this.tc_All.Controls.Add(this.tab_DemandDevi);
            this.tc_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_All.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_All.Location = new System.Drawing.Point(0, 141);
            this.tc_All.Name = "tc_All";
            this.tc_All.SelectedIndex = 0;
            this.tc_All.Size = new System.Drawing.Size(625, 390);
            this.tc_All.TabIndex = 21;
            // 
            // tab_ActiveEnergy
            // 
            this.tab_ActiveEnergy.BackColor = System.Drawing.Color.Transparent;
            this.tab_ActiveEnergy.Controls.Add(this.tc_Active);
            this.tab_ActiveEnergy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_ActiveEnergy.Location = new System.Drawing.Point(4, 25);
            this.tab_ActiveEnergy.Name = "tab_ActiveEnergy";
            this.tab_ActiveEnergy.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ActiveEnergy.Size = new System.Drawing.Size(617, 361);
            this.tab_ActiveEnergy.TabIndex = 0;
            this.tab_ActiveEnergy.Text = "Active Energy";
            this.tab_ActiveEnergy.UseVisualStyleBackColor = true;
            // 
            // tc_Active
            // 
            this.tc_Active.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_Active.Controls.Add(this.tab_Active);
            this.tc_Active.Controls.Add(this.tab_ImportActive);
            this.tc_Active.Controls.Add(this.tab_ExportActive);
            this.tc_Active.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Active.Location = new System.Drawing.Point(3, 3);
            this.tc_Active.Name = "tc_Active";
            this.tc_Active.SelectedIndex = 0;
            this.tc_Active.Size = new System.Drawing.Size(611, 355);
            this.tc_Active.TabIndex = 0;
            // 
            // tab_Active
            // 
            this.tab_Active.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Active.Controls.Add(this.lv_active);
            this.tab_Active.Location = new System.Drawing.Point(4, 27);
            this.tab_Active.Name = "tab_Active";
            this.tab_Active.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Active.Size = new System.Drawing.Size(603, 324);
            this.tab_Active.TabIndex = 0;
            this.tab_Active.Text = "A";
            // 
            // lv_active
            // 
            this.lv_active.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader75,
            this.columnHeader87,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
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
            this.lv_active.Size = new System.Drawing.Size(597, 318);
            this.lv_active.TabIndex = 1;
            this.lv_active.UseCompatibleStateImageBehavior = false;
            this.lv_active.View = System.Windows.Forms.View.Details;
            this.lv_active.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader75
            // 
            this.columnHeader75.Text = "Meter No.";
            this.columnHeader75.Width = 80;
            // 
            // columnHeader87
            // 
            this.columnHeader87.Text = "Billing Datetime";
            this.columnHeader87.Width = 131;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "T0";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 57;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "T1";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 58;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "T2";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 57;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "T3";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 56;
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
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(163, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // tab_ImportActive
            // 
            this.tab_ImportActive.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ImportActive.Controls.Add(this.lv_ImportActive);
            this.tab_ImportActive.Location = new System.Drawing.Point(4, 27);
            this.tab_ImportActive.Name = "tab_ImportActive";
            this.tab_ImportActive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ImportActive.Size = new System.Drawing.Size(603, 324);
            this.tab_ImportActive.TabIndex = 1;
            this.tab_ImportActive.Text = "A+";
            // 
            // lv_ImportActive
            // 
            this.lv_ImportActive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader76,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader58,
            this.columnHeader59});
            this.lv_ImportActive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ImportActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ImportActive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ImportActive.FullRowSelect = true;
            this.lv_ImportActive.GridLines = true;
            this.lv_ImportActive.Location = new System.Drawing.Point(3, 3);
            this.lv_ImportActive.Name = "lv_ImportActive";
            this.lv_ImportActive.ShowItemToolTips = true;
            this.lv_ImportActive.Size = new System.Drawing.Size(597, 318);
            this.lv_ImportActive.TabIndex = 2;
            this.lv_ImportActive.UseCompatibleStateImageBehavior = false;
            this.lv_ImportActive.View = System.Windows.Forms.View.Details;
            this.lv_ImportActive.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader76
            // 
            this.columnHeader76.Text = "Meter No.";
            this.columnHeader76.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Billing Datetime";
            this.columnHeader7.Width = 131;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "T0";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 57;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "T1";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 58;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "T2";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader12.Width = 57;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "T3";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader13.Width = 56;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "T4";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader14.Width = 57;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "T5";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "T6";
            this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "T7";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "T8";
            this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "T9";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "T10";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "T11";
            this.columnHeader58.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "T12";
            this.columnHeader59.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ExportActive
            // 
            this.tab_ExportActive.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ExportActive.Controls.Add(this.lv_ExportActive);
            this.tab_ExportActive.Location = new System.Drawing.Point(4, 27);
            this.tab_ExportActive.Name = "tab_ExportActive";
            this.tab_ExportActive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ExportActive.Size = new System.Drawing.Size(603, 324);
            this.tab_ExportActive.TabIndex = 2;
            this.tab_ExportActive.Text = "A-";
            // 
            // lv_ExportActive
            // 
            this.lv_ExportActive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader77,
            this.columnHeader61,
            this.columnHeader62,
            this.columnHeader63,
            this.columnHeader64,
            this.columnHeader65,
            this.columnHeader66,
            this.columnHeader67,
            this.columnHeader68,
            this.columnHeader69,
            this.columnHeader70,
            this.columnHeader71,
            this.columnHeader72,
            this.columnHeader73,
            this.columnHeader74});
            this.lv_ExportActive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ExportActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ExportActive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ExportActive.FullRowSelect = true;
            this.lv_ExportActive.GridLines = true;
            this.lv_ExportActive.Location = new System.Drawing.Point(3, 3);
            this.lv_ExportActive.Name = "lv_ExportActive";
            this.lv_ExportActive.ShowItemToolTips = true;
            this.lv_ExportActive.Size = new System.Drawing.Size(597, 318);
            this.lv_ExportActive.TabIndex = 2;
            this.lv_ExportActive.UseCompatibleStateImageBehavior = false;
            this.lv_ExportActive.View = System.Windows.Forms.View.Details;
            this.lv_ExportActive.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader77
            // 
            this.columnHeader77.Text = "Meter No.";
            this.columnHeader77.Width = 80;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "Billing Datetime";
            this.columnHeader61.Width = 131;
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "T0";
            this.columnHeader62.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader62.Width = 57;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "T1";
            this.columnHeader63.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader63.Width = 58;
            // 
            // columnHeader64
            // 
            this.columnHeader64.Text = "T2";
            this.columnHeader64.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader64.Width = 57;
            // 
            // columnHeader65
            // 
            this.columnHeader65.Text = "T3";
            this.columnHeader65.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader65.Width = 56;
            // 
            // columnHeader66
            // 
            this.columnHeader66.Text = "T4";
            this.columnHeader66.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader66.Width = 57;
            // 
            // columnHeader67
            // 
            this.columnHeader67.Text = "T5";
            this.columnHeader67.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader68
            // 
            this.columnHeader68.Text = "T6";
            this.columnHeader68.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader69
            // 
            this.columnHeader69.Text = "T7";
            this.columnHeader69.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader70
            // 
            this.columnHeader70.Text = "T8";
            this.columnHeader70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader71
            // 
            this.columnHeader71.Text = "T9";
            this.columnHeader71.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader72
            // 
            this.columnHeader72.Text = "T10";
            this.columnHeader72.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader73
            // 
            this.columnHeader73.Text = "T11";
            this.columnHeader73.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader74
            // 
            this.columnHeader74.Text = "T12";
            this.columnHeader74.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ReactiveEnergy
            // 
            this.tab_ReactiveEnergy.Controls.Add(this.tc_ReactiveEnergy);
            this.tab_ReactiveEnergy.Location = new System.Drawing.Point(4, 25);
            this.tab_ReactiveEnergy.Name = "tab_ReactiveEnergy";
            this.tab_ReactiveEnergy.Size = new System.Drawing.Size(617, 361);
            this.tab_ReactiveEnergy.TabIndex = 3;
            this.tab_ReactiveEnergy.Text = "Reactive Energy";
            this.tab_ReactiveEnergy.UseVisualStyleBackColor = true;
            // 
            // tc_ReactiveEnergy
            // 
            this.tc_ReactiveEnergy.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_ReactiveEnergy.Controls.Add(this.tab_ImportReactive);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_ExportReactive);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive1);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive2);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive3);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive4);
            this.tc_ReactiveEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_ReactiveEnergy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_ReactiveEnergy.Location = new System.Drawing.Point(0, 0);
            this.tc_ReactiveEnergy.Name = "tc_ReactiveEnergy";
            this.tc_ReactiveEnergy.SelectedIndex = 0;
            this.tc_ReactiveEnergy.Size = new System.Drawing.Size(617, 361);
            this.tc_ReactiveEnergy.TabIndex = 0;
            // 
            // tab_ImportReactive
            // 
            this.tab_ImportReactive.Controls.Add(this.lv_ImportReactive);
            this.tab_ImportReactive.Location = new System.Drawing.Point(4, 27);
            this.tab_ImportReactive.Name = "tab_ImportReactive";
            this.tab_ImportReactive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ImportReactive.Size = new System.Drawing.Size(609, 330);
            this.tab_ImportReactive.TabIndex = 0;
            this.tab_ImportReactive.Text = "R+";
            this.tab_ImportReactive.UseVisualStyleBackColor = true;
            // 
            // lv_ImportReactive
            // 
            this.lv_ImportReactive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader78,
            this.columnHeader95,
            this.columnHeader96,
            this.columnHeader97,
            this.columnHeader98,
            this.columnHeader99,
            this.columnHeader100,
            this.columnHeader101,
            this.columnHeader102,
            this.columnHeader103,
            this.columnHeader104,
            this.columnHeader105,
            this.columnHeader106,
            this.columnHeader107,
            this.columnHeader108});
            this.lv_ImportReactive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ImportReactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ImportReactive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ImportReactive.FullRowSelect = true;
            this.lv_ImportReactive.GridLines = true;
            this.lv_ImportReactive.Location = new System.Drawing.Point(3, 3);
            this.lv_ImportReactive.Name = "lv_ImportReactive";
            this.lv_ImportReactive.ShowItemToolTips = true;
            this.lv_ImportReactive.Size = new System.Drawing.Size(603, 324);
            this.lv_ImportReactive.TabIndex = 4;
            this.lv_ImportReactive.UseCompatibleStateImageBehavior = false;
            this.lv_ImportReactive.View = System.Windows.Forms.View.Details;
            this.lv_ImportReactive.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader78
            // 
            this.columnHeader78.Text = "Meter No.";
            this.columnHeader78.Width = 80;
            // 
            // columnHeader95
            // 
            this.columnHeader95.Text = "Billing Datetime";
            this.columnHeader95.Width = 131;
            // 
            // columnHeader96
            // 
            this.columnHeader96.Text = "T0";
            this.columnHeader96.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader96.Width = 57;
            // 
            // columnHeader97
            // 
            this.columnHeader97.Text = "T1";
            this.columnHeader97.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader97.Width = 58;
            // 
            // columnHeader98
            // 
            this.columnHeader98.Text = "T2";
            this.columnHeader98.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader98.Width = 57;
            // 
            // columnHeader99
            // 
            this.columnHeader99.Text = "T3";
            this.columnHeader99.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader99.Width = 56;
            // 
            // columnHeader100
            // 
            this.columnHeader100.Text = "T4";
            this.columnHeader100.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader100.Width = 57;
            // 
            // columnHeader101
            // 
            this.columnHeader101.Text = "T5";
            this.columnHeader101.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader102
            // 
            this.columnHeader102.Text = "T6";
            this.columnHeader102.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader103
            // 
            this.columnHeader103.Text = "T7";
            this.columnHeader103.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader104
            // 
            this.columnHeader104.Text = "T8";
            this.columnHeader104.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader105
            // 
            this.columnHeader105.Text = "T9";
            this.columnHeader105.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader106
            // 
            this.columnHeader106.Text = "T10";
            this.columnHeader106.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader107
            // 
            this.columnHeader107.Text = "T11";
            this.columnHeader107.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader108
            // 
            this.columnHeader108.Text = "T12";
            this.columnHeader108.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ExportReactive
            // 
            this.tab_ExportReactive.Controls.Add(this.lv_ExportReactive);
            this.tab_ExportReactive.Location = new System.Drawing.Point(4, 27);
            this.tab_ExportReactive.Name = "tab_ExportReactive";
            this.tab_ExportReactive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ExportReactive.Size = new System.Drawing.Size(609, 330);
            this.tab_ExportReactive.TabIndex = 1;
            this.tab_ExportReactive.Text = "R-";
            this.tab_ExportReactive.UseVisualStyleBackColor = true;
            // 
            // lv_ExportReactive
            // 
            this.lv_ExportReactive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader79,
            this.columnHeader110,
            this.columnHeader111,
            this.columnHeader112,
            this.columnHeader113,
            this.columnHeader114,
            this.columnHeader115,
            this.columnHeader116,
            this.columnHeader117,
            this.columnHeader118,
            this.columnHeader119,
            this.columnHeader120,
            this.columnHeader121,
            this.columnHeader122,
            this.columnHeader123});
            this.lv_ExportReactive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ExportReactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ExportReactive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ExportReactive.FullRowSelect = true;
            this.lv_ExportReactive.GridLines = true;
            this.lv_ExportReactive.Location = new System.Drawing.Point(3, 3);
            this.lv_ExportReactive.Name = "lv_ExportReactive";
            this.lv_ExportReactive.ShowItemToolTips = true;
            this.lv_ExportReactive.Size = new System.Drawing.Size(603, 324);
            this.lv_ExportReactive.TabIndex = 4;
            this.lv_ExportReactive.UseCompatibleStateImageBehavior = false;
            this.lv_ExportReactive.View = System.Windows.Forms.View.Details;
            this.lv_ExportReactive.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader79
            // 
            this.columnHeader79.Text = "Meter No.";
            this.columnHeader79.Width = 80;
            // 
            // columnHeader110
            // 
            this.columnHeader110.Text = "Billing Datetime";
            this.columnHeader110.Width = 131;
            // 
            // columnHeader111
            // 
            this.columnHeader111.Text = "T0";
            this.columnHeader111.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader111.Width = 57;
            // 
            // columnHeader112
            // 
            this.columnHeader112.Text = "T1";
            this.columnHeader112.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader112.Width = 58;
            // 
            // columnHeader113
            // 
            this.columnHeader113.Text = "T2";
            this.columnHeader113.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader113.Width = 57;
            // 
            // columnHeader114
            // 
            this.columnHeader114.Text = "T3";
            this.columnHeader114.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader114.Width = 56;
            // 
            // columnHeader115
            // 
            this.columnHeader115.Text = "T4";
            this.columnHeader115.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader115.Width = 57;
            // 
            // columnHeader116
            // 
            this.columnHeader116.Text = "T5";
            this.columnHeader116.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader117
            // 
            this.columnHeader117.Text = "T6";
            this.columnHeader117.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader118
            // 
            this.columnHeader118.Text = "T7";
            this.columnHeader118.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader119
            // 
            this.columnHeader119.Text = "T8";
            this.columnHeader119.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader120
            // 
            this.columnHeader120.Text = "T9";
            this.columnHeader120.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader121
            // 
            this.columnHeader121.Text = "T10";
            this.columnHeader121.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader122
            // 
            this.columnHeader122.Text = "T11";
            this.columnHeader122.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader123
            // 
            this.columnHeader123.Text = "T12";
            this.columnHeader123.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive1
            // 
            this.tab_Reactive1.Controls.Add(this.lv_Reactive1);
            this.tab_Reactive1.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive1.Name = "tab_Reactive1";
            this.tab_Reactive1.Size = new System.Drawing.Size(609, 330);
            this.tab_Reactive1.TabIndex = 2;
            this.tab_Reactive1.Text = "R1";
            this.tab_Reactive1.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive1
            // 
            this.lv_Reactive1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader80,
            this.columnHeader125,
            this.columnHeader126,
            this.columnHeader127,
            this.columnHeader128,
            this.columnHeader129,
            this.columnHeader130,
            this.columnHeader131,
            this.columnHeader132,
            this.columnHeader133,
            this.columnHeader134,
            this.columnHeader135,
            this.columnHeader136,
            this.columnHeader137,
            this.columnHeader138});
            this.lv_Reactive1.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive1.FullRowSelect = true;
            this.lv_Reactive1.GridLines = true;
            this.lv_Reactive1.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive1.Name = "lv_Reactive1";
            this.lv_Reactive1.ShowItemToolTips = true;
            this.lv_Reactive1.Size = new System.Drawing.Size(609, 330);
            this.lv_Reactive1.TabIndex = 4;
            this.lv_Reactive1.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive1.View = System.Windows.Forms.View.Details;
            this.lv_Reactive1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader80
            // 
            this.columnHeader80.Text = "Meter No.";
            this.columnHeader80.Width = 80;
            // 
            // columnHeader125
            // 
            this.columnHeader125.Text = "Billing Datetime";
            this.columnHeader125.Width = 131;
            // 
            // columnHeader126
            // 
            this.columnHeader126.Text = "T0";
            this.columnHeader126.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader126.Width = 57;
            // 
            // columnHeader127
            // 
            this.columnHeader127.Text = "T1";
            this.columnHeader127.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader127.Width = 58;
            // 
            // columnHeader128
            // 
            this.columnHeader128.Text = "T2";
            this.columnHeader128.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader128.Width = 57;
            // 
            // columnHeader129
            // 
            this.columnHeader129.Text = "T3";
            this.columnHeader129.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader129.Width = 56;
            // 
            // columnHeader130
            // 
            this.columnHeader130.Text = "T4";
            this.columnHeader130.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader130.Width = 57;
            // 
            // columnHeader131
            // 
            this.columnHeader131.Text = "T5";
            this.columnHeader131.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader132
            // 
            this.columnHeader132.Text = "T6";
            this.columnHeader132.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader133
            // 
            this.columnHeader133.Text = "T7";
            this.columnHeader133.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader134
            // 
            this.columnHeader134.Text = "T8";
            this.columnHeader134.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader135
            // 
            this.columnHeader135.Text = "T9";
            this.columnHeader135.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader136
            // 
            this.columnHeader136.Text = "T10";
            this.columnHeader136.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader137
            // 
            this.columnHeader137.Text = "T11";
            this.columnHeader137.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader138
            // 
            this.columnHeader138.Text = "T12";
            this.columnHeader138.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive2
            // 
            this.tab_Reactive2.Controls.Add(this.lv_Reactive2);
            this.tab_Reactive2.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive2.Name = "tab_Reactive2";
            this.tab_Reactive2.Size = new System.Drawing.Size(609, 330);
            this.tab_Reactive2.TabIndex = 3;
            this.tab_Reactive2.Text = "R2";
            this.tab_Reactive2.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive2
            // 
            this.lv_Reactive2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader81,
            this.columnHeader140,
            this.columnHeader141,
            this.columnHeader142,
            this.columnHeader143,
            this.columnHeader144,
            this.columnHeader145,
            this.columnHeader146,
            this.columnHeader147,
            this.columnHeader148,
            this.columnHeader149,
            this.columnHeader150,
            this.columnHeader151,
            this.columnHeader152,
            this.columnHeader153});
            this.lv_Reactive2.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive2.FullRowSelect = true;
            this.lv_Reactive2.GridLines = true;
            this.lv_Reactive2.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive2.Name = "lv_Reactive2";
            this.lv_Reactive2.ShowItemToolTips = true;
            this.lv_Reactive2.Size = new System.Drawing.Size(609, 330);
            this.lv_Reactive2.TabIndex = 4;
            this.lv_Reactive2.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive2.View = System.Windows.Forms.View.Details;
            this.lv_Reactive2.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader81
            // 
            this.columnHeader81.Text = "Meter No.";
            this.columnHeader81.Width = 80;
            // 
            // columnHeader140
            // 
            this.columnHeader140.Text = "Billing Datetime";
            this.columnHeader140.Width = 131;
            // 
            // columnHeader141
            // 
            this.columnHeader141.Text = "T0";
            this.columnHeader141.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader141.Width = 57;
            // 
            // columnHeader142
            // 
            this.columnHeader142.Text = "T1";
            this.columnHeader142.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader142.Width = 58;
            // 
            // columnHeader143
            // 
            this.columnHeader143.Text = "T2";
            this.columnHeader143.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader143.Width = 57;
            // 
            // columnHeader144
            // 
            this.columnHeader144.Text = "T3";
            this.columnHeader144.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader144.Width = 56;
            // 
            // columnHeader145
            // 
            this.columnHeader145.Text = "T4";
            this.columnHeader145.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader145.Width = 57;
            // 
            // columnHeader146
            // 
            this.columnHeader146.Text = "T5";
            this.columnHeader146.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader147
            // 
            this.columnHeader147.Text = "T6";
            this.columnHeader147.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader148
            // 
            this.columnHeader148.Text = "T7";
            this.columnHeader148.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader149
            // 
            this.columnHeader149.Text = "T8";
            this.columnHeader149.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader150
            // 
            this.columnHeader150.Text = "T9";
            this.columnHeader150.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader151
            // 
            this.columnHeader151.Text = "T10";
            this.columnHeader151.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader152
            // 
            this.columnHeader152.Text = "T11";
            this.columnHeader152.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader153
            // 
            this.columnHeader153.Text = "T12";
            this.columnHeader153.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive3
            // 
            this.tab_Reactive3.Controls.Add(this.lv_Reactive3);
            this.tab_Reactive3.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive3.Name = "tab_Reactive3";
            this.tab_Reactive3.Size = new System.Drawing.Size(609, 330);
            this.tab_Reactive3.TabIndex = 4;
            this.tab_Reactive3.Text = "R3";
            this.tab_Reactive3.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive3
            // 
            this.lv_Reactive3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader214,
            this.columnHeader155,
            this.columnHeader156,
            this.columnHeader157,
            this.columnHeader158,
            this.columnHeader159,
            this.columnHeader160,
            this.columnHeader161,
            this.columnHeader162,
            this.columnHeader163,
            this.columnHeader164,
            this.columnHeader165,
            this.columnHeader166,
            this.columnHeader167,
            this.columnHeader168});
            this.lv_Reactive3.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive3.FullRowSelect = true;
            this.lv_Reactive3.GridLines = true;
            this.lv_Reactive3.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive3.Name = "lv_Reactive3";
            this.lv_Reactive3.ShowItemToolTips = true;
            this.lv_Reactive3.Size = new System.Drawing.Size(609, 330);
            this.lv_Reactive3.TabIndex = 4;
            this.lv_Reactive3.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive3.View = System.Windows.Forms.View.Details;
            this.lv_Reactive3.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader214
            // 
            this.columnHeader214.Text = "Meter No.";
            this.columnHeader214.Width = 80;
            // 
            // columnHeader155
            // 
            this.columnHeader155.Text = "Billing Datetime";
            this.columnHeader155.Width = 131;
            // 
            // columnHeader156
            // 
            this.columnHeader156.Text = "T0";
            this.columnHeader156.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader156.Width = 57;
            // 
            // columnHeader157
            // 
            this.columnHeader157.Text = "T1";
            this.columnHeader157.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader157.Width = 58;
            // 
            // columnHeader158
            // 
            this.columnHeader158.Text = "T2";
            this.columnHeader158.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader158.Width = 57;
            // 
            // columnHeader159
            // 
            this.columnHeader159.Text = "T3";
            this.columnHeader159.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader159.Width = 56;
            // 
            // columnHeader160
            // 
            this.columnHeader160.Text = "T4";
            this.columnHeader160.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader160.Width = 57;
            // 
            // columnHeader161
            // 
            this.columnHeader161.Text = "T5";
            this.columnHeader161.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader162
            // 
            this.columnHeader162.Text = "T6";
            this.columnHeader162.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader163
            // 
            this.columnHeader163.Text = "T7";
            this.columnHeader163.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader164
            // 
            this.columnHeader164.Text = "T8";
            this.columnHeader164.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader165
            // 
            this.columnHeader165.Text = "T9";
            this.columnHeader165.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader166
            // 
            this.columnHeader166.Text = "T10";
            this.columnHeader166.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader167
            // 
            this.columnHeader167.Text = "T11";
            this.columnHeader167.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader168
            // 
            this.columnHeader168.Text = "T12";
            this.columnHeader168.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive4
            // 
            this.tab_Reactive4.Controls.Add(this.lv_Reactive4);
            this.tab_Reactive4.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive4.Name = "tab_Reactive4";
            this.tab_Reactive4.Size = new System.Drawing.Size(609, 330);
            this.tab_Reactive4.TabIndex = 5;
            this.tab_Reactive4.Text = "R4";
            this.tab_Reactive4.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive4
            // 
            this.lv_Reactive4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader215,
            this.columnHeader170,
            this.columnHeader171,
            this.columnHeader172,
            this.columnHeader173,
            this.columnHeader174,
            this.columnHeader175,
            this.columnHeader176,
            this.columnHeader177,
            this.columnHeader178,
            this.columnHeader179,
            this.columnHeader180,
            this.columnHeader181,
            this.columnHeader182,
            this.columnHeader183});
            this.lv_Reactive4.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive4.FullRowSelect = true;
            this.lv_Reactive4.GridLines = true;
            this.lv_Reactive4.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive4.Name = "lv_Reactive4";
            this.lv_Reactive4.ShowItemToolTips = true;
            this.lv_Reactive4.Size = new System.Drawing.Size(609, 330);
            this.lv_Reactive4.TabIndex = 4;
            this.lv_Reactive4.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive4.View = System.Windows.Forms.View.Details;
            this.lv_Reactive4.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader215
            // 
            this.columnHeader215.Text = "Meter No.";
            this.columnHeader215.Width = 80;
            // 
            // columnHeader170
            // 
            this.columnHeader170.Text = "Billing Datetime";
            this.columnHeader170.Width = 131;
            // 
            // columnHeader171
            // 
            this.columnHeader171.Text = "T0";
            this.columnHeader171.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader171.Width = 57;
            // 
            // columnHeader172
            // 
            this.columnHeader172.Text = "T1";
            this.columnHeader172.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader172.Width = 58;
            // 
            // columnHeader173
            // 
            this.columnHeader173.Text = "T2";
            this.columnHeader173.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader173.Width = 57;
            // 
            // columnHeader174
            // 
            this.columnHeader174.Text = "T3";
            this.columnHeader174.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader174.Width = 56;
            // 
            // columnHeader175
            // 
            this.columnHeader175.Text = "T4";
            this.columnHeader175.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader175.Width = 57;
            // 
            // columnHeader176
            // 
            this.columnHeader176.Text = "T5";
            this.columnHeader176.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader177
            // 
            this.columnHeader177.Text = "T6";
            this.columnHeader177.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader178
            // 
            this.columnHeader178.Text = "T7";
            this.columnHeader178.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader179
            // 
            this.columnHeader179.Text = "T8";
            this.columnHeader179.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader180
            // 
            this.columnHeader180.Text = "T9";
            this.columnHeader180.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader181
            // 
            this.columnHeader181.Text = "T10";
            this.columnHeader181.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader182
            // 
            this.columnHeader182.Text = "T11";
            this.columnHeader182.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader183
            // 
            this.columnHeader183.Text = "T12";
            this.columnHeader183.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.Controls.Add(this.tc_Apparent);
            this.tab_Apparent.Location = new System.Drawing.Point(4, 25);
            this.tab_Apparent.Name = "tab_Apparent";
            this.tab_Apparent.Size = new System.Drawing.Size(617, 361);
            this.tab_Apparent.TabIndex = 4;
            this.tab_Apparent.Text = "Apparent Energy";
            this.tab_Apparent.UseVisualStyleBackColor = true;
            // 
            // tc_Apparent
            // 
            this.tc_Apparent.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_Apparent.Controls.Add(this.tab_ImportApp);
            this.tc_Apparent.Controls.Add(this.tab_ExportApp);
            this.tc_Apparent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Apparent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_Apparent.Location = new System.Drawing.Point(0, 0);
            this.tc_Apparent.Name = "tc_Apparent";
            this.tc_Apparent.SelectedIndex = 0;
            this.tc_Apparent.Size = new System.Drawing.Size(617, 361);
            this.tc_Apparent.TabIndex = 0;
            // 
            // tab_ImportApp
            // 
            this.tab_ImportApp.Controls.Add(this.lv_ImportApp);
            this.tab_ImportApp.Location = new System.Drawing.Point(4, 27);
            this.tab_ImportApp.Name = "tab_ImportApp";
            this.tab_ImportApp.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ImportApp.Size = new System.Drawing.Size(609, 330);
            this.tab_ImportApp.TabIndex = 0;
            this.tab_ImportApp.Text = "S+";
            this.tab_ImportApp.UseVisualStyleBackColor = true;
            // 
            // lv_ImportApp
            // 
            this.lv_ImportApp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader84,
            this.columnHeader185,
            this.columnHeader186,
            this.columnHeader187,
            this.columnHeader188,
            this.columnHeader189,
            this.columnHeader190,
            this.columnHeader191,
            this.columnHeader192,
            this.columnHeader193,
            this.columnHeader194,
            this.columnHeader195,
            this.columnHeader196,
            this.columnHeader197,
            this.columnHeader198});
            this.lv_ImportApp.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ImportApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ImportApp.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ImportApp.FullRowSelect = true;
            this.lv_ImportApp.GridLines = true;
            this.lv_ImportApp.Location = new System.Drawing.Point(3, 3);
            this.lv_ImportApp.Name = "lv_ImportApp";
            this.lv_ImportApp.ShowItemToolTips = true;
            this.lv_ImportApp.Size = new System.Drawing.Size(603, 324);
            this.lv_ImportApp.TabIndex = 3;
            this.lv_ImportApp.UseCompatibleStateImageBehavior = false;
            this.lv_ImportApp.View = System.Windows.Forms.View.Details;
            this.lv_ImportApp.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader84
            // 
            this.columnHeader84.Text = "Meter No.";
            this.columnHeader84.Width = 80;
            // 
            // columnHeader185
            // 
            this.columnHeader185.Text = "Billing Datetime";
            this.columnHeader185.Width = 131;
            // 
            // columnHeader186
            // 
            this.columnHeader186.Text = "T0";
            this.columnHeader186.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader186.Width = 57;
            // 
            // columnHeader187
            // 
            this.columnHeader187.Text = "T1";
            this.columnHeader187.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader187.Width = 58;
            // 
            // columnHeader188
            // 
            this.columnHeader188.Text = "T2";
            this.columnHeader188.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader188.Width = 57;
            // 
            // columnHeader189
            // 
            this.columnHeader189.Text = "T3";
            this.columnHeader189.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader189.Width = 56;
            // 
            // columnHeader190
            // 
            this.columnHeader190.Text = "T4";
            this.columnHeader190.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader190.Width = 57;
            // 
            // columnHeader191
            // 
            this.columnHeader191.Text = "T5";
            this.columnHeader191.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader192
            // 
            this.columnHeader192.Text = "T6";
            this.columnHeader192.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader193
            // 
            this.columnHeader193.Text = "T7";
            this.columnHeader193.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader194
            // 
            this.columnHeader194.Text = "T8";
            this.columnHeader194.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader195
            // 
            this.columnHeader195.Text = "T9";
            this.columnHeader195.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader196
            // 
            this.columnHeader196.Text = "T10";
            this.columnHeader196.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader197
            // 
            this.columnHeader197.Text = "T11";
            this.columnHeader197.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader198
            // 
            this.columnHeader198.Text = "T12";
            this.columnHeader198.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ExportApp
            // 
            this.tab_ExportApp.Controls.Add(this.lv_ExportApp);
            this.tab_ExportApp.Location = new System.Drawing.Point(4, 27);
            this.tab_ExportApp.Name = "tab_ExportApp";
            this.tab_ExportApp.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ExportApp.Size = new System.Drawing.Size(609, 330);
            this.tab_ExportApp.TabIndex = 1;
            this.tab_ExportApp.Text = "S-";
            this.tab_ExportApp.UseVisualStyleBackColor = true;
            // 
            // lv_ExportApp
            // 
            this.lv_ExportApp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader216,
            this.columnHeader200,
            this.columnHeader201,
            this.columnHeader202,
            this.columnHeader203,
            this.columnHeader204,
            this.columnHeader205,
            this.columnHeader206,
            this.columnHeader207,
            this.columnHeader208,
            this.columnHeader209,
            this.columnHeader210,
            this.columnHeader211,
            this.columnHeader212,
            this.columnHeader213});
            this.lv_ExportApp.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ExportApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ExportApp.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ExportApp.FullRowSelect = true;
            this.lv_ExportApp.GridLines = true;
            this.lv_ExportApp.Location = new System.Drawing.Point(3, 3);
            this.lv_ExportApp.Name = "lv_ExportApp";
            this.lv_ExportApp.ShowItemToolTips = true;
            this.lv_ExportApp.Size = new System.Drawing.Size(603, 324);
            this.lv_ExportApp.TabIndex = 3;
            this.lv_ExportApp.UseCompatibleStateImageBehavior = false;
            this.lv_ExportApp.View = System.Windows.Forms.View.Details;
            this.lv_ExportApp.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader216
            // 
            this.columnHeader216.Text = "Meter No.";
            this.columnHeader216.Width = 80;
            // 
            // columnHeader200
            // 
            this.columnHeader200.Text = "Billing Datetime";
            this.columnHeader200.Width = 131;
            // 
            // columnHeader201
            // 
            this.columnHeader201.Text = "T0";
            this.columnHeader201.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader201.Width = 57;
            // 
            // columnHeader202
            // 
            this.columnHeader202.Text = "T1";
            this.columnHeader202.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader202.Width = 58;
            // 
            // columnHeader203
            // 
            this.columnHeader203.Text = "T2";
            this.columnHeader203.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader203.Width = 57;
            // 
            // columnHeader204
            // 
            this.columnHeader204.Text = "T3";
            this.columnHeader204.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader204.Width = 56;
            // 
            // columnHeader205
            // 
            this.columnHeader205.Text = "T4";
            this.columnHeader205.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader205.Width = 57;
            // 
            // columnHeader206
            // 
            this.columnHeader206.Text = "T5";
            this.columnHeader206.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader207
            // 
            this.columnHeader207.Text = "T6";
            this.columnHeader207.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader208
            // 
            this.columnHeader208.Text = "T7";
            this.columnHeader208.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader209
            // 
            this.columnHeader209.Text = "T8";
            this.columnHeader209.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader210
            // 
            this.columnHeader210.Text = "T9";
            this.columnHeader210.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader211
            // 
            this.columnHeader211.Text = "T10";
            this.columnHeader211.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader212
            // 
            this.columnHeader212.Text = "T11";
            this.columnHeader212.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader213
            // 
            this.columnHeader213.Text = "T12";
            this.columnHeader213.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_MD
            // 
            this.tab_MD.Controls.Add(this.tc_Md);
            this.tab_MD.Location = new System.Drawing.Point(4, 25);
            this.tab_MD.Name = "tab_MD";
            this.tab_MD.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MD.Size = new System.Drawing.Size(617, 361);
            this.tab_MD.TabIndex = 2;
            this.tab_MD.Text = "Maximum Demand ";
            this.tab_MD.UseVisualStyleBackColor = true;
            // 
            // tc_Md
            // 
            this.tc_Md.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_Md.Controls.Add(this.tab_MdCh1);
            this.tc_Md.Controls.Add(this.tab_MdCh2);
            this.tc_Md.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Md.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_Md.Location = new System.Drawing.Point(3, 3);
            this.tc_Md.Name = "tc_Md";
            this.tc_Md.SelectedIndex = 0;
            this.tc_Md.Size = new System.Drawing.Size(611, 355);
            this.tc_Md.TabIndex = 0;
            // 
            // tab_MdCh1
            // 
            this.tab_MdCh1.Controls.Add(this.lv_mdch1);
            this.tab_MdCh1.Location = new System.Drawing.Point(4, 27);
            this.tab_MdCh1.Name = "tab_MdCh1";
            this.tab_MdCh1.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MdCh1.Size = new System.Drawing.Size(603, 324);
            this.tab_MdCh1.TabIndex = 0;
            this.tab_MdCh1.Text = "Channel 1";
            this.tab_MdCh1.UseVisualStyleBackColor = true;
            // 
            // lv_mdch1
            // 
            this.lv_mdch1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader88,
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
            this.lv_mdch1.Size = new System.Drawing.Size(597, 318);
            this.lv_mdch1.TabIndex = 3;
            this.lv_mdch1.UseCompatibleStateImageBehavior = false;
            this.lv_mdch1.View = System.Windows.Forms.View.Details;
            this.lv_mdch1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader88
            // 
            this.columnHeader88.Text = "Meter No.";
            this.columnHeader88.Width = 80;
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
            // tab_MdCh2
            // 
            this.tab_MdCh2.Controls.Add(this.lv_mdch2);
            this.tab_MdCh2.Location = new System.Drawing.Point(4, 27);
            this.tab_MdCh2.Name = "tab_MdCh2";
            this.tab_MdCh2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MdCh2.Size = new System.Drawing.Size(603, 324);
            this.tab_MdCh2.TabIndex = 1;
            this.tab_MdCh2.Text = "Channel 2";
            this.tab_MdCh2.UseVisualStyleBackColor = true;
            // 
            // lv_mdch2
            // 
            this.lv_mdch2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader90,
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
            this.lv_mdch2.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_mdch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mdch2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_mdch2.FullRowSelect = true;
            this.lv_mdch2.GridLines = true;
            this.lv_mdch2.Location = new System.Drawing.Point(3, 3);
            this.lv_mdch2.Name = "lv_mdch2";
            this.lv_mdch2.ShowItemToolTips = true;
            this.lv_mdch2.Size = new System.Drawing.Size(597, 318);
            this.lv_mdch2.TabIndex = 3;
            this.lv_mdch2.UseCompatibleStateImageBehavior = false;
            this.lv_mdch2.View = System.Windows.Forms.View.Details;
            this.lv_mdch2.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader90
            // 
            this.columnHeader90.Text = "Meter No.";
            this.columnHeader90.Width = 80;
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
            // tab_DemandDevi
            // 
            this.tab_DemandDevi.BackColor = System.Drawing.Color.Transparent;
            this.tab_DemandDevi.Controls.Add(this.lv_devi);
            this.tab_DemandDevi.Location = new System.Drawing.Point(4, 25);
            this.tab_DemandDevi.Name = "tab_DemandDevi";
            this.tab_DemandDevi.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DemandDevi.Size = new System.Drawing.Size(617, 361);
            this.tab_DemandDevi.TabIndex = 1;
            this.tab_DemandDevi.Text = "Demand Deviation";
            this.tab_DemandDevi.UseVisualStyleBackColor = true;
            // 
            // lv_devi
            // 
            this.lv_devi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader36,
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
            this.lv_devi.Size = new System.Drawing.Size(611, 355);
            this.lv_devi.TabIndex = 3;
            this.lv_devi.UseCompatibleStateImageBehavior = false;
            this.lv_devi.View = System.Windows.Forms.View.Details;
            this.lv_devi.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_active_ColumnClick);
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Meter No.";
            this.columnHeader36.Width = 80;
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
            // tab_AccessByTimeAndDevice
            // 
            this.tab_AccessByTimeAndDevice.Controls.Add(this.splitContainer1);
            this.tab_AccessByTimeAndDevice.Location = new System.Drawing.Point(4, 25);
            this.tab_AccessByTimeAndDevice.Name = "tab_AccessByTimeAndDevice";
            this.tab_AccessByTimeAndDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AccessByTimeAndDevice.Size = new System.Drawing.Size(551, 179);
            this.tab_AccessByTimeAndDevice.TabIndex = 2;
            this.tab_AccessByTimeAndDevice.Text = "Access by device & time";
            this.tab_AccessByTimeAndDevice.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.clb_LogicalDeviceNo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(545, 173);
            this.splitContainer1.SplitterDistance = 319;
            this.splitContainer1.TabIndex = 1;
            // 
            // clb_LogicalDeviceNo
            // 
            this.clb_LogicalDeviceNo.ContextMenuStrip = this.cms_CheckAll;
            this.clb_LogicalDeviceNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_LogicalDeviceNo.FormattingEnabled = true;
            this.clb_LogicalDeviceNo.Location = new System.Drawing.Point(0, 0);
            this.clb_LogicalDeviceNo.Name = "clb_LogicalDeviceNo";
            this.clb_LogicalDeviceNo.Size = new System.Drawing.Size(319, 173);
            this.clb_LogicalDeviceNo.TabIndex = 0;
            // 
            // cms_CheckAll
            // 
            this.cms_CheckAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_CheckAll,
            this.refreshToolStripMenuItem});
            this.cms_CheckAll.Name = "cms_CheckAll";
            this.cms_CheckAll.Size = new System.Drawing.Size(129, 48);
            // 
            // tsmi_CheckAll
            // 
            this.tsmi_CheckAll.Name = "tsmi_CheckAll";
            this.tsmi_CheckAll.Size = new System.Drawing.Size(128, 22);
            this.tsmi_CheckAll.Text = "Check all";
            this.tsmi_CheckAll.Click += new System.EventHandler(this.tsmi_CheckAll_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ck_AccessByTime);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.fdp_FromTime);
            this.groupBox2.Controls.Add(this.fdp_ToTime);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 173);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.Checked = true;
            this.ck_AccessByTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_AccessByTime.Location = new System.Drawing.Point(10, -1);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(121, 20);
            this.ck_AccessByTime.TabIndex = 9;
            this.ck_AccessByTime.Text = "Access by Time";
            this.ck_AccessByTime.UseVisualStyleBackColor = true;
            this.ck_AccessByTime.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(15, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(15, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "From:";
            // 
            // fdp_FromTime
            // 
            this.fdp_FromTime.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Date;
            this.fdp_FromTime.IsNull = false;
            this.fdp_FromTime.Location = new System.Drawing.Point(74, 26);
            this.fdp_FromTime.Name = "fdp_FromTime";
            this.fdp_FromTime.Readonly = true;
            this.fdp_FromTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_FromTime.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_FromTime.Size = new System.Drawing.Size(103, 20);
            this.fdp_FromTime.TabIndex = 7;
            this.fdp_FromTime.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // fdp_ToTime
            // 
            this.fdp_ToTime.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Date;
            this.fdp_ToTime.IsNull = false;
            this.fdp_ToTime.Location = new System.Drawing.Point(74, 67);
            this.fdp_ToTime.Name = "fdp_ToTime";
            this.fdp_ToTime.Readonly = true;
            this.fdp_ToTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_ToTime.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_ToTime.Size = new System.Drawing.Size(103, 20);
            this.fdp_ToTime.TabIndex = 8;
            this.fdp_ToTime.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // cmsReadOptions
            // 
            this.cmsReadOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsReadOptions_OnlyRead,
            this.cmsReadOptions_ReadAndUploadToFTP});
            this.cmsReadOptions.Name = "cmsReadOptions";
            this.cmsReadOptions.Size = new System.Drawing.Size(221, 70);
            // 
            // cmsReadOptions_OnlyRead
            // 
            this.cmsReadOptions_OnlyRead.Name = "cmsReadOptions_OnlyRead";
            this.cmsReadOptions_OnlyRead.Size = new System.Drawing.Size(220, 22);
            this.cmsReadOptions_OnlyRead.Text = "Read";
            // 
            // cmsReadOptions_ReadAndUploadToFTP
            // 
            this.cmsReadOptions_ReadAndUploadToFTP.Name = "cmsReadOptions_ReadAndUploadToFTP";
            this.cmsReadOptions_ReadAndUploadToFTP.Size = new System.Drawing.Size(220, 22);
            this.cmsReadOptions_ReadAndUploadToFTP.Text = "Read And Upload to FTP";
            // 
            // DcuMultiBillingDataForm
            // 
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tc_All);
            this.Controls.Add(this.panel1);
            this.Name = "DcuMultiBillingDataForm";
            this.Load += new System.EventHandler(this.DcuMultiBillingDataForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.Controls.SetChildIndex(this.tc_All, 0);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tc_All.ResumeLayout(false);
            this.tab_ActiveEnergy.ResumeLayout(false);
            this.tc_Active.ResumeLayout(false);
            this.tab_Active.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tab_ImportActive.ResumeLayout(false);
            this.tab_ExportActive.ResumeLayout(false);
            this.tab_ReactiveEnergy.ResumeLayout(false);
            this.tc_ReactiveEnergy.ResumeLayout(false);
            this.tab_ImportReactive.ResumeLayout(false);
            this.tab_ExportReactive.ResumeLayout(false);
            this.tab_Reactive1.ResumeLayout(false);
            this.tab_Reactive2.ResumeLayout(false);
            this.tab_Reactive3.ResumeLayout(false);
            this.tab_Reactive4.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tc_Apparent.ResumeLayout(false);
            this.tab_ImportApp.ResumeLayout(false);
            this.tab_ExportApp.ResumeLayout(false);
            this.tab_MD.ResumeLayout(false);
            this.tc_Md.ResumeLayout(false);
            this.tab_MdCh1.ResumeLayout(false);
            this.tab_MdCh2.ResumeLayout(false);
            this.tab_DemandDevi.ResumeLayout(false);
            this.tab_AccessByTimeAndDevice.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cms_CheckAll.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.cmsReadOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.TabControl tc_All;
        private System.Windows.Forms.TabPage tab_ActiveEnergy;
        private System.Windows.Forms.TabControl tc_Active;
        private System.Windows.Forms.TabPage tab_Active;
        private System.Windows.Forms.ListView lv_active;
        private System.Windows.Forms.ColumnHeader columnHeader87;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader54;
        private System.Windows.Forms.ColumnHeader columnHeader55;
        private System.Windows.Forms.ColumnHeader columnHeader56;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        private System.Windows.Forms.TabPage tab_ImportActive;
        private System.Windows.Forms.ListView lv_ImportActive;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader58;
        private System.Windows.Forms.ColumnHeader columnHeader59;
        private System.Windows.Forms.TabPage tab_ExportActive;
        private System.Windows.Forms.ListView lv_ExportActive;
        private System.Windows.Forms.ColumnHeader columnHeader61;
        private System.Windows.Forms.ColumnHeader columnHeader62;
        private System.Windows.Forms.ColumnHeader columnHeader63;
        private System.Windows.Forms.ColumnHeader columnHeader64;
        private System.Windows.Forms.ColumnHeader columnHeader65;
        private System.Windows.Forms.ColumnHeader columnHeader66;
        private System.Windows.Forms.ColumnHeader columnHeader67;
        private System.Windows.Forms.ColumnHeader columnHeader68;
        private System.Windows.Forms.ColumnHeader columnHeader69;
        private System.Windows.Forms.ColumnHeader columnHeader70;
        private System.Windows.Forms.ColumnHeader columnHeader71;
        private System.Windows.Forms.ColumnHeader columnHeader72;
        private System.Windows.Forms.ColumnHeader columnHeader73;
        private System.Windows.Forms.ColumnHeader columnHeader74;
        private System.Windows.Forms.TabPage tab_ReactiveEnergy;
        private System.Windows.Forms.TabControl tc_ReactiveEnergy;
        private System.Windows.Forms.TabPage tab_ImportReactive;
        private System.Windows.Forms.ListView lv_ImportReactive;
        private System.Windows.Forms.ColumnHeader columnHeader95;
        private System.Windows.Forms.ColumnHeader columnHeader96;
        private System.Windows.Forms.ColumnHeader columnHeader97;
        private System.Windows.Forms.ColumnHeader columnHeader98;
        private System.Windows.Forms.ColumnHeader columnHeader99;
        private System.Windows.Forms.ColumnHeader columnHeader100;
        private System.Windows.Forms.ColumnHeader columnHeader101;
        private System.Windows.Forms.ColumnHeader columnHeader102;
        private System.Windows.Forms.ColumnHeader columnHeader103;
        private System.Windows.Forms.ColumnHeader columnHeader104;
        private System.Windows.Forms.ColumnHeader columnHeader105;
        private System.Windows.Forms.ColumnHeader columnHeader106;
        private System.Windows.Forms.ColumnHeader columnHeader107;
        private System.Windows.Forms.ColumnHeader columnHeader108;
        private System.Windows.Forms.TabPage tab_ExportReactive;
        private System.Windows.Forms.ListView lv_ExportReactive;
        private System.Windows.Forms.ColumnHeader columnHeader110;
        private System.Windows.Forms.ColumnHeader columnHeader111;
        private System.Windows.Forms.ColumnHeader columnHeader112;
        private System.Windows.Forms.ColumnHeader columnHeader113;
        private System.Windows.Forms.ColumnHeader columnHeader114;
        private System.Windows.Forms.ColumnHeader columnHeader115;
        private System.Windows.Forms.ColumnHeader columnHeader116;
        private System.Windows.Forms.ColumnHeader columnHeader117;
        private System.Windows.Forms.ColumnHeader columnHeader118;
        private System.Windows.Forms.ColumnHeader columnHeader119;
        private System.Windows.Forms.ColumnHeader columnHeader120;
        private System.Windows.Forms.ColumnHeader columnHeader121;
        private System.Windows.Forms.ColumnHeader columnHeader122;
        private System.Windows.Forms.ColumnHeader columnHeader123;
        private System.Windows.Forms.TabPage tab_Reactive1;
        private System.Windows.Forms.ListView lv_Reactive1;
        private System.Windows.Forms.ColumnHeader columnHeader125;
        private System.Windows.Forms.ColumnHeader columnHeader126;
        private System.Windows.Forms.ColumnHeader columnHeader127;
        private System.Windows.Forms.ColumnHeader columnHeader128;
        private System.Windows.Forms.ColumnHeader columnHeader129;
        private System.Windows.Forms.ColumnHeader columnHeader130;
        private System.Windows.Forms.ColumnHeader columnHeader131;
        private System.Windows.Forms.ColumnHeader columnHeader132;
        private System.Windows.Forms.ColumnHeader columnHeader133;
        private System.Windows.Forms.ColumnHeader columnHeader134;
        private System.Windows.Forms.ColumnHeader columnHeader135;
        private System.Windows.Forms.ColumnHeader columnHeader136;
        private System.Windows.Forms.ColumnHeader columnHeader137;
        private System.Windows.Forms.ColumnHeader columnHeader138;
        private System.Windows.Forms.TabPage tab_Reactive2;
        private System.Windows.Forms.ListView lv_Reactive2;
        private System.Windows.Forms.ColumnHeader columnHeader140;
        private System.Windows.Forms.ColumnHeader columnHeader141;
        private System.Windows.Forms.ColumnHeader columnHeader142;
        private System.Windows.Forms.ColumnHeader columnHeader143;
        private System.Windows.Forms.ColumnHeader columnHeader144;
        private System.Windows.Forms.ColumnHeader columnHeader145;
        private System.Windows.Forms.ColumnHeader columnHeader146;
        private System.Windows.Forms.ColumnHeader columnHeader147;
        private System.Windows.Forms.ColumnHeader columnHeader148;
        private System.Windows.Forms.ColumnHeader columnHeader149;
        private System.Windows.Forms.ColumnHeader columnHeader150;
        private System.Windows.Forms.ColumnHeader columnHeader151;
        private System.Windows.Forms.ColumnHeader columnHeader152;
        private System.Windows.Forms.ColumnHeader columnHeader153;
        private System.Windows.Forms.TabPage tab_Reactive3;
        private System.Windows.Forms.ListView lv_Reactive3;
        private System.Windows.Forms.ColumnHeader columnHeader155;
        private System.Windows.Forms.ColumnHeader columnHeader156;
        private System.Windows.Forms.ColumnHeader columnHeader157;
        private System.Windows.Forms.ColumnHeader columnHeader158;
        private System.Windows.Forms.ColumnHeader columnHeader159;
        private System.Windows.Forms.ColumnHeader columnHeader160;
        private System.Windows.Forms.ColumnHeader columnHeader161;
        private System.Windows.Forms.ColumnHeader columnHeader162;
        private System.Windows.Forms.ColumnHeader columnHeader163;
        private System.Windows.Forms.ColumnHeader columnHeader164;
        private System.Windows.Forms.ColumnHeader columnHeader165;
        private System.Windows.Forms.ColumnHeader columnHeader166;
        private System.Windows.Forms.ColumnHeader columnHeader167;
        private System.Windows.Forms.ColumnHeader columnHeader168;
        private System.Windows.Forms.TabPage tab_Reactive4;
        private System.Windows.Forms.ListView lv_Reactive4;
        private System.Windows.Forms.ColumnHeader columnHeader170;
        private System.Windows.Forms.ColumnHeader columnHeader171;
        private System.Windows.Forms.ColumnHeader columnHeader172;
        private System.Windows.Forms.ColumnHeader columnHeader173;
        private System.Windows.Forms.ColumnHeader columnHeader174;
        private System.Windows.Forms.ColumnHeader columnHeader175;
        private System.Windows.Forms.ColumnHeader columnHeader176;
        private System.Windows.Forms.ColumnHeader columnHeader177;
        private System.Windows.Forms.ColumnHeader columnHeader178;
        private System.Windows.Forms.ColumnHeader columnHeader179;
        private System.Windows.Forms.ColumnHeader columnHeader180;
        private System.Windows.Forms.ColumnHeader columnHeader181;
        private System.Windows.Forms.ColumnHeader columnHeader182;
        private System.Windows.Forms.ColumnHeader columnHeader183;
        private System.Windows.Forms.TabPage tab_Apparent;
        private System.Windows.Forms.TabControl tc_Apparent;
        private System.Windows.Forms.TabPage tab_ImportApp;
        private System.Windows.Forms.ListView lv_ImportApp;
        private System.Windows.Forms.ColumnHeader columnHeader185;
        private System.Windows.Forms.ColumnHeader columnHeader186;
        private System.Windows.Forms.ColumnHeader columnHeader187;
        private System.Windows.Forms.ColumnHeader columnHeader188;
        private System.Windows.Forms.ColumnHeader columnHeader189;
        private System.Windows.Forms.ColumnHeader columnHeader190;
        private System.Windows.Forms.ColumnHeader columnHeader191;
        private System.Windows.Forms.ColumnHeader columnHeader192;
        private System.Windows.Forms.ColumnHeader columnHeader193;
        private System.Windows.Forms.ColumnHeader columnHeader194;
        private System.Windows.Forms.ColumnHeader columnHeader195;
        private System.Windows.Forms.ColumnHeader columnHeader196;
        private System.Windows.Forms.ColumnHeader columnHeader197;
        private System.Windows.Forms.ColumnHeader columnHeader198;
        private System.Windows.Forms.TabPage tab_ExportApp;
        private System.Windows.Forms.ListView lv_ExportApp;
        private System.Windows.Forms.ColumnHeader columnHeader200;
        private System.Windows.Forms.ColumnHeader columnHeader201;
        private System.Windows.Forms.ColumnHeader columnHeader202;
        private System.Windows.Forms.ColumnHeader columnHeader203;
        private System.Windows.Forms.ColumnHeader columnHeader204;
        private System.Windows.Forms.ColumnHeader columnHeader205;
        private System.Windows.Forms.ColumnHeader columnHeader206;
        private System.Windows.Forms.ColumnHeader columnHeader207;
        private System.Windows.Forms.ColumnHeader columnHeader208;
        private System.Windows.Forms.ColumnHeader columnHeader209;
        private System.Windows.Forms.ColumnHeader columnHeader210;
        private System.Windows.Forms.ColumnHeader columnHeader211;
        private System.Windows.Forms.ColumnHeader columnHeader212;
        private System.Windows.Forms.ColumnHeader columnHeader213;
        private System.Windows.Forms.TabPage tab_MD;
        private System.Windows.Forms.TabControl tc_Md;
        private System.Windows.Forms.TabPage tab_MdCh1;
        private System.Windows.Forms.ListView lv_mdch1;
        private System.Windows.Forms.ColumnHeader columnHeader91;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader48;
        private System.Windows.Forms.ColumnHeader columnHeader49;
        private System.Windows.Forms.ColumnHeader columnHeader50;
        private System.Windows.Forms.ColumnHeader columnHeader51;
        private System.Windows.Forms.ColumnHeader columnHeader52;
        private System.Windows.Forms.ColumnHeader columnHeader53;
        private System.Windows.Forms.TabPage tab_MdCh2;
        private System.Windows.Forms.ListView lv_mdch2;
        private System.Windows.Forms.ColumnHeader columnHeader92;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.TabPage tab_DemandDevi;
        private System.Windows.Forms.ListView lv_devi;
        private System.Windows.Forms.ColumnHeader columnHeader93;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        private System.Windows.Forms.ColumnHeader columnHeader75;
        private System.Windows.Forms.ColumnHeader columnHeader76;
        private System.Windows.Forms.ColumnHeader columnHeader77;
        private System.Windows.Forms.ColumnHeader columnHeader78;
        private System.Windows.Forms.ColumnHeader columnHeader79;
        private System.Windows.Forms.ColumnHeader columnHeader80;
        private System.Windows.Forms.ColumnHeader columnHeader81;
        private System.Windows.Forms.ColumnHeader columnHeader84;
        private System.Windows.Forms.ColumnHeader columnHeader88;
        private System.Windows.Forms.ColumnHeader columnHeader90;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader214;
        private System.Windows.Forms.ColumnHeader columnHeader215;
        private System.Windows.Forms.ColumnHeader columnHeader216;
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tab_AccessByTimeAndDevice;
        private System.Windows.Forms.CheckedListBox clb_LogicalDeviceNo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ck_AccessByTime;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_FromTime;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_ToTime;
        private System.Windows.Forms.ContextMenuStrip cms_CheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmi_CheckAll;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsReadOptions;
        private System.Windows.Forms.ToolStripMenuItem cmsReadOptions_OnlyRead;
        private System.Windows.Forms.ToolStripMenuItem cmsReadOptions_ReadAndUploadToFTP;
    }
}
