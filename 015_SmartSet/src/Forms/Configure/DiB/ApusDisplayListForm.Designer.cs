namespace SmartSet.Forms.Configure.DiB
{
    partial class ApusDisplayListForm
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
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(353, 111);
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(353, 182);
            // 
            // numBacklightNormal
            // 
            this.numBacklightNormal.Location = new System.Drawing.Point(236, 246);
            // 
            // numScrollDisplayCycle
            // 
            this.numScrollDisplayCycle.Location = new System.Drawing.Point(236, 180);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(65, 182);
            // 
            // numBacklightPowerOff
            // 
            this.numBacklightPowerOff.Location = new System.Drawing.Point(236, 277);
            this.numBacklightPowerOff.Visible = false;
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(66, 283);
            this.label135.Visible = false;
            // 
            // numNoKeyPressout
            // 
            this.numNoKeyPressout.Location = new System.Drawing.Point(236, 105);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(66, 252);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(66, 111);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(70, 92);
            // 
            // numCommunicationLimit
            // 
            this.numCommunicationLimit.Visible = false;
            // 
            // numActiveTimesLimit
            // 
            this.numActiveTimesLimit.Location = new System.Drawing.Point(250, 86);
            // 
            // numDisplayTimeout
            // 
            this.numDisplayTimeout.Location = new System.Drawing.Point(250, 168);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(70, 174);
            // 
            // label27
            // 
            this.label27.Visible = false;
            // 
            // label25
            // 
            this.label25.Visible = false;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(346, 168);
            // 
            // ApusDisplayListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 600);
            this.Name = "ApusDisplayListForm";
            this.Text = "ApusDisplayListForm";
            this.Load += new System.EventHandler(this.ApusDisplayListForm_Load);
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
    }
}
