using System.Collections.Generic;

using Melsazo.DLMS;

using BLL;
using Utils;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.CGI
{
    partial class GetLoadProfileForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tab_LoadProfile2;
        private System.Windows.Forms.TabPage tabPage3;
        protected System.Windows.Forms.CheckBox ck_sel2;
        private System.Windows.Forms.Button btn_refresh2;
        private System.Windows.Forms.Button btn_ReadBuffer2;
        public System.Windows.Forms.TabControl tc_SelectAccess2;
        public System.Windows.Forms.TabPage tab_ByTime2;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ck_ByTime2;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from2;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to2;
        public System.Windows.Forms.TabPage tab_ByEntry2;
        private System.Windows.Forms.SplitContainer splitContainer6;
        public System.Windows.Forms.TextBox tb_totalentry2;
        public System.Windows.Forms.RadioButton rb_allentry2;
        public System.Windows.Forms.RadioButton rb_earlyentry2;
        public System.Windows.Forms.TextBox tb_earlyentry2;
        private System.Windows.Forms.SplitContainer splitContainer7;
        public System.Windows.Forms.RadioButton rb_lateentry2;
        public System.Windows.Forms.TextBox tb_fromentry2;
        public System.Windows.Forms.RadioButton rb_fromto2;
        public System.Windows.Forms.TextBox tb_lateentry2;
        public System.Windows.Forms.Label lab_toentry2;
        public System.Windows.Forms.TextBox tb_toentry2;
        private System.Windows.Forms.ListView lv_CaptureObjects2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.ListView lv_loadprofile2;
        protected System.Windows.Forms.SplitContainer splitContainer8;
        protected System.Windows.Forms.ComboBox cb_DemandType1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.TextBox tb_Scaler1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_ReadScalerUnit1;
        private System.Windows.Forms.TextBox tb_Unit1;
        private System.Windows.Forms.Label label11;
        protected System.Windows.Forms.SplitContainer splitContainer10;
        protected System.Windows.Forms.ComboBox cb_DemandType2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.TextBox tb_Scaler2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_Unit2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_ReadScalerUnit2;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_Scaler3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btn_ReadScalerUnit3;
        private System.Windows.Forms.TextBox tb_Unit3;
        private System.Windows.Forms.Label label17;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static object[] CreateEnergyTypeItems()
        {
            List<object> items = new List<object>();
            for (int copy = 0; copy < 4; copy++)
            {
                AddTariffItems(items, "Active Import", "01000108", 49);
                AddTariffItems(items, "Active Export", "01000208", 5);
                AddTariffItems(items, "Reactive Import", "01000308", 5);
                AddTariffItems(items, "Reactive Export", "01000408", 5);
                AddTariffItems(items, "Reactive QI", "01000508", 5);
                AddTariffItems(items, "Reactive QII", "01000608", 5);
                AddTariffItems(items, "Reactive QIII", "01000708", 5);
                AddTariffItems(items, "Reactive QIV", "01000808", 5);
                AddTariffItems(items, "Apparent Import", "01000908", 5);
                AddTariffItems(items, "Apparent Export", "01000A08", 5);
                items.Add(CreateEnergyTypeItem("MD (+A) T1(0100010601FF)"));
                items.Add(CreateEnergyTypeItem("MD (+A) T2(0100010602FF)"));
                items.Add(CreateEnergyTypeItem("MD (-A) T0(0100020600FF)"));
                items.Add(CreateEnergyTypeItem("MD (+R) T0(0100030600FF)"));
                items.Add(CreateEnergyTypeItem("MD (-R) T0(0100040600FF)"));
                AddTariffItems(items, "Gas Energy", "07000100", 49);
            }
            return items.ToArray();
        }

        private static void AddTariffItems(List<object> items, string name, string obisPrefix, int count)
        {
            for (int i = 0; i < count; i++)
            {
                items.Add(CreateEnergyTypeItem(name + " T" + i + "(" + obisPrefix + i.ToString("X2") + "FF)"));
            }
        }

        private static ComboBoxItem CreateEnergyTypeItem(string text)
        {
            ComboBoxItem item = new ComboBoxItem();
            item.text = text;
            item.value = null;
            return item;
        }

        private void InitializeComponent()
        {
            this.tab_LoadProfile2 = new System.Windows.Forms.TabPage();
            this.ck_sel2 = new System.Windows.Forms.CheckBox();
            this.btn_refresh2 = new System.Windows.Forms.Button();
            this.btn_ReadBuffer2 = new System.Windows.Forms.Button();
            this.tc_SelectAccess2 = new System.Windows.Forms.TabControl();
            this.tab_ByTime2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ck_ByTime2 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fdp_from2 = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to2 = new FarsiLibrary.Win.Controls.FADatePicker();
            this.tab_ByEntry2 = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.tb_totalentry2 = new System.Windows.Forms.TextBox();
            this.rb_allentry2 = new System.Windows.Forms.RadioButton();
            this.rb_earlyentry2 = new System.Windows.Forms.RadioButton();
            this.tb_earlyentry2 = new System.Windows.Forms.TextBox();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.rb_lateentry2 = new System.Windows.Forms.RadioButton();
            this.tb_fromentry2 = new System.Windows.Forms.TextBox();
            this.rb_fromto2 = new System.Windows.Forms.RadioButton();
            this.tb_lateentry2 = new System.Windows.Forms.TextBox();
            this.lab_toentry2 = new System.Windows.Forms.Label();
            this.tb_toentry2 = new System.Windows.Forms.TextBox();
            this.lv_CaptureObjects2 = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.cb_DemandType2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.btn_ReadScalerUnit2 = new System.Windows.Forms.Button();
            this.tb_Scaler2 = new System.Windows.Forms.TextBox();
            this.tb_Unit2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.tb_Scaler3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btn_ReadScalerUnit3 = new System.Windows.Forms.Button();
            this.tb_Unit3 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lv_loadprofile2 = new System.Windows.Forms.ListView();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.cb_DemandType1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.tb_Scaler1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_ReadScalerUnit1 = new System.Windows.Forms.Button();
            this.tb_Unit1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_DailyBillingProfile.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_Header.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_LoadProfile2.SuspendLayout();
            this.tc_SelectAccess2.SuspendLayout();
            this.tab_ByTime2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry2.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(4, 393);
            this.tc_SelectAccess.Size = new System.Drawing.Size(547, 98);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(539, 69);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(13, 2);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2013, 12, 18, 17, 16, 23, 587);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2013, 12, 25, 17, 16, 23, 587);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(540, 69);
            this.tb_totalentry.Size = new System.Drawing.Size(55, 21);
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            this.tb_earlyentry.Size = new System.Drawing.Size(55, 21);
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            this.tb_fromentry.Size = new System.Drawing.Size(55, 21);
            this.rb_fromto.Size = new System.Drawing.Size(83, 16);
            this.tb_lateentry.Size = new System.Drawing.Size(55, 21);
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            this.tb_toentry.Size = new System.Drawing.Size(54, 21);
            this.ck_sel.Location = new System.Drawing.Point(7, 214);
            this.lv_loadprofile.Size = new System.Drawing.Size(621, 381);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tab_LoadProfile2);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Size = new System.Drawing.Size(635, 416);
            this.tabControl2.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl2.Controls.SetChildIndex(this.tab_LoadProfile2, 0);
            this.tabControl2.Controls.SetChildIndex(this.tab_DailyBillingProfile, 0);
            // 
            // tab_DailyBillingProfile
            // 
            this.tab_DailyBillingProfile.Controls.Add(this.splitContainer8);
            this.tab_DailyBillingProfile.Size = new System.Drawing.Size(627, 387);
            this.tab_DailyBillingProfile.Text = "Load Profile 1 with Period 1";
            this.tab_DailyBillingProfile.Controls.SetChildIndex(this.lv_CaptureObjects, 0);
            this.tab_DailyBillingProfile.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.tab_DailyBillingProfile.Controls.SetChildIndex(this.btn_ReadBuffer, 0);
            this.tab_DailyBillingProfile.Controls.SetChildIndex(this.btn_refresh, 0);
            this.tab_DailyBillingProfile.Controls.SetChildIndex(this.ck_sel, 0);
            this.tab_DailyBillingProfile.Controls.SetChildIndex(this.splitContainer8, 0);
            // 
            // cb_EnergyType
            // 
            this.cb_EnergyType.Items.AddRange(CreateEnergyTypeItems());
            this.cb_EnergyType.Size = new System.Drawing.Size(158, 24);
            // 
            // splitContainer2
            // 
            this.splitContainer2.SplitterDistance = 262;
            this.splitContainer2.Visible = false;
            this.lv_CaptureObjects.Size = new System.Drawing.Size(623, 211);
            this.btn_ReadBuffer.Location = new System.Drawing.Point(549, 261);
            this.btn_refresh.Location = new System.Drawing.Point(528, 214);
            this.cb_LogicalDevice.Size = new System.Drawing.Size(131, 24);
            this.cb_Client.Size = new System.Drawing.Size(140, 24);
            this.btn_DisConn.Location = new System.Drawing.Point(273, 1);
            this.btn_Conn.Location = new System.Drawing.Point(227, 1);
            this.label3.Location = new System.Drawing.Point(22, 109);
            this.splitContainer1.SplitterDistance = 273;
            this.btn_exit.Location = new System.Drawing.Point(529, 3);
            this.btn_read.Location = new System.Drawing.Point(295, 4);
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.tabPage1.Text = "Get Load Profile";
            // 
            // tab_LoadProfile2
            // 
            this.tab_LoadProfile2.BackColor = System.Drawing.SystemColors.Control;
            this.tab_LoadProfile2.Controls.Add(this.ck_sel2);
            this.tab_LoadProfile2.Controls.Add(this.btn_refresh2);
            this.tab_LoadProfile2.Controls.Add(this.btn_ReadBuffer2);
            this.tab_LoadProfile2.Controls.Add(this.tc_SelectAccess2);
            this.tab_LoadProfile2.Controls.Add(this.lv_CaptureObjects2);
            this.tab_LoadProfile2.Controls.Add(this.splitContainer10);
            this.tab_LoadProfile2.Location = new System.Drawing.Point(4, 25);
            this.tab_LoadProfile2.Name = "tab_LoadProfile2";
            this.tab_LoadProfile2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_LoadProfile2.Size = new System.Drawing.Size(626, 335);
            this.tab_LoadProfile2.TabIndex = 2;
            this.tab_LoadProfile2.Text = "Load Profile 2 with Period 1";
            // 
            // ck_sel2
            // 
            this.ck_sel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_sel2.AutoSize = true;
            this.ck_sel2.Location = new System.Drawing.Point(6, 153);
            this.ck_sel2.Name = "ck_sel2";
            this.ck_sel2.Size = new System.Drawing.Size(82, 20);
            this.ck_sel2.TabIndex = 28;
            this.ck_sel2.Text = "Check All";
            this.ck_sel2.UseVisualStyleBackColor = true;
            this.ck_sel2.CheckedChanged += new System.EventHandler(this.ck_sel2_CheckedChanged);
            // 
            // btn_refresh2
            // 
            this.btn_refresh2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_refresh2.ForeColor = System.Drawing.Color.Black;
            this.btn_refresh2.Location = new System.Drawing.Point(525, 152);
            this.btn_refresh2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_refresh2.Name = "btn_refresh2";
            this.btn_refresh2.Size = new System.Drawing.Size(97, 26);
            this.btn_refresh2.TabIndex = 29;
            this.btn_refresh2.Text = "Get Channels";
            this.btn_refresh2.UseVisualStyleBackColor = true;
            this.btn_refresh2.Click += new System.EventHandler(this.btn_refresh2_Click);
            // 
            // btn_ReadBuffer2
            // 
            this.btn_ReadBuffer2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadBuffer2.Location = new System.Drawing.Point(547, 201);
            this.btn_ReadBuffer2.Name = "btn_ReadBuffer2";
            this.btn_ReadBuffer2.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadBuffer2.TabIndex = 27;
            this.btn_ReadBuffer2.Text = "Read";
            this.btn_ReadBuffer2.UseVisualStyleBackColor = true;
            this.btn_ReadBuffer2.Click += new System.EventHandler(this.btn_ReadBuffer2_Click);
            // 
            // tc_SelectAccess2
            // 
            this.tc_SelectAccess2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_SelectAccess2.Controls.Add(this.tab_ByTime2);
            this.tc_SelectAccess2.Controls.Add(this.tab_ByEntry2);
            this.tc_SelectAccess2.Location = new System.Drawing.Point(6, 179);
            this.tc_SelectAccess2.Name = "tc_SelectAccess2";
            this.tc_SelectAccess2.SelectedIndex = 0;
            this.tc_SelectAccess2.Size = new System.Drawing.Size(539, 98);
            this.tc_SelectAccess2.TabIndex = 26;
            // 
            // tab_ByTime2
            // 
            this.tab_ByTime2.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByTime2.Controls.Add(this.groupBox1);
            this.tab_ByTime2.Location = new System.Drawing.Point(4, 25);
            this.tab_ByTime2.Name = "tab_ByTime2";
            this.tab_ByTime2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByTime2.Size = new System.Drawing.Size(531, 69);
            this.tab_ByTime2.TabIndex = 0;
            this.tab_ByTime2.Text = "Access by Time";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.ck_ByTime2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.fdp_from2);
            this.groupBox1.Controls.Add(this.fdp_to2);
            this.groupBox1.Location = new System.Drawing.Point(9, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(513, 62);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // ck_ByTime2
            // 
            this.ck_ByTime2.AutoSize = true;
            this.ck_ByTime2.Location = new System.Drawing.Point(6, 6);
            this.ck_ByTime2.Name = "ck_ByTime2";
            this.ck_ByTime2.Size = new System.Drawing.Size(121, 20);
            this.ck_ByTime2.TabIndex = 9;
            this.ck_ByTime2.Text = "Access by Time";
            this.ck_ByTime2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(298, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 16);
            this.label7.TabIndex = 27;
            this.label7.Text = "To:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(34, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 16);
            this.label8.TabIndex = 26;
            this.label8.Text = "From:";
            // 
            // fdp_from2
            // 
            this.fdp_from2.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_from2.IsNull = false;
            this.fdp_from2.Location = new System.Drawing.Point(85, 28);
            this.fdp_from2.Name = "fdp_from2";
            this.fdp_from2.Readonly = true;
            this.fdp_from2.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from2.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from2.Size = new System.Drawing.Size(136, 20);
            this.fdp_from2.TabIndex = 7;
            this.fdp_from2.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // fdp_to2
            // 
            this.fdp_to2.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_to2.IsNull = false;
            this.fdp_to2.Location = new System.Drawing.Point(347, 28);
            this.fdp_to2.Name = "fdp_to2";
            this.fdp_to2.Readonly = true;
            this.fdp_to2.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to2.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to2.Size = new System.Drawing.Size(136, 20);
            this.fdp_to2.TabIndex = 8;
            this.fdp_to2.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // tab_ByEntry2
            // 
            this.tab_ByEntry2.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByEntry2.Controls.Add(this.splitContainer6);
            this.tab_ByEntry2.Location = new System.Drawing.Point(4, 25);
            this.tab_ByEntry2.Name = "tab_ByEntry2";
            this.tab_ByEntry2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByEntry2.Size = new System.Drawing.Size(532, 69);
            this.tab_ByEntry2.TabIndex = 1;
            this.tab_ByEntry2.Text = "Access by Entry";
            // 
            // splitContainer6
            // 
            this.splitContainer6.Location = new System.Drawing.Point(3, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.tb_totalentry2);
            this.splitContainer6.Panel1.Controls.Add(this.rb_allentry2);
            this.splitContainer6.Panel1.Controls.Add(this.rb_earlyentry2);
            this.splitContainer6.Panel1.Controls.Add(this.tb_earlyentry2);
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer6.Size = new System.Drawing.Size(526, 63);
            this.splitContainer6.SplitterDistance = 219;
            this.splitContainer6.TabIndex = 37;
            // 
            // tb_totalentry2
            // 
            this.tb_totalentry2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_totalentry2.Location = new System.Drawing.Point(154, 6);
            this.tb_totalentry2.Name = "tb_totalentry2";
            this.tb_totalentry2.ReadOnly = true;
            this.tb_totalentry2.Size = new System.Drawing.Size(54, 22);
            this.tb_totalentry2.TabIndex = 36;
            // 
            // rb_allentry2
            // 
            this.rb_allentry2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_allentry2.AutoSize = true;
            this.rb_allentry2.Checked = true;
            this.rb_allentry2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_allentry2.Location = new System.Drawing.Point(7, 7);
            this.rb_allentry2.Name = "rb_allentry2";
            this.rb_allentry2.Size = new System.Drawing.Size(98, 20);
            this.rb_allentry2.TabIndex = 18;
            this.rb_allentry2.TabStop = true;
            this.rb_allentry2.Text = "Total Entries";
            this.rb_allentry2.UseVisualStyleBackColor = true;
            this.rb_allentry2.CheckedChanged += new System.EventHandler(this.rb_allentry2_CheckedChanged);
            // 
            // rb_earlyentry2
            // 
            this.rb_earlyentry2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_earlyentry2.AutoSize = true;
            this.rb_earlyentry2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_earlyentry2.Location = new System.Drawing.Point(7, 36);
            this.rb_earlyentry2.Name = "rb_earlyentry2";
            this.rb_earlyentry2.Size = new System.Drawing.Size(140, 20);
            this.rb_earlyentry2.TabIndex = 17;
            this.rb_earlyentry2.Text = "The Earliest Entries";
            this.rb_earlyentry2.UseVisualStyleBackColor = true;
            this.rb_earlyentry2.CheckedChanged += new System.EventHandler(this.rb_earlyentry2_CheckedChanged);
            // 
            // tb_earlyentry2
            // 
            this.tb_earlyentry2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_earlyentry2.Enabled = false;
            this.tb_earlyentry2.Location = new System.Drawing.Point(154, 35);
            this.tb_earlyentry2.Name = "tb_earlyentry2";
            this.tb_earlyentry2.Size = new System.Drawing.Size(54, 22);
            this.tb_earlyentry2.TabIndex = 33;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Panel1.Controls.Add(this.rb_lateentry2);
            this.splitContainer7.Panel1.Controls.Add(this.tb_fromentry2);
            this.splitContainer7.Panel1.Controls.Add(this.rb_fromto2);
            this.splitContainer7.Panel1.Controls.Add(this.tb_lateentry2);
            this.splitContainer7.Panel2.Controls.Add(this.lab_toentry2);
            this.splitContainer7.Panel2.Controls.Add(this.tb_toentry2);
            this.splitContainer7.Size = new System.Drawing.Size(303, 63);
            this.splitContainer7.SplitterDistance = 204;
            this.splitContainer7.TabIndex = 33;
            // 
            // rb_lateentry2
            // 
            this.rb_lateentry2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_lateentry2.AutoSize = true;
            this.rb_lateentry2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_lateentry2.Location = new System.Drawing.Point(8, 7);
            this.rb_lateentry2.Name = "rb_lateentry2";
            this.rb_lateentry2.Size = new System.Drawing.Size(132, 20);
            this.rb_lateentry2.TabIndex = 15;
            this.rb_lateentry2.Text = "The Latest Entries";
            this.rb_lateentry2.UseVisualStyleBackColor = true;
            this.rb_lateentry2.CheckedChanged += new System.EventHandler(this.rb_lateentry2_CheckedChanged);
            // 
            // tb_fromentry2
            // 
            this.tb_fromentry2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_fromentry2.Enabled = false;
            this.tb_fromentry2.Location = new System.Drawing.Point(146, 35);
            this.tb_fromentry2.Name = "tb_fromentry2";
            this.tb_fromentry2.Size = new System.Drawing.Size(54, 22);
            this.tb_fromentry2.TabIndex = 1;
            // 
            // rb_fromto2
            // 
            this.rb_fromto2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_fromto2.AutoSize = true;
            this.rb_fromto2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_fromto2.Location = new System.Drawing.Point(8, 36);
            this.rb_fromto2.Name = "rb_fromto2";
            this.rb_fromto2.Size = new System.Drawing.Size(91, 20);
            this.rb_fromto2.TabIndex = 0;
            this.rb_fromto2.Text = "From Entry";
            this.rb_fromto2.UseVisualStyleBackColor = true;
            this.rb_fromto2.CheckedChanged += new System.EventHandler(this.rb_fromto2_CheckedChanged);
            // 
            // tb_lateentry2
            // 
            this.tb_lateentry2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_lateentry2.Enabled = false;
            this.tb_lateentry2.Location = new System.Drawing.Point(146, 6);
            this.tb_lateentry2.Name = "tb_lateentry2";
            this.tb_lateentry2.Size = new System.Drawing.Size(54, 22);
            this.tb_lateentry2.TabIndex = 32;
            // 
            // lab_toentry2
            // 
            this.lab_toentry2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_toentry2.AutoSize = true;
            this.lab_toentry2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lab_toentry2.Location = new System.Drawing.Point(4, 38);
            this.lab_toentry2.Name = "lab_toentry2";
            this.lab_toentry2.Size = new System.Drawing.Size(21, 16);
            this.lab_toentry2.TabIndex = 27;
            this.lab_toentry2.Text = "To";
            // 
            // tb_toentry2
            // 
            this.tb_toentry2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_toentry2.Enabled = false;
            this.tb_toentry2.Location = new System.Drawing.Point(33, 35);
            this.tb_toentry2.Name = "tb_toentry2";
            this.tb_toentry2.Size = new System.Drawing.Size(53, 22);
            this.tb_toentry2.TabIndex = 2;
            // 
            // lv_CaptureObjects2
            // 
            this.lv_CaptureObjects2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_CaptureObjects2.CheckBoxes = true;
            this.lv_CaptureObjects2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3});
            this.lv_CaptureObjects2.FullRowSelect = true;
            this.lv_CaptureObjects2.GridLines = true;
            this.lv_CaptureObjects2.Location = new System.Drawing.Point(2, 1);
            this.lv_CaptureObjects2.MultiSelect = false;
            this.lv_CaptureObjects2.Name = "lv_CaptureObjects2";
            this.lv_CaptureObjects2.ShowItemToolTips = true;
            this.lv_CaptureObjects2.Size = new System.Drawing.Size(622, 149);
            this.lv_CaptureObjects2.TabIndex = 25;
            this.lv_CaptureObjects2.UseCompatibleStateImageBehavior = false;
            this.lv_CaptureObjects2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "NO.";
            this.columnHeader5.Width = 48;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Class ID";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Object ID";
            this.columnHeader4.Width = 125;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Attribute";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Data Index";
            this.columnHeader6.Width = 78;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 300;
            // 
            // splitContainer10
            // 
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer10.Location = new System.Drawing.Point(3, 277);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Panel1.Controls.Add(this.cb_DemandType2);
            this.splitContainer10.Panel1.Controls.Add(this.label12);
            this.splitContainer10.Panel2.Controls.Add(this.splitContainer11);
            this.splitContainer10.Size = new System.Drawing.Size(620, 55);
            this.splitContainer10.SplitterDistance = 146;
            this.splitContainer10.TabIndex = 30;
            // 
            // cb_DemandType2
            // 
            this.cb_DemandType2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_DemandType2.FormattingEnabled = true;
            this.cb_DemandType2.Location = new System.Drawing.Point(6, 25);
            this.cb_DemandType2.Name = "cb_DemandType2";
            this.cb_DemandType2.Size = new System.Drawing.Size(135, 24);
            this.cb_DemandType2.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Energy Type";
            // 
            // splitContainer11
            // 
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Panel1.Controls.Add(this.btn_ReadScalerUnit2);
            this.splitContainer11.Panel1.Controls.Add(this.tb_Scaler2);
            this.splitContainer11.Panel1.Controls.Add(this.tb_Unit2);
            this.splitContainer11.Panel1.Controls.Add(this.label13);
            this.splitContainer11.Panel1.Controls.Add(this.label14);
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer11.Size = new System.Drawing.Size(470, 55);
            this.splitContainer11.SplitterDistance = 184;
            this.splitContainer11.TabIndex = 0;
            // 
            // btn_ReadScalerUnit2
            // 
            this.btn_ReadScalerUnit2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadScalerUnit2.Location = new System.Drawing.Point(103, 26);
            this.btn_ReadScalerUnit2.Name = "btn_ReadScalerUnit2";
            this.btn_ReadScalerUnit2.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadScalerUnit2.TabIndex = 7;
            this.btn_ReadScalerUnit2.Text = "Read";
            this.btn_ReadScalerUnit2.UseVisualStyleBackColor = true;
            this.btn_ReadScalerUnit2.Click += new System.EventHandler(this.btn_ReadScalerUnit2_Click);
            // 
            // tb_Scaler2
            // 
            this.tb_Scaler2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Scaler2.Location = new System.Drawing.Point(54, 2);
            this.tb_Scaler2.Name = "tb_Scaler2";
            this.tb_Scaler2.Size = new System.Drawing.Size(47, 22);
            this.tb_Scaler2.TabIndex = 2;
            // 
            // tb_Unit2
            // 
            this.tb_Unit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Unit2.Location = new System.Drawing.Point(54, 29);
            this.tb_Unit2.Name = "tb_Unit2";
            this.tb_Unit2.Size = new System.Drawing.Size(47, 22);
            this.tb_Unit2.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 16);
            this.label13.TabIndex = 1;
            this.label13.Text = "Scaler";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(31, 16);
            this.label14.TabIndex = 3;
            this.label14.Text = "Unit";
            // 
            // splitContainer12
            // 
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Panel1.Controls.Add(this.tb_Scaler3);
            this.splitContainer12.Panel1.Controls.Add(this.label16);
            this.splitContainer12.Panel1.Controls.Add(this.label15);
            this.splitContainer12.Panel2.Controls.Add(this.btn_ReadScalerUnit3);
            this.splitContainer12.Panel2.Controls.Add(this.tb_Unit3);
            this.splitContainer12.Panel2.Controls.Add(this.label17);
            this.splitContainer12.Size = new System.Drawing.Size(282, 55);
            this.splitContainer12.SplitterDistance = 105;
            this.splitContainer12.TabIndex = 0;
            // 
            // tb_Scaler3
            // 
            this.tb_Scaler3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Scaler3.Location = new System.Drawing.Point(54, 29);
            this.tb_Scaler3.Name = "tb_Scaler3";
            this.tb_Scaler3.Size = new System.Drawing.Size(48, 22);
            this.tb_Scaler3.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 16);
            this.label16.TabIndex = 3;
            this.label16.Text = "Scaler";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "Average Voltage";
            // 
            // btn_ReadScalerUnit3
            // 
            this.btn_ReadScalerUnit3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadScalerUnit3.Location = new System.Drawing.Point(97, 26);
            this.btn_ReadScalerUnit3.Name = "btn_ReadScalerUnit3";
            this.btn_ReadScalerUnit3.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadScalerUnit3.TabIndex = 10;
            this.btn_ReadScalerUnit3.Text = "Read";
            this.btn_ReadScalerUnit3.UseVisualStyleBackColor = true;
            this.btn_ReadScalerUnit3.Click += new System.EventHandler(this.btn_ReadScalerUnit3_Click);
            // 
            // tb_Unit3
            // 
            this.tb_Unit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Unit3.Location = new System.Drawing.Point(39, 29);
            this.tb_Unit3.Name = "tb_Unit3";
            this.tb_Unit3.Size = new System.Drawing.Size(55, 22);
            this.tb_Unit3.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 16);
            this.label17.TabIndex = 8;
            this.label17.Text = "Unit";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lv_loadprofile2);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(626, 335);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "View";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lv_loadprofile2
            // 
            this.lv_loadprofile2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_loadprofile2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_loadprofile2.FullRowSelect = true;
            this.lv_loadprofile2.GridLines = true;
            this.lv_loadprofile2.Location = new System.Drawing.Point(3, 3);
            this.lv_loadprofile2.Name = "lv_loadprofile2";
            this.lv_loadprofile2.Size = new System.Drawing.Size(620, 329);
            this.lv_loadprofile2.TabIndex = 9;
            this.lv_loadprofile2.UseCompatibleStateImageBehavior = false;
            this.lv_loadprofile2.View = System.Windows.Forms.View.Details;
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer8.Location = new System.Drawing.Point(3, 340);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Panel1.Controls.Add(this.cb_DemandType1);
            this.splitContainer8.Panel1.Controls.Add(this.label9);
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer8.Size = new System.Drawing.Size(621, 44);
            this.splitContainer8.SplitterDistance = 256;
            this.splitContainer8.TabIndex = 25;
            // 
            // cb_DemandType1
            // 
            this.cb_DemandType1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_DemandType1.FormattingEnabled = true;
            this.cb_DemandType1.Location = new System.Drawing.Point(99, 9);
            this.cb_DemandType1.Name = "cb_DemandType1";
            this.cb_DemandType1.Size = new System.Drawing.Size(146, 24);
            this.cb_DemandType1.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Energy Type";
            // 
            // splitContainer9
            // 
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Panel1.Controls.Add(this.tb_Scaler1);
            this.splitContainer9.Panel1.Controls.Add(this.label10);
            this.splitContainer9.Panel2.Controls.Add(this.btn_ReadScalerUnit1);
            this.splitContainer9.Panel2.Controls.Add(this.tb_Unit1);
            this.splitContainer9.Panel2.Controls.Add(this.label11);
            this.splitContainer9.Size = new System.Drawing.Size(361, 44);
            this.splitContainer9.SplitterDistance = 150;
            this.splitContainer9.TabIndex = 0;
            // 
            // tb_Scaler1
            // 
            this.tb_Scaler1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Scaler1.Location = new System.Drawing.Point(80, 10);
            this.tb_Scaler1.Name = "tb_Scaler1";
            this.tb_Scaler1.Size = new System.Drawing.Size(57, 22);
            this.tb_Scaler1.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 16);
            this.label10.TabIndex = 1;
            this.label10.Text = "Scaler";
            // 
            // btn_ReadScalerUnit1
            // 
            this.btn_ReadScalerUnit1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadScalerUnit1.Location = new System.Drawing.Point(129, 7);
            this.btn_ReadScalerUnit1.Name = "btn_ReadScalerUnit1";
            this.btn_ReadScalerUnit1.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadScalerUnit1.TabIndex = 6;
            this.btn_ReadScalerUnit1.Text = "Read";
            this.btn_ReadScalerUnit1.UseVisualStyleBackColor = true;
            this.btn_ReadScalerUnit1.Click += new System.EventHandler(this.btn_ReadScalerUnit1_Click);
            // 
            // tb_Unit1
            // 
            this.tb_Unit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Unit1.Location = new System.Drawing.Point(57, 10);
            this.tb_Unit1.Name = "tb_Unit1";
            this.tb_Unit1.Size = new System.Drawing.Size(57, 22);
            this.tb_Unit1.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(31, 16);
            this.label11.TabIndex = 3;
            this.label11.Text = "Unit";
            // 
            // GetLoadProfileForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "GetLoadProfileForm";
            this.Load += new System.EventHandler(this.GetLoadProfileForm_Load);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tab_DailyBillingProfile.ResumeLayout(false);
            this.tab_DailyBillingProfile.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.gb_Header.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tab_LoadProfile2.ResumeLayout(false);
            this.tab_LoadProfile2.PerformLayout();
            this.tc_SelectAccess2.ResumeLayout(false);
            this.tab_ByTime2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry2.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel1.PerformLayout();
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.Panel2.PerformLayout();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel1.PerformLayout();
            this.splitContainer10.Panel2.ResumeLayout(false);
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel1.PerformLayout();
            this.splitContainer11.Panel2.ResumeLayout(false);
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel1.PerformLayout();
            this.splitContainer12.Panel2.ResumeLayout(false);
            this.splitContainer12.Panel2.PerformLayout();
            this.splitContainer12.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel1.PerformLayout();
            this.splitContainer8.Panel2.ResumeLayout(false);
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            this.splitContainer9.Panel2.PerformLayout();
            this.splitContainer9.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
