namespace SmartSet.Forms.Mars.Config
{
  partial class MarsConfigurationTableHistoryForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.panel3.SuspendLayout();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_AutoScrollDisplayModeDataIndex ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_AutoScrollDisplayModeAttribute ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_AutoScrollDisplayModeClassid ) ).BeginInit();
      this.panel5.SuspendLayout();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_ButtonAlternateDisplayModeDataIndex ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_ButtonAlternateDisplayModeAttribute ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_ButtonAlternateDisplayModeClassid ) ).BeginInit();
      this.groupBox3.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // MarsConfigurationTableHistoryForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 650, 565 );
      this.Name = "MarsConfigurationTableHistoryForm";
      this.Text = "MarsConfigurationTableHistoryForm";
      this.Load += new System.EventHandler( this.MarsConfigurationTableHistoryForm_Load );
      this.panel3.ResumeLayout( false );
      this.panel3.PerformLayout();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_AutoScrollDisplayModeDataIndex ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_AutoScrollDisplayModeAttribute ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_AutoScrollDisplayModeClassid ) ).EndInit();
      this.panel5.ResumeLayout( false );
      this.panel5.PerformLayout();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_ButtonAlternateDisplayModeDataIndex ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_ButtonAlternateDisplayModeAttribute ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.ud_ButtonAlternateDisplayModeClassid ) ).EndInit();
      this.groupBox3.ResumeLayout( false );
      this.groupBox3.PerformLayout();
      this.panel1.ResumeLayout( false );
      this.tabControl1.ResumeLayout( false );
      this.ResumeLayout( false );
    }

    #endregion
  }
}
