namespace SmartSet.Forms.ClassTemplate
{
    partial class AssocationLNWithMethodNormalForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.gb_AssociationLN.SuspendLayout();
            this.pnl_ObjectListAll.SuspendLayout();
            this.splitCon_OtherAttrbute.Panel1.SuspendLayout();
            this.splitCon_OtherAttrbute.Panel2.SuspendLayout();
            this.splitCon_OtherAttrbute.SuspendLayout();
            this.pnl_XdlmsContextInfoAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_WriteClient
            // 
            this.rb_WriteClient.Visible = false;
            // 
            // rb_ReadClient
            // 
            this.rb_ReadClient.Visible = false;
            // 
            // rb_PublicClient
            // 
            this.rb_PublicClient.Visible = false;
            // 
            // btn_ReadAuthenticationMechanismName
            // 
            this.btn_ReadAuthenticationMechanismName.Location = new System.Drawing.Point(229, 70);
            // 
            // tb_AuthenticationMechanismName
            // 
            this.tb_AuthenticationMechanismName.Size = new System.Drawing.Size(193, 22);
            // 
            // btn_ReadApplicationContextName
            // 
            this.btn_ReadApplicationContextName.Location = new System.Drawing.Point(229, 22);
            // 
            // gb_AssociationLN
            // 
            this.gb_AssociationLN.Location = new System.Drawing.Point(3, 3);
            this.gb_AssociationLN.Size = new System.Drawing.Size(624, 443);
            // 
            // btn_ReadObjectList
            // 
            this.btn_ReadObjectList.Location = new System.Drawing.Point(589, 2);
            // 
            // tb_ApplicationContextName
            // 
            this.tb_ApplicationContextName.Size = new System.Drawing.Size(193, 22);
            // 
            // btn_ReadAssociatedPartnersId
            // 
            this.btn_ReadAssociatedPartnersId.Location = new System.Drawing.Point(231, 53);
            // 
            // btn_ReadXDLMSContextInfo
            // 
            this.btn_ReadXDLMSContextInfo.Location = new System.Drawing.Point(561, 9);
            // 
            // btn_ReadAssociationStatus
            // 
            this.btn_ReadAssociationStatus.Location = new System.Drawing.Point(229, 118);
            // 
            // tb_AssociationStatus
            // 
            this.tb_AssociationStatus.Size = new System.Drawing.Size(193, 22);
            // 
            // btn_SetSecret
            // 
            this.btn_SetSecret.Location = new System.Drawing.Point(231, 112);
            // 
            // btn_ReadSecret
            // 
            this.btn_ReadSecret.Location = new System.Drawing.Point(159, 112);
            // 
            // tb_Secret
            // 
            this.tb_Secret.Size = new System.Drawing.Size(139, 22);
            // 
            // pnl_ObjectList
            // 
            this.pnl_ObjectList.Size = new System.Drawing.Size(644, 129);
            // 
            // pnl_XdlmsContextInfo
            // 
            this.pnl_XdlmsContextInfo.Size = new System.Drawing.Size(618, 48);
            // 
            // gbAssociatedPartnersId
            // 
            this.gbAssociatedPartnersId.Size = new System.Drawing.Size(206, 48);
            // 
            // pnl_ObjectListAll
            // 
            this.pnl_ObjectListAll.Size = new System.Drawing.Size(618, 171);
            // 
            // splitCon_OtherAttrbute
            // 
            this.splitCon_OtherAttrbute.Size = new System.Drawing.Size(618, 155);
            this.splitCon_OtherAttrbute.SplitterDistance = 309;
            // 
            // pnl_XdlmsContextInfoAll
            // 
            this.pnl_XdlmsContextInfoAll.Size = new System.Drawing.Size(618, 96);
            // 
            // AssocationLNWithMethodNormalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "AssocationLNWithMethodNormalForm";
            this.Text = "AssocationLNWithMethodNormalForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gb_AssociationLN.ResumeLayout(false);
            this.pnl_ObjectListAll.ResumeLayout(false);
            this.pnl_ObjectListAll.PerformLayout();
            this.splitCon_OtherAttrbute.Panel1.ResumeLayout(false);
            this.splitCon_OtherAttrbute.Panel1.PerformLayout();
            this.splitCon_OtherAttrbute.Panel2.ResumeLayout(false);
            this.splitCon_OtherAttrbute.Panel2.PerformLayout();
            this.splitCon_OtherAttrbute.ResumeLayout(false);
            this.pnl_XdlmsContextInfoAll.ResumeLayout(false);
            this.pnl_XdlmsContextInfoAll.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
