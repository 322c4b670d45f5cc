using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
public partial class Beryl06ReadLoadProfileWithoutResetWithDBForm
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.accessSelectorCtrlDB = new SmartSet.Forms.Read.AccessSelectorCtrl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnLoadFromDB = new System.Windows.Forms.Button();
            this.btnSaveToDB = new System.Windows.Forms.Button();
            this.cb_EnergyLoadProfile = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.pnl_Up.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cb_EnergyLoadProfile);
            this.panel3.Controls.SetChildIndex(this.btn_refresh, 0);
            this.panel3.Controls.SetChildIndex(this.ck_sel, 0);
            this.panel3.Controls.SetChildIndex(this.cb_EnergyLoadProfile, 0);
            // 
            // ck_sel
            // 
            this.ck_sel.Visible = false;
            // 
            // tab_view
            // 
            this.tab_view.BackColor = System.Drawing.SystemColors.Control;
            this.tab_view.Controls.Add(this.panel2);
            this.tab_view.UseVisualStyleBackColor = false;
            this.tab_view.Controls.SetChildIndex(this.panel2, 0);
            this.tab_view.Controls.SetChildIndex(this.lv_loadprofile, 0);
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.Size = new System.Drawing.Size(628, 262);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.accessSelectorCtrlDB);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 265);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(628, 189);
            this.panel2.TabIndex = 8;
            // 
            // accessSelectorCtrlDB
            // 
            this.accessSelectorCtrlDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessSelectorCtrlDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accessSelectorCtrlDB.Location = new System.Drawing.Point(0, 0);
            this.accessSelectorCtrlDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.accessSelectorCtrlDB.Name = "accessSelectorCtrlDB";
            this.accessSelectorCtrlDB.Size = new System.Drawing.Size(510, 189);
            this.accessSelectorCtrlDB.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnLoadFromDB);
            this.panel5.Controls.Add(this.btnSaveToDB);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(510, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(118, 189);
            this.panel5.TabIndex = 2;
            // 
            // btnLoadFromDB
            // 
            this.btnLoadFromDB.Location = new System.Drawing.Point(5, 86);
            this.btnLoadFromDB.Name = "btnLoadFromDB";
            this.btnLoadFromDB.Size = new System.Drawing.Size(110, 38);
            this.btnLoadFromDB.TabIndex = 3;
            this.btnLoadFromDB.Text = "Load From DB";
            this.btnLoadFromDB.UseVisualStyleBackColor = true;
            this.btnLoadFromDB.Click += new System.EventHandler(this.btnLoadFromDB_Click);
            // 
            // btnSaveToDB
            // 
            this.btnSaveToDB.Location = new System.Drawing.Point(5, 42);
            this.btnSaveToDB.Name = "btnSaveToDB";
            this.btnSaveToDB.Size = new System.Drawing.Size(110, 38);
            this.btnSaveToDB.TabIndex = 2;
            this.btnSaveToDB.Text = "Save To DB";
            this.btnSaveToDB.UseVisualStyleBackColor = true;
            this.btnSaveToDB.Click += new System.EventHandler(this.btnSaveToDB_Click);
            // 
            // cb_EnergyLoadProfile
            // 
            this.cb_EnergyLoadProfile.AutoSize = true;
            this.cb_EnergyLoadProfile.Location = new System.Drawing.Point(7, 6);
            this.cb_EnergyLoadProfile.Name = "cb_EnergyLoadProfile";
            this.cb_EnergyLoadProfile.Size = new System.Drawing.Size(82, 19);
            this.cb_EnergyLoadProfile.TabIndex = 5;
            this.cb_EnergyLoadProfile.Text = "Energy LP";
            this.cb_EnergyLoadProfile.UseVisualStyleBackColor = true;
            this.cb_EnergyLoadProfile.Visible = false;
            this.cb_EnergyLoadProfile.CheckedChanged += new System.EventHandler(this.cb_EnergyLoadProfile_CheckedChanged);
            // 
            // Beryl06ReadLoadProfileWithoutResetWithDBForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "Beryl06ReadLoadProfileWithoutResetWithDBForm";
            this.Text = "Beryl06ReadLoadProfileWithoutResetWithDBForm";
            this.Load += new System.EventHandler(this.Beryl06ReadLoadProfileWithoutResetWithDBForm_Load);
            this.panel1.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.pnl_Up.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tab_view.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnLoadFromDB;
        private System.Windows.Forms.Button btnSaveToDB;
        public SmartSet.Forms.Read.AccessSelectorCtrl accessSelectorCtrlDB;
        private System.Windows.Forms.CheckBox cb_EnergyLoadProfile;
        #endregion
    }
}
