namespace SmartSet.Forms.Tallenor
{
    partial class TallenorEnergyLoadProfileConfigForm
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
            this.cb_captureObj = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.pnlCaptureObjects.SuspendLayout();
            this.gb_size.SuspendLayout();
            this.gbSortObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_loadprofile
            // 
            this.tab_loadprofile.Text = "Energy load profile";
            // 
            // pnlCaptureObjects
            // 
            this.pnlCaptureObjects.Controls.Add(this.cb_captureObj);
            this.pnlCaptureObjects.Controls.Add(this.label7);
            this.pnlCaptureObjects.Size = new System.Drawing.Size(613, 47);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ck_Hex, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.label7, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.cb_captureObj, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ud_Attribute, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ud_Classid, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.txtOBIS, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.labOBIS, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ud_DataIndex, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.lab_Classid, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.lab_Attribute, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.btn_SetCapObj, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.lab_DataIndex, 0);
            // 
            // gb_size
            // 
            this.gb_size.Location = new System.Drawing.Point(5, 4);
            this.gb_size.Size = new System.Drawing.Size(614, 98);
            // 
            // btn_SetProfileEntries
            // 
            this.btn_SetProfileEntries.Location = new System.Drawing.Point(217, 56);
            // 
            // btn_SetSortMethod
            // 
            this.btn_SetSortMethod.Location = new System.Drawing.Point(550, 5);
            // 
            // cb_SortMethod
            // 
            this.cb_SortMethod.Location = new System.Drawing.Point(408, 9);
            this.cb_SortMethod.Size = new System.Drawing.Size(132, 23);
            // 
            // lab_SortMethod
            // 
            this.lab_SortMethod.Location = new System.Drawing.Point(323, 12);
            // 
            // gbSortObject
            // 
            this.gbSortObject.Location = new System.Drawing.Point(322, 32);
            // 
            // btn_setPeriod
            // 
            this.btn_setPeriod.Location = new System.Drawing.Point(242, 19);
            // 
            // lab_period
            // 
            this.lab_period.Location = new System.Drawing.Point(6, 30);
            // 
            // tb_Period
            // 
            this.tb_Period.Location = new System.Drawing.Point(54, -6);
            this.tb_Period.Size = new System.Drawing.Size(97, 22);
            this.tb_Period.Visible = false;
            // 
            // tb_ProfileEntries
            // 
            this.tb_ProfileEntries.Location = new System.Drawing.Point(107, 61);
            this.tb_ProfileEntries.Size = new System.Drawing.Size(104, 22);
            // 
            // lab_ProfileEntries
            // 
            this.lab_ProfileEntries.Location = new System.Drawing.Point(6, 67);
            // 
            // tb_EntriesInUse
            // 
            this.tb_EntriesInUse.Location = new System.Drawing.Point(432, 61);
            this.tb_EntriesInUse.Size = new System.Drawing.Size(103, 22);
            // 
            // lab_EntriesInUse
            // 
            this.lab_EntriesInUse.Location = new System.Drawing.Point(326, 67);
            // 
            // txtOBIS
            // 
            this.txtOBIS.Location = new System.Drawing.Point(199, 1);
            this.txtOBIS.Visible = false;
            // 
            // labOBIS
            // 
            this.labOBIS.Location = new System.Drawing.Point(136, 5);
            this.labOBIS.Visible = false;
            // 
            // ud_Classid
            // 
            this.ud_Classid.Location = new System.Drawing.Point(400, 5);
            this.ud_Classid.Visible = false;
            // 
            // lab_Classid
            // 
            this.lab_Classid.Location = new System.Drawing.Point(210, 19);
            this.lab_Classid.Visible = false;
            // 
            // ud_Attribute
            // 
            this.ud_Attribute.Location = new System.Drawing.Point(470, 5);
            this.ud_Attribute.Visible = false;
            // 
            // lab_Attribute
            // 
            this.lab_Attribute.Location = new System.Drawing.Point(270, 19);
            this.lab_Attribute.Visible = false;
            // 
            // ud_DataIndex
            // 
            this.ud_DataIndex.Location = new System.Drawing.Point(532, 2);
            this.ud_DataIndex.Visible = false;
            // 
            // lab_DataIndex
            // 
            this.lab_DataIndex.Location = new System.Drawing.Point(326, 19);
            this.lab_DataIndex.Visible = false;
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(388, 13);
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_SetCapObj
            // 
            this.btn_SetCapObj.Location = new System.Drawing.Point(538, 13);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(463, 13);
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // lv_CaptureObjects
            // 
            this.lv_CaptureObjects.Location = new System.Drawing.Point(3, 65);
            this.lv_CaptureObjects.Size = new System.Drawing.Size(613, 310);
            // 
            // ck_Hex
            // 
            this.ck_Hex.Visible = false;
            // 
            // cb_captureObj
            // 
            this.cb_captureObj.FormattingEnabled = true;
            this.cb_captureObj.Location = new System.Drawing.Point(138, 16);
            this.cb_captureObj.Name = "cb_captureObj";
            this.cb_captureObj.Size = new System.Drawing.Size(234, 24);
            this.cb_captureObj.TabIndex = 52;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 16);
            this.label7.TabIndex = 53;
            this.label7.Text = "Capture objects list:";
            // 
            // TallenorEnergyLoadProfileConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "TallenorEnergyLoadProfileConfigForm";
            this.Text = "TallenorEnergyLoadProfileConfig";
            this.Load += new System.EventHandler(this.TallenorEnergyLoadProfileConfig_Load);
            this.tabControl1.ResumeLayout(false);
            this.pnlCaptureObjects.ResumeLayout(false);
            this.pnlCaptureObjects.PerformLayout();
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            this.gbSortObject.ResumeLayout(false);
            this.gbSortObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cb_captureObj;
    }
}
