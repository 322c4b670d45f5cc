namespace SmartSet.Forms.Configure
{
    partial class HvctConfigLogExForm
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
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38_Ins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37_Ins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent40)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).BeginInit();
            this.gb_LogFileConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // tool tips
            // 
            this.toolTipEventLog.SetToolTip(this.numEvent38_Ins, "Log number for the event SWELL");
            this.toolTipEventLog.SetToolTip(this.label12, "Log number for the event SWELL");
            this.toolTipEventLog.SetToolTip(this.numEvent37_Ins, "Log number for the event SAG");
            this.toolTipEventLog.SetToolTip(this.label13, "Log number for the event SAG");
            this.toolTipEventLog.SetToolTip(this.numEvent39, "Log number for the event Date & Time changes");
            this.toolTipEventLog.SetToolTip(this.label2, "Log number for the event Date & Time changes");
            this.toolTipEventLog.SetToolTip(this.numEvent38, "Log number for the event demand reset");
            this.toolTipEventLog.SetToolTip(this.label3, "Log number for the event demand reset");
            this.toolTipEventLog.SetToolTip(this.numEvent37, "Log number for the event meter reprogramming");
            this.toolTipEventLog.SetToolTip(this.label4, "Log number for the event meter reprogramming");
            this.toolTipEventLog.SetToolTip(this.numEvent36, "Log number for the event demand deviations end");
            this.toolTipEventLog.SetToolTip(this.label5, "Log number for the event demand deviations end");
            this.toolTipEventLog.SetToolTip(this.numEvent35, "Log number for the event demand deviations start");
            this.toolTipEventLog.SetToolTip(this.label6, "Log number for the event demand deviations start");
            this.toolTipEventLog.SetToolTip(this.numEvent34, "Log number for the event relay is disconnected but  customer is not disconnected end");
            this.toolTipEventLog.SetToolTip(this.label7, "Log number for the event relay is disconnected but  customer is not disconnected end");
            this.toolTipEventLog.SetToolTip(this.numEvent33, "Log number for the event relay is disconnected but  customer is not disconnected start");
            this.toolTipEventLog.SetToolTip(this.label8, "Log number for the event relay is disconnected but  customer is not disconnected start");
            this.toolTipEventLog.SetToolTip(this.numEvent42, "Log number for the event access meter with wrong password");
            this.toolTipEventLog.SetToolTip(this.label9, "Log number for the event access meter with wrong password");
            this.toolTipEventLog.SetToolTip(this.numEvent41, "Log number for the event access meter with right password");
            this.toolTipEventLog.SetToolTip(this.label10, "Log number for the event access meter with right password");
            this.toolTipEventLog.SetToolTip(this.numEvent40, "Log number for the event tariff change, tariff rate changes");
            this.toolTipEventLog.SetToolTip(this.label11, "Log number for the event tariff change, tariff rate changes");
            // 
            // groupBox2
            // 
            this.groupBox2.Enabled = false;
            this.label71.Enabled = false;
            this.numX1.Enabled = false;
            this.label74.Enabled = false;
            this.numX2.Enabled = false;
            this.label76.Enabled = false;
            this.numX3.Enabled = false;
            this.label78.Enabled = false;
            this.numX4.Enabled = false;
            this.label80.Enabled = false;
            this.numX5.Enabled = false;
            this.label82.Enabled = false;
            this.numX6.Enabled = false;
            this.numX9.Enabled = false;
            this.label88.Enabled = false;
            this.label84.Enabled = false;
            this.numX7.Enabled = false;
            this.numX8.Enabled = false;
            this.label86.Enabled = false;
            // 
            // HvctConfigLogExForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Name = "HvctConfigLogExForm";
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38_Ins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37_Ins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent40)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOverVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingStartCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEarthingUnbalancePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderVHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvent31)).EndInit();
            this.gb_LogFileConfig.ResumeLayout(false);
            this.gb_LogFileConfig.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
