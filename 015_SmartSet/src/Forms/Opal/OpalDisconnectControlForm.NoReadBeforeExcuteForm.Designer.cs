namespace SmartSet.Forms.Opal
{
    partial class OpalDisconnectControl_NoReadBeforeExcuteForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lb_hint;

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
            this.lb_hint = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbMethod.SuspendLayout();
            this.gbControlMode.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gbOutputState.SuspendLayout();
            this.gbControlState.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMethod
            // 
            this.gbMethod.Location = new System.Drawing.Point(3, 262);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lb_hint);
            this.tabPage1.Controls.SetChildIndex(this.gbOutputState, 0);
            this.tabPage1.Controls.SetChildIndex(this.gbControlState, 0);
            this.tabPage1.Controls.SetChildIndex(this.gbControlMode, 0);
            this.tabPage1.Controls.SetChildIndex(this.gbMethod, 0);
            this.tabPage1.Controls.SetChildIndex(this.lb_hint, 0);
            // 
            // lb_hint
            // 
            this.lb_hint.AutoSize = true;
            this.lb_hint.Location = new System.Drawing.Point(43, 373);
            this.lb_hint.Name = "lb_hint";
            this.lb_hint.Size = new System.Drawing.Size(0, 15);
            this.lb_hint.TabIndex = 4;
            // 
            // OpalDisconnectControl_NoReadBeforeExcuteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 549);
            this.Name = "OpalDisconnectControl_NoReadBeforeExcuteForm";
            this.Text = "OpalDisconnectControl_NoReadBeforeExcuteForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbMethod.ResumeLayout(false);
            this.gbControlMode.ResumeLayout(false);
            this.gbControlMode.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.gbOutputState.ResumeLayout(false);
            this.gbOutputState.PerformLayout();
            this.gbControlState.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
