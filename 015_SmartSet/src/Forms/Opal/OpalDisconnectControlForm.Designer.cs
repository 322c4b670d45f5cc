namespace SmartSet.Forms.Opal
{
    partial class OpalDisconnectControlForm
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
            // tabControl1
            // 
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // btn_controlModeSet
            // 
            this.btn_controlModeSet.TabIndex = 2;
            // 
            // rb_discMethod
            // 
            this.rb_discMethod.TabIndex = 2;
            // 
            // rb_connMethod
            // 
            this.rb_connMethod.TabIndex = 1;
            // 
            // tb_controlMode
            // 
            this.tb_controlMode.Location = new System.Drawing.Point(188, 36);
            this.tb_controlMode.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Size = new System.Drawing.Size(620, 494);
            // 
            // OpalDisconnectControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(628, 549);
            this.Name = "OpalDisconnectControlForm";
            this.Load += new System.EventHandler(this.OpalDisconnectControlForm_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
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

    partial class OpalDisconnectControl_ConnectForm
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "OpalDisconnectControl_ConnectForm";
        }

        #endregion
    }
}
