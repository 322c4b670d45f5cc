namespace SmartSet.Forms.Configure.DiB
{
    partial class IvoryHKDisplayListForm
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
            tc_DisplayControl.SuspendLayout();
            groupBox19.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox18.SuspendLayout();
            groupBox16.SuspendLayout();
            tab_Parameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tab_PowerOff.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 120;
            // 
            // lv_ManualScrollList
            // 
            this.lv_ManualScrollList.Size = new System.Drawing.Size(599, 149);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Width = 120;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Width = 120;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Width = 370;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 370;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 370;
            // 
            // groupBox18
            // 
            this.groupBox18.Visible = false;
            // 
            // rb_Second
            // 
            this.rb_Second.Location = new System.Drawing.Point(538, 4);
            this.rb_Second.Visible = false;
            // 
            // rb_Scroll
            // 
            this.rb_Scroll.Location = new System.Drawing.Point(430, 4);
            // 
            // rb_Standard
            // 
            this.rb_Standard.Location = new System.Drawing.Point(131, 4);
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(19, 322);
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(353, 62);
            // 
            // numDisplayPeriod
            // 
            this.numDisplayPeriod.Location = new System.Drawing.Point(189, 319);
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(353, 126);
            // 
            // numBacklightNormal
            // 
            this.numBacklightNormal.Location = new System.Drawing.Point(236, 187);
            this.numBacklightNormal.Visible = true;
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(306, 324);
            // 
            // numScrollDisplayCycle
            // 
            this.numScrollDisplayCycle.Location = new System.Drawing.Point(236, 123);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(66, 126);
            // 
            // numBacklightPowerOff
            // 
            this.numBacklightPowerOff.Location = new System.Drawing.Point(236, 251);
            this.numBacklightPowerOff.Visible = true;
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(66, 254);
            this.label135.Visible = true;
            // 
            // numNoKeyPressout
            // 
            this.numNoKeyPressout.Location = new System.Drawing.Point(236, 59);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(66, 190);
            this.label134.Visible = true;
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(66, 62);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(77, 80);
            this.groupBox1.Size = new System.Drawing.Size(456, 327);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(79, 88);
            this.groupBox2.Size = new System.Drawing.Size(452, 310);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(70, 60);
            // 
            // numCommunicationLimit
            // 
            this.numCommunicationLimit.Location = new System.Drawing.Point(250, 231);
            this.numCommunicationLimit.Visible = true;
            // 
            // numActiveTimesLimit
            // 
            this.numActiveTimesLimit.Location = new System.Drawing.Point(250, 57);
            this.numActiveTimesLimit.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numActiveTimesLimit.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // numDisplayTimeout
            // 
            this.numDisplayTimeout.Location = new System.Drawing.Point(250, 144);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(70, 147);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(346, 234);
            this.label27.Visible = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(70, 234);
            this.label25.Visible = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(346, 147);
            // 
            // IvoryHKDisplayListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 600);

            this.Name = "IvoryHKDisplayListForm";
            this.Load += new System.EventHandler(this.IvoryHKDisplayListForm_Load);
            
            tc_DisplayControl.ResumeLayout(false);
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            groupBox17.ResumeLayout(false);
            groupBox18.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            tab_Parameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_PowerOff.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).EndInit();
            
            this.ResumeLayout(false);
        }

        #endregion
    }
}
