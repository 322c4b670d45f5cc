namespace SmartSet.Forms.TUNA
{
    partial class TunaDisplayListForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_AllDisplayList = new System.Windows.Forms.ListView();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.lv_AutomaticScrollList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lv_SecondManualScrollList = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lv_ManualScrollList = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.tc_DisplayControl.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tab_Parameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tab_PowerOff.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // lvDisplayListItems
            // 
            this.lvDisplayListItems.Dock = System.Windows.Forms.DockStyle.None;
            this.lvDisplayListItems.Location = new System.Drawing.Point(146, 68);
            this.lvDisplayListItems.Size = new System.Drawing.Size(279, 134);
            this.lvDisplayListItems.Visible = false;
            // 
            // lvStandDisplayItems
            // 
            this.lvStandDisplayItems.Dock = System.Windows.Forms.DockStyle.None;
            this.lvStandDisplayItems.Size = new System.Drawing.Size(394, 83);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.lv_AllDisplayList);
            this.groupBox19.Controls.SetChildIndex(this.lvDisplayListItems, 0);
            this.groupBox19.Controls.SetChildIndex(this.lv_AllDisplayList, 0);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.lv_ManualScrollList);
            this.groupBox17.Text = "Button alternate(standard list) display items";
            this.groupBox17.Controls.SetChildIndex(this.lvStandDisplayItems, 0);
            this.groupBox17.Controls.SetChildIndex(this.lv_ManualScrollList, 0);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.lv_SecondManualScrollList);
            this.groupBox18.Text = "Button alternate(secondary list) display items";
            this.groupBox18.Controls.SetChildIndex(this.lvSecondDisplayItems, 0);
            this.groupBox18.Controls.SetChildIndex(this.lv_SecondManualScrollList, 0);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.lv_AutomaticScrollList);
            this.groupBox16.Text = "Auto scroll display items";
            this.groupBox16.Controls.SetChildIndex(this.lvScrollDisplayItems, 0);
            this.groupBox16.Controls.SetChildIndex(this.lv_AutomaticScrollList, 0);
            // 
            // lvSecondDisplayItems
            // 
            this.lvSecondDisplayItems.Dock = System.Windows.Forms.DockStyle.None;
            this.lvSecondDisplayItems.Size = new System.Drawing.Size(306, 96);
            // 
            // lvScrollDisplayItems
            // 
            this.lvScrollDisplayItems.Dock = System.Windows.Forms.DockStyle.None;
            this.lvScrollDisplayItems.Location = new System.Drawing.Point(35, 32);
            this.lvScrollDisplayItems.Size = new System.Drawing.Size(350, 83);
            // 
            // rb_Second
            // 
            this.rb_Second.Location = new System.Drawing.Point(399, 4);
            this.rb_Second.Size = new System.Drawing.Size(209, 20);
            this.rb_Second.Text = "Button alternate(Secondary list)";
            // 
            // rb_Scroll
            // 
            this.rb_Scroll.Checked = true;
            this.rb_Scroll.Location = new System.Drawing.Point(94, 4);
            this.rb_Scroll.Size = new System.Drawing.Size(88, 20);
            this.rb_Scroll.TabStop = true;
            this.rb_Scroll.Text = "Auto scroll";
            // 
            // rb_Standard
            // 
            this.rb_Standard.Checked = false;
            this.rb_Standard.Location = new System.Drawing.Point(191, 4);
            this.rb_Standard.Size = new System.Drawing.Size(199, 20);
            this.rb_Standard.TabStop = false;
            this.rb_Standard.Text = "Button alternate(Standard list)";
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(19, 240);
            this.label132.Visible = false;
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(344, 102);
            // 
            // numDisplayPeriod
            // 
            this.numDisplayPeriod.Location = new System.Drawing.Point(189, 237);
            this.numDisplayPeriod.Visible = false;
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(344, 185);
            // 
            // numBacklightNormal
            // 
            this.numBacklightNormal.Location = new System.Drawing.Point(192, 258);
            this.numBacklightNormal.Value = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.numBacklightNormal.Visible = false;
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(306, 240);
            this.label137.Visible = false;
            // 
            // numScrollDisplayCycle
            // 
            this.numScrollDisplayCycle.Location = new System.Drawing.Point(233, 182);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(69, 188);
            this.label136.Size = new System.Drawing.Size(147, 16);
            this.label136.Text = "Auto scroll interval time:";
            // 
            // numBacklightPowerOff
            // 
            this.numBacklightPowerOff.Location = new System.Drawing.Point(192, 280);
            this.numBacklightPowerOff.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBacklightPowerOff.Visible = false;
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(22, 283);
            this.label135.Visible = false;
            // 
            // numNoKeyPressout
            // 
            this.numNoKeyPressout.Location = new System.Drawing.Point(233, 99);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(22, 261);
            this.label134.Visible = false;
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(80, 102);
            this.label133.Size = new System.Drawing.Size(136, 16);
            this.label133.Text = "Button scroll timeout :";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(77, 93);
            this.groupBox1.Size = new System.Drawing.Size(456, 303);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(61, 122);
            this.groupBox2.Size = new System.Drawing.Size(489, 243);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(88, 72);
            // 
            // numCommunicationLimit
            // 
            this.numCommunicationLimit.Location = new System.Drawing.Point(257, 305);
            this.numCommunicationLimit.Visible = false;
            // 
            // numActiveTimesLimit
            // 
            this.numActiveTimesLimit.Location = new System.Drawing.Point(262, 69);
            // 
            // numDisplayTimeout
            // 
            this.numDisplayTimeout.Location = new System.Drawing.Point(262, 151);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(88, 154);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(351, 308);
            this.label27.Visible = false;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(75, 308);
            this.label25.Visible = false;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(364, 154);
            // 
            // lv_AllDisplayList
            // 
            this.lv_AllDisplayList.CheckBoxes = true;
            this.lv_AllDisplayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34});
            this.lv_AllDisplayList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_AllDisplayList.FullRowSelect = true;
            this.lv_AllDisplayList.GridLines = true;
            this.lv_AllDisplayList.Location = new System.Drawing.Point(3, 23);
            this.lv_AllDisplayList.Name = "lv_AllDisplayList";
            this.lv_AllDisplayList.Size = new System.Drawing.Size(599, 251);
            this.lv_AllDisplayList.TabIndex = 3;
            this.lv_AllDisplayList.UseCompatibleStateImageBehavior = false;
            this.lv_AllDisplayList.View = System.Windows.Forms.View.Details;
            this.lv_AllDisplayList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_AllDisplayList_ColumnClick);
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "NO.";
            this.columnHeader32.Width = 63;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Description";
            this.columnHeader33.Width = 461;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "OBIS code";
            this.columnHeader34.Width = 0;
            // 
            // lv_AutomaticScrollList
            // 
            this.lv_AutomaticScrollList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_AutomaticScrollList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_AutomaticScrollList.FullRowSelect = true;
            this.lv_AutomaticScrollList.GridLines = true;
            this.lv_AutomaticScrollList.Location = new System.Drawing.Point(3, 19);
            this.lv_AutomaticScrollList.Name = "lv_AutomaticScrollList";
            this.lv_AutomaticScrollList.Size = new System.Drawing.Size(599, 149);
            this.lv_AutomaticScrollList.TabIndex = 2;
            this.lv_AutomaticScrollList.UseCompatibleStateImageBehavior = false;
            this.lv_AutomaticScrollList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "NO.";
            this.columnHeader1.Width = 63;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 461;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "OBIS code";
            this.columnHeader3.Width = 0;
            // 
            // lv_SecondManualScrollList
            // 
            this.lv_SecondManualScrollList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lv_SecondManualScrollList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_SecondManualScrollList.FullRowSelect = true;
            this.lv_SecondManualScrollList.GridLines = true;
            this.lv_SecondManualScrollList.Location = new System.Drawing.Point(3, 19);
            this.lv_SecondManualScrollList.Name = "lv_SecondManualScrollList";
            this.lv_SecondManualScrollList.Size = new System.Drawing.Size(599, 149);
            this.lv_SecondManualScrollList.TabIndex = 3;
            this.lv_SecondManualScrollList.UseCompatibleStateImageBehavior = false;
            this.lv_SecondManualScrollList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "NO.";
            this.columnHeader4.Width = 63;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Description";
            this.columnHeader5.Width = 461;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "OBIS code";
            this.columnHeader6.Width = 0;
            // 
            // lv_ManualScrollList
            // 
            this.lv_ManualScrollList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lv_ManualScrollList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ManualScrollList.FullRowSelect = true;
            this.lv_ManualScrollList.GridLines = true;
            this.lv_ManualScrollList.Location = new System.Drawing.Point(3, 19);
            this.lv_ManualScrollList.Name = "lv_ManualScrollList";
            this.lv_ManualScrollList.Size = new System.Drawing.Size(599, 149);
            this.lv_ManualScrollList.TabIndex = 4;
            this.lv_ManualScrollList.UseCompatibleStateImageBehavior = false;
            this.lv_ManualScrollList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "NO.";
            this.columnHeader7.Width = 63;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Description";
            this.columnHeader8.Width = 461;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "OBIS code";
            this.columnHeader9.Width = 0;
            // 
            // TunaDisplayListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 600);
            this.Name = "TunaDisplayListForm";
            this.Load += new System.EventHandler(this.TunaDisplayListForm_Load);
            this.tc_DisplayControl.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.tab_Parameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_PowerOff.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeader32;
        protected System.Windows.Forms.ColumnHeader columnHeader33;
        protected System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        protected System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        protected System.Windows.Forms.ColumnHeader columnHeader8;
        protected System.Windows.Forms.ColumnHeader columnHeader9;
        protected System.Windows.Forms.ListView lv_AllDisplayList;
        protected System.Windows.Forms.ListView lv_AutomaticScrollList;
        protected System.Windows.Forms.ListView lv_ManualScrollList;
        private System.Windows.Forms.ListView lv_SecondManualScrollList;
    }
}
